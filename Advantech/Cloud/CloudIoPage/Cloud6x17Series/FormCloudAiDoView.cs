/*
 * Shows an AI/DO cloud module: a list view with one row per analog input, an integration-time box,
 * a burnout label, one toggle button per digital output and the raw Modbus JSON. The presenter
 * created in the constructor pushes readings through the Refresh methods. OnUi moves those onto
 * the UI thread and drops them once the form is disposed. User actions go the other way: a DO
 * toggle or an integration choice calls the presenter at once, and m_bRefreshing keeps a refresh
 * of those controls from writing back to the device.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamMqttClientHelper;

namespace Advantech.Cloud.CloudIoPage.Cloud6x17Series
{
    /// <summary>
    /// The view of FormCloudAiDoPres (a cloud AI/DO module, ADAM-6015/6017/6018): one row an
    /// analog input (value, range, enabled, status, minimum and maximum), one box a digital
    /// output (a click sets it), and the integration time.
    /// </summary>
    public class FormCloudAiDoView : Form, IFormCloudAiDoView
    {
        private const int COL_VALUE = 1, COL_RANGE = 2, COL_ENABLED = 3, COL_STATUS = 4, COL_MIN = 5, COL_MAX = 6;
        private FormCloudAiDoPres m_presenter;
        private StatusStrip m_statusBarMain;
        private MqttDeviceInfo m_deviceInfo;
        /// <summary>
        /// Used only on the UI thread. It is true while a refresh sets a DO button or the
        /// integration box, so their change handlers return without writing.
        /// </summary>
        private bool m_bRefreshing;
        private ListView listViewAi;
        private CheckBox[] m_chkDo;
        private ComboBox cbxIntegration;
        private Label labelBurnout;
        private TextBox txtModbus;

        public FormCloudAiDoView(ref StatusStrip statusBarMain, ref TreeView tree, MqttDeviceInfo deviceInfo)
        {
            m_statusBarMain = statusBarMain;
            m_deviceInfo = deviceInfo;
            InitializeComponent();
            if (m_statusBarMain != null && m_statusBarMain.Items.Count > 0)
                m_statusBarMain.Items[0].Text = m_deviceInfo.DeviceName + " (" + m_deviceInfo.MacId + ")";
            m_presenter = new FormCloudAiDoPres(this, deviceInfo);
            FormClosed += (s, e) => m_presenter.Dispose();
        }

        /// <summary>
        /// Fills the integration box in Enum.GetValues order, which is ascending by underlying
        /// value. The change handler casts the index straight back to AiFilterMode, so list and
        /// enum agree only while the values run 0, 1, 2 without gaps. Each DO handler captures its
        /// own copy of the loop index, because every lambda would otherwise share the single loop
        /// variable.
        /// </summary>
        private void InitializeComponent()
        {
            listViewAi = new ListView { Name = "listViewAi", View = View.Details, FullRowSelect = true, Left = 12, Top = 12, Width = 560, Height = 220 };
            foreach (string szColumn in new[] { "Ch", "Value", "Range", "Enabled", "Status", "Min", "Max" })
                listViewAi.Columns.Add(szColumn, 75);
            for (int i = 0; i < m_deviceInfo.Profile.AIn; i++)
                listViewAi.Items.Add(new ListViewItem(new[] { i.ToString(), "", "", "", "", "", "" }));
            Controls.Add(listViewAi);

            Controls.Add(new Label { Text = "Integration", Left = 12, Top = 245, Width = 80 });
            cbxIntegration = new ComboBox { Name = "cbxIntegration", DropDownStyle = ComboBoxStyle.DropDownList, Left = 95, Top = 242, Width = 100 };
            foreach (AiFilterMode mode in Enum.GetValues(typeof(AiFilterMode)))
                cbxIntegration.Items.Add(Description(mode));
            cbxIntegration.SelectedIndexChanged += cbxIntegration_SelectedIndexChanged;
            labelBurnout = new Label { Name = "labelBurnout", Left = 210, Top = 245, Width = 300 };
            Controls.AddRange(new Control[] { cbxIntegration, labelBurnout });

            m_chkDo = new CheckBox[m_deviceInfo.Profile.DOn];
            for (int i = 0; i < m_chkDo.Length; i++)
            {
                m_chkDo[i] = new CheckBox { Name = "chkDo" + i, Text = "DO " + i, Left = 12 + 80 * i, Top = 275, Width = 75, Appearance = Appearance.Button };
                int iChannel = i;
                m_chkDo[i].CheckedChanged += (s, e) => chkDo_CheckedChanged(iChannel);
                Controls.Add(m_chkDo[i]);
            }
            txtModbus = new TextBox { Name = "txtModbus", ReadOnly = true, Multiline = true, Left = 12, Top = 310, Width = 560, Height = 60 };
            Controls.Add(txtModbus);
            Text = m_deviceInfo.DeviceName;
        }

        private static string Description(Enum i_value)
        {
            // Reads the DescriptionAttribute on the enum member's field and falls back to the
            // member name when there is none.
            System.ComponentModel.DescriptionAttribute attribute = (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(
                i_value.GetType().GetField(i_value.ToString()), typeof(System.ComponentModel.DescriptionAttribute));
            return attribute == null ? i_value.ToString() : attribute.Description;
        }

        private void OnUi(Action i_action)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(i_action);
            else
                i_action();
        }

        private void chkDo_CheckedChanged(int i_iChannel)
        {
            // A change made by RefreshDoStatus stops here, so only a user click sets the output.
            if (m_bRefreshing)
                return;
            if (!m_presenter.SetDoValue(i_iChannel, m_chkDo[i_iChannel].Checked))
                MessageBox.Show("Failed to set DO " + i_iChannel + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void cbxIntegration_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index maps to the mode by value; index 2, for example, becomes the AiFilterMode
            // whose value is 2.
            if (!m_bRefreshing && !m_presenter.SetIntergrationTime((AiFilterMode)cbxIntegration.SelectedIndex))
                MessageBox.Show("Failed to set the integration time.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void SetCell(int i_iChannel, int i_iColumn, string i_szText)
        {
            OnUi(() =>
            {
                if (i_iChannel >= 0 && i_iChannel < listViewAi.Items.Count)
                    listViewAi.Items[i_iChannel].SubItems[i_iColumn].Text = i_szText;
            });
        }

        public void RefreshBurnoutDetectionMode(bool enable, AiBurnOutScaleMode burnOutMode)
        {
            OnUi(() => labelBurnout.Text = "Burnout detection: " + (enable ? Description(burnOutMode) : "Disabled"));
        }

        public void RefreshChannelEnabled(int channel, bool enabled)
        {
            SetCell(channel, COL_ENABLED, enabled ? "Yes" : "No");
        }

        public void RefreshChannelRange(int i_iChannel, ushort usRange, bool i_bRefresh)
        {
            SetCell(i_iChannel, COL_RANGE, AnalogInput.GetRangeName(usRange));
        }

        public void RefreshDoStatus(int doChannelIdx, bool value)
        {
            OnUi(() =>
            {
                if (doChannelIdx < 0 || doChannelIdx >= m_chkDo.Length)
                    return;
                // The flag is raised inside the posted action on the UI thread. The CheckedChanged
                // raised by the assignment runs synchronously there and sees the flag.
                m_bRefreshing = true;
                m_chkDo[doChannelIdx].Checked = value;
                m_bRefreshing = false;
            });
        }

        public void RefreshIntegration(AiFilterMode integration)
        {
            OnUi(() =>
            {
                m_bRefreshing = true;
                // Setting SelectedIndex raises SelectedIndexChanged at once, and the raised flag
                // turns that handler into a no-op.
                cbxIntegration.SelectedIndex = (int)integration;
                m_bRefreshing = false;
            });
        }

        public void RefreshAiModbusCurrentValue(int channel, ushort range, bool enable, int rawData)
        {
        }

        public void RefreshAiMaxValue(int channel, ushort range, bool enable, int rawData)
        {
            // rawData is cast to ushort, which keeps its low 16 bits, and is then scaled for the
            // range. A disabled channel gets an empty cell.
            SetCell(channel, COL_MAX, enable ? AnalogInput.GetScaledValue(range, (ushort)rawData).ToString("0.000") : "");
        }

        public void RefreshAiMinValue(int channel, ushort range, bool enable, int rawData)
        {
            SetCell(channel, COL_MIN, enable ? AnalogInput.GetScaledValue(range, (ushort)rawData).ToString("0.000") : "");
        }

        public void RefreshSingleChannel(int i_iIndex, int range, bool enable, float i_fValue, ushort i_iAiStatus)
        {
            SetCell(i_iIndex, COL_VALUE, enable ? i_fValue.ToString("0.000") : "Disabled");
            // A non-zero status shows as four hex digits, so 5 gives "0x0005".
            SetCell(i_iIndex, COL_STATUS, i_iAiStatus == 0 ? "Normal" : "0x" + i_iAiStatus.ToString("X4"));
        }

        public void SetAiChannelNotUpdatedState(int channel)
        {
            // Marks a channel with no fresh reading and clears its status, so an old status code
            // does not linger beside "---".
            SetCell(channel, COL_VALUE, "---");
            SetCell(channel, COL_STATUS, "");
        }

        public void RefreshModbusInfo(string jsonPayload)
        {
            OnUi(() => txtModbus.Text = jsonPayload);
        }
    }
}

/*
 * Shows an AO/DI cloud module as two list views with one row per channel, sized from the device
 * profile, plus a safety label and a read-only box with the raw Modbus JSON. The presenter is
 * created in the constructor and disposed when the form closes. It calls the Refresh methods, each
 * of which goes through OnUi, which posts the change to the UI thread and drops it once the form
 * is disposed. The only write path is the Set button, which passes the selected row index and the
 * parsed value to the presenter.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamMqttClientHelper;

namespace Advantech.Cloud.CloudIoPage.Cloud6224
{
    /// <summary>
    /// The view of FormCloudAoDiPres (a cloud AO/DI module, ADAM-6224): one row an analog output
    /// (value, range, slew rate, status; Set writes the value entered for the selected row) and
    /// one row a digital input (state, mode, filter).
    /// </summary>
    public class FormCloudAoDiView : Form, IFormCloudAoDiView
    {
        private const int COL_VALUE = 1, COL_RANGE = 2, COL_SLEWRATE = 3, COL_STATUS = 4;
        private const int COL_DI_STATE = 1, COL_DI_MODE = 2, COL_DI_FILTER = 3;
        private FormCloudAoDiPres m_presenter;
        private StatusStrip m_statusBarMain;
        private MqttDeviceInfo m_deviceInfo;
        private ListView listViewAo;
        private ListView listViewDi;
        private TextBox txtAoValue;
        private Button btnSetAo;
        private Label labelSafety;
        private TextBox txtModbus;

        public FormCloudAoDiView(ref StatusStrip statusBarMain, ref TreeView tree, MqttDeviceInfo deviceInfo)
        {
            m_statusBarMain = statusBarMain;
            m_deviceInfo = deviceInfo;
            InitializeComponent();
            // Writes the device name and MAC into the first status bar item, if the caller passed
            // a bar that has one.
            if (m_statusBarMain != null && m_statusBarMain.Items.Count > 0)
                m_statusBarMain.Items[0].Text = m_deviceInfo.DeviceName + " (" + m_deviceInfo.MacId + ")";
            // The presenter is built after InitializeComponent, so any refresh it triggers finds
            // the list views in place.
            m_presenter = new FormCloudAoDiPres(this, deviceInfo);
            FormClosed += (s, e) => m_presenter.Dispose();
        }

        /// <summary>
        /// Gives each row an empty sub-item for every column after the first, so a column constant
        /// such as COL_STATUS (4) addresses an existing sub-item. The first column holds the
        /// channel number, counting from 0.
        /// </summary>
        private static ListView NewList(string i_szName, int i_iTop, int i_iRows, params string[] i_szColumns)
        {
            ListView list = new ListView { Name = i_szName, View = View.Details, FullRowSelect = true, HideSelection = false, Left = 12, Top = i_iTop, Width = 560, Height = 120 };
            foreach (string szColumn in i_szColumns)
                list.Columns.Add(szColumn, 100);
            for (int i = 0; i < i_iRows; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                for (int j = 1; j < i_szColumns.Length; j++)
                    item.SubItems.Add("");
                list.Items.Add(item);
            }
            return list;
        }

        private void InitializeComponent()
        {
            listViewAo = NewList("listViewAo", 12, m_deviceInfo.Profile.AOn, "AO", "Value", "Range", "Slew rate", "Status");
            txtAoValue = new TextBox { Name = "txtAoValue", Left = 12, Top = 140, Width = 100 };
            btnSetAo = new Button { Name = "btnSetAo", Text = "Set", Left = 120, Top = 138, Width = 75 };
            btnSetAo.Click += btnSetAo_Click;
            labelSafety = new Label { Name = "labelSafety", Left = 210, Top = 142, Width = 360 };
            listViewDi = NewList("listViewDi", 170, m_deviceInfo.Profile.DIn, "DI", "State", "Mode", "Filter");
            txtModbus = new TextBox { Name = "txtModbus", ReadOnly = true, Multiline = true, Left = 12, Top = 300, Width = 560, Height = 60 };
            Controls.AddRange(new Control[] { listViewAo, txtAoValue, btnSetAo, labelSafety, listViewDi, txtModbus });
            Text = m_deviceInfo.DeviceName;
        }

        private void OnUi(Action i_action)
        {
            // BeginInvoke on a disposed form would throw, so a late refresh is dropped instead.
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(i_action);
            else
                i_action();
        }

        private void SetCell(ListView i_list, int i_iRow, int i_iColumn, string i_szText)
        {
            OnUi(() =>
            {
                // The bounds check runs inside the posted action, so a channel outside the rows is
                // ignored rather than throwing.
                if (i_iRow >= 0 && i_iRow < i_list.Items.Count)
                    i_list.Items[i_iRow].SubItems[i_iColumn].Text = i_szText;
            });
        }

        private void btnSetAo_Click(object sender, EventArgs e)
        {
            float fValue;
            // Needs a selected row and text that float.TryParse accepts. For example, "2.5"
            // passes, while "" or "abc" shows the hint and sends nothing.
            if (listViewAo.SelectedIndices.Count == 0 || !float.TryParse(txtAoValue.Text, out fValue))
            {
                MessageBox.Show("Please select a channel and enter a value.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!m_presenter.SetAoValue(listViewAo.SelectedIndices[0], fValue))
                MessageBox.Show("Failed to set the output value.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void RefreshAoChannelRange(int channel, ushort usRange)
        {
            SetCell(listViewAo, channel, COL_RANGE, AnalogOutput.GetRangeName(usRange));
        }

        public void RefreshAoChannelSlewRate(int channel, byte bySlewRate)
        {
            SetCell(listViewAo, channel, COL_SLEWRATE, bySlewRate.ToString());
        }

        public bool RefreshAoChannelValue(int channel, ushort range, float fValue, ushort iAoHighAddrStatus, ushort iAoLowAddrStatus)
        {
            // Unlike the other Refresh methods, this one checks the channel against the profile's
            // AO count and reports an out-of-range channel by returning false.
            if (channel < 0 || channel >= m_deviceInfo.Profile.AOn)
                return false;
            SetCell(listViewAo, channel, COL_VALUE, fValue.ToString("0.000"));
            // When both status words are zero the cell reads Normal. Otherwise it shows the high
            // word then the low word as eight hex digits, so high 0x0001 and low 0x0020 give
            // "0x00010020".
            SetCell(listViewAo, channel, COL_STATUS, iAoHighAddrStatus == 0 && iAoLowAddrStatus == 0 ? "Normal" :
                "0x" + iAoHighAddrStatus.ToString("X4") + iAoLowAddrStatus.ToString("X4"));
            return true;
        }

        public void RefreshAoModbusValue(int channel, ushort range, ushort startUpValue, byte slewRate)
        {
        }

        public void RefreshAoModbusSettingSafetyInfo(bool enable, ushort[] range, ushort[] safetyValue)
        {
            // Shows only whether the safety value is enabled.
            OnUi(() => labelSafety.Text = "Safety value: " + (enable ? "enabled" : "disabled"));
        }

        public void RefreshDiChannelConfig(int channel, uint filterHigh, uint filterLow, bool digitalFilterEn, bool invertSignalEn)
        {
            // With the filter on, the cell shows the high and low widths as "high/low", so 100 and
            // 50 give "100/50". With it off, the cell shows "Off".
            SetCell(listViewDi, channel, COL_DI_FILTER, digitalFilterEn ? filterHigh + "/" + filterLow : "Off");
        }

        public void RefreshDiChannelOpMode(byte byMode, int channel)
        {
            SetCell(listViewDi, channel, COL_DI_MODE, byMode.ToString());
        }

        public void RefreshDiValue(int channel, bool value, byte diMode)
        {
            SetCell(listViewDi, channel, COL_DI_STATE, value ? "ON" : "OFF");
        }

        public void RefreshModbusInfo(string jsonPayload)
        {
            OnUi(() => txtModbus.Text = jsonPayload);
        }

        public void RefreshOutputPanel(ushort usRange)
        {
        }

        public void SetAoChannelNotUpdatedState(int channel)
        {
            // Replaces the last value with "---" for a channel that was not updated. The status
            // cell is left as it was.
            SetCell(listViewAo, channel, COL_VALUE, "---");
        }
    }
}

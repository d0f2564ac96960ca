/*
 * Edits the I/O configuration that a tag carries for its module, through an RFID reader. The
 * constructor chooses how many AI, DI and DO channels to offer from the module type, builds only
 * the tabs whose count is above zero and reads the general setting at once. A channel tab reads
 * the chosen channel whenever its combo selection changes, and the first channel is selected on
 * Load. Each Apply reads the channel again, overlays the edited fields and writes the whole
 * setting back. Every read and write result goes to the first status-strip item through
 * ShowResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.RFID
{
    /// <summary>
    /// The I/O settings of the module behind a tag (ADAM-4115, 4117, 4118, 4150, 4168): the
    /// general setting and each AI, DI and DO channel's setting, read from and written to the
    /// tag's memory through the reader (RFID's setting classes), whether the module is powered or
    /// not.
    /// </summary>
    public class FormAdamIO : Form
    {
        private RFIDReaderObj m_reader;
        private RFIDTagObj m_tag;
        private StatusStrip m_statusStrip;
        private TabControl tabControl;
        private RfidGeneralSetting ctlGeneral;
        private ComboBox cboAiChannel, cboDiChannel, cboDoChannel, cboDiMode, cboDoMode;
        private NumericUpDown nudAiRange, nudPulseLow, nudPulseHigh;
        private CheckBox chkAiEnable, chkDiInvert, chkDoFsv;
        private Label lblMode;

        public FormAdamIO(Adam4000Type type, RFIDReaderObj reader, RFIDTagObj tag, ref StatusStrip statusStrip)
        {
            m_reader = reader;
            m_tag = tag;
            m_statusStrip = statusStrip;
            // A type not listed leaves all three counts at zero, so only the General tab is built.
            int aiCount = 0, diCount = 0, doCount = 0;
            switch (type)
            {
                case Adam4000Type.ADAM4115: aiCount = 6; break;
                case Adam4000Type.ADAM4117:
                case Adam4000Type.ADAM4118: aiCount = 8; break;
                // E.g. 7 DI and 8 DO give the tabs General, DI and DO, with channels Ch 0 to Ch 6
                // and Ch 0 to Ch 7.
                case Adam4000Type.ADAM4150: diCount = 7; doCount = 8; break;
                case Adam4000Type.ADAM4168: doCount = 8; break;
            }
            InitializeComponent(aiCount, diCount, doCount);
            // bIsOnLineMode only chooses the wording; reads and writes go through the reader the
            // same way in both modes.
            lblMode.Text = "ADAM-" + tag.moduleId + " (tag EPC " + tag.epc + "): " + (tag.bIsOnLineMode ? "Power-On mode" : "Power-Off mode");
            AdamGeneralSetting general;
            // Read in the constructor, before the form is shown, so the General tab opens filled
            // in.
            ShowResult(RFIDReaderLib.GetGeneralSetting(m_reader, m_tag, out general), "Read the settings");
            ctlGeneral.Setting = general;
        }

        private void ShowResult(int ret, string what)
        {
            // With no status strip, or one with no items, results are not shown at all. On
            // failure, the library's error text for the code and the reader's COM port is
            // appended.
            if (m_statusStrip != null && m_statusStrip.Items.Count > 0)
                m_statusStrip.Items[0].Text = ret == RFIDReaderLib.RFID_SUCCESS ? what + ": done" : what + ": failed." + RFIDReaderLib.GetErrorDesc(ret, m_reader.comPort);
        }

        private void btnGeneralApply_Click(object sender, EventArgs e)
        {
            // Writes whatever the control's Setting currently holds.
            ShowResult(RFIDReaderLib.SetGeneralSetting(m_reader, m_tag, ctlGeneral.Setting), "Write the general setting");
        }

        private void cboAiChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdamAiSetting setting;
            // SelectedIndex is the channel number; combo item i is "Ch i", which keeps them
            // aligned.
            ShowResult(RFIDReaderLib.GetAiSetting(m_reader, m_tag, cboAiChannel.SelectedIndex, out setting), "Read AI " + cboAiChannel.SelectedIndex);
            nudAiRange.Value = setting.range;
            chkAiEnable.Checked = setting.channelEnable;
        }

        private void btnAiApply_Click(object sender, EventArgs e)
        {
            AdamAiSetting setting;
            // Reading the channel first means fields the form does not show keep the tag's values;
            // only range and enable are replaced.
            RFIDReaderLib.GetAiSetting(m_reader, m_tag, cboAiChannel.SelectedIndex, out setting);
            setting.range = (int)nudAiRange.Value;
            setting.channelEnable = chkAiEnable.Checked;
            ShowResult(RFIDReaderLib.SetAiSetting(m_reader, m_tag, setting), "Write AI " + setting.channel);
        }

        private void cboDiChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdamDiSetting setting;
            ShowResult(RFIDReaderLib.GetDiSetting(m_reader, m_tag, cboDiChannel.SelectedIndex, out setting), "Read DI " + cboDiChannel.SelectedIndex);
            // The mode code is used as an index into DI_MODE_NAME, so that list's order must match
            // the mode codes.
            cboDiMode.SelectedIndex = setting.mode;
            chkDiInvert.Checked = setting.bInvert;
        }

        private void btnDiApply_Click(object sender, EventArgs e)
        {
            AdamDiSetting setting;
            RFIDReaderLib.GetDiSetting(m_reader, m_tag, cboDiChannel.SelectedIndex, out setting);
            setting.mode = cboDiMode.SelectedIndex;
            setting.bInvert = chkDiInvert.Checked;
            ShowResult(RFIDReaderLib.SetDiSetting(m_reader, m_tag, setting), "Write DI " + setting.channel);
        }

        private void cboDoChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdamDoSetting setting;
            ShowResult(RFIDReaderLib.GetDoSetting(m_reader, m_tag, cboDoChannel.SelectedIndex, out setting), "Read DO " + cboDoChannel.SelectedIndex);
            cboDoMode.SelectedIndex = setting.mode;
            chkDoFsv.Checked = setting.FSV;
            nudPulseLow.Value = setting.PulseLowWidth;
            nudPulseHigh.Value = setting.PulseHighWidth;
        }

        private void btnDoApply_Click(object sender, EventArgs e)
        {
            AdamDoSetting setting;
            // Read first for the same reason as AI: only mode, fail-safe value and the two pulse
            // widths are replaced.
            RFIDReaderLib.GetDoSetting(m_reader, m_tag, cboDoChannel.SelectedIndex, out setting);
            setting.mode = cboDoMode.SelectedIndex;
            setting.FSV = chkDoFsv.Checked;
            // The controls limit both widths to 0 to 65535.
            setting.PulseLowWidth = (int)nudPulseLow.Value;
            setting.PulseHighWidth = (int)nudPulseHigh.Value;
            ShowResult(RFIDReaderLib.SetDoSetting(m_reader, m_tag, setting), "Write DO " + setting.channel);
        }

        private static ComboBox AddCombo(TabPage page, string name, string label, int y, object[] items)
        {
            // Each row puts its label at x 10 and its control at x 110 on the same y, so rows line
            // up across tabs.
            ComboBox combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, y), Size = new Size(150, 21) };
            combo.Items.AddRange(items);
            page.Controls.Add(new Label { Text = label, Location = new Point(10, y + 3), Size = new Size(95, 20) });
            page.Controls.Add(combo);
            return combo;
        }

        private static NumericUpDown AddNumber(TabPage page, string name, string label, int y, int max)
        {
            NumericUpDown number = new NumericUpDown { Name = name, Maximum = max, Location = new Point(110, y), Size = new Size(80, 20) };
            page.Controls.Add(new Label { Text = label, Location = new Point(10, y + 3), Size = new Size(95, 20) });
            page.Controls.Add(number);
            return number;
        }

        private static CheckBox AddCheck(TabPage page, string name, string text, int y)
        {
            CheckBox check = new CheckBox { Name = name, Text = text, Location = new Point(110, y), Size = new Size(150, 20) };
            page.Controls.Add(check);
            return check;
        }

        private static void AddApply(TabPage page, string name, int y, EventHandler handler)
        {
            Button button = new Button { Name = name, Text = "Apply", Location = new Point(110, y), Size = new Size(80, 24) };
            button.Click += handler;
            page.Controls.Add(button);
        }

        /// <summary>
        /// Gives "Ch 0" to "Ch count-1"; a count of zero gives an empty array.
        /// </summary>
        private static object[] Channels(int count)
        {
            object[] channels = new object[count];
            for (int i = 0; i < count; i++)
                channels[i] = "Ch " + i;
            return channels;
        }

        /// <summary>
        /// Tabs are created only for channel kinds whose count is above zero, so the fields of
        /// absent kinds stay null; the hooks at the end test for that. Setting SelectedIndex to 0
        /// on Load raises SelectedIndexChanged, which reads channel 0 from the tag when the form
        /// first appears, one reader request per channel tab.
        /// </summary>
        private void InitializeComponent(int aiCount, int diCount, int doCount)
        {
            this.lblMode = new Label { Name = "lblMode", Location = new Point(12, 8), Size = new Size(560, 20) };
            this.tabControl = new TabControl { Name = "tabControl", Location = new Point(12, 32), Size = new Size(560, 300) };
            TabPage tabGeneral = new TabPage("General") { Name = "tabGeneral" };
            this.ctlGeneral = new RfidGeneralSetting { Name = "ctlGeneral", Location = new Point(10, 10) };
            tabGeneral.Controls.Add(this.ctlGeneral);
            AddApply(tabGeneral, "btnGeneralApply", 130, this.btnGeneralApply_Click);
            this.tabControl.TabPages.Add(tabGeneral);
            if (aiCount > 0)
            {
                TabPage tabAi = new TabPage("AI") { Name = "tabAi" };
                this.cboAiChannel = AddCombo(tabAi, "cboAiChannel", "Channel", 10, Channels(aiCount));
                this.nudAiRange = AddNumber(tabAi, "nudAiRange", "Range code", 38, 255);
                this.chkAiEnable = AddCheck(tabAi, "chkAiEnable", "Enable", 66);
                AddApply(tabAi, "btnAiApply", 94, this.btnAiApply_Click);
                this.tabControl.TabPages.Add(tabAi);
            }
            if (diCount > 0)
            {
                TabPage tabDi = new TabPage("DI") { Name = "tabDi" };
                this.cboDiChannel = AddCombo(tabDi, "cboDiChannel", "Channel", 10, Channels(diCount));
                this.cboDiMode = AddCombo(tabDi, "cboDiMode", "Mode", 38, AdamIoConstant.DI_MODE_NAME);
                this.chkDiInvert = AddCheck(tabDi, "chkDiInvert", "Invert", 66);
                AddApply(tabDi, "btnDiApply", 94, this.btnDiApply_Click);
                this.tabControl.TabPages.Add(tabDi);
            }
            if (doCount > 0)
            {
                TabPage tabDo = new TabPage("DO") { Name = "tabDo" };
                this.cboDoChannel = AddCombo(tabDo, "cboDoChannel", "Channel", 10, Channels(doCount));
                this.cboDoMode = AddCombo(tabDo, "cboDoMode", "Mode", 38, AdamIoConstant.DO_MODE_NAME);
                this.chkDoFsv = AddCheck(tabDo, "chkDoFsv", "Fail safe value", 66);
                this.nudPulseLow = AddNumber(tabDo, "nudPulseLow", "Pulse low (ms)", 94, 65535);
                this.nudPulseHigh = AddNumber(tabDo, "nudPulseHigh", "Pulse high (ms)", 122, 65535);
                AddApply(tabDo, "btnDoApply", 150, this.btnDoApply_Click);
                this.tabControl.TabPages.Add(tabDo);
            }
            this.ClientSize = new Size(600, 400);
            this.Controls.AddRange(new Control[] { this.lblMode, this.tabControl });
            this.Name = "FormAdamIO";
            this.Text = "ADAM I/O";
            if (this.cboAiChannel != null)
            {
                this.cboAiChannel.SelectedIndexChanged += new EventHandler(this.cboAiChannel_SelectedIndexChanged);
                this.Load += (s, e) => this.cboAiChannel.SelectedIndex = 0;
            }
            if (this.cboDiChannel != null)
            {
                this.cboDiChannel.SelectedIndexChanged += new EventHandler(this.cboDiChannel_SelectedIndexChanged);
                this.Load += (s, e) => this.cboDiChannel.SelectedIndex = 0;
            }
            if (this.cboDoChannel != null)
            {
                this.cboDoChannel.SelectedIndexChanged += new EventHandler(this.cboDoChannel_SelectedIndexChanged);
                this.Load += (s, e) => this.cboDoChannel.SelectedIndex = 0;
            }
        }
    }
}

/*
 * Sends one ADAM ASCII command to the module behind a chosen tag and logs the command and its
 * reply in a read-only box. The combo box lists the tags in the order of the list given at
 * construction, so a selected index maps straight back to its tag. Enter in the command box also
 * sends, through AcceptButton.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.RFID
{
    /// <summary>
    /// The RFID terminal: sends an ADAM ASCII command to the module of a chosen tag through the
    /// reader and shows its reply.
    /// </summary>
    public class FormRfidAsciiCommand : Form
    {
        private RFIDReaderObj m_reader;
        private List<RFIDTagObj> m_tagList;
        private ComboBox cboTag;
        private TextBox txtCommand;
        private Button btnSend;
        private TextBox txtResponse;

        public FormRfidAsciiCommand(RFIDReaderObj reader, List<RFIDTagObj> tagList)
        {
            m_reader = reader;
            m_tagList = tagList;
            InitializeComponent();
            // Item i of the combo box is tag i of m_tagList, and btnSend_Click relies on this
            // order.
            foreach (RFIDTagObj tag in tagList)
                cboTag.Items.Add("ADAM-" + tag.moduleId + " (" + tag.epc + ")");
            if (cboTag.Items.Count > 0)
                cboTag.SelectedIndex = 0;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Nothing is sent when no tag is chosen or the command is empty.
            if (cboTag.SelectedIndex < 0 || txtCommand.Text.Length == 0)
                return;
            RFIDTagObj tag = m_tagList[cboTag.SelectedIndex];
            string resp;
            // On failure the log shows "No response." and the error description in place of resp.
            int ret = RFIDReaderLib.rfid_writeAsciiCommand(m_reader.portHandler, m_reader.comAddress, ref tag, txtCommand.Text, out resp);
            txtResponse.AppendText("> " + txtCommand.Text + "\r\n" +
                (ret == RFIDReaderLib.RFID_SUCCESS ? resp : "No response." + RFIDReaderLib.GetErrorDesc(ret, m_reader.comPort)) + "\r\n");
        }

        private void InitializeComponent()
        {
            this.cboTag = new ComboBox();
            this.txtCommand = new TextBox();
            this.btnSend = new Button();
            this.txtResponse = new TextBox();
            this.SuspendLayout();
            this.cboTag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTag.Location = new Point(12, 12);
            this.cboTag.Size = new Size(360, 21);
            this.cboTag.Name = "cboTag";
            this.txtCommand.Location = new Point(12, 42);
            this.txtCommand.Size = new Size(270, 20);
            this.txtCommand.Name = "txtCommand";
            this.btnSend.Location = new Point(292, 40);
            this.btnSend.Size = new Size(80, 24);
            this.btnSend.Name = "btnSend";
            this.btnSend.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.txtResponse.Location = new Point(12, 72);
            this.txtResponse.Size = new Size(360, 180);
            this.txtResponse.Multiline = true;
            this.txtResponse.ReadOnly = true;
            this.txtResponse.ScrollBars = ScrollBars.Vertical;
            this.txtResponse.Name = "txtResponse";
            this.AcceptButton = this.btnSend;
            this.ClientSize = new Size(384, 264);
            this.Controls.AddRange(new Control[] { this.cboTag, this.txtCommand, this.btnSend, this.txtResponse });
            this.Name = "FormRfidAsciiCommand";
            this.Text = "RFID Terminal";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

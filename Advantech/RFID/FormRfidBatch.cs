/*
 * Writes one general setting to each ticked tag. For each tag it reads the current setting,
 * overwrites the baud rate, checksum and protocol, overwrites the address only when "Address" is
 * ticked, and writes the result back. All tags start ticked. The number of successful writes goes
 * to the first item of the shared status strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.RFID
{
    /// <summary>
    /// Batch tag writing: one general setting written to the tags ticked in the list; each tag
    /// keeps the address it has unless "Address" is ticked.
    /// </summary>
    public class FormRfidBatch : Form
    {
        private RFIDReaderObj m_reader;
        private List<RFIDTagObj> m_tagList;
        private StatusStrip m_statusStrip;
        private CheckedListBox clbTags;
        private RfidGeneralSetting ctlGeneral;
        private CheckBox chkWriteAddress;
        private Button btnWrite;

        public FormRfidBatch(RFIDReaderObj reader, List<RFIDTagObj> tagList, ref StatusStrip statusStrip)
        {
            m_reader = reader;
            // A null list becomes an empty one, so the checked list and the index lookups still
            // work.
            m_tagList = tagList ?? new List<RFIDTagObj>();
            m_statusStrip = statusStrip;
            InitializeComponent();
            foreach (RFIDTagObj tag in m_tagList)
                clbTags.Items.Add("ADAM-" + tag.moduleId + " (" + tag.epc + ")", true);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            AdamGeneralSetting setting = ctlGeneral.Setting;
            int written = 0;
            // Checked indices index m_tagList directly, because the items were added in list
            // order.
            foreach (int index in clbTags.CheckedIndices)
            {
                AdamGeneralSetting current;
                // Reading first keeps the tag's own values in the fields this page does not set. A
                // failed read skips the tag, which still counts in the total but not in written.
                if (RFIDReaderLib.GetGeneralSetting(m_reader, m_tagList[index], out current) != RFIDReaderLib.RFID_SUCCESS)
                    continue;
                current.baudRate = setting.baudRate;
                current.bCheckSumEnable = setting.bCheckSumEnable;
                current.protocol = setting.protocol;
                if (chkWriteAddress.Checked)
                    current.addressId = setting.addressId;
                if (RFIDReaderLib.SetGeneralSetting(m_reader, m_tagList[index], current) == RFIDReaderLib.RFID_SUCCESS)
                    written++;
            }
            if (m_statusStrip != null && m_statusStrip.Items.Count > 0)
                m_statusStrip.Items[0].Text = "Written to " + written + " of " + clbTags.CheckedIndices.Count + " tags";
        }

        private void InitializeComponent()
        {
            this.clbTags = new CheckedListBox { Name = "clbTags", Location = new Point(12, 12), Size = new Size(300, 150), CheckOnClick = true };
            this.ctlGeneral = new RfidGeneralSetting { Name = "ctlGeneral", Location = new Point(330, 12) };
            this.chkWriteAddress = new CheckBox { Name = "chkWriteAddress", Text = "Address", Location = new Point(330, 130), Size = new Size(100, 20) };
            this.btnWrite = new Button { Name = "btnWrite", Text = "Write", Location = new Point(330, 160), Size = new Size(80, 24) };
            this.btnWrite.Click += new EventHandler(this.btnWrite_Click);
            this.ClientSize = new Size(600, 400);
            this.Controls.AddRange(new Control[] { this.clbTags, this.ctlGeneral, this.chkWriteAddress, this.btnWrite });
            this.Name = "FormRfidBatch";
            this.Text = "Batch";
        }
    }
}

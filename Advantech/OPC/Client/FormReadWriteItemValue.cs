/*
 * An OPC DA item dialog built on a subscription. The read handler runs on Load and on each Read
 * click, showing value, type, quality, timestamp and result through the OpcDaComponent helpers.
 * Write converts the typed text to the item's system type when its name resolves, writes through
 * the subscription, shows the result code, and reads again on success so that the labels show the
 * server's value.
 */
using System;
using System.Windows.Forms;
using Opc.Da;

namespace Advantech.OPC.Client
{
    /// <summary>
    /// Dialog that reads one item of a group and writes a new value to it. The text typed is
    /// converted to the item's data type before it is written.
    /// </summary>
    public class FormReadWriteItemValue : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txtWrite;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnClose;

        private Subscription m_subscription;
        private Item m_item;
        private string m_datatype;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblItem = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtWrite = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblItem.Location = new System.Drawing.Point(12, 12);
            this.lblItem.Size = new System.Drawing.Size(336, 20);
            this.lblValue.Location = new System.Drawing.Point(12, 36);
            this.lblValue.Size = new System.Drawing.Size(255, 20);
            this.btnRead.Location = new System.Drawing.Point(273, 33);
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 0;
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.txtWrite.Location = new System.Drawing.Point(12, 64);
            this.txtWrite.Size = new System.Drawing.Size(255, 21);
            this.txtWrite.TabIndex = 1;
            this.btnWrite.Location = new System.Drawing.Point(273, 62);
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 2;
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            this.lblStatus.Location = new System.Drawing.Point(12, 94);
            this.lblStatus.Size = new System.Drawing.Size(336, 20);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(273, 120);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(360, 155);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblItem, this.lblValue, this.btnRead,
                this.txtWrite, this.btnWrite, this.lblStatus, this.btnClose });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReadWriteItemValue";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Read/Write Item";
            this.Load += new System.EventHandler(this.btnRead_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <param name="i_datatype">The type name of the item's value as the list shows it; empty
        /// until a value arrived, then the first read tells it.</param>
        public FormReadWriteItemValue(Subscription i_subscription, Item i_item, string i_datatype)
        {
            InitializeComponent();
            m_subscription = i_subscription;
            m_item = i_item;
            m_datatype = i_datatype;
            this.lblItem.Text = i_item.ItemName;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                ItemValueResult value = OpcDaComponent.ReadDaData(m_subscription, m_item);
                string strValue, strTimestamp, strQuality, strSubQuality, strLimit, strResult, strDataType;
                OpcDaComponent.GetStrQuality(value, out strValue, out strTimestamp, out strQuality,
                    out strSubQuality, out strLimit, out strResult, out strDataType);
                // Only an empty, null or "???" type name is replaced by the type from the read, so
                // a type the caller gave is kept.
                if (m_datatype == null || m_datatype == "" || m_datatype == "???")
                    m_datatype = strDataType;
                this.lblValue.Text = strValue + " (" + strDataType + ")";
                this.lblStatus.Text = strQuality + ", " + strTimestamp + ", " + strResult;
                // The box is filled only when empty, so the read after a write does not overwrite
                // the typed text.
                if (this.txtWrite.Text == "")
                    this.txtWrite.Text = strValue;
            }
            catch (Exception excep)
            {
                this.lblStatus.Text = excep.Message;
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            object newValue = this.txtWrite.Text;
            // The text is converted to the item's type where that is a system type.
            Type type = Type.GetType("System." + m_datatype);
            try
            {
                // A name such as Int32 resolves to System.Int32; an unresolved name leaves the
                // value a string, and text that does not parse throws into the catch.
                if (type != null)
                    newValue = Convert.ChangeType(this.txtWrite.Text, type);
                ItemValue itemValue = new ItemValue(m_item);
                itemValue.Value = newValue;
                ItemResult[] results = m_subscription.Write(new ItemValue[] { itemValue });
                // Only one item is written, so results[0] is its result.
                this.lblStatus.Text = results[0].ResultID.ToString();
                if (results[0].ResultID.Succeeded())
                    this.btnRead_Click(sender, e);
            }
            catch (Exception excep)
            {
                this.lblStatus.Text = excep.Message;
            }
        }
    }
}

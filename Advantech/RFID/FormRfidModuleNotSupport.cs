/*
 * An information page for a tag whose module is not served: one label naming the module, the tag's
 * EPC and the reader's name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.RFID
{
    /// <summary>
    /// The page of a tag whose module the RFID configuration does not serve.
    /// </summary>
    public class FormRfidModuleNotSupport : Form
    {
        private Label lblMessage;

        public FormRfidModuleNotSupport(RFIDReaderObj reader, RFIDTagObj tag)
        {
            InitializeComponent();
            // Both reader and tag are read directly, so both must be non-null.
            this.lblMessage.Text = "The module ADAM-" + tag.moduleId + " (tag EPC " + tag.epc + ") can not be configured through the RFID reader " +
                reader.readerName + ".";
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(20, 20);
            this.lblMessage.Size = new Size(560, 60);
            this.lblMessage.Name = "lblMessage";
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.lblMessage);
            this.Name = "FormRfidModuleNotSupport";
            this.Text = "Module not supported";
            this.ResumeLayout(false);
        }
    }
}

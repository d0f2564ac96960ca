/*
 * A static help page with one label that explains RFID configuration and the right-click steps to
 * find the reader and its tags.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.RFID
{
    /// <summary>
    /// The page of the RFID root node: what the RFID configuration does and how to start.
    /// </summary>
    public class FormRfidDesc : Form
    {
        private Label lblDescription;

        public FormRfidDesc()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.SuspendLayout();
            this.lblDescription.Location = new Point(20, 20);
            this.lblDescription.Size = new Size(560, 160);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "RFID configuration of ADAM-4100 modules." + "\r\n\r\n" +
                "An RFID reader on a COM port reads the RFID tags of the ADAM modules in its field. " +
                "A module's settings are written to its tag, also while the module is powered off, " +
                "and taken by the module when it starts." + "\r\n\r\n" +
                "Right-click RFID and choose 'Search Reader' to find the reader, then right-click the reader " +
                "and choose 'Search Tags' to list the modules in its field.";
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.lblDescription);
            this.Name = "FormRfidDesc";
            this.Text = "RFID";
            this.ResumeLayout(false);
        }
    }
}

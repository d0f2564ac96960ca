/*
 * Shows a fixed bold title over a read-only text describing the Serial branch, in a borderless
 * form. richTextBox1 is public so code outside can replace that text.
 */
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The page of the Serial root: what the serial branch holds and how to reach its modules. The
    /// main window puts a customized support text in richTextBox1 where it has one.
    /// </summary>
    public class Form4k5k : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelTitle;
        public System.Windows.Forms.RichTextBox richTextBox1;

        public Form4k5k()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(16, 16);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(520, 24);
            this.labelTitle.Text = "ADAM-4000 / ADAM-5000 serial modules";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(16, 48);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(520, 240);
            this.richTextBox1.Text = "Each COM port of this computer is a node under Serial.\n" +
                "Select a COM port to set its baud rate, data format and timeouts,\n" +
                "then search it (Tools > Search Device) for the modules on its RS-485 bus:\n" +
                "the modules found are added under the port, ASCII (with or without checksum) or Modbus RTU.\n" +
                "Select a module to read and set its channels.";
            // 
            // Form4k5k
            // 
            this.ClientSize = new System.Drawing.Size(552, 304);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form4k5k";
            this.Text = "Serial";
            this.ResumeLayout(false);
        }
    }
}

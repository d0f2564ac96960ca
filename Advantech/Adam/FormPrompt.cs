using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.Adam
{
    /// <summary>
    /// The progress box the pages show while they write settings channel by channel: a line of
    /// text (label1) over a bar from 0 to 100. The pages set the text, Show it, move the bar with
    /// IncreaseBar and Close it when done.
    /// </summary>
    public class FormPrompt : Form
    {
        public Label label1;
        public ProgressBar progressBar1;

        public FormPrompt()
        {
            InitializeComponent();
        }

        /// <summary>The main window's start box under a customised company name (its title).</summary>
        public FormPrompt(string i_szCompanyName)
            : this()
        {
            this.Text = i_szCompanyName;
        }

        /// <summary>Moves the bar to i_iValue (the pages pass the position reached, 0 to 100).</summary>
        public void IncreaseBar(int i_iValue)
        {
            progressBar1.Value = Math.Max(progressBar1.Minimum, Math.Min(progressBar1.Maximum, i_iValue));
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(276, 20);
            this.label1.Text = "Processing...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(276, 20);
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = 100;
            // 
            // FormPrompt
            // 
            this.ClientSize = new Size(300, 72);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Please wait";
            this.ResumeLayout(false);
        }
    }
}

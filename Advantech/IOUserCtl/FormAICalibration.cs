/*
 * Shows a fixed-size, screen-centred prompt with a caller-supplied title, calibration value and
 * channel label in read-only boxes. Its only action, Apply, sets the dialog result to OK and
 * closes the form, so a caller using ShowDialog can tell a confirmed Apply from any other way of
 * closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
	/// <summary>
    /// Summary description for FormAICalibration.
	/// </summary>
	public class FormAICalibration : System.Windows.Forms.Form
	{
		#region Private Members

		private System.ComponentModel.IContainer components;
        private Label label3;
        private Button btnApply;
        private Label label2;
        private TextBox txtCalibVal;
        private Label label1;
        private Label label4;
        private TextBox textBoxCh;
		#endregion

		#region Construction & Deconstruction
		
		/// <summary>
		/// Two-argument form; the channel box falls back to the literal "Ch-0".
		/// </summary>
		public FormAICalibration(string i_szTitle, string i_szCalibVal)
		{
            InitializeComponent();

            // These assignments come after InitializeComponent because the controls do not exist
            // before it, and its designer text would overwrite any earlier values.
            this.Text = i_szTitle;
            this.txtCalibVal.Text = i_szCalibVal;
            this.textBoxCh.Text = "Ch-0";
		}

        public FormAICalibration(string i_szTitle, string i_szCalibVal, string i_szChannel)
        {
            InitializeComponent();

            this.Text = i_szTitle;
            this.txtCalibVal.Text = i_szCalibVal;
            this.textBoxCh.Text = i_szChannel;
        }
        
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label3 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCalibVal = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxCh = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(360, 28);
            this.label3.TabIndex = 10;
            this.label3.Text = "Press \'Apply\' button to start the calibration!";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(134, 104);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(128, 37);
            this.btnApply.TabIndex = 11;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(212, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 28);
            this.label2.TabIndex = 12;
            this.label2.Text = "to";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCalibVal
            // 
            this.txtCalibVal.Location = new System.Drawing.Point(100, 10);
            this.txtCalibVal.Name = "txtCalibVal";
            this.txtCalibVal.ReadOnly = true;
            this.txtCalibVal.Size = new System.Drawing.Size(104, 20);
            this.txtCalibVal.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 28);
            this.label1.TabIndex = 14;
            this.label1.Text = "Please apply";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(300, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 28);
            this.label4.TabIndex = 15;
            this.label4.Text = "of the module.";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxCh
            // 
            this.textBoxCh.Location = new System.Drawing.Point(239, 10);
            this.textBoxCh.Name = "textBoxCh";
            this.textBoxCh.ReadOnly = true;
            this.textBoxCh.Size = new System.Drawing.Size(49, 20);
            this.textBoxCh.TabIndex = 16;
            // 
            // FormAICalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 159);
            this.Controls.Add(this.textBoxCh);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCalibVal);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAICalibration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormAICalibration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region Event handler

		private void btnApply_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.OK;
            this.Close();
		}
		#endregion
	}
}

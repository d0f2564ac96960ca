/*
 * A minimal confirmation dialog with a caller-supplied title above a fixed message and an Apply
 * button. ShowDialog returns DialogResult.OK only when Apply is pressed; closing the form any
 * other way leaves the default result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
	/// <summary>
    /// Summary description for FormAICalibrationToDefault.
	/// </summary>
	public class FormAICalibrationToDefault : System.Windows.Forms.Form
	{
		#region Private Members

		private System.ComponentModel.IContainer components;
        private Button btnApply;
        private Label label3;
		#endregion

		#region Construction & Deconstruction
		
        public FormAICalibrationToDefault(string i_szTitle)
		{
			InitializeComponent();

            // Set after InitializeComponent, which would otherwise overwrite the title with the
            // designer's text.
            this.Text = i_szTitle;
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
            this.btnApply = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(127, 57);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(128, 37);
            this.btnApply.TabIndex = 12;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(14, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(360, 28);
            this.label3.TabIndex = 13;
            this.label3.Text = "Press \'Apply\' button to set the calibration to default value !";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormAICalibrationToDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 108);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnApply);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAICalibrationToDefault";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormAICalibrationToDefault";
            this.ResumeLayout(false);

        }
		#endregion

		#region Event handler

        private void btnApply_Click(object sender, System.EventArgs e)
		{
            // Setting DialogResult before Close is what lets the caller tell Apply apart from
            // simply closing the window.
            this.DialogResult = DialogResult.OK;
            this.Close();
		}
		#endregion
	}
}

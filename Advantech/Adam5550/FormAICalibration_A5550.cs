/*
 * Asks the user to confirm, then has the driver run zero or span calibration on the slot's module.
 * On success it waits four seconds, reports the result and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.Adam5550
{
	/// <summary>
	/// Zero or span calibration of an AI module in a slot of the local controller. The page names
	/// the calibration value to apply to Ch-0; Apply asks the driver to calibrate the slot.
	/// </summary>
	public class FormAICalibration_A5550 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelInfo01;
		private System.Windows.Forms.TextBox txtCalibVal;
		private System.Windows.Forms.Label labelInfo02;
		private System.Windows.Forms.Label labelInfo03;
		private System.Windows.Forms.Button btnApply;
		private Advantech.Adam.AdamControl adamCtl;
		/// <summary>
		/// 0 for zero calibration, 1 for span calibration.
		/// </summary>
		private int m_iType;
		private int m_iSlot;

		/// <summary>
		/// i_szCalibVal only fills the read-only box, and nothing on the form sends it to the
		/// module.
		/// </summary>
		public FormAICalibration_A5550(ref AdamControl i_adamCtl, int i_iType, int i_iSlot, string i_szTitle, string i_szCalibVal)
		{
			InitializeComponent();
			adamCtl = i_adamCtl;
			m_iType = i_iType;
			m_iSlot = i_iSlot;
			this.Text = i_szTitle;
			txtCalibVal.Text = i_szCalibVal;
		}

		private void InitializeComponent()
		{
			this.labelInfo01 = new System.Windows.Forms.Label();
			this.txtCalibVal = new System.Windows.Forms.TextBox();
			this.labelInfo02 = new System.Windows.Forms.Label();
			this.labelInfo03 = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelInfo01
			// 
			this.labelInfo01.Location = new System.Drawing.Point(10, 9);
			this.labelInfo01.Name = "labelInfo01";
			this.labelInfo01.Size = new System.Drawing.Size(73, 24);
			this.labelInfo01.Text = "Please apply";
			// 
			// txtCalibVal
			// 
			this.txtCalibVal.Location = new System.Drawing.Point(85, 9);
			this.txtCalibVal.Name = "txtCalibVal";
			this.txtCalibVal.ReadOnly = true;
			this.txtCalibVal.Size = new System.Drawing.Size(104, 20);
			// 
			// labelInfo02
			// 
			this.labelInfo02.Location = new System.Drawing.Point(197, 9);
			this.labelInfo02.Name = "labelInfo02";
			this.labelInfo02.Size = new System.Drawing.Size(160, 24);
			this.labelInfo02.Text = "to the Ch-0 of the module.";
			// 
			// labelInfo03
			// 
			this.labelInfo03.Location = new System.Drawing.Point(10, 33);
			this.labelInfo03.Name = "labelInfo03";
			this.labelInfo03.Size = new System.Drawing.Size(360, 24);
			this.labelInfo03.Text = "Press \'Apply\' button to do the calibration!";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(122, 56);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(128, 32);
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FormAICalibration_A5550
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(380, 98);
			this.Controls.Add(this.labelInfo01);
			this.Controls.Add(this.txtCalibVal);
			this.Controls.Add(this.labelInfo02);
			this.Controls.Add(this.labelInfo03);
			this.Controls.Add(this.btnApply);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAICalibration_A5550";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormAICalibration_A5550";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			DialogResult result = MessageBox.Show(this,
				"You have to use accurate instrument to calibrate the module, otherwise the channel value will not be accurate.\nContinue?",
				"Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// Repaints the form after the confirmation box closes, before the driver call blocks
			// the UI thread.
			this.Update();
			if (result == DialogResult.No)
			{
				return;
			}

			bool bRet;
			// Any m_iType other than 0 runs span calibration.
			if (m_iType == 0)
			{
				bRet = adamCtl.AnalogInput().SetZeroCalibration(m_iSlot);
			}
			else
			{
				bRet = adamCtl.AnalogInput().SetSpanCalibration(m_iSlot);
			}

			if (bRet)
			{
				// The module takes a while to store the calibration before it is read again.
				FormWait_A5550 frmWait = new FormWait_A5550(4000);
				frmWait.ShowDialog();
				frmWait.Dispose();
				MessageBox.Show("Set calibration done!", "Information");
				Close();
			}
			else
			{
				// The form stays open after a failure, so Apply can be pressed again.
				MessageBox.Show("Set calibration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}
	}
}

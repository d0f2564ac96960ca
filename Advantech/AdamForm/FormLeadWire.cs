/*
 * Shows and changes the lead wire effect that one analog input module keeps for one range, through
 * the caller's AdamCom link. The constructor puts the caller's value text in both boxes. Apply
 * parses the new value, writes it, reads it back and shows what the module then reports.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Lead wire effect dialog of the ADAM-4015T page: shows the lead wire effect the module holds
	/// for a range (in the page's unit) and writes a new one (AnalogInput.SetLeadWire), then reads
	/// it back.
	/// </summary>
	public class FormLeadWire : System.Windows.Forms.Form
	{
		private AdamCom adamCom;
		private int m_iAddr;
		private int m_iRangeIndex;
		private Label lblCurrent;
		private TextBox txtCurrent;
		private Label lblNew;
		private TextBox txtNew;
		private Label lblUnit;
		private Button btnApply;
		private Button btnClose;

		public FormLeadWire(ref AdamCom i_adamCom, int i_iAddr, int i_iRangeIndex, string i_szCaption, string i_szValue, string i_szUnit)
		{
			adamCom = i_adamCom;
			m_iAddr = i_iAddr;
			m_iRangeIndex = i_iRangeIndex;
			InitializeComponent();
			this.Text = i_szCaption;
			txtCurrent.Text = i_szValue;
			txtNew.Text = i_szValue;
			lblUnit.Text = i_szUnit;
		}

		private void InitializeComponent()
		{
			this.lblCurrent = new Label();
			this.lblCurrent.AutoSize = true;
			this.lblCurrent.Location = new Point(12, 15);
			this.lblCurrent.Text = "Lead wire effect:";
			this.Controls.Add(this.lblCurrent);

			this.txtCurrent = new TextBox();
			this.txtCurrent.Name = "txtCurrent";
			this.txtCurrent.Location = new Point(130, 12);
			this.txtCurrent.Size = new Size(90, 20);
			this.txtCurrent.ReadOnly = true;
			this.Controls.Add(this.txtCurrent);

			this.lblUnit = new Label();
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new Point(226, 15);
			this.Controls.Add(this.lblUnit);

			this.lblNew = new Label();
			this.lblNew.AutoSize = true;
			this.lblNew.Location = new Point(12, 45);
			this.lblNew.Text = "New value:";
			this.Controls.Add(this.lblNew);

			this.txtNew = new TextBox();
			this.txtNew.Name = "txtNew";
			this.txtNew.Location = new Point(130, 42);
			this.txtNew.Size = new Size(90, 20);
			this.Controls.Add(this.txtNew);

			this.btnApply = new Button();
			this.btnApply.Name = "btnApply";
			this.btnApply.Text = "Apply";
			this.btnApply.Location = new Point(64, 78);
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			this.Controls.Add(this.btnApply);

			this.btnClose = new Button();
			this.btnClose.Text = "Close";
			this.btnClose.Location = new Point(148, 78);
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.btnClose);

			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(280, 114);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			float fValue;
			// Invariant culture, so the dot is the decimal separator on every system; unparsable
			// text returns here before the module is touched.
			if (!float.TryParse(txtNew.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
			{
				MessageBox.Show("Please input a number!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			// && runs the read-back only after a successful write; either one failing gives the
			// error message.
			if (adamCom.AnalogInput(m_iAddr).SetLeadWire(m_iRangeIndex, fValue) &&
				adamCom.AnalogInput(m_iAddr).GetLeadWire(m_iRangeIndex, out fValue))
			{
				// fValue now holds the read-back, so the box shows what the module stored rather
				// than what was typed.
				txtCurrent.Text = fValue.ToString();
				MessageBox.Show("Set lead wire effect done!", "Information");
			}
			else
				MessageBox.Show("Set lead wire effect failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		}
	}
}

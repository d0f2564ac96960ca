/*
 * Builds a fixed-size dialog entirely in code: a left column of seven caption labels and, beside
 * each, an empty value label, one row per caption. The value labels are public fields, so the code
 * that opens the dialog sets their Text before showing it. The OK button, also bound to Enter,
 * closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace Adam5510S
{
	/// <summary>
	/// Shows the properties of a file or folder on the controller's disk; the caller fills the
	/// value labels.
	/// </summary>
	public class FormAdamProperties : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label labelModule;
		public System.Windows.Forms.Label labelName;
		public System.Windows.Forms.Label labelType;
		public System.Windows.Forms.Label labelPath;
		public System.Windows.Forms.Label labelSize;
		public System.Windows.Forms.Label labelContains;
		public System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Button btnOK;

		public FormAdamProperties()
		{
			string[] szCaptions = { "Module :", "Name :", "Type :", "Location :", "Size :", "Contains :", "Modified :" };
			Label[] labels = new Label[szCaptions.Length];
			for (int i = 0; i < szCaptions.Length; i++)
			{
				Label caption = new Label();
				// Rows are 24 pixels apart starting at y 12, so row i sits at 12 + 24 * i. The
				// last row (i = 6) starts at y 156 and ends at 176, just above the OK button at y
				// 184.
				caption.SetBounds(12, 12 + 24 * i, 80, 20);
				caption.Text = szCaptions[i];
				labels[i] = new Label();
				labels[i].SetBounds(96, 12 + 24 * i, 260, 20);
				Controls.Add(caption);
				Controls.Add(labels[i]);
			}
			labelModule = labels[0];
			labelName = labels[1];
			labelType = labels[2];
			labelPath = labels[3];
			labelSize = labels[4];
			labelContains = labels[5];
			labelDate = labels[6];
			btnOK = new Button();
			btnOK.SetBounds(281, 184, 75, 23);
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			Controls.Add(btnOK);
			AcceptButton = btnOK;
			ClientSize = new System.Drawing.Size(368, 219);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Properties";
		}
	}
}

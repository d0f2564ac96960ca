/*
 * A fixed help dialog built in code: one label holding the help text and an OK button that closes
 * the dialog with DialogResult.OK, also triggered by Enter through AcceptButton.
 */
using System;
using System.Windows.Forms;

namespace Adam5510S
{
	/// <summary>
	/// The help of the image worker (FormAdamGhost): how a backup and a restore of the
	/// controller's D: drive run.
	/// </summary>
	public class FormGhostHelp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelHelp;
		private System.Windows.Forms.Button btnOK;

		public FormGhostHelp()
		{
			labelHelp = new Label();
			btnOK = new Button();
			// The label has a fixed size of 376 by 120 pixels and wraps the text inside it. Text
			// that grows past that height is cut off, because the dialog cannot be resized.
			labelHelp.SetBounds(12, 12, 376, 120);
			labelHelp.Text =
				"Backup Image reads the whole D: drive of the Adam-Series into an image file (*.img) on this PC.\n\n" +
				"Restore Image writes such an image file back to the D: drive.\n\n" +
				"Both need at least 10 KB free space on the D: drive for the helper program that is " +
				"copied there first, and the Adam-Series in initial mode.";
			btnOK.SetBounds(313, 140, 75, 23);
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			ClientSize = new System.Drawing.Size(400, 175);
			Controls.AddRange(new Control[] { labelHelp, btnOK });
			AcceptButton = btnOK;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Help";
		}
	}
}

/*
 * Edits one slot of the caller's rule notes array in a rich text box capped at MAX_NOTE_LENGTH
 * characters; OK stores the text back into that same array, which the caller then sees.
 */
using System;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The note of one GCL rule in a larger editor. The notes array is kept by reference; OK
	/// writes the rule's note into it.
	/// </summary>
	public class FormRichTextBoxEdit : Form
	{
		// a project file keeps 300 bytes of each rule's note (FormGCL_ProjectContent)
		private const int MAX_NOTE_LENGTH = 300;
		private RichTextBox rtbNote;
		private Button btnOK;
		private Button btnCancel;
		private string[] m_strNotes;
		private int m_IdxRule;

		public FormRichTextBoxEdit(ref string[] i_strNotes, int i_IdxRule)
		{
			InitializeComponent();
			m_strNotes = i_strNotes;
			m_IdxRule = i_IdxRule;
			// The caption counts rules from 1, so index 0 shows "Rule 1 Note".
			Text = "Rule " + (i_IdxRule + 1).ToString() + " Note";
			rtbNote.Text = m_strNotes[m_IdxRule];
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			m_strNotes[m_IdxRule] = rtbNote.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.rtbNote = new System.Windows.Forms.RichTextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.rtbNote.Location = new System.Drawing.Point(8, 8);
			this.rtbNote.MaxLength = MAX_NOTE_LENGTH;
			this.rtbNote.Name = "rtbNote";
			this.rtbNote.Size = new System.Drawing.Size(376, 200);
			this.btnOK.Location = new System.Drawing.Point(224, 216);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(308, 216);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 248);
			this.Controls.Add(this.rtbNote);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}

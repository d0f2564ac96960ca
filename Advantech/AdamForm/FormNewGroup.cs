/*
 * Asks for a group name and returns it in szTitle; new and rename share the dialog, and only the
 * caption differs.
 */
using System;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Asks the name of a new favorite group, or the new name of one (ModifyMode). OK gives
    /// DialogResult.OK with the name in szTitle; the caller checks that it is free.
    /// </summary>
    public class FormNewGroup : System.Windows.Forms.Form
    {
        public bool bAddGroup;
        public string szTitle;

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public FormNewGroup(string i_szTitle, bool ModifyMode = false)
        {
            InitializeComponent();
            szTitle = i_szTitle;
            txtTitle.Text = i_szTitle;
            this.Text = ModifyMode ? "Modify Group" : "New Group";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimmed, so spaces alone give an empty name. bAddGroup is then false but the result
            // is still OK, so the caller must check bAddGroup or the name, not just the result.
            szTitle = txtTitle.Text.Trim();
            bAddGroup = szTitle.Length > 0;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelName.Location = new System.Drawing.Point(12, 16);
            this.labelName.Size = new System.Drawing.Size(80, 20);
            this.labelName.Text = "Group name";
            this.txtTitle.Location = new System.Drawing.Point(96, 12);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(180, 20);
            this.btnOK.Location = new System.Drawing.Point(96, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 24);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 24);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 84);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.txtTitle);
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

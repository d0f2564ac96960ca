/*
 * Modal confirmation whose buttons set DialogResult, so ShowDialog returns OK or Cancel, with
 * Enter and Escape acting as those two buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.WsnForm
{
    /// <summary>
    /// Asks before the module's non-volatile (NV) ZigBee settings are reset: OK confirms, Cancel
    /// (or closing the box) keeps them.
    /// </summary>
    public class FormResetNvConfirm : Form
    {
        private Label labMessage;
        private Button btnOK;
        private Button btnCancel;

        public FormResetNvConfirm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.Location = new System.Drawing.Point(12, 12);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(296, 48);
            this.labMessage.Text = "The module's NV settings will be reset and the module will leave its network. Continue?";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(152, 68);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(233, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // FormResetNvConfirm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 103);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormResetNvConfirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reset NV";
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows the module's CJC reading read-only beside an editable offset that starts at "0". Apply
 * first lets the partial ApplyToModule try to write the offset. The typed text goes out through
 * CJCApplyClick only when that call reports nothing applied, which includes the case where no
 * implementation exists and the call is dropped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Dialog for the cold junction offset: it shows the CJC temperature the module reads and takes
    /// an offset in degrees. Built with the value alone, Apply hands the typed offset to the page
    /// (CJCApplyClick); built with a serial module, Apply writes it to that module.
    /// </summary>
    public partial class FormCJCCalibration : Form
    {
        public delegate void EventHandler_CJCApplyClick(string szCJCOffsetVal);
        public event EventHandler_CJCApplyClick CJCApplyClick;

        private Label labCJCValue;
        private TextBox txtCJCValue;
        private Label labOffset;
        private TextBox txtCJCOffset;
        private Button btnApply;
        private Button btnClose;

        public FormCJCCalibration(string i_szCJCValue)
        {
            InitializeComponent();
            txtCJCValue.Text = i_szCJCValue;
        }

        /// <summary>
        /// Writes the offset to the module when the dialog was built with one; false otherwise.
        /// </summary>
        partial void ApplyToModule(string i_szOffset, ref bool io_bApplied);

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Starts false so that, when ApplyToModule has no body, the page handler still gets
            // the offset.
            bool bApplied = false;
            // The offset is passed exactly as typed; nothing here parses or range-checks it.
            ApplyToModule(txtCJCOffset.Text, ref bApplied);
            // When nothing was applied and no handler is attached, Apply has no effect.
            if (!bApplied && CJCApplyClick != null)
                CJCApplyClick(txtCJCOffset.Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.labCJCValue = new Label();
            this.txtCJCValue = new TextBox();
            this.labOffset = new Label();
            this.txtCJCOffset = new TextBox();
            this.btnApply = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.labCJCValue.Location = new Point(16, 18);
            this.labCJCValue.Size = new Size(150, 20);
            this.labCJCValue.Text = "CJC value ('C):";
            this.txtCJCValue.Location = new Point(170, 16);
            this.txtCJCValue.Name = "txtCJCValue";
            this.txtCJCValue.ReadOnly = true;
            this.txtCJCValue.Size = new Size(100, 20);
            this.labOffset.Location = new Point(16, 48);
            this.labOffset.Size = new Size(150, 20);
            this.labOffset.Text = "CJC offset ('C):";
            this.txtCJCOffset.Location = new Point(170, 46);
            this.txtCJCOffset.Name = "txtCJCOffset";
            this.txtCJCOffset.Size = new Size(100, 20);
            this.txtCJCOffset.Text = "0";
            this.btnApply.Location = new Point(114, 80);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 24);
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.btnClose.Location = new Point(195, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 24);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AcceptButton = this.btnApply;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(290, 118);
            this.Controls.Add(this.labCJCValue);
            this.Controls.Add(this.txtCJCValue);
            this.Controls.Add(this.labOffset);
            this.Controls.Add(this.txtCJCOffset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCJCCalibration";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CJC Calibration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

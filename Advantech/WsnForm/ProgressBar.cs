/*
 * A user control that stacks a read-only status text box, a progress bar and a percent label, and
 * routes each change through a delegate that moves the work onto the thread that owns the control.
 * The constructor binds the public delegate fields to the private update methods, and the public
 * UpdateValue, UpdateProcessString and UpdateTitle call through those fields. UpdateValue turns a
 * value within a range into both the percent text and a bar position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.WsnForm
{
    public class ProgressBar : UserControl
    {
        // Delegate for process bar maximum
        public delegate void SetProgressBarMaximumCallback(int iMax);
        /// <summary>
        /// These public delegate fields are bound in the constructor; reassigning one replaces how
        /// that update is carried out.
        /// </summary>
        public SetProgressBarMaximumCallback SetProgressBarMaximumUpdate;	// non-UI thread progress bar width
        // Delegate for process bar
        public delegate void progressBarCallback(int iVal);
        public progressBarCallback UpdateProgressBar;                       // non-UI thread progress bar
        // Delegate for downloading percentage
        public delegate void labPercentCallback(string iVal);
        public labPercentCallback UpdateLabPercent;			            // non-UI thread refresh label description
        // Delegate for title of progress bar
        public delegate void SetTitleCallback(string strTitle);
        public SetTitleCallback SetTitleUpdate;	// non-UI thread title
        // Delegate for path of progress bar
        public delegate void SetPathCallback(string strPath);
        public SetPathCallback SetPathUpdate;	// non-UI thread path
        private IContainer components;
        private TextBox txtFilePath;
        private System.Windows.Forms.ProgressBar pBar;
        private Label labPercent;
            
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// The text box and bar are docked to the top and the label to the right; the bar keeps the
        /// default 0 to 100 range, which UpdateValue scales into.
        /// </summary>
        void InitializeComponent()
        {
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.labPercent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.txtFilePath.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilePath.Location = new System.Drawing.Point(0, 0);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(300, 22);
            this.txtFilePath.TabIndex = 2;
            this.pBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBar.Location = new System.Drawing.Point(0, 22);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(300, 23);
            this.pBar.TabIndex = 3;
            this.labPercent.AutoSize = true;
            this.labPercent.Dock = System.Windows.Forms.DockStyle.Right;
            this.labPercent.Location = new System.Drawing.Point(274, 45);
            this.labPercent.Name = "labPercent";
            this.labPercent.Size = new System.Drawing.Size(26, 12);
            this.labPercent.TabIndex = 4;
            this.labPercent.Text = "  0%";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labPercent);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.txtFilePath);
            this.Name = "ProgressBar";
            this.Size = new System.Drawing.Size(300, 68);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ProgressBar()
        {
            InitializeComponent();
            // The delegates must be bound before any public update method runs, because those
            // methods call the fields without a null check.
            this.SetProgressBarMaximumUpdate = new SetProgressBarMaximumCallback(this.SetProgressBarMaximum_ThreadUpdate);
            this.UpdateProgressBar = new progressBarCallback(this.progressBarUpdate);
            this.UpdateLabPercent = new labPercentCallback(this.labPercentUpdate);
            this.SetTitleUpdate = new SetTitleCallback(this.SetTitle_ThreadUpdate);
            this.SetPathUpdate = new SetPathCallback(this.SetPath_ThreadUpdate);
        }

        #region "Delegate Action Function"
        private void SetProgressBarMaximum_ThreadUpdate(int iMax)
        {
            // Invoke is synchronous: the calling thread waits while the control's thread runs this
            // same method, where InvokeRequired is false.
            if (this.pBar.InvokeRequired)
            {
                SetProgressBarMaximumCallback @delete = new SetProgressBarMaximumCallback(this.SetProgressBarMaximum_ThreadUpdate);
                pBar.Invoke(@delete, new object[] { iMax });
            }
            else
            {
                // Empties the bar and applies the new range 0 to iMax.
                pBar.Value = 0;	//progress's value
                pBar.Minimum = 0;	// progress's minimum value
                pBar.Maximum = iMax;
            }
        }

        private void SetTitle_ThreadUpdate(string strTitle)
        {
            if (this.InvokeRequired)
            {
                SetTitleCallback @delete = new SetTitleCallback(this.SetTitle_ThreadUpdate);
                this.Invoke(@delete, new object[] { strTitle });
            }
            else
            {
                // Sets the control's own Text and repaints at once.
                this.Text = strTitle;
                this.Refresh();
            }
        }

        private void SetPath_ThreadUpdate(string strPath)
        {
            if (this.txtFilePath.InvokeRequired)
            {
                SetPathCallback @delete = new SetPathCallback(this.SetPath_ThreadUpdate);
                this.txtFilePath.Invoke(@delete, new object[] { strPath });
            }
            else
            {
                this.txtFilePath.Text = strPath;
                // Update repaints at once, so the status shows even when the UI thread stays busy
                // in the same handler.
                this.txtFilePath.Update();
            }

        }
        private void progressBarUpdate(int iVal)
        {

            if (this.pBar.InvokeRequired)
            {
                progressBarCallback @delete = new progressBarCallback(this.progressBarUpdate);
                this.pBar.Invoke(@delete, new object[] { iVal });
            }
            else
            {

                // Out-of-range values are clamped, because setting Value outside Minimum and
                // Maximum throws.
                if (iVal > pBar.Maximum)
                {
                    pBar.Value = pBar.Maximum;
                }
                else if (iVal < pBar.Minimum)
                {
                    pBar.Value = pBar.Minimum;
                }

                else
                {
                    pBar.Value = iVal;
                }
            }
        }

        private void labPercentUpdate(string szVal)
        {
            if (this.labPercent.InvokeRequired)
            {
                labPercentCallback @delete = new labPercentCallback(this.labPercentUpdate);
                this.labPercent.Invoke(@delete, new object[] { szVal });
            }
            else
            {
                labPercent.Text = szVal;
                labPercent.Update();
            }

        }
        #endregion

        #region "Public Update Function"

        public void UpdateValue(int iVal, int iMax, int iMin)
        {
            int val;
            // Equal bounds count as full. Example: iVal 512, iMax 1040, iMin 0 gives 0.4923, which
            // shows as "49.23 %" and moves the 0 to 100 bar to 49.
            float fFraction = (iMax == iMin) ? 1 : (float)(iVal - iMin) / (float)(iMax - iMin);

            // Only the upper end is capped; a negative fraction passes through, and
            // progressBarUpdate clamps the bar to Minimum.
            if (fFraction > 1)
            { fFraction = 1; }

            float fPercent = fFraction * 100;
            // Scales by the bar's current Maximum, and Convert.ToInt32 rounds to the nearest whole
            // value.
            val = Convert.ToInt32(fFraction * pBar.Maximum);
            UpdateLabPercent(fPercent.ToString("#0.00") + " %");
            UpdateProgressBar(val);
        }

        /// <summary>
        /// Shows the string in the read-only text box at the top of the control.
        /// </summary>
        public void UpdateProcessString(string i_szPathString)
        {
            SetPathUpdate(i_szPathString);
        }
        public void UpdateTitle(string i_szTitleString)
        {
            SetTitleUpdate(i_szTitleString);
        }
        #endregion
    }
}

namespace Advantech.IOUserCtl
{
    partial class SettingAO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxOutput = new System.Windows.Forms.GroupBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.txtChannel = new System.Windows.Forms.TextBox();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblHighVal = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.lblLowVal = new System.Windows.Forms.Label();
            this.txtOutputValue = new System.Windows.Forms.TextBox();
            this.btnApplyOutput = new System.Windows.Forms.Button();
            this.btnSetStartup = new System.Windows.Forms.Button();
            this.gbxRange = new System.Windows.Forms.GroupBox();
            this.cbxRange = new System.Windows.Forms.ComboBox();
            this.chbxApplyAll = new System.Windows.Forms.CheckBox();
            this.btnApplyRange = new System.Windows.Forms.Button();
            this.gbxSafety = new System.Windows.Forms.GroupBox();
            this.chbxEnableSafety = new System.Windows.Forms.CheckBox();
            this.btnSetAsSafety = new System.Windows.Forms.Button();
            this.btnSetSafetyValue = new System.Windows.Forms.Button();
            this.gbxCalibration = new System.Windows.Forms.GroupBox();
            this.btnTrim4 = new System.Windows.Forms.Button();
            this.btnTrim20 = new System.Windows.Forms.Button();
            this.gbxSlewRate = new System.Windows.Forms.GroupBox();
            this.cbxSlewRate = new System.Windows.Forms.ComboBox();
            this.chbxSlewRateApplyAll = new System.Windows.Forms.CheckBox();
            this.btnApplySlewRate = new System.Windows.Forms.Button();
            this.gbxOutput.SuspendLayout();
            this.gbxRange.SuspendLayout();
            this.gbxSafety.SuspendLayout();
            this.gbxCalibration.SuspendLayout();
            this.gbxSlewRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxOutput
            // 
            this.gbxOutput.Controls.Add(this.lblChannel);
            this.gbxOutput.Controls.Add(this.txtChannel);
            this.gbxOutput.Controls.Add(this.lblHigh);
            this.gbxOutput.Controls.Add(this.lblHighVal);
            this.gbxOutput.Controls.Add(this.lblLow);
            this.gbxOutput.Controls.Add(this.lblLowVal);
            this.gbxOutput.Controls.Add(this.txtOutputValue);
            this.gbxOutput.Controls.Add(this.btnApplyOutput);
            this.gbxOutput.Controls.Add(this.btnSetStartup);
            this.gbxOutput.Location = new System.Drawing.Point(3, 3);
            this.gbxOutput.Name = "gbxOutput";
            this.gbxOutput.Size = new System.Drawing.Size(250, 110);
            this.gbxOutput.Text = "Output";
            // 
            // lblChannel
            // 
            this.lblChannel.Location = new System.Drawing.Point(8, 20);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(60, 16);
            this.lblChannel.Text = "Channel:";
            // 
            // txtChannel
            // 
            this.txtChannel.Location = new System.Drawing.Point(70, 17);
            this.txtChannel.Name = "txtChannel";
            this.txtChannel.Size = new System.Drawing.Size(40, 20);
            this.txtChannel.ReadOnly = true;
            this.txtChannel.Text = "0";
            // 
            // lblHigh
            // 
            this.lblHigh.Location = new System.Drawing.Point(120, 20);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(40, 16);
            this.lblHigh.Text = "High:";
            // 
            // lblHighVal
            // 
            this.lblHighVal.Location = new System.Drawing.Point(160, 20);
            this.lblHighVal.Name = "lblHighVal";
            this.lblHighVal.Size = new System.Drawing.Size(80, 16);
            this.lblHighVal.Text = "";
            // 
            // lblLow
            // 
            this.lblLow.Location = new System.Drawing.Point(120, 40);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(40, 16);
            this.lblLow.Text = "Low:";
            // 
            // lblLowVal
            // 
            this.lblLowVal.Location = new System.Drawing.Point(160, 40);
            this.lblLowVal.Name = "lblLowVal";
            this.lblLowVal.Size = new System.Drawing.Size(80, 16);
            this.lblLowVal.Text = "";
            // 
            // txtOutputValue
            // 
            this.txtOutputValue.Location = new System.Drawing.Point(8, 58);
            this.txtOutputValue.Name = "txtOutputValue";
            this.txtOutputValue.Size = new System.Drawing.Size(102, 20);
            this.txtOutputValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutputValue_KeyDown);
            // 
            // btnApplyOutput
            // 
            this.btnApplyOutput.Location = new System.Drawing.Point(120, 56);
            this.btnApplyOutput.Name = "btnApplyOutput";
            this.btnApplyOutput.Size = new System.Drawing.Size(60, 23);
            this.btnApplyOutput.Text = "Apply";
            this.btnApplyOutput.UseVisualStyleBackColor = true;
            this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
            // 
            // btnSetStartup
            // 
            this.btnSetStartup.Location = new System.Drawing.Point(8, 82);
            this.btnSetStartup.Name = "btnSetStartup";
            this.btnSetStartup.Size = new System.Drawing.Size(102, 23);
            this.btnSetStartup.Text = "Set as Startup";
            this.btnSetStartup.UseVisualStyleBackColor = true;
            this.btnSetStartup.Click += new System.EventHandler(this.btnSetStartup_Click);
            // 
            // gbxRange
            // 
            this.gbxRange.Controls.Add(this.cbxRange);
            this.gbxRange.Controls.Add(this.chbxApplyAll);
            this.gbxRange.Controls.Add(this.btnApplyRange);
            this.gbxRange.Location = new System.Drawing.Point(259, 3);
            this.gbxRange.Name = "gbxRange";
            this.gbxRange.Size = new System.Drawing.Size(200, 110);
            this.gbxRange.Text = "Range";
            // 
            // cbxRange
            // 
            this.cbxRange.Location = new System.Drawing.Point(8, 20);
            this.cbxRange.Name = "cbxRange";
            this.cbxRange.Size = new System.Drawing.Size(184, 20);
            this.cbxRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chbxApplyAll
            // 
            this.chbxApplyAll.Location = new System.Drawing.Point(8, 48);
            this.chbxApplyAll.Name = "chbxApplyAll";
            this.chbxApplyAll.Size = new System.Drawing.Size(120, 18);
            this.chbxApplyAll.Text = "Apply all channels";
            this.chbxApplyAll.UseVisualStyleBackColor = true;
            // 
            // btnApplyRange
            // 
            this.btnApplyRange.Location = new System.Drawing.Point(132, 46);
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.Size = new System.Drawing.Size(60, 23);
            this.btnApplyRange.Text = "Apply";
            this.btnApplyRange.UseVisualStyleBackColor = true;
            this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
            // 
            // gbxSafety
            // 
            this.gbxSafety.Controls.Add(this.chbxEnableSafety);
            this.gbxSafety.Controls.Add(this.btnSetAsSafety);
            this.gbxSafety.Controls.Add(this.btnSetSafetyValue);
            this.gbxSafety.Location = new System.Drawing.Point(465, 3);
            this.gbxSafety.Name = "gbxSafety";
            this.gbxSafety.Size = new System.Drawing.Size(150, 110);
            this.gbxSafety.Text = "Safety";
            // 
            // chbxEnableSafety
            // 
            this.chbxEnableSafety.Location = new System.Drawing.Point(8, 20);
            this.chbxEnableSafety.Name = "chbxEnableSafety";
            this.chbxEnableSafety.Size = new System.Drawing.Size(120, 18);
            this.chbxEnableSafety.Text = "Enable";
            this.chbxEnableSafety.UseVisualStyleBackColor = true;
            this.chbxEnableSafety.Click += new System.EventHandler(this.chbxEnableSafety_Click);
            // 
            // btnSetAsSafety
            // 
            this.btnSetAsSafety.Location = new System.Drawing.Point(8, 46);
            this.btnSetAsSafety.Name = "btnSetAsSafety";
            this.btnSetAsSafety.Size = new System.Drawing.Size(134, 23);
            this.btnSetAsSafety.Text = "Set as Safety";
            this.btnSetAsSafety.UseVisualStyleBackColor = true;
            this.btnSetAsSafety.Enabled = false;
            this.btnSetAsSafety.Click += new System.EventHandler(this.btnSetAsSafety_Click);
            // 
            // btnSetSafetyValue
            // 
            this.btnSetSafetyValue.Location = new System.Drawing.Point(8, 75);
            this.btnSetSafetyValue.Name = "btnSetSafetyValue";
            this.btnSetSafetyValue.Size = new System.Drawing.Size(134, 23);
            this.btnSetSafetyValue.Text = "Safety Value...";
            this.btnSetSafetyValue.UseVisualStyleBackColor = true;
            this.btnSetSafetyValue.Enabled = false;
            this.btnSetSafetyValue.Click += new System.EventHandler(this.btnSetSafetyValue_Click);
            // 
            // gbxCalibration
            // 
            this.gbxCalibration.Controls.Add(this.btnTrim4);
            this.gbxCalibration.Controls.Add(this.btnTrim20);
            this.gbxCalibration.Location = new System.Drawing.Point(3, 117);
            this.gbxCalibration.Name = "gbxCalibration";
            this.gbxCalibration.Size = new System.Drawing.Size(250, 50);
            this.gbxCalibration.Text = "Calibration";
            this.gbxCalibration.Visible = false;
            // 
            // btnTrim4
            // 
            this.btnTrim4.Location = new System.Drawing.Point(8, 18);
            this.btnTrim4.Name = "btnTrim4";
            this.btnTrim4.Size = new System.Drawing.Size(110, 23);
            this.btnTrim4.Text = "4 mA Trim";
            this.btnTrim4.UseVisualStyleBackColor = true;
            this.btnTrim4.Click += new System.EventHandler(this.btnTrim4_Click);
            // 
            // btnTrim20
            // 
            this.btnTrim20.Location = new System.Drawing.Point(130, 18);
            this.btnTrim20.Name = "btnTrim20";
            this.btnTrim20.Size = new System.Drawing.Size(110, 23);
            this.btnTrim20.Text = "20 mA Trim";
            this.btnTrim20.UseVisualStyleBackColor = true;
            this.btnTrim20.Click += new System.EventHandler(this.btnTrim20_Click);
            // 
            // gbxSlewRate
            // 
            this.gbxSlewRate.Controls.Add(this.cbxSlewRate);
            this.gbxSlewRate.Controls.Add(this.chbxSlewRateApplyAll);
            this.gbxSlewRate.Controls.Add(this.btnApplySlewRate);
            this.gbxSlewRate.Location = new System.Drawing.Point(259, 117);
            this.gbxSlewRate.Name = "gbxSlewRate";
            this.gbxSlewRate.Size = new System.Drawing.Size(356, 50);
            this.gbxSlewRate.Text = "Slew Rate";
            this.gbxSlewRate.Visible = false;
            // 
            // cbxSlewRate
            // 
            this.cbxSlewRate.Location = new System.Drawing.Point(8, 18);
            this.cbxSlewRate.Name = "cbxSlewRate";
            this.cbxSlewRate.Size = new System.Drawing.Size(150, 20);
            this.cbxSlewRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chbxSlewRateApplyAll
            // 
            this.chbxSlewRateApplyAll.Location = new System.Drawing.Point(164, 20);
            this.chbxSlewRateApplyAll.Name = "chbxSlewRateApplyAll";
            this.chbxSlewRateApplyAll.Size = new System.Drawing.Size(120, 18);
            this.chbxSlewRateApplyAll.Text = "Apply all channels";
            this.chbxSlewRateApplyAll.UseVisualStyleBackColor = true;
            // 
            // btnApplySlewRate
            // 
            this.btnApplySlewRate.Location = new System.Drawing.Point(288, 16);
            this.btnApplySlewRate.Name = "btnApplySlewRate";
            this.btnApplySlewRate.Size = new System.Drawing.Size(60, 23);
            this.btnApplySlewRate.Text = "Apply";
            this.btnApplySlewRate.UseVisualStyleBackColor = true;
            this.btnApplySlewRate.Click += new System.EventHandler(this.btnApplySlewRate_Click);
            // 
            // SettingAO
            // 
            this.Controls.Add(this.gbxOutput);
            this.Controls.Add(this.gbxRange);
            this.Controls.Add(this.gbxSafety);
            this.Controls.Add(this.gbxCalibration);
            this.Controls.Add(this.gbxSlewRate);
            this.Name = "SettingAO";
            this.Size = new System.Drawing.Size(620, 172);
            this.gbxOutput.ResumeLayout(false);
            this.gbxOutput.PerformLayout();
            this.gbxRange.ResumeLayout(false);
            this.gbxRange.PerformLayout();
            this.gbxSafety.ResumeLayout(false);
            this.gbxSafety.PerformLayout();
            this.gbxCalibration.ResumeLayout(false);
            this.gbxCalibration.PerformLayout();
            this.gbxSlewRate.ResumeLayout(false);
            this.gbxSlewRate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxOutput;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.TextBox txtChannel;
        private System.Windows.Forms.Label lblHigh;
        private System.Windows.Forms.Label lblHighVal;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.Label lblLowVal;
        private System.Windows.Forms.TextBox txtOutputValue;
        private System.Windows.Forms.Button btnApplyOutput;
        private System.Windows.Forms.Button btnSetStartup;
        private System.Windows.Forms.GroupBox gbxRange;
        public System.Windows.Forms.ComboBox cbxRange;
        private System.Windows.Forms.CheckBox chbxApplyAll;
        private System.Windows.Forms.Button btnApplyRange;
        private System.Windows.Forms.GroupBox gbxSafety;
        private System.Windows.Forms.CheckBox chbxEnableSafety;
        private System.Windows.Forms.Button btnSetAsSafety;
        private System.Windows.Forms.Button btnSetSafetyValue;
        private System.Windows.Forms.GroupBox gbxCalibration;
        private System.Windows.Forms.Button btnTrim4;
        private System.Windows.Forms.Button btnTrim20;
        private System.Windows.Forms.GroupBox gbxSlewRate;
        private System.Windows.Forms.ComboBox cbxSlewRate;
        private System.Windows.Forms.CheckBox chbxSlewRateApplyAll;
        private System.Windows.Forms.Button btnApplySlewRate;
    }
}

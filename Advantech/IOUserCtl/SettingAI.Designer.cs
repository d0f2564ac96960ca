namespace Advantech.IOUserCtl
{
    partial class SettingAI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelSetting = new System.Windows.Forms.Panel();
            this.gbxBurnoutVal = new System.Windows.Forms.GroupBox();
            this.btnSampleRate = new System.Windows.Forms.Button();
            this.cbxSampleRate = new System.Windows.Forms.ComboBox();
            this.labSampleRate = new System.Windows.Forms.Label();
            this.btnBurnoutValue = new System.Windows.Forms.Button();
            this.labBurnoutValue = new System.Windows.Forms.Label();
            this.cbxBurnoutValue = new System.Windows.Forms.ComboBox();
            this.cbxIntegration = new System.Windows.Forms.ComboBox();
            this.btnIntegration = new System.Windows.Forms.Button();
            this.labIntegration = new System.Windows.Forms.Label();
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.cbxTotalSample = new System.Windows.Forms.ComboBox();
            this.lblSampleRateTotal = new System.Windows.Forms.Label();
            this.btnBurnoutFcn = new System.Windows.Forms.Button();
            this.labBurnout = new System.Windows.Forms.Label();
            this.chkBurnoutFcn = new System.Windows.Forms.CheckBox();
            this.chkApplyAll = new System.Windows.Forms.CheckBox();
            this.labChMask = new System.Windows.Forms.Label();
            this.btnMaskDisable = new System.Windows.Forms.Button();
            this.btnMaskEnable = new System.Windows.Forms.Button();
            this.labRange = new System.Windows.Forms.Label();
            this.btnApplySelRange = new System.Windows.Forms.Button();
            this.cbxRange = new System.Windows.Forms.ComboBox();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.gbxCalibration = new System.Windows.Forms.GroupBox();
            this.btnCalDefault = new System.Windows.Forms.Button();
            this.btnMidPoint = new System.Windows.Forms.Button();
            this.btnCalThermo = new System.Windows.Forms.Button();
            this.btnCalSpan = new System.Windows.Forms.Button();
            this.btnCalZero = new System.Windows.Forms.Button();
            this.btnCalAuto = new System.Windows.Forms.Button();
            this.btnCalCJC = new System.Windows.Forms.Button();
            this.btnWaveRec = new System.Windows.Forms.Button();
            this.panelSetting.SuspendLayout();
            this.gbxBurnoutVal.SuspendLayout();
            this.gbxSelItems.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.gbxCalibration.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSetting.Controls.Add(this.gbxBurnoutVal);
            this.panelSetting.Controls.Add(this.gbxSelItems);
            this.panelSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSetting.Location = new System.Drawing.Point(0, 0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(387, 306);
            this.panelSetting.TabIndex = 0;
            // 
            // gbxBurnoutVal
            // 
            this.gbxBurnoutVal.Controls.Add(this.btnSampleRate);
            this.gbxBurnoutVal.Controls.Add(this.cbxSampleRate);
            this.gbxBurnoutVal.Controls.Add(this.labSampleRate);
            this.gbxBurnoutVal.Controls.Add(this.btnBurnoutValue);
            this.gbxBurnoutVal.Controls.Add(this.labBurnoutValue);
            this.gbxBurnoutVal.Controls.Add(this.cbxBurnoutValue);
            this.gbxBurnoutVal.Controls.Add(this.cbxIntegration);
            this.gbxBurnoutVal.Controls.Add(this.btnIntegration);
            this.gbxBurnoutVal.Controls.Add(this.labIntegration);
            this.gbxBurnoutVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxBurnoutVal.Location = new System.Drawing.Point(0, 177);
            this.gbxBurnoutVal.Name = "gbxBurnoutVal";
            this.gbxBurnoutVal.Size = new System.Drawing.Size(387, 129);
            this.gbxBurnoutVal.TabIndex = 0;
            this.gbxBurnoutVal.TabStop = false;
            this.gbxBurnoutVal.Text = "Module setting";
            // 
            // btnSampleRate
            // 
            this.btnSampleRate.BackColor = System.Drawing.SystemColors.Control;
            this.btnSampleRate.Location = new System.Drawing.Point(300, 83);
            this.btnSampleRate.Name = "btnSampleRate";
            this.btnSampleRate.Size = new System.Drawing.Size(81, 27);
            this.btnSampleRate.TabIndex = 12;
            this.btnSampleRate.Text = "Apply";
            this.btnSampleRate.UseVisualStyleBackColor = false;
            this.btnSampleRate.Click += new System.EventHandler(this.btnSampleRate_Click);
            // 
            // cbxSampleRate
            // 
            this.cbxSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSampleRate.FormattingEnabled = true;
            this.cbxSampleRate.Location = new System.Drawing.Point(129, 85);
            this.cbxSampleRate.Name = "cbxSampleRate";
            this.cbxSampleRate.Size = new System.Drawing.Size(165, 22);
            this.cbxSampleRate.TabIndex = 11;
            // 
            // labSampleRate
            // 
            this.labSampleRate.AutoSize = true;
            this.labSampleRate.Location = new System.Drawing.Point(6, 89);
            this.labSampleRate.Name = "labSampleRate";
            this.labSampleRate.Size = new System.Drawing.Size(118, 14);
            this.labSampleRate.TabIndex = 5;
            this.labSampleRate.Text = "Sampling Rate (Hz/Ch):";
            // 
            // btnBurnoutValue
            // 
            this.btnBurnoutValue.BackColor = System.Drawing.SystemColors.Control;
            this.btnBurnoutValue.Location = new System.Drawing.Point(300, 52);
            this.btnBurnoutValue.Name = "btnBurnoutValue";
            this.btnBurnoutValue.Size = new System.Drawing.Size(81, 27);
            this.btnBurnoutValue.TabIndex = 10;
            this.btnBurnoutValue.Text = "Apply";
            this.btnBurnoutValue.UseVisualStyleBackColor = false;
            this.btnBurnoutValue.Click += new System.EventHandler(this.btnBurnoutValue_Click);
            // 
            // labBurnoutValue
            // 
            this.labBurnoutValue.AutoSize = true;
            this.labBurnoutValue.Location = new System.Drawing.Point(6, 58);
            this.labBurnoutValue.Name = "labBurnoutValue";
            this.labBurnoutValue.Size = new System.Drawing.Size(114, 14);
            this.labBurnoutValue.TabIndex = 3;
            this.labBurnoutValue.Text = "Burnout Detect Mode :";
            // 
            // cbxBurnoutValue
            // 
            this.cbxBurnoutValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBurnoutValue.FormattingEnabled = true;
            this.cbxBurnoutValue.Location = new System.Drawing.Point(129, 55);
            this.cbxBurnoutValue.Name = "cbxBurnoutValue";
            this.cbxBurnoutValue.Size = new System.Drawing.Size(164, 22);
            this.cbxBurnoutValue.TabIndex = 9;
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.FormattingEnabled = true;
            this.cbxIntegration.Location = new System.Drawing.Point(129, 24);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(165, 22);
            this.cbxIntegration.TabIndex = 7;
            // 
            // btnIntegration
            // 
            this.btnIntegration.BackColor = System.Drawing.SystemColors.Control;
            this.btnIntegration.Location = new System.Drawing.Point(300, 22);
            this.btnIntegration.Name = "btnIntegration";
            this.btnIntegration.Size = new System.Drawing.Size(81, 27);
            this.btnIntegration.TabIndex = 8;
            this.btnIntegration.Text = "Apply";
            this.btnIntegration.UseVisualStyleBackColor = false;
            this.btnIntegration.Click += new System.EventHandler(this.btnApplyIntegration_Click);
            // 
            // labIntegration
            // 
            this.labIntegration.AutoSize = true;
            this.labIntegration.Location = new System.Drawing.Point(6, 28);
            this.labIntegration.Name = "labIntegration";
            this.labIntegration.Size = new System.Drawing.Size(85, 14);
            this.labIntegration.TabIndex = 0;
            this.labIntegration.Text = "Integration Time:";
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.Controls.Add(this.cbxTotalSample);
            this.gbxSelItems.Controls.Add(this.lblSampleRateTotal);
            this.gbxSelItems.Controls.Add(this.btnBurnoutFcn);
            this.gbxSelItems.Controls.Add(this.labBurnout);
            this.gbxSelItems.Controls.Add(this.chkBurnoutFcn);
            this.gbxSelItems.Controls.Add(this.chkApplyAll);
            this.gbxSelItems.Controls.Add(this.labChMask);
            this.gbxSelItems.Controls.Add(this.btnMaskDisable);
            this.gbxSelItems.Controls.Add(this.btnMaskEnable);
            this.gbxSelItems.Controls.Add(this.labRange);
            this.gbxSelItems.Controls.Add(this.btnApplySelRange);
            this.gbxSelItems.Controls.Add(this.cbxRange);
            this.gbxSelItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(387, 177);
            this.gbxSelItems.TabIndex = 3;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Selected Items";
            // 
            // cbxTotalSample
            // 
            this.cbxTotalSample.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTotalSample.FormattingEnabled = true;
            this.cbxTotalSample.Items.AddRange(new object[] {
            "1000 Hz"});
            this.cbxTotalSample.Location = new System.Drawing.Point(104, 143);
            this.cbxTotalSample.Name = "cbxTotalSample";
            this.cbxTotalSample.Size = new System.Drawing.Size(168, 22);
            this.cbxTotalSample.TabIndex = 8;
            this.cbxTotalSample.Visible = false;
            // 
            // lblSampleRateTotal
            // 
            this.lblSampleRateTotal.AutoSize = true;
            this.lblSampleRateTotal.Location = new System.Drawing.Point(6, 147);
            this.lblSampleRateTotal.Name = "lblSampleRateTotal";
            this.lblSampleRateTotal.Size = new System.Drawing.Size(100, 14);
            this.lblSampleRateTotal.TabIndex = 7;
            this.lblSampleRateTotal.Text = "Sample Rate(Total):";
            this.lblSampleRateTotal.Visible = false;
            // 
            // btnBurnoutFcn
            // 
            this.btnBurnoutFcn.BackColor = System.Drawing.SystemColors.Control;
            this.btnBurnoutFcn.Location = new System.Drawing.Point(191, 112);
            this.btnBurnoutFcn.Name = "btnBurnoutFcn";
            this.btnBurnoutFcn.Size = new System.Drawing.Size(81, 27);
            this.btnBurnoutFcn.TabIndex = 6;
            this.btnBurnoutFcn.Text = "Apply";
            this.btnBurnoutFcn.UseVisualStyleBackColor = false;
            this.btnBurnoutFcn.Click += new System.EventHandler(this.btnApplyBurnoutFcn_Click);
            // 
            // labBurnout
            // 
            this.labBurnout.AutoSize = true;
            this.labBurnout.Location = new System.Drawing.Point(6, 118);
            this.labBurnout.Name = "labBurnout";
            this.labBurnout.Size = new System.Drawing.Size(82, 14);
            this.labBurnout.TabIndex = 5;
            this.labBurnout.Text = "Burnout Detect:";
            // 
            // chkBurnoutFcn
            // 
            this.chkBurnoutFcn.AutoSize = true;
            this.chkBurnoutFcn.Location = new System.Drawing.Point(104, 117);
            this.chkBurnoutFcn.Name = "chkBurnoutFcn";
            this.chkBurnoutFcn.Size = new System.Drawing.Size(58, 18);
            this.chkBurnoutFcn.TabIndex = 5;
            this.chkBurnoutFcn.Text = "Enable";
            this.chkBurnoutFcn.UseVisualStyleBackColor = true;
            // 
            // chkApplyAll
            // 
            this.chkApplyAll.AutoSize = true;
            this.chkApplyAll.Location = new System.Drawing.Point(8, 20);
            this.chkApplyAll.Name = "chkApplyAll";
            this.chkApplyAll.Size = new System.Drawing.Size(128, 18);
            this.chkApplyAll.TabIndex = 0;
            this.chkApplyAll.Text = "Apply to All Channels";
            this.chkApplyAll.UseVisualStyleBackColor = true;
            this.chkApplyAll.CheckedChanged += new System.EventHandler(this.chbxApplyAll_CheckedChanged);
            // 
            // labChMask
            // 
            this.labChMask.AutoSize = true;
            this.labChMask.Location = new System.Drawing.Point(6, 84);
            this.labChMask.Name = "labChMask";
            this.labChMask.Size = new System.Drawing.Size(77, 14);
            this.labChMask.TabIndex = 0;
            this.labChMask.Text = "Channel Mask:";
            // 
            // btnMaskDisable
            // 
            this.btnMaskDisable.BackColor = System.Drawing.SystemColors.Control;
            this.btnMaskDisable.Location = new System.Drawing.Point(191, 78);
            this.btnMaskDisable.Name = "btnMaskDisable";
            this.btnMaskDisable.Size = new System.Drawing.Size(81, 27);
            this.btnMaskDisable.TabIndex = 4;
            this.btnMaskDisable.Text = "Disable";
            this.btnMaskDisable.UseVisualStyleBackColor = false;
            this.btnMaskDisable.Click += new System.EventHandler(this.btnMaskDisable_Click);
            // 
            // btnMaskEnable
            // 
            this.btnMaskEnable.BackColor = System.Drawing.SystemColors.Control;
            this.btnMaskEnable.Location = new System.Drawing.Point(104, 78);
            this.btnMaskEnable.Name = "btnMaskEnable";
            this.btnMaskEnable.Size = new System.Drawing.Size(81, 27);
            this.btnMaskEnable.TabIndex = 3;
            this.btnMaskEnable.Text = "Enable";
            this.btnMaskEnable.UseVisualStyleBackColor = false;
            this.btnMaskEnable.Click += new System.EventHandler(this.btnMaskEnable_Click);
            // 
            // labRange
            // 
            this.labRange.AutoSize = true;
            this.labRange.Location = new System.Drawing.Point(6, 51);
            this.labRange.Name = "labRange";
            this.labRange.Size = new System.Drawing.Size(44, 14);
            this.labRange.TabIndex = 0;
            this.labRange.Text = "Range :";
            // 
            // btnApplySelRange
            // 
            this.btnApplySelRange.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplySelRange.Location = new System.Drawing.Point(277, 47);
            this.btnApplySelRange.Name = "btnApplySelRange";
            this.btnApplySelRange.Size = new System.Drawing.Size(81, 27);
            this.btnApplySelRange.TabIndex = 2;
            this.btnApplySelRange.Text = "Apply";
            this.btnApplySelRange.UseVisualStyleBackColor = false;
            this.btnApplySelRange.Click += new System.EventHandler(this.btnApplySelRange_Click);
            // 
            // cbxRange
            // 
            this.cbxRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRange.FormattingEnabled = true;
            this.cbxRange.Location = new System.Drawing.Point(104, 48);
            this.cbxRange.Name = "cbxRange";
            this.cbxRange.Size = new System.Drawing.Size(168, 22);
            this.cbxRange.TabIndex = 1;
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.gbxCalibration);
            this.panelCalibration.Location = new System.Drawing.Point(393, 0);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(103, 111);
            this.panelCalibration.TabIndex = 1;
            // 
            // gbxCalibration
            // 
            this.gbxCalibration.Controls.Add(this.btnCalDefault);
            this.gbxCalibration.Controls.Add(this.btnMidPoint);
            this.gbxCalibration.Controls.Add(this.btnCalThermo);
            this.gbxCalibration.Controls.Add(this.btnCalSpan);
            this.gbxCalibration.Controls.Add(this.btnCalZero);
            this.gbxCalibration.Controls.Add(this.btnCalAuto);
            this.gbxCalibration.Controls.Add(this.btnCalCJC);
            this.gbxCalibration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxCalibration.Enabled = false;
            this.gbxCalibration.Location = new System.Drawing.Point(0, 0);
            this.gbxCalibration.Name = "gbxCalibration";
            this.gbxCalibration.Size = new System.Drawing.Size(103, 111);
            this.gbxCalibration.TabIndex = 0;
            this.gbxCalibration.TabStop = false;
            this.gbxCalibration.Text = "Calibration";
            // 
            // btnCalDefault
            // 
            this.btnCalDefault.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalDefault.Location = new System.Drawing.Point(12, 77);
            this.btnCalDefault.Name = "btnCalDefault";
            this.btnCalDefault.Size = new System.Drawing.Size(75, 27);
            this.btnCalDefault.TabIndex = 0;
            this.btnCalDefault.Text = "Default";
            this.btnCalDefault.UseVisualStyleBackColor = false;
            this.btnCalDefault.Visible = false;
            this.btnCalDefault.Click += new System.EventHandler(this.btnCalDefault_Click);
            // 
            // btnMidPoint
            // 
            this.btnMidPoint.BackColor = System.Drawing.SystemColors.Control;
            this.btnMidPoint.Location = new System.Drawing.Point(12, 76);
            this.btnMidPoint.Name = "btnMidPoint";
            this.btnMidPoint.Size = new System.Drawing.Size(75, 27);
            this.btnMidPoint.TabIndex = 15;
            this.btnMidPoint.Text = "Mid-Point";
            this.btnMidPoint.UseVisualStyleBackColor = false;
            this.btnMidPoint.Visible = false;
            this.btnMidPoint.Click += new System.EventHandler(this.btnMidPoint_Click);
            // 
            // btnCalThermo
            // 
            this.btnCalThermo.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalThermo.Location = new System.Drawing.Point(12, 76);
            this.btnCalThermo.Name = "btnCalThermo";
            this.btnCalThermo.Size = new System.Drawing.Size(75, 27);
            this.btnCalThermo.TabIndex = 2;
            this.btnCalThermo.Text = "Thermo";
            this.btnCalThermo.UseVisualStyleBackColor = false;
            this.btnCalThermo.Visible = false;
            this.btnCalThermo.Click += new System.EventHandler(this.btnThermo_Click);
            // 
            // btnCalSpan
            // 
            this.btnCalSpan.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalSpan.Location = new System.Drawing.Point(12, 45);
            this.btnCalSpan.Name = "btnCalSpan";
            this.btnCalSpan.Size = new System.Drawing.Size(75, 27);
            this.btnCalSpan.TabIndex = 14;
            this.btnCalSpan.Text = "Span";
            this.btnCalSpan.UseVisualStyleBackColor = false;
            this.btnCalSpan.Click += new System.EventHandler(this.btnCalSpan_Click);
            // 
            // btnCalZero
            // 
            this.btnCalZero.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalZero.Location = new System.Drawing.Point(12, 15);
            this.btnCalZero.Name = "btnCalZero";
            this.btnCalZero.Size = new System.Drawing.Size(75, 27);
            this.btnCalZero.TabIndex = 13;
            this.btnCalZero.Text = "Zero";
            this.btnCalZero.UseVisualStyleBackColor = false;
            this.btnCalZero.Click += new System.EventHandler(this.btnCalZero_Click);
            // 
            // btnCalAuto
            // 
            this.btnCalAuto.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalAuto.Location = new System.Drawing.Point(11, 15);
            this.btnCalAuto.Name = "btnCalAuto";
            this.btnCalAuto.Size = new System.Drawing.Size(75, 27);
            this.btnCalAuto.TabIndex = 1;
            this.btnCalAuto.Text = "Auto";
            this.btnCalAuto.UseVisualStyleBackColor = false;
            this.btnCalAuto.Click += new System.EventHandler(this.btnCalAuto_Click);
            // 
            // btnCalCJC
            // 
            this.btnCalCJC.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalCJC.Location = new System.Drawing.Point(11, 45);
            this.btnCalCJC.Name = "btnCalCJC";
            this.btnCalCJC.Size = new System.Drawing.Size(75, 27);
            this.btnCalCJC.TabIndex = 1;
            this.btnCalCJC.Text = "Acc. Comp.";
            this.btnCalCJC.UseVisualStyleBackColor = false;
            this.btnCalCJC.Click += new System.EventHandler(this.btnCalCJC_Click);
            // 
            // btnWaveRec
            // 
            this.btnWaveRec.BackColor = System.Drawing.SystemColors.Control;
            this.btnWaveRec.Location = new System.Drawing.Point(405, 118);
            this.btnWaveRec.Name = "btnWaveRec";
            this.btnWaveRec.Size = new System.Drawing.Size(75, 27);
            this.btnWaveRec.TabIndex = 16;
            this.btnWaveRec.Text = "Trend Log";
            this.btnWaveRec.UseVisualStyleBackColor = false;
            this.btnWaveRec.Visible = false;
            this.btnWaveRec.Click += new System.EventHandler(this.btnWaveRec_Click);
            // 
            // SettingAI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnWaveRec);
            this.Controls.Add(this.panelCalibration);
            this.Controls.Add(this.panelSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingAI";
            this.Size = new System.Drawing.Size(505, 306);
            this.panelSetting.ResumeLayout(false);
            this.gbxBurnoutVal.ResumeLayout(false);
            this.gbxBurnoutVal.PerformLayout();
            this.gbxSelItems.ResumeLayout(false);
            this.gbxSelItems.PerformLayout();
            this.panelCalibration.ResumeLayout(false);
            this.gbxCalibration.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.Panel panelCalibration;
        private System.Windows.Forms.GroupBox gbxCalibration;
        private System.Windows.Forms.Button btnCalZero;
        private System.Windows.Forms.Button btnCalCJC;
        private System.Windows.Forms.Button btnCalSpan;
        private System.Windows.Forms.Button btnCalAuto;
        private System.Windows.Forms.Button btnCalThermo;
        private System.Windows.Forms.GroupBox gbxBurnoutVal;
        private System.Windows.Forms.Label labBurnoutValue;
        private System.Windows.Forms.ComboBox cbxBurnoutValue;
        private System.Windows.Forms.Button btnBurnoutValue;
        private System.Windows.Forms.Button btnWaveRec;
        private System.Windows.Forms.Button btnMidPoint;
        private System.Windows.Forms.GroupBox gbxSelItems;
        private System.Windows.Forms.Button btnBurnoutFcn;
        private System.Windows.Forms.CheckBox chkBurnoutFcn;
        private System.Windows.Forms.CheckBox chkApplyAll;
        private System.Windows.Forms.ComboBox cbxIntegration;
        private System.Windows.Forms.Label labChMask;
        private System.Windows.Forms.Label labIntegration;
        private System.Windows.Forms.Button btnMaskDisable;
        private System.Windows.Forms.Button btnMaskEnable;
        private System.Windows.Forms.Button btnIntegration;
        private System.Windows.Forms.Label labRange;
        private System.Windows.Forms.Button btnApplySelRange;
        private System.Windows.Forms.ComboBox cbxRange;
        private System.Windows.Forms.Label labBurnout;
        private System.Windows.Forms.Button btnSampleRate;
        private System.Windows.Forms.ComboBox cbxSampleRate;
        private System.Windows.Forms.Label labSampleRate;
        private System.Windows.Forms.Button btnCalDefault;
        private System.Windows.Forms.Label lblSampleRateTotal;
        private System.Windows.Forms.ComboBox cbxTotalSample;
    }
}

using System;

namespace Advantech.IOUserCtl
{
    partial class SettingBrilatiaCNT
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxSelItems;
        private System.Windows.Forms.CheckBox chbxApplyAll;
        private System.Windows.Forms.Label labChMask;
        private System.Windows.Forms.Label labRange;
        public event EventHandler_ApplySetRangeClick ApplySetCntModeClick;
        private System.Windows.Forms.Button btnApplyCntMode;
        private System.Windows.Forms.ComboBox cbxCntMode;
        private System.Windows.Forms.Button btnApplyFilter;
        private System.Windows.Forms.Label label2;
        public event EventHandler_ApplyResetCntSettingClick ApplyResetCntSettingClick;
        public event EventHandler_ClearOFClick ClearOFClick;
        private System.Windows.Forms.Button btnApplyCntValue;
        private System.Windows.Forms.TextBox txtSetCntValue;
        public event EventHandler_ApplyCntSetValueClick ApplySetCntValueClick;
        private System.Windows.Forms.Label labStartupVal;
        private System.Windows.Forms.GroupBox gbxDIGateSetting;
        private System.Windows.Forms.CheckBox chbxZpinLatchEnable;
        private System.Windows.Forms.Button btnApplyLatchCounter;
        private System.Windows.Forms.Label labMappingGate;
        private System.Windows.Forms.Label labPolarity;
        private System.Windows.Forms.ComboBox cbxZpinPolarity;
        private System.Windows.Forms.Label labPolarity2;
        private System.Windows.Forms.ComboBox cbxLpinPolarity;
        private System.Windows.Forms.Button btnApplyCntBoundary;
        private System.Windows.Forms.Button btnRearmLatchCounter;
        private System.Windows.Forms.CheckBox chbxLpinLatchEnable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxDigitalFilter;
        private System.Windows.Forms.CheckBox chbxLpinResetCntEnable;
        private System.Windows.Forms.CheckBox chbxZpinResetCntEnable;
        private System.Windows.Forms.Button btnApplyResetCntSetting;
        private System.Windows.Forms.TextBox txtCntBoundary;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkbCntBoundaryEnable;
        private System.Windows.Forms.GroupBox gbxResetCnt;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">假如應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.btnApplyFilter = new System.Windows.Forms.Button();
            this.chkbCntBoundaryEnable = new System.Windows.Forms.CheckBox();
            this.chbxLpinResetCntEnable = new System.Windows.Forms.CheckBox();
            this.chbxZpinResetCntEnable = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbxApplyAll = new System.Windows.Forms.CheckBox();
            this.gbxDIGateSetting = new System.Windows.Forms.GroupBox();
            this.btnRearmLatchCounter = new System.Windows.Forms.Button();
            this.chbxLpinLatchEnable = new System.Windows.Forms.CheckBox();
            this.chbxZpinLatchEnable = new System.Windows.Forms.CheckBox();
            this.btnApplyLatchCounter = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labMappingGate = new System.Windows.Forms.Label();
            this.labPolarity2 = new System.Windows.Forms.Label();
            this.cbxLpinPolarity = new System.Windows.Forms.ComboBox();
            this.labPolarity = new System.Windows.Forms.Label();
            this.cbxZpinPolarity = new System.Windows.Forms.ComboBox();
            this.btnApplyResetCntSetting = new System.Windows.Forms.Button();
            this.btnApplyCntBoundary = new System.Windows.Forms.Button();
            this.cbxDigitalFilter = new System.Windows.Forms.ComboBox();
            this.btnApplyCntValue = new System.Windows.Forms.Button();
            this.txtCntBoundary = new System.Windows.Forms.TextBox();
            this.txtSetCntValue = new System.Windows.Forms.TextBox();
            this.labStartupVal = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labChMask = new System.Windows.Forms.Label();
            this.labRange = new System.Windows.Forms.Label();
            this.btnApplyCntMode = new System.Windows.Forms.Button();
            this.cbxCntMode = new System.Windows.Forms.ComboBox();
            this.gbxResetCnt = new System.Windows.Forms.GroupBox();
            this.gbxSelItems.SuspendLayout();
            this.gbxDIGateSetting.SuspendLayout();
            this.gbxResetCnt.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.BackColor = System.Drawing.Color.SkyBlue;
            this.gbxSelItems.Controls.Add(this.gbxResetCnt);
            this.gbxSelItems.Controls.Add(this.btnApplyFilter);
            this.gbxSelItems.Controls.Add(this.chkbCntBoundaryEnable);
            this.gbxSelItems.Controls.Add(this.label2);
            this.gbxSelItems.Controls.Add(this.chbxApplyAll);
            this.gbxSelItems.Controls.Add(this.gbxDIGateSetting);
            this.gbxSelItems.Controls.Add(this.btnApplyCntBoundary);
            this.gbxSelItems.Controls.Add(this.cbxDigitalFilter);
            this.gbxSelItems.Controls.Add(this.btnApplyCntValue);
            this.gbxSelItems.Controls.Add(this.txtCntBoundary);
            this.gbxSelItems.Controls.Add(this.txtSetCntValue);
            this.gbxSelItems.Controls.Add(this.labStartupVal);
            this.gbxSelItems.Controls.Add(this.labChMask);
            this.gbxSelItems.Controls.Add(this.labRange);
            this.gbxSelItems.Controls.Add(this.btnApplyCntMode);
            this.gbxSelItems.Controls.Add(this.cbxCntMode);
            this.gbxSelItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(619, 242);
            this.gbxSelItems.TabIndex = 4;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Selected Items";
            // 
            // btnApplyFilter
            // 
            this.btnApplyFilter.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyFilter.Location = new System.Drawing.Point(295, 145);
            this.btnApplyFilter.Name = "btnApplyFilter";
            this.btnApplyFilter.Size = new System.Drawing.Size(73, 26);
            this.btnApplyFilter.TabIndex = 13;
            this.btnApplyFilter.Text = "Apply";
            this.btnApplyFilter.UseVisualStyleBackColor = false;
            this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
            // 
            // chkbCntBoundaryEnable
            // 
            this.chkbCntBoundaryEnable.AutoSize = true;
            this.chkbCntBoundaryEnable.Location = new System.Drawing.Point(128, 115);
            this.chkbCntBoundaryEnable.Name = "chkbCntBoundaryEnable";
            this.chkbCntBoundaryEnable.Size = new System.Drawing.Size(58, 18);
            this.chkbCntBoundaryEnable.TabIndex = 25;
            this.chkbCntBoundaryEnable.Text = "Enable";
            this.chkbCntBoundaryEnable.UseVisualStyleBackColor = true;
            // 
            // chbxLpinResetCntEnable
            // 
            this.chbxLpinResetCntEnable.AutoSize = true;
            this.chbxLpinResetCntEnable.Location = new System.Drawing.Point(212, 24);
            this.chbxLpinResetCntEnable.Name = "chbxLpinResetCntEnable";
            this.chbxLpinResetCntEnable.Size = new System.Drawing.Size(58, 18);
            this.chbxLpinResetCntEnable.TabIndex = 25;
            this.chbxLpinResetCntEnable.Text = "Enable";
            this.chbxLpinResetCntEnable.UseVisualStyleBackColor = true;
            // 
            // chbxZpinResetCntEnable
            // 
            this.chbxZpinResetCntEnable.AutoSize = true;
            this.chbxZpinResetCntEnable.Location = new System.Drawing.Point(67, 24);
            this.chbxZpinResetCntEnable.Name = "chbxZpinResetCntEnable";
            this.chbxZpinResetCntEnable.Size = new System.Drawing.Size(58, 18);
            this.chbxZpinResetCntEnable.TabIndex = 25;
            this.chbxZpinResetCntEnable.Text = "Enable";
            this.chbxZpinResetCntEnable.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 151);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "Digital filter:";
            // 
            // chbxApplyAll
            // 
            this.chbxApplyAll.AutoSize = true;
            this.chbxApplyAll.Location = new System.Drawing.Point(6, 24);
            this.chbxApplyAll.Name = "chbxApplyAll";
            this.chbxApplyAll.Size = new System.Drawing.Size(128, 18);
            this.chbxApplyAll.TabIndex = 3;
            this.chbxApplyAll.Text = "Apply to All Channels";
            this.chbxApplyAll.UseVisualStyleBackColor = true;
            // 
            // gbxDIGateSetting
            // 
            this.gbxDIGateSetting.Controls.Add(this.btnRearmLatchCounter);
            this.gbxDIGateSetting.Controls.Add(this.chbxLpinLatchEnable);
            this.gbxDIGateSetting.Controls.Add(this.chbxZpinLatchEnable);
            this.gbxDIGateSetting.Controls.Add(this.btnApplyLatchCounter);
            this.gbxDIGateSetting.Controls.Add(this.label1);
            this.gbxDIGateSetting.Controls.Add(this.labMappingGate);
            this.gbxDIGateSetting.Controls.Add(this.labPolarity2);
            this.gbxDIGateSetting.Controls.Add(this.cbxLpinPolarity);
            this.gbxDIGateSetting.Controls.Add(this.labPolarity);
            this.gbxDIGateSetting.Controls.Add(this.cbxZpinPolarity);
            this.gbxDIGateSetting.Location = new System.Drawing.Point(370, 10);
            this.gbxDIGateSetting.Name = "gbxDIGateSetting";
            this.gbxDIGateSetting.Size = new System.Drawing.Size(243, 227);
            this.gbxDIGateSetting.TabIndex = 18;
            this.gbxDIGateSetting.TabStop = false;
            this.gbxDIGateSetting.Text = "Latch Counter Setting";
            // 
            // btnRearmLatchCounter
            // 
            this.btnRearmLatchCounter.BackColor = System.Drawing.SystemColors.Control;
            this.btnRearmLatchCounter.Location = new System.Drawing.Point(85, 193);
            this.btnRearmLatchCounter.Name = "btnRearmLatchCounter";
            this.btnRearmLatchCounter.Size = new System.Drawing.Size(73, 26);
            this.btnRearmLatchCounter.TabIndex = 26;
            this.btnRearmLatchCounter.Text = "Rearm";
            this.btnRearmLatchCounter.UseVisualStyleBackColor = false;
            this.btnRearmLatchCounter.Click += new System.EventHandler(this.btnRearmLatchCounter_Click);
            // 
            // chbxLpinLatchEnable
            // 
            this.chbxLpinLatchEnable.AutoSize = true;
            this.chbxLpinLatchEnable.Location = new System.Drawing.Point(11, 140);
            this.chbxLpinLatchEnable.Name = "chbxLpinLatchEnable";
            this.chbxLpinLatchEnable.Size = new System.Drawing.Size(58, 18);
            this.chbxLpinLatchEnable.TabIndex = 25;
            this.chbxLpinLatchEnable.Text = "Enable";
            this.chbxLpinLatchEnable.UseVisualStyleBackColor = true;
            // 
            // chbxZpinLatchEnable
            // 
            this.chbxZpinLatchEnable.AutoSize = true;
            this.chbxZpinLatchEnable.Location = new System.Drawing.Point(11, 52);
            this.chbxZpinLatchEnable.Name = "chbxZpinLatchEnable";
            this.chbxZpinLatchEnable.Size = new System.Drawing.Size(58, 18);
            this.chbxZpinLatchEnable.TabIndex = 25;
            this.chbxZpinLatchEnable.Text = "Enable";
            this.chbxZpinLatchEnable.UseVisualStyleBackColor = true;
            // 
            // btnApplyLatchCounter
            // 
            this.btnApplyLatchCounter.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyLatchCounter.Location = new System.Drawing.Point(164, 192);
            this.btnApplyLatchCounter.Name = "btnApplyLatchCounter";
            this.btnApplyLatchCounter.Size = new System.Drawing.Size(73, 26);
            this.btnApplyLatchCounter.TabIndex = 24;
            this.btnApplyLatchCounter.Text = "Apply";
            this.btnApplyLatchCounter.UseVisualStyleBackColor = false;
            this.btnApplyLatchCounter.Click += new System.EventHandler(this.btnApplyLatchCounter_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 14);
            this.label1.TabIndex = 21;
            this.label1.Text = "L Pin:";
            // 
            // labMappingGate
            // 
            this.labMappingGate.AutoSize = true;
            this.labMappingGate.Location = new System.Drawing.Point(5, 35);
            this.labMappingGate.Name = "labMappingGate";
            this.labMappingGate.Size = new System.Drawing.Size(34, 14);
            this.labMappingGate.TabIndex = 21;
            this.labMappingGate.Text = "Z Pin:";
            // 
            // labPolarity2
            // 
            this.labPolarity2.AutoSize = true;
            this.labPolarity2.Location = new System.Drawing.Point(7, 168);
            this.labPolarity2.Name = "labPolarity2";
            this.labPolarity2.Size = new System.Drawing.Size(45, 14);
            this.labPolarity2.TabIndex = 21;
            this.labPolarity2.Text = "Polarity:";
            // 
            // cbxLpinPolarity
            // 
            this.cbxLpinPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLpinPolarity.Location = new System.Drawing.Point(58, 164);
            this.cbxLpinPolarity.Name = "cbxLpinPolarity";
            this.cbxLpinPolarity.Size = new System.Drawing.Size(180, 22);
            this.cbxLpinPolarity.TabIndex = 19;
            // 
            // labPolarity
            // 
            this.labPolarity.AutoSize = true;
            this.labPolarity.Location = new System.Drawing.Point(7, 76);
            this.labPolarity.Name = "labPolarity";
            this.labPolarity.Size = new System.Drawing.Size(45, 14);
            this.labPolarity.TabIndex = 21;
            this.labPolarity.Text = "Polarity:";
            // 
            // cbxZpinPolarity
            // 
            this.cbxZpinPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxZpinPolarity.Location = new System.Drawing.Point(58, 72);
            this.cbxZpinPolarity.Name = "cbxZpinPolarity";
            this.cbxZpinPolarity.Size = new System.Drawing.Size(180, 22);
            this.cbxZpinPolarity.TabIndex = 19;
            // 
            // btnApplyResetCntSetting
            // 
            this.btnApplyResetCntSetting.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyResetCntSetting.Location = new System.Drawing.Point(276, 19);
            this.btnApplyResetCntSetting.Name = "btnApplyResetCntSetting";
            this.btnApplyResetCntSetting.Size = new System.Drawing.Size(73, 26);
            this.btnApplyResetCntSetting.TabIndex = 17;
            this.btnApplyResetCntSetting.Text = "Apply";
            this.btnApplyResetCntSetting.UseVisualStyleBackColor = false;
            this.btnApplyResetCntSetting.Click += new System.EventHandler(this.btnApplyResetCntSetting_Click);
            // 
            // btnApplyCntBoundary
            // 
            this.btnApplyCntBoundary.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyCntBoundary.Location = new System.Drawing.Point(295, 110);
            this.btnApplyCntBoundary.Name = "btnApplyCntBoundary";
            this.btnApplyCntBoundary.Size = new System.Drawing.Size(73, 26);
            this.btnApplyCntBoundary.TabIndex = 17;
            this.btnApplyCntBoundary.Text = "Apply";
            this.btnApplyCntBoundary.UseVisualStyleBackColor = false;
            this.btnApplyCntBoundary.Click += new System.EventHandler(this.btnApplyCntBoundary_Click);
            // 
            // cbxDigitalFilter
            // 
            this.cbxDigitalFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDigitalFilter.Location = new System.Drawing.Point(94, 145);
            this.cbxDigitalFilter.Name = "cbxDigitalFilter";
            this.cbxDigitalFilter.Size = new System.Drawing.Size(195, 22);
            this.cbxDigitalFilter.TabIndex = 19;
            // 
            // btnApplyCntValue
            // 
            this.btnApplyCntValue.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyCntValue.Location = new System.Drawing.Point(295, 78);
            this.btnApplyCntValue.Name = "btnApplyCntValue";
            this.btnApplyCntValue.Size = new System.Drawing.Size(73, 26);
            this.btnApplyCntValue.TabIndex = 17;
            this.btnApplyCntValue.Text = "Apply";
            this.btnApplyCntValue.UseVisualStyleBackColor = false;
            this.btnApplyCntValue.Click += new System.EventHandler(this.btnApplySetCntValue_Click);
            // 
            // txtCntBoundary
            // 
            this.txtCntBoundary.Location = new System.Drawing.Point(192, 113);
            this.txtCntBoundary.MaxLength = 10;
            this.txtCntBoundary.Name = "txtCntBoundary";
            this.txtCntBoundary.Size = new System.Drawing.Size(97, 20);
            this.txtCntBoundary.TabIndex = 16;
            this.txtCntBoundary.Text = "0";
            this.txtCntBoundary.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtSetCntValue
            // 
            this.txtSetCntValue.Location = new System.Drawing.Point(192, 76);
            this.txtSetCntValue.MaxLength = 10;
            this.txtSetCntValue.Name = "txtSetCntValue";
            this.txtSetCntValue.Size = new System.Drawing.Size(97, 20);
            this.txtSetCntValue.TabIndex = 16;
            this.txtSetCntValue.Text = "0";
            this.txtSetCntValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labStartupVal
            // 
            this.labStartupVal.AutoSize = true;
            this.labStartupVal.Location = new System.Drawing.Point(6, 81);
            this.labStartupVal.Name = "labStartupVal";
            this.labStartupVal.Size = new System.Drawing.Size(180, 14);
            this.labStartupVal.TabIndex = 15;
            this.labStartupVal.Text = "Set Counter Value (0~4294967295):";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(167, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "L Pin:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "Z Pin:";
            // 
            // labChMask
            // 
            this.labChMask.AutoSize = true;
            this.labChMask.Location = new System.Drawing.Point(6, 116);
            this.labChMask.Name = "labChMask";
            this.labChMask.Size = new System.Drawing.Size(117, 14);
            this.labChMask.TabIndex = 0;
            this.labChMask.Text = "Set Counter Boundary:";
            // 
            // labRange
            // 
            this.labRange.AutoSize = true;
            this.labRange.Location = new System.Drawing.Point(6, 51);
            this.labRange.Name = "labRange";
            this.labRange.Size = new System.Drawing.Size(62, 14);
            this.labRange.TabIndex = 0;
            this.labRange.Text = "CNT Mode :";
            // 
            // btnApplyCntMode
            // 
            this.btnApplyCntMode.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyCntMode.Location = new System.Drawing.Point(295, 45);
            this.btnApplyCntMode.Name = "btnApplyCntMode";
            this.btnApplyCntMode.Size = new System.Drawing.Size(73, 26);
            this.btnApplyCntMode.TabIndex = 2;
            this.btnApplyCntMode.Text = "Apply";
            this.btnApplyCntMode.UseVisualStyleBackColor = false;
            this.btnApplyCntMode.Click += new System.EventHandler(this.btnApplySelCntMode_Click);
            // 
            // cbxCntMode
            // 
            this.cbxCntMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCntMode.FormattingEnabled = true;
            this.cbxCntMode.Location = new System.Drawing.Point(94, 47);
            this.cbxCntMode.Name = "cbxCntMode";
            this.cbxCntMode.Size = new System.Drawing.Size(195, 22);
            this.cbxCntMode.TabIndex = 1;
            // 
            // gbxResetCnt
            // 
            this.gbxResetCnt.Controls.Add(this.label4);
            this.gbxResetCnt.Controls.Add(this.label5);
            this.gbxResetCnt.Controls.Add(this.chbxLpinResetCntEnable);
            this.gbxResetCnt.Controls.Add(this.btnApplyResetCntSetting);
            this.gbxResetCnt.Controls.Add(this.chbxZpinResetCntEnable);
            this.gbxResetCnt.Location = new System.Drawing.Point(9, 178);
            this.gbxResetCnt.Name = "gbxResetCnt";
            this.gbxResetCnt.Size = new System.Drawing.Size(355, 59);
            this.gbxResetCnt.TabIndex = 26;
            this.gbxResetCnt.TabStop = false;
            this.gbxResetCnt.Text = "Reset Counter:";
            // 
            // SettingBrilatiaCNT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.Add(this.gbxSelItems);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingBrilatiaCNT";
            this.Size = new System.Drawing.Size(619, 244);
            this.gbxSelItems.ResumeLayout(false);
            this.gbxSelItems.PerformLayout();
            this.gbxDIGateSetting.ResumeLayout(false);
            this.gbxDIGateSetting.PerformLayout();
            this.gbxResetCnt.ResumeLayout(false);
            this.gbxResetCnt.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

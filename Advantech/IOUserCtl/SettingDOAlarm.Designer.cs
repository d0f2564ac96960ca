namespace Advantech.IOUserCtl
{
    using System;
    using System.Windows.Forms;

    public partial class SettingDOAlarm: UserControl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox gbxSelItems;
        private GroupBox gbxAlarm;
        private Button btnAlarmClearall;
        private Button btnAlarmClear;
        private GroupBox gbxDO;
        private Button btnTrue;
        private Button btnFalse;
        private GroupBox gbxSetting;
        private TextBox txtMappingChannel;
        private Label labHz;
        private CheckBox chbxAutoRL;
        private CheckBox chbxApplyAll;
        private Button btnApplySetting;
        private RadioButton rbtnAlarm;
        private RadioButton rbtnDO;
        private Label label2;
        private Label labAlarmType;
        private ComboBox cbxDOBehavior;
        private ComboBox cbxAlarmType;
        private Label labMappingCh;
        private ComboBox cbxLocalAlarmMapCh;
        private TextBox txtDOPulseWidth;
        private TextBox txtLocalAlarmLimit;
        private Label labMode;
        private Label label1;
        private Label labLimitVal;
        private Panel panelSetting;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.gbxAlarm = new System.Windows.Forms.GroupBox();
            this.btnAlarmClearall = new System.Windows.Forms.Button();
            this.btnAlarmClear = new System.Windows.Forms.Button();
            this.gbxDO = new System.Windows.Forms.GroupBox();
            this.btnTrue = new System.Windows.Forms.Button();
            this.btnFalse = new System.Windows.Forms.Button();
            this.gbxSetting = new System.Windows.Forms.GroupBox();
            this.txtMappingChannel = new System.Windows.Forms.TextBox();
            this.labHz = new System.Windows.Forms.Label();
            this.chbxAutoRL = new System.Windows.Forms.CheckBox();
            this.chbxApplyAll = new System.Windows.Forms.CheckBox();
            this.btnApplySetting = new System.Windows.Forms.Button();
            this.rbtnAlarm = new System.Windows.Forms.RadioButton();
            this.rbtnDO = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.labAlarmType = new System.Windows.Forms.Label();
            this.cbxDOBehavior = new System.Windows.Forms.ComboBox();
            this.cbxAlarmType = new System.Windows.Forms.ComboBox();
            this.labMappingCh = new System.Windows.Forms.Label();
            this.cbxLocalAlarmMapCh = new System.Windows.Forms.ComboBox();
            this.txtDOPulseWidth = new System.Windows.Forms.TextBox();
            this.txtLocalAlarmLimit = new System.Windows.Forms.TextBox();
            this.labMode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labLimitVal = new System.Windows.Forms.Label();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.gbxSelItems.SuspendLayout();
            this.gbxAlarm.SuspendLayout();
            this.gbxDO.SuspendLayout();
            this.gbxSetting.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.Controls.Add(this.gbxAlarm);
            this.gbxSelItems.Controls.Add(this.gbxDO);
            this.gbxSelItems.Controls.Add(this.gbxSetting);
            this.gbxSelItems.Location = new System.Drawing.Point(3, 3);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(576, 251);
            this.gbxSelItems.TabIndex = 0;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Selected Items";
            // 
            // gbxAlarm
            // 
            this.gbxAlarm.Controls.Add(this.btnAlarmClearall);
            this.gbxAlarm.Controls.Add(this.btnAlarmClear);
            this.gbxAlarm.Location = new System.Drawing.Point(198, 181);
            this.gbxAlarm.Name = "gbxAlarm";
            this.gbxAlarm.Size = new System.Drawing.Size(262, 59);
            this.gbxAlarm.TabIndex = 4;
            this.gbxAlarm.TabStop = false;
            this.gbxAlarm.Text = "Alarm";
            // 
            // btnAlarmClearall
            // 
            this.btnAlarmClearall.BackColor = System.Drawing.SystemColors.Control;
            this.btnAlarmClearall.Enabled = false;
            this.btnAlarmClearall.Location = new System.Drawing.Point(132, 19);
            this.btnAlarmClearall.Name = "btnAlarmClearall";
            this.btnAlarmClearall.Size = new System.Drawing.Size(120, 31);
            this.btnAlarmClearall.TabIndex = 1;
            this.btnAlarmClearall.Text = "Clear all";
            this.btnAlarmClearall.UseVisualStyleBackColor = false;
            this.btnAlarmClearall.Click += new System.EventHandler(this.btnClearall_Click);
            // 
            // btnAlarmClear
            // 
            this.btnAlarmClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnAlarmClear.Enabled = false;
            this.btnAlarmClear.Location = new System.Drawing.Point(6, 19);
            this.btnAlarmClear.Name = "btnAlarmClear";
            this.btnAlarmClear.Size = new System.Drawing.Size(120, 31);
            this.btnAlarmClear.TabIndex = 0;
            this.btnAlarmClear.Text = "Clear alarm latch";
            this.btnAlarmClear.UseVisualStyleBackColor = false;
            this.btnAlarmClear.Click += new System.EventHandler(this.btnAlarmClear_Click);
            // 
            // gbxDO
            // 
            this.gbxDO.Controls.Add(this.btnTrue);
            this.gbxDO.Controls.Add(this.btnFalse);
            this.gbxDO.Location = new System.Drawing.Point(6, 181);
            this.gbxDO.Name = "gbxDO";
            this.gbxDO.Size = new System.Drawing.Size(186, 59);
            this.gbxDO.TabIndex = 3;
            this.gbxDO.TabStop = false;
            this.gbxDO.Text = "DO";
            // 
            // btnTrue
            // 
            this.btnTrue.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrue.Location = new System.Drawing.Point(6, 19);
            this.btnTrue.Name = "btnTrue";
            this.btnTrue.Size = new System.Drawing.Size(81, 31);
            this.btnTrue.TabIndex = 0;
            this.btnTrue.Text = "Set True";
            this.btnTrue.UseVisualStyleBackColor = false;
            this.btnTrue.Click += new System.EventHandler(this.btnTrue_Click);
            // 
            // btnFalse
            // 
            this.btnFalse.BackColor = System.Drawing.SystemColors.Control;
            this.btnFalse.Location = new System.Drawing.Point(93, 19);
            this.btnFalse.Name = "btnFalse";
            this.btnFalse.Size = new System.Drawing.Size(81, 31);
            this.btnFalse.TabIndex = 0;
            this.btnFalse.Text = "Set False";
            this.btnFalse.UseVisualStyleBackColor = false;
            this.btnFalse.Click += new System.EventHandler(this.btnFalse_Click);
            // 
            // gbxSetting
            // 
            this.gbxSetting.Controls.Add(this.txtMappingChannel);
            this.gbxSetting.Controls.Add(this.labHz);
            this.gbxSetting.Controls.Add(this.chbxAutoRL);
            this.gbxSetting.Controls.Add(this.chbxApplyAll);
            this.gbxSetting.Controls.Add(this.btnApplySetting);
            this.gbxSetting.Controls.Add(this.rbtnAlarm);
            this.gbxSetting.Controls.Add(this.rbtnDO);
            this.gbxSetting.Controls.Add(this.label2);
            this.gbxSetting.Controls.Add(this.labAlarmType);
            this.gbxSetting.Controls.Add(this.cbxDOBehavior);
            this.gbxSetting.Controls.Add(this.cbxAlarmType);
            this.gbxSetting.Controls.Add(this.labMappingCh);
            this.gbxSetting.Controls.Add(this.cbxLocalAlarmMapCh);
            this.gbxSetting.Controls.Add(this.txtDOPulseWidth);
            this.gbxSetting.Controls.Add(this.txtLocalAlarmLimit);
            this.gbxSetting.Controls.Add(this.labMode);
            this.gbxSetting.Controls.Add(this.label1);
            this.gbxSetting.Controls.Add(this.labLimitVal);
            this.gbxSetting.Location = new System.Drawing.Point(6, 16);
            this.gbxSetting.Name = "gbxSetting";
            this.gbxSetting.Size = new System.Drawing.Size(561, 157);
            this.gbxSetting.TabIndex = 2;
            this.gbxSetting.TabStop = false;
            this.gbxSetting.Text = "Setting";
            // 
            // txtMappingChannel
            // 
            this.txtMappingChannel.Location = new System.Drawing.Point(348, 52);
            this.txtMappingChannel.Name = "txtMappingChannel";
            this.txtMappingChannel.ReadOnly = true;
            this.txtMappingChannel.Size = new System.Drawing.Size(118, 20);
            this.txtMappingChannel.TabIndex = 27;
            // 
            // labHz
            // 
            this.labHz.AutoSize = true;
            this.labHz.Location = new System.Drawing.Point(238, 90);
            this.labHz.Name = "labHz";
            this.labHz.Size = new System.Drawing.Size(28, 14);
            this.labHz.TabIndex = 26;
            this.labHz.Text = "(Hz)";
            this.labHz.Visible = false;
            // 
            // chbxAutoRL
            // 
            this.chbxAutoRL.AutoSize = true;
            this.chbxAutoRL.Location = new System.Drawing.Point(472, 57);
            this.chbxAutoRL.Name = "chbxAutoRL";
            this.chbxAutoRL.Size = new System.Drawing.Size(62, 18);
            this.chbxAutoRL.TabIndex = 25;
            this.chbxAutoRL.Text = "AutoRL";
            this.chbxAutoRL.UseVisualStyleBackColor = true;
            // 
            // chbxApplyAll
            // 
            this.chbxApplyAll.AutoSize = true;
            this.chbxApplyAll.Location = new System.Drawing.Point(9, 24);
            this.chbxApplyAll.Name = "chbxApplyAll";
            this.chbxApplyAll.Size = new System.Drawing.Size(128, 18);
            this.chbxApplyAll.TabIndex = 25;
            this.chbxApplyAll.Text = "Apply to All Channels";
            this.chbxApplyAll.UseVisualStyleBackColor = true;
            // 
            // btnApplySetting
            // 
            this.btnApplySetting.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplySetting.Location = new System.Drawing.Point(472, 114);
            this.btnApplySetting.Name = "btnApplySetting";
            this.btnApplySetting.Size = new System.Drawing.Size(81, 31);
            this.btnApplySetting.TabIndex = 24;
            this.btnApplySetting.Text = "Apply";
            this.btnApplySetting.UseVisualStyleBackColor = false;
            this.btnApplySetting.Click += new System.EventHandler(this.btnApplySetting_Click);
            // 
            // rbtnAlarm
            // 
            this.rbtnAlarm.AutoSize = true;
            this.rbtnAlarm.Location = new System.Drawing.Point(124, 55);
            this.rbtnAlarm.Name = "rbtnAlarm";
            this.rbtnAlarm.Size = new System.Drawing.Size(53, 18);
            this.rbtnAlarm.TabIndex = 23;
            this.rbtnAlarm.Text = "Alarm";
            this.rbtnAlarm.UseVisualStyleBackColor = true;
            this.rbtnAlarm.CheckedChanged += new System.EventHandler(this.rbtnAlarm_CheckedChanged);
            // 
            // rbtnDO
            // 
            this.rbtnDO.AutoSize = true;
            this.rbtnDO.Checked = true;
            this.rbtnDO.Location = new System.Drawing.Point(70, 55);
            this.rbtnDO.Name = "rbtnDO";
            this.rbtnDO.Size = new System.Drawing.Size(40, 18);
            this.rbtnDO.TabIndex = 22;
            this.rbtnDO.TabStop = true;
            this.rbtnDO.Text = "DO";
            this.rbtnDO.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 21;
            this.label2.Text = "DO behavior:";
            // 
            // labAlarmType
            // 
            this.labAlarmType.AutoSize = true;
            this.labAlarmType.Location = new System.Drawing.Point(6, 90);
            this.labAlarmType.Name = "labAlarmType";
            this.labAlarmType.Size = new System.Drawing.Size(64, 14);
            this.labAlarmType.TabIndex = 21;
            this.labAlarmType.Text = "Alarm Type:";
            // 
            // cbxDOBehavior
            // 
            this.cbxDOBehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDOBehavior.Enabled = false;
            this.cbxDOBehavior.Location = new System.Drawing.Point(79, 119);
            this.cbxDOBehavior.Name = "cbxDOBehavior";
            this.cbxDOBehavior.Size = new System.Drawing.Size(95, 22);
            this.cbxDOBehavior.TabIndex = 19;
            this.cbxDOBehavior.SelectedIndexChanged += new System.EventHandler(this.cbxDoBehavior_SelectedIndexChanged);
            // 
            // cbxAlarmType
            // 
            this.cbxAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAlarmType.Enabled = false;
            this.cbxAlarmType.Location = new System.Drawing.Point(79, 85);
            this.cbxAlarmType.Name = "cbxAlarmType";
            this.cbxAlarmType.Size = new System.Drawing.Size(95, 22);
            this.cbxAlarmType.TabIndex = 19;
            // 
            // labMappingCh
            // 
            this.labMappingCh.AutoSize = true;
            this.labMappingCh.Location = new System.Drawing.Point(196, 57);
            this.labMappingCh.Name = "labMappingCh";
            this.labMappingCh.Size = new System.Drawing.Size(91, 14);
            this.labMappingCh.TabIndex = 21;
            this.labMappingCh.Text = "Mapping channel:";
            // 
            // cbxLocalAlarmMapCh
            // 
            this.cbxLocalAlarmMapCh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLocalAlarmMapCh.Enabled = false;
            this.cbxLocalAlarmMapCh.Location = new System.Drawing.Point(291, 54);
            this.cbxLocalAlarmMapCh.Name = "cbxLocalAlarmMapCh";
            this.cbxLocalAlarmMapCh.Size = new System.Drawing.Size(51, 22);
            this.cbxLocalAlarmMapCh.TabIndex = 19;
            this.cbxLocalAlarmMapCh.SelectedIndexChanged += new System.EventHandler(this.cbxLocalAlarmMapCh_SelectedIndexChanged);
            // 
            // txtDOPulseWidth
            // 
            this.txtDOPulseWidth.Enabled = false;
            this.txtDOPulseWidth.Location = new System.Drawing.Point(291, 117);
            this.txtDOPulseWidth.MaxLength = 6;
            this.txtDOPulseWidth.Name = "txtDOPulseWidth";
            this.txtDOPulseWidth.Size = new System.Drawing.Size(175, 20);
            this.txtDOPulseWidth.TabIndex = 17;
            this.txtDOPulseWidth.Text = "1";
            this.txtDOPulseWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // txtLocalAlarmLimit
            // 
            this.txtLocalAlarmLimit.Enabled = false;
            this.txtLocalAlarmLimit.Location = new System.Drawing.Point(291, 85);
            this.txtLocalAlarmLimit.MaxLength = 10;
            this.txtLocalAlarmLimit.Name = "txtLocalAlarmLimit";
            this.txtLocalAlarmLimit.Size = new System.Drawing.Size(175, 20);
            this.txtLocalAlarmLimit.TabIndex = 17;
            this.txtLocalAlarmLimit.Text = "0";
            this.txtLocalAlarmLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labMode
            // 
            this.labMode.AutoSize = true;
            this.labMode.Location = new System.Drawing.Point(7, 57);
            this.labMode.Name = "labMode";
            this.labMode.Size = new System.Drawing.Size(36, 14);
            this.labMode.TabIndex = 18;
            this.labMode.Text = "Mode:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(182, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 14);
            this.label1.TabIndex = 18;
            this.label1.Text = "DO pulse width (ms):";
            // 
            // labLimitVal
            // 
            this.labLimitVal.AutoSize = true;
            this.labLimitVal.Location = new System.Drawing.Point(182, 90);
            this.labLimitVal.Name = "labLimitVal";
            this.labLimitVal.Size = new System.Drawing.Size(90, 14);
            this.labLimitVal.TabIndex = 18;
            this.labLimitVal.Text = "Limit value          :";
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSetting.Controls.Add(this.gbxSelItems);
            this.panelSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSetting.Location = new System.Drawing.Point(0, 0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(584, 260);
            this.panelSetting.TabIndex = 2;
            // 
            // SettingDOAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "SettingDOAlarm";
            this.Size = new System.Drawing.Size(584, 260);
            this.gbxSelItems.ResumeLayout(false);
            this.gbxAlarm.ResumeLayout(false);
            this.gbxDO.ResumeLayout(false);
            this.gbxSetting.ResumeLayout(false);
            this.gbxSetting.PerformLayout();
            this.panelSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

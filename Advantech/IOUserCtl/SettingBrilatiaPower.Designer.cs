namespace Advantech.IOUserCtl
{
    partial class SettingBrilatiaPower
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.GroupBox gbxSelItems;
        private System.Windows.Forms.Label labRange;
        private System.Windows.Forms.Label labSampleRate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbxDiGroup;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txbCurrnetValue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txbVolt2Value;
        private System.Windows.Forms.TextBox txbVolt1Value;
        private Advantech.Graph.AdamLight adamLightOverCurrent;
        private Advantech.Graph.AdamLight adamLightVolt2Over; 
        private Advantech.Graph.AdamLight adamLightVolt1Over;
        private System.Windows.Forms.Label lblCurrentAlarmMsg;
        private System.Windows.Forms.Label lblVoltage2AlarmMsg;
        private System.Windows.Forms.Label lblVoltage1AlarmMsg;

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSetting = new System.Windows.Forms.Panel();
            this.gbxSelItems = new System.Windows.Forms.GroupBox();
            this.gbxDiGroup = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.adamLightOverCurrent = new Advantech.Graph.AdamLight();
            this.txbCurrnetValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCurrentAlarmMsg = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.adamLightVolt2Over = new Advantech.Graph.AdamLight();
            this.adamLightVolt1Over = new Advantech.Graph.AdamLight();
            this.labSampleRate = new System.Windows.Forms.Label();
            this.labRange = new System.Windows.Forms.Label();
            this.lblVoltage2AlarmMsg = new System.Windows.Forms.Label();
            this.lblVoltage1AlarmMsg = new System.Windows.Forms.Label();
            this.txbVolt2Value = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbVolt1Value = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panelSetting.SuspendLayout();
            this.gbxSelItems.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSetting
            // 
            this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSetting.Controls.Add(this.gbxSelItems);
            this.panelSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSetting.Location = new System.Drawing.Point(0, 0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(623, 223);
            this.panelSetting.TabIndex = 0;
            // 
            // gbxSelItems
            // 
            this.gbxSelItems.Controls.Add(this.gbxDiGroup);
            this.gbxSelItems.Controls.Add(this.groupBox2);
            this.gbxSelItems.Controls.Add(this.groupBox1);
            this.gbxSelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
            this.gbxSelItems.Name = "gbxSelItems";
            this.gbxSelItems.Size = new System.Drawing.Size(623, 223);
            this.gbxSelItems.TabIndex = 3;
            this.gbxSelItems.TabStop = false;
            this.gbxSelItems.Text = "Module Status";
            // 
            // gbxDiGroup
            // 
            this.gbxDiGroup.Location = new System.Drawing.Point(428, 20);
            this.gbxDiGroup.Name = "gbxDiGroup";
            this.gbxDiGroup.Size = new System.Drawing.Size(185, 196);
            this.gbxDiGroup.TabIndex = 9;
            this.gbxDiGroup.TabStop = false;
            this.gbxDiGroup.Text = "DI";
            this.gbxDiGroup.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.adamLightOverCurrent);
            this.groupBox2.Controls.Add(this.txbCurrnetValue);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblCurrentAlarmMsg);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(6, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(416, 82);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current";
            // 
            // adamLightOverCurrent
            // 
            this.adamLightOverCurrent.LightOffColor = System.Drawing.Color.Lime;
            this.adamLightOverCurrent.LightOnColor = System.Drawing.Color.Red;
            this.adamLightOverCurrent.Location = new System.Drawing.Point(241, 36);
            this.adamLightOverCurrent.Name = "adamLightOverCurrent";
            this.adamLightOverCurrent.Registration = "";
            this.adamLightOverCurrent.Size = new System.Drawing.Size(30, 30);
            this.adamLightOverCurrent.Style = Advantech.Graph.LightStyle.LED;
            this.adamLightOverCurrent.TabIndex = 7;
            this.adamLightOverCurrent.Text = "adamLight1";
            this.adamLightOverCurrent.Value = false;
            // 
            // txbCurrnetValue
            // 
            this.txbCurrnetValue.Location = new System.Drawing.Point(91, 43);
            this.txbCurrnetValue.Name = "txbCurrnetValue";
            this.txbCurrnetValue.Size = new System.Drawing.Size(87, 20);
            this.txbCurrnetValue.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "Current :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(113, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "Value: (mA)";
            // 
            // lblCurrentAlarmMsg
            // 
            this.lblCurrentAlarmMsg.AutoSize = true;
            this.lblCurrentAlarmMsg.Location = new System.Drawing.Point(299, 45);
            this.lblCurrentAlarmMsg.Name = "lblCurrentAlarmMsg";
            this.lblCurrentAlarmMsg.Size = new System.Drawing.Size(40, 14);
            this.lblCurrentAlarmMsg.TabIndex = 5;
            this.lblCurrentAlarmMsg.Text = "Normal";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(237, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 14);
            this.label7.TabIndex = 5;
            this.label7.Text = "Status:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.adamLightVolt2Over);
            this.groupBox1.Controls.Add(this.adamLightVolt1Over);
            this.groupBox1.Controls.Add(this.labSampleRate);
            this.groupBox1.Controls.Add(this.labRange);
            this.groupBox1.Controls.Add(this.lblVoltage2AlarmMsg);
            this.groupBox1.Controls.Add(this.lblVoltage1AlarmMsg);
            this.groupBox1.Controls.Add(this.txbVolt2Value);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txbVolt1Value);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(6, 107);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 109);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Voltage";
            // 
            // adamLightVolt2Over
            // 
            this.adamLightVolt2Over.LightOffColor = System.Drawing.Color.Lime;
            this.adamLightVolt2Over.LightOnColor = System.Drawing.Color.Red;
            this.adamLightVolt2Over.Location = new System.Drawing.Point(240, 71);
            this.adamLightVolt2Over.Name = "adamLightVolt2Over";
            this.adamLightVolt2Over.Registration = "";
            this.adamLightVolt2Over.Size = new System.Drawing.Size(30, 30);
            this.adamLightVolt2Over.Style = Advantech.Graph.LightStyle.LED;
            this.adamLightVolt2Over.TabIndex = 7;
            this.adamLightVolt2Over.Text = "adamLight1";
            this.adamLightVolt2Over.Value = false;
            // 
            // adamLightVolt1Over
            // 
            this.adamLightVolt1Over.LightOffColor = System.Drawing.Color.Lime;
            this.adamLightVolt1Over.LightOnColor = System.Drawing.Color.Red;
            this.adamLightVolt1Over.Location = new System.Drawing.Point(240, 33);
            this.adamLightVolt1Over.Name = "adamLightVolt1Over";
            this.adamLightVolt1Over.Registration = "";
            this.adamLightVolt1Over.Size = new System.Drawing.Size(30, 30);
            this.adamLightVolt1Over.Style = Advantech.Graph.LightStyle.LED;
            this.adamLightVolt1Over.TabIndex = 7;
            this.adamLightVolt1Over.Text = "adamLight1";
            this.adamLightVolt1Over.Value = false;
            // 
            // labSampleRate
            // 
            this.labSampleRate.AutoSize = true;
            this.labSampleRate.Location = new System.Drawing.Point(115, 16);
            this.labSampleRate.Name = "labSampleRate";
            this.labSampleRate.Size = new System.Drawing.Size(66, 14);
            this.labSampleRate.TabIndex = 5;
            this.labSampleRate.Text = "Value: (Volt)";
            // 
            // labRange
            // 
            this.labRange.AutoSize = true;
            this.labRange.Location = new System.Drawing.Point(10, 43);
            this.labRange.Name = "labRange";
            this.labRange.Size = new System.Drawing.Size(55, 14);
            this.labRange.TabIndex = 0;
            this.labRange.Text = "Voltage1 :";
            // 
            // lblVoltage2AlarmMsg
            // 
            this.lblVoltage2AlarmMsg.AutoSize = true;
            this.lblVoltage2AlarmMsg.Location = new System.Drawing.Point(299, 77);
            this.lblVoltage2AlarmMsg.Name = "lblVoltage2AlarmMsg";
            this.lblVoltage2AlarmMsg.Size = new System.Drawing.Size(40, 14);
            this.lblVoltage2AlarmMsg.TabIndex = 5;
            this.lblVoltage2AlarmMsg.Text = "Normal";
            // 
            // lblVoltage1AlarmMsg
            // 
            this.lblVoltage1AlarmMsg.AutoSize = true;
            this.lblVoltage1AlarmMsg.Location = new System.Drawing.Point(299, 40);
            this.lblVoltage1AlarmMsg.Name = "lblVoltage1AlarmMsg";
            this.lblVoltage1AlarmMsg.Size = new System.Drawing.Size(40, 14);
            this.lblVoltage1AlarmMsg.TabIndex = 5;
            this.lblVoltage1AlarmMsg.Text = "Normal";
            // 
            // txbVolt2Value
            // 
            this.txbVolt2Value.Location = new System.Drawing.Point(93, 77);
            this.txbVolt2Value.Name = "txbVolt2Value";
            this.txbVolt2Value.Size = new System.Drawing.Size(87, 20);
            this.txbVolt2Value.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Voltage2 :";
            // 
            // txbVolt1Value
            // 
            this.txbVolt1Value.Location = new System.Drawing.Point(93, 37);
            this.txbVolt1Value.Name = "txbVolt1Value";
            this.txbVolt1Value.Size = new System.Drawing.Size(87, 20);
            this.txbVolt1Value.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(237, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "Status:";
            // 
            // SettingBrilatiaPower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettingBrilatiaPower";
            this.Size = new System.Drawing.Size(622, 223);
            this.panelSetting.ResumeLayout(false);
            this.gbxSelItems.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

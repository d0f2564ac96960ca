using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advantech.Cloud.CloudIoPage.CloudDIO
{
    public class FormCloudDiCntChView : Form, IFormCloudDiCntChView
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.cbxInvert = new System.Windows.Forms.CheckBox();
            this.panelCntSetting = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCntHigh = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCntLow = new System.Windows.Forms.TextBox();
            this.labelCntMin = new System.Windows.Forms.Label();
            this.cbxKeepLastStatus = new System.Windows.Forms.CheckBox();
            this.cbxFilter = new System.Windows.Forms.CheckBox();
            this.buttonApplyChange = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panelDiMode = new System.Windows.Forms.Panel();
            this.btnApplyMode = new System.Windows.Forms.Button();
            this.cbxDiMode = new System.Windows.Forms.ComboBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnApplyAll = new System.Windows.Forms.Button();
            this.panelLatchVal = new System.Windows.Forms.Panel();
            this.adamLightLatch = new Advantech.Graph.AdamLight();
            this.btnClearLatch = new System.Windows.Forms.Button();
            this.lblLatchStatus = new System.Windows.Forms.Label();
            this.panelFreqVal = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFreqVal = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelCntVal = new System.Windows.Forms.Panel();
            this.btnCounterClear = new System.Windows.Forms.Button();
            this.btnCounterStart = new System.Windows.Forms.Button();
            this.txtCntValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelDiVal = new System.Windows.Forms.Panel();
            this.adamLightDi = new Advantech.Graph.AdamLight();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.panelCntSetting.SuspendLayout();
            this.panelDiMode.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelLatchVal.SuspendLayout();
            this.panelFreqVal.SuspendLayout();
            this.panelCntVal.SuspendLayout();
            this.panelDiVal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelSetting);
            this.panel1.Controls.Add(this.panelDiMode);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.panel1.Location = new System.Drawing.Point(9, 41);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(563, 275);
            this.panel1.TabIndex = 20;
            // 
            // panelSetting
            // 
            this.panelSetting.Controls.Add(this.cbxInvert);
            this.panelSetting.Controls.Add(this.panelCntSetting);
            this.panelSetting.Controls.Add(this.buttonApplyChange);
            this.panelSetting.Controls.Add(this.label4);
            this.panelSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSetting.Location = new System.Drawing.Point(0, 47);
            this.panelSetting.Margin = new System.Windows.Forms.Padding(2);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(445, 228);
            this.panelSetting.TabIndex = 12;
            this.panelSetting.Visible = false;
            // 
            // cbxInvert
            // 
            this.cbxInvert.Location = new System.Drawing.Point(100, 11);
            this.cbxInvert.Margin = new System.Windows.Forms.Padding(2);
            this.cbxInvert.Name = "cbxInvert";
            this.cbxInvert.Size = new System.Drawing.Size(160, 23);
            this.cbxInvert.TabIndex = 3;
            this.cbxInvert.Text = "Invert signal";
            // 
            // panelCntSetting
            // 
            this.panelCntSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCntSetting.Controls.Add(this.label5);
            this.panelCntSetting.Controls.Add(this.txtCntHigh);
            this.panelCntSetting.Controls.Add(this.label7);
            this.panelCntSetting.Controls.Add(this.label6);
            this.panelCntSetting.Controls.Add(this.txtCntLow);
            this.panelCntSetting.Controls.Add(this.labelCntMin);
            this.panelCntSetting.Controls.Add(this.cbxKeepLastStatus);
            this.panelCntSetting.Controls.Add(this.cbxFilter);
            this.panelCntSetting.Location = new System.Drawing.Point(92, 47);
            this.panelCntSetting.Margin = new System.Windows.Forms.Padding(2);
            this.panelCntSetting.Name = "panelCntSetting";
            this.panelCntSetting.Size = new System.Drawing.Size(344, 178);
            this.panelCntSetting.TabIndex = 0;
            this.panelCntSetting.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(281, 102);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 24);
            this.label5.TabIndex = 1;
            this.label5.Text = "0.1 ms";
            // 
            // txtCntHigh
            // 
            this.txtCntHigh.Location = new System.Drawing.Point(191, 102);
            this.txtCntHigh.Margin = new System.Windows.Forms.Padding(2);
            this.txtCntHigh.MaxLength = 10;
            this.txtCntHigh.Name = "txtCntHigh";
            this.txtCntHigh.Size = new System.Drawing.Size(85, 20);
            this.txtCntHigh.TabIndex = 7;
            this.txtCntHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(11, 102);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(173, 24);
            this.label7.TabIndex = 3;
            this.label7.Text = "Minimum high signal width";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(281, 70);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 23);
            this.label6.TabIndex = 4;
            this.label6.Text = "0.1 ms";
            // 
            // txtCntLow
            // 
            this.txtCntLow.Location = new System.Drawing.Point(191, 70);
            this.txtCntLow.Margin = new System.Windows.Forms.Padding(2);
            this.txtCntLow.MaxLength = 10;
            this.txtCntLow.Name = "txtCntLow";
            this.txtCntLow.Size = new System.Drawing.Size(85, 20);
            this.txtCntLow.TabIndex = 6;
            this.txtCntLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // labelCntMin
            // 
            this.labelCntMin.Location = new System.Drawing.Point(11, 70);
            this.labelCntMin.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCntMin.Name = "labelCntMin";
            this.labelCntMin.Size = new System.Drawing.Size(173, 23);
            this.labelCntMin.TabIndex = 6;
            this.labelCntMin.Text = "Minimum low signal width";
            // 
            // cbxKeepLastStatus
            // 
            this.cbxKeepLastStatus.Location = new System.Drawing.Point(8, 12);
            this.cbxKeepLastStatus.Margin = new System.Windows.Forms.Padding(2);
            this.cbxKeepLastStatus.Name = "cbxKeepLastStatus";
            this.cbxKeepLastStatus.Size = new System.Drawing.Size(189, 24);
            this.cbxKeepLastStatus.TabIndex = 5;
            this.cbxKeepLastStatus.Text = "Keep Last Status";
            // 
            // cbxFilter
            // 
            this.cbxFilter.Location = new System.Drawing.Point(8, 41);
            this.cbxFilter.Margin = new System.Windows.Forms.Padding(2);
            this.cbxFilter.Name = "cbxFilter";
            this.cbxFilter.Size = new System.Drawing.Size(189, 24);
            this.cbxFilter.TabIndex = 5;
            this.cbxFilter.Text = "Enable digital filter";
            this.cbxFilter.CheckedChanged += new System.EventHandler(this.cbxFilter_CheckStateChanged);
            // 
            // buttonApplyChange
            // 
            this.buttonApplyChange.Location = new System.Drawing.Point(333, 8);
            this.buttonApplyChange.Margin = new System.Windows.Forms.Padding(2);
            this.buttonApplyChange.Name = "buttonApplyChange";
            this.buttonApplyChange.Size = new System.Drawing.Size(103, 31);
            this.buttonApplyChange.TabIndex = 9;
            this.buttonApplyChange.Text = "Apply change";
            this.buttonApplyChange.Click += new System.EventHandler(this.buttonApplyChange_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "Setting:";
            // 
            // panelDiMode
            // 
            this.panelDiMode.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDiMode.Controls.Add(this.btnApplyMode);
            this.panelDiMode.Controls.Add(this.cbxDiMode);
            this.panelDiMode.Controls.Add(this.labelMode);
            this.panelDiMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDiMode.Location = new System.Drawing.Point(0, 0);
            this.panelDiMode.Margin = new System.Windows.Forms.Padding(2);
            this.panelDiMode.Name = "panelDiMode";
            this.panelDiMode.Size = new System.Drawing.Size(445, 47);
            this.panelDiMode.TabIndex = 10;
            // 
            // btnApplyMode
            // 
            this.btnApplyMode.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyMode.Location = new System.Drawing.Point(334, 8);
            this.btnApplyMode.Margin = new System.Windows.Forms.Padding(2);
            this.btnApplyMode.Name = "btnApplyMode";
            this.btnApplyMode.Size = new System.Drawing.Size(103, 31);
            this.btnApplyMode.TabIndex = 2;
            this.btnApplyMode.Text = "Apply mode";
            this.btnApplyMode.UseVisualStyleBackColor = false;
            this.btnApplyMode.Click += new System.EventHandler(this.btnApplyMode_Click);
            // 
            // cbxDiMode
            // 
            this.cbxDiMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDiMode.Location = new System.Drawing.Point(100, 14);
            this.cbxDiMode.Margin = new System.Windows.Forms.Padding(2);
            this.cbxDiMode.Name = "cbxDiMode";
            this.cbxDiMode.Size = new System.Drawing.Size(144, 22);
            this.cbxDiMode.TabIndex = 1;
            this.cbxDiMode.SelectedIndexChanged += new System.EventHandler(this.cbxDiMode_SelectedIndexChanged);
            // 
            // labelMode
            // 
            this.labelMode.Location = new System.Drawing.Point(16, 16);
            this.labelMode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(78, 23);
            this.labelMode.TabIndex = 2;
            this.labelMode.Text = "DI mode:";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnApplyAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(445, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(118, 275);
            this.panel2.TabIndex = 0;
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.Location = new System.Drawing.Point(8, 8);
            this.btnApplyAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new System.Drawing.Size(103, 31);
            this.btnApplyAll.TabIndex = 8;
            this.btnApplyAll.Text = "Apply to all";
            this.btnApplyAll.UseVisualStyleBackColor = true;
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // panelLatchVal
            // 
            this.panelLatchVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLatchVal.Controls.Add(this.adamLightLatch);
            this.panelLatchVal.Controls.Add(this.btnClearLatch);
            this.panelLatchVal.Controls.Add(this.lblLatchStatus);
            this.panelLatchVal.Font = new System.Drawing.Font("Arial", 8.25F);
            this.panelLatchVal.Location = new System.Drawing.Point(9, 440);
            this.panelLatchVal.Margin = new System.Windows.Forms.Padding(2);
            this.panelLatchVal.Name = "panelLatchVal";
            this.panelLatchVal.Size = new System.Drawing.Size(563, 55);
            this.panelLatchVal.TabIndex = 15;
            this.panelLatchVal.Visible = false;
            // 
            // adamLightLatch
            // 
            this.adamLightLatch.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightLatch.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightLatch.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightLatch.Location = new System.Drawing.Point(124, 16);
            this.adamLightLatch.Margin = new System.Windows.Forms.Padding(2);
            this.adamLightLatch.Name = "adamLightLatch";
            this.adamLightLatch.Registration = "";
            this.adamLightLatch.Size = new System.Drawing.Size(26, 23);
            this.adamLightLatch.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightLatch.TabIndex = 0;
            this.adamLightLatch.Value = false;
            // 
            // btnClearLatch
            // 
            this.btnClearLatch.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearLatch.Location = new System.Drawing.Point(334, 12);
            this.btnClearLatch.Margin = new System.Windows.Forms.Padding(2);
            this.btnClearLatch.Name = "btnClearLatch";
            this.btnClearLatch.Size = new System.Drawing.Size(103, 31);
            this.btnClearLatch.TabIndex = 10;
            this.btnClearLatch.Text = "Clear latch";
            this.btnClearLatch.UseVisualStyleBackColor = false;
            this.btnClearLatch.Click += new System.EventHandler(this.btnClearLatch_Click);
            // 
            // lblLatchStatus
            // 
            this.lblLatchStatus.Location = new System.Drawing.Point(16, 16);
            this.lblLatchStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLatchStatus.Name = "lblLatchStatus";
            this.lblLatchStatus.Size = new System.Drawing.Size(101, 23);
            this.lblLatchStatus.TabIndex = 2;
            this.lblLatchStatus.Text = "Latch status:";
            // 
            // panelFreqVal
            // 
            this.panelFreqVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelFreqVal.Controls.Add(this.label9);
            this.panelFreqVal.Controls.Add(this.txtFreqVal);
            this.panelFreqVal.Controls.Add(this.label8);
            this.panelFreqVal.Font = new System.Drawing.Font("Arial", 8.25F);
            this.panelFreqVal.Location = new System.Drawing.Point(9, 502);
            this.panelFreqVal.Margin = new System.Windows.Forms.Padding(2);
            this.panelFreqVal.Name = "panelFreqVal";
            this.panelFreqVal.Size = new System.Drawing.Size(563, 55);
            this.panelFreqVal.TabIndex = 16;
            this.panelFreqVal.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(268, 16);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 23);
            this.label9.TabIndex = 0;
            this.label9.Text = "Hz";
            // 
            // txtFreqVal
            // 
            this.txtFreqVal.Location = new System.Drawing.Point(152, 16);
            this.txtFreqVal.Margin = new System.Windows.Forms.Padding(2);
            this.txtFreqVal.Name = "txtFreqVal";
            this.txtFreqVal.ReadOnly = true;
            this.txtFreqVal.Size = new System.Drawing.Size(102, 20);
            this.txtFreqVal.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 16);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 23);
            this.label8.TabIndex = 2;
            this.label8.Text = "Frequency value:";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblTitle.Location = new System.Drawing.Point(9, 7);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(563, 23);
            this.lblTitle.TabIndex = 18;
            this.lblTitle.Text = "ADAM-60XX DI-X setting";
            // 
            // panelCntVal
            // 
            this.panelCntVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCntVal.Controls.Add(this.btnCounterClear);
            this.panelCntVal.Controls.Add(this.btnCounterStart);
            this.panelCntVal.Controls.Add(this.txtCntValue);
            this.panelCntVal.Controls.Add(this.label3);
            this.panelCntVal.Font = new System.Drawing.Font("Arial", 8.25F);
            this.panelCntVal.Location = new System.Drawing.Point(9, 380);
            this.panelCntVal.Margin = new System.Windows.Forms.Padding(2);
            this.panelCntVal.Name = "panelCntVal";
            this.panelCntVal.Size = new System.Drawing.Size(563, 55);
            this.panelCntVal.TabIndex = 17;
            this.panelCntVal.Visible = false;
            // 
            // btnCounterClear
            // 
            this.btnCounterClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnCounterClear.Location = new System.Drawing.Point(454, 12);
            this.btnCounterClear.Margin = new System.Windows.Forms.Padding(2);
            this.btnCounterClear.Name = "btnCounterClear";
            this.btnCounterClear.Size = new System.Drawing.Size(103, 31);
            this.btnCounterClear.TabIndex = 0;
            this.btnCounterClear.Text = "Clear";
            this.btnCounterClear.UseVisualStyleBackColor = false;
            this.btnCounterClear.Click += new System.EventHandler(this.btnCounterClear_Click);
            // 
            // btnCounterStart
            // 
            this.btnCounterStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnCounterStart.Location = new System.Drawing.Point(334, 12);
            this.btnCounterStart.Margin = new System.Windows.Forms.Padding(2);
            this.btnCounterStart.Name = "btnCounterStart";
            this.btnCounterStart.Size = new System.Drawing.Size(103, 31);
            this.btnCounterStart.TabIndex = 1;
            this.btnCounterStart.Text = "Start";
            this.btnCounterStart.UseVisualStyleBackColor = false;
            this.btnCounterStart.Click += new System.EventHandler(this.btnCounterStart_Click);
            // 
            // txtCntValue
            // 
            this.txtCntValue.Location = new System.Drawing.Point(134, 16);
            this.txtCntValue.Margin = new System.Windows.Forms.Padding(2);
            this.txtCntValue.Name = "txtCntValue";
            this.txtCntValue.ReadOnly = true;
            this.txtCntValue.Size = new System.Drawing.Size(144, 20);
            this.txtCntValue.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 23);
            this.label3.TabIndex = 3;
            this.label3.Text = "Counter value:";
            // 
            // panelDiVal
            // 
            this.panelDiVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDiVal.Controls.Add(this.adamLightDi);
            this.panelDiVal.Controls.Add(this.label2);
            this.panelDiVal.Font = new System.Drawing.Font("Arial", 8.25F);
            this.panelDiVal.Location = new System.Drawing.Point(9, 322);
            this.panelDiVal.Margin = new System.Windows.Forms.Padding(2);
            this.panelDiVal.Name = "panelDiVal";
            this.panelDiVal.Size = new System.Drawing.Size(563, 55);
            this.panelDiVal.TabIndex = 19;
            this.panelDiVal.Visible = false;
            // 
            // adamLightDi
            // 
            this.adamLightDi.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi.Location = new System.Drawing.Point(118, 16);
            this.adamLightDi.Margin = new System.Windows.Forms.Padding(2);
            this.adamLightDi.Name = "adamLightDi";
            this.adamLightDi.Registration = "";
            this.adamLightDi.Size = new System.Drawing.Size(25, 23);
            this.adamLightDi.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi.TabIndex = 0;
            this.adamLightDi.Value = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "DI status:";
            // 
            // FormCloudDiCntChView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(589, 575);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelLatchVal);
            this.Controls.Add(this.panelFreqVal);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panelCntVal);
            this.Controls.Add(this.panelDiVal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormCloudDiCntChView";
            this.Text = "FormCloudDICounterSettingView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloudDICntSettingView_FormClosing);
            this.Load += new System.EventHandler(this.FormCloudDICounterSettingView_Load);
            this.panel1.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.panelCntSetting.ResumeLayout(false);
            this.panelCntSetting.PerformLayout();
            this.panelDiMode.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelLatchVal.ResumeLayout(false);
            this.panelFreqVal.ResumeLayout(false);
            this.panelFreqVal.PerformLayout();
            this.panelCntVal.ResumeLayout(false);
            this.panelCntVal.PerformLayout();
            this.panelDiVal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.StatusStrip m_statusBarMain;

        private Advantech.AdamMqttClientHelper.MqttDeviceInfo m_deviceInfo;
        private FormCloudDiCntChPres m_presenter;
        private bool m_bStartCount = false;
        private Adam.Adam6000Type m_a6type;
        private UInt32 m_lowSignalWidth;
        private UInt32 m_highSignalWidth;

        Panel panel1;
        Button btnApplyAll;
        Panel panel2;
        Panel panelSetting;
        CheckBox cbxInvert;
        Panel panelCntSetting;
        Label label5;
        TextBox txtCntHigh;
        Label label7;
        Label label6;
        TextBox txtCntLow;
        Label labelCntMin;
        CheckBox cbxKeepLastStatus;
        CheckBox cbxFilter;
        Button buttonApplyChange;
        Label label4;
        Panel panelDiMode;
        Button btnApplyMode;
        private ComboBox cbxDiMode;
        Label labelMode;
        Panel panelLatchVal;
        Graph.AdamLight adamLightLatch;
        Button btnClearLatch;
        Label lblLatchStatus;
        Panel panelFreqVal;
        private Label label9;
        TextBox txtFreqVal;
        private Label label8;
        Label lblTitle;
        Panel panelCntVal;
        private Button btnCounterClear;
        private Button btnCounterStart;
        private TextBox txtCntValue;
        private Label label3;
        Panel panelDiVal;
        Graph.AdamLight adamLightDi;
        Label label2;

        public FormCloudDiCntChView(AdamMqttClientHelper.MqttDeviceInfo deviceInfo, ref StatusStrip statusStripMain, int tag)
        {
            InitializeComponent();
            m_deviceInfo = deviceInfo;
            m_statusBarMain = statusStripMain;
            m_a6type = AdamForm.UtClass.GetAdam6000Type(m_deviceInfo.DeviceName.Replace("ADAM-", ""));

            m_presenter = new FormCloudDiCntChPres(this, deviceInfo, tag);
        }

        public void ReflashTitle(string title, string mode)
        {
            m_statusBarMain.Items[0].Text = title;
            this.lblTitle.Text = title;
            this.labelMode.Text = mode;
        }

        public void RefreshPanel(int m_iType, byte m_byMode, Adam.Adam6000Type a6kType)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.panelDiVal.Visible = false;
                    this.panelCntVal.Visible = false;
                    this.panelFreqVal.Visible = false;
                    this.panelLatchVal.Visible = false;

                    if (m_iType == 0)
                    {
                        if (m_byMode == 0)
                        {
                            this.cbxKeepLastStatus.Visible = false;
                            this.panelSetting.Visible = true;
                            this.panelCntSetting.Visible = panelSetting.Visible;
                            this.panelDiVal.Visible = true;

                        }
                        else if (m_byMode == 1)
                        {
                            this.cbxKeepLastStatus.Visible = true;
                            this.panelSetting.Visible = true;
                            this.panelCntSetting.Visible = true;
                            this.panelCntVal.Visible = true;
                        }
                        else if (m_byMode == 2 || m_byMode == 3)
                        {
                            this.cbxKeepLastStatus.Visible = false;
                            this.panelSetting.Visible = true;
                            this.panelCntSetting.Visible = false;
                            this.panelLatchVal.Visible = true;
                        }
                        else if (m_byMode == 4)
                        {
                            this.cbxKeepLastStatus.Visible = false;
                            this.panelSetting.Visible = false;
                            this.panelCntSetting.Visible = false;
                            this.panelFreqVal.Visible = true;
                        }
                    }
                    else if (a6kType == Adam.Adam6000Type.ADAM_6051)
                    {
                        if (m_byMode == 1)
                        {
                            this.panelSetting.Visible = true;
                            this.panelCntSetting.Visible = true;
                            this.panelCntVal.Visible = true;
                        }
                        else if (m_byMode == 4)
                        {
                            this.panelSetting.Visible = false;
                            this.panelCntSetting.Visible = false;
                            this.panelFreqVal.Visible = true;
                        }
                    }
                }));
            }
        }

        public void RefreshSetting(bool bInvert, bool bRecordLast, bool bDigitalFilter, UInt32 lowSignalWidth, UInt32 highSignalWidth)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.cbxInvert.Checked = bInvert;
                    this.cbxKeepLastStatus.Checked = bRecordLast;
                    m_highSignalWidth = highSignalWidth;
                    m_lowSignalWidth = lowSignalWidth;

                    if (cbxFilter.Checked == bDigitalFilter)
                    {
                        cbxFilter.Checked = !bDigitalFilter;
                    }

                    this.cbxFilter.Checked = bDigitalFilter;
                }));
            }
        }

        private void cbxFilter_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbxFilter.Checked)
            {
                txtCntLow.ReadOnly = false;
                txtCntHigh.ReadOnly = false;
                txtCntLow.Text = m_lowSignalWidth.ToString();
                txtCntHigh.Text = m_highSignalWidth.ToString();
            }
            else
            {
                txtCntLow.ReadOnly = true;
                txtCntHigh.ReadOnly = true;
                txtCntLow.Text = "";
                txtCntHigh.Text = "";
            }
        }

        public void RefreshMode(int type, byte mode, Adam.Adam6000Type a6kType)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    if (type == 0)
                    {
                        if (mode == 0)
                        {
                            this.cbxDiMode.SelectedIndex = 0;
                        }
                        else if (mode == 1)
                        {
                            this.cbxDiMode.SelectedIndex = 1;
                        }
                        else if (mode == 2)
                        {
                            this.cbxDiMode.SelectedIndex = 2;
                        }
                        else if (mode == 3)
                        {
                            this.cbxDiMode.SelectedIndex = 3;
                        }
                        else if (mode == 4)
                        {
                            this.cbxDiMode.SelectedIndex = 4;
                        }
                    }
                    else if (a6kType == Adam.Adam6000Type.ADAM_6051)
                    {
                        if (mode == 1)
                        {
                            this.cbxDiMode.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cbxDiMode.SelectedIndex = 1;
                        }
                    }

                    this.btnApplyAll.Enabled = true;
                    this.buttonApplyChange.Enabled = true;
                }));
            }
        }

        private void RefreshChannelValueHelper(int type, byte mode, double value, bool startCount, bool highLatch, bool lowLatch)
        {
            if (type == 0)
            {
                if (mode == 0)
                {
                    RefreshDIValue(value);
                }
                else if (mode == 1)
                {
                    RefreshCounterValue(type, mode, value, startCount);
                }
                else if (mode == 2)
                {
                    RefreshLatchValue(lowLatch);
                }
                else if (mode == 3)
                {
                    RefreshLatchValue(highLatch);
                }
            }
            else if (m_a6type == Adam.Adam6000Type.ADAM_6051)
            {
                if (mode == 1)
                {
                    RefreshCounterValue(type, mode, value, startCount);
                }
            }
        }

        private void btnCounterStart_Click(object sender, EventArgs e)
        {
            bool toCounterStart = m_bStartCount == true ? false : true;

            if (!m_presenter.SetCounterStart(toCounterStart))
            {
                MessageBox.Show("Failed to config the counter",
                                         "Error",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Error);
            }
        }

        public void RefreshChannelValue(int type, byte mode, double value, bool startCount, bool highLatch, bool lowLatch)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    RefreshChannelValueHelper(type, mode, value, startCount, highLatch, lowLatch);
                }));
            }
            else
            {
                RefreshChannelValueHelper(type, mode, value, startCount, highLatch, lowLatch);
            }
        }

        public void RefreshChannelFreq(int type, double value, double freqMux)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    RefreshChannelFreqHelp(type, value, freqMux);
                }));
            }
            else
            {
                RefreshChannelFreqHelp(type, value, freqMux);
            }
        }

        private void RefreshChannelFreqHelp(int type, double value, double freqMux)
        {
            if (type == 0)
            {
                RefreshFrequencyValue(value / freqMux);
            }
            else if (m_a6type == Adam.Adam6000Type.ADAM_6051)
            {
                RefreshFrequencyValue(value / freqMux);
            }
        }

        bool RefreshDIValue(double value)
        {
            adamLightDi.Value = (value > 0.0) ? true : false;

            return true;
        }

        bool RefreshCounterValue(int type, byte mode, double value, bool startCount)
        {
            bool m_bStartCount_tmp = this.m_bStartCount;

            if (type == 0)
            {
                this.txtCntValue.Text = value.ToString() + " times";
                this.m_bStartCount = startCount;

                if (m_bStartCount_tmp != m_bStartCount)
                {
                    if (this.m_bStartCount)
                        this.btnCounterStart.Text = "Stop";
                    else
                        this.btnCounterStart.Text = "Start";
                }
            }
            else
            {
                this.txtCntValue.Text = value.ToString(Adam.Counter.GetFormat(m_a6type, mode)) +
                                        " " +
                                        Adam.Counter.GetUnitName(m_a6type, mode);
                this.m_bStartCount = startCount;

                if (m_bStartCount_tmp != m_bStartCount)
                {
                    if (this.m_bStartCount)
                        this.btnCounterStart.Text = "Stop";
                    else
                        this.btnCounterStart.Text = "Start";
                }
            }

            return true;

        }

        bool RefreshLatchValue(bool value)
        {
            this.adamLightLatch.Value = value;

            return true;
        }

        bool RefreshFrequencyValue(double value)
        {
            this.txtFreqVal.Text = value.ToString("0.00") + " Hz";

            return true;
        }

        public void SetModeItem(List<string> modeList)
        {
            this.cbxDiMode.Items.AddRange(modeList.ToArray());
        }

        private void FormCloudDICntSettingView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_presenter != null)
            {
                m_presenter.Dispose();
                m_presenter = null;
            }
        }

        private void btnApplyMode_Click(object sender, EventArgs e)
        {
            int mode = this.cbxDiMode.SelectedIndex;

            if (mode == -1)
            {
                MessageBox.Show("Please select a mode!",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            if (m_presenter.SetMode(mode))
            {
                MessageBox.Show("Apply mode setting successfully!",
                                "Information",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Apply mode setting failed!",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private void txtInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void buttonApplyChange_Click(object sender, EventArgs e)
        {
            bool bInvert = cbxInvert.Checked;
            bool bKeepLastStatus = cbxKeepLastStatus.Checked;
            bool bFilter = cbxFilter.Checked;
            UInt32 lowSignal = 0;
            UInt32 highSignal = 0;

            if (bFilter)
            {
                if (!UInt32.TryParse(txtCntLow.Text, out lowSignal)
                    || !UInt32.TryParse(txtCntHigh.Text, out highSignal))
                {
                    MessageBox.Show("Invalid digital filter width!",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }
            }

            if (m_presenter.SetSetting(bInvert, bKeepLastStatus, bFilter, lowSignal, highSignal))
            {
                this.btnApplyAll.Enabled = false;
                this.buttonApplyChange.Enabled = false;
                MessageBox.Show("Apply setting successfully!",
                                "Information",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Apply setting failed!",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private void btnApplyAll_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (m_presenter.SetSettingToAllChannel())
            {
                MessageBox.Show("Apply all setting successfully!",
                                "Information",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Apply all setting failed!",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnClearLatch_Click(object sender, EventArgs e)
        {
            m_presenter.ClearLatchAndCounter();
        }

        private void btnCounterClear_Click(object sender, EventArgs e)
        {
            m_presenter.ClearLatchAndCounter();
        }

        private void cbxDiMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnApplyAll.Enabled = m_presenter.ModeNotChanged(cbxDiMode.SelectedIndex);
            this.buttonApplyChange.Enabled = m_presenter.ModeNotChanged(cbxDiMode.SelectedIndex);

        }

        private void FormCloudDICounterSettingView_Load(object sender, EventArgs e)
        {
            panelCntVal.Location = panelDiVal.Location;
            panelFreqVal.Location = panelDiVal.Location;
            panelLatchVal.Location = panelDiVal.Location;

        }
    }
}

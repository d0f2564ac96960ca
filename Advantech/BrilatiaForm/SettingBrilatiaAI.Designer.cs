namespace Advantech.BrilatiaForm
{
	partial class SettingBrilatiaAI
	{
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清除任何使用中的資源。
		/// </summary>
		/// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
		/// 此為設計器支援所需的方法 - 請勿使用程式碼編輯器修改此方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.panelSetting = new System.Windows.Forms.Panel();
			this.gbxModuleSetting = new System.Windows.Forms.GroupBox();
			this.btnUnderWindFlow = new System.Windows.Forms.Button();
			this.btnSampleRate = new System.Windows.Forms.Button();
			this.cbxSampleRate = new System.Windows.Forms.ComboBox();
			this.chkUnderWindFlow = new System.Windows.Forms.CheckBox();
			this.labUnderWindFlow = new System.Windows.Forms.Label();
			this.labSampleRate = new System.Windows.Forms.Label();
			this.gbxSelItems = new System.Windows.Forms.GroupBox();
			this.gpxBurnoutDetect = new System.Windows.Forms.GroupBox();
			this.labBurnoutDetectMode = new System.Windows.Forms.Label();
			this.cbxBurnoutDetectMode = new System.Windows.Forms.ComboBox();
			this.btnBurnoutFcn = new System.Windows.Forms.Button();
			this.chkBurnoutFcn = new System.Windows.Forms.CheckBox();
			this.chkApplyAll = new System.Windows.Forms.CheckBox();
			this.labRange = new System.Windows.Forms.Label();
			this.btnApplySelRange = new System.Windows.Forms.Button();
			this.cbxRange = new System.Windows.Forms.ComboBox();
			this.btnWaveRec = new System.Windows.Forms.Button();
			this.btnSetCjcCalibration = new System.Windows.Forms.Button();
			this.panelSetting.SuspendLayout();
			this.gbxModuleSetting.SuspendLayout();
			this.gbxSelItems.SuspendLayout();
			this.gpxBurnoutDetect.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSetting
			// 
			this.panelSetting.BackColor = System.Drawing.Color.SkyBlue;
			this.panelSetting.Controls.Add(this.gbxModuleSetting);
			this.panelSetting.Controls.Add(this.gbxSelItems);
			this.panelSetting.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelSetting.Location = new System.Drawing.Point(0, 0);
			this.panelSetting.Name = "panelSetting";
			this.panelSetting.Size = new System.Drawing.Size(387, 225);
			this.panelSetting.TabIndex = 0;
			// 
			// gbxModuleSetting
			// 
			this.gbxModuleSetting.Controls.Add(this.btnUnderWindFlow);
			this.gbxModuleSetting.Controls.Add(this.btnSampleRate);
			this.gbxModuleSetting.Controls.Add(this.cbxSampleRate);
			this.gbxModuleSetting.Controls.Add(this.chkUnderWindFlow);
			this.gbxModuleSetting.Controls.Add(this.labUnderWindFlow);
			this.gbxModuleSetting.Controls.Add(this.labSampleRate);
			this.gbxModuleSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxModuleSetting.Location = new System.Drawing.Point(0, 135);
			this.gbxModuleSetting.Name = "gbxModuleSetting";
			this.gbxModuleSetting.Size = new System.Drawing.Size(387, 90);
			this.gbxModuleSetting.TabIndex = 0;
			this.gbxModuleSetting.TabStop = false;
			this.gbxModuleSetting.Text = "Module setting";
			// 
			// btnUnderWindFlow
			// 
			this.btnUnderWindFlow.BackColor = System.Drawing.SystemColors.Control;
			this.btnUnderWindFlow.Location = new System.Drawing.Point(280, 51);
			this.btnUnderWindFlow.Name = "btnUnderWindFlow";
			this.btnUnderWindFlow.Size = new System.Drawing.Size(81, 27);
			this.btnUnderWindFlow.TabIndex = 12;
			this.btnUnderWindFlow.Text = "Apply";
			this.btnUnderWindFlow.UseVisualStyleBackColor = false;
			this.btnUnderWindFlow.Click += new System.EventHandler(this.btnUnderWindFlow_Click);
			// 
			// btnSampleRate
			// 
			this.btnSampleRate.BackColor = System.Drawing.SystemColors.Control;
			this.btnSampleRate.Location = new System.Drawing.Point(280, 18);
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
			this.cbxSampleRate.Location = new System.Drawing.Point(104, 18);
			this.cbxSampleRate.Name = "cbxSampleRate";
			this.cbxSampleRate.Size = new System.Drawing.Size(168, 22);
			this.cbxSampleRate.TabIndex = 11;
			// 
			// chkUnderWindFlow
			// 
			this.chkUnderWindFlow.AutoSize = true;
			this.chkUnderWindFlow.Location = new System.Drawing.Point(127, 53);
			this.chkUnderWindFlow.Name = "chkUnderWindFlow";
			this.chkUnderWindFlow.Size = new System.Drawing.Size(58, 18);
			this.chkUnderWindFlow.TabIndex = 5;
			this.chkUnderWindFlow.Text = "Enable";
			this.chkUnderWindFlow.UseVisualStyleBackColor = true;
			// 
			// labUnderWindFlow
			// 
			this.labUnderWindFlow.AutoSize = true;
			this.labUnderWindFlow.Location = new System.Drawing.Point(6, 57);
			this.labUnderWindFlow.Name = "labUnderWindFlow";
			this.labUnderWindFlow.Size = new System.Drawing.Size(93, 14);
			this.labUnderWindFlow.TabIndex = 5;
			this.labUnderWindFlow.Text = "Under Wind Flow:";
			// 
			// labSampleRate
			// 
			this.labSampleRate.AutoSize = true;
			this.labSampleRate.Location = new System.Drawing.Point(6, 24);
			this.labSampleRate.Name = "labSampleRate";
			this.labSampleRate.Size = new System.Drawing.Size(78, 14);
			this.labSampleRate.TabIndex = 5;
			this.labSampleRate.Text = "Sampling Rate:";
			// 
			// gbxSelItems
			// 
			this.gbxSelItems.Controls.Add(this.gpxBurnoutDetect);
			this.gbxSelItems.Controls.Add(this.chkApplyAll);
			this.gbxSelItems.Controls.Add(this.labRange);
			this.gbxSelItems.Controls.Add(this.btnApplySelRange);
			this.gbxSelItems.Controls.Add(this.cbxRange);
			this.gbxSelItems.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
			this.gbxSelItems.Name = "gbxSelItems";
			this.gbxSelItems.Size = new System.Drawing.Size(387, 135);
			this.gbxSelItems.TabIndex = 3;
			this.gbxSelItems.TabStop = false;
			this.gbxSelItems.Text = "Selected Items";
			// 
			// gpxBurnoutDetect
			// 
			this.gpxBurnoutDetect.Controls.Add(this.labBurnoutDetectMode);
			this.gpxBurnoutDetect.Controls.Add(this.cbxBurnoutDetectMode);
			this.gpxBurnoutDetect.Controls.Add(this.btnBurnoutFcn);
			this.gpxBurnoutDetect.Controls.Add(this.chkBurnoutFcn);
			this.gpxBurnoutDetect.Location = new System.Drawing.Point(8, 64);
			this.gpxBurnoutDetect.Name = "gpxBurnoutDetect";
			this.gpxBurnoutDetect.Size = new System.Drawing.Size(373, 66);
			this.gpxBurnoutDetect.TabIndex = 7;
			this.gpxBurnoutDetect.TabStop = false;
			this.gpxBurnoutDetect.Text = "Burnout Detect";
			// 
			// labBurnoutDetectMode
			// 
			this.labBurnoutDetectMode.AutoSize = true;
			this.labBurnoutDetectMode.Location = new System.Drawing.Point(6, 38);
			this.labBurnoutDetectMode.Name = "labBurnoutDetectMode";
			this.labBurnoutDetectMode.Size = new System.Drawing.Size(36, 14);
			this.labBurnoutDetectMode.TabIndex = 5;
			this.labBurnoutDetectMode.Text = "Mode:";
			// 
			// cbxBurnoutDetectMode
			// 
			this.cbxBurnoutDetectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBurnoutDetectMode.FormattingEnabled = true;
			this.cbxBurnoutDetectMode.Location = new System.Drawing.Point(96, 35);
			this.cbxBurnoutDetectMode.Name = "cbxBurnoutDetectMode";
			this.cbxBurnoutDetectMode.Size = new System.Drawing.Size(168, 22);
			this.cbxBurnoutDetectMode.TabIndex = 11;
			// 
			// btnBurnoutFcn
			// 
			this.btnBurnoutFcn.BackColor = System.Drawing.SystemColors.Control;
			this.btnBurnoutFcn.Location = new System.Drawing.Point(270, 32);
			this.btnBurnoutFcn.Name = "btnBurnoutFcn";
			this.btnBurnoutFcn.Size = new System.Drawing.Size(81, 27);
			this.btnBurnoutFcn.TabIndex = 6;
			this.btnBurnoutFcn.Text = "Apply";
			this.btnBurnoutFcn.UseVisualStyleBackColor = false;
			this.btnBurnoutFcn.Click += new System.EventHandler(this.btnApplyBurnoutFcn_Click);
			// 
			// chkBurnoutFcn
			// 
			this.chkBurnoutFcn.AutoSize = true;
			this.chkBurnoutFcn.Location = new System.Drawing.Point(9, 15);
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
			// labRange
			// 
			this.labRange.AutoSize = true;
			this.labRange.Location = new System.Drawing.Point(6, 43);
			this.labRange.Name = "labRange";
			this.labRange.Size = new System.Drawing.Size(44, 14);
			this.labRange.TabIndex = 0;
			this.labRange.Text = "Range :";
			// 
			// btnApplySelRange
			// 
			this.btnApplySelRange.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplySelRange.Location = new System.Drawing.Point(277, 37);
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
			this.cbxRange.Location = new System.Drawing.Point(104, 40);
			this.cbxRange.Name = "cbxRange";
			this.cbxRange.Size = new System.Drawing.Size(168, 22);
			this.cbxRange.TabIndex = 1;
			// 
			// btnWaveRec
			// 
			this.btnWaveRec.BackColor = System.Drawing.SystemColors.Control;
			this.btnWaveRec.Location = new System.Drawing.Point(393, 40);
			this.btnWaveRec.Name = "btnWaveRec";
			this.btnWaveRec.Size = new System.Drawing.Size(91, 27);
			this.btnWaveRec.TabIndex = 16;
			this.btnWaveRec.Text = "Trend Log";
			this.btnWaveRec.UseVisualStyleBackColor = false;
			this.btnWaveRec.Visible = false;
			this.btnWaveRec.Click += new System.EventHandler(this.btnWaveRec_Click);
			// 
			// btnSetCjcCalibration
			// 
			this.btnSetCjcCalibration.BackColor = System.Drawing.SystemColors.Control;
			this.btnSetCjcCalibration.Location = new System.Drawing.Point(393, 99);
			this.btnSetCjcCalibration.Name = "btnSetCjcCalibration";
			this.btnSetCjcCalibration.Size = new System.Drawing.Size(91, 27);
			this.btnSetCjcCalibration.TabIndex = 16;
			this.btnSetCjcCalibration.Text = "CJC Calibration";
			this.btnSetCjcCalibration.UseVisualStyleBackColor = false;
			this.btnSetCjcCalibration.Visible = false;
			this.btnSetCjcCalibration.Click += new System.EventHandler(this.btnSetCjcCalibration_Click);
			// 
			// SettingBrilatiaAI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.btnSetCjcCalibration);
			this.Controls.Add(this.btnWaveRec);
			this.Controls.Add(this.panelSetting);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "SettingBrilatiaAI";
			this.Size = new System.Drawing.Size(505, 225);
			this.panelSetting.ResumeLayout(false);
			this.gbxModuleSetting.ResumeLayout(false);
			this.gbxModuleSetting.PerformLayout();
			this.gbxSelItems.ResumeLayout(false);
			this.gbxSelItems.PerformLayout();
			this.gpxBurnoutDetect.ResumeLayout(false);
			this.gpxBurnoutDetect.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panelSetting;
		private System.Windows.Forms.GroupBox gbxModuleSetting;
		private System.Windows.Forms.Button btnWaveRec;
		private System.Windows.Forms.GroupBox gbxSelItems;
		private System.Windows.Forms.Button btnBurnoutFcn;
		private System.Windows.Forms.CheckBox chkBurnoutFcn;
		private System.Windows.Forms.CheckBox chkApplyAll;
		private System.Windows.Forms.Label labRange;
		private System.Windows.Forms.Button btnApplySelRange;
		private System.Windows.Forms.ComboBox cbxRange;
		private System.Windows.Forms.Button btnSampleRate;
		private System.Windows.Forms.ComboBox cbxSampleRate;
		private System.Windows.Forms.Label labSampleRate;
		private System.Windows.Forms.Button btnUnderWindFlow;
		private System.Windows.Forms.CheckBox chkUnderWindFlow;
		private System.Windows.Forms.Label labUnderWindFlow;
		private System.Windows.Forms.GroupBox gpxBurnoutDetect;
		private System.Windows.Forms.Label labBurnoutDetectMode;
		private System.Windows.Forms.ComboBox cbxBurnoutDetectMode;
		private System.Windows.Forms.Button btnSetCjcCalibration;
	}
}

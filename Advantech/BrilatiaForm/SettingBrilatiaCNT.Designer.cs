namespace Advantech.BrilatiaForm
{
	partial class SettingBrilatiaCNT
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.gbxSelItems = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanelFunctions = new System.Windows.Forms.FlowLayoutPanel();
			this.panelBasicFunc = new System.Windows.Forms.Panel();
			this.panelSetCounterValue = new System.Windows.Forms.Panel();
			this.labStartupVal = new System.Windows.Forms.Label();
			this.btnApplyCntValue = new System.Windows.Forms.Button();
			this.txtSetCntValue = new System.Windows.Forms.TextBox();
			this.panelGatePolarity = new System.Windows.Forms.Panel();
			this.cbxGatePolarity = new System.Windows.Forms.ComboBox();
			this.labelGatePolarity = new System.Windows.Forms.Label();
			this.btnApplyPulseGatePolarity = new System.Windows.Forms.Button();
			this.panelFreqMeasureInput = new System.Windows.Forms.Panel();
			this.btnApplyFreqMeasureInput = new System.Windows.Forms.Button();
			this.label21 = new System.Windows.Forms.Label();
			this.cbxFreqMeasureInput = new System.Windows.Forms.ComboBox();
			this.panelReverseRotation = new System.Windows.Forms.Panel();
			this.label22 = new System.Windows.Forms.Label();
			this.btnApplyReverseRotation = new System.Windows.Forms.Button();
			this.cbxReversionOfRotation = new System.Windows.Forms.ComboBox();
			this.panelCounterBoundary = new System.Windows.Forms.Panel();
			this.btnApplyCntBoundary = new System.Windows.Forms.Button();
			this.labChMask = new System.Windows.Forms.Label();
			this.chkbCntBoundaryEnable = new System.Windows.Forms.CheckBox();
			this.txtCntBoundary = new System.Windows.Forms.TextBox();
			this.chbxApplyAll = new System.Windows.Forms.CheckBox();
			this.btnApplyFilter = new System.Windows.Forms.Button();
			this.cbxCntMode = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnApplyCntMode = new System.Windows.Forms.Button();
			this.labRange = new System.Windows.Forms.Label();
			this.cbxDigitalFilter = new System.Windows.Forms.ComboBox();
			this.gbxExternalPinSetting = new System.Windows.Forms.GroupBox();
			this.panelZpinSetting = new System.Windows.Forms.Panel();
			this.labMappingGate = new System.Windows.Forms.Label();
			this.cbxZpinPolarity = new System.Windows.Forms.ComboBox();
			this.chbxZpinEnable = new System.Windows.Forms.CheckBox();
			this.cbxZpinFunction = new System.Windows.Forms.ComboBox();
			this.labPolarity = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panelLpinSetting = new System.Windows.Forms.Panel();
			this.chbxLpinEnable = new System.Windows.Forms.CheckBox();
			this.cbxLpinFunction = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbxLpinPolarity = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labPolarity2 = new System.Windows.Forms.Label();
			this.btnLatchResetClear = new System.Windows.Forms.Button();
			this.btnLatchResetApply = new System.Windows.Forms.Button();
			this.gbxCompareOut = new System.Windows.Forms.GroupBox();
			this.cbxCompareDirection = new System.Windows.Forms.ComboBox();
			this.btnApplyCompare = new System.Windows.Forms.Button();
			this.btnCompareClear = new System.Windows.Forms.Button();
			this.cbxCompareOutPolar = new System.Windows.Forms.ComboBox();
			this.cbxCompareSrc = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cbxCompareLatchPolar = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.chbxCompareEnabled = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtCompareOutWidth = new System.Windows.Forms.TextBox();
			this.txtCompareOffsetValue = new System.Windows.Forms.TextBox();
			this.gbxPulseOutSetting = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.btnPulseOutApply = new System.Windows.Forms.Button();
			this.btnPulseOutClear = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.chbxPulseOutEnabled = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txtPulseOutTrainNumb = new System.Windows.Forms.TextBox();
			this.txtPulseOutNegaWidth = new System.Windows.Forms.TextBox();
			this.txtPulseOutPosiWidth = new System.Windows.Forms.TextBox();
			this.panelDigitalFilter = new System.Windows.Forms.Panel();
			this.gbxSelItems.SuspendLayout();
			this.flowLayoutPanelFunctions.SuspendLayout();
			this.panelBasicFunc.SuspendLayout();
			this.panelSetCounterValue.SuspendLayout();
			this.panelGatePolarity.SuspendLayout();
			this.panelFreqMeasureInput.SuspendLayout();
			this.panelReverseRotation.SuspendLayout();
			this.panelCounterBoundary.SuspendLayout();
			this.gbxExternalPinSetting.SuspendLayout();
			this.panelZpinSetting.SuspendLayout();
			this.panelLpinSetting.SuspendLayout();
			this.gbxCompareOut.SuspendLayout();
			this.gbxPulseOutSetting.SuspendLayout();
			this.panelDigitalFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxSelItems
			// 
			this.gbxSelItems.BackColor = System.Drawing.Color.SkyBlue;
			this.gbxSelItems.Controls.Add(this.flowLayoutPanelFunctions);
			this.gbxSelItems.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbxSelItems.Location = new System.Drawing.Point(0, 0);
			this.gbxSelItems.Name = "gbxSelItems";
			this.gbxSelItems.Size = new System.Drawing.Size(633, 287);
			this.gbxSelItems.TabIndex = 4;
			this.gbxSelItems.TabStop = false;
			this.gbxSelItems.Text = "Selected Items";
			// 
			// flowLayoutPanelFunctions
			// 
			this.flowLayoutPanelFunctions.AutoScroll = true;
			this.flowLayoutPanelFunctions.Controls.Add(this.panelBasicFunc);
			this.flowLayoutPanelFunctions.Controls.Add(this.gbxExternalPinSetting);
			this.flowLayoutPanelFunctions.Controls.Add(this.gbxCompareOut);
			this.flowLayoutPanelFunctions.Controls.Add(this.gbxPulseOutSetting);
			this.flowLayoutPanelFunctions.Location = new System.Drawing.Point(6, 15);
			this.flowLayoutPanelFunctions.Name = "flowLayoutPanelFunctions";
			this.flowLayoutPanelFunctions.Size = new System.Drawing.Size(621, 265);
			this.flowLayoutPanelFunctions.TabIndex = 5;
			this.flowLayoutPanelFunctions.WrapContents = false;
			// 
			// panelBasicFunc
			// 
			this.panelBasicFunc.Controls.Add(this.panelDigitalFilter);
			this.panelBasicFunc.Controls.Add(this.panelSetCounterValue);
			this.panelBasicFunc.Controls.Add(this.panelGatePolarity);
			this.panelBasicFunc.Controls.Add(this.panelFreqMeasureInput);
			this.panelBasicFunc.Controls.Add(this.panelReverseRotation);
			this.panelBasicFunc.Controls.Add(this.panelCounterBoundary);
			this.panelBasicFunc.Controls.Add(this.chbxApplyAll);
			this.panelBasicFunc.Controls.Add(this.cbxCntMode);
			this.panelBasicFunc.Controls.Add(this.btnApplyCntMode);
			this.panelBasicFunc.Controls.Add(this.labRange);
			this.panelBasicFunc.Location = new System.Drawing.Point(3, 3);
			this.panelBasicFunc.Name = "panelBasicFunc";
			this.panelBasicFunc.Size = new System.Drawing.Size(351, 240);
			this.panelBasicFunc.TabIndex = 0;
			// 
			// panelSetCounterValue
			// 
			this.panelSetCounterValue.Controls.Add(this.labStartupVal);
			this.panelSetCounterValue.Controls.Add(this.btnApplyCntValue);
			this.panelSetCounterValue.Controls.Add(this.txtSetCntValue);
			this.panelSetCounterValue.Location = new System.Drawing.Point(0, 83);
			this.panelSetCounterValue.Name = "panelSetCounterValue";
			this.panelSetCounterValue.Size = new System.Drawing.Size(348, 30);
			this.panelSetCounterValue.TabIndex = 35;
			this.panelSetCounterValue.Visible = false;
			// 
			// labStartupVal
			// 
			this.labStartupVal.AutoSize = true;
			this.labStartupVal.Location = new System.Drawing.Point(3, 6);
			this.labStartupVal.Name = "labStartupVal";
			this.labStartupVal.Size = new System.Drawing.Size(180, 14);
			this.labStartupVal.TabIndex = 15;
			this.labStartupVal.Text = "Set Counter Value (0~4294967295):";
			// 
			// btnApplyCntValue
			// 
			this.btnApplyCntValue.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyCntValue.Location = new System.Drawing.Point(272, 1);
			this.btnApplyCntValue.Name = "btnApplyCntValue";
			this.btnApplyCntValue.Size = new System.Drawing.Size(73, 26);
			this.btnApplyCntValue.TabIndex = 17;
			this.btnApplyCntValue.Text = "Apply";
			this.btnApplyCntValue.UseVisualStyleBackColor = false;
			this.btnApplyCntValue.Click += new System.EventHandler(this.btnApplySetCntValue_Click);
			// 
			// txtSetCntValue
			// 
			this.txtSetCntValue.Location = new System.Drawing.Point(187, 3);
			this.txtSetCntValue.MaxLength = 10;
			this.txtSetCntValue.Name = "txtSetCntValue";
			this.txtSetCntValue.Size = new System.Drawing.Size(82, 20);
			this.txtSetCntValue.TabIndex = 16;
			this.txtSetCntValue.Text = "0";
			this.txtSetCntValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// panelGatePolarity
			// 
			this.panelGatePolarity.Controls.Add(this.cbxGatePolarity);
			this.panelGatePolarity.Controls.Add(this.labelGatePolarity);
			this.panelGatePolarity.Controls.Add(this.btnApplyPulseGatePolarity);
			this.panelGatePolarity.Location = new System.Drawing.Point(1, 210);
			this.panelGatePolarity.Name = "panelGatePolarity";
			this.panelGatePolarity.Size = new System.Drawing.Size(350, 30);
			this.panelGatePolarity.TabIndex = 34;
			this.panelGatePolarity.Visible = false;
			// 
			// cbxGatePolarity
			// 
			this.cbxGatePolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxGatePolarity.Location = new System.Drawing.Point(119, 3);
			this.cbxGatePolarity.Name = "cbxGatePolarity";
			this.cbxGatePolarity.Size = new System.Drawing.Size(149, 22);
			this.cbxGatePolarity.TabIndex = 19;
			// 
			// labelGatePolarity
			// 
			this.labelGatePolarity.AutoSize = true;
			this.labelGatePolarity.Location = new System.Drawing.Point(2, 6);
			this.labelGatePolarity.Name = "labelGatePolarity";
			this.labelGatePolarity.Size = new System.Drawing.Size(71, 14);
			this.labelGatePolarity.TabIndex = 21;
			this.labelGatePolarity.Text = "Gate Polarity:";
			// 
			// btnApplyPulseGatePolarity
			// 
			this.btnApplyPulseGatePolarity.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyPulseGatePolarity.Location = new System.Drawing.Point(271, 1);
			this.btnApplyPulseGatePolarity.Name = "btnApplyPulseGatePolarity";
			this.btnApplyPulseGatePolarity.Size = new System.Drawing.Size(73, 26);
			this.btnApplyPulseGatePolarity.TabIndex = 38;
			this.btnApplyPulseGatePolarity.Text = "Apply";
			this.btnApplyPulseGatePolarity.UseVisualStyleBackColor = false;
			this.btnApplyPulseGatePolarity.Click += new System.EventHandler(this.btnApplyPulseGatePolarity_Click);
			// 
			// panelFreqMeasureInput
			// 
			this.panelFreqMeasureInput.Controls.Add(this.btnApplyFreqMeasureInput);
			this.panelFreqMeasureInput.Controls.Add(this.label21);
			this.panelFreqMeasureInput.Controls.Add(this.cbxFreqMeasureInput);
			this.panelFreqMeasureInput.Location = new System.Drawing.Point(1, 179);
			this.panelFreqMeasureInput.Name = "panelFreqMeasureInput";
			this.panelFreqMeasureInput.Size = new System.Drawing.Size(350, 32);
			this.panelFreqMeasureInput.TabIndex = 33;
			this.panelFreqMeasureInput.Visible = false;
			// 
			// btnApplyFreqMeasureInput
			// 
			this.btnApplyFreqMeasureInput.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyFreqMeasureInput.Location = new System.Drawing.Point(271, 2);
			this.btnApplyFreqMeasureInput.Name = "btnApplyFreqMeasureInput";
			this.btnApplyFreqMeasureInput.Size = new System.Drawing.Size(73, 26);
			this.btnApplyFreqMeasureInput.TabIndex = 38;
			this.btnApplyFreqMeasureInput.Text = "Apply";
			this.btnApplyFreqMeasureInput.UseVisualStyleBackColor = false;
			this.btnApplyFreqMeasureInput.Click += new System.EventHandler(this.btnApplyFreqMeasureInput_Click);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(3, 9);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(133, 14);
			this.label21.TabIndex = 37;
			this.label21.Text = "Frequency Measure Input:";
			// 
			// cbxFreqMeasureInput
			// 
			this.cbxFreqMeasureInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxFreqMeasureInput.Location = new System.Drawing.Point(135, 3);
			this.cbxFreqMeasureInput.Name = "cbxFreqMeasureInput";
			this.cbxFreqMeasureInput.Size = new System.Drawing.Size(133, 22);
			this.cbxFreqMeasureInput.TabIndex = 39;
			// 
			// panelReverseRotation
			// 
			this.panelReverseRotation.Controls.Add(this.label22);
			this.panelReverseRotation.Controls.Add(this.btnApplyReverseRotation);
			this.panelReverseRotation.Controls.Add(this.cbxReversionOfRotation);
			this.panelReverseRotation.Location = new System.Drawing.Point(0, 50);
			this.panelReverseRotation.Name = "panelReverseRotation";
			this.panelReverseRotation.Size = new System.Drawing.Size(348, 32);
			this.panelReverseRotation.TabIndex = 26;
			this.panelReverseRotation.Visible = false;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(3, 9);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(117, 14);
			this.label22.TabIndex = 30;
			this.label22.Text = "Reversion of Rotation :";
			// 
			// btnApplyReverseRotation
			// 
			this.btnApplyReverseRotation.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyReverseRotation.Location = new System.Drawing.Point(272, 2);
			this.btnApplyReverseRotation.Name = "btnApplyReverseRotation";
			this.btnApplyReverseRotation.Size = new System.Drawing.Size(73, 26);
			this.btnApplyReverseRotation.TabIndex = 32;
			this.btnApplyReverseRotation.Text = "Apply";
			this.btnApplyReverseRotation.UseVisualStyleBackColor = false;
			this.btnApplyReverseRotation.Click += new System.EventHandler(this.btnApplyReverseRotation_Click);
			// 
			// cbxReversionOfRotation
			// 
			this.cbxReversionOfRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxReversionOfRotation.FormattingEnabled = true;
			this.cbxReversionOfRotation.Location = new System.Drawing.Point(120, 5);
			this.cbxReversionOfRotation.Name = "cbxReversionOfRotation";
			this.cbxReversionOfRotation.Size = new System.Drawing.Size(149, 22);
			this.cbxReversionOfRotation.TabIndex = 31;
			// 
			// panelCounterBoundary
			// 
			this.panelCounterBoundary.Controls.Add(this.btnApplyCntBoundary);
			this.panelCounterBoundary.Controls.Add(this.labChMask);
			this.panelCounterBoundary.Controls.Add(this.chkbCntBoundaryEnable);
			this.panelCounterBoundary.Controls.Add(this.txtCntBoundary);
			this.panelCounterBoundary.Location = new System.Drawing.Point(0, 113);
			this.panelCounterBoundary.Name = "panelCounterBoundary";
			this.panelCounterBoundary.Size = new System.Drawing.Size(348, 32);
			this.panelCounterBoundary.TabIndex = 26;
			this.panelCounterBoundary.Visible = false;
			// 
			// btnApplyCntBoundary
			// 
			this.btnApplyCntBoundary.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyCntBoundary.Location = new System.Drawing.Point(272, 3);
			this.btnApplyCntBoundary.Name = "btnApplyCntBoundary";
			this.btnApplyCntBoundary.Size = new System.Drawing.Size(73, 26);
			this.btnApplyCntBoundary.TabIndex = 17;
			this.btnApplyCntBoundary.Text = "Apply";
			this.btnApplyCntBoundary.UseVisualStyleBackColor = false;
			this.btnApplyCntBoundary.Click += new System.EventHandler(this.btnApplyCntBoundary_Click);
			// 
			// labChMask
			// 
			this.labChMask.AutoSize = true;
			this.labChMask.Location = new System.Drawing.Point(3, 9);
			this.labChMask.Name = "labChMask";
			this.labChMask.Size = new System.Drawing.Size(117, 14);
			this.labChMask.TabIndex = 0;
			this.labChMask.Text = "Set Counter Boundary:";
			// 
			// chkbCntBoundaryEnable
			// 
			this.chkbCntBoundaryEnable.AutoSize = true;
			this.chkbCntBoundaryEnable.Location = new System.Drawing.Point(124, 8);
			this.chkbCntBoundaryEnable.Name = "chkbCntBoundaryEnable";
			this.chkbCntBoundaryEnable.Size = new System.Drawing.Size(58, 18);
			this.chkbCntBoundaryEnable.TabIndex = 25;
			this.chkbCntBoundaryEnable.Text = "Enable";
			this.chkbCntBoundaryEnable.UseVisualStyleBackColor = true;
			// 
			// txtCntBoundary
			// 
			this.txtCntBoundary.Location = new System.Drawing.Point(186, 6);
			this.txtCntBoundary.MaxLength = 10;
			this.txtCntBoundary.Name = "txtCntBoundary";
			this.txtCntBoundary.Size = new System.Drawing.Size(83, 20);
			this.txtCntBoundary.TabIndex = 16;
			this.txtCntBoundary.Text = "0";
			this.txtCntBoundary.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// chbxApplyAll
			// 
			this.chbxApplyAll.AutoSize = true;
			this.chbxApplyAll.Location = new System.Drawing.Point(3, 3);
			this.chbxApplyAll.Name = "chbxApplyAll";
			this.chbxApplyAll.Size = new System.Drawing.Size(128, 18);
			this.chbxApplyAll.TabIndex = 3;
			this.chbxApplyAll.Text = "Apply to All Channels";
			this.chbxApplyAll.UseVisualStyleBackColor = true;
			// 
			// btnApplyFilter
			// 
			this.btnApplyFilter.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyFilter.Location = new System.Drawing.Point(271, 4);
			this.btnApplyFilter.Name = "btnApplyFilter";
			this.btnApplyFilter.Size = new System.Drawing.Size(73, 26);
			this.btnApplyFilter.TabIndex = 13;
			this.btnApplyFilter.Text = "Apply";
			this.btnApplyFilter.UseVisualStyleBackColor = false;
			this.btnApplyFilter.Click += new System.EventHandler(this.btnApplyFilter_Click);
			// 
			// cbxCntMode
			// 
			this.cbxCntMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCntMode.FormattingEnabled = true;
			this.cbxCntMode.Location = new System.Drawing.Point(90, 22);
			this.cbxCntMode.Name = "cbxCntMode";
			this.cbxCntMode.Size = new System.Drawing.Size(179, 22);
			this.cbxCntMode.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 14);
			this.label2.TabIndex = 9;
			this.label2.Text = "Digital filter:";
			// 
			// btnApplyCntMode
			// 
			this.btnApplyCntMode.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyCntMode.Location = new System.Drawing.Point(272, 20);
			this.btnApplyCntMode.Name = "btnApplyCntMode";
			this.btnApplyCntMode.Size = new System.Drawing.Size(73, 26);
			this.btnApplyCntMode.TabIndex = 2;
			this.btnApplyCntMode.Text = "Apply";
			this.btnApplyCntMode.UseVisualStyleBackColor = false;
			this.btnApplyCntMode.Click += new System.EventHandler(this.btnApplySelCntMode_Click);
			// 
			// labRange
			// 
			this.labRange.AutoSize = true;
			this.labRange.Location = new System.Drawing.Point(3, 26);
			this.labRange.Name = "labRange";
			this.labRange.Size = new System.Drawing.Size(62, 14);
			this.labRange.TabIndex = 0;
			this.labRange.Text = "CNT Mode :";
			// 
			// cbxDigitalFilter
			// 
			this.cbxDigitalFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDigitalFilter.Location = new System.Drawing.Point(119, 6);
			this.cbxDigitalFilter.Name = "cbxDigitalFilter";
			this.cbxDigitalFilter.Size = new System.Drawing.Size(149, 22);
			this.cbxDigitalFilter.TabIndex = 19;
			// 
			// gbxExternalPinSetting
			// 
			this.gbxExternalPinSetting.Controls.Add(this.panelZpinSetting);
			this.gbxExternalPinSetting.Controls.Add(this.panelLpinSetting);
			this.gbxExternalPinSetting.Controls.Add(this.btnLatchResetClear);
			this.gbxExternalPinSetting.Controls.Add(this.btnLatchResetApply);
			this.gbxExternalPinSetting.Location = new System.Drawing.Point(360, 3);
			this.gbxExternalPinSetting.Name = "gbxExternalPinSetting";
			this.gbxExternalPinSetting.Size = new System.Drawing.Size(243, 240);
			this.gbxExternalPinSetting.TabIndex = 18;
			this.gbxExternalPinSetting.TabStop = false;
			this.gbxExternalPinSetting.Text = "External Pin Setting";
			// 
			// panelZpinSetting
			// 
			this.panelZpinSetting.Controls.Add(this.labMappingGate);
			this.panelZpinSetting.Controls.Add(this.cbxZpinPolarity);
			this.panelZpinSetting.Controls.Add(this.chbxZpinEnable);
			this.panelZpinSetting.Controls.Add(this.cbxZpinFunction);
			this.panelZpinSetting.Controls.Add(this.labPolarity);
			this.panelZpinSetting.Controls.Add(this.label3);
			this.panelZpinSetting.Location = new System.Drawing.Point(1, 15);
			this.panelZpinSetting.Name = "panelZpinSetting";
			this.panelZpinSetting.Size = new System.Drawing.Size(237, 83);
			this.panelZpinSetting.TabIndex = 26;
			this.panelZpinSetting.Visible = false;
			// 
			// labMappingGate
			// 
			this.labMappingGate.AutoSize = true;
			this.labMappingGate.Location = new System.Drawing.Point(3, 5);
			this.labMappingGate.Name = "labMappingGate";
			this.labMappingGate.Size = new System.Drawing.Size(34, 14);
			this.labMappingGate.TabIndex = 21;
			this.labMappingGate.Text = "Z Pin:";
			// 
			// cbxZpinPolarity
			// 
			this.cbxZpinPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxZpinPolarity.Location = new System.Drawing.Point(63, 54);
			this.cbxZpinPolarity.Name = "cbxZpinPolarity";
			this.cbxZpinPolarity.Size = new System.Drawing.Size(168, 22);
			this.cbxZpinPolarity.TabIndex = 19;
			// 
			// chbxZpinEnable
			// 
			this.chbxZpinEnable.AutoSize = true;
			this.chbxZpinEnable.Location = new System.Drawing.Point(47, 5);
			this.chbxZpinEnable.Name = "chbxZpinEnable";
			this.chbxZpinEnable.Size = new System.Drawing.Size(58, 18);
			this.chbxZpinEnable.TabIndex = 25;
			this.chbxZpinEnable.Text = "Enable";
			this.chbxZpinEnable.UseVisualStyleBackColor = true;
			this.chbxZpinEnable.CheckedChanged += new System.EventHandler(this.chbxZpinEnable_CheckedChanged);
			// 
			// cbxZpinFunction
			// 
			this.cbxZpinFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxZpinFunction.Location = new System.Drawing.Point(63, 28);
			this.cbxZpinFunction.Name = "cbxZpinFunction";
			this.cbxZpinFunction.Size = new System.Drawing.Size(168, 22);
			this.cbxZpinFunction.TabIndex = 19;
			// 
			// labPolarity
			// 
			this.labPolarity.AutoSize = true;
			this.labPolarity.Location = new System.Drawing.Point(9, 58);
			this.labPolarity.Name = "labPolarity";
			this.labPolarity.Size = new System.Drawing.Size(45, 14);
			this.labPolarity.TabIndex = 21;
			this.labPolarity.Text = "Polarity:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 14);
			this.label3.TabIndex = 21;
			this.label3.Text = "Function:";
			// 
			// panelLpinSetting
			// 
			this.panelLpinSetting.Controls.Add(this.chbxLpinEnable);
			this.panelLpinSetting.Controls.Add(this.cbxLpinFunction);
			this.panelLpinSetting.Controls.Add(this.label6);
			this.panelLpinSetting.Controls.Add(this.cbxLpinPolarity);
			this.panelLpinSetting.Controls.Add(this.label1);
			this.panelLpinSetting.Controls.Add(this.labPolarity2);
			this.panelLpinSetting.Location = new System.Drawing.Point(1, 94);
			this.panelLpinSetting.Name = "panelLpinSetting";
			this.panelLpinSetting.Size = new System.Drawing.Size(237, 84);
			this.panelLpinSetting.TabIndex = 26;
			this.panelLpinSetting.Visible = false;
			// 
			// chbxLpinEnable
			// 
			this.chbxLpinEnable.AutoSize = true;
			this.chbxLpinEnable.Location = new System.Drawing.Point(48, 7);
			this.chbxLpinEnable.Name = "chbxLpinEnable";
			this.chbxLpinEnable.Size = new System.Drawing.Size(58, 18);
			this.chbxLpinEnable.TabIndex = 25;
			this.chbxLpinEnable.Text = "Enable";
			this.chbxLpinEnable.UseVisualStyleBackColor = true;
			this.chbxLpinEnable.CheckedChanged += new System.EventHandler(this.chbxLpinEnable_CheckedChanged);
			// 
			// cbxLpinFunction
			// 
			this.cbxLpinFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLpinFunction.Location = new System.Drawing.Point(63, 33);
			this.cbxLpinFunction.Name = "cbxLpinFunction";
			this.cbxLpinFunction.Size = new System.Drawing.Size(169, 22);
			this.cbxLpinFunction.TabIndex = 19;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 37);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(51, 14);
			this.label6.TabIndex = 21;
			this.label6.Text = "Function:";
			// 
			// cbxLpinPolarity
			// 
			this.cbxLpinPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLpinPolarity.Location = new System.Drawing.Point(63, 59);
			this.cbxLpinPolarity.Name = "cbxLpinPolarity";
			this.cbxLpinPolarity.Size = new System.Drawing.Size(169, 22);
			this.cbxLpinPolarity.TabIndex = 19;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 14);
			this.label1.TabIndex = 21;
			this.label1.Text = "L Pin:";
			// 
			// labPolarity2
			// 
			this.labPolarity2.AutoSize = true;
			this.labPolarity2.Location = new System.Drawing.Point(10, 63);
			this.labPolarity2.Name = "labPolarity2";
			this.labPolarity2.Size = new System.Drawing.Size(45, 14);
			this.labPolarity2.TabIndex = 21;
			this.labPolarity2.Text = "Polarity:";
			// 
			// btnLatchResetClear
			// 
			this.btnLatchResetClear.BackColor = System.Drawing.SystemColors.Control;
			this.btnLatchResetClear.Location = new System.Drawing.Point(69, 184);
			this.btnLatchResetClear.Name = "btnLatchResetClear";
			this.btnLatchResetClear.Size = new System.Drawing.Size(73, 26);
			this.btnLatchResetClear.TabIndex = 26;
			this.btnLatchResetClear.Text = "Clear";
			this.btnLatchResetClear.UseVisualStyleBackColor = false;
			this.btnLatchResetClear.Click += new System.EventHandler(this.btnLatchResetClear_Click);
			// 
			// btnLatchResetApply
			// 
			this.btnLatchResetApply.BackColor = System.Drawing.SystemColors.Control;
			this.btnLatchResetApply.Location = new System.Drawing.Point(165, 184);
			this.btnLatchResetApply.Name = "btnLatchResetApply";
			this.btnLatchResetApply.Size = new System.Drawing.Size(73, 26);
			this.btnLatchResetApply.TabIndex = 24;
			this.btnLatchResetApply.Text = "Apply";
			this.btnLatchResetApply.UseVisualStyleBackColor = false;
			this.btnLatchResetApply.Click += new System.EventHandler(this.btnApplyExternalPinSetting_Click);
			// 
			// gbxCompareOut
			// 
			this.gbxCompareOut.Controls.Add(this.cbxCompareDirection);
			this.gbxCompareOut.Controls.Add(this.btnApplyCompare);
			this.gbxCompareOut.Controls.Add(this.btnCompareClear);
			this.gbxCompareOut.Controls.Add(this.cbxCompareOutPolar);
			this.gbxCompareOut.Controls.Add(this.cbxCompareSrc);
			this.gbxCompareOut.Controls.Add(this.label7);
			this.gbxCompareOut.Controls.Add(this.cbxCompareLatchPolar);
			this.gbxCompareOut.Controls.Add(this.label5);
			this.gbxCompareOut.Controls.Add(this.label9);
			this.gbxCompareOut.Controls.Add(this.label4);
			this.gbxCompareOut.Controls.Add(this.chbxCompareEnabled);
			this.gbxCompareOut.Controls.Add(this.label8);
			this.gbxCompareOut.Controls.Add(this.label10);
			this.gbxCompareOut.Controls.Add(this.txtCompareOutWidth);
			this.gbxCompareOut.Controls.Add(this.txtCompareOffsetValue);
			this.gbxCompareOut.Location = new System.Drawing.Point(609, 3);
			this.gbxCompareOut.Name = "gbxCompareOut";
			this.gbxCompareOut.Size = new System.Drawing.Size(258, 240);
			this.gbxCompareOut.TabIndex = 19;
			this.gbxCompareOut.TabStop = false;
			this.gbxCompareOut.Text = "Position Compare Output Setting";
			// 
			// cbxCompareDirection
			// 
			this.cbxCompareDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCompareDirection.Location = new System.Drawing.Point(119, 148);
			this.cbxCompareDirection.Name = "cbxCompareDirection";
			this.cbxCompareDirection.Size = new System.Drawing.Size(133, 22);
			this.cbxCompareDirection.TabIndex = 19;
			// 
			// btnApplyCompare
			// 
			this.btnApplyCompare.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyCompare.Location = new System.Drawing.Point(179, 207);
			this.btnApplyCompare.Name = "btnApplyCompare";
			this.btnApplyCompare.Size = new System.Drawing.Size(73, 26);
			this.btnApplyCompare.TabIndex = 24;
			this.btnApplyCompare.Text = "Apply";
			this.btnApplyCompare.UseVisualStyleBackColor = false;
			this.btnApplyCompare.Click += new System.EventHandler(this.btnApplyCompare_Click);
			// 
			// btnCompareClear
			// 
			this.btnCompareClear.BackColor = System.Drawing.SystemColors.Control;
			this.btnCompareClear.Location = new System.Drawing.Point(68, 207);
			this.btnCompareClear.Name = "btnCompareClear";
			this.btnCompareClear.Size = new System.Drawing.Size(73, 26);
			this.btnCompareClear.TabIndex = 26;
			this.btnCompareClear.Text = "Clear";
			this.btnCompareClear.UseVisualStyleBackColor = false;
			this.btnCompareClear.Click += new System.EventHandler(this.btnCompareClear_Click);
			// 
			// cbxCompareOutPolar
			// 
			this.cbxCompareOutPolar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCompareOutPolar.Location = new System.Drawing.Point(119, 94);
			this.cbxCompareOutPolar.Name = "cbxCompareOutPolar";
			this.cbxCompareOutPolar.Size = new System.Drawing.Size(133, 22);
			this.cbxCompareOutPolar.TabIndex = 19;
			// 
			// cbxCompareSrc
			// 
			this.cbxCompareSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCompareSrc.Location = new System.Drawing.Point(119, 42);
			this.cbxCompareSrc.Name = "cbxCompareSrc";
			this.cbxCompareSrc.Size = new System.Drawing.Size(133, 22);
			this.cbxCompareSrc.TabIndex = 19;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(10, 46);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(45, 14);
			this.label7.TabIndex = 21;
			this.label7.Text = "Source:";
			// 
			// cbxCompareLatchPolar
			// 
			this.cbxCompareLatchPolar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCompareLatchPolar.Location = new System.Drawing.Point(119, 68);
			this.cbxCompareLatchPolar.Name = "cbxCompareLatchPolar";
			this.cbxCompareLatchPolar.Size = new System.Drawing.Size(133, 22);
			this.cbxCompareLatchPolar.TabIndex = 19;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(107, 14);
			this.label5.TabIndex = 21;
			this.label5.Text = "Latch Signal Polarity:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(11, 178);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(71, 14);
			this.label9.TabIndex = 21;
			this.label9.Text = "Offset Value:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 98);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 14);
			this.label4.TabIndex = 21;
			this.label4.Text = "Output Polarity:";
			// 
			// chbxCompareEnabled
			// 
			this.chbxCompareEnabled.AutoSize = true;
			this.chbxCompareEnabled.Location = new System.Drawing.Point(17, 20);
			this.chbxCompareEnabled.Name = "chbxCompareEnabled";
			this.chbxCompareEnabled.Size = new System.Drawing.Size(58, 18);
			this.chbxCompareEnabled.TabIndex = 25;
			this.chbxCompareEnabled.Text = "Enable";
			this.chbxCompareEnabled.UseVisualStyleBackColor = true;
			this.chbxCompareEnabled.CheckedChanged += new System.EventHandler(this.chbxCompareEnabled_CheckedChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(10, 124);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 14);
			this.label8.TabIndex = 21;
			this.label8.Text = "Output Width:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(10, 152);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(52, 14);
			this.label10.TabIndex = 21;
			this.label10.Text = "Direction:";
			// 
			// txtCompareOutWidth
			// 
			this.txtCompareOutWidth.Location = new System.Drawing.Point(119, 120);
			this.txtCompareOutWidth.MaxLength = 10;
			this.txtCompareOutWidth.Name = "txtCompareOutWidth";
			this.txtCompareOutWidth.Size = new System.Drawing.Size(133, 20);
			this.txtCompareOutWidth.TabIndex = 16;
			this.txtCompareOutWidth.Text = "0";
			// 
			// txtCompareOffsetValue
			// 
			this.txtCompareOffsetValue.Location = new System.Drawing.Point(119, 174);
			this.txtCompareOffsetValue.MaxLength = 10;
			this.txtCompareOffsetValue.Name = "txtCompareOffsetValue";
			this.txtCompareOffsetValue.Size = new System.Drawing.Size(133, 20);
			this.txtCompareOffsetValue.TabIndex = 16;
			this.txtCompareOffsetValue.Text = "0";
			// 
			// gbxPulseOutSetting
			// 
			this.gbxPulseOutSetting.Controls.Add(this.label13);
			this.gbxPulseOutSetting.Controls.Add(this.btnPulseOutApply);
			this.gbxPulseOutSetting.Controls.Add(this.btnPulseOutClear);
			this.gbxPulseOutSetting.Controls.Add(this.label16);
			this.gbxPulseOutSetting.Controls.Add(this.chbxPulseOutEnabled);
			this.gbxPulseOutSetting.Controls.Add(this.label15);
			this.gbxPulseOutSetting.Controls.Add(this.label14);
			this.gbxPulseOutSetting.Controls.Add(this.txtPulseOutTrainNumb);
			this.gbxPulseOutSetting.Controls.Add(this.txtPulseOutNegaWidth);
			this.gbxPulseOutSetting.Controls.Add(this.txtPulseOutPosiWidth);
			this.gbxPulseOutSetting.Location = new System.Drawing.Point(873, 3);
			this.gbxPulseOutSetting.Name = "gbxPulseOutSetting";
			this.gbxPulseOutSetting.Size = new System.Drawing.Size(258, 240);
			this.gbxPulseOutSetting.TabIndex = 24;
			this.gbxPulseOutSetting.TabStop = false;
			this.gbxPulseOutSetting.Text = "Pulse Out Setting";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 120);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(103, 14);
			this.label13.TabIndex = 21;
			this.label13.Text = "Pulse Train Number:";
			// 
			// btnPulseOutApply
			// 
			this.btnPulseOutApply.BackColor = System.Drawing.SystemColors.Control;
			this.btnPulseOutApply.Location = new System.Drawing.Point(142, 207);
			this.btnPulseOutApply.Name = "btnPulseOutApply";
			this.btnPulseOutApply.Size = new System.Drawing.Size(73, 26);
			this.btnPulseOutApply.TabIndex = 24;
			this.btnPulseOutApply.Text = "Apply";
			this.btnPulseOutApply.UseVisualStyleBackColor = false;
			this.btnPulseOutApply.Click += new System.EventHandler(this.btnPulseOutApply_Click);
			// 
			// btnPulseOutClear
			// 
			this.btnPulseOutClear.BackColor = System.Drawing.SystemColors.Control;
			this.btnPulseOutClear.Location = new System.Drawing.Point(41, 207);
			this.btnPulseOutClear.Name = "btnPulseOutClear";
			this.btnPulseOutClear.Size = new System.Drawing.Size(73, 26);
			this.btnPulseOutClear.TabIndex = 26;
			this.btnPulseOutClear.Text = "Clear";
			this.btnPulseOutClear.UseVisualStyleBackColor = false;
			this.btnPulseOutClear.Click += new System.EventHandler(this.btnPulseOutClear_Click);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 45);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(77, 14);
			this.label16.TabIndex = 21;
			this.label16.Text = "Positive Width:";
			// 
			// chbxPulseOutEnabled
			// 
			this.chbxPulseOutEnabled.AutoSize = true;
			this.chbxPulseOutEnabled.Location = new System.Drawing.Point(8, 20);
			this.chbxPulseOutEnabled.Name = "chbxPulseOutEnabled";
			this.chbxPulseOutEnabled.Size = new System.Drawing.Size(58, 18);
			this.chbxPulseOutEnabled.TabIndex = 25;
			this.chbxPulseOutEnabled.Text = "Enable";
			this.chbxPulseOutEnabled.UseVisualStyleBackColor = true;
			this.chbxPulseOutEnabled.CheckedChanged += new System.EventHandler(this.chbxPulseOutEnabled_CheckedChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(110, 97);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(135, 14);
			this.label15.TabIndex = 21;
			this.label15.Text = " The Width will be n *50 ns";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 72);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(82, 14);
			this.label14.TabIndex = 21;
			this.label14.Text = "Negative Width:";
			// 
			// txtPulseOutTrainNumb
			// 
			this.txtPulseOutTrainNumb.Location = new System.Drawing.Point(113, 117);
			this.txtPulseOutTrainNumb.MaxLength = 10;
			this.txtPulseOutTrainNumb.Name = "txtPulseOutTrainNumb";
			this.txtPulseOutTrainNumb.Size = new System.Drawing.Size(109, 20);
			this.txtPulseOutTrainNumb.TabIndex = 16;
			this.txtPulseOutTrainNumb.Text = "0";
			this.txtPulseOutTrainNumb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// txtPulseOutNegaWidth
			// 
			this.txtPulseOutNegaWidth.Location = new System.Drawing.Point(113, 68);
			this.txtPulseOutNegaWidth.MaxLength = 10;
			this.txtPulseOutNegaWidth.Name = "txtPulseOutNegaWidth";
			this.txtPulseOutNegaWidth.Size = new System.Drawing.Size(109, 20);
			this.txtPulseOutNegaWidth.TabIndex = 16;
			this.txtPulseOutNegaWidth.Text = "0";
			this.txtPulseOutNegaWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// txtPulseOutPosiWidth
			// 
			this.txtPulseOutPosiWidth.Location = new System.Drawing.Point(113, 41);
			this.txtPulseOutPosiWidth.MaxLength = 10;
			this.txtPulseOutPosiWidth.Name = "txtPulseOutPosiWidth";
			this.txtPulseOutPosiWidth.Size = new System.Drawing.Size(109, 20);
			this.txtPulseOutPosiWidth.TabIndex = 16;
			this.txtPulseOutPosiWidth.Text = "0";
			this.txtPulseOutPosiWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// panelDigitalFilter
			// 
			this.panelDigitalFilter.Controls.Add(this.label2);
			this.panelDigitalFilter.Controls.Add(this.cbxDigitalFilter);
			this.panelDigitalFilter.Controls.Add(this.btnApplyFilter);
			this.panelDigitalFilter.Location = new System.Drawing.Point(1, 146);
			this.panelDigitalFilter.Name = "panelDigitalFilter";
			this.panelDigitalFilter.Size = new System.Drawing.Size(347, 33);
			this.panelDigitalFilter.TabIndex = 27;
			// 
			// SettingBrilatiaCNT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SkyBlue;
			this.Controls.Add(this.gbxSelItems);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "SettingBrilatiaCNT";
			this.Size = new System.Drawing.Size(633, 290);
			this.gbxSelItems.ResumeLayout(false);
			this.flowLayoutPanelFunctions.ResumeLayout(false);
			this.panelBasicFunc.ResumeLayout(false);
			this.panelBasicFunc.PerformLayout();
			this.panelSetCounterValue.ResumeLayout(false);
			this.panelSetCounterValue.PerformLayout();
			this.panelGatePolarity.ResumeLayout(false);
			this.panelGatePolarity.PerformLayout();
			this.panelFreqMeasureInput.ResumeLayout(false);
			this.panelFreqMeasureInput.PerformLayout();
			this.panelReverseRotation.ResumeLayout(false);
			this.panelReverseRotation.PerformLayout();
			this.panelCounterBoundary.ResumeLayout(false);
			this.panelCounterBoundary.PerformLayout();
			this.gbxExternalPinSetting.ResumeLayout(false);
			this.panelZpinSetting.ResumeLayout(false);
			this.panelZpinSetting.PerformLayout();
			this.panelLpinSetting.ResumeLayout(false);
			this.panelLpinSetting.PerformLayout();
			this.gbxCompareOut.ResumeLayout(false);
			this.gbxCompareOut.PerformLayout();
			this.gbxPulseOutSetting.ResumeLayout(false);
			this.gbxPulseOutSetting.PerformLayout();
			this.panelDigitalFilter.ResumeLayout(false);
			this.panelDigitalFilter.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox gbxSelItems;
		private System.Windows.Forms.CheckBox chbxApplyAll;
		private System.Windows.Forms.Label labChMask;
		private System.Windows.Forms.Label labRange;
		private System.Windows.Forms.Button btnApplyCntMode;
		private System.Windows.Forms.ComboBox cbxCntMode;
		private System.Windows.Forms.Button btnApplyFilter;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnApplyCntValue;
		private System.Windows.Forms.TextBox txtSetCntValue;
		private System.Windows.Forms.Label labStartupVal;
		private System.Windows.Forms.GroupBox gbxExternalPinSetting;
		private System.Windows.Forms.CheckBox chbxZpinEnable;
		private System.Windows.Forms.Button btnLatchResetApply;
		private System.Windows.Forms.Label labMappingGate;
		private System.Windows.Forms.Label labPolarity;
		private System.Windows.Forms.ComboBox cbxZpinPolarity;
		private System.Windows.Forms.Label labPolarity2;
		private System.Windows.Forms.ComboBox cbxLpinPolarity;
		private System.Windows.Forms.Button btnApplyCntBoundary;
		private System.Windows.Forms.Button btnLatchResetClear;
		private System.Windows.Forms.CheckBox chbxLpinEnable;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbxDigitalFilter;
		private System.Windows.Forms.TextBox txtCntBoundary;
		private System.Windows.Forms.CheckBox chkbCntBoundaryEnable;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbxLpinFunction;
		private System.Windows.Forms.ComboBox cbxZpinFunction;
		private System.Windows.Forms.Panel panelZpinSetting;
		private System.Windows.Forms.Panel panelLpinSetting;
		private System.Windows.Forms.Panel panelCounterBoundary;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFunctions;
		private System.Windows.Forms.Panel panelBasicFunc;
		private System.Windows.Forms.GroupBox gbxCompareOut;
		private System.Windows.Forms.ComboBox cbxCompareDirection;
		private System.Windows.Forms.Button btnApplyCompare;
		private System.Windows.Forms.Button btnCompareClear;
		private System.Windows.Forms.ComboBox cbxCompareOutPolar;
		private System.Windows.Forms.ComboBox cbxCompareSrc;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cbxCompareLatchPolar;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chbxCompareEnabled;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtCompareOutWidth;
		private System.Windows.Forms.TextBox txtCompareOffsetValue;
		private System.Windows.Forms.GroupBox gbxPulseOutSetting;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button btnPulseOutApply;
		private System.Windows.Forms.Button btnPulseOutClear;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.CheckBox chbxPulseOutEnabled;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtPulseOutTrainNumb;
		private System.Windows.Forms.TextBox txtPulseOutNegaWidth;
		private System.Windows.Forms.TextBox txtPulseOutPosiWidth;
		private System.Windows.Forms.ComboBox cbxGatePolarity;
		private System.Windows.Forms.Label labelGatePolarity;
		private System.Windows.Forms.Panel panelReverseRotation;
		private System.Windows.Forms.Panel panelFreqMeasureInput;
		private System.Windows.Forms.Button btnApplyFreqMeasureInput;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox cbxFreqMeasureInput;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Button btnApplyReverseRotation;
		private System.Windows.Forms.ComboBox cbxReversionOfRotation;
		private System.Windows.Forms.Button btnApplyPulseGatePolarity;
		private System.Windows.Forms.Panel panelGatePolarity;
		private System.Windows.Forms.Panel panelSetCounterValue;
		private System.Windows.Forms.Panel panelDigitalFilter;
	}
}

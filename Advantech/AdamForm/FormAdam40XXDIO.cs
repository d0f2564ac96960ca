/*
 * Builds a borderless, maximized form with a module-settings tab and a data-area tab holding
 * sixteen channel panels, eight grouping panels and a watchdog panel, and wires their events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Advantech.Adam;
using NLog;

namespace Advantech.AdamForm
{
	/// <summary>
	/// FormAdam40XXDIO: Dialog for the setting of ADAM40XXDIO
	/// </summary>
	public partial class FormAdam40XXDIO : System.Windows.Forms.Form
	{
        /// <summary>
        /// Layout is suspended while controls are created and resumed at the end; several controls
        /// start hidden or disabled.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Advantech.AdamForm.FormAdam40XXDIO));
			this.tabControlChannel = new global::System.Windows.Forms.TabControl();
			this.tabPageModule = new global::System.Windows.Forms.TabPage();
			this.gbxConfig = new global::System.Windows.Forms.GroupBox();
			this.btnSave = new global::System.Windows.Forms.Button();
			this.btnLoad = new global::System.Windows.Forms.Button();
			this.btnFWUpdate = new global::System.Windows.Forms.Button();
			this.btnLocatModule = new global::System.Windows.Forms.Button();
			this.cbxCOMSetting = new global::System.Windows.Forms.ComboBox();
			this.cbxProtocol = new global::System.Windows.Forms.ComboBox();
			this.labelProtocol = new global::System.Windows.Forms.Label();
			this.btnApplyModule = new global::System.Windows.Forms.Button();
			this.numAddrDec = new global::System.Windows.Forms.NumericUpDown();
			this.label6 = new global::System.Windows.Forms.Label();
			this.txtAddrHex = new global::System.Windows.Forms.TextBox();
			this.label5 = new global::System.Windows.Forms.Label();
			this.cbxBaud = new global::System.Windows.Forms.ComboBox();
			this.label4 = new global::System.Windows.Forms.Label();
			this.chkboxChecksum = new global::System.Windows.Forms.CheckBox();
			this.label3 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.txtVersion = new global::System.Windows.Forms.TextBox();
			this.label1 = new global::System.Windows.Forms.Label();
			this.labelCOMSetting = new global::System.Windows.Forms.Label();
			this.tabPageDataArea = new global::System.Windows.Forms.TabPage();
			this.panelSource = new global::System.Windows.Forms.Panel();
			this.txtSource = new global::System.Windows.Forms.TextBox();
			this.label10 = new global::System.Windows.Forms.Label();
			this.btnApplyGroup = new global::System.Windows.Forms.Button();
			this.panelGp7 = new global::System.Windows.Forms.Panel();
			this.btnGroup7 = new global::System.Windows.Forms.Button();
			this.cbxGroup7 = new global::System.Windows.Forms.CheckBox();
			this.panelGp6 = new global::System.Windows.Forms.Panel();
			this.btnGroup6 = new global::System.Windows.Forms.Button();
			this.cbxGroup6 = new global::System.Windows.Forms.CheckBox();
			this.panelGp5 = new global::System.Windows.Forms.Panel();
			this.btnGroup5 = new global::System.Windows.Forms.Button();
			this.cbxGroup5 = new global::System.Windows.Forms.CheckBox();
			this.panelGp4 = new global::System.Windows.Forms.Panel();
			this.btnGroup4 = new global::System.Windows.Forms.Button();
			this.cbxGroup4 = new global::System.Windows.Forms.CheckBox();
			this.panelGp3 = new global::System.Windows.Forms.Panel();
			this.btnGroup3 = new global::System.Windows.Forms.Button();
			this.cbxGroup3 = new global::System.Windows.Forms.CheckBox();
			this.panelGp2 = new global::System.Windows.Forms.Panel();
			this.btnGroup2 = new global::System.Windows.Forms.Button();
			this.cbxGroup2 = new global::System.Windows.Forms.CheckBox();
			this.panelGp1 = new global::System.Windows.Forms.Panel();
			this.btnGroup1 = new global::System.Windows.Forms.Button();
			this.cbxGroup1 = new global::System.Windows.Forms.CheckBox();
			this.panelGp0 = new global::System.Windows.Forms.Panel();
			this.btnGroup0 = new global::System.Windows.Forms.Button();
			this.cbxGroup0 = new global::System.Windows.Forms.CheckBox();
			this.panelWDT = new global::System.Windows.Forms.Panel();
			this.btnApplyKLV = new global::System.Windows.Forms.Button();
			this.btnApplyWDT = new global::System.Windows.Forms.Button();
			this.label7 = new global::System.Windows.Forms.Label();
			this.txtWDT = new global::System.Windows.Forms.TextBox();
			this.labelWDT = new global::System.Windows.Forms.Label();
			this.label9 = new global::System.Windows.Forms.Label();
			this.label8 = new global::System.Windows.Forms.Label();
			this.panelCh15 = new global::System.Windows.Forms.Panel();
			this.cbxInvert15 = new global::System.Windows.Forms.CheckBox();
			this.adamLight15 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT15 = new global::System.Windows.Forms.CheckBox();
			this.btnCh15 = new global::System.Windows.Forms.Button();
			this.btnApplyInvert = new global::System.Windows.Forms.Button();
			this.panelCh14 = new global::System.Windows.Forms.Panel();
			this.cbxInvert14 = new global::System.Windows.Forms.CheckBox();
			this.adamLight14 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT14 = new global::System.Windows.Forms.CheckBox();
			this.btnCh14 = new global::System.Windows.Forms.Button();
			this.panelCh13 = new global::System.Windows.Forms.Panel();
			this.cbxInvert13 = new global::System.Windows.Forms.CheckBox();
			this.adamLight13 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT13 = new global::System.Windows.Forms.CheckBox();
			this.btnCh13 = new global::System.Windows.Forms.Button();
			this.panelCh12 = new global::System.Windows.Forms.Panel();
			this.cbxInvert12 = new global::System.Windows.Forms.CheckBox();
			this.adamLight12 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT12 = new global::System.Windows.Forms.CheckBox();
			this.btnCh12 = new global::System.Windows.Forms.Button();
			this.panelCh11 = new global::System.Windows.Forms.Panel();
			this.cbxInvert11 = new global::System.Windows.Forms.CheckBox();
			this.adamLight11 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT11 = new global::System.Windows.Forms.CheckBox();
			this.btnCh11 = new global::System.Windows.Forms.Button();
			this.panelCh9 = new global::System.Windows.Forms.Panel();
			this.cbxInvert9 = new global::System.Windows.Forms.CheckBox();
			this.adamLight9 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT9 = new global::System.Windows.Forms.CheckBox();
			this.btnCh9 = new global::System.Windows.Forms.Button();
			this.panelCh8 = new global::System.Windows.Forms.Panel();
			this.cbxInvert8 = new global::System.Windows.Forms.CheckBox();
			this.adamLight8 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT8 = new global::System.Windows.Forms.CheckBox();
			this.btnCh8 = new global::System.Windows.Forms.Button();
			this.panelCh10 = new global::System.Windows.Forms.Panel();
			this.cbxInvert10 = new global::System.Windows.Forms.CheckBox();
			this.adamLight10 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT10 = new global::System.Windows.Forms.CheckBox();
			this.btnCh10 = new global::System.Windows.Forms.Button();
			this.panelCh7 = new global::System.Windows.Forms.Panel();
			this.cbxInvert7 = new global::System.Windows.Forms.CheckBox();
			this.adamLight7 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT7 = new global::System.Windows.Forms.CheckBox();
			this.btnCh7 = new global::System.Windows.Forms.Button();
			this.panelCh6 = new global::System.Windows.Forms.Panel();
			this.cbxInvert6 = new global::System.Windows.Forms.CheckBox();
			this.adamLight6 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT6 = new global::System.Windows.Forms.CheckBox();
			this.btnCh6 = new global::System.Windows.Forms.Button();
			this.panelCh5 = new global::System.Windows.Forms.Panel();
			this.cbxInvert5 = new global::System.Windows.Forms.CheckBox();
			this.adamLight5 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT5 = new global::System.Windows.Forms.CheckBox();
			this.btnCh5 = new global::System.Windows.Forms.Button();
			this.panelCh4 = new global::System.Windows.Forms.Panel();
			this.cbxInvert4 = new global::System.Windows.Forms.CheckBox();
			this.adamLight4 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT4 = new global::System.Windows.Forms.CheckBox();
			this.btnCh4 = new global::System.Windows.Forms.Button();
			this.panelCh3 = new global::System.Windows.Forms.Panel();
			this.cbxInvert3 = new global::System.Windows.Forms.CheckBox();
			this.adamLight3 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT3 = new global::System.Windows.Forms.CheckBox();
			this.btnCh3 = new global::System.Windows.Forms.Button();
			this.panelCh1 = new global::System.Windows.Forms.Panel();
			this.cbxInvert1 = new global::System.Windows.Forms.CheckBox();
			this.adamLight1 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT1 = new global::System.Windows.Forms.CheckBox();
			this.btnCh1 = new global::System.Windows.Forms.Button();
			this.panelCh0 = new global::System.Windows.Forms.Panel();
			this.cbxInvert0 = new global::System.Windows.Forms.CheckBox();
			this.adamLight0 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT0 = new global::System.Windows.Forms.CheckBox();
			this.btnCh0 = new global::System.Windows.Forms.Button();
			this.panelCh2 = new global::System.Windows.Forms.Panel();
			this.cbxInvert2 = new global::System.Windows.Forms.CheckBox();
			this.adamLight2 = new global::Advantech.Graph.AdamLight();
			this.cbxWDT2 = new global::System.Windows.Forms.CheckBox();
			this.btnCh2 = new global::System.Windows.Forms.Button();
			this.lblTitle = new global::System.Windows.Forms.Label();
			this.timer1 = new global::System.Windows.Forms.Timer(this.components);
			this.tabControlChannel.SuspendLayout();
			this.tabPageModule.SuspendLayout();
			this.gbxConfig.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
			this.tabPageDataArea.SuspendLayout();
			this.panelSource.SuspendLayout();
			this.panelGp7.SuspendLayout();
			this.panelGp6.SuspendLayout();
			this.panelGp5.SuspendLayout();
			this.panelGp4.SuspendLayout();
			this.panelGp3.SuspendLayout();
			this.panelGp2.SuspendLayout();
			this.panelGp1.SuspendLayout();
			this.panelGp0.SuspendLayout();
			this.panelWDT.SuspendLayout();
			this.panelCh15.SuspendLayout();
			this.panelCh14.SuspendLayout();
			this.panelCh13.SuspendLayout();
			this.panelCh12.SuspendLayout();
			this.panelCh11.SuspendLayout();
			this.panelCh9.SuspendLayout();
			this.panelCh8.SuspendLayout();
			this.panelCh10.SuspendLayout();
			this.panelCh7.SuspendLayout();
			this.panelCh6.SuspendLayout();
			this.panelCh5.SuspendLayout();
			this.panelCh4.SuspendLayout();
			this.panelCh3.SuspendLayout();
			this.panelCh1.SuspendLayout();
			this.panelCh0.SuspendLayout();
			this.panelCh2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlChannel
			// 
			this.tabControlChannel.Controls.Add(this.tabPageModule);
			this.tabControlChannel.Controls.Add(this.tabPageDataArea);
			this.tabControlChannel.Location = new global::System.Drawing.Point(8, 32);
			this.tabControlChannel.Name = "tabControlChannel";
			this.tabControlChannel.SelectedIndex = 0;
			this.tabControlChannel.Size = new global::System.Drawing.Size(692, 457);
			this.tabControlChannel.TabIndex = 0;
			this.tabControlChannel.SelectedIndexChanged += new global::System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
			// 
			// tabPageModule
			// 
			this.tabPageModule.Controls.Add(this.gbxConfig);
			this.tabPageModule.Controls.Add(this.btnFWUpdate);
			this.tabPageModule.Controls.Add(this.btnLocatModule);
			this.tabPageModule.Controls.Add(this.cbxCOMSetting);
			this.tabPageModule.Controls.Add(this.cbxProtocol);
			this.tabPageModule.Controls.Add(this.labelProtocol);
			this.tabPageModule.Controls.Add(this.btnApplyModule);
			this.tabPageModule.Controls.Add(this.numAddrDec);
			this.tabPageModule.Controls.Add(this.label6);
			this.tabPageModule.Controls.Add(this.txtAddrHex);
			this.tabPageModule.Controls.Add(this.label5);
			this.tabPageModule.Controls.Add(this.cbxBaud);
			this.tabPageModule.Controls.Add(this.label4);
			this.tabPageModule.Controls.Add(this.chkboxChecksum);
			this.tabPageModule.Controls.Add(this.label3);
			this.tabPageModule.Controls.Add(this.label2);
			this.tabPageModule.Controls.Add(this.txtVersion);
			this.tabPageModule.Controls.Add(this.label1);
			this.tabPageModule.Controls.Add(this.labelCOMSetting);
			this.tabPageModule.Location = new global::System.Drawing.Point(4, 23);
			this.tabPageModule.Name = "tabPageModule";
			this.tabPageModule.Size = new global::System.Drawing.Size(684, 430);
			this.tabPageModule.TabIndex = 0;
			this.tabPageModule.Text = "Module setting";
			// 
			// gbxConfig
			// 
			this.gbxConfig.Controls.Add(this.btnSave);
			this.gbxConfig.Controls.Add(this.btnLoad);
			this.gbxConfig.Location = new global::System.Drawing.Point(388, 112);
			this.gbxConfig.Name = "gbxConfig";
			this.gbxConfig.Size = new global::System.Drawing.Size(140, 103);
			this.gbxConfig.TabIndex = 29;
			this.gbxConfig.TabStop = false;
			this.gbxConfig.Text = "Save/Load Configuration";
			// 
			// btnSave
			// 
			this.btnSave.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnSave.Location = new global::System.Drawing.Point(10, 25);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new global::System.Drawing.Size(118, 27);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new global::System.EventHandler(this.btnSave_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnLoad.Location = new global::System.Drawing.Point(10, 61);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new global::System.Drawing.Size(118, 27);
			this.btnLoad.TabIndex = 12;
			this.btnLoad.Text = "Load";
			this.btnLoad.UseVisualStyleBackColor = false;
			this.btnLoad.Click += new global::System.EventHandler(this.btnLoad_Click);
			// 
			// btnFWUpdate
			// 
			this.btnFWUpdate.Enabled = false;
			this.btnFWUpdate.Location = new global::System.Drawing.Point(256, 112);
			this.btnFWUpdate.Name = "btnFWUpdate";
			this.btnFWUpdate.Size = new global::System.Drawing.Size(88, 24);
			this.btnFWUpdate.TabIndex = 6;
			this.btnFWUpdate.Text = "F/W Update";
			this.btnFWUpdate.Visible = false;
			this.btnFWUpdate.Click += new global::System.EventHandler(this.btnFWUpdate_Click);
			// 
			// btnLocatModule
			// 
			this.btnLocatModule.Location = new global::System.Drawing.Point(400, 64);
			this.btnLocatModule.Name = "btnLocatModule";
			this.btnLocatModule.Size = new global::System.Drawing.Size(128, 32);
			this.btnLocatModule.TabIndex = 10;
			this.btnLocatModule.Text = "Locate Module";
			this.btnLocatModule.Visible = false;
			this.btnLocatModule.Click += new global::System.EventHandler(this.btnLocatModule_Click);
			// 
			// cbxCOMSetting
			// 
			this.cbxCOMSetting.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCOMSetting.Enabled = false;
			this.cbxCOMSetting.Items.AddRange(new object[] {
            "None Parity, 8 Bits, 1 Stop",
            "Even Parity, 8 Bits, 1 Stop",
            "Odd Parity, 8 Bits, 1 Stop",
            "None Parity, 8 Bits, 2 Stop"});
			this.cbxCOMSetting.Location = new global::System.Drawing.Point(136, 176);
			this.cbxCOMSetting.Name = "cbxCOMSetting";
			this.cbxCOMSetting.Size = new global::System.Drawing.Size(208, 22);
			this.cbxCOMSetting.TabIndex = 8;
			this.cbxCOMSetting.Visible = false;
			// 
			// cbxProtocol
			// 
			this.cbxProtocol.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProtocol.Enabled = false;
			this.cbxProtocol.Location = new global::System.Drawing.Point(136, 144);
			this.cbxProtocol.Name = "cbxProtocol";
			this.cbxProtocol.Size = new global::System.Drawing.Size(208, 22);
			this.cbxProtocol.TabIndex = 7;
			this.cbxProtocol.Visible = false;
			// 
			// labelProtocol
			// 
			this.labelProtocol.Location = new global::System.Drawing.Point(16, 144);
			this.labelProtocol.Name = "labelProtocol";
			this.labelProtocol.Size = new global::System.Drawing.Size(112, 24);
			this.labelProtocol.TabIndex = 1;
			this.labelProtocol.Text = "Protocol:";
			this.labelProtocol.Visible = false;
			// 
			// btnApplyModule
			// 
			this.btnApplyModule.Location = new global::System.Drawing.Point(400, 16);
			this.btnApplyModule.Name = "btnApplyModule";
			this.btnApplyModule.Size = new global::System.Drawing.Size(128, 32);
			this.btnApplyModule.TabIndex = 9;
			this.btnApplyModule.Text = "Apply change";
			this.btnApplyModule.Click += new global::System.EventHandler(this.btnApplyModule_Click);
			// 
			// numAddrDec
			// 
			this.numAddrDec.Location = new global::System.Drawing.Point(224, 16);
			this.numAddrDec.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numAddrDec.Name = "numAddrDec";
			this.numAddrDec.Size = new global::System.Drawing.Size(48, 20);
			this.numAddrDec.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.Location = new global::System.Drawing.Point(184, 16);
			this.label6.Name = "label6";
			this.label6.Size = new global::System.Drawing.Size(32, 24);
			this.label6.TabIndex = 4;
			this.label6.Text = "Hex";
			// 
			// txtAddrHex
			// 
			this.txtAddrHex.Location = new global::System.Drawing.Point(136, 16);
			this.txtAddrHex.Name = "txtAddrHex";
			this.txtAddrHex.ReadOnly = true;
			this.txtAddrHex.Size = new global::System.Drawing.Size(40, 20);
			this.txtAddrHex.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.Location = new global::System.Drawing.Point(280, 16);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(32, 24);
			this.label5.TabIndex = 6;
			this.label5.Text = "Dec";
			// 
			// cbxBaud
			// 
			this.cbxBaud.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBaud.Enabled = false;
			this.cbxBaud.Location = new global::System.Drawing.Point(136, 48);
			this.cbxBaud.Name = "cbxBaud";
			this.cbxBaud.Size = new global::System.Drawing.Size(208, 22);
			this.cbxBaud.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.Location = new global::System.Drawing.Point(16, 80);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(112, 24);
			this.label4.TabIndex = 8;
			this.label4.Text = "Checksum:";
			// 
			// chkboxChecksum
			// 
			this.chkboxChecksum.Enabled = false;
			this.chkboxChecksum.Location = new global::System.Drawing.Point(136, 80);
			this.chkboxChecksum.Name = "chkboxChecksum";
			this.chkboxChecksum.Size = new global::System.Drawing.Size(112, 24);
			this.chkboxChecksum.TabIndex = 4;
			this.chkboxChecksum.Text = "Enabled";
			// 
			// label3
			// 
			this.label3.Location = new global::System.Drawing.Point(16, 48);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(112, 24);
			this.label3.TabIndex = 10;
			this.label3.Text = "Baudrate:";
			// 
			// label2
			// 
			this.label2.Location = new global::System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(112, 24);
			this.label2.TabIndex = 11;
			this.label2.Text = "Address:";
			// 
			// txtVersion
			// 
			this.txtVersion.Location = new global::System.Drawing.Point(136, 112);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.ReadOnly = true;
			this.txtVersion.Size = new global::System.Drawing.Size(112, 20);
			this.txtVersion.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Location = new global::System.Drawing.Point(16, 112);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(112, 24);
			this.label1.TabIndex = 13;
			this.label1.Text = "Firmware version:";
			// 
			// labelCOMSetting
			// 
			this.labelCOMSetting.Location = new global::System.Drawing.Point(16, 176);
			this.labelCOMSetting.Name = "labelCOMSetting";
			this.labelCOMSetting.Size = new global::System.Drawing.Size(112, 39);
			this.labelCOMSetting.TabIndex = 1;
			this.labelCOMSetting.Text = "Device Com Setting:";
			this.labelCOMSetting.Visible = false;
			// 
			// tabPageDataArea
			// 
			this.tabPageDataArea.Controls.Add(this.panelSource);
			this.tabPageDataArea.Controls.Add(this.btnApplyGroup);
			this.tabPageDataArea.Controls.Add(this.panelGp7);
			this.tabPageDataArea.Controls.Add(this.panelGp6);
			this.tabPageDataArea.Controls.Add(this.panelGp5);
			this.tabPageDataArea.Controls.Add(this.panelGp4);
			this.tabPageDataArea.Controls.Add(this.panelGp3);
			this.tabPageDataArea.Controls.Add(this.panelGp2);
			this.tabPageDataArea.Controls.Add(this.panelGp1);
			this.tabPageDataArea.Controls.Add(this.panelGp0);
			this.tabPageDataArea.Controls.Add(this.panelWDT);
			this.tabPageDataArea.Controls.Add(this.panelCh15);
			this.tabPageDataArea.Controls.Add(this.btnApplyInvert);
			this.tabPageDataArea.Controls.Add(this.panelCh14);
			this.tabPageDataArea.Controls.Add(this.panelCh13);
			this.tabPageDataArea.Controls.Add(this.panelCh12);
			this.tabPageDataArea.Controls.Add(this.panelCh11);
			this.tabPageDataArea.Controls.Add(this.panelCh9);
			this.tabPageDataArea.Controls.Add(this.panelCh8);
			this.tabPageDataArea.Controls.Add(this.panelCh10);
			this.tabPageDataArea.Controls.Add(this.panelCh7);
			this.tabPageDataArea.Controls.Add(this.panelCh6);
			this.tabPageDataArea.Controls.Add(this.panelCh5);
			this.tabPageDataArea.Controls.Add(this.panelCh4);
			this.tabPageDataArea.Controls.Add(this.panelCh3);
			this.tabPageDataArea.Controls.Add(this.panelCh1);
			this.tabPageDataArea.Controls.Add(this.panelCh0);
			this.tabPageDataArea.Controls.Add(this.panelCh2);
			this.tabPageDataArea.Location = new global::System.Drawing.Point(4, 23);
			this.tabPageDataArea.Name = "tabPageDataArea";
			this.tabPageDataArea.Size = new global::System.Drawing.Size(684, 430);
			this.tabPageDataArea.TabIndex = 1;
			this.tabPageDataArea.Text = "Data area";
			this.tabPageDataArea.Visible = false;
			// 
			// panelSource
			// 
			this.panelSource.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelSource.Controls.Add(this.txtSource);
			this.panelSource.Controls.Add(this.label10);
			this.panelSource.Location = new global::System.Drawing.Point(16, 396);
			this.panelSource.Name = "panelSource";
			this.panelSource.Size = new global::System.Drawing.Size(534, 32);
			this.panelSource.TabIndex = 61;
			this.panelSource.Visible = false;
			// 
			// txtSource
			// 
			this.txtSource.Font = new global::System.Drawing.Font("Arial", 8.0f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.txtSource.Location = new global::System.Drawing.Point(134, 5);
			this.txtSource.Name = "txtSource";
			this.txtSource.ReadOnly = true;
			this.txtSource.Size = new global::System.Drawing.Size(392, 20);
			this.txtSource.TabIndex = 39;
			// 
			// label10
			// 
			this.label10.Font = new global::System.Drawing.Font("Arial", 9.0f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label10.Location = new global::System.Drawing.Point(5, 4);
			this.label10.Name = "label10";
			this.label10.Size = new global::System.Drawing.Size(123, 24);
			this.label10.TabIndex = 1;
			this.label10.Text = "DO diagnostic status:";
			this.label10.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnApplyGroup
			// 
			this.btnApplyGroup.Location = new global::System.Drawing.Point(556, 280);
			this.btnApplyGroup.Name = "btnApplyGroup";
			this.btnApplyGroup.Size = new global::System.Drawing.Size(108, 24);
			this.btnApplyGroup.TabIndex = 61;
			this.btnApplyGroup.Text = "Apply Grouping";
			this.btnApplyGroup.Visible = false;
			this.btnApplyGroup.Click += new global::System.EventHandler(this.btnApplyGroup_Click);
			// 
			// panelGp7
			// 
			this.panelGp7.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelGp7.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelGp7.Controls.Add(this.btnGroup7);
			this.panelGp7.Controls.Add(this.cbxGroup7);
			this.panelGp7.Location = new global::System.Drawing.Point(580, 200);
			this.panelGp7.Name = "panelGp7";
			this.panelGp7.Size = new global::System.Drawing.Size(84, 64);
			this.panelGp7.TabIndex = 69;
			this.panelGp7.Visible = false;
			// 
			// btnGroup7
			// 
			this.btnGroup7.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnGroup7.Location = new global::System.Drawing.Point(14, 35);
			this.btnGroup7.Name = "btnGroup7";
			this.btnGroup7.Size = new global::System.Drawing.Size(56, 24);
			this.btnGroup7.TabIndex = 13;
			this.btnGroup7.Text = "DIO";
			this.btnGroup7.UseVisualStyleBackColor = false;
			this.btnGroup7.Click += new global::System.EventHandler(this.btnGroup_Click);
			// 
			// cbxGroup7
			// 
			this.cbxGroup7.Location = new global::System.Drawing.Point(2, 4);
			this.cbxGroup7.Name = "cbxGroup7";
			this.cbxGroup7.Size = new global::System.Drawing.Size(77, 24);
			this.cbxGroup7.TabIndex = 0;
			this.cbxGroup7.Text = "Grouping";
			this.cbxGroup7.UseVisualStyleBackColor = true;
			// 
			// panelGp6
			// 
			this.panelGp6.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelGp6.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelGp6.Controls.Add(this.btnGroup6);
			this.panelGp6.Controls.Add(this.cbxGroup6);
			this.panelGp6.Location = new global::System.Drawing.Point(580, 136);
			this.panelGp6.Name = "panelGp6";
			this.panelGp6.Size = new global::System.Drawing.Size(84, 64);
			this.panelGp6.TabIndex = 68;
			this.panelGp6.Visible = false;
			// 
			// btnGroup6
			// 
			this.btnGroup6.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnGroup6.Location = new global::System.Drawing.Point(14, 35);
			this.btnGroup6.Name = "btnGroup6";
			this.btnGroup6.Size = new global::System.Drawing.Size(56, 24);
			this.btnGroup6.TabIndex = 13;
			this.btnGroup6.Text = "DIO";
			this.btnGroup6.UseVisualStyleBackColor = false;
			this.btnGroup6.Click += new global::System.EventHandler(this.btnGroup_Click);
			// 
			// cbxGroup6
			// 
			this.cbxGroup6.Location = new global::System.Drawing.Point(2, 4);
			this.cbxGroup6.Name = "cbxGroup6";
			this.cbxGroup6.Size = new global::System.Drawing.Size(77, 24);
			this.cbxGroup6.TabIndex = 0;
			this.cbxGroup6.Text = "Grouping";
			this.cbxGroup6.UseVisualStyleBackColor = true;
			// 
			// panelGp5
			// 
			this.panelGp5.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelGp5.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelGp5.Controls.Add(this.btnGroup5);
			this.panelGp5.Controls.Add(this.cbxGroup5);
			this.panelGp5.Location = new global::System.Drawing.Point(580, 72);
			this.panelGp5.Name = "panelGp5";
			this.panelGp5.Size = new global::System.Drawing.Size(84, 64);
			this.panelGp5.TabIndex = 67;
			this.panelGp5.Visible = false;
			// 
			// btnGroup5
			// 
			this.btnGroup5.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnGroup5.Location = new global::System.Drawing.Point(14, 35);
			this.btnGroup5.Name = "btnGroup5";
			this.btnGroup5.Size = new global::System.Drawing.Size(56, 24);
			this.btnGroup5.TabIndex = 13;
			this.btnGroup5.Text = "DIO";
			this.btnGroup5.UseVisualStyleBackColor = false;
			this.btnGroup5.Click += new global::System.EventHandler(this.btnGroup_Click);
			// 
			// cbxGroup5
			// 
			this.cbxGroup5.Location = new global::System.Drawing.Point(2, 4);
			this.cbxGroup5.Name = "cbxGroup5";
			this.cbxGroup5.Size = new global::System.Drawing.Size(77, 24);
			this.cbxGroup5.TabIndex = 0;
			this.cbxGroup5.Text = "Grouping";
			this.cbxGroup5.UseVisualStyleBackColor = true;
			// 
			// panelGp4
			// 
			this.panelGp4.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelGp4.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelGp4.Controls.Add(this.btnGroup4);
			this.panelGp4.Controls.Add(this.cbxGroup4);
			this.panelGp4.Location = new global::System.Drawing.Point(580, 8);
			this.panelGp4.Name = "panelGp4";
			this.panelGp4.Size = new global::System.Drawing.Size(84, 64);
			this.panelGp4.TabIndex = 66;
			this.panelGp4.Visible = false;
			// 
			// btnGroup4
			// 
			this.btnGroup4.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnGroup4.Location = new global::System.Drawing.Point(14, 35);
			this.btnGroup4.Name = "btnGroup4";
			this.btnGroup4.Size = new global::System.Drawing.Size(56, 24);
			this.btnGroup4.TabIndex = 13;
			this.btnGroup4.Text = "DIO";
			this.btnGroup4.UseVisualStyleBackColor = false;
			this.btnGroup4.Click += new global::System.EventHandler(this.btnGroup_Click);
			// 
			// cbxGroup4
			// 
			this.cbxGroup4.Location = new global::System.Drawing.Point(2, 4);
			this.cbxGroup4.Name = "cbxGroup4";
			this.cbxGroup4.Size = new global::System.Drawing.Size(77, 24);
			this.cbxGroup4.TabIndex = 0;
			this.cbxGroup4.Text = "Grouping";
			this.cbxGroup4.UseVisualStyleBackColor = true;
			// 
			// panelGp3
			// 
			this.panelGp3.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelGp3.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelGp3.Controls.Add(this.btnGroup3);
			this.panelGp3.Controls.Add(this.cbxGroup3);
			this.panelGp3.Location = new global::System.Drawing.Point(254, 200);
			this.panelGp3.Name = "panelGp3";
			this.panelGp3.Size = new global::System.Drawing.Size(84, 64);
			this.panelGp3.TabIndex = 65;
			this.panelGp3.Visible = false;
			// 
			// btnGroup3
			// 
			this.btnGroup3.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnGroup3.Location = new global::System.Drawing.Point(14, 35);
			this.btnGroup3.Name = "btnGroup3";
			this.btnGroup3.Size = new global::System.Drawing.Size(56, 24);
			this.btnGroup3.TabIndex = 13;
			this.btnGroup3.Text = "DIO";
			this.btnGroup3.UseVisualStyleBackColor = false;
			this.btnGroup3.Click += new global::System.EventHandler(this.btnGroup_Click);
			// 
			// cbxGroup3
			// 
			this.cbxGroup3.Location = new global::System.Drawing.Point(2, 4);
			this.cbxGroup3.Name = "cbxGroup3";
			this.cbxGroup3.Size = new global::System.Drawing.Size(77, 24);
			this.cbxGroup3.TabIndex = 0;
			this.cbxGroup3.Text = "Grouping";
			this.cbxGroup3.UseVisualStyleBackColor = true;
			// 
			// panelGp2
			// 
			this.panelGp2.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelGp2.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelGp2.Controls.Add(this.btnGroup2);
			this.panelGp2.Controls.Add(this.cbxGroup2);
			this.panelGp2.Location = new global::System.Drawing.Point(254, 136);
			this.panelGp2.Name = "panelGp2";
			this.panelGp2.Size = new global::System.Drawing.Size(84, 64);
			this.panelGp2.TabIndex = 64;
			this.panelGp2.Visible = false;
			// 
			// btnGroup2
			// 
			this.btnGroup2.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnGroup2.Location = new global::System.Drawing.Point(14, 35);
			this.btnGroup2.Name = "btnGroup2";
			this.btnGroup2.Size = new global::System.Drawing.Size(56, 24);
			this.btnGroup2.TabIndex = 13;
			this.btnGroup2.Text = "DIO";
			this.btnGroup2.UseVisualStyleBackColor = false;
			this.btnGroup2.Click += new global::System.EventHandler(this.btnGroup_Click);
			// 
			// cbxGroup2
			// 
			this.cbxGroup2.Location = new global::System.Drawing.Point(2, 4);
			this.cbxGroup2.Name = "cbxGroup2";
			this.cbxGroup2.Size = new global::System.Drawing.Size(77, 24);
			this.cbxGroup2.TabIndex = 0;
			this.cbxGroup2.Text = "Grouping";
			this.cbxGroup2.UseVisualStyleBackColor = true;
			// 
			// panelGp1
			// 
			this.panelGp1.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelGp1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelGp1.Controls.Add(this.btnGroup1);
			this.panelGp1.Controls.Add(this.cbxGroup1);
			this.panelGp1.Location = new global::System.Drawing.Point(254, 72);
			this.panelGp1.Name = "panelGp1";
			this.panelGp1.Size = new global::System.Drawing.Size(84, 64);
			this.panelGp1.TabIndex = 63;
			this.panelGp1.Visible = false;
			// 
			// btnGroup1
			// 
			this.btnGroup1.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnGroup1.Location = new global::System.Drawing.Point(14, 35);
			this.btnGroup1.Name = "btnGroup1";
			this.btnGroup1.Size = new global::System.Drawing.Size(56, 24);
			this.btnGroup1.TabIndex = 13;
			this.btnGroup1.Text = "DIO";
			this.btnGroup1.UseVisualStyleBackColor = false;
			this.btnGroup1.Click += new global::System.EventHandler(this.btnGroup_Click);
			// 
			// cbxGroup1
			// 
			this.cbxGroup1.Location = new global::System.Drawing.Point(2, 4);
			this.cbxGroup1.Name = "cbxGroup1";
			this.cbxGroup1.Size = new global::System.Drawing.Size(77, 24);
			this.cbxGroup1.TabIndex = 0;
			this.cbxGroup1.Text = "Grouping";
			this.cbxGroup1.UseVisualStyleBackColor = true;
			// 
			// panelGp0
			// 
			this.panelGp0.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelGp0.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelGp0.Controls.Add(this.btnGroup0);
			this.panelGp0.Controls.Add(this.cbxGroup0);
			this.panelGp0.Location = new global::System.Drawing.Point(254, 8);
			this.panelGp0.Name = "panelGp0";
			this.panelGp0.Size = new global::System.Drawing.Size(84, 64);
			this.panelGp0.TabIndex = 62;
			this.panelGp0.Visible = false;
			// 
			// btnGroup0
			// 
			this.btnGroup0.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnGroup0.Location = new global::System.Drawing.Point(14, 35);
			this.btnGroup0.Name = "btnGroup0";
			this.btnGroup0.Size = new global::System.Drawing.Size(56, 24);
			this.btnGroup0.TabIndex = 12;
			this.btnGroup0.Text = "DIO";
			this.btnGroup0.UseVisualStyleBackColor = false;
			this.btnGroup0.Click += new global::System.EventHandler(this.btnGroup_Click);
			// 
			// cbxGroup0
			// 
			this.cbxGroup0.Location = new global::System.Drawing.Point(2, 4);
			this.cbxGroup0.Name = "cbxGroup0";
			this.cbxGroup0.Size = new global::System.Drawing.Size(77, 24);
			this.cbxGroup0.TabIndex = 0;
			this.cbxGroup0.Text = "Grouping";
			this.cbxGroup0.UseVisualStyleBackColor = true;
			// 
			// panelWDT
			// 
			this.panelWDT.Controls.Add(this.btnApplyKLV);
			this.panelWDT.Controls.Add(this.btnApplyWDT);
			this.panelWDT.Controls.Add(this.label7);
			this.panelWDT.Controls.Add(this.txtWDT);
			this.panelWDT.Controls.Add(this.labelWDT);
			this.panelWDT.Controls.Add(this.label9);
			this.panelWDT.Controls.Add(this.label8);
			this.panelWDT.Location = new global::System.Drawing.Point(16, 272);
			this.panelWDT.Name = "panelWDT";
			this.panelWDT.Size = new global::System.Drawing.Size(534, 118);
			this.panelWDT.TabIndex = 1;
			this.panelWDT.Visible = false;
			// 
			// btnApplyKLV
			// 
			this.btnApplyKLV.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btnApplyKLV.Location = new global::System.Drawing.Point(418, 38);
			this.btnApplyKLV.Name = "btnApplyKLV";
			this.btnApplyKLV.Size = new global::System.Drawing.Size(108, 24);
			this.btnApplyKLV.TabIndex = 60;
			this.btnApplyKLV.Text = "Apply KLV";
			this.btnApplyKLV.Visible = false;
			this.btnApplyKLV.Click += new global::System.EventHandler(this.btnApplyKLV_Click);
			// 
			// btnApplyWDT
			// 
			this.btnApplyWDT.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btnApplyWDT.Location = new global::System.Drawing.Point(418, 8);
			this.btnApplyWDT.Name = "btnApplyWDT";
			this.btnApplyWDT.Size = new global::System.Drawing.Size(108, 24);
			this.btnApplyWDT.TabIndex = 60;
			this.btnApplyWDT.Text = "Apply FSV(WDT)";
			this.btnApplyWDT.Click += new global::System.EventHandler(this.btnApplyWDT_Click);
			// 
			// label7
			// 
			this.label7.Location = new global::System.Drawing.Point(198, 8);
			this.label7.Name = "label7";
			this.label7.Size = new global::System.Drawing.Size(112, 24);
			this.label7.TabIndex = 0;
			this.label7.Text = "Sec (0.0~6553.5)";
			this.label7.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtWDT
			// 
			this.txtWDT.Location = new global::System.Drawing.Point(128, 8);
			this.txtWDT.MaxLength = 6;
			this.txtWDT.Name = "txtWDT";
			this.txtWDT.Size = new global::System.Drawing.Size(64, 20);
			this.txtWDT.TabIndex = 59;
			this.txtWDT.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// labelWDT
			// 
			this.labelWDT.Location = new global::System.Drawing.Point(8, 8);
			this.labelWDT.Name = "labelWDT";
			this.labelWDT.Size = new global::System.Drawing.Size(104, 24);
			this.labelWDT.TabIndex = 2;
			this.labelWDT.Text = "WDT timeout:";
			this.labelWDT.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.Location = new global::System.Drawing.Point(8, 32);
			this.label9.Name = "label9";
			this.label9.Size = new global::System.Drawing.Size(400, 24);
			this.label9.TabIndex = 23;
			this.label9.Text = "WDT disable: WDT timeout = 0 sec";
			this.label9.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new global::System.Drawing.Point(8, 59);
			this.label8.Name = "label8";
			this.label8.Size = new global::System.Drawing.Size(406, 56);
			this.label8.TabIndex = 23;
			this.label8.Text = resources.GetString("label8.Text");
			this.label8.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelCh15
			// 
			this.panelCh15.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh15.Controls.Add(this.cbxInvert15);
			this.panelCh15.Controls.Add(this.adamLight15);
			this.panelCh15.Controls.Add(this.cbxWDT15);
			this.panelCh15.Controls.Add(this.btnCh15);
			this.panelCh15.Location = new global::System.Drawing.Point(342, 232);
			this.panelCh15.Name = "panelCh15";
			this.panelCh15.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh15.TabIndex = 2;
			// 
			// cbxInvert15
			// 
			this.cbxInvert15.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert15.Name = "cbxInvert15";
			this.cbxInvert15.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert15.TabIndex = 58;
			this.cbxInvert15.Text = "Invert";
			this.cbxInvert15.Visible = false;
			// 
			// adamLight15
			// 
			this.adamLight15.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight15.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight15.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight15.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight15.Name = "adamLight15";
			this.adamLight15.Registration = "";
			this.adamLight15.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight15.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight15.TabIndex = 1;
			this.adamLight15.Value = false;
			// 
			// cbxWDT15
			// 
			this.cbxWDT15.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT15.Name = "cbxWDT15";
			this.cbxWDT15.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT15.TabIndex = 42;
			this.cbxWDT15.Text = "FSV";
			// 
			// btnCh15
			// 
			this.btnCh15.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh15.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh15.Name = "btnCh15";
			this.btnCh15.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh15.TabIndex = 26;
			this.btnCh15.Text = "DIO";
			this.btnCh15.UseVisualStyleBackColor = false;
			this.btnCh15.Click += new global::System.EventHandler(this.btnCh15_Click);
			// 
			// btnApplyInvert
			// 
			this.btnApplyInvert.Location = new global::System.Drawing.Point(404, 276);
			this.btnApplyInvert.Name = "btnApplyInvert";
			this.btnApplyInvert.Size = new global::System.Drawing.Size(108, 24);
			this.btnApplyInvert.TabIndex = 61;
			this.btnApplyInvert.Text = "Apply Invert";
			this.btnApplyInvert.Visible = false;
			this.btnApplyInvert.Click += new global::System.EventHandler(this.btnApplyInvert_Click);
			// 
			// panelCh14
			// 
			this.panelCh14.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh14.Controls.Add(this.cbxInvert14);
			this.panelCh14.Controls.Add(this.adamLight14);
			this.panelCh14.Controls.Add(this.cbxWDT14);
			this.panelCh14.Controls.Add(this.btnCh14);
			this.panelCh14.Location = new global::System.Drawing.Point(342, 200);
			this.panelCh14.Name = "panelCh14";
			this.panelCh14.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh14.TabIndex = 3;
			// 
			// cbxInvert14
			// 
			this.cbxInvert14.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert14.Name = "cbxInvert14";
			this.cbxInvert14.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert14.TabIndex = 57;
			this.cbxInvert14.Text = "Invert";
			this.cbxInvert14.Visible = false;
			// 
			// adamLight14
			// 
			this.adamLight14.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight14.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight14.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight14.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight14.Name = "adamLight14";
			this.adamLight14.Registration = "";
			this.adamLight14.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight14.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight14.TabIndex = 1;
			this.adamLight14.Value = false;
			// 
			// cbxWDT14
			// 
			this.cbxWDT14.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT14.Name = "cbxWDT14";
			this.cbxWDT14.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT14.TabIndex = 41;
			this.cbxWDT14.Text = "FSV";
			// 
			// btnCh14
			// 
			this.btnCh14.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh14.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh14.Name = "btnCh14";
			this.btnCh14.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh14.TabIndex = 25;
			this.btnCh14.Text = "DIO";
			this.btnCh14.UseVisualStyleBackColor = false;
			this.btnCh14.Click += new global::System.EventHandler(this.btnCh14_Click);
			// 
			// panelCh13
			// 
			this.panelCh13.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh13.Controls.Add(this.cbxInvert13);
			this.panelCh13.Controls.Add(this.adamLight13);
			this.panelCh13.Controls.Add(this.cbxWDT13);
			this.panelCh13.Controls.Add(this.btnCh13);
			this.panelCh13.Location = new global::System.Drawing.Point(342, 168);
			this.panelCh13.Name = "panelCh13";
			this.panelCh13.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh13.TabIndex = 4;
			// 
			// cbxInvert13
			// 
			this.cbxInvert13.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert13.Name = "cbxInvert13";
			this.cbxInvert13.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert13.TabIndex = 56;
			this.cbxInvert13.Text = "Invert";
			this.cbxInvert13.Visible = false;
			// 
			// adamLight13
			// 
			this.adamLight13.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight13.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight13.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight13.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight13.Name = "adamLight13";
			this.adamLight13.Registration = "";
			this.adamLight13.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight13.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight13.TabIndex = 1;
			this.adamLight13.Value = false;
			// 
			// cbxWDT13
			// 
			this.cbxWDT13.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT13.Name = "cbxWDT13";
			this.cbxWDT13.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT13.TabIndex = 40;
			this.cbxWDT13.Text = "FSV";
			// 
			// btnCh13
			// 
			this.btnCh13.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh13.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh13.Name = "btnCh13";
			this.btnCh13.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh13.TabIndex = 24;
			this.btnCh13.Text = "DIO";
			this.btnCh13.UseVisualStyleBackColor = false;
			this.btnCh13.Click += new global::System.EventHandler(this.btnCh13_Click);
			// 
			// panelCh12
			// 
			this.panelCh12.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh12.Controls.Add(this.cbxInvert12);
			this.panelCh12.Controls.Add(this.adamLight12);
			this.panelCh12.Controls.Add(this.cbxWDT12);
			this.panelCh12.Controls.Add(this.btnCh12);
			this.panelCh12.Location = new global::System.Drawing.Point(342, 136);
			this.panelCh12.Name = "panelCh12";
			this.panelCh12.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh12.TabIndex = 5;
			// 
			// cbxInvert12
			// 
			this.cbxInvert12.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert12.Name = "cbxInvert12";
			this.cbxInvert12.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert12.TabIndex = 55;
			this.cbxInvert12.Text = "Invert";
			this.cbxInvert12.Visible = false;
			// 
			// adamLight12
			// 
			this.adamLight12.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight12.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight12.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight12.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight12.Name = "adamLight12";
			this.adamLight12.Registration = "";
			this.adamLight12.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight12.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight12.TabIndex = 1;
			this.adamLight12.Value = false;
			// 
			// cbxWDT12
			// 
			this.cbxWDT12.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT12.Name = "cbxWDT12";
			this.cbxWDT12.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT12.TabIndex = 39;
			this.cbxWDT12.Text = "FSV";
			// 
			// btnCh12
			// 
			this.btnCh12.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh12.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh12.Name = "btnCh12";
			this.btnCh12.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh12.TabIndex = 23;
			this.btnCh12.Text = "DIO";
			this.btnCh12.UseVisualStyleBackColor = false;
			this.btnCh12.Click += new global::System.EventHandler(this.btnCh12_Click);
			// 
			// panelCh11
			// 
			this.panelCh11.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh11.Controls.Add(this.cbxInvert11);
			this.panelCh11.Controls.Add(this.adamLight11);
			this.panelCh11.Controls.Add(this.cbxWDT11);
			this.panelCh11.Controls.Add(this.btnCh11);
			this.panelCh11.Location = new global::System.Drawing.Point(342, 104);
			this.panelCh11.Name = "panelCh11";
			this.panelCh11.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh11.TabIndex = 6;
			// 
			// cbxInvert11
			// 
			this.cbxInvert11.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert11.Name = "cbxInvert11";
			this.cbxInvert11.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert11.TabIndex = 54;
			this.cbxInvert11.Text = "Invert";
			this.cbxInvert11.Visible = false;
			// 
			// adamLight11
			// 
			this.adamLight11.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight11.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight11.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight11.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight11.Name = "adamLight11";
			this.adamLight11.Registration = "";
			this.adamLight11.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight11.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight11.TabIndex = 1;
			this.adamLight11.Value = false;
			// 
			// cbxWDT11
			// 
			this.cbxWDT11.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT11.Name = "cbxWDT11";
			this.cbxWDT11.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT11.TabIndex = 38;
			this.cbxWDT11.Text = "FSV";
			// 
			// btnCh11
			// 
			this.btnCh11.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh11.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh11.Name = "btnCh11";
			this.btnCh11.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh11.TabIndex = 22;
			this.btnCh11.Text = "DIO";
			this.btnCh11.UseVisualStyleBackColor = false;
			this.btnCh11.Click += new global::System.EventHandler(this.btnCh11_Click);
			// 
			// panelCh9
			// 
			this.panelCh9.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh9.Controls.Add(this.cbxInvert9);
			this.panelCh9.Controls.Add(this.adamLight9);
			this.panelCh9.Controls.Add(this.cbxWDT9);
			this.panelCh9.Controls.Add(this.btnCh9);
			this.panelCh9.Location = new global::System.Drawing.Point(342, 40);
			this.panelCh9.Name = "panelCh9";
			this.panelCh9.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh9.TabIndex = 7;
			// 
			// cbxInvert9
			// 
			this.cbxInvert9.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert9.Name = "cbxInvert9";
			this.cbxInvert9.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert9.TabIndex = 52;
			this.cbxInvert9.Text = "Invert";
			this.cbxInvert9.Visible = false;
			// 
			// adamLight9
			// 
			this.adamLight9.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight9.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight9.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight9.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight9.Name = "adamLight9";
			this.adamLight9.Registration = "";
			this.adamLight9.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight9.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight9.TabIndex = 1;
			this.adamLight9.Value = false;
			// 
			// cbxWDT9
			// 
			this.cbxWDT9.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT9.Name = "cbxWDT9";
			this.cbxWDT9.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT9.TabIndex = 36;
			this.cbxWDT9.Text = "FSV";
			// 
			// btnCh9
			// 
			this.btnCh9.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh9.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh9.Name = "btnCh9";
			this.btnCh9.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh9.TabIndex = 20;
			this.btnCh9.Text = "DIO";
			this.btnCh9.UseVisualStyleBackColor = false;
			this.btnCh9.Click += new global::System.EventHandler(this.btnCh9_Click);
			// 
			// panelCh8
			// 
			this.panelCh8.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh8.Controls.Add(this.cbxInvert8);
			this.panelCh8.Controls.Add(this.adamLight8);
			this.panelCh8.Controls.Add(this.cbxWDT8);
			this.panelCh8.Controls.Add(this.btnCh8);
			this.panelCh8.Location = new global::System.Drawing.Point(342, 8);
			this.panelCh8.Name = "panelCh8";
			this.panelCh8.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh8.TabIndex = 8;
			// 
			// cbxInvert8
			// 
			this.cbxInvert8.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert8.Name = "cbxInvert8";
			this.cbxInvert8.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert8.TabIndex = 51;
			this.cbxInvert8.Text = "Invert";
			this.cbxInvert8.Visible = false;
			// 
			// adamLight8
			// 
			this.adamLight8.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight8.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight8.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight8.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight8.Name = "adamLight8";
			this.adamLight8.Registration = "";
			this.adamLight8.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight8.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight8.TabIndex = 1;
			this.adamLight8.Value = false;
			// 
			// cbxWDT8
			// 
			this.cbxWDT8.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT8.Name = "cbxWDT8";
			this.cbxWDT8.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT8.TabIndex = 35;
			this.cbxWDT8.Text = "FSV";
			// 
			// btnCh8
			// 
			this.btnCh8.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh8.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh8.Name = "btnCh8";
			this.btnCh8.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh8.TabIndex = 19;
			this.btnCh8.Text = "DIO";
			this.btnCh8.UseVisualStyleBackColor = false;
			this.btnCh8.Click += new global::System.EventHandler(this.btnCh8_Click);
			// 
			// panelCh10
			// 
			this.panelCh10.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh10.Controls.Add(this.cbxInvert10);
			this.panelCh10.Controls.Add(this.adamLight10);
			this.panelCh10.Controls.Add(this.cbxWDT10);
			this.panelCh10.Controls.Add(this.btnCh10);
			this.panelCh10.Location = new global::System.Drawing.Point(342, 72);
			this.panelCh10.Name = "panelCh10";
			this.panelCh10.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh10.TabIndex = 9;
			// 
			// cbxInvert10
			// 
			this.cbxInvert10.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert10.Name = "cbxInvert10";
			this.cbxInvert10.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert10.TabIndex = 53;
			this.cbxInvert10.Text = "Invert";
			this.cbxInvert10.Visible = false;
			// 
			// adamLight10
			// 
			this.adamLight10.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight10.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight10.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight10.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight10.Name = "adamLight10";
			this.adamLight10.Registration = "";
			this.adamLight10.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight10.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight10.TabIndex = 1;
			this.adamLight10.Value = false;
			// 
			// cbxWDT10
			// 
			this.cbxWDT10.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT10.Name = "cbxWDT10";
			this.cbxWDT10.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT10.TabIndex = 37;
			this.cbxWDT10.Text = "FSV";
			// 
			// btnCh10
			// 
			this.btnCh10.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh10.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh10.Name = "btnCh10";
			this.btnCh10.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh10.TabIndex = 21;
			this.btnCh10.Text = "DIO";
			this.btnCh10.UseVisualStyleBackColor = false;
			this.btnCh10.Click += new global::System.EventHandler(this.btnCh10_Click);
			// 
			// panelCh7
			// 
			this.panelCh7.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh7.Controls.Add(this.cbxInvert7);
			this.panelCh7.Controls.Add(this.adamLight7);
			this.panelCh7.Controls.Add(this.cbxWDT7);
			this.panelCh7.Controls.Add(this.btnCh7);
			this.panelCh7.Location = new global::System.Drawing.Point(16, 232);
			this.panelCh7.Name = "panelCh7";
			this.panelCh7.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh7.TabIndex = 10;
			// 
			// cbxInvert7
			// 
			this.cbxInvert7.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert7.Name = "cbxInvert7";
			this.cbxInvert7.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert7.TabIndex = 50;
			this.cbxInvert7.Text = "Invert";
			this.cbxInvert7.Visible = false;
			// 
			// adamLight7
			// 
			this.adamLight7.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight7.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight7.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight7.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight7.Name = "adamLight7";
			this.adamLight7.Registration = "";
			this.adamLight7.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight7.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight7.TabIndex = 1;
			this.adamLight7.Value = false;
			// 
			// cbxWDT7
			// 
			this.cbxWDT7.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT7.Name = "cbxWDT7";
			this.cbxWDT7.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT7.TabIndex = 34;
			this.cbxWDT7.Text = "FSV";
			// 
			// btnCh7
			// 
			this.btnCh7.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh7.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh7.Name = "btnCh7";
			this.btnCh7.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh7.TabIndex = 18;
			this.btnCh7.Text = "DIO";
			this.btnCh7.UseVisualStyleBackColor = false;
			this.btnCh7.Click += new global::System.EventHandler(this.btnCh7_Click);
			// 
			// panelCh6
			// 
			this.panelCh6.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh6.Controls.Add(this.cbxInvert6);
			this.panelCh6.Controls.Add(this.adamLight6);
			this.panelCh6.Controls.Add(this.cbxWDT6);
			this.panelCh6.Controls.Add(this.btnCh6);
			this.panelCh6.Location = new global::System.Drawing.Point(16, 200);
			this.panelCh6.Name = "panelCh6";
			this.panelCh6.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh6.TabIndex = 11;
			// 
			// cbxInvert6
			// 
			this.cbxInvert6.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert6.Name = "cbxInvert6";
			this.cbxInvert6.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert6.TabIndex = 49;
			this.cbxInvert6.Text = "Invert";
			this.cbxInvert6.Visible = false;
			// 
			// adamLight6
			// 
			this.adamLight6.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight6.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight6.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight6.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight6.Name = "adamLight6";
			this.adamLight6.Registration = "";
			this.adamLight6.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight6.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight6.TabIndex = 1;
			this.adamLight6.Value = false;
			// 
			// cbxWDT6
			// 
			this.cbxWDT6.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT6.Name = "cbxWDT6";
			this.cbxWDT6.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT6.TabIndex = 33;
			this.cbxWDT6.Text = "FSV";
			// 
			// btnCh6
			// 
			this.btnCh6.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh6.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh6.Name = "btnCh6";
			this.btnCh6.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh6.TabIndex = 17;
			this.btnCh6.Text = "DIO";
			this.btnCh6.UseVisualStyleBackColor = false;
			this.btnCh6.Click += new global::System.EventHandler(this.btnCh6_Click);
			// 
			// panelCh5
			// 
			this.panelCh5.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh5.Controls.Add(this.cbxInvert5);
			this.panelCh5.Controls.Add(this.adamLight5);
			this.panelCh5.Controls.Add(this.cbxWDT5);
			this.panelCh5.Controls.Add(this.btnCh5);
			this.panelCh5.Location = new global::System.Drawing.Point(16, 168);
			this.panelCh5.Name = "panelCh5";
			this.panelCh5.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh5.TabIndex = 12;
			// 
			// cbxInvert5
			// 
			this.cbxInvert5.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert5.Name = "cbxInvert5";
			this.cbxInvert5.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert5.TabIndex = 48;
			this.cbxInvert5.Text = "Invert";
			this.cbxInvert5.Visible = false;
			// 
			// adamLight5
			// 
			this.adamLight5.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight5.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight5.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight5.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight5.Name = "adamLight5";
			this.adamLight5.Registration = "";
			this.adamLight5.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight5.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight5.TabIndex = 1;
			this.adamLight5.Value = false;
			// 
			// cbxWDT5
			// 
			this.cbxWDT5.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT5.Name = "cbxWDT5";
			this.cbxWDT5.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT5.TabIndex = 32;
			this.cbxWDT5.Text = "FSV";
			// 
			// btnCh5
			// 
			this.btnCh5.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh5.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh5.Name = "btnCh5";
			this.btnCh5.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh5.TabIndex = 16;
			this.btnCh5.Text = "DIO";
			this.btnCh5.UseVisualStyleBackColor = false;
			this.btnCh5.Click += new global::System.EventHandler(this.btnCh5_Click);
			// 
			// panelCh4
			// 
			this.panelCh4.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh4.Controls.Add(this.cbxInvert4);
			this.panelCh4.Controls.Add(this.adamLight4);
			this.panelCh4.Controls.Add(this.cbxWDT4);
			this.panelCh4.Controls.Add(this.btnCh4);
			this.panelCh4.Location = new global::System.Drawing.Point(16, 136);
			this.panelCh4.Name = "panelCh4";
			this.panelCh4.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh4.TabIndex = 13;
			// 
			// cbxInvert4
			// 
			this.cbxInvert4.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert4.Name = "cbxInvert4";
			this.cbxInvert4.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert4.TabIndex = 47;
			this.cbxInvert4.Text = "Invert";
			this.cbxInvert4.Visible = false;
			// 
			// adamLight4
			// 
			this.adamLight4.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight4.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight4.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight4.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight4.Name = "adamLight4";
			this.adamLight4.Registration = "";
			this.adamLight4.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight4.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight4.TabIndex = 1;
			this.adamLight4.Value = false;
			// 
			// cbxWDT4
			// 
			this.cbxWDT4.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT4.Name = "cbxWDT4";
			this.cbxWDT4.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT4.TabIndex = 31;
			this.cbxWDT4.Text = "FSV";
			// 
			// btnCh4
			// 
			this.btnCh4.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh4.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh4.Name = "btnCh4";
			this.btnCh4.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh4.TabIndex = 15;
			this.btnCh4.Text = "DIO";
			this.btnCh4.UseVisualStyleBackColor = false;
			this.btnCh4.Click += new global::System.EventHandler(this.btnCh4_Click);
			// 
			// panelCh3
			// 
			this.panelCh3.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh3.Controls.Add(this.cbxInvert3);
			this.panelCh3.Controls.Add(this.adamLight3);
			this.panelCh3.Controls.Add(this.cbxWDT3);
			this.panelCh3.Controls.Add(this.btnCh3);
			this.panelCh3.Location = new global::System.Drawing.Point(16, 104);
			this.panelCh3.Name = "panelCh3";
			this.panelCh3.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh3.TabIndex = 14;
			// 
			// cbxInvert3
			// 
			this.cbxInvert3.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert3.Name = "cbxInvert3";
			this.cbxInvert3.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert3.TabIndex = 46;
			this.cbxInvert3.Text = "Invert";
			this.cbxInvert3.Visible = false;
			// 
			// adamLight3
			// 
			this.adamLight3.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight3.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight3.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight3.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight3.Name = "adamLight3";
			this.adamLight3.Registration = "";
			this.adamLight3.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight3.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight3.TabIndex = 1;
			this.adamLight3.Value = false;
			// 
			// cbxWDT3
			// 
			this.cbxWDT3.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT3.Name = "cbxWDT3";
			this.cbxWDT3.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT3.TabIndex = 30;
			this.cbxWDT3.Text = "FSV";
			// 
			// btnCh3
			// 
			this.btnCh3.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh3.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh3.Name = "btnCh3";
			this.btnCh3.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh3.TabIndex = 14;
			this.btnCh3.Text = "DIO";
			this.btnCh3.UseVisualStyleBackColor = false;
			this.btnCh3.Click += new global::System.EventHandler(this.btnCh3_Click);
			// 
			// panelCh1
			// 
			this.panelCh1.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh1.Controls.Add(this.cbxInvert1);
			this.panelCh1.Controls.Add(this.adamLight1);
			this.panelCh1.Controls.Add(this.cbxWDT1);
			this.panelCh1.Controls.Add(this.btnCh1);
			this.panelCh1.Location = new global::System.Drawing.Point(16, 40);
			this.panelCh1.Name = "panelCh1";
			this.panelCh1.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh1.TabIndex = 15;
			// 
			// cbxInvert1
			// 
			this.cbxInvert1.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert1.Name = "cbxInvert1";
			this.cbxInvert1.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert1.TabIndex = 44;
			this.cbxInvert1.Text = "Invert";
			this.cbxInvert1.Visible = false;
			// 
			// adamLight1
			// 
			this.adamLight1.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight1.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight1.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight1.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight1.Name = "adamLight1";
			this.adamLight1.Registration = "";
			this.adamLight1.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight1.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight1.TabIndex = 1;
			this.adamLight1.Value = false;
			// 
			// cbxWDT1
			// 
			this.cbxWDT1.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT1.Name = "cbxWDT1";
			this.cbxWDT1.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT1.TabIndex = 28;
			this.cbxWDT1.Text = "FSV";
			// 
			// btnCh1
			// 
			this.btnCh1.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh1.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh1.Name = "btnCh1";
			this.btnCh1.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh1.TabIndex = 12;
			this.btnCh1.Text = "DIO";
			this.btnCh1.UseVisualStyleBackColor = false;
			this.btnCh1.Click += new global::System.EventHandler(this.btnCh1_Click);
			// 
			// panelCh0
			// 
			this.panelCh0.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh0.Controls.Add(this.cbxInvert0);
			this.panelCh0.Controls.Add(this.adamLight0);
			this.panelCh0.Controls.Add(this.cbxWDT0);
			this.panelCh0.Controls.Add(this.btnCh0);
			this.panelCh0.Location = new global::System.Drawing.Point(16, 8);
			this.panelCh0.Name = "panelCh0";
			this.panelCh0.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh0.TabIndex = 16;
			// 
			// cbxInvert0
			// 
			this.cbxInvert0.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert0.Name = "cbxInvert0";
			this.cbxInvert0.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert0.TabIndex = 43;
			this.cbxInvert0.Text = "Invert";
			this.cbxInvert0.Visible = false;
			// 
			// adamLight0
			// 
			this.adamLight0.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight0.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight0.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight0.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight0.Name = "adamLight0";
			this.adamLight0.Registration = "";
			this.adamLight0.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight0.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight0.TabIndex = 1;
			this.adamLight0.Value = false;
			// 
			// cbxWDT0
			// 
			this.cbxWDT0.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT0.Name = "cbxWDT0";
			this.cbxWDT0.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT0.TabIndex = 27;
			this.cbxWDT0.Text = "FSV";
			// 
			// btnCh0
			// 
			this.btnCh0.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh0.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh0.Name = "btnCh0";
			this.btnCh0.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh0.TabIndex = 11;
			this.btnCh0.Text = "DIO";
			this.btnCh0.UseVisualStyleBackColor = false;
			this.btnCh0.Click += new global::System.EventHandler(this.btnCh0_Click);
			// 
			// panelCh2
			// 
			this.panelCh2.BackColor = global::System.Drawing.Color.SkyBlue;
			this.panelCh2.Controls.Add(this.cbxInvert2);
			this.panelCh2.Controls.Add(this.adamLight2);
			this.panelCh2.Controls.Add(this.cbxWDT2);
			this.panelCh2.Controls.Add(this.btnCh2);
			this.panelCh2.Location = new global::System.Drawing.Point(16, 72);
			this.panelCh2.Name = "panelCh2";
			this.panelCh2.Size = new global::System.Drawing.Size(238, 32);
			this.panelCh2.TabIndex = 17;
			// 
			// cbxInvert2
			// 
			this.cbxInvert2.Location = new global::System.Drawing.Point(166, 4);
			this.cbxInvert2.Name = "cbxInvert2";
			this.cbxInvert2.Size = new global::System.Drawing.Size(64, 24);
			this.cbxInvert2.TabIndex = 45;
			this.cbxInvert2.Text = "Invert";
			this.cbxInvert2.Visible = false;
			// 
			// adamLight2
			// 
			this.adamLight2.BackColor = global::System.Drawing.Color.SkyBlue;
			this.adamLight2.LightOffColor = global::System.Drawing.Color.LightGray;
			this.adamLight2.LightOnColor = global::System.Drawing.Color.Yellow;
			this.adamLight2.Location = new global::System.Drawing.Point(72, 4);
			this.adamLight2.Name = "adamLight2";
			this.adamLight2.Registration = "";
			this.adamLight2.Size = new global::System.Drawing.Size(24, 24);
			this.adamLight2.Style = global::Advantech.Graph.LightStyle.RoundRed;
			this.adamLight2.TabIndex = 1;
			this.adamLight2.Value = false;
			// 
			// cbxWDT2
			// 
			this.cbxWDT2.Location = new global::System.Drawing.Point(104, 4);
			this.cbxWDT2.Name = "cbxWDT2";
			this.cbxWDT2.Size = new global::System.Drawing.Size(56, 24);
			this.cbxWDT2.TabIndex = 29;
			this.cbxWDT2.Text = "FSV";
			// 
			// btnCh2
			// 
			this.btnCh2.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnCh2.Location = new global::System.Drawing.Point(8, 4);
			this.btnCh2.Name = "btnCh2";
			this.btnCh2.Size = new global::System.Drawing.Size(56, 24);
			this.btnCh2.TabIndex = 13;
			this.btnCh2.Text = "DIO";
			this.btnCh2.UseVisualStyleBackColor = false;
			this.btnCh2.Click += new global::System.EventHandler(this.btnCh2_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new global::System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new global::System.Drawing.Size(184, 24);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "ADAM-40XX";
			// 
			// timer1
			// 
			this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
			// 
			// FormAdam40XXDIO
			// 
			this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new global::System.Drawing.Size(717, 501);
			this.Controls.Add(this.tabControlChannel);
			this.Controls.Add(this.lblTitle);
			this.Font = new global::System.Drawing.Font("Arial", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAdam40XXDIO";
			this.Text = "FormAdam40XXDIO";
			this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new global::System.ComponentModel.CancelEventHandler(this.FormAdam40XXDIO_Closing);
			this.Load += new global::System.EventHandler(this.FormAdam40XXDIO_Load);
			this.tabControlChannel.ResumeLayout(false);
			this.tabPageModule.ResumeLayout(false);
			this.tabPageModule.PerformLayout();
			this.gbxConfig.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
			this.tabPageDataArea.ResumeLayout(false);
			this.panelSource.ResumeLayout(false);
			this.panelSource.PerformLayout();
			this.panelGp7.ResumeLayout(false);
			this.panelGp6.ResumeLayout(false);
			this.panelGp5.ResumeLayout(false);
			this.panelGp4.ResumeLayout(false);
			this.panelGp3.ResumeLayout(false);
			this.panelGp2.ResumeLayout(false);
			this.panelGp1.ResumeLayout(false);
			this.panelGp0.ResumeLayout(false);
			this.panelWDT.ResumeLayout(false);
			this.panelWDT.PerformLayout();
			this.panelCh15.ResumeLayout(false);
			this.panelCh14.ResumeLayout(false);
			this.panelCh13.ResumeLayout(false);
			this.panelCh12.ResumeLayout(false);
			this.panelCh11.ResumeLayout(false);
			this.panelCh9.ResumeLayout(false);
			this.panelCh8.ResumeLayout(false);
			this.panelCh10.ResumeLayout(false);
			this.panelCh7.ResumeLayout(false);
			this.panelCh6.ResumeLayout(false);
			this.panelCh5.ResumeLayout(false);
			this.panelCh4.ResumeLayout(false);
			this.panelCh3.ResumeLayout(false);
			this.panelCh1.ResumeLayout(false);
			this.panelCh0.ResumeLayout(false);
			this.panelCh2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}

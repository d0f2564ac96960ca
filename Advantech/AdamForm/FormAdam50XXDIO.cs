/*
 * Lays out the channel tab, where each channel panel holds a light, FSV and Invert boxes and a
 * button, and a Modbus list tab.
 */
using Advantech.Adam;
using Advantech.Graph;
using Advantech.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Newtonsoft.Json;


namespace Advantech.AdamForm
{
    public partial class FormAdam50XXDIO : System.Windows.Forms.Form
    {
        #region Initialize
        /// <summary>
        /// Layout stays suspended on each container until all child properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam50XXDIO));
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.gbxDIFIlter = new System.Windows.Forms.GroupBox();
            this.btnApplyDIFilter = new System.Windows.Forms.Button();
            this.labHigh = new System.Windows.Forms.Label();
            this.txtCntHigh = new System.Windows.Forms.TextBox();
            this.labDIFilterNote = new System.Windows.Forms.Label();
            this.labelCntMinHigh = new System.Windows.Forms.Label();
            this.labLow = new System.Windows.Forms.Label();
            this.txtCntLow = new System.Windows.Forms.TextBox();
            this.labelCntMinLow = new System.Windows.Forms.Label();
            this.btnApplyInvert = new System.Windows.Forms.Button();
            this.btnApplyWDT = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panelCh15 = new System.Windows.Forms.Panel();
            this.adamLight15 = new Advantech.Graph.AdamLight();
            this.cbxInvert15 = new System.Windows.Forms.CheckBox();
            this.cbxWDT15 = new System.Windows.Forms.CheckBox();
            this.btnCh15 = new System.Windows.Forms.Button();
            this.panelCh14 = new System.Windows.Forms.Panel();
            this.adamLight14 = new Advantech.Graph.AdamLight();
            this.cbxInvert14 = new System.Windows.Forms.CheckBox();
            this.cbxWDT14 = new System.Windows.Forms.CheckBox();
            this.btnCh14 = new System.Windows.Forms.Button();
            this.panelCh13 = new System.Windows.Forms.Panel();
            this.adamLight13 = new Advantech.Graph.AdamLight();
            this.cbxInvert13 = new System.Windows.Forms.CheckBox();
            this.cbxWDT13 = new System.Windows.Forms.CheckBox();
            this.btnCh13 = new System.Windows.Forms.Button();
            this.panelCh12 = new System.Windows.Forms.Panel();
            this.adamLight12 = new Advantech.Graph.AdamLight();
            this.cbxInvert12 = new System.Windows.Forms.CheckBox();
            this.cbxWDT12 = new System.Windows.Forms.CheckBox();
            this.btnCh12 = new System.Windows.Forms.Button();
            this.panelCh11 = new System.Windows.Forms.Panel();
            this.adamLight11 = new Advantech.Graph.AdamLight();
            this.cbxInvert11 = new System.Windows.Forms.CheckBox();
            this.cbxWDT11 = new System.Windows.Forms.CheckBox();
            this.btnCh11 = new System.Windows.Forms.Button();
            this.panelCh9 = new System.Windows.Forms.Panel();
            this.adamLight9 = new Advantech.Graph.AdamLight();
            this.cbxInvert9 = new System.Windows.Forms.CheckBox();
            this.cbxWDT9 = new System.Windows.Forms.CheckBox();
            this.btnCh9 = new System.Windows.Forms.Button();
            this.panelCh8 = new System.Windows.Forms.Panel();
            this.adamLight8 = new Advantech.Graph.AdamLight();
            this.cbxInvert8 = new System.Windows.Forms.CheckBox();
            this.cbxWDT8 = new System.Windows.Forms.CheckBox();
            this.btnCh8 = new System.Windows.Forms.Button();
            this.panelCh10 = new System.Windows.Forms.Panel();
            this.adamLight10 = new Advantech.Graph.AdamLight();
            this.cbxInvert10 = new System.Windows.Forms.CheckBox();
            this.cbxWDT10 = new System.Windows.Forms.CheckBox();
            this.btnCh10 = new System.Windows.Forms.Button();
            this.panelCh7 = new System.Windows.Forms.Panel();
            this.adamLight7 = new Advantech.Graph.AdamLight();
            this.cbxInvert7 = new System.Windows.Forms.CheckBox();
            this.cbxWDT7 = new System.Windows.Forms.CheckBox();
            this.btnCh7 = new System.Windows.Forms.Button();
            this.panelCh6 = new System.Windows.Forms.Panel();
            this.adamLight6 = new Advantech.Graph.AdamLight();
            this.cbxInvert6 = new System.Windows.Forms.CheckBox();
            this.cbxWDT6 = new System.Windows.Forms.CheckBox();
            this.btnCh6 = new System.Windows.Forms.Button();
            this.panelCh5 = new System.Windows.Forms.Panel();
            this.adamLight5 = new Advantech.Graph.AdamLight();
            this.cbxInvert5 = new System.Windows.Forms.CheckBox();
            this.cbxWDT5 = new System.Windows.Forms.CheckBox();
            this.btnCh5 = new System.Windows.Forms.Button();
            this.panelCh4 = new System.Windows.Forms.Panel();
            this.adamLight4 = new Advantech.Graph.AdamLight();
            this.cbxInvert4 = new System.Windows.Forms.CheckBox();
            this.cbxWDT4 = new System.Windows.Forms.CheckBox();
            this.btnCh4 = new System.Windows.Forms.Button();
            this.panelCh3 = new System.Windows.Forms.Panel();
            this.adamLight3 = new Advantech.Graph.AdamLight();
            this.cbxInvert3 = new System.Windows.Forms.CheckBox();
            this.cbxWDT3 = new System.Windows.Forms.CheckBox();
            this.btnCh3 = new System.Windows.Forms.Button();
            this.panelCh1 = new System.Windows.Forms.Panel();
            this.adamLight1 = new Advantech.Graph.AdamLight();
            this.cbxInvert1 = new System.Windows.Forms.CheckBox();
            this.cbxWDT1 = new System.Windows.Forms.CheckBox();
            this.btnCh1 = new System.Windows.Forms.Button();
            this.panelCh0 = new System.Windows.Forms.Panel();
            this.adamLight0 = new Advantech.Graph.AdamLight();
            this.cbxInvert0 = new System.Windows.Forms.CheckBox();
            this.cbxWDT0 = new System.Windows.Forms.CheckBox();
            this.btnCh0 = new System.Windows.Forms.Button();
            this.panelCh2 = new System.Windows.Forms.Panel();
            this.adamLight2 = new Advantech.Graph.AdamLight();
            this.cbxInvert2 = new System.Windows.Forms.CheckBox();
            this.cbxWDT2 = new System.Windows.Forms.CheckBox();
            this.btnCh2 = new System.Windows.Forms.Button();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbus = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelChannelsHighWord = new System.Windows.Forms.Panel();
            this.panelCh31 = new System.Windows.Forms.Panel();
            this.adamLight31 = new Advantech.Graph.AdamLight();
            this.cbxInvert31 = new System.Windows.Forms.CheckBox();
            this.cbxWDT31 = new System.Windows.Forms.CheckBox();
            this.btnCh31 = new System.Windows.Forms.Button();
            this.panelCh30 = new System.Windows.Forms.Panel();
            this.adamLight30 = new Advantech.Graph.AdamLight();
            this.cbxInvert30 = new System.Windows.Forms.CheckBox();
            this.cbxWDT30 = new System.Windows.Forms.CheckBox();
            this.btnCh30 = new System.Windows.Forms.Button();
            this.panelCh29 = new System.Windows.Forms.Panel();
            this.adamLight29 = new Advantech.Graph.AdamLight();
            this.cbxInvert29 = new System.Windows.Forms.CheckBox();
            this.cbxWDT29 = new System.Windows.Forms.CheckBox();
            this.btnCh29 = new System.Windows.Forms.Button();
            this.panelCh28 = new System.Windows.Forms.Panel();
            this.adamLight28 = new Advantech.Graph.AdamLight();
            this.cbxInvert28 = new System.Windows.Forms.CheckBox();
            this.cbxWDT28 = new System.Windows.Forms.CheckBox();
            this.btnCh28 = new System.Windows.Forms.Button();
            this.panelCh27 = new System.Windows.Forms.Panel();
            this.adamLight27 = new Advantech.Graph.AdamLight();
            this.cbxInvert27 = new System.Windows.Forms.CheckBox();
            this.cbxWDT27 = new System.Windows.Forms.CheckBox();
            this.btnCh27 = new System.Windows.Forms.Button();
            this.panelCh25 = new System.Windows.Forms.Panel();
            this.adamLight25 = new Advantech.Graph.AdamLight();
            this.cbxInvert25 = new System.Windows.Forms.CheckBox();
            this.cbxWDT25 = new System.Windows.Forms.CheckBox();
            this.btnCh25 = new System.Windows.Forms.Button();
            this.panelCh24 = new System.Windows.Forms.Panel();
            this.adamLight24 = new Advantech.Graph.AdamLight();
            this.cbxInvert24 = new System.Windows.Forms.CheckBox();
            this.cbxWDT24 = new System.Windows.Forms.CheckBox();
            this.btnCh24 = new System.Windows.Forms.Button();
            this.panelCh26 = new System.Windows.Forms.Panel();
            this.adamLight26 = new Advantech.Graph.AdamLight();
            this.cbxInvert26 = new System.Windows.Forms.CheckBox();
            this.cbxWDT26 = new System.Windows.Forms.CheckBox();
            this.btnCh26 = new System.Windows.Forms.Button();
            this.panelCh23 = new System.Windows.Forms.Panel();
            this.adamLight23 = new Advantech.Graph.AdamLight();
            this.cbxInvert23 = new System.Windows.Forms.CheckBox();
            this.cbxWDT23 = new System.Windows.Forms.CheckBox();
            this.btnCh23 = new System.Windows.Forms.Button();
            this.panelCh22 = new System.Windows.Forms.Panel();
            this.adamLight22 = new Advantech.Graph.AdamLight();
            this.cbxInvert22 = new System.Windows.Forms.CheckBox();
            this.cbxWDT22 = new System.Windows.Forms.CheckBox();
            this.btnCh22 = new System.Windows.Forms.Button();
            this.panelCh21 = new System.Windows.Forms.Panel();
            this.adamLight21 = new Advantech.Graph.AdamLight();
            this.cbxInvert21 = new System.Windows.Forms.CheckBox();
            this.cbxWDT21 = new System.Windows.Forms.CheckBox();
            this.btnCh21 = new System.Windows.Forms.Button();
            this.panelCh20 = new System.Windows.Forms.Panel();
            this.adamLight20 = new Advantech.Graph.AdamLight();
            this.cbxInvert20 = new System.Windows.Forms.CheckBox();
            this.cbxWDT20 = new System.Windows.Forms.CheckBox();
            this.btnCh20 = new System.Windows.Forms.Button();
            this.panelCh19 = new System.Windows.Forms.Panel();
            this.adamLight19 = new Advantech.Graph.AdamLight();
            this.cbxInvert19 = new System.Windows.Forms.CheckBox();
            this.cbxWDT19 = new System.Windows.Forms.CheckBox();
            this.btnCh19 = new System.Windows.Forms.Button();
            this.panelCh17 = new System.Windows.Forms.Panel();
            this.adamLight17 = new Advantech.Graph.AdamLight();
            this.cbxInvert17 = new System.Windows.Forms.CheckBox();
            this.cbxWDT17 = new System.Windows.Forms.CheckBox();
            this.btnCh17 = new System.Windows.Forms.Button();
            this.panelCh16 = new System.Windows.Forms.Panel();
            this.adamLight16 = new Advantech.Graph.AdamLight();
            this.cbxInvert16 = new System.Windows.Forms.CheckBox();
            this.cbxWDT16 = new System.Windows.Forms.CheckBox();
            this.btnCh16 = new System.Windows.Forms.Button();
            this.panelCh18 = new System.Windows.Forms.Panel();
            this.adamLight18 = new Advantech.Graph.AdamLight();
            this.cbxInvert18 = new System.Windows.Forms.CheckBox();
            this.cbxWDT18 = new System.Windows.Forms.CheckBox();
            this.btnCh18 = new System.Windows.Forms.Button();
            this.panelAllChannels = new System.Windows.Forms.Panel();
            this.tabControlChannel.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            this.gbxDIFIlter.SuspendLayout();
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
            this.tabPageModbus.SuspendLayout();
            this.panelChannelsHighWord.SuspendLayout();
            this.panelCh31.SuspendLayout();
            this.panelCh30.SuspendLayout();
            this.panelCh29.SuspendLayout();
            this.panelCh28.SuspendLayout();
            this.panelCh27.SuspendLayout();
            this.panelCh25.SuspendLayout();
            this.panelCh24.SuspendLayout();
            this.panelCh26.SuspendLayout();
            this.panelCh23.SuspendLayout();
            this.panelCh22.SuspendLayout();
            this.panelCh21.SuspendLayout();
            this.panelCh20.SuspendLayout();
            this.panelCh19.SuspendLayout();
            this.panelCh17.SuspendLayout();
            this.panelCh16.SuspendLayout();
            this.panelCh18.SuspendLayout();
            this.panelAllChannels.SuspendLayout();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "ADAM-50XX (MODBUS)";
            //
            // tabControlChannel
            //
            this.tabControlChannel.Controls.Add(this.tabPageChannel);
            this.tabControlChannel.Controls.Add(this.tabPageModbus);
            this.tabControlChannel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(552, 486);
            this.tabControlChannel.TabIndex = 0;
            //
            // tabPageChannel
            //
            this.tabPageChannel.Controls.Add(this.panelAllChannels);
            this.tabPageChannel.Controls.Add(this.gbxConfig);
            this.tabPageChannel.Controls.Add(this.gbxDIFIlter);
            this.tabPageChannel.Controls.Add(this.btnApplyInvert);
            this.tabPageChannel.Controls.Add(this.btnApplyWDT);
            this.tabPageChannel.Controls.Add(this.label3);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 24);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(544, 458);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            //
            // gbxConfig
            //
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxConfig.Location = new System.Drawing.Point(392, 360);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(145, 93);
            this.gbxConfig.TabIndex = 30;
            this.gbxConfig.TabStop = false;
            this.gbxConfig.Text = "Save/Load Configuration";
            this.gbxConfig.Visible = false;
            //
            // btnSave
            //
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(24, 21);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(112, 23);
            this.btnSave.TabIndex = 54;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // btnLoad
            //
            this.btnLoad.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoad.Location = new System.Drawing.Point(24, 53);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(112, 23);
            this.btnLoad.TabIndex = 55;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            //
            // gbxDIFIlter
            //
            this.gbxDIFIlter.Controls.Add(this.btnApplyDIFilter);
            this.gbxDIFIlter.Controls.Add(this.labHigh);
            this.gbxDIFIlter.Controls.Add(this.txtCntHigh);
            this.gbxDIFIlter.Controls.Add(this.labDIFilterNote);
            this.gbxDIFIlter.Controls.Add(this.labelCntMinHigh);
            this.gbxDIFIlter.Controls.Add(this.labLow);
            this.gbxDIFIlter.Controls.Add(this.txtCntLow);
            this.gbxDIFIlter.Controls.Add(this.labelCntMinLow);
            this.gbxDIFIlter.Location = new System.Drawing.Point(16, 360);
            this.gbxDIFIlter.Name = "gbxDIFIlter";
            this.gbxDIFIlter.Size = new System.Drawing.Size(368, 93);
            this.gbxDIFIlter.TabIndex = 24;
            this.gbxDIFIlter.TabStop = false;
            this.gbxDIFIlter.Text = "DI Filter Setting";
            this.gbxDIFIlter.Visible = false;
            //
            // btnApplyDIFilter
            //
            this.btnApplyDIFilter.Location = new System.Drawing.Point(223, 66);
            this.btnApplyDIFilter.Name = "btnApplyDIFilter";
            this.btnApplyDIFilter.Size = new System.Drawing.Size(80, 23);
            this.btnApplyDIFilter.TabIndex = 53;
            this.btnApplyDIFilter.Text = "Apply";
            this.btnApplyDIFilter.UseVisualStyleBackColor = true;
            this.btnApplyDIFilter.Click += new System.EventHandler(this.btnApplyDIFilter_Click);
            //
            // labHigh
            //
            this.labHigh.AutoSize = true;
            this.labHigh.Location = new System.Drawing.Point(307, 38);
            this.labHigh.Name = "labHigh";
            this.labHigh.Size = new System.Drawing.Size(25, 15);
            this.labHigh.TabIndex = 10;
            this.labHigh.Text = "ms";
            //
            // txtCntHigh
            //
            this.txtCntHigh.Location = new System.Drawing.Point(223, 38);
            this.txtCntHigh.MaxLength = 5;
            this.txtCntHigh.Name = "txtCntHigh";
            this.txtCntHigh.Size = new System.Drawing.Size(80, 21);
            this.txtCntHigh.TabIndex = 52;
            this.txtCntHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            //
            // labDIFilterNote
            //
            this.labDIFilterNote.Location = new System.Drawing.Point(6, 58);
            this.labDIFilterNote.Name = "labDIFilterNote";
            this.labDIFilterNote.Size = new System.Drawing.Size(210, 24);
            this.labDIFilterNote.TabIndex = 12;
            this.labDIFilterNote.Text = "DI Filter Disable: (H,L) = (0,0); Tick:10ms";
            //
            // labelCntMinHigh
            //
            this.labelCntMinHigh.Location = new System.Drawing.Point(6, 38);
            this.labelCntMinHigh.Name = "labelCntMinHigh";
            this.labelCntMinHigh.Size = new System.Drawing.Size(210, 24);
            this.labelCntMinHigh.TabIndex = 12;
            this.labelCntMinHigh.Text = "Minimum high signal width (10~65535)";
            //
            // labLow
            //
            this.labLow.AutoSize = true;
            this.labLow.Location = new System.Drawing.Point(307, 18);
            this.labLow.Name = "labLow";
            this.labLow.Size = new System.Drawing.Size(25, 15);
            this.labLow.TabIndex = 7;
            this.labLow.Text = "ms";
            //
            // txtCntLow
            //
            this.txtCntLow.Location = new System.Drawing.Point(223, 15);
            this.txtCntLow.MaxLength = 5;
            this.txtCntLow.Name = "txtCntLow";
            this.txtCntLow.Size = new System.Drawing.Size(80, 21);
            this.txtCntLow.TabIndex = 51;
            this.txtCntLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            //
            // labelCntMinLow
            //
            this.labelCntMinLow.Location = new System.Drawing.Point(6, 18);
            this.labelCntMinLow.Name = "labelCntMinLow";
            this.labelCntMinLow.Size = new System.Drawing.Size(210, 24);
            this.labelCntMinLow.TabIndex = 9;
            this.labelCntMinLow.Text = "Minimum low signal width  (10~65535)";
            //
            // btnApplyInvert
            //
            this.btnApplyInvert.Enabled = false;
            this.btnApplyInvert.Location = new System.Drawing.Point(418, 329);
            this.btnApplyInvert.Name = "btnApplyInvert";
            this.btnApplyInvert.Size = new System.Drawing.Size(112, 23);
            this.btnApplyInvert.TabIndex = 50;
            this.btnApplyInvert.Text = "Apply Invert";
            this.btnApplyInvert.Click += new System.EventHandler(this.btnApplyInvert_Click);
            //
            // btnApplyWDT
            //
            this.btnApplyWDT.Enabled = false;
            this.btnApplyWDT.Location = new System.Drawing.Point(418, 302);
            this.btnApplyWDT.Name = "btnApplyWDT";
            this.btnApplyWDT.Size = new System.Drawing.Size(112, 23);
            this.btnApplyWDT.TabIndex = 49;
            this.btnApplyWDT.Text = "Apply FSV";
            this.btnApplyWDT.Click += new System.EventHandler(this.btnApplyWDT_Click);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(13, 309);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(406, 42);
            this.label3.TabIndex = 23;
            this.label3.Text = resources.GetString("label3.Text");
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panelCh15
            //
            this.panelCh15.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh15.Controls.Add(this.adamLight15);
            this.panelCh15.Controls.Add(this.cbxInvert15);
            this.panelCh15.Controls.Add(this.cbxWDT15);
            this.panelCh15.Controls.Add(this.btnCh15);
            this.panelCh15.Location = new System.Drawing.Point(267, 243);
            this.panelCh15.Name = "panelCh15";
            this.panelCh15.Size = new System.Drawing.Size(256, 34);
            this.panelCh15.TabIndex = 2;
            //
            // adamLight15
            //
            this.adamLight15.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight15.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight15.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight15.Location = new System.Drawing.Point(80, 4);
            this.adamLight15.Name = "adamLight15";
            this.adamLight15.Registration = "";
            this.adamLight15.Size = new System.Drawing.Size(24, 24);
            this.adamLight15.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight15.TabIndex = 0;
            this.adamLight15.Value = false;
            //
            // cbxInvert15
            //
            this.cbxInvert15.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert15.Name = "cbxInvert15";
            this.cbxInvert15.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert15.TabIndex = 48;
            this.cbxInvert15.Text = "Invert";
            //
            // cbxWDT15
            //
            this.cbxWDT15.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT15.Name = "cbxWDT15";
            this.cbxWDT15.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT15.TabIndex = 40;
            this.cbxWDT15.Text = "FSV";
            //
            // btnCh15
            //
            this.btnCh15.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh15.Location = new System.Drawing.Point(8, 4);
            this.btnCh15.Name = "btnCh15";
            this.btnCh15.Size = new System.Drawing.Size(64, 24);
            this.btnCh15.TabIndex = 16;
            this.btnCh15.Text = "DIO";
            this.btnCh15.UseVisualStyleBackColor = false;
            this.btnCh15.Click += new System.EventHandler(this.btnCh15_Click);
            //
            // panelCh14
            //
            this.panelCh14.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh14.Controls.Add(this.adamLight14);
            this.panelCh14.Controls.Add(this.cbxInvert14);
            this.panelCh14.Controls.Add(this.cbxWDT14);
            this.panelCh14.Controls.Add(this.btnCh14);
            this.panelCh14.Location = new System.Drawing.Point(267, 209);
            this.panelCh14.Name = "panelCh14";
            this.panelCh14.Size = new System.Drawing.Size(256, 34);
            this.panelCh14.TabIndex = 3;
            //
            // adamLight14
            //
            this.adamLight14.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight14.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight14.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight14.Location = new System.Drawing.Point(80, 4);
            this.adamLight14.Name = "adamLight14";
            this.adamLight14.Registration = "";
            this.adamLight14.Size = new System.Drawing.Size(24, 24);
            this.adamLight14.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight14.TabIndex = 0;
            this.adamLight14.Value = false;
            //
            // cbxInvert14
            //
            this.cbxInvert14.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert14.Name = "cbxInvert14";
            this.cbxInvert14.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert14.TabIndex = 47;
            this.cbxInvert14.Text = "Invert";
            //
            // cbxWDT14
            //
            this.cbxWDT14.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT14.Name = "cbxWDT14";
            this.cbxWDT14.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT14.TabIndex = 39;
            this.cbxWDT14.Text = "FSV";
            //
            // btnCh14
            //
            this.btnCh14.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh14.Location = new System.Drawing.Point(8, 4);
            this.btnCh14.Name = "btnCh14";
            this.btnCh14.Size = new System.Drawing.Size(64, 24);
            this.btnCh14.TabIndex = 15;
            this.btnCh14.Text = "DIO";
            this.btnCh14.UseVisualStyleBackColor = false;
            this.btnCh14.Click += new System.EventHandler(this.btnCh14_Click);
            //
            // panelCh13
            //
            this.panelCh13.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh13.Controls.Add(this.adamLight13);
            this.panelCh13.Controls.Add(this.cbxInvert13);
            this.panelCh13.Controls.Add(this.cbxWDT13);
            this.panelCh13.Controls.Add(this.btnCh13);
            this.panelCh13.Location = new System.Drawing.Point(267, 175);
            this.panelCh13.Name = "panelCh13";
            this.panelCh13.Size = new System.Drawing.Size(256, 34);
            this.panelCh13.TabIndex = 4;
            //
            // adamLight13
            //
            this.adamLight13.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight13.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight13.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight13.Location = new System.Drawing.Point(80, 4);
            this.adamLight13.Name = "adamLight13";
            this.adamLight13.Registration = "";
            this.adamLight13.Size = new System.Drawing.Size(24, 24);
            this.adamLight13.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight13.TabIndex = 0;
            this.adamLight13.Value = false;
            //
            // cbxInvert13
            //
            this.cbxInvert13.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert13.Name = "cbxInvert13";
            this.cbxInvert13.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert13.TabIndex = 46;
            this.cbxInvert13.Text = "Invert";
            //
            // cbxWDT13
            //
            this.cbxWDT13.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT13.Name = "cbxWDT13";
            this.cbxWDT13.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT13.TabIndex = 38;
            this.cbxWDT13.Text = "FSV";
            //
            // btnCh13
            //
            this.btnCh13.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh13.Location = new System.Drawing.Point(8, 4);
            this.btnCh13.Name = "btnCh13";
            this.btnCh13.Size = new System.Drawing.Size(64, 24);
            this.btnCh13.TabIndex = 14;
            this.btnCh13.Text = "DIO";
            this.btnCh13.UseVisualStyleBackColor = false;
            this.btnCh13.Click += new System.EventHandler(this.btnCh13_Click);
            //
            // panelCh12
            //
            this.panelCh12.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh12.Controls.Add(this.adamLight12);
            this.panelCh12.Controls.Add(this.cbxInvert12);
            this.panelCh12.Controls.Add(this.cbxWDT12);
            this.panelCh12.Controls.Add(this.btnCh12);
            this.panelCh12.Location = new System.Drawing.Point(267, 141);
            this.panelCh12.Name = "panelCh12";
            this.panelCh12.Size = new System.Drawing.Size(256, 34);
            this.panelCh12.TabIndex = 5;
            //
            // adamLight12
            //
            this.adamLight12.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight12.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight12.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight12.Location = new System.Drawing.Point(80, 4);
            this.adamLight12.Name = "adamLight12";
            this.adamLight12.Registration = "";
            this.adamLight12.Size = new System.Drawing.Size(24, 24);
            this.adamLight12.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight12.TabIndex = 0;
            this.adamLight12.Value = false;
            //
            // cbxInvert12
            //
            this.cbxInvert12.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert12.Name = "cbxInvert12";
            this.cbxInvert12.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert12.TabIndex = 45;
            this.cbxInvert12.Text = "Invert";
            //
            // cbxWDT12
            //
            this.cbxWDT12.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT12.Name = "cbxWDT12";
            this.cbxWDT12.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT12.TabIndex = 37;
            this.cbxWDT12.Text = "FSV";
            //
            // btnCh12
            //
            this.btnCh12.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh12.Location = new System.Drawing.Point(8, 4);
            this.btnCh12.Name = "btnCh12";
            this.btnCh12.Size = new System.Drawing.Size(64, 24);
            this.btnCh12.TabIndex = 13;
            this.btnCh12.Text = "DIO";
            this.btnCh12.UseVisualStyleBackColor = false;
            this.btnCh12.Click += new System.EventHandler(this.btnCh12_Click);
            //
            // panelCh11
            //
            this.panelCh11.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh11.Controls.Add(this.adamLight11);
            this.panelCh11.Controls.Add(this.cbxInvert11);
            this.panelCh11.Controls.Add(this.cbxWDT11);
            this.panelCh11.Controls.Add(this.btnCh11);
            this.panelCh11.Location = new System.Drawing.Point(267, 107);
            this.panelCh11.Name = "panelCh11";
            this.panelCh11.Size = new System.Drawing.Size(256, 34);
            this.panelCh11.TabIndex = 6;
            //
            // adamLight11
            //
            this.adamLight11.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight11.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight11.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight11.Location = new System.Drawing.Point(80, 4);
            this.adamLight11.Name = "adamLight11";
            this.adamLight11.Registration = "";
            this.adamLight11.Size = new System.Drawing.Size(24, 24);
            this.adamLight11.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight11.TabIndex = 0;
            this.adamLight11.Value = false;
            //
            // cbxInvert11
            //
            this.cbxInvert11.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert11.Name = "cbxInvert11";
            this.cbxInvert11.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert11.TabIndex = 44;
            this.cbxInvert11.Text = "Invert";
            //
            // cbxWDT11
            //
            this.cbxWDT11.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT11.Name = "cbxWDT11";
            this.cbxWDT11.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT11.TabIndex = 36;
            this.cbxWDT11.Text = "FSV";
            //
            // btnCh11
            //
            this.btnCh11.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh11.Location = new System.Drawing.Point(8, 4);
            this.btnCh11.Name = "btnCh11";
            this.btnCh11.Size = new System.Drawing.Size(64, 24);
            this.btnCh11.TabIndex = 12;
            this.btnCh11.Text = "DIO";
            this.btnCh11.UseVisualStyleBackColor = false;
            this.btnCh11.Click += new System.EventHandler(this.btnCh11_Click);
            //
            // panelCh9
            //
            this.panelCh9.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh9.Controls.Add(this.adamLight9);
            this.panelCh9.Controls.Add(this.cbxInvert9);
            this.panelCh9.Controls.Add(this.cbxWDT9);
            this.panelCh9.Controls.Add(this.btnCh9);
            this.panelCh9.Location = new System.Drawing.Point(267, 39);
            this.panelCh9.Name = "panelCh9";
            this.panelCh9.Size = new System.Drawing.Size(256, 34);
            this.panelCh9.TabIndex = 7;
            //
            // adamLight9
            //
            this.adamLight9.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight9.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight9.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight9.Location = new System.Drawing.Point(80, 4);
            this.adamLight9.Name = "adamLight9";
            this.adamLight9.Registration = "";
            this.adamLight9.Size = new System.Drawing.Size(24, 24);
            this.adamLight9.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight9.TabIndex = 0;
            this.adamLight9.Value = false;
            //
            // cbxInvert9
            //
            this.cbxInvert9.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert9.Name = "cbxInvert9";
            this.cbxInvert9.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert9.TabIndex = 42;
            this.cbxInvert9.Text = "Invert";
            //
            // cbxWDT9
            //
            this.cbxWDT9.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT9.Name = "cbxWDT9";
            this.cbxWDT9.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT9.TabIndex = 34;
            this.cbxWDT9.Text = "FSV";
            //
            // btnCh9
            //
            this.btnCh9.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh9.Location = new System.Drawing.Point(8, 4);
            this.btnCh9.Name = "btnCh9";
            this.btnCh9.Size = new System.Drawing.Size(64, 24);
            this.btnCh9.TabIndex = 10;
            this.btnCh9.Text = "DIO";
            this.btnCh9.UseVisualStyleBackColor = false;
            this.btnCh9.Click += new System.EventHandler(this.btnCh9_Click);
            //
            // panelCh8
            //
            this.panelCh8.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh8.Controls.Add(this.adamLight8);
            this.panelCh8.Controls.Add(this.cbxInvert8);
            this.panelCh8.Controls.Add(this.cbxWDT8);
            this.panelCh8.Controls.Add(this.btnCh8);
            this.panelCh8.Location = new System.Drawing.Point(267, 5);
            this.panelCh8.Name = "panelCh8";
            this.panelCh8.Size = new System.Drawing.Size(256, 34);
            this.panelCh8.TabIndex = 8;
            //
            // adamLight8
            //
            this.adamLight8.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight8.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight8.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight8.Location = new System.Drawing.Point(80, 4);
            this.adamLight8.Name = "adamLight8";
            this.adamLight8.Registration = "";
            this.adamLight8.Size = new System.Drawing.Size(24, 24);
            this.adamLight8.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight8.TabIndex = 0;
            this.adamLight8.Value = false;
            //
            // cbxInvert8
            //
            this.cbxInvert8.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert8.Name = "cbxInvert8";
            this.cbxInvert8.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert8.TabIndex = 41;
            this.cbxInvert8.Text = "Invert";
            //
            // cbxWDT8
            //
            this.cbxWDT8.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT8.Name = "cbxWDT8";
            this.cbxWDT8.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT8.TabIndex = 33;
            this.cbxWDT8.Text = "FSV";
            //
            // btnCh8
            //
            this.btnCh8.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh8.Location = new System.Drawing.Point(8, 4);
            this.btnCh8.Name = "btnCh8";
            this.btnCh8.Size = new System.Drawing.Size(64, 24);
            this.btnCh8.TabIndex = 9;
            this.btnCh8.Text = "DIO";
            this.btnCh8.UseVisualStyleBackColor = false;
            this.btnCh8.Click += new System.EventHandler(this.btnCh8_Click);
            //
            // panelCh10
            //
            this.panelCh10.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh10.Controls.Add(this.adamLight10);
            this.panelCh10.Controls.Add(this.cbxInvert10);
            this.panelCh10.Controls.Add(this.cbxWDT10);
            this.panelCh10.Controls.Add(this.btnCh10);
            this.panelCh10.Location = new System.Drawing.Point(267, 73);
            this.panelCh10.Name = "panelCh10";
            this.panelCh10.Size = new System.Drawing.Size(256, 34);
            this.panelCh10.TabIndex = 9;
            //
            // adamLight10
            //
            this.adamLight10.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight10.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight10.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight10.Location = new System.Drawing.Point(80, 4);
            this.adamLight10.Name = "adamLight10";
            this.adamLight10.Registration = "";
            this.adamLight10.Size = new System.Drawing.Size(24, 24);
            this.adamLight10.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight10.TabIndex = 0;
            this.adamLight10.Value = false;
            //
            // cbxInvert10
            //
            this.cbxInvert10.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert10.Name = "cbxInvert10";
            this.cbxInvert10.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert10.TabIndex = 43;
            this.cbxInvert10.Text = "Invert";
            //
            // cbxWDT10
            //
            this.cbxWDT10.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT10.Name = "cbxWDT10";
            this.cbxWDT10.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT10.TabIndex = 35;
            this.cbxWDT10.Text = "FSV";
            //
            // btnCh10
            //
            this.btnCh10.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh10.Location = new System.Drawing.Point(8, 4);
            this.btnCh10.Name = "btnCh10";
            this.btnCh10.Size = new System.Drawing.Size(64, 24);
            this.btnCh10.TabIndex = 11;
            this.btnCh10.Text = "DIO";
            this.btnCh10.UseVisualStyleBackColor = false;
            this.btnCh10.Click += new System.EventHandler(this.btnCh10_Click);
            //
            // panelCh7
            //
            this.panelCh7.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh7.Controls.Add(this.adamLight7);
            this.panelCh7.Controls.Add(this.cbxInvert7);
            this.panelCh7.Controls.Add(this.cbxWDT7);
            this.panelCh7.Controls.Add(this.btnCh7);
            this.panelCh7.Location = new System.Drawing.Point(3, 243);
            this.panelCh7.Name = "panelCh7";
            this.panelCh7.Size = new System.Drawing.Size(256, 34);
            this.panelCh7.TabIndex = 10;
            //
            // adamLight7
            //
            this.adamLight7.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight7.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight7.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight7.Location = new System.Drawing.Point(80, 4);
            this.adamLight7.Name = "adamLight7";
            this.adamLight7.Registration = "";
            this.adamLight7.Size = new System.Drawing.Size(24, 24);
            this.adamLight7.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight7.TabIndex = 0;
            this.adamLight7.Value = false;
            //
            // cbxInvert7
            //
            this.cbxInvert7.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert7.Name = "cbxInvert7";
            this.cbxInvert7.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert7.TabIndex = 32;
            this.cbxInvert7.Text = "Invert";
            //
            // cbxWDT7
            //
            this.cbxWDT7.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT7.Name = "cbxWDT7";
            this.cbxWDT7.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT7.TabIndex = 24;
            this.cbxWDT7.Text = "FSV";
            //
            // btnCh7
            //
            this.btnCh7.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh7.Location = new System.Drawing.Point(8, 4);
            this.btnCh7.Name = "btnCh7";
            this.btnCh7.Size = new System.Drawing.Size(64, 24);
            this.btnCh7.TabIndex = 8;
            this.btnCh7.Text = "DIO";
            this.btnCh7.UseVisualStyleBackColor = false;
            this.btnCh7.Click += new System.EventHandler(this.btnCh7_Click);
            //
            // panelCh6
            //
            this.panelCh6.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh6.Controls.Add(this.adamLight6);
            this.panelCh6.Controls.Add(this.cbxInvert6);
            this.panelCh6.Controls.Add(this.cbxWDT6);
            this.panelCh6.Controls.Add(this.btnCh6);
            this.panelCh6.Location = new System.Drawing.Point(3, 209);
            this.panelCh6.Name = "panelCh6";
            this.panelCh6.Size = new System.Drawing.Size(256, 34);
            this.panelCh6.TabIndex = 11;
            //
            // adamLight6
            //
            this.adamLight6.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight6.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight6.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight6.Location = new System.Drawing.Point(80, 4);
            this.adamLight6.Name = "adamLight6";
            this.adamLight6.Registration = "";
            this.adamLight6.Size = new System.Drawing.Size(24, 24);
            this.adamLight6.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight6.TabIndex = 0;
            this.adamLight6.Value = false;
            //
            // cbxInvert6
            //
            this.cbxInvert6.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert6.Name = "cbxInvert6";
            this.cbxInvert6.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert6.TabIndex = 31;
            this.cbxInvert6.Text = "Invert";
            //
            // cbxWDT6
            //
            this.cbxWDT6.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT6.Name = "cbxWDT6";
            this.cbxWDT6.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT6.TabIndex = 23;
            this.cbxWDT6.Text = "FSV";
            //
            // btnCh6
            //
            this.btnCh6.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh6.Location = new System.Drawing.Point(8, 4);
            this.btnCh6.Name = "btnCh6";
            this.btnCh6.Size = new System.Drawing.Size(64, 24);
            this.btnCh6.TabIndex = 7;
            this.btnCh6.Text = "DIO";
            this.btnCh6.UseVisualStyleBackColor = false;
            this.btnCh6.Click += new System.EventHandler(this.btnCh6_Click);
            //
            // panelCh5
            //
            this.panelCh5.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh5.Controls.Add(this.adamLight5);
            this.panelCh5.Controls.Add(this.cbxInvert5);
            this.panelCh5.Controls.Add(this.cbxWDT5);
            this.panelCh5.Controls.Add(this.btnCh5);
            this.panelCh5.Location = new System.Drawing.Point(3, 175);
            this.panelCh5.Name = "panelCh5";
            this.panelCh5.Size = new System.Drawing.Size(256, 34);
            this.panelCh5.TabIndex = 12;
            //
            // adamLight5
            //
            this.adamLight5.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight5.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight5.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight5.Location = new System.Drawing.Point(80, 4);
            this.adamLight5.Name = "adamLight5";
            this.adamLight5.Registration = "";
            this.adamLight5.Size = new System.Drawing.Size(24, 24);
            this.adamLight5.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight5.TabIndex = 0;
            this.adamLight5.Value = false;
            //
            // cbxInvert5
            //
            this.cbxInvert5.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert5.Name = "cbxInvert5";
            this.cbxInvert5.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert5.TabIndex = 30;
            this.cbxInvert5.Text = "Invert";
            //
            // cbxWDT5
            //
            this.cbxWDT5.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT5.Name = "cbxWDT5";
            this.cbxWDT5.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT5.TabIndex = 22;
            this.cbxWDT5.Text = "FSV";
            //
            // btnCh5
            //
            this.btnCh5.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh5.Location = new System.Drawing.Point(8, 4);
            this.btnCh5.Name = "btnCh5";
            this.btnCh5.Size = new System.Drawing.Size(64, 24);
            this.btnCh5.TabIndex = 6;
            this.btnCh5.Text = "DIO";
            this.btnCh5.UseVisualStyleBackColor = false;
            this.btnCh5.Click += new System.EventHandler(this.btnCh5_Click);
            //
            // panelCh4
            //
            this.panelCh4.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh4.Controls.Add(this.adamLight4);
            this.panelCh4.Controls.Add(this.cbxInvert4);
            this.panelCh4.Controls.Add(this.cbxWDT4);
            this.panelCh4.Controls.Add(this.btnCh4);
            this.panelCh4.Location = new System.Drawing.Point(3, 141);
            this.panelCh4.Name = "panelCh4";
            this.panelCh4.Size = new System.Drawing.Size(256, 34);
            this.panelCh4.TabIndex = 13;
            //
            // adamLight4
            //
            this.adamLight4.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight4.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight4.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight4.Location = new System.Drawing.Point(80, 4);
            this.adamLight4.Name = "adamLight4";
            this.adamLight4.Registration = "";
            this.adamLight4.Size = new System.Drawing.Size(24, 24);
            this.adamLight4.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight4.TabIndex = 0;
            this.adamLight4.Value = false;
            //
            // cbxInvert4
            //
            this.cbxInvert4.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert4.Name = "cbxInvert4";
            this.cbxInvert4.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert4.TabIndex = 29;
            this.cbxInvert4.Text = "Invert";
            //
            // cbxWDT4
            //
            this.cbxWDT4.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT4.Name = "cbxWDT4";
            this.cbxWDT4.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT4.TabIndex = 21;
            this.cbxWDT4.Text = "FSV";
            //
            // btnCh4
            //
            this.btnCh4.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh4.Location = new System.Drawing.Point(8, 4);
            this.btnCh4.Name = "btnCh4";
            this.btnCh4.Size = new System.Drawing.Size(64, 24);
            this.btnCh4.TabIndex = 5;
            this.btnCh4.Text = "DIO";
            this.btnCh4.UseVisualStyleBackColor = false;
            this.btnCh4.Click += new System.EventHandler(this.btnCh4_Click);
            //
            // panelCh3
            //
            this.panelCh3.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh3.Controls.Add(this.adamLight3);
            this.panelCh3.Controls.Add(this.cbxInvert3);
            this.panelCh3.Controls.Add(this.cbxWDT3);
            this.panelCh3.Controls.Add(this.btnCh3);
            this.panelCh3.Location = new System.Drawing.Point(3, 107);
            this.panelCh3.Name = "panelCh3";
            this.panelCh3.Size = new System.Drawing.Size(256, 34);
            this.panelCh3.TabIndex = 14;
            //
            // adamLight3
            //
            this.adamLight3.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight3.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight3.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight3.Location = new System.Drawing.Point(80, 4);
            this.adamLight3.Name = "adamLight3";
            this.adamLight3.Registration = "";
            this.adamLight3.Size = new System.Drawing.Size(24, 24);
            this.adamLight3.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight3.TabIndex = 0;
            this.adamLight3.Value = false;
            //
            // cbxInvert3
            //
            this.cbxInvert3.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert3.Name = "cbxInvert3";
            this.cbxInvert3.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert3.TabIndex = 28;
            this.cbxInvert3.Text = "Invert";
            //
            // cbxWDT3
            //
            this.cbxWDT3.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT3.Name = "cbxWDT3";
            this.cbxWDT3.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT3.TabIndex = 20;
            this.cbxWDT3.Text = "FSV";
            //
            // btnCh3
            //
            this.btnCh3.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh3.Location = new System.Drawing.Point(8, 4);
            this.btnCh3.Name = "btnCh3";
            this.btnCh3.Size = new System.Drawing.Size(64, 24);
            this.btnCh3.TabIndex = 4;
            this.btnCh3.Text = "DIO";
            this.btnCh3.UseVisualStyleBackColor = false;
            this.btnCh3.Click += new System.EventHandler(this.btnCh3_Click);
            //
            // panelCh1
            //
            this.panelCh1.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh1.Controls.Add(this.adamLight1);
            this.panelCh1.Controls.Add(this.cbxInvert1);
            this.panelCh1.Controls.Add(this.cbxWDT1);
            this.panelCh1.Controls.Add(this.btnCh1);
            this.panelCh1.Location = new System.Drawing.Point(3, 39);
            this.panelCh1.Name = "panelCh1";
            this.panelCh1.Size = new System.Drawing.Size(256, 34);
            this.panelCh1.TabIndex = 15;
            //
            // adamLight1
            //
            this.adamLight1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight1.Location = new System.Drawing.Point(80, 4);
            this.adamLight1.Name = "adamLight1";
            this.adamLight1.Registration = "";
            this.adamLight1.Size = new System.Drawing.Size(24, 24);
            this.adamLight1.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight1.TabIndex = 0;
            this.adamLight1.Value = false;
            //
            // cbxInvert1
            //
            this.cbxInvert1.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert1.Name = "cbxInvert1";
            this.cbxInvert1.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert1.TabIndex = 26;
            this.cbxInvert1.Text = "Invert";
            //
            // cbxWDT1
            //
            this.cbxWDT1.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT1.Name = "cbxWDT1";
            this.cbxWDT1.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT1.TabIndex = 18;
            this.cbxWDT1.Text = "FSV";
            //
            // btnCh1
            //
            this.btnCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh1.Location = new System.Drawing.Point(8, 4);
            this.btnCh1.Name = "btnCh1";
            this.btnCh1.Size = new System.Drawing.Size(64, 24);
            this.btnCh1.TabIndex = 2;
            this.btnCh1.Text = "DIO";
            this.btnCh1.UseVisualStyleBackColor = false;
            this.btnCh1.Click += new System.EventHandler(this.btnCh1_Click);
            //
            // panelCh0
            //
            this.panelCh0.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh0.Controls.Add(this.adamLight0);
            this.panelCh0.Controls.Add(this.cbxInvert0);
            this.panelCh0.Controls.Add(this.cbxWDT0);
            this.panelCh0.Controls.Add(this.btnCh0);
            this.panelCh0.Location = new System.Drawing.Point(3, 5);
            this.panelCh0.Name = "panelCh0";
            this.panelCh0.Size = new System.Drawing.Size(256, 34);
            this.panelCh0.TabIndex = 16;
            //
            // adamLight0
            //
            this.adamLight0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight0.Location = new System.Drawing.Point(80, 4);
            this.adamLight0.Name = "adamLight0";
            this.adamLight0.Registration = "";
            this.adamLight0.Size = new System.Drawing.Size(24, 24);
            this.adamLight0.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight0.TabIndex = 0;
            this.adamLight0.Value = false;
            //
            // cbxInvert0
            //
            this.cbxInvert0.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert0.Name = "cbxInvert0";
            this.cbxInvert0.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert0.TabIndex = 25;
            this.cbxInvert0.Text = "Invert";
            //
            // cbxWDT0
            //
            this.cbxWDT0.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT0.Name = "cbxWDT0";
            this.cbxWDT0.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT0.TabIndex = 17;
            this.cbxWDT0.Text = "FSV";
            //
            // btnCh0
            //
            this.btnCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh0.Location = new System.Drawing.Point(8, 4);
            this.btnCh0.Name = "btnCh0";
            this.btnCh0.Size = new System.Drawing.Size(64, 24);
            this.btnCh0.TabIndex = 1;
            this.btnCh0.Text = "DIO";
            this.btnCh0.UseVisualStyleBackColor = false;
            this.btnCh0.Click += new System.EventHandler(this.btnCh0_Click);
            //
            // panelCh2
            //
            this.panelCh2.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh2.Controls.Add(this.adamLight2);
            this.panelCh2.Controls.Add(this.cbxInvert2);
            this.panelCh2.Controls.Add(this.cbxWDT2);
            this.panelCh2.Controls.Add(this.btnCh2);
            this.panelCh2.Location = new System.Drawing.Point(3, 73);
            this.panelCh2.Name = "panelCh2";
            this.panelCh2.Size = new System.Drawing.Size(256, 34);
            this.panelCh2.TabIndex = 17;
            //
            // adamLight2
            //
            this.adamLight2.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight2.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight2.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight2.Location = new System.Drawing.Point(80, 4);
            this.adamLight2.Name = "adamLight2";
            this.adamLight2.Registration = "";
            this.adamLight2.Size = new System.Drawing.Size(24, 24);
            this.adamLight2.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight2.TabIndex = 0;
            this.adamLight2.Value = false;
            //
            // cbxInvert2
            //
            this.cbxInvert2.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert2.Name = "cbxInvert2";
            this.cbxInvert2.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert2.TabIndex = 27;
            this.cbxInvert2.Text = "Invert";
            //
            // cbxWDT2
            //
            this.cbxWDT2.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT2.Name = "cbxWDT2";
            this.cbxWDT2.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT2.TabIndex = 19;
            this.cbxWDT2.Text = "FSV";
            //
            // btnCh2
            //
            this.btnCh2.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh2.Location = new System.Drawing.Point(8, 4);
            this.btnCh2.Name = "btnCh2";
            this.btnCh2.Size = new System.Drawing.Size(64, 24);
            this.btnCh2.TabIndex = 3;
            this.btnCh2.Text = "DIO";
            this.btnCh2.UseVisualStyleBackColor = false;
            this.btnCh2.Click += new System.EventHandler(this.btnCh2_Click);
            //
            // tabPageModbus
            //
            this.tabPageModbus.Controls.Add(this.listViewModbus);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 24);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(544, 447);
            this.tabPageModbus.TabIndex = 1;
            this.tabPageModbus.Text = "Modbus";
            this.tabPageModbus.Visible = false;
            //
            // listViewModbus
            //
            this.listViewModbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLocation,
            this.columnHeaderType,
            this.columnHeaderValDec,
            this.columnHeaderDescription});
            this.listViewModbus.HideSelection = false;
            this.listViewModbus.Location = new System.Drawing.Point(8, 8);
            this.listViewModbus.Name = "listViewModbus";
            this.listViewModbus.Size = new System.Drawing.Size(528, 427);
            this.listViewModbus.TabIndex = 0;
            this.listViewModbus.UseCompatibleStateImageBehavior = false;
            this.listViewModbus.View = System.Windows.Forms.View.Details;
            //
            // columnHeaderLocation
            //
            this.columnHeaderLocation.Text = "Location";
            this.columnHeaderLocation.Width = 80;
            //
            // columnHeaderType
            //
            this.columnHeaderType.Text = "Type";
            //
            // columnHeaderValDec
            //
            this.columnHeaderValDec.Text = "Value";
            this.columnHeaderValDec.Width = 90;
            //
            // columnHeaderDescription
            //
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 260;
            //
            // timer1
            //
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // panelChannelsHighWord
            //
            this.panelChannelsHighWord.Controls.Add(this.panelCh31);
            this.panelChannelsHighWord.Controls.Add(this.panelCh30);
            this.panelChannelsHighWord.Controls.Add(this.panelCh29);
            this.panelChannelsHighWord.Controls.Add(this.panelCh28);
            this.panelChannelsHighWord.Controls.Add(this.panelCh27);
            this.panelChannelsHighWord.Controls.Add(this.panelCh25);
            this.panelChannelsHighWord.Controls.Add(this.panelCh24);
            this.panelChannelsHighWord.Controls.Add(this.panelCh26);
            this.panelChannelsHighWord.Controls.Add(this.panelCh23);
            this.panelChannelsHighWord.Controls.Add(this.panelCh22);
            this.panelChannelsHighWord.Controls.Add(this.panelCh21);
            this.panelChannelsHighWord.Controls.Add(this.panelCh20);
            this.panelChannelsHighWord.Controls.Add(this.panelCh19);
            this.panelChannelsHighWord.Controls.Add(this.panelCh17);
            this.panelChannelsHighWord.Controls.Add(this.panelCh16);
            this.panelChannelsHighWord.Controls.Add(this.panelCh18);
            this.panelChannelsHighWord.Location = new System.Drawing.Point(530, 3);
            this.panelChannelsHighWord.Name = "panelChannelsHighWord";
            this.panelChannelsHighWord.Size = new System.Drawing.Size(525, 277);
            this.panelChannelsHighWord.TabIndex = 51;
            this.panelChannelsHighWord.Visible = false;
            //
            // panelCh31
            //
            this.panelCh31.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh31.Controls.Add(this.adamLight31);
            this.panelCh31.Controls.Add(this.cbxInvert31);
            this.panelCh31.Controls.Add(this.cbxWDT31);
            this.panelCh31.Controls.Add(this.btnCh31);
            this.panelCh31.Location = new System.Drawing.Point(267, 240);
            this.panelCh31.Name = "panelCh31";
            this.panelCh31.Size = new System.Drawing.Size(256, 34);
            this.panelCh31.TabIndex = 18;
            //
            // adamLight31
            //
            this.adamLight31.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight31.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight31.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight31.Location = new System.Drawing.Point(80, 4);
            this.adamLight31.Name = "adamLight31";
            this.adamLight31.Registration = "";
            this.adamLight31.Size = new System.Drawing.Size(24, 24);
            this.adamLight31.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight31.TabIndex = 0;
            this.adamLight31.Value = false;
            //
            // cbxInvert31
            //
            this.cbxInvert31.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert31.Name = "cbxInvert31";
            this.cbxInvert31.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert31.TabIndex = 48;
            this.cbxInvert31.Text = "Invert";
            //
            // cbxWDT31
            //
            this.cbxWDT31.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT31.Name = "cbxWDT31";
            this.cbxWDT31.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT31.TabIndex = 40;
            this.cbxWDT31.Text = "FSV";
            //
            // btnCh31
            //
            this.btnCh31.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh31.Location = new System.Drawing.Point(8, 4);
            this.btnCh31.Name = "btnCh31";
            this.btnCh31.Size = new System.Drawing.Size(64, 24);
            this.btnCh31.TabIndex = 16;
            this.btnCh31.Text = "DIO";
            this.btnCh31.UseVisualStyleBackColor = false;
            //
            // panelCh30
            //
            this.panelCh30.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh30.Controls.Add(this.adamLight30);
            this.panelCh30.Controls.Add(this.cbxInvert30);
            this.panelCh30.Controls.Add(this.cbxWDT30);
            this.panelCh30.Controls.Add(this.btnCh30);
            this.panelCh30.Location = new System.Drawing.Point(267, 206);
            this.panelCh30.Name = "panelCh30";
            this.panelCh30.Size = new System.Drawing.Size(256, 34);
            this.panelCh30.TabIndex = 19;
            //
            // adamLight30
            //
            this.adamLight30.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight30.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight30.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight30.Location = new System.Drawing.Point(80, 4);
            this.adamLight30.Name = "adamLight30";
            this.adamLight30.Registration = "";
            this.adamLight30.Size = new System.Drawing.Size(24, 24);
            this.adamLight30.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight30.TabIndex = 0;
            this.adamLight30.Value = false;
            //
            // cbxInvert30
            //
            this.cbxInvert30.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert30.Name = "cbxInvert30";
            this.cbxInvert30.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert30.TabIndex = 47;
            this.cbxInvert30.Text = "Invert";
            //
            // cbxWDT30
            //
            this.cbxWDT30.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT30.Name = "cbxWDT30";
            this.cbxWDT30.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT30.TabIndex = 39;
            this.cbxWDT30.Text = "FSV";
            //
            // btnCh30
            //
            this.btnCh30.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh30.Location = new System.Drawing.Point(8, 4);
            this.btnCh30.Name = "btnCh30";
            this.btnCh30.Size = new System.Drawing.Size(64, 24);
            this.btnCh30.TabIndex = 15;
            this.btnCh30.Text = "DIO";
            this.btnCh30.UseVisualStyleBackColor = false;
            //
            // panelCh29
            //
            this.panelCh29.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh29.Controls.Add(this.adamLight29);
            this.panelCh29.Controls.Add(this.cbxInvert29);
            this.panelCh29.Controls.Add(this.cbxWDT29);
            this.panelCh29.Controls.Add(this.btnCh29);
            this.panelCh29.Location = new System.Drawing.Point(267, 172);
            this.panelCh29.Name = "panelCh29";
            this.panelCh29.Size = new System.Drawing.Size(256, 34);
            this.panelCh29.TabIndex = 20;
            //
            // adamLight29
            //
            this.adamLight29.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight29.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight29.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight29.Location = new System.Drawing.Point(80, 4);
            this.adamLight29.Name = "adamLight29";
            this.adamLight29.Registration = "";
            this.adamLight29.Size = new System.Drawing.Size(24, 24);
            this.adamLight29.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight29.TabIndex = 0;
            this.adamLight29.Value = false;
            //
            // cbxInvert29
            //
            this.cbxInvert29.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert29.Name = "cbxInvert29";
            this.cbxInvert29.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert29.TabIndex = 46;
            this.cbxInvert29.Text = "Invert";
            //
            // cbxWDT29
            //
            this.cbxWDT29.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT29.Name = "cbxWDT29";
            this.cbxWDT29.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT29.TabIndex = 38;
            this.cbxWDT29.Text = "FSV";
            //
            // btnCh29
            //
            this.btnCh29.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh29.Location = new System.Drawing.Point(8, 4);
            this.btnCh29.Name = "btnCh29";
            this.btnCh29.Size = new System.Drawing.Size(64, 24);
            this.btnCh29.TabIndex = 14;
            this.btnCh29.Text = "DIO";
            this.btnCh29.UseVisualStyleBackColor = false;
            //
            // panelCh28
            //
            this.panelCh28.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh28.Controls.Add(this.adamLight28);
            this.panelCh28.Controls.Add(this.cbxInvert28);
            this.panelCh28.Controls.Add(this.cbxWDT28);
            this.panelCh28.Controls.Add(this.btnCh28);
            this.panelCh28.Location = new System.Drawing.Point(267, 138);
            this.panelCh28.Name = "panelCh28";
            this.panelCh28.Size = new System.Drawing.Size(256, 34);
            this.panelCh28.TabIndex = 21;
            //
            // adamLight28
            //
            this.adamLight28.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight28.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight28.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight28.Location = new System.Drawing.Point(80, 4);
            this.adamLight28.Name = "adamLight28";
            this.adamLight28.Registration = "";
            this.adamLight28.Size = new System.Drawing.Size(24, 24);
            this.adamLight28.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight28.TabIndex = 0;
            this.adamLight28.Value = false;
            //
            // cbxInvert28
            //
            this.cbxInvert28.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert28.Name = "cbxInvert28";
            this.cbxInvert28.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert28.TabIndex = 45;
            this.cbxInvert28.Text = "Invert";
            //
            // cbxWDT28
            //
            this.cbxWDT28.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT28.Name = "cbxWDT28";
            this.cbxWDT28.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT28.TabIndex = 37;
            this.cbxWDT28.Text = "FSV";
            //
            // btnCh28
            //
            this.btnCh28.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh28.Location = new System.Drawing.Point(8, 4);
            this.btnCh28.Name = "btnCh28";
            this.btnCh28.Size = new System.Drawing.Size(64, 24);
            this.btnCh28.TabIndex = 13;
            this.btnCh28.Text = "DIO";
            this.btnCh28.UseVisualStyleBackColor = false;
            //
            // panelCh27
            //
            this.panelCh27.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh27.Controls.Add(this.adamLight27);
            this.panelCh27.Controls.Add(this.cbxInvert27);
            this.panelCh27.Controls.Add(this.cbxWDT27);
            this.panelCh27.Controls.Add(this.btnCh27);
            this.panelCh27.Location = new System.Drawing.Point(267, 104);
            this.panelCh27.Name = "panelCh27";
            this.panelCh27.Size = new System.Drawing.Size(256, 34);
            this.panelCh27.TabIndex = 22;
            //
            // adamLight27
            //
            this.adamLight27.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight27.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight27.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight27.Location = new System.Drawing.Point(80, 4);
            this.adamLight27.Name = "adamLight27";
            this.adamLight27.Registration = "";
            this.adamLight27.Size = new System.Drawing.Size(24, 24);
            this.adamLight27.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight27.TabIndex = 0;
            this.adamLight27.Value = false;
            //
            // cbxInvert27
            //
            this.cbxInvert27.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert27.Name = "cbxInvert27";
            this.cbxInvert27.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert27.TabIndex = 44;
            this.cbxInvert27.Text = "Invert";
            //
            // cbxWDT27
            //
            this.cbxWDT27.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT27.Name = "cbxWDT27";
            this.cbxWDT27.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT27.TabIndex = 36;
            this.cbxWDT27.Text = "FSV";
            //
            // btnCh27
            //
            this.btnCh27.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh27.Location = new System.Drawing.Point(8, 4);
            this.btnCh27.Name = "btnCh27";
            this.btnCh27.Size = new System.Drawing.Size(64, 24);
            this.btnCh27.TabIndex = 12;
            this.btnCh27.Text = "DIO";
            this.btnCh27.UseVisualStyleBackColor = false;
            //
            // panelCh25
            //
            this.panelCh25.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh25.Controls.Add(this.adamLight25);
            this.panelCh25.Controls.Add(this.cbxInvert25);
            this.panelCh25.Controls.Add(this.cbxWDT25);
            this.panelCh25.Controls.Add(this.btnCh25);
            this.panelCh25.Location = new System.Drawing.Point(267, 36);
            this.panelCh25.Name = "panelCh25";
            this.panelCh25.Size = new System.Drawing.Size(256, 34);
            this.panelCh25.TabIndex = 23;
            //
            // adamLight25
            //
            this.adamLight25.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight25.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight25.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight25.Location = new System.Drawing.Point(80, 4);
            this.adamLight25.Name = "adamLight25";
            this.adamLight25.Registration = "";
            this.adamLight25.Size = new System.Drawing.Size(24, 24);
            this.adamLight25.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight25.TabIndex = 0;
            this.adamLight25.Value = false;
            //
            // cbxInvert25
            //
            this.cbxInvert25.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert25.Name = "cbxInvert25";
            this.cbxInvert25.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert25.TabIndex = 42;
            this.cbxInvert25.Text = "Invert";
            //
            // cbxWDT25
            //
            this.cbxWDT25.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT25.Name = "cbxWDT25";
            this.cbxWDT25.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT25.TabIndex = 34;
            this.cbxWDT25.Text = "FSV";
            //
            // btnCh25
            //
            this.btnCh25.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh25.Location = new System.Drawing.Point(8, 4);
            this.btnCh25.Name = "btnCh25";
            this.btnCh25.Size = new System.Drawing.Size(64, 24);
            this.btnCh25.TabIndex = 10;
            this.btnCh25.Text = "DIO";
            this.btnCh25.UseVisualStyleBackColor = false;
            //
            // panelCh24
            //
            this.panelCh24.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh24.Controls.Add(this.adamLight24);
            this.panelCh24.Controls.Add(this.cbxInvert24);
            this.panelCh24.Controls.Add(this.cbxWDT24);
            this.panelCh24.Controls.Add(this.btnCh24);
            this.panelCh24.Location = new System.Drawing.Point(267, 2);
            this.panelCh24.Name = "panelCh24";
            this.panelCh24.Size = new System.Drawing.Size(256, 34);
            this.panelCh24.TabIndex = 24;
            //
            // adamLight24
            //
            this.adamLight24.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight24.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight24.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight24.Location = new System.Drawing.Point(80, 4);
            this.adamLight24.Name = "adamLight24";
            this.adamLight24.Registration = "";
            this.adamLight24.Size = new System.Drawing.Size(24, 24);
            this.adamLight24.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight24.TabIndex = 0;
            this.adamLight24.Value = false;
            //
            // cbxInvert24
            //
            this.cbxInvert24.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert24.Name = "cbxInvert24";
            this.cbxInvert24.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert24.TabIndex = 41;
            this.cbxInvert24.Text = "Invert";
            //
            // cbxWDT24
            //
            this.cbxWDT24.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT24.Name = "cbxWDT24";
            this.cbxWDT24.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT24.TabIndex = 33;
            this.cbxWDT24.Text = "FSV";
            //
            // btnCh24
            //
            this.btnCh24.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh24.Location = new System.Drawing.Point(8, 4);
            this.btnCh24.Name = "btnCh24";
            this.btnCh24.Size = new System.Drawing.Size(64, 24);
            this.btnCh24.TabIndex = 9;
            this.btnCh24.Text = "DIO";
            this.btnCh24.UseVisualStyleBackColor = false;
            //
            // panelCh26
            //
            this.panelCh26.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh26.Controls.Add(this.adamLight26);
            this.panelCh26.Controls.Add(this.cbxInvert26);
            this.panelCh26.Controls.Add(this.cbxWDT26);
            this.panelCh26.Controls.Add(this.btnCh26);
            this.panelCh26.Location = new System.Drawing.Point(267, 70);
            this.panelCh26.Name = "panelCh26";
            this.panelCh26.Size = new System.Drawing.Size(256, 34);
            this.panelCh26.TabIndex = 25;
            //
            // adamLight26
            //
            this.adamLight26.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight26.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight26.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight26.Location = new System.Drawing.Point(80, 4);
            this.adamLight26.Name = "adamLight26";
            this.adamLight26.Registration = "";
            this.adamLight26.Size = new System.Drawing.Size(24, 24);
            this.adamLight26.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight26.TabIndex = 0;
            this.adamLight26.Value = false;
            //
            // cbxInvert26
            //
            this.cbxInvert26.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert26.Name = "cbxInvert26";
            this.cbxInvert26.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert26.TabIndex = 43;
            this.cbxInvert26.Text = "Invert";
            //
            // cbxWDT26
            //
            this.cbxWDT26.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT26.Name = "cbxWDT26";
            this.cbxWDT26.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT26.TabIndex = 35;
            this.cbxWDT26.Text = "FSV";
            //
            // btnCh26
            //
            this.btnCh26.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh26.Location = new System.Drawing.Point(8, 4);
            this.btnCh26.Name = "btnCh26";
            this.btnCh26.Size = new System.Drawing.Size(64, 24);
            this.btnCh26.TabIndex = 11;
            this.btnCh26.Text = "DIO";
            this.btnCh26.UseVisualStyleBackColor = false;
            //
            // panelCh23
            //
            this.panelCh23.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh23.Controls.Add(this.adamLight23);
            this.panelCh23.Controls.Add(this.cbxInvert23);
            this.panelCh23.Controls.Add(this.cbxWDT23);
            this.panelCh23.Controls.Add(this.btnCh23);
            this.panelCh23.Location = new System.Drawing.Point(3, 240);
            this.panelCh23.Name = "panelCh23";
            this.panelCh23.Size = new System.Drawing.Size(256, 34);
            this.panelCh23.TabIndex = 26;
            //
            // adamLight23
            //
            this.adamLight23.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight23.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight23.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight23.Location = new System.Drawing.Point(80, 4);
            this.adamLight23.Name = "adamLight23";
            this.adamLight23.Registration = "";
            this.adamLight23.Size = new System.Drawing.Size(24, 24);
            this.adamLight23.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight23.TabIndex = 0;
            this.adamLight23.Value = false;
            //
            // cbxInvert23
            //
            this.cbxInvert23.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert23.Name = "cbxInvert23";
            this.cbxInvert23.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert23.TabIndex = 32;
            this.cbxInvert23.Text = "Invert";
            //
            // cbxWDT23
            //
            this.cbxWDT23.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT23.Name = "cbxWDT23";
            this.cbxWDT23.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT23.TabIndex = 24;
            this.cbxWDT23.Text = "FSV";
            //
            // btnCh23
            //
            this.btnCh23.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh23.Location = new System.Drawing.Point(8, 4);
            this.btnCh23.Name = "btnCh23";
            this.btnCh23.Size = new System.Drawing.Size(64, 24);
            this.btnCh23.TabIndex = 8;
            this.btnCh23.Text = "DIO";
            this.btnCh23.UseVisualStyleBackColor = false;
            //
            // panelCh22
            //
            this.panelCh22.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh22.Controls.Add(this.adamLight22);
            this.panelCh22.Controls.Add(this.cbxInvert22);
            this.panelCh22.Controls.Add(this.cbxWDT22);
            this.panelCh22.Controls.Add(this.btnCh22);
            this.panelCh22.Location = new System.Drawing.Point(3, 206);
            this.panelCh22.Name = "panelCh22";
            this.panelCh22.Size = new System.Drawing.Size(256, 34);
            this.panelCh22.TabIndex = 27;
            //
            // adamLight22
            //
            this.adamLight22.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight22.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight22.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight22.Location = new System.Drawing.Point(80, 4);
            this.adamLight22.Name = "adamLight22";
            this.adamLight22.Registration = "";
            this.adamLight22.Size = new System.Drawing.Size(24, 24);
            this.adamLight22.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight22.TabIndex = 0;
            this.adamLight22.Value = false;
            //
            // cbxInvert22
            //
            this.cbxInvert22.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert22.Name = "cbxInvert22";
            this.cbxInvert22.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert22.TabIndex = 31;
            this.cbxInvert22.Text = "Invert";
            //
            // cbxWDT22
            //
            this.cbxWDT22.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT22.Name = "cbxWDT22";
            this.cbxWDT22.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT22.TabIndex = 23;
            this.cbxWDT22.Text = "FSV";
            //
            // btnCh22
            //
            this.btnCh22.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh22.Location = new System.Drawing.Point(8, 4);
            this.btnCh22.Name = "btnCh22";
            this.btnCh22.Size = new System.Drawing.Size(64, 24);
            this.btnCh22.TabIndex = 7;
            this.btnCh22.Text = "DIO";
            this.btnCh22.UseVisualStyleBackColor = false;
            //
            // panelCh21
            //
            this.panelCh21.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh21.Controls.Add(this.adamLight21);
            this.panelCh21.Controls.Add(this.cbxInvert21);
            this.panelCh21.Controls.Add(this.cbxWDT21);
            this.panelCh21.Controls.Add(this.btnCh21);
            this.panelCh21.Location = new System.Drawing.Point(3, 172);
            this.panelCh21.Name = "panelCh21";
            this.panelCh21.Size = new System.Drawing.Size(256, 34);
            this.panelCh21.TabIndex = 28;
            //
            // adamLight21
            //
            this.adamLight21.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight21.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight21.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight21.Location = new System.Drawing.Point(80, 4);
            this.adamLight21.Name = "adamLight21";
            this.adamLight21.Registration = "";
            this.adamLight21.Size = new System.Drawing.Size(24, 24);
            this.adamLight21.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight21.TabIndex = 0;
            this.adamLight21.Value = false;
            //
            // cbxInvert21
            //
            this.cbxInvert21.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert21.Name = "cbxInvert21";
            this.cbxInvert21.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert21.TabIndex = 30;
            this.cbxInvert21.Text = "Invert";
            //
            // cbxWDT21
            //
            this.cbxWDT21.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT21.Name = "cbxWDT21";
            this.cbxWDT21.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT21.TabIndex = 22;
            this.cbxWDT21.Text = "FSV";
            //
            // btnCh21
            //
            this.btnCh21.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh21.Location = new System.Drawing.Point(8, 4);
            this.btnCh21.Name = "btnCh21";
            this.btnCh21.Size = new System.Drawing.Size(64, 24);
            this.btnCh21.TabIndex = 6;
            this.btnCh21.Text = "DIO";
            this.btnCh21.UseVisualStyleBackColor = false;
            //
            // panelCh20
            //
            this.panelCh20.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh20.Controls.Add(this.adamLight20);
            this.panelCh20.Controls.Add(this.cbxInvert20);
            this.panelCh20.Controls.Add(this.cbxWDT20);
            this.panelCh20.Controls.Add(this.btnCh20);
            this.panelCh20.Location = new System.Drawing.Point(3, 138);
            this.panelCh20.Name = "panelCh20";
            this.panelCh20.Size = new System.Drawing.Size(256, 34);
            this.panelCh20.TabIndex = 29;
            //
            // adamLight20
            //
            this.adamLight20.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight20.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight20.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight20.Location = new System.Drawing.Point(80, 4);
            this.adamLight20.Name = "adamLight20";
            this.adamLight20.Registration = "";
            this.adamLight20.Size = new System.Drawing.Size(24, 24);
            this.adamLight20.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight20.TabIndex = 0;
            this.adamLight20.Value = false;
            //
            // cbxInvert20
            //
            this.cbxInvert20.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert20.Name = "cbxInvert20";
            this.cbxInvert20.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert20.TabIndex = 29;
            this.cbxInvert20.Text = "Invert";
            //
            // cbxWDT20
            //
            this.cbxWDT20.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT20.Name = "cbxWDT20";
            this.cbxWDT20.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT20.TabIndex = 21;
            this.cbxWDT20.Text = "FSV";
            //
            // btnCh20
            //
            this.btnCh20.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh20.Location = new System.Drawing.Point(8, 4);
            this.btnCh20.Name = "btnCh20";
            this.btnCh20.Size = new System.Drawing.Size(64, 24);
            this.btnCh20.TabIndex = 5;
            this.btnCh20.Text = "DIO";
            this.btnCh20.UseVisualStyleBackColor = false;
            //
            // panelCh19
            //
            this.panelCh19.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh19.Controls.Add(this.adamLight19);
            this.panelCh19.Controls.Add(this.cbxInvert19);
            this.panelCh19.Controls.Add(this.cbxWDT19);
            this.panelCh19.Controls.Add(this.btnCh19);
            this.panelCh19.Location = new System.Drawing.Point(3, 104);
            this.panelCh19.Name = "panelCh19";
            this.panelCh19.Size = new System.Drawing.Size(256, 34);
            this.panelCh19.TabIndex = 30;
            //
            // adamLight19
            //
            this.adamLight19.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight19.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight19.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight19.Location = new System.Drawing.Point(80, 4);
            this.adamLight19.Name = "adamLight19";
            this.adamLight19.Registration = "";
            this.adamLight19.Size = new System.Drawing.Size(24, 24);
            this.adamLight19.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight19.TabIndex = 0;
            this.adamLight19.Value = false;
            //
            // cbxInvert19
            //
            this.cbxInvert19.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert19.Name = "cbxInvert19";
            this.cbxInvert19.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert19.TabIndex = 28;
            this.cbxInvert19.Text = "Invert";
            //
            // cbxWDT19
            //
            this.cbxWDT19.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT19.Name = "cbxWDT19";
            this.cbxWDT19.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT19.TabIndex = 20;
            this.cbxWDT19.Text = "FSV";
            //
            // btnCh19
            //
            this.btnCh19.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh19.Location = new System.Drawing.Point(8, 4);
            this.btnCh19.Name = "btnCh19";
            this.btnCh19.Size = new System.Drawing.Size(64, 24);
            this.btnCh19.TabIndex = 4;
            this.btnCh19.Text = "DIO";
            this.btnCh19.UseVisualStyleBackColor = false;
            //
            // panelCh17
            //
            this.panelCh17.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh17.Controls.Add(this.adamLight17);
            this.panelCh17.Controls.Add(this.cbxInvert17);
            this.panelCh17.Controls.Add(this.cbxWDT17);
            this.panelCh17.Controls.Add(this.btnCh17);
            this.panelCh17.Location = new System.Drawing.Point(3, 36);
            this.panelCh17.Name = "panelCh17";
            this.panelCh17.Size = new System.Drawing.Size(256, 34);
            this.panelCh17.TabIndex = 31;
            //
            // adamLight17
            //
            this.adamLight17.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight17.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight17.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight17.Location = new System.Drawing.Point(80, 4);
            this.adamLight17.Name = "adamLight17";
            this.adamLight17.Registration = "";
            this.adamLight17.Size = new System.Drawing.Size(24, 24);
            this.adamLight17.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight17.TabIndex = 0;
            this.adamLight17.Value = false;
            //
            // cbxInvert17
            //
            this.cbxInvert17.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert17.Name = "cbxInvert17";
            this.cbxInvert17.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert17.TabIndex = 26;
            this.cbxInvert17.Text = "Invert";
            //
            // cbxWDT17
            //
            this.cbxWDT17.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT17.Name = "cbxWDT17";
            this.cbxWDT17.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT17.TabIndex = 18;
            this.cbxWDT17.Text = "FSV";
            //
            // btnCh17
            //
            this.btnCh17.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh17.Location = new System.Drawing.Point(8, 4);
            this.btnCh17.Name = "btnCh17";
            this.btnCh17.Size = new System.Drawing.Size(64, 24);
            this.btnCh17.TabIndex = 2;
            this.btnCh17.Text = "DIO";
            this.btnCh17.UseVisualStyleBackColor = false;
            //
            // panelCh16
            //
            this.panelCh16.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh16.Controls.Add(this.adamLight16);
            this.panelCh16.Controls.Add(this.cbxInvert16);
            this.panelCh16.Controls.Add(this.cbxWDT16);
            this.panelCh16.Controls.Add(this.btnCh16);
            this.panelCh16.Location = new System.Drawing.Point(3, 2);
            this.panelCh16.Name = "panelCh16";
            this.panelCh16.Size = new System.Drawing.Size(256, 34);
            this.panelCh16.TabIndex = 32;
            //
            // adamLight16
            //
            this.adamLight16.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight16.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight16.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight16.Location = new System.Drawing.Point(80, 4);
            this.adamLight16.Name = "adamLight16";
            this.adamLight16.Registration = "";
            this.adamLight16.Size = new System.Drawing.Size(24, 24);
            this.adamLight16.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight16.TabIndex = 0;
            this.adamLight16.Value = false;
            //
            // cbxInvert16
            //
            this.cbxInvert16.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert16.Name = "cbxInvert16";
            this.cbxInvert16.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert16.TabIndex = 25;
            this.cbxInvert16.Text = "Invert";
            //
            // cbxWDT16
            //
            this.cbxWDT16.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT16.Name = "cbxWDT16";
            this.cbxWDT16.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT16.TabIndex = 17;
            this.cbxWDT16.Text = "FSV";
            //
            // btnCh16
            //
            this.btnCh16.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh16.Location = new System.Drawing.Point(8, 4);
            this.btnCh16.Name = "btnCh16";
            this.btnCh16.Size = new System.Drawing.Size(64, 24);
            this.btnCh16.TabIndex = 1;
            this.btnCh16.Text = "DIO";
            this.btnCh16.UseVisualStyleBackColor = false;
            //
            // panelCh18
            //
            this.panelCh18.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh18.Controls.Add(this.adamLight18);
            this.panelCh18.Controls.Add(this.cbxInvert18);
            this.panelCh18.Controls.Add(this.cbxWDT18);
            this.panelCh18.Controls.Add(this.btnCh18);
            this.panelCh18.Location = new System.Drawing.Point(3, 70);
            this.panelCh18.Name = "panelCh18";
            this.panelCh18.Size = new System.Drawing.Size(256, 34);
            this.panelCh18.TabIndex = 33;
            //
            // adamLight18
            //
            this.adamLight18.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight18.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight18.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight18.Location = new System.Drawing.Point(80, 4);
            this.adamLight18.Name = "adamLight18";
            this.adamLight18.Registration = "";
            this.adamLight18.Size = new System.Drawing.Size(24, 24);
            this.adamLight18.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight18.TabIndex = 0;
            this.adamLight18.Value = false;
            //
            // cbxInvert18
            //
            this.cbxInvert18.Location = new System.Drawing.Point(184, 4);
            this.cbxInvert18.Name = "cbxInvert18";
            this.cbxInvert18.Size = new System.Drawing.Size(64, 24);
            this.cbxInvert18.TabIndex = 27;
            this.cbxInvert18.Text = "Invert";
            //
            // cbxWDT18
            //
            this.cbxWDT18.Location = new System.Drawing.Point(112, 4);
            this.cbxWDT18.Name = "cbxWDT18";
            this.cbxWDT18.Size = new System.Drawing.Size(64, 24);
            this.cbxWDT18.TabIndex = 19;
            this.cbxWDT18.Text = "FSV";
            //
            // btnCh18
            //
            this.btnCh18.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh18.Location = new System.Drawing.Point(8, 4);
            this.btnCh18.Name = "btnCh18";
            this.btnCh18.Size = new System.Drawing.Size(64, 24);
            this.btnCh18.TabIndex = 3;
            this.btnCh18.Text = "DIO";
            this.btnCh18.UseVisualStyleBackColor = false;
            //
            // panelAllChannels
            //
            this.panelAllChannels.AutoScroll = true;
            this.panelAllChannels.Controls.Add(this.panelCh0);
            this.panelAllChannels.Controls.Add(this.panelChannelsHighWord);
            this.panelAllChannels.Controls.Add(this.panelCh2);
            this.panelAllChannels.Controls.Add(this.panelCh1);
            this.panelAllChannels.Controls.Add(this.panelCh3);
            this.panelAllChannels.Controls.Add(this.panelCh4);
            this.panelAllChannels.Controls.Add(this.panelCh5);
            this.panelAllChannels.Controls.Add(this.panelCh6);
            this.panelAllChannels.Controls.Add(this.panelCh15);
            this.panelAllChannels.Controls.Add(this.panelCh7);
            this.panelAllChannels.Controls.Add(this.panelCh14);
            this.panelAllChannels.Controls.Add(this.panelCh10);
            this.panelAllChannels.Controls.Add(this.panelCh13);
            this.panelAllChannels.Controls.Add(this.panelCh8);
            this.panelAllChannels.Controls.Add(this.panelCh12);
            this.panelAllChannels.Controls.Add(this.panelCh9);
            this.panelAllChannels.Controls.Add(this.panelCh11);
            this.panelAllChannels.Location = new System.Drawing.Point(3, 3);
            this.panelAllChannels.Name = "panelAllChannels";
            this.panelAllChannels.Size = new System.Drawing.Size(527, 297);
            this.panelAllChannels.TabIndex = 52;
            //
            // FormAdam50XXDIO
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(564, 530);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControlChannel);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam50XXDIO";
            this.Text = "FormAdam50XXDIO";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam50XXDIO_Closing);
            this.Load += new System.EventHandler(this.FormAdam50XXDIO_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageChannel.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            this.gbxDIFIlter.ResumeLayout(false);
            this.gbxDIFIlter.PerformLayout();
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
            this.tabPageModbus.ResumeLayout(false);
            this.panelChannelsHighWord.ResumeLayout(false);
            this.panelCh31.ResumeLayout(false);
            this.panelCh30.ResumeLayout(false);
            this.panelCh29.ResumeLayout(false);
            this.panelCh28.ResumeLayout(false);
            this.panelCh27.ResumeLayout(false);
            this.panelCh25.ResumeLayout(false);
            this.panelCh24.ResumeLayout(false);
            this.panelCh26.ResumeLayout(false);
            this.panelCh23.ResumeLayout(false);
            this.panelCh22.ResumeLayout(false);
            this.panelCh21.ResumeLayout(false);
            this.panelCh20.ResumeLayout(false);
            this.panelCh19.ResumeLayout(false);
            this.panelCh17.ResumeLayout(false);
            this.panelCh16.ResumeLayout(false);
            this.panelCh18.ResumeLayout(false);
            this.panelAllChannels.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

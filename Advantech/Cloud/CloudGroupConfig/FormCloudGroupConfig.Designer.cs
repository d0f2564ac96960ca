namespace Advantech.Cloud.CloudGroupConfig
{
    partial class FormCloudGroupConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox gpBoxModuleOnline;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.GroupBox gpBoxConfigOption;
        private System.Windows.Forms.RadioButton rdoBtnConfig;
        private System.Windows.Forms.RadioButton rdoBtnFirmware;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.GroupBox gpBoxSelectModule;
        private System.Windows.Forms.GroupBox gpBoxSource;
        private System.Windows.Forms.ComboBox cbxModuleType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtSourcePath;
        private System.Windows.Forms.DataGridView dgViewModuleList;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.FlowLayoutPanel fwLyBtnPanel;
        private System.Windows.Forms.CheckBox cbxAllConfigIp;
        private System.Windows.Forms.CheckBox cbxSelectAllModule;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.GroupBox gpBoxSelectSeries;
        private System.Windows.Forms.ComboBox cbxModuleSeries;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmJoin;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMacAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmIpAddr;
        private System.Windows.Forms.ComboBox cbxConfigOption;
        private System.Windows.Forms.Button btnSetAllOptions;
        private System.Windows.Forms.Panel panelSetAllOptions;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboOptions;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSourceType;
        private System.Windows.Forms.GroupBox gbxFileServerIp;
        private System.Windows.Forms.ComboBox cbxFileServerIp;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbxFwOptions;
        private System.Windows.Forms.Button btnFwOptions;
        private System.Windows.Forms.RadioButton rdoBtnX509File;
        private System.Windows.Forms.PictureBox pbxSourceOptions;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCloudGroupConfig));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gpBoxModuleOnline = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.dgViewModuleList = new System.Windows.Forms.DataGridView();
            this.clmJoin = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMacAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmIpAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fwLyBtnPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cbxSelectAllModule = new System.Windows.Forms.CheckBox();
            this.panelSetAllOptions = new System.Windows.Forms.Panel();
            this.btnSetAllOptions = new System.Windows.Forms.Button();
            this.cbxConfigOption = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cbxAllConfigIp = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.gpBoxSelectModule = new System.Windows.Forms.GroupBox();
            this.cbxModuleType = new System.Windows.Forms.ComboBox();
            this.gpBoxSource = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSourceType = new System.Windows.Forms.Label();
            this.txtSourcePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.gpBoxSelectSeries = new System.Windows.Forms.GroupBox();
            this.cbxModuleSeries = new System.Windows.Forms.ComboBox();
            this.gpBoxConfigOption = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdoBtnFirmware = new System.Windows.Forms.RadioButton();
            this.rdoBtnConfig = new System.Windows.Forms.RadioButton();
            this.rdoBtnX509File = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboOptions = new System.Windows.Forms.ComboBox();
            this.pbxSourceOptions = new System.Windows.Forms.PictureBox();
            this.gbxFileServerIp = new System.Windows.Forms.GroupBox();
            this.cbxFileServerIp = new System.Windows.Forms.ComboBox();
            this.gbxFwOptions = new System.Windows.Forms.GroupBox();
            this.btnFwOptions = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.gpBoxModuleOnline.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewModuleList)).BeginInit();
            this.fwLyBtnPanel.SuspendLayout();
            this.panelSetAllOptions.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gpBoxSelectModule.SuspendLayout();
            this.gpBoxSource.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.gpBoxSelectSeries.SuspendLayout();
            this.gpBoxConfigOption.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSourceOptions)).BeginInit();
            this.gbxFileServerIp.SuspendLayout();
            this.gbxFwOptions.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gpBoxModuleOnline, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(799, 497);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gpBoxModuleOnline
            // 
            this.gpBoxModuleOnline.Controls.Add(this.tableLayoutPanel7);
            this.gpBoxModuleOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpBoxModuleOnline.Location = new System.Drawing.Point(3, 143);
            this.gpBoxModuleOnline.Name = "gpBoxModuleOnline";
            this.gpBoxModuleOnline.Size = new System.Drawing.Size(793, 298);
            this.gpBoxModuleOnline.TabIndex = 2;
            this.gpBoxModuleOnline.TabStop = false;
            this.gpBoxModuleOnline.Text = "Module Online :";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.dgViewModuleList, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.fwLyBtnPanel, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(787, 279);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // dgViewModuleList
            // 
            this.dgViewModuleList.AllowUserToAddRows = false;
            this.dgViewModuleList.AllowUserToDeleteRows = false;
            this.dgViewModuleList.AllowUserToResizeRows = false;
            this.dgViewModuleList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgViewModuleList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgViewModuleList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmJoin,
            this.clmStatus,
            this.clmModel,
            this.clmMacAddr,
            this.clmDeviceName,
            this.clmIpAddr});
            this.dgViewModuleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgViewModuleList.Location = new System.Drawing.Point(3, 3);
            this.dgViewModuleList.Name = "dgViewModuleList";
            this.dgViewModuleList.RowHeadersWidth = 62;
            this.dgViewModuleList.RowTemplate.Height = 24;
            this.dgViewModuleList.Size = new System.Drawing.Size(781, 226);
            this.dgViewModuleList.TabIndex = 0;
            this.dgViewModuleList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewModuleList_CellEndEdit);
            this.dgViewModuleList.SelectionChanged += new System.EventHandler(this.dgViewModuleList_SelectionChanged);
            // 
            // clmJoin
            // 
            this.clmJoin.FillWeight = 40F;
            this.clmJoin.HeaderText = "";
            this.clmJoin.MinimumWidth = 8;
            this.clmJoin.Name = "clmJoin";
            // 
            // clmStatus
            // 
            this.clmStatus.FillWeight = 55F;
            this.clmStatus.HeaderText = "Status";
            this.clmStatus.MinimumWidth = 8;
            this.clmStatus.Name = "clmStatus";
            this.clmStatus.ReadOnly = true;
            // 
            // clmModel
            // 
            this.clmModel.FillWeight = 80F;
            this.clmModel.HeaderText = "Model";
            this.clmModel.MinimumWidth = 8;
            this.clmModel.Name = "clmModel";
            this.clmModel.ReadOnly = true;
            // 
            // clmMacAddr
            // 
            this.clmMacAddr.HeaderText = "MAC Address";
            this.clmMacAddr.MinimumWidth = 8;
            this.clmMacAddr.Name = "clmMacAddr";
            this.clmMacAddr.ReadOnly = true;
            // 
            // clmDeviceName
            // 
            this.clmDeviceName.HeaderText = "Device Name";
            this.clmDeviceName.MinimumWidth = 8;
            this.clmDeviceName.Name = "clmDeviceName";
            this.clmDeviceName.ReadOnly = true;
            // 
            // clmIpAddr
            // 
            this.clmIpAddr.HeaderText = "IP Address";
            this.clmIpAddr.MinimumWidth = 8;
            this.clmIpAddr.Name = "clmIpAddr";
            this.clmIpAddr.ReadOnly = true;
            // 
            // fwLyBtnPanel
            // 
            this.fwLyBtnPanel.Controls.Add(this.cbxSelectAllModule);
            this.fwLyBtnPanel.Controls.Add(this.panelSetAllOptions);
            this.fwLyBtnPanel.Controls.Add(this.panel2);
            this.fwLyBtnPanel.Controls.Add(this.cbxAllConfigIp);
            this.fwLyBtnPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fwLyBtnPanel.Location = new System.Drawing.Point(3, 235);
            this.fwLyBtnPanel.Name = "fwLyBtnPanel";
            this.fwLyBtnPanel.Size = new System.Drawing.Size(781, 41);
            this.fwLyBtnPanel.TabIndex = 1;
            // 
            // cbxSelectAllModule
            // 
            this.cbxSelectAllModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSelectAllModule.AutoSize = true;
            this.cbxSelectAllModule.Location = new System.Drawing.Point(3, 11);
            this.cbxSelectAllModule.Name = "cbxSelectAllModule";
            this.cbxSelectAllModule.Size = new System.Drawing.Size(106, 18);
            this.cbxSelectAllModule.TabIndex = 7;
            this.cbxSelectAllModule.Text = "Select all module";
            this.cbxSelectAllModule.UseVisualStyleBackColor = true;
            this.cbxSelectAllModule.CheckedChanged += new System.EventHandler(this.cbxSelectAllModule_CheckedChanged);
            // 
            // panelSetAllOptions
            // 
            this.panelSetAllOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSetAllOptions.Controls.Add(this.btnSetAllOptions);
            this.panelSetAllOptions.Controls.Add(this.cbxConfigOption);
            this.panelSetAllOptions.Location = new System.Drawing.Point(115, 3);
            this.panelSetAllOptions.Name = "panelSetAllOptions";
            this.panelSetAllOptions.Size = new System.Drawing.Size(280, 35);
            this.panelSetAllOptions.TabIndex = 9;
            // 
            // btnSetAllOptions
            // 
            this.btnSetAllOptions.Location = new System.Drawing.Point(173, 3);
            this.btnSetAllOptions.Name = "btnSetAllOptions";
            this.btnSetAllOptions.Size = new System.Drawing.Size(97, 26);
            this.btnSetAllOptions.TabIndex = 1;
            this.btnSetAllOptions.Text = "Set all options";
            this.btnSetAllOptions.UseVisualStyleBackColor = true;
            this.btnSetAllOptions.Click += new System.EventHandler(this.btnSetAllOptions_Click);
            // 
            // cbxConfigOption
            // 
            this.cbxConfigOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxConfigOption.FormattingEnabled = true;
            this.cbxConfigOption.Location = new System.Drawing.Point(3, 6);
            this.cbxConfigOption.Name = "cbxConfigOption";
            this.cbxConfigOption.Size = new System.Drawing.Size(164, 22);
            this.cbxConfigOption.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Location = new System.Drawing.Point(401, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(102, 35);
            this.panel2.TabIndex = 10;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(13, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(74, 26);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbxAllConfigIp
            // 
            this.cbxAllConfigIp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxAllConfigIp.AutoSize = true;
            this.cbxAllConfigIp.Location = new System.Drawing.Point(509, 11);
            this.cbxAllConfigIp.Name = "cbxAllConfigIp";
            this.cbxAllConfigIp.Size = new System.Drawing.Size(115, 18);
            this.cbxAllConfigIp.TabIndex = 6;
            this.cbxAllConfigIp.Text = "Enable all config IP";
            this.cbxAllConfigIp.UseVisualStyleBackColor = true;
            this.cbxAllConfigIp.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(793, 134);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.gpBoxSelectModule, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gpBoxSource, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 67);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(787, 64);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // gpBoxSelectModule
            // 
            this.gpBoxSelectModule.Controls.Add(this.cbxModuleType);
            this.gpBoxSelectModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpBoxSelectModule.Location = new System.Drawing.Point(3, 3);
            this.gpBoxSelectModule.Name = "gpBoxSelectModule";
            this.gpBoxSelectModule.Size = new System.Drawing.Size(134, 58);
            this.gpBoxSelectModule.TabIndex = 0;
            this.gpBoxSelectModule.TabStop = false;
            this.gpBoxSelectModule.Text = "Select I/O module";
            // 
            // cbxModuleType
            // 
            this.cbxModuleType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModuleType.FormattingEnabled = true;
            this.cbxModuleType.Location = new System.Drawing.Point(3, 16);
            this.cbxModuleType.Name = "cbxModuleType";
            this.cbxModuleType.Size = new System.Drawing.Size(128, 22);
            this.cbxModuleType.TabIndex = 0;
            this.cbxModuleType.SelectedIndexChanged += new System.EventHandler(this.cbxModuleType_SelectedIndexChanged);
            // 
            // gpBoxSource
            // 
            this.gpBoxSource.Controls.Add(this.tableLayoutPanel6);
            this.gpBoxSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpBoxSource.Location = new System.Drawing.Point(143, 3);
            this.gpBoxSource.Name = "gpBoxSource";
            this.gpBoxSource.Size = new System.Drawing.Size(641, 58);
            this.gpBoxSource.TabIndex = 1;
            this.gpBoxSource.TabStop = false;
            this.gpBoxSource.Text = "Source";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 547F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnBrowse, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(635, 39);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSourceType);
            this.panel1.Controls.Add(this.txtSourcePath);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(541, 33);
            this.panel1.TabIndex = 1;
            // 
            // lblSourceType
            // 
            this.lblSourceType.AutoSize = true;
            this.lblSourceType.Location = new System.Drawing.Point(5, 8);
            this.lblSourceType.Name = "lblSourceType";
            this.lblSourceType.Size = new System.Drawing.Size(26, 14);
            this.lblSourceType.TabIndex = 2;
            this.lblSourceType.Text = "File:";
            // 
            // txtSourcePath
            // 
            this.txtSourcePath.Location = new System.Drawing.Point(37, 6);
            this.txtSourcePath.Name = "txtSourcePath";
            this.txtSourcePath.Size = new System.Drawing.Size(494, 20);
            this.txtSourcePath.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBrowse.Location = new System.Drawing.Point(557, 7);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(67, 24);
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.gpBoxSelectSeries);
            this.flowLayoutPanel2.Controls.Add(this.gpBoxConfigOption);
            this.flowLayoutPanel2.Controls.Add(this.groupBox1);
            this.flowLayoutPanel2.Controls.Add(this.gbxFileServerIp);
            this.flowLayoutPanel2.Controls.Add(this.gbxFwOptions);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(787, 58);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // gpBoxSelectSeries
            // 
            this.gpBoxSelectSeries.Controls.Add(this.cbxModuleSeries);
            this.gpBoxSelectSeries.Location = new System.Drawing.Point(3, 3);
            this.gpBoxSelectSeries.Name = "gpBoxSelectSeries";
            this.gpBoxSelectSeries.Size = new System.Drawing.Size(125, 51);
            this.gpBoxSelectSeries.TabIndex = 0;
            this.gpBoxSelectSeries.TabStop = false;
            this.gpBoxSelectSeries.Text = "Module Type Option";
            // 
            // cbxModuleSeries
            // 
            this.cbxModuleSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxModuleSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModuleSeries.FormattingEnabled = true;
            this.cbxModuleSeries.Location = new System.Drawing.Point(3, 16);
            this.cbxModuleSeries.Name = "cbxModuleSeries";
            this.cbxModuleSeries.Size = new System.Drawing.Size(119, 22);
            this.cbxModuleSeries.TabIndex = 0;
            this.cbxModuleSeries.SelectedIndexChanged += new System.EventHandler(this.cbxModuleSeries_SelectedIndexChanged);
            // 
            // gpBoxConfigOption
            // 
            this.gpBoxConfigOption.Controls.Add(this.flowLayoutPanel1);
            this.gpBoxConfigOption.Location = new System.Drawing.Point(134, 3);
            this.gpBoxConfigOption.Name = "gpBoxConfigOption";
            this.gpBoxConfigOption.Size = new System.Drawing.Size(202, 51);
            this.gpBoxConfigOption.TabIndex = 0;
            this.gpBoxConfigOption.TabStop = false;
            this.gpBoxConfigOption.Text = "Configuration Option";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel1.Controls.Add(this.rdoBtnFirmware);
            this.flowLayoutPanel1.Controls.Add(this.rdoBtnConfig);
            this.flowLayoutPanel1.Controls.Add(this.rdoBtnX509File);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 14);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(191, 33);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // rdoBtnFirmware
            // 
            this.rdoBtnFirmware.AutoSize = true;
            this.rdoBtnFirmware.Checked = true;
            this.rdoBtnFirmware.Location = new System.Drawing.Point(3, 3);
            this.rdoBtnFirmware.Name = "rdoBtnFirmware";
            this.rdoBtnFirmware.Size = new System.Drawing.Size(71, 18);
            this.rdoBtnFirmware.TabIndex = 0;
            this.rdoBtnFirmware.TabStop = true;
            this.rdoBtnFirmware.Text = "Firmware";
            this.rdoBtnFirmware.UseVisualStyleBackColor = true;
            this.rdoBtnFirmware.CheckedChanged += new System.EventHandler(this.rdoBtnFirmware_CheckedChanged);
            // 
            // rdoBtnConfig
            // 
            this.rdoBtnConfig.AutoSize = true;
            this.rdoBtnConfig.Location = new System.Drawing.Point(80, 3);
            this.rdoBtnConfig.Name = "rdoBtnConfig";
            this.rdoBtnConfig.Size = new System.Drawing.Size(89, 18);
            this.rdoBtnConfig.TabIndex = 1;
            this.rdoBtnConfig.Text = "Configuration";
            this.rdoBtnConfig.UseVisualStyleBackColor = true;
            this.rdoBtnConfig.CheckedChanged += new System.EventHandler(this.rdoBtnConfig_CheckedChanged);
            // 
            // rdoBtnX509File
            // 
            this.rdoBtnX509File.AutoSize = true;
            this.rdoBtnX509File.Location = new System.Drawing.Point(3, 27);
            this.rdoBtnX509File.Name = "rdoBtnX509File";
            this.rdoBtnX509File.Size = new System.Drawing.Size(105, 18);
            this.rdoBtnX509File.TabIndex = 3;
            this.rdoBtnX509File.TabStop = true;
            this.rdoBtnX509File.Text = "X509. Certificate";
            this.rdoBtnX509File.UseVisualStyleBackColor = true;
            this.rdoBtnX509File.Visible = false;
            this.rdoBtnX509File.CheckedChanged += new System.EventHandler(this.rdoBtnX509File_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboOptions);
            this.groupBox1.Controls.Add(this.pbxSourceOptions);
            this.groupBox1.Location = new System.Drawing.Point(342, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(171, 51);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File Source Options";
            // 
            // cboOptions
            // 
            this.cboOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptions.FormattingEnabled = true;
            this.cboOptions.Location = new System.Drawing.Point(3, 16);
            this.cboOptions.Name = "cboOptions";
            this.cboOptions.Size = new System.Drawing.Size(142, 22);
            this.cboOptions.TabIndex = 0;
            this.cboOptions.SelectedIndexChanged += new System.EventHandler(this.cboOptions_SelectedIndexChanged);
            // 
            // pbxSourceOptions
            // 
            this.pbxSourceOptions.Image = ((System.Drawing.Image)(resources.GetObject("pbxSourceOptions.Image")));
            this.pbxSourceOptions.Location = new System.Drawing.Point(147, 12);
            this.pbxSourceOptions.Name = "pbxSourceOptions";
            this.pbxSourceOptions.Size = new System.Drawing.Size(21, 26);
            this.pbxSourceOptions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxSourceOptions.TabIndex = 2;
            this.pbxSourceOptions.TabStop = false;
            // 
            // gbxFileServerIp
            // 
            this.gbxFileServerIp.Controls.Add(this.cbxFileServerIp);
            this.gbxFileServerIp.Location = new System.Drawing.Point(519, 3);
            this.gbxFileServerIp.Name = "gbxFileServerIp";
            this.gbxFileServerIp.Size = new System.Drawing.Size(119, 51);
            this.gbxFileServerIp.TabIndex = 0;
            this.gbxFileServerIp.TabStop = false;
            this.gbxFileServerIp.Text = "File Server Ip";
            // 
            // cbxFileServerIp
            // 
            this.cbxFileServerIp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxFileServerIp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFileServerIp.FormattingEnabled = true;
            this.cbxFileServerIp.Location = new System.Drawing.Point(3, 16);
            this.cbxFileServerIp.Name = "cbxFileServerIp";
            this.cbxFileServerIp.Size = new System.Drawing.Size(113, 22);
            this.cbxFileServerIp.TabIndex = 0;
            // 
            // gbxFwOptions
            // 
            this.gbxFwOptions.Controls.Add(this.btnFwOptions);
            this.gbxFwOptions.Location = new System.Drawing.Point(644, 3);
            this.gbxFwOptions.Name = "gbxFwOptions";
            this.gbxFwOptions.Size = new System.Drawing.Size(137, 51);
            this.gbxFwOptions.TabIndex = 1;
            this.gbxFwOptions.TabStop = false;
            this.gbxFwOptions.Text = "File Options";
            // 
            // btnFwOptions
            // 
            this.btnFwOptions.Location = new System.Drawing.Point(2, 15);
            this.btnFwOptions.Name = "btnFwOptions";
            this.btnFwOptions.Size = new System.Drawing.Size(132, 23);
            this.btnFwOptions.TabIndex = 0;
            this.btnFwOptions.Text = "Please Select";
            this.btnFwOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFwOptions.UseVisualStyleBackColor = true;
            this.btnFwOptions.Click += new System.EventHandler(this.btnFwOptions_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.Controls.Add(this.btnApply, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnExit, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 447);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(793, 41);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(594, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(114, 27);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "Start";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(716, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(74, 27);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FormCloudGroupConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(799, 497);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCloudGroupConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Group Configuration";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gpBoxModuleOnline.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewModuleList)).EndInit();
            this.fwLyBtnPanel.ResumeLayout(false);
            this.fwLyBtnPanel.PerformLayout();
            this.panelSetAllOptions.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.gpBoxSelectModule.ResumeLayout(false);
            this.gpBoxSource.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.gpBoxSelectSeries.ResumeLayout(false);
            this.gpBoxConfigOption.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxSourceOptions)).EndInit();
            this.gbxFileServerIp.ResumeLayout(false);
            this.gbxFwOptions.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

namespace Advantech.AdamForm
{
    partial class FormAdam4017P_18P_19PMod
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4017P_18P_19PMod));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.txtBaudrate = new System.Windows.Forms.TextBox();
            this.txtProtocol = new System.Windows.Forms.TextBox();
            this.txtAddrDec = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAddrHex = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageDataArea = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
            this.btnApplyRange = new System.Windows.Forms.Button();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControlModbus = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.btnWaveScan = new System.Windows.Forms.Button();
            this.cbEnableAll = new System.Windows.Forms.CheckBox();
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbus = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValHex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.tabPageDataArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlModbus.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.tabPageModbus.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageModule);
            this.tabControlChannel.Controls.Add(this.tabPageDataArea);
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(552, 384);
            this.tabControlChannel.TabIndex = 2;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.txtBaudrate);
            this.tabPageModule.Controls.Add(this.txtProtocol);
            this.tabPageModule.Controls.Add(this.txtAddrDec);
            this.tabPageModule.Controls.Add(this.label7);
            this.tabPageModule.Controls.Add(this.label6);
            this.tabPageModule.Controls.Add(this.txtAddrHex);
            this.tabPageModule.Controls.Add(this.label5);
            this.tabPageModule.Controls.Add(this.label3);
            this.tabPageModule.Controls.Add(this.label2);
            this.tabPageModule.Controls.Add(this.txtVersion);
            this.tabPageModule.Controls.Add(this.label1);
            this.tabPageModule.Location = new System.Drawing.Point(4, 23);
            this.tabPageModule.Name = "tabPageModule";
            this.tabPageModule.Size = new System.Drawing.Size(544, 357);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // txtBaudrate
            // 
            this.txtBaudrate.Location = new System.Drawing.Point(136, 48);
            this.txtBaudrate.Name = "txtBaudrate";
            this.txtBaudrate.ReadOnly = true;
            this.txtBaudrate.Size = new System.Drawing.Size(168, 20);
            this.txtBaudrate.TabIndex = 0;
            // 
            // txtProtocol
            // 
            this.txtProtocol.Location = new System.Drawing.Point(136, 112);
            this.txtProtocol.Name = "txtProtocol";
            this.txtProtocol.ReadOnly = true;
            this.txtProtocol.Size = new System.Drawing.Size(168, 20);
            this.txtProtocol.TabIndex = 1;
            // 
            // txtAddrDec
            // 
            this.txtAddrDec.Location = new System.Drawing.Point(232, 16);
            this.txtAddrDec.Name = "txtAddrDec";
            this.txtAddrDec.ReadOnly = true;
            this.txtAddrDec.Size = new System.Drawing.Size(40, 20);
            this.txtAddrDec.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 3;
            this.label7.Text = "Protocol:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(184, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 24);
            this.label6.TabIndex = 4;
            this.label6.Text = "Hex";
            // 
            // txtAddrHex
            // 
            this.txtAddrHex.Location = new System.Drawing.Point(136, 16);
            this.txtAddrHex.Name = "txtAddrHex";
            this.txtAddrHex.ReadOnly = true;
            this.txtAddrHex.Size = new System.Drawing.Size(40, 20);
            this.txtAddrHex.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(280, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 24);
            this.label5.TabIndex = 6;
            this.label5.Text = "Dec";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 7;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 8;
            this.label2.Text = "Address:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(136, 80);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(168, 20);
            this.txtVersion.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "Firmware version:";
            // 
            // tabPageDataArea
            // 
            this.tabPageDataArea.Controls.Add(this.panel1);
            this.tabPageDataArea.Controls.Add(this.tabControlModbus);
            this.tabPageDataArea.Location = new System.Drawing.Point(4, 23);
            this.tabPageDataArea.Name = "tabPageDataArea";
            this.tabPageDataArea.Size = new System.Drawing.Size(544, 357);
            this.tabPageDataArea.TabIndex = 1;
            this.tabPageDataArea.Text = "Data area";
            this.tabPageDataArea.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.cbRangeFollowCH0);
            this.panel1.Controls.Add(this.btnApplyRange);
            this.panel1.Controls.Add(this.cbxChannel);
            this.panel1.Controls.Add(this.cbxInputRange);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(528, 128);
            this.panel1.TabIndex = 0;
            // 
            // cbRangeFollowCH0
            // 
            this.cbRangeFollowCH0.Location = new System.Drawing.Point(264, 80);
            this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
            this.cbRangeFollowCH0.Size = new System.Drawing.Size(112, 24);
            this.cbRangeFollowCH0.TabIndex = 20;
            this.cbRangeFollowCH0.Text = "All follow CH0";
            this.cbRangeFollowCH0.CheckedChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckedChanged);
            // 
            // btnApplyRange
            // 
            this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyRange.Location = new System.Drawing.Point(264, 48);
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.Size = new System.Drawing.Size(104, 24);
            this.btnApplyRange.TabIndex = 0;
            this.btnApplyRange.Text = "Apply";
            this.btnApplyRange.UseVisualStyleBackColor = false;
            this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(16, 48);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(56, 22);
            this.cbxChannel.TabIndex = 1;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(168, 22);
            this.cbxInputRange.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 24);
            this.label11.TabIndex = 3;
            this.label11.Text = "Channel:";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(80, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 24);
            this.label12.TabIndex = 4;
            this.label12.Text = "Input range:";
            // 
            // tabControlModbus
            // 
            this.tabControlModbus.Controls.Add(this.tabPageChannel);
            this.tabControlModbus.Controls.Add(this.tabPageModbus);
            this.tabControlModbus.Location = new System.Drawing.Point(8, 144);
            this.tabControlModbus.Name = "tabControlModbus";
            this.tabControlModbus.SelectedIndex = 0;
            this.tabControlModbus.Size = new System.Drawing.Size(528, 208);
            this.tabControlModbus.TabIndex = 1;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.btnWaveScan);
            this.tabPageChannel.Controls.Add(this.cbEnableAll);
            this.tabPageChannel.Controls.Add(this.listViewChannel);
            this.tabPageChannel.Controls.Add(this.btnApplyCh);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(520, 181);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(408, 128);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
            this.btnWaveScan.TabIndex = 22;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // cbEnableAll
            // 
            this.cbEnableAll.Location = new System.Drawing.Point(408, 59);
            this.cbEnableAll.Name = "cbEnableAll";
            this.cbEnableAll.Size = new System.Drawing.Size(112, 24);
            this.cbEnableAll.TabIndex = 21;
            this.cbEnableAll.Text = "Enable all";
            this.cbEnableAll.CheckedChanged += new System.EventHandler(this.cbEnableAll_CheckedChanged);
            // 
            // listViewChannel
            // 
            this.listViewChannel.CheckBoxes = true;
            this.listViewChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewChannel.Location = new System.Drawing.Point(8, 3);
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(384, 176);
            this.listViewChannel.TabIndex = 20;
            this.listViewChannel.UseCompatibleStateImageBehavior = false;
            this.listViewChannel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 102;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "IntputRange";
            this.columnHeader3.Width = 187;
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(408, 24);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
            this.btnApplyCh.TabIndex = 4;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.listViewModbus);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 22);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(520, 182);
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
            this.columnHeaderValHex,
            this.columnHeaderDescription});
            this.listViewModbus.Location = new System.Drawing.Point(8, 8);
            this.listViewModbus.Name = "listViewModbus";
            this.listViewModbus.Size = new System.Drawing.Size(504, 168);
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
            this.columnHeaderValDec.Text = "Value[Dec]";
            this.columnHeaderValDec.Width = 90;
            // 
            // columnHeaderValHex
            // 
            this.columnHeaderValHex.Text = "Value[Hex]";
            this.columnHeaderValHex.Width = 90;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 180;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ADAM-40XX";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormAdam4017P_18P_19PMod
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4017P_18P_19PMod";
            this.Text = "FormAdam4017P_18P_19PMod";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4017P_18P_19PMod_Closing);
            this.Load += new System.EventHandler(this.FormAdam4017P_18P_19PMod_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.tabPageDataArea.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControlModbus.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.TreeView m_ComTree;
        private System.Windows.Forms.StatusStrip m_statusBarMain;
        private System.Windows.Forms.TabControl tabControlChannel;
        private System.Windows.Forms.TabPage tabPageModule;
        private System.Windows.Forms.TextBox txtBaudrate;
        private System.Windows.Forms.TextBox txtProtocol;
        private System.Windows.Forms.TextBox txtAddrDec;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAddrHex;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageDataArea;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnApplyRange;
        private System.Windows.Forms.ComboBox cbxChannel;
        private System.Windows.Forms.ComboBox cbxInputRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabControl tabControlModbus;
        private System.Windows.Forms.TabPage tabPageChannel;
        private System.Windows.Forms.Button btnApplyCh;
        private System.Windows.Forms.TabPage tabPageModbus;
        private System.Windows.Forms.ListView listViewModbus;
        private System.Windows.Forms.ColumnHeader columnHeaderLocation;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderValDec;
        private System.Windows.Forms.ColumnHeader columnHeaderValHex;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Timer timer1;
        private Advantech.Adam.AdamCom adamCom;
        private Advantech.Adam.Adam4000Type m_Adam4000Type;
        private byte[] m_byRange;
        private bool[] m_bEnable;
        private int m_iAddr;
        private int m_iChTotal;
        private int m_iBaud;
        private int m_iInterval;
        private int m_iFailCount;
        private int m_iScanCount;
        private System.Windows.Forms.CheckBox cbEnableAll;
        private System.Windows.Forms.ListView listViewChannel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.CheckBox cbRangeFollowCH0;
        private System.Windows.Forms.Button btnWaveScan;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private Advantech.IOUserCtl.FormWaveScan frmWaveScan;
    }
}

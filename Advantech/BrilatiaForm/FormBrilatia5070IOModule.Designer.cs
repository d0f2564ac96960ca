namespace Advantech.BrilatiaForm
{
    partial class FormBrilatia5070IOModule
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblLocate = new System.Windows.Forms.Label();
            this.btnEnableLocate = new System.Windows.Forms.Button();
            this.labName = new System.Windows.Forms.Label();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tpModuleInfo = new System.Windows.Forms.TabPage();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.moduleInfoSetting = new Advantech.IOUserCtl.ModuleInfoSetting();
            this.panelTitle.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tpModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.lblLocate);
            this.panelTitle.Controls.Add(this.btnEnableLocate);
            this.panelTitle.Controls.Add(this.labName);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(732, 34);
            this.panelTitle.TabIndex = 2;
            // 
            // lblLocate
            // 
            this.lblLocate.AutoSize = true;
            this.lblLocate.Location = new System.Drawing.Point(241, 10);
            this.lblLocate.Name = "lblLocate";
            this.lblLocate.Size = new System.Drawing.Size(40, 14);
            this.lblLocate.TabIndex = 4;
            this.lblLocate.Text = "Locate";
            // 
            // btnEnableLocate
            // 
            this.btnEnableLocate.Location = new System.Drawing.Point(293, 5);
            this.btnEnableLocate.Name = "btnEnableLocate";
            this.btnEnableLocate.Size = new System.Drawing.Size(75, 23);
            this.btnEnableLocate.TabIndex = 3;
            this.btnEnableLocate.Text = "Enable";
            this.btnEnableLocate.UseVisualStyleBackColor = true;
            this.btnEnableLocate.Click += new System.EventHandler(this.btnEnableLocate_Click);
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(9, 9);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(68, 14);
            this.labName.TabIndex = 0;
            this.labName.Text = "BRILATIA-50XX";
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpModuleInfo);
            this.tabControlMain.Location = new System.Drawing.Point(0, 34);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(643, 560);
            this.tabControlMain.TabIndex = 3;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tpModuleInfo
            // 
            this.tpModuleInfo.Controls.Add(this.moduleInfoSetting);
            this.tpModuleInfo.Location = new System.Drawing.Point(4, 23);
            this.tpModuleInfo.Name = "tpModuleInfo";
            this.tpModuleInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpModuleInfo.Size = new System.Drawing.Size(635, 533);
            this.tpModuleInfo.TabIndex = 0;
            this.tpModuleInfo.Text = "Module Information";
            this.tpModuleInfo.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // moduleInfoSetting
            // 
            this.moduleInfoSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moduleInfoSetting.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moduleInfoSetting.Location = new System.Drawing.Point(3, 3);
            this.moduleInfoSetting.Margin = new System.Windows.Forms.Padding(4);
            this.moduleInfoSetting.Name = "moduleInfoSetting";
            this.moduleInfoSetting.Size = new System.Drawing.Size(629, 527);
            this.moduleInfoSetting.TabIndex = 0;
            this.moduleInfoSetting.DownloadClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_DownloadClick(this.moduleInfoSetting_DownloadClick);
            this.moduleInfoSetting.ADDownloadClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_ADDownloadClick(this.moduleInfoSetting_ADDownloadClick);
            this.moduleInfoSetting.EepromDownloadClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_EepromDownloadClick(this.moduleInfoSetting_EepromDownloadClick);
            this.moduleInfoSetting.SetConfigSaveClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_SetConfigSaveClick(this.moduleInfoSetting_SetConfigSaveClick);
            this.moduleInfoSetting.SetConfigLoadClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_SetConfigLoadClick(this.moduleInfoSetting_SetConfigLoadClick);
            this.moduleInfoSetting.ResetModuleClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_ResetModuleClick(this.moduleInfoSetting_ResetModuleClick);
            // 
            // FormBrilatia5070IOModule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(732, 600);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.panelTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormBrilatia5070IOModule";
            this.ShowIcon = false;
            this.Text = "FormBrilatia5070IOModule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBrilatia5070IOModule_FormClosing);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tpModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tpModuleInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnEnableLocate;
        private System.Windows.Forms.Label lblLocate;
        private Advantech.IOUserCtl.ModuleInfoSetting moduleInfoSetting;
    }
}

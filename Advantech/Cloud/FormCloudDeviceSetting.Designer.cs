namespace Advantech.Cloud
{
    partial class FormCloudDeviceSetting
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageNetwork;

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

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageInfomation = new System.Windows.Forms.TabPage();
            this.tabPageNetwork = new System.Windows.Forms.TabPage();
            this.tabPageFirmware = new System.Windows.Forms.TabPage();
            this.tabPageAccessCtrl = new System.Windows.Forms.TabPage();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(tabPageInfomation);
            this.tabControlMain.Controls.Add(this.tabPageNetwork);
            this.tabControlMain.Controls.Add(this.tabPageFirmware);
            this.tabControlMain.Controls.Add(this.tabPageAccessCtrl);
            this.tabControlMain.Controls.Add(this.tabPageModbus);
            this.tabControlMain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlMain.Location = new System.Drawing.Point(2, 1);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(740, 571);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageInfomation
            // 
            this.tabPageInfomation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageInfomation.Location = new System.Drawing.Point(4, 23);
            this.tabPageInfomation.Name = "tabPageInfomation";
            this.tabPageInfomation.Size = new System.Drawing.Size(732, 544);
            this.tabPageInfomation.TabIndex = 4;
            this.tabPageInfomation.Text = "Infomation";
            this.tabPageInfomation.UseVisualStyleBackColor = true;
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageNetwork.Location = new System.Drawing.Point(4, 23);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNetwork.Size = new System.Drawing.Size(732, 544);
            this.tabPageNetwork.TabIndex = 0;
            this.tabPageNetwork.Text = "Network";
            this.tabPageNetwork.UseVisualStyleBackColor = true;
            // 
            // tabPageFirmware
            // 
            this.tabPageFirmware.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageFirmware.Location = new System.Drawing.Point(4, 23);
            this.tabPageFirmware.Name = "tabPageFirmware";
            this.tabPageFirmware.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFirmware.Size = new System.Drawing.Size(732, 544);
            this.tabPageFirmware.TabIndex = 1;
            this.tabPageFirmware.Text = "OTA";
            this.tabPageFirmware.UseVisualStyleBackColor = true;
            // 
            // tabPageAccessCtrl
            // 
            this.tabPageAccessCtrl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageAccessCtrl.Location = new System.Drawing.Point(4, 23);
            this.tabPageAccessCtrl.Name = "tabPageAccessCtrl";
            this.tabPageAccessCtrl.Size = new System.Drawing.Size(732, 544);
            this.tabPageAccessCtrl.TabIndex = 2;
            this.tabPageAccessCtrl.Text = "Access Control";
            this.tabPageAccessCtrl.UseVisualStyleBackColor = true;
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageModbus.Location = new System.Drawing.Point(4, 23);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(732, 544);
            this.tabPageModbus.TabIndex = 3;
            this.tabPageModbus.Text = "Modbus Address";
            this.tabPageModbus.UseVisualStyleBackColor = true;
            // 
            // FormCloudDeviceSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(745, 573);
            this.Controls.Add(this.tabControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCloudDeviceSetting";
            this.ShowIcon = false;
            this.Text = "FormCloudSetting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloudDeviceSetting_FormClosing);
            this.Load += new System.EventHandler(this.FormCloudDeviceSetting_Load);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabPage tabPageFirmware;
        private System.Windows.Forms.TabPage tabPageAccessCtrl;
        private System.Windows.Forms.TabPage tabPageModbus;
        private System.Windows.Forms.TabPage tabPageInfomation;

        #endregion
    }
}

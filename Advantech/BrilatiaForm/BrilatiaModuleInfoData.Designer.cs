using System.Windows.Forms;

namespace Advantech.BrilatiaForm
{
    partial class BrilatiaModuleInfoData : IBrilatiaModuleInfoData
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改。
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerSetting = new System.Windows.Forms.SplitContainer();
            this.chbxHide = new System.Windows.Forms.CheckBox();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.gbxChannel = new System.Windows.Forms.GroupBox();
            this.columnTreeViewChInfo = new Advantech.IOUserCtl.TreeListViewEx();
            this.splitContainerSetting.Panel1.SuspendLayout();
            this.splitContainerSetting.Panel2.SuspendLayout();
            this.splitContainerSetting.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.gbxChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnTreeViewChInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerSetting
            // 
            this.splitContainerSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSetting.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerSetting.IsSplitterFixed = true;
            this.splitContainerSetting.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSetting.Name = "splitContainerSetting";
            this.splitContainerSetting.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSetting.Panel1
            // 
            this.splitContainerSetting.Panel1.Controls.Add(this.chbxHide);
            // 
            // splitContainerSetting.Panel2
            // 
            this.splitContainerSetting.Panel2.Controls.Add(this.splitContainerMain);
            this.splitContainerSetting.Size = new System.Drawing.Size(630, 402);
            this.splitContainerSetting.SplitterDistance = 32;
            this.splitContainerSetting.SplitterWidth = 5;
            this.splitContainerSetting.TabIndex = 0;
            // 
            // chbxHide
            // 
            this.chbxHide.AutoSize = true;
            this.chbxHide.Location = new System.Drawing.Point(3, 3);
            this.chbxHide.Name = "chbxHide";
            this.chbxHide.Size = new System.Drawing.Size(112, 18);
            this.chbxHide.TabIndex = 0;
            this.chbxHide.Text = "Hide Setting Panel";
            this.chbxHide.UseVisualStyleBackColor = true;
            this.chbxHide.CheckedChanged += new System.EventHandler(this.chbxHide_CheckedChanged);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.gbxChannel);
            this.splitContainerMain.Size = new System.Drawing.Size(630, 365);
            this.splitContainerMain.SplitterDistance = 105;
            this.splitContainerMain.SplitterWidth = 5;
            this.splitContainerMain.TabIndex = 2;
            // 
            // gbxChannel
            // 
            this.gbxChannel.Controls.Add(this.columnTreeViewChInfo);
            this.gbxChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxChannel.Location = new System.Drawing.Point(0, 0);
            this.gbxChannel.Name = "gbxChannel";
            this.gbxChannel.Size = new System.Drawing.Size(630, 255);
            this.gbxChannel.TabIndex = 0;
            this.gbxChannel.TabStop = false;
            this.gbxChannel.Text = "Channel Information";
            // 
            // columnTreeViewChInfo
            // 
            this.columnTreeViewChInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnTreeViewChInfo.Images = null;
            this.columnTreeViewChInfo.Location = new System.Drawing.Point(3, 16);
            this.columnTreeViewChInfo.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.columnTreeViewChInfo.MinimumSize = new System.Drawing.Size(10, 10);
            this.columnTreeViewChInfo.Name = "columnTreeViewChInfo";
            this.columnTreeViewChInfo.Size = new System.Drawing.Size(624, 236);
            this.columnTreeViewChInfo.TabIndex = 2;
            this.columnTreeViewChInfo.Text = "columnTreeViewChInfo";
            // 
            // BrilatiaModuleInfoData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BrilatiaModuleInfoData";
            this.Size = new System.Drawing.Size(630, 402);
            this.splitContainerSetting.Panel1.ResumeLayout(false);
            this.splitContainerSetting.Panel1.PerformLayout();
            this.splitContainerSetting.Panel2.ResumeLayout(false);
            this.splitContainerSetting.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.gbxChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.columnTreeViewChInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private SplitContainer splitContainerSetting;
        private CheckBox chbxHide;
        private SplitContainer splitContainerMain;
        private GroupBox gbxChannel;
        private Advantech.IOUserCtl.TreeListViewEx columnTreeViewChInfo;
    }
}

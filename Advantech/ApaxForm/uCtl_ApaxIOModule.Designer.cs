namespace Advantech.ApaxForm
{
    partial class uCtl_ApaxIOModule
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應公告控制項應該處置，則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scUD = new System.Windows.Forms.SplitContainer();
            this.labName = new System.Windows.Forms.Label();
            this.scRL = new System.Windows.Forms.SplitContainer();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.scUD.Panel1.SuspendLayout();
            this.scUD.Panel2.SuspendLayout();
            this.scUD.SuspendLayout();
            this.scRL.SuspendLayout();
            this.SuspendLayout();
            // 
            // scUD
            // 
            this.scUD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.scUD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scUD.IsSplitterFixed = true;
            this.scUD.Location = new System.Drawing.Point(0, 0);
            this.scUD.Name = "scUD";
            this.scUD.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scUD.Panel1
            // 
            this.scUD.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.scUD.Panel1.Controls.Add(this.labName);
            // 
            // scUD.Panel2
            // 
            this.scUD.Panel2.Controls.Add(this.scRL);
            this.scUD.Size = new System.Drawing.Size(90, 350);
            this.scUD.SplitterDistance = 25;
            this.scUD.SplitterWidth = 1;
            this.scUD.TabIndex = 0;
            // 
            // labName
            // 
            this.labName.BackColor = System.Drawing.Color.SkyBlue;
            this.labName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labName.Location = new System.Drawing.Point(0, 0);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(90, 25);
            this.labName.TabIndex = 0;
            this.labName.Text = "APAX-50XX";
            this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labName.DoubleClick += new System.EventHandler(this.labName_DoubleClick);
            this.labName.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.labName_ControlRemoved);
            this.labName.MouseEnter += new System.EventHandler(this.labName_MouseEnter);
            // 
            // scRL
            // 
            this.scRL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRL.IsSplitterFixed = true;
            this.scRL.Location = new System.Drawing.Point(0, 0);
            this.scRL.Name = "scRL";
            // 
            // scRL.Panel2
            // 
            this.scRL.Panel2.BackColor = System.Drawing.Color.DimGray;
            this.scRL.Size = new System.Drawing.Size(90, 324);
            this.scRL.SplitterDistance = 55;
            this.scRL.SplitterWidth = 1;
            this.scRL.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timerData_Tick);
            // 
            // uCtl_ApaxIOModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.scUD);
            this.Name = "uCtl_ApaxIOModule";
            this.Size = new System.Drawing.Size(90, 350);
            this.Load += new System.EventHandler(this.uCtl_ApaxIOModule_Load);
            this.scUD.Panel1.ResumeLayout(false);
            this.scUD.Panel2.ResumeLayout(false);
            this.scUD.ResumeLayout(false);
            this.scRL.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer scUD;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.SplitContainer scRL;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolTip toolTip1;
     }
}

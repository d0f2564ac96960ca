namespace Advantech.ApaxForm
{
    partial class uCtl_UdpServer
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerSetting = new System.Windows.Forms.SplitContainer();
            this.btnClear = new System.Windows.Forms.Button();
            this.chbxAlarmOnly = new System.Windows.Forms.CheckBox();
            this.chbxAlwaysTheLast = new System.Windows.Forms.CheckBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.labPort = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.splitContainerPackage = new System.Windows.Forms.SplitContainer();
            this.gbxPackage = new System.Windows.Forms.GroupBox();
            this.lvPackage = new System.Windows.Forms.ListView();
            this.gbxAnalysed = new System.Windows.Forms.GroupBox();
            this.lvAnalysis = new System.Windows.Forms.ListView();
            this.splitContainerSetting.Panel1.SuspendLayout();
            this.splitContainerSetting.Panel2.SuspendLayout();
            this.splitContainerSetting.SuspendLayout();
            this.splitContainerPackage.Panel1.SuspendLayout();
            this.splitContainerPackage.Panel2.SuspendLayout();
            this.splitContainerPackage.SuspendLayout();
            this.gbxPackage.SuspendLayout();
            this.gbxAnalysed.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerSetting
            // 
            this.splitContainerSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSetting.IsSplitterFixed = true;
            this.splitContainerSetting.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSetting.Name = "splitContainerSetting";
            this.splitContainerSetting.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSetting.Panel1
            // 
            this.splitContainerSetting.Panel1.Controls.Add(this.btnClear);
            this.splitContainerSetting.Panel1.Controls.Add(this.chbxAlarmOnly);
            this.splitContainerSetting.Panel1.Controls.Add(this.chbxAlwaysTheLast);
            this.splitContainerSetting.Panel1.Controls.Add(this.txtPort);
            this.splitContainerSetting.Panel1.Controls.Add(this.labPort);
            this.splitContainerSetting.Panel1.Controls.Add(this.btnStart);
            // 
            // splitContainerSetting.Panel2
            // 
            this.splitContainerSetting.Panel2.Controls.Add(this.splitContainerPackage);
            this.splitContainerSetting.Size = new System.Drawing.Size(900, 580);
            this.splitContainerSetting.SplitterDistance = 30;
            this.splitContainerSetting.TabIndex = 10;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(821, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // chbxAlarmOnly
            // 
            this.chbxAlarmOnly.AutoSize = true;
            this.chbxAlarmOnly.Location = new System.Drawing.Point(287, 8);
            this.chbxAlarmOnly.Name = "chbxAlarmOnly";
            this.chbxAlarmOnly.Size = new System.Drawing.Size(118, 16);
            this.chbxAlarmOnly.TabIndex = 12;
            this.chbxAlarmOnly.Text = "Alarm message only";
            this.chbxAlarmOnly.UseVisualStyleBackColor = true;
            // 
            // chbxAlwaysTheLast
            // 
            this.chbxAlwaysTheLast.AutoSize = true;
            this.chbxAlwaysTheLast.Location = new System.Drawing.Point(204, 8);
            this.chbxAlwaysTheLast.Name = "chbxAlwaysTheLast";
            this.chbxAlwaysTheLast.Size = new System.Drawing.Size(77, 16);
            this.chbxAlwaysTheLast.TabIndex = 11;
            this.chbxAlwaysTheLast.Text = "Auto Scroll";
            this.chbxAlwaysTheLast.UseVisualStyleBackColor = true;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(65, 4);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(46, 22);
            this.txtPort.TabIndex = 10;
            this.txtPort.Text = "5168";
            // 
            // labPort
            // 
            this.labPort.AutoSize = true;
            this.labPort.Location = new System.Drawing.Point(3, 8);
            this.labPort.Name = "labPort";
            this.labPort.Size = new System.Drawing.Size(55, 12);
            this.labPort.TabIndex = 9;
            this.labPort.Text = "Listen Port";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(117, 4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 8;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // splitContainerPackage
            // 
            this.splitContainerPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPackage.Location = new System.Drawing.Point(0, 0);
            this.splitContainerPackage.Name = "splitContainerPackage";
            this.splitContainerPackage.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerPackage.Panel1
            // 
            this.splitContainerPackage.Panel1.Controls.Add(this.gbxPackage);
            // 
            // splitContainerPackage.Panel2
            // 
            this.splitContainerPackage.Panel2.Controls.Add(this.gbxAnalysed);
            this.splitContainerPackage.Size = new System.Drawing.Size(900, 546);
            this.splitContainerPackage.SplitterDistance = 215;
            this.splitContainerPackage.TabIndex = 10;
            // 
            // gbxPackage
            // 
            this.gbxPackage.Controls.Add(this.lvPackage);
            this.gbxPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxPackage.Location = new System.Drawing.Point(0, 0);
            this.gbxPackage.Name = "gbxPackage";
            this.gbxPackage.Size = new System.Drawing.Size(900, 215);
            this.gbxPackage.TabIndex = 4;
            this.gbxPackage.TabStop = false;
            this.gbxPackage.Text = "Package";
            // 
            // lvPackage
            // 
            this.lvPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPackage.FullRowSelect = true;
            this.lvPackage.GridLines = true;
            this.lvPackage.HideSelection = false;
            this.lvPackage.Location = new System.Drawing.Point(3, 18);
            this.lvPackage.MultiSelect = false;
            this.lvPackage.Name = "lvPackage";
            this.lvPackage.Size = new System.Drawing.Size(894, 194);
            this.lvPackage.TabIndex = 2;
            this.lvPackage.UseCompatibleStateImageBehavior = false;
            this.lvPackage.View = System.Windows.Forms.View.Details;
            this.lvPackage.SelectedIndexChanged += new System.EventHandler(this.lvPackage_SelectedIndexChanged);
            // 
            // gbxAnalysed
            // 
            this.gbxAnalysed.Controls.Add(this.lvAnalysis);
            this.gbxAnalysed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxAnalysed.Location = new System.Drawing.Point(0, 0);
            this.gbxAnalysed.Name = "gbxAnalysed";
            this.gbxAnalysed.Size = new System.Drawing.Size(900, 327);
            this.gbxAnalysed.TabIndex = 5;
            this.gbxAnalysed.TabStop = false;
            this.gbxAnalysed.Text = "Analysis";
            // 
            // lvAnalysis
            // 
            this.lvAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAnalysis.FullRowSelect = true;
            this.lvAnalysis.GridLines = true;
            this.lvAnalysis.Location = new System.Drawing.Point(3, 18);
            this.lvAnalysis.MultiSelect = false;
            this.lvAnalysis.Name = "lvAnalysis";
            this.lvAnalysis.Size = new System.Drawing.Size(894, 306);
            this.lvAnalysis.TabIndex = 2;
            this.lvAnalysis.UseCompatibleStateImageBehavior = false;
            this.lvAnalysis.View = System.Windows.Forms.View.Details;
            // 
            // uCtl_UdpServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerSetting);
            this.Name = "uCtl_UdpServer";
            this.Size = new System.Drawing.Size(900, 580);
            this.splitContainerSetting.Panel1.ResumeLayout(false);
            this.splitContainerSetting.Panel1.PerformLayout();
            this.splitContainerSetting.Panel2.ResumeLayout(false);
            this.splitContainerSetting.ResumeLayout(false);
            this.splitContainerPackage.Panel1.ResumeLayout(false);
            this.splitContainerPackage.Panel2.ResumeLayout(false);
            this.splitContainerPackage.ResumeLayout(false);
            this.gbxPackage.ResumeLayout(false);
            this.gbxAnalysed.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.SplitContainer splitContainerSetting;
        private System.Windows.Forms.CheckBox chbxAlwaysTheLast;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label labPort;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.SplitContainer splitContainerPackage;
        private System.Windows.Forms.GroupBox gbxPackage;
        private System.Windows.Forms.ListView lvPackage;
        private System.Windows.Forms.GroupBox gbxAnalysed;
        private System.Windows.Forms.ListView lvAnalysis;
        private System.Windows.Forms.CheckBox chbxAlarmOnly;
        private System.Windows.Forms.Button btnClear;
    }
}

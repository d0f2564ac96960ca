namespace Advantech.BrilatiaForm.ConfigPages.CommDiagnostics
{
  partial class CommDiagView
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
      this.gpxCommStatus = new System.Windows.Forms.GroupBox();
      this.button2 = new System.Windows.Forms.Button();
      this.dgvCommStatus = new System.Windows.Forms.DataGridView();
      this.btnResetCommStatus = new System.Windows.Forms.Button();
      this.gpbCommStatusMark = new System.Windows.Forms.GroupBox();
      this.lblCommStatusMark = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.pbxErrorThresholdLowTip = new System.Windows.Forms.PictureBox();
      this.pbxErrorThresholdHighTip = new System.Windows.Forms.PictureBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.txbErrorHighLevel = new System.Windows.Forms.TextBox();
      this.txbErrorMiddleLevel = new System.Windows.Forms.TextBox();
      this.btnMarkCommStatus = new System.Windows.Forms.Button();
      this.btnTestCommStatus = new System.Windows.Forms.Button();
      this.gpxCommStatus.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvCommStatus)).BeginInit();
      this.gpbCommStatusMark.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbxErrorThresholdLowTip)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbxErrorThresholdHighTip)).BeginInit();
      this.SuspendLayout();
      // 
      // gpxCommStatus
      // 
      this.gpxCommStatus.Controls.Add(this.button2);
      this.gpxCommStatus.Controls.Add(this.dgvCommStatus);
      this.gpxCommStatus.Controls.Add(this.btnResetCommStatus);
      this.gpxCommStatus.Location = new System.Drawing.Point(6, 119);
      this.gpxCommStatus.Name = "gpxCommStatus";
      this.gpxCommStatus.Size = new System.Drawing.Size(572, 332);
      this.gpxCommStatus.TabIndex = 32;
      this.gpxCommStatus.TabStop = false;
      this.gpxCommStatus.Text = "Communication Diagnostics Status";
      this.gpxCommStatus.Visible = false;
      // 
      // button2
      // 
      this.button2.Location = new System.Drawing.Point(14, 19);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(99, 23);
      this.button2.TabIndex = 28;
      this.button2.Text = "Get Status";
      this.button2.UseVisualStyleBackColor = true;
      this.button2.Click += new System.EventHandler(this.btnGetDiagnosisStatus_Click);
      // 
      // dgvCommStatus
      // 
      this.dgvCommStatus.AllowUserToAddRows = false;
      this.dgvCommStatus.AllowUserToDeleteRows = false;
      this.dgvCommStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvCommStatus.Location = new System.Drawing.Point(6, 48);
      this.dgvCommStatus.Name = "dgvCommStatus";
      this.dgvCommStatus.ReadOnly = true;
      this.dgvCommStatus.RowTemplate.Height = 24;
      this.dgvCommStatus.Size = new System.Drawing.Size(560, 282);
      this.dgvCommStatus.TabIndex = 29;
      // 
      // btnResetCommStatus
      // 
      this.btnResetCommStatus.Location = new System.Drawing.Point(119, 19);
      this.btnResetCommStatus.Name = "btnResetCommStatus";
      this.btnResetCommStatus.Size = new System.Drawing.Size(99, 23);
      this.btnResetCommStatus.TabIndex = 28;
      this.btnResetCommStatus.Text = "Reset Status";
      this.btnResetCommStatus.UseVisualStyleBackColor = true;
      this.btnResetCommStatus.Click += new System.EventHandler(this.btnResetCommStatus_Click);
      // 
      // gpbCommStatusMark
      // 
      this.gpbCommStatusMark.Controls.Add(this.lblCommStatusMark);
      this.gpbCommStatusMark.Controls.Add(this.groupBox1);
      this.gpbCommStatusMark.Controls.Add(this.btnMarkCommStatus);
      this.gpbCommStatusMark.Controls.Add(this.btnTestCommStatus);
      this.gpbCommStatusMark.Location = new System.Drawing.Point(6, 15);
      this.gpbCommStatusMark.Name = "gpbCommStatusMark";
      this.gpbCommStatusMark.Size = new System.Drawing.Size(572, 98);
      this.gpbCommStatusMark.TabIndex = 31;
      this.gpbCommStatusMark.TabStop = false;
      // 
      // lblCommStatusMark
      // 
      this.lblCommStatusMark.AutoSize = true;
      this.lblCommStatusMark.Location = new System.Drawing.Point(14, 0);
      this.lblCommStatusMark.Name = "lblCommStatusMark";
      this.lblCommStatusMark.Size = new System.Drawing.Size(138, 12);
      this.lblCommStatusMark.TabIndex = 31;
      this.lblCommStatusMark.Text = "Communication Status Mark";
      this.lblCommStatusMark.Click += new System.EventHandler(this.lblCommStatusMark_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.pbxErrorThresholdLowTip);
      this.groupBox1.Controls.Add(this.pbxErrorThresholdHighTip);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.txbErrorHighLevel);
      this.groupBox1.Controls.Add(this.txbErrorMiddleLevel);
      this.groupBox1.Location = new System.Drawing.Point(293, 12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(257, 81);
      this.groupBox1.TabIndex = 31;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Error Threshold";
      // 
      // pbxErrorThresholdLowTip
      // 
      this.pbxErrorThresholdLowTip.Image = global::Advantech.BrilatiaForm.Properties.Resources.info;
      this.pbxErrorThresholdLowTip.Location = new System.Drawing.Point(166, 49);
      this.pbxErrorThresholdLowTip.Name = "pbxErrorThresholdLowTip";
      this.pbxErrorThresholdLowTip.Size = new System.Drawing.Size(22, 18);
      this.pbxErrorThresholdLowTip.TabIndex = 60;
      this.pbxErrorThresholdLowTip.TabStop = false;
      // 
      // pbxErrorThresholdHighTip
      // 
      this.pbxErrorThresholdHighTip.Image = global::Advantech.BrilatiaForm.Properties.Resources.info;
      this.pbxErrorThresholdHighTip.Location = new System.Drawing.Point(166, 23);
      this.pbxErrorThresholdHighTip.Name = "pbxErrorThresholdHighTip";
      this.pbxErrorThresholdHighTip.Size = new System.Drawing.Size(22, 18);
      this.pbxErrorThresholdHighTip.TabIndex = 60;
      this.pbxErrorThresholdHighTip.TabStop = false;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 22);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(31, 12);
      this.label2.TabIndex = 30;
      this.label2.Text = "High:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 48);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(41, 12);
      this.label1.TabIndex = 30;
      this.label1.Text = "Middle:";
      // 
      // txbErrorHighLevel
      // 
      this.txbErrorHighLevel.Location = new System.Drawing.Point(78, 22);
      this.txbErrorHighLevel.MaxLength = 5;
      this.txbErrorHighLevel.Name = "txbErrorHighLevel";
      this.txbErrorHighLevel.Size = new System.Drawing.Size(82, 22);
      this.txbErrorHighLevel.TabIndex = 29;
      this.txbErrorHighLevel.Text = "255";
      // 
      // txbErrorMiddleLevel
      // 
      this.txbErrorMiddleLevel.Location = new System.Drawing.Point(78, 48);
      this.txbErrorMiddleLevel.MaxLength = 5;
      this.txbErrorMiddleLevel.Name = "txbErrorMiddleLevel";
      this.txbErrorMiddleLevel.Size = new System.Drawing.Size(82, 22);
      this.txbErrorMiddleLevel.TabIndex = 29;
      this.txbErrorMiddleLevel.Text = "128";
      // 
      // btnMarkCommStatus
      // 
      this.btnMarkCommStatus.Location = new System.Drawing.Point(17, 34);
      this.btnMarkCommStatus.Name = "btnMarkCommStatus";
      this.btnMarkCommStatus.Size = new System.Drawing.Size(195, 23);
      this.btnMarkCommStatus.TabIndex = 0;
      this.btnMarkCommStatus.Text = "Mark Communication Status";
      this.btnMarkCommStatus.UseVisualStyleBackColor = true;
      this.btnMarkCommStatus.Click += new System.EventHandler(this.btnMarkCommStatus_Click);
      // 
      // btnTestCommStatus
      // 
      this.btnTestCommStatus.Location = new System.Drawing.Point(17, 63);
      this.btnTestCommStatus.Name = "btnTestCommStatus";
      this.btnTestCommStatus.Size = new System.Drawing.Size(195, 23);
      this.btnTestCommStatus.TabIndex = 28;
      this.btnTestCommStatus.Text = "TestCommStatusMark(use Fake data)";
      this.btnTestCommStatus.UseVisualStyleBackColor = true;
      this.btnTestCommStatus.Visible = false;
      this.btnTestCommStatus.Click += new System.EventHandler(this.btnTestCommStatus_Click);
      // 
      // CommDiagView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gpxCommStatus);
      this.Controls.Add(this.gpbCommStatusMark);
      this.Name = "CommDiagView";
      this.Size = new System.Drawing.Size(584, 491);
      this.gpxCommStatus.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvCommStatus)).EndInit();
      this.gpbCommStatusMark.ResumeLayout(false);
      this.gpbCommStatusMark.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbxErrorThresholdLowTip)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbxErrorThresholdHighTip)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox gpxCommStatus;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.DataGridView dgvCommStatus;
    private System.Windows.Forms.Button btnResetCommStatus;
    private System.Windows.Forms.GroupBox gpbCommStatusMark;
    private System.Windows.Forms.Label lblCommStatusMark;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.PictureBox pbxErrorThresholdLowTip;
    private System.Windows.Forms.PictureBox pbxErrorThresholdHighTip;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txbErrorHighLevel;
    private System.Windows.Forms.TextBox txbErrorMiddleLevel;
    private System.Windows.Forms.Button btnMarkCommStatus;
    private System.Windows.Forms.Button btnTestCommStatus;
  }
}

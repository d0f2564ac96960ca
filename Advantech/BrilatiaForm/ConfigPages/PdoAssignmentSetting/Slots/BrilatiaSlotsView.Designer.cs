namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting.Slots
{
    partial class BrilatiaSlotsView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgvSlotInfo = new System.Windows.Forms.DataGridView();
            this.btnInsertModule = new System.Windows.Forms.Button();
            this.btnRemoveModule = new System.Windows.Forms.Button();
            this.panelModules = new System.Windows.Forms.Panel();
            this.btnApply = new System.Windows.Forms.Button();
            this.labelWarning = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlotInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSlotInfo
            // 
            this.dgvSlotInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSlotInfo.Location = new System.Drawing.Point(3, 3);
            this.dgvSlotInfo.Name = "dgvSlotInfo";
            this.dgvSlotInfo.RowTemplate.Height = 24;
            this.dgvSlotInfo.Size = new System.Drawing.Size(385, 352);
            this.dgvSlotInfo.TabIndex = 0;
            // 
            // btnInsertModule
            // 
            this.btnInsertModule.Enabled = false;
            this.btnInsertModule.Location = new System.Drawing.Point(390, 47);
            this.btnInsertModule.Name = "btnInsertModule";
            this.btnInsertModule.Size = new System.Drawing.Size(25, 23);
            this.btnInsertModule.TabIndex = 1;
            this.btnInsertModule.Text = "<";
            this.btnInsertModule.UseVisualStyleBackColor = true;
            this.btnInsertModule.Click += new System.EventHandler(this.btnInsertModule_Click);
            // 
            // btnRemoveModule
            // 
            this.btnRemoveModule.Location = new System.Drawing.Point(390, 76);
            this.btnRemoveModule.Name = "btnRemoveModule";
            this.btnRemoveModule.Size = new System.Drawing.Size(25, 23);
            this.btnRemoveModule.TabIndex = 1;
            this.btnRemoveModule.Text = "X";
            this.btnRemoveModule.UseVisualStyleBackColor = true;
            this.btnRemoveModule.Click += new System.EventHandler(this.btnRemoveModule_Click);
            // 
            // panelModules
            // 
            this.panelModules.Location = new System.Drawing.Point(417, 3);
            this.panelModules.Name = "panelModules";
            this.panelModules.Size = new System.Drawing.Size(454, 352);
            this.panelModules.TabIndex = 2;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(792, 362);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // labelWarning
            // 
            this.labelWarning.AutoSize = true;
            this.labelWarning.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarning.Location = new System.Drawing.Point(12, 361);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(54, 14);
            this.labelWarning.TabIndex = 4;
            this.labelWarning.Text = "*Warning:";
            // 
            // BrilatiaSlotsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 393);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.panelModules);
            this.Controls.Add(this.btnRemoveModule);
            this.Controls.Add(this.btnInsertModule);
            this.Controls.Add(this.dgvSlotInfo);
            this.Name = "BrilatiaSlotsView";
            this.Text = "Slots Setting";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSlotInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvSlotInfo;
        private System.Windows.Forms.Button btnInsertModule;
        private System.Windows.Forms.Button btnRemoveModule;
        private System.Windows.Forms.Panel panelModules;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label labelWarning;
    }
}

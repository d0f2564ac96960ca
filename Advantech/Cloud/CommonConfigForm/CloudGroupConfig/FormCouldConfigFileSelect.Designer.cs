namespace Advantech.Cloud.CommonConfigForm.CloudGroupConfig
{
    partial class FormCouldConfigFileSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCouldConfigFileSelect));
            this.btnApplyFile = new System.Windows.Forms.Button();
            this.btnAddToList = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pbxAddConfigFile = new System.Windows.Forms.PictureBox();
            this.listViewOtaFileList = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAddConfigFile)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApplyFile
            // 
            this.btnApplyFile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyFile.Location = new System.Drawing.Point(12, 175);
            this.btnApplyFile.Name = "btnApplyFile";
            this.btnApplyFile.Size = new System.Drawing.Size(369, 23);
            this.btnApplyFile.TabIndex = 22;
            this.btnApplyFile.Text = "Apply File";
            this.btnApplyFile.UseVisualStyleBackColor = true;
            this.btnApplyFile.Click += new System.EventHandler(this.btnApplyFile_Click);
            // 
            // btnAddToList
            // 
            this.btnAddToList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddToList.Location = new System.Drawing.Point(385, 88);
            this.btnAddToList.Name = "btnAddToList";
            this.btnAddToList.Size = new System.Drawing.Size(47, 23);
            this.btnAddToList.TabIndex = 20;
            this.btnAddToList.Text = "Add";
            this.btnAddToList.UseVisualStyleBackColor = true;
            this.btnAddToList.Click += new System.EventHandler(this.btnAddToList_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(385, 114);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(47, 23);
            this.btnDelete.TabIndex = 21;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pbxAddConfigFile
            // 
            this.pbxAddConfigFile.Image = ((System.Drawing.Image)(resources.GetObject("pbxAddConfigFile.Image")));
            this.pbxAddConfigFile.Location = new System.Drawing.Point(432, 86);
            this.pbxAddConfigFile.Name = "pbxAddConfigFile";
            this.pbxAddConfigFile.Size = new System.Drawing.Size(24, 26);
            this.pbxAddConfigFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxAddConfigFile.TabIndex = 23;
            this.pbxAddConfigFile.TabStop = false;
            // 
            // listViewOtaFileList
            // 
            this.listViewOtaFileList.FullRowSelect = true;
            this.listViewOtaFileList.HideSelection = false;
            this.listViewOtaFileList.Location = new System.Drawing.Point(13, 13);
            this.listViewOtaFileList.MultiSelect = false;
            this.listViewOtaFileList.Name = "listViewOtaFileList";
            this.listViewOtaFileList.Size = new System.Drawing.Size(369, 156);
            this.listViewOtaFileList.TabIndex = 24;
            this.listViewOtaFileList.UseCompatibleStateImageBehavior = false;
            this.listViewOtaFileList.View = System.Windows.Forms.View.Details;
            this.listViewOtaFileList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListViewOtaFileList_MouseMove);
            // 
            // FormCouldConfigFileSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 210);
            this.Controls.Add(this.listViewOtaFileList);
            this.Controls.Add(this.pbxAddConfigFile);
            this.Controls.Add(this.btnApplyFile);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAddToList);
            this.Name = "FormCouldConfigFileSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Selection";
            this.Load += new System.EventHandler(this.FormCouldConfigFileSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxAddConfigFile)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnApplyFile;
        private System.Windows.Forms.Button btnAddToList;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.PictureBox pbxAddConfigFile;
        private System.Windows.Forms.ListView listViewOtaFileList;
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting
{
    partial class PdoAssignmentView
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            gpxCommStatus = new GroupBox();
            dgvEcatMapping = new DataGridView();
            btnUpdateEniSetting = new Button();
            this.label1 = new System.Windows.Forms.Label();
            gpxCommStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvEcatMapping).BeginInit();
            SuspendLayout();
            // 
            // gpxCommStatus
            // 
            gpxCommStatus.Controls.Add(dgvEcatMapping);
            gpxCommStatus.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gpxCommStatus.Location = new Point(3, 3);
            gpxCommStatus.Name = "gpxCommStatus";
            gpxCommStatus.Size = new System.Drawing.Size(572, 332);
            gpxCommStatus.TabIndex = 33;
            gpxCommStatus.TabStop = false;
            gpxCommStatus.Text = "Ethercat Subdevices Mapping";
            // 
            // dgvEcatMapping
            // 
            dgvEcatMapping.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvEcatMapping.Location = new Point(6, 22);
            dgvEcatMapping.Name = "dgvEcatMapping";
            dgvEcatMapping.RowHeadersWidth = 51;
            dgvEcatMapping.RowTemplate.Height = 27;
            dgvEcatMapping.Size = new System.Drawing.Size(556, 304);
            dgvEcatMapping.TabIndex = 0;
            this.dgvEcatMapping.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEcatMapping_CellContentClick);
            this.dgvEcatMapping.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dgvEcatMapping.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            this.dgvEcatMapping.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvEcatMapping_CellPainting);
            // 
            // btnUpdateEniSetting
            // 
            btnUpdateEniSetting.Location = new Point(490, 341);
            btnUpdateEniSetting.Name = "btnUpdateEniSetting";
            btnUpdateEniSetting.Size = new Size(75, 23);
            btnUpdateEniSetting.TabIndex = 34;
            btnUpdateEniSetting.Text = "Update";
            btnUpdateEniSetting.UseVisualStyleBackColor = true;
            btnUpdateEniSetting.Click += new EventHandler(btnUpdateEniSetting_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 346);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(454, 14);
            this.label1.TabIndex = 35;
            this.label1.Text = "*After updating the EtherCAT mapping, rescan of sub-devices will be executed auto" +
    "matically.";
            // 
            // PdoAssignmentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(btnUpdateEniSetting);
            this.Controls.Add(gpxCommStatus);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PdoAssignmentView";
            this.Size = new System.Drawing.Size(584, 378);
            gpxCommStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvEcatMapping).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private GroupBox gpxCommStatus;
        private DataGridView dgvEcatMapping;
        private Button btnUpdateEniSetting;
        private System.Windows.Forms.Label label1;
    }
}

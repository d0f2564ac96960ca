namespace Advantech.BrilatiaForm.ConfigPages.ModbusMapping {
    partial class ModbusMapping {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.tabControlModbusMode = new System.Windows.Forms.TabControl();
            this.tabFixedMode = new System.Windows.Forms.TabPage();
            this.tabFlexibleMode = new System.Windows.Forms.TabPage();
            this.tabControlModbusMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlModbusMode
            // 
            this.tabControlModbusMode.Controls.Add(this.tabFixedMode);
            this.tabControlModbusMode.Controls.Add(this.tabFlexibleMode);
            this.tabControlModbusMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlModbusMode.Location = new System.Drawing.Point(0, 0);
            this.tabControlModbusMode.Name = "tabControlModbusMode";
            this.tabControlModbusMode.SelectedIndex = 0;
            this.tabControlModbusMode.Size = new System.Drawing.Size(593, 453);
            this.tabControlModbusMode.TabIndex = 2;
            this.tabControlModbusMode.SelectedIndexChanged += new System.EventHandler(this.tabControlModbusMode_SelectedIndexChanged);
            // 
            // tabFixedMode
            // 
            this.tabFixedMode.Location = new System.Drawing.Point(4, 22);
            this.tabFixedMode.Name = "tabFixedMode";
            this.tabFixedMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabFixedMode.Size = new System.Drawing.Size(585, 427);
            this.tabFixedMode.TabIndex = 0;
            this.tabFixedMode.Text = "Fixed Mode";
            this.tabFixedMode.UseVisualStyleBackColor = true;
            // 
            // tabFlexibleMode
            // 
            this.tabFlexibleMode.Location = new System.Drawing.Point(4, 22);
            this.tabFlexibleMode.Name = "tabFlexibleMode";
            this.tabFlexibleMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabFlexibleMode.Size = new System.Drawing.Size(585, 427);
            this.tabFlexibleMode.TabIndex = 1;
            this.tabFlexibleMode.Text = "Flexible Mode";
            this.tabFlexibleMode.UseVisualStyleBackColor = true;
            // 
            // ModbusMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlModbusMode);
            this.Name = "ModbusMapping";
            this.Size = new System.Drawing.Size(593, 453);
            this.tabControlModbusMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControlModbusMode;
        private System.Windows.Forms.TabPage tabFixedMode;
        private System.Windows.Forms.TabPage tabFlexibleMode;
    }
}

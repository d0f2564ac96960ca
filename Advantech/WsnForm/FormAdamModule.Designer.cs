using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.WsnForm
{
	public partial class FormAdamModule : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.GroupBox gbxFirmware;
		private System.Windows.Forms.CheckBox chbxApplyAllWireless;
		private System.Windows.Forms.CheckBox chbxApplyAllKernal;
		private System.Windows.Forms.Button btnDLKernal;
		private System.Windows.Forms.Label labWirelessVer;
		private System.Windows.Forms.Label labKernalVer;
		private System.Windows.Forms.TextBox txtWirelessFw;
		private System.Windows.Forms.TextBox txtKernalFw;
		private System.Windows.Forms.GroupBox gbxModuleInfo;
		private System.Windows.Forms.TextBox txtPanId;
		private System.Windows.Forms.Label labPanId;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.Label labShortAddr;
		private System.Windows.Forms.TextBox txtSlaveId;
		private System.Windows.Forms.Label labSlaveID;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Label labParentAddr;
		private System.Windows.Forms.Label labCoordinatorId;
		private System.Windows.Forms.Label labName;
		private System.Windows.Forms.Button btnDLWireless;
        private SettingModuleInfo settingModuleInfo1;
        private TreeView tcpTree;
        private int i;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gbxFirmware = new System.Windows.Forms.GroupBox();
            this.btnDLWireless = new System.Windows.Forms.Button();
            this.chbxApplyAllWireless = new System.Windows.Forms.CheckBox();
            this.chbxApplyAllKernal = new System.Windows.Forms.CheckBox();
            this.btnDLKernal = new System.Windows.Forms.Button();
            this.labWirelessVer = new System.Windows.Forms.Label();
            this.labKernalVer = new System.Windows.Forms.Label();
            this.txtWirelessFw = new System.Windows.Forms.TextBox();
            this.txtKernalFw = new System.Windows.Forms.TextBox();
            this.gbxModuleInfo = new System.Windows.Forms.GroupBox();
            this.txtPanId = new System.Windows.Forms.TextBox();
            this.labPanId = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.labShortAddr = new System.Windows.Forms.Label();
            this.txtSlaveId = new System.Windows.Forms.TextBox();
            this.labSlaveID = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.labParentAddr = new System.Windows.Forms.Label();
            this.labCoordinatorId = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.settingModuleInfo1 = new Advantech.WsnForm.SettingModuleInfo();
            this.gbxFirmware.SuspendLayout();
            this.gbxModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxFirmware
            // 
            this.gbxFirmware.Controls.Add(this.btnDLWireless);
            this.gbxFirmware.Controls.Add(this.chbxApplyAllWireless);
            this.gbxFirmware.Controls.Add(this.chbxApplyAllKernal);
            this.gbxFirmware.Controls.Add(this.btnDLKernal);
            this.gbxFirmware.Controls.Add(this.labWirelessVer);
            this.gbxFirmware.Controls.Add(this.labKernalVer);
            this.gbxFirmware.Controls.Add(this.txtWirelessFw);
            this.gbxFirmware.Controls.Add(this.txtKernalFw);
            this.gbxFirmware.Location = new System.Drawing.Point(28, 120);
            this.gbxFirmware.Name = "gbxFirmware";
            this.gbxFirmware.Size = new System.Drawing.Size(358, 76);
            this.gbxFirmware.TabIndex = 6;
            this.gbxFirmware.TabStop = false;
            this.gbxFirmware.Text = "Firmware Version";
            // 
            // btnDLWireless
            // 
            this.btnDLWireless.Location = new System.Drawing.Point(250, 40);
            this.btnDLWireless.Name = "btnDLWireless";
            this.btnDLWireless.Size = new System.Drawing.Size(75, 23);
            this.btnDLWireless.TabIndex = 23;
            this.btnDLWireless.Text = "Down Load";
            this.btnDLWireless.UseVisualStyleBackColor = true;
            // 
            // chbxApplyAllWireless
            // 
            this.chbxApplyAllWireless.AutoSize = true;
            this.chbxApplyAllWireless.Location = new System.Drawing.Point(95, 43);
            this.chbxApplyAllWireless.Name = "chbxApplyAllWireless";
            this.chbxApplyAllWireless.Size = new System.Drawing.Size(70, 16);
            this.chbxApplyAllWireless.TabIndex = 22;
            this.chbxApplyAllWireless.Text = "Apply All";
            this.chbxApplyAllWireless.UseVisualStyleBackColor = true;
            // 
            // chbxApplyAllKernal
            // 
            this.chbxApplyAllKernal.AutoSize = true;
            this.chbxApplyAllKernal.Location = new System.Drawing.Point(95, 16);
            this.chbxApplyAllKernal.Name = "chbxApplyAllKernal";
            this.chbxApplyAllKernal.Size = new System.Drawing.Size(70, 16);
            this.chbxApplyAllKernal.TabIndex = 21;
            this.chbxApplyAllKernal.Text = "Apply All";
            this.chbxApplyAllKernal.UseVisualStyleBackColor = true;
            // 
            // btnDLKernal
            // 
            this.btnDLKernal.Location = new System.Drawing.Point(250, 13);
            this.btnDLKernal.Name = "btnDLKernal";
            this.btnDLKernal.Size = new System.Drawing.Size(75, 23);
            this.btnDLKernal.TabIndex = 16;
            this.btnDLKernal.Text = "Down Load";
            this.btnDLKernal.UseVisualStyleBackColor = true;
            // 
            // labWirelessVer
            // 
            this.labWirelessVer.AutoSize = true;
            this.labWirelessVer.Location = new System.Drawing.Point(6, 44);
            this.labWirelessVer.Name = "labWirelessVer";
            this.labWirelessVer.Size = new System.Drawing.Size(83, 12);
            this.labWirelessVer.TabIndex = 20;
            this.labWirelessVer.Text = "Wireless Version";
            // 
            // labKernalVer
            // 
            this.labKernalVer.AutoSize = true;
            this.labKernalVer.Location = new System.Drawing.Point(6, 18);
            this.labKernalVer.Name = "labKernalVer";
            this.labKernalVer.Size = new System.Drawing.Size(75, 12);
            this.labKernalVer.TabIndex = 19;
            this.labKernalVer.Text = "Kernal Version";
            // 
            // txtWirelessFw
            // 
            this.txtWirelessFw.Location = new System.Drawing.Point(182, 41);
            this.txtWirelessFw.Name = "txtWirelessFw";
            this.txtWirelessFw.Size = new System.Drawing.Size(62, 22);
            this.txtWirelessFw.TabIndex = 18;
            // 
            // txtKernalFw
            // 
            this.txtKernalFw.Location = new System.Drawing.Point(182, 14);
            this.txtKernalFw.Name = "txtKernalFw";
            this.txtKernalFw.Size = new System.Drawing.Size(62, 22);
            this.txtKernalFw.TabIndex = 17;
            // 
            // gbxModuleInfo
            // 
            this.gbxModuleInfo.Controls.Add(this.txtPanId);
            this.gbxModuleInfo.Controls.Add(this.labPanId);
            this.gbxModuleInfo.Controls.Add(this.textBox6);
            this.gbxModuleInfo.Controls.Add(this.labShortAddr);
            this.gbxModuleInfo.Controls.Add(this.txtSlaveId);
            this.gbxModuleInfo.Controls.Add(this.labSlaveID);
            this.gbxModuleInfo.Controls.Add(this.textBox1);
            this.gbxModuleInfo.Controls.Add(this.txtName);
            this.gbxModuleInfo.Controls.Add(this.textBox5);
            this.gbxModuleInfo.Controls.Add(this.labParentAddr);
            this.gbxModuleInfo.Controls.Add(this.labCoordinatorId);
            this.gbxModuleInfo.Controls.Add(this.labName);
            this.gbxModuleInfo.Location = new System.Drawing.Point(28, 12);
            this.gbxModuleInfo.Name = "gbxModuleInfo";
            this.gbxModuleInfo.Size = new System.Drawing.Size(358, 102);
            this.gbxModuleInfo.TabIndex = 5;
            this.gbxModuleInfo.TabStop = false;
            this.gbxModuleInfo.Text = "Module Information";
            // 
            // txtPanId
            // 
            this.txtPanId.Location = new System.Drawing.Point(95, 45);
            this.txtPanId.Name = "txtPanId";
            this.txtPanId.Size = new System.Drawing.Size(62, 22);
            this.txtPanId.TabIndex = 15;
            // 
            // labPanId
            // 
            this.labPanId.AutoSize = true;
            this.labPanId.Location = new System.Drawing.Point(6, 47);
            this.labPanId.Name = "labPanId";
            this.labPanId.Size = new System.Drawing.Size(37, 12);
            this.labPanId.TabIndex = 14;
            this.labPanId.Text = "Pan ID";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(269, 72);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(62, 22);
            this.textBox6.TabIndex = 13;
            // 
            // labShortAddr
            // 
            this.labShortAddr.AutoSize = true;
            this.labShortAddr.Location = new System.Drawing.Point(174, 75);
            this.labShortAddr.Name = "labShortAddr";
            this.labShortAddr.Size = new System.Drawing.Size(70, 12);
            this.labShortAddr.TabIndex = 12;
            this.labShortAddr.Text = "Short Address";
            // 
            // txtSlaveId
            // 
            this.txtSlaveId.Location = new System.Drawing.Point(269, 44);
            this.txtSlaveId.Name = "txtSlaveId";
            this.txtSlaveId.Size = new System.Drawing.Size(62, 22);
            this.txtSlaveId.TabIndex = 9;
            // 
            // labSlaveID
            // 
            this.labSlaveID.AutoSize = true;
            this.labSlaveID.Location = new System.Drawing.Point(174, 47);
            this.labSlaveID.Name = "labSlaveID";
            this.labSlaveID.Size = new System.Drawing.Size(45, 12);
            this.labSlaveID.TabIndex = 8;
            this.labSlaveID.Text = "Slave ID";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(269, 16);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(62, 22);
            this.textBox1.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(95, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(62, 22);
            this.txtName.TabIndex = 2;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(95, 74);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(62, 22);
            this.textBox5.TabIndex = 11;
            // 
            // labParentAddr
            // 
            this.labParentAddr.AutoSize = true;
            this.labParentAddr.Location = new System.Drawing.Point(6, 77);
            this.labParentAddr.Name = "labParentAddr";
            this.labParentAddr.Size = new System.Drawing.Size(74, 12);
            this.labParentAddr.TabIndex = 10;
            this.labParentAddr.Text = "Parent Address";
            // 
            // labCoordinatorId
            // 
            this.labCoordinatorId.AutoSize = true;
            this.labCoordinatorId.Location = new System.Drawing.Point(174, 19);
            this.labCoordinatorId.Name = "labCoordinatorId";
            this.labCoordinatorId.Size = new System.Drawing.Size(77, 12);
            this.labCoordinatorId.TabIndex = 1;
            this.labCoordinatorId.Text = "Coordinator ID";
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(6, 19);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(32, 12);
            this.labName.TabIndex = 0;
            this.labName.Text = "Name";
            // 
            // settingModuleInfo1
            // 
            this.settingModuleInfo1.Location = new System.Drawing.Point(25, 200);
            this.settingModuleInfo1.Name = "settingModuleInfo1";
            this.settingModuleInfo1.Size = new System.Drawing.Size(366, 329);
            this.settingModuleInfo1.TabIndex = 7;
            // 
            // FormAdamModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 541);
            this.Controls.Add(this.settingModuleInfo1);
            this.Controls.Add(this.gbxFirmware);
            this.Controls.Add(this.gbxModuleInfo);
            this.Name = "FormAdamModule";
            this.Text = "FormAdamModule";
            this.Load += new System.EventHandler(this.FormAdamModule_Load);
            this.gbxFirmware.ResumeLayout(false);
            this.gbxFirmware.PerformLayout();
            this.gbxModuleInfo.ResumeLayout(false);
            this.gbxModuleInfo.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}

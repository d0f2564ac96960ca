using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
	partial class ModuleInfoData
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.CheckBox chbxShowRawData;
		private System.Windows.Forms.CheckBox chbxHide;
		private System.Windows.Forms.SplitContainer splitContainerSetting;
		private System.Windows.Forms.SplitContainer splitContainerMain;
		private System.Windows.Forms.GroupBox gbxChannelInformation;
		private System.Windows.Forms.ListView listViewChInfo;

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.chbxShowRawData = new System.Windows.Forms.CheckBox();
            this.chbxHide = new System.Windows.Forms.CheckBox();
            this.splitContainerSetting = new System.Windows.Forms.SplitContainer();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.gbxChannelInformation = new System.Windows.Forms.GroupBox();
            this.listViewChInfo = new System.Windows.Forms.ListView();
            this.splitContainerSetting.Panel1.SuspendLayout();
            this.splitContainerSetting.Panel2.SuspendLayout();
            this.splitContainerSetting.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.gbxChannelInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbxShowRawData
            // 
            this.chbxShowRawData.AutoSize = true;
            this.chbxShowRawData.Location = new System.Drawing.Point(132, 3);
            this.chbxShowRawData.Name = "chbxShowRawData";
            this.chbxShowRawData.Size = new System.Drawing.Size(98, 16);
            this.chbxShowRawData.TabIndex = 8;
            this.chbxShowRawData.Text = "Show Raw Data";
            this.chbxShowRawData.UseVisualStyleBackColor = true;
            // 
            // chbxHide
            // 
            this.chbxHide.AutoSize = true;
            this.chbxHide.Location = new System.Drawing.Point(3, 3);
            this.chbxHide.Name = "chbxHide";
            this.chbxHide.Size = new System.Drawing.Size(109, 16);
            this.chbxHide.TabIndex = 7;
            this.chbxHide.Text = "Hide Setting Panel";
            this.chbxHide.UseVisualStyleBackColor = true;
            this.chbxHide.CheckedChanged += new System.EventHandler(this.chbxHide_CheckedChanged);
            // 
            // splitContainerSetting
            // 
            this.splitContainerSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSetting.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSetting.Name = "splitContainerSetting";
            this.splitContainerSetting.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerSetting.Panel1.Controls.Add(this.chbxHide);
            this.splitContainerSetting.Panel1.Controls.Add(this.chbxShowRawData);
            this.splitContainerSetting.Panel2.Controls.Add(this.splitContainerMain);
            this.splitContainerSetting.Size = new System.Drawing.Size(368, 600);
            this.splitContainerSetting.SplitterDistance = 33;
            this.splitContainerSetting.TabIndex = 9;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainerMain.Panel2.Controls.Add(this.gbxChannelInformation);
            this.splitContainerMain.Size = new System.Drawing.Size(368, 563);
            this.splitContainerMain.SplitterDistance = 301;
            this.splitContainerMain.TabIndex = 8;
            // 
            // gbxChannelInformation
            // 
            this.gbxChannelInformation.Controls.Add(this.listViewChInfo);
            this.gbxChannelInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxChannelInformation.Location = new System.Drawing.Point(0, 0);
            this.gbxChannelInformation.Name = "gbxChannelInformation";
            this.gbxChannelInformation.Size = new System.Drawing.Size(368, 258);
            this.gbxChannelInformation.TabIndex = 8;
            this.gbxChannelInformation.TabStop = false;
            this.gbxChannelInformation.Text = "Channel Information";
            // 
            // listViewChInfo
            // 
            this.listViewChInfo.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.listViewChInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewChInfo.FullRowSelect = true;
            this.listViewChInfo.HideSelection = false;
            this.listViewChInfo.Location = new System.Drawing.Point(3, 18);
            this.listViewChInfo.Name = "listViewChInfo";
            this.listViewChInfo.Size = new System.Drawing.Size(362, 237);
            this.listViewChInfo.TabIndex = 2;
            this.listViewChInfo.UseCompatibleStateImageBehavior = false;
            this.listViewChInfo.View = System.Windows.Forms.View.Details;
            this.listViewChInfo.SelectedIndexChanged += new System.EventHandler(this.listViewChInfo_SelectedIndexChanged);
            this.listViewChInfo.DoubleClick += new System.EventHandler(this.listViewChInfo_DoubleClick);
            this.listViewChInfo.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listViewChInfo_ColumnWidthChanged);
            // 
            // ModuleInfoData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerSetting);
            this.Name = "ModuleInfoData";
            this.Size = new System.Drawing.Size(368, 600);
            this.splitContainerSetting.Panel1.ResumeLayout(false);
            this.splitContainerSetting.Panel1.PerformLayout();
            this.splitContainerSetting.Panel2.ResumeLayout(false);
            this.splitContainerSetting.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.gbxChannelInformation.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}

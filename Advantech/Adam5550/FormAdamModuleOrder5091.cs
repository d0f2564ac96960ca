/*
 * Edits which slot each of three modules maps to, plus a fix-order flag, stored under one registry
 * key path for the module type. The constructor fills the slot lists and loads the current values
 * with RefreshConfiguration. Apply rejects duplicate slots, writes the flag and the three slot
 * indexes, then starts regsave.exe.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.AdamForm;

namespace Advantech.Adam5550
{
	public class FormAdamModuleOrder5091 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The predefined Win32 handle value for HKEY_LOCAL_MACHINE, passed to the Registry helper.
		/// </summary>
		private const uint HKEY_LOCAL_MACHINE = 0x80000002;

		private System.Windows.Forms.Label labFix;
		private System.Windows.Forms.CheckBox chbFix;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label labMod0;
		private System.Windows.Forms.Label labMod1;
		private System.Windows.Forms.Label labMod2;
		private System.Windows.Forms.ComboBox cmbMod0;
		private System.Windows.Forms.ComboBox cmbMod1;
		private System.Windows.Forms.ComboBox cmbMod2;
		/// <summary>
		/// Last part of the registry path. Each module's values sit in the subkeys Module0 to
		/// Module2 under it.
		/// </summary>
		private string m_szModuleType = "ADAM5091";
		/// <summary>
		/// Size of the slot arrays. The code still reads and writes exactly three combo boxes, so
		/// changing this alone does not add modules.
		/// </summary>
		private int m_maxModuleNum = 3;

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		public FormAdamModuleOrder5091(string i_strModuleName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Only the ADAM-5550 gets an eighth choice. Since items map to slots by list position,
			// "Slot 7" takes index 7.
			if ( i_strModuleName == "ADAM-5550" )
			{
				cmbMod0.Items.Add("Slot 7");
				cmbMod1.Items.Add("Slot 7");
				cmbMod2.Items.Add("Slot 7");
			}

			RefreshConfiguration();
		}

		/// <summary>
		/// Reads FixMode into the checkbox and each module's SlotIndex into its combo box.
		/// </summary>
		private void RefreshConfiguration()
		{   
			int iTFix;
			int[] alSlot = new int[m_maxModuleNum];

			iTFix = Registry.GetInt(HKEY_LOCAL_MACHINE, "Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\" + m_szModuleType, "FixMode");
			chbFix.Checked = Convert.ToBoolean( iTFix );
			for (int i=0; i<alSlot.Length; i++)
			{
				alSlot[i] = Registry.GetInt(HKEY_LOCAL_MACHINE, "Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\" + m_szModuleType + "\\Module" + i.ToString(), "SlotIndex"); 
			}
			// The stored SlotIndex is used directly as the combo position, so it must be in the
			// list's range: 0 to 6, or 0 to 7 on the ADAM-5550.
			cmbMod0.SelectedIndex = alSlot[0];
			cmbMod1.SelectedIndex = alSlot[1];
			cmbMod2.SelectedIndex = alSlot[2];
		}

		/// <summary>
		/// Writes the flag as 0 or 1 and each combo position as that module's SlotIndex.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			bool bTFixMode = chbFix.Checked;
			
			int[] alSlot = new int[ m_maxModuleNum ];
			alSlot[0] = cmbMod0.SelectedIndex;
			alSlot[1] = cmbMod1.SelectedIndex;
			alSlot[2] = cmbMod2.SelectedIndex;

			// All three pairs are compared, so any two modules sharing a slot block the save. This
			// includes two combos with no selection, which both have index -1.
			if ( alSlot[0]==alSlot[1] || alSlot[0]==alSlot[2] || alSlot[1]==alSlot[2] )
			{
				MessageBox.Show("The slot ID should different with other modules!", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

			Registry.SetInt(HKEY_LOCAL_MACHINE, "Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\" + m_szModuleType, "FixMode", System.Convert.ToInt32( bTFixMode ) );

			Registry.SetInt(HKEY_LOCAL_MACHINE, "Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\" + m_szModuleType + "\\Module0", "SlotIndex", alSlot[0]);
			Registry.SetInt(HKEY_LOCAL_MACHINE, "Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\" + m_szModuleType + "\\Module1", "SlotIndex", alSlot[1]);
			Registry.SetInt(HKEY_LOCAL_MACHINE, "Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\" + m_szModuleType + "\\Module2", "SlotIndex", alSlot[2]);

			MessageBox.Show("Your settings will take effect at the next boot!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			ProcessInfo oProcessInf = new ProcessInfo();
			// Starts \windows\regsave.exe with no arguments and does not wait for it to finish.
			CoreDll.CreateProcess(@"\windows\regsave.exe", "", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, oProcessInf);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labFix = new System.Windows.Forms.Label();
			this.chbFix = new System.Windows.Forms.CheckBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.labMod0 = new System.Windows.Forms.Label();
			this.labMod1 = new System.Windows.Forms.Label();
			this.labMod2 = new System.Windows.Forms.Label();
			this.cmbMod0 = new System.Windows.Forms.ComboBox();
			this.cmbMod1 = new System.Windows.Forms.ComboBox();
			this.cmbMod2 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labFix
			// 
			this.labFix.Location = new System.Drawing.Point(19, 12);
			this.labFix.Name = "labFix";
			this.labFix.Size = new System.Drawing.Size(126, 20);
			this.labFix.Text = "Fix Module Order";
			// 
			// chbFix
			// 
			this.chbFix.Location = new System.Drawing.Point(268, 12);
			this.chbFix.Name = "chbFix";
			this.chbFix.Size = new System.Drawing.Size(101, 20);
			this.chbFix.TabIndex = 1;
			this.chbFix.Text = "Enable";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(130, 152);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(128, 32);
			this.btnApply.TabIndex = 2;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// labMod0
			// 
			this.labMod0.Location = new System.Drawing.Point(19, 43);
			this.labMod0.Name = "labMod0";
			this.labMod0.Size = new System.Drawing.Size(213, 20);
			this.labMod0.Text = "Module 0 (COM5 ~ COM8)";
			// 
			// labMod1
			// 
			this.labMod1.Location = new System.Drawing.Point(19, 74);
			this.labMod1.Name = "labMod1";
			this.labMod1.Size = new System.Drawing.Size(213, 20);
			this.labMod1.Text = "Module 1 (COM9 ~ COM12)";
			// 
			// labMod2
			// 
			this.labMod2.Location = new System.Drawing.Point(19, 105);
			this.labMod2.Name = "labMod2";
			this.labMod2.Size = new System.Drawing.Size(213, 20);
			this.labMod2.Text = "Module 2 (COM13 ~ COM16)";
			// 
			// cmbMod0
			// 
			this.cmbMod0.Items.Add("Slot 0");
			this.cmbMod0.Items.Add("Slot 1");
			this.cmbMod0.Items.Add("Slot 2");
			this.cmbMod0.Items.Add("Slot 3");
			this.cmbMod0.Items.Add("Slot 4");
			this.cmbMod0.Items.Add("Slot 5");
			this.cmbMod0.Items.Add("Slot 6");
			this.cmbMod0.Location = new System.Drawing.Point(268, 43);
			this.cmbMod0.Name = "cmbMod0";
			this.cmbMod0.Size = new System.Drawing.Size(71, 23);
			this.cmbMod0.TabIndex = 5;
			// 
			// cmbMod1
			// 
			this.cmbMod1.Items.Add("Slot 0");
			this.cmbMod1.Items.Add("Slot 1");
			this.cmbMod1.Items.Add("Slot 2");
			this.cmbMod1.Items.Add("Slot 3");
			this.cmbMod1.Items.Add("Slot 4");
			this.cmbMod1.Items.Add("Slot 5");
			this.cmbMod1.Items.Add("Slot 6");
			this.cmbMod1.Location = new System.Drawing.Point(268, 74);
			this.cmbMod1.Name = "cmbMod1";
			this.cmbMod1.Size = new System.Drawing.Size(71, 23);
			this.cmbMod1.TabIndex = 6;
			// 
			// cmbMod2
			// 
			this.cmbMod2.Items.Add("Slot 0");
			this.cmbMod2.Items.Add("Slot 1");
			this.cmbMod2.Items.Add("Slot 2");
			this.cmbMod2.Items.Add("Slot 3");
			this.cmbMod2.Items.Add("Slot 4");
			this.cmbMod2.Items.Add("Slot 5");
			this.cmbMod2.Items.Add("Slot 6");
			this.cmbMod2.Location = new System.Drawing.Point(268, 105);
			this.cmbMod2.Name = "cmbMod2";
			this.cmbMod2.Size = new System.Drawing.Size(71, 23);
			this.cmbMod2.TabIndex = 7;
			// 
			// FormAdamModuleOrder5091
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(388, 200);
			this.Controls.Add(this.cmbMod2);
			this.Controls.Add(this.cmbMod1);
			this.Controls.Add(this.cmbMod0);
			this.Controls.Add(this.labMod2);
			this.Controls.Add(this.labMod1);
			this.Controls.Add(this.labMod0);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.chbFix);
			this.Controls.Add(this.labFix);
			this.Location = new System.Drawing.Point(300, 200);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdamModuleOrder5091";
			this.Text = "Change ADAM-5091 Module Order";
			this.ResumeLayout(false);

		}
		#endregion
	}
}

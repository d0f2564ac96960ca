/*
 * Two forms work together to show and set how serial expansion modules map to COM ports.
 * FormApax5090 is built from a tree node, the main status bar and a device control. It checks the
 * OS build number in the registry, takes the module name and slot digit from the node text, and
 * looks up a description in an XML dataset. It then fills four port labels and a list of every
 * module of the same type with its COM range. When module order is supported, that range comes
 * from the device configuration for each PCI slot; otherwise it comes from counting matching
 * sibling nodes in tree order. Its button opens FormApaxModuleOrder5090, a modal dialog that loads
 * a FixMode flag and four slot indexes from HKLM, checks on Apply that no two slots match, writes
 * them back and starts \windows\regsave.exe.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;
using Microsoft.Win32;

namespace Advantech.ApaxForm
{
	/// <summary>
	/// Dialog that edits the fixed module order and per-module slot indexes in the registry;
	/// changes take effect only after a reboot.
	/// </summary>
	public class FormApaxModuleOrder5090 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Module type and instance together build every registry path:
		/// Drivers\BuiltIn\PCI\Instance\&lt;instance&gt;\&lt;type&gt; holds FixMode, and each
		/// Module&lt;j&gt;M subkey below it holds SlotIndex.
		/// </summary>
		private string m_szModuleType = "APAX5090P";
		private string m_szInstance = "APAX557XIO1";
		/// <summary>
		/// Sets the size of m_iMod and the bound of every loop in this dialog, while the four
		/// combos, each with four "Slot" items, are wired to match it by hand.
		/// </summary>
		private int m_maxModuleNum = 4;
		private int[] m_iMod;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cmbMod2;
		private System.Windows.Forms.ComboBox cmbMod1;
		private System.Windows.Forms.ComboBox cmbMod0;
		private System.Windows.Forms.Label labMod2;
		private System.Windows.Forms.Label labMod1;
		private System.Windows.Forms.Label labMod0;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.CheckBox chbFix;
		private System.Windows.Forms.Label labFix;
		private System.Windows.Forms.ComboBox cmbMod3;
		private System.Windows.Forms.Label labMod3;

		public FormApaxModuleOrder5090()
		{
			InitializeComponent();
			// InitializeComponent must run first, because RefreshConfiguration sets SelectedIndex
			// on combos that it creates.
			RefreshConfiguration();
		}

		private void RefreshConfiguration()
		{
			// The array holds one entry per module; the combo assignments below expect exactly
			// four.
			m_iMod = new int[m_maxModuleNum];
			int i = RegistryGetInt(
				"Drivers\\BuiltIn\\PCI\\Instance\\" + m_szInstance + "\\" + m_szModuleType, "FixMode");
			// A missing key or value reads as 0, so the checkbox starts unchecked; any nonzero
			// value checks it.
			chbFix.Checked = Convert.ToBoolean(i);
			for (int j = 0; j < m_iMod.Length; j++)
			{
				// For j = 2 the subkey is "...\APAX5090P\Module2M". Missing values read as 0, so
				// on a registry without them all four combos show Slot 0, and Apply rejects that
				// until the slots differ.
				m_iMod[j] = RegistryGetInt(
					"Drivers\\BuiltIn\\PCI\\Instance\\" + 
					m_szInstance + "\\" + 
					m_szModuleType + "\\" + 
					"Module" + j + "M", "SlotIndex");
			}
			// Each stored slot index doubles as the combo item index, so a stored value outside
			// 0..3 throws here.
			cmbMod0.SelectedIndex = m_iMod[0];
			cmbMod1.SelectedIndex = m_iMod[1];
			cmbMod2.SelectedIndex = m_iMod[2];
			cmbMod3.SelectedIndex = m_iMod[3];
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			bool fixmode = chbFix.Checked;
			// The combo positions become the slot indexes to store: item "Slot 2" has index 2, so
			// the value written is 2.
			m_iMod[0] = cmbMod0.SelectedIndex;
			m_iMod[1] = cmbMod1.SelectedIndex;
			m_iMod[2] = cmbMod2.SelectedIndex;
			m_iMod[3] = cmbMod3.SelectedIndex;
			// Every module must sit in a different slot; nothing is written if any two share one.
			if (checkModuleRepeat() == true)
			{
				MessageBox.Show("The slot ID should different with other modules!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// Convert.ToInt32 on the checkbox state stores 1 or 0, which RefreshConfiguration
			// reads back through Convert.ToBoolean.
			RegistrySetInt(
				"Drivers\\BuiltIn\\PCI\\Instance\\" + 
				m_szInstance + "\\" + 
				m_szModuleType, "FixMode", Convert.ToInt32(fixmode));

			// FixMode is written before the slot indexes, so a failure partway through can leave a
			// partial update.
			for (int i = 0; i < m_maxModuleNum; i++)
			{
				RegistrySetInt(
					"Drivers\\BuiltIn\\PCI\\Instance\\" + 
					m_szInstance + "\\" + 
					m_szModuleType + "\\" + 
					"Module" + i + "M", "SlotIndex", m_iMod[i]);
			}
			MessageBox.Show("Your settings will take effect at the next boot!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

			Advantech.AdamForm.ProcessInfo piSaveReg = new Advantech.AdamForm.ProcessInfo();
			// Running regsave after writing stores the registry so the settings survive the
			// reboot.
			Advantech.AdamForm.CoreDll.CreateProcess(
				"\\windows\\regsave.exe",
				"", 
				IntPtr.Zero,
				IntPtr.Zero,
				0,
				0,
				IntPtr.Zero,
				IntPtr.Zero,
				IntPtr.Zero,
				piSaveReg); 
		}

		/// <summary>
		/// Compares every pair once; true means at least two modules share a slot index.
		/// </summary>
		private bool checkModuleRepeat()
		{
			// The inner loop starts at i + 1, so four modules need six comparisons. For slots
			// {0,1,2,2} only the last pair (2,3) matches, and the method returns true.
			for (int i = 0; i < m_maxModuleNum; i++)
			{
				for (int j = i + 1; j < m_maxModuleNum; j++)
				{
					if (m_iMod[i] == m_iMod[j])
						return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns 0 when the key is missing, the value is absent (the "" default fails the cast)
		/// or it is not an Int32.
		/// </summary>
		private int RegistryGetInt(string keyName, string valueName)
		{
			int ret = 0;
			try
			{
				// The key is opened read-only, since this path only queries values.
				RegistryKey rk = Registry.LocalMachine.OpenSubKey(keyName, false);
				if (rk != null)
				{
					ret = (Int32)rk.GetValue(valueName, "");
					rk.Close();
				}
				else return ret;
			}
			catch (Exception)
			{
			}
			return ret;
		}
		/// <summary>
		/// Returns false when the key does not exist; the key is never created, so a missing key
		/// means nothing is saved.
		/// </summary>
		private bool RegistrySetInt(string keyName, string valueName, int valueData)
		{
			bool rslt = false;
			try
			{
				// The key is opened writable; an int passed to SetValue is stored as a DWORD
				// value.
				RegistryKey rk = Registry.LocalMachine.OpenSubKey(keyName, true);
				if (rk != null)
				{
					rk.SetValue(valueName, valueData);
					rk.Close();
					rslt = true;
				}
				else return rslt;
			}
			catch (Exception)
			{
			}
			return rslt;
		}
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbMod2 = new System.Windows.Forms.ComboBox();
			this.cmbMod1 = new System.Windows.Forms.ComboBox();
			this.cmbMod0 = new System.Windows.Forms.ComboBox();
			this.labMod2 = new System.Windows.Forms.Label();
			this.labMod1 = new System.Windows.Forms.Label();
			this.labMod0 = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.chbFix = new System.Windows.Forms.CheckBox();
			this.labFix = new System.Windows.Forms.Label();
			this.cmbMod3 = new System.Windows.Forms.ComboBox();
			this.labMod3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmbMod2
			// 
			this.cmbMod2.Items.Add("Slot 0");
			this.cmbMod2.Items.Add("Slot 1");
			this.cmbMod2.Items.Add("Slot 2");
			this.cmbMod2.Items.Add("Slot 3");
			this.cmbMod2.Location = new System.Drawing.Point(268, 106);
			this.cmbMod2.Name = "cmbMod2";
			this.cmbMod2.Size = new System.Drawing.Size(71, 23);
			this.cmbMod2.TabIndex = 16;
			// 
			// cmbMod1
			// 
			this.cmbMod1.Items.Add("Slot 0");
			this.cmbMod1.Items.Add("Slot 1");
			this.cmbMod1.Items.Add("Slot 2");
			this.cmbMod1.Items.Add("Slot 3");
			this.cmbMod1.Location = new System.Drawing.Point(268, 75);
			this.cmbMod1.Name = "cmbMod1";
			this.cmbMod1.Size = new System.Drawing.Size(71, 23);
			this.cmbMod1.TabIndex = 15;
			// 
			// cmbMod0
			// 
			this.cmbMod0.Items.Add("Slot 0");
			this.cmbMod0.Items.Add("Slot 1");
			this.cmbMod0.Items.Add("Slot 2");
			this.cmbMod0.Items.Add("Slot 3");
			this.cmbMod0.Location = new System.Drawing.Point(268, 44);
			this.cmbMod0.Name = "cmbMod0";
			this.cmbMod0.Size = new System.Drawing.Size(71, 23);
			this.cmbMod0.TabIndex = 14;
			// 
			// labMod2
			// 
			this.labMod2.Location = new System.Drawing.Point(19, 107);
			this.labMod2.Name = "labMod2";
			this.labMod2.Size = new System.Drawing.Size(213, 20);
			this.labMod2.Text = "Module 2 (COM13 ~ COM16)";
			// 
			// labMod1
			// 
			this.labMod1.Location = new System.Drawing.Point(19, 76);
			this.labMod1.Name = "labMod1";
			this.labMod1.Size = new System.Drawing.Size(213, 20);
			this.labMod1.Text = "Module 1 (COM9 ~ COM12)";
			// 
			// labMod0
			// 
			this.labMod0.Location = new System.Drawing.Point(19, 45);
			this.labMod0.Name = "labMod0";
			this.labMod0.Size = new System.Drawing.Size(213, 20);
			this.labMod0.Text = "Module 0 (COM5 ~ COM8)";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(130, 174);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(128, 32);
			this.btnApply.TabIndex = 13;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// chbFix
			// 
			this.chbFix.Location = new System.Drawing.Point(268, 14);
			this.chbFix.Name = "chbFix";
			this.chbFix.Size = new System.Drawing.Size(101, 20);
			this.chbFix.TabIndex = 12;
			this.chbFix.Text = "Enable";
			// 
			// labFix
			// 
			this.labFix.Location = new System.Drawing.Point(19, 14);
			this.labFix.Name = "labFix";
			this.labFix.Size = new System.Drawing.Size(126, 20);
			this.labFix.Text = "Fix Module Order";
			// 
			// cmbMod3
			// 
			this.cmbMod3.Items.Add("Slot 0");
			this.cmbMod3.Items.Add("Slot 1");
			this.cmbMod3.Items.Add("Slot 2");
			this.cmbMod3.Items.Add("Slot 3");
			this.cmbMod3.Location = new System.Drawing.Point(268, 137);
			this.cmbMod3.Name = "cmbMod3";
			this.cmbMod3.Size = new System.Drawing.Size(71, 23);
			this.cmbMod3.TabIndex = 22;
			// 
			// labMod3
			// 
			this.labMod3.Location = new System.Drawing.Point(19, 138);
			this.labMod3.Name = "labMod3";
			this.labMod3.Size = new System.Drawing.Size(213, 20);
			this.labMod3.Text = "Module 3 (COM17 ~ COM20)";
			// 
			// FormApaxModuleOrder5090
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(388, 220);
			this.Controls.Add(this.cmbMod3);
			this.Controls.Add(this.labMod3);
			this.Controls.Add(this.cmbMod2);
			this.Controls.Add(this.cmbMod1);
			this.Controls.Add(this.cmbMod0);
			this.Controls.Add(this.labMod2);
			this.Controls.Add(this.labMod1);
			this.Controls.Add(this.labMod0);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.chbFix);
			this.Controls.Add(this.labFix);
			this.Location = new System.Drawing.Point(100, 100);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormApaxModuleOrder5090";
			this.Text = "Change APAX-5090P Module Order";
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Information page for one serial expansion module, showing its description, slot and the COM
	/// ports given to each module of the same type.
	/// </summary>
	public class FormApax5090 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only when module order is supported, for GetModuleOrder and to report ApiLastError.
		/// </summary>
		private AdamControl m_adamCtl;
		private TreeNode m_node;
		private StatusBar m_statusBarMain;
		private DataSet m_dsInfo;
		/// <summary>
		/// The slot digit parsed from the node text. Both branches of RefreshConfiguration compare
		/// it with their loop index to choose which entry fills the four port labels.
		/// </summary>
		private int m_SlotIdx;
		/// <summary>
		/// Set once in the constructor from the OS build. It selects both the node-text offset for
		/// the slot digit and the way ports are assigned.
		/// </summary>
		private bool m_supModuleOrder = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTitle;
		private System.Windows.Forms.Label labName;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tpModuleInfo;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnChgModuleOrder;
		private System.Windows.Forms.Panel panelPort4;
		private System.Windows.Forms.Label labShow4;
		private System.Windows.Forms.Label labPort4;
		private System.Windows.Forms.Panel panelPort3;
		private System.Windows.Forms.Label labShow3;
		private System.Windows.Forms.Label labPort3;
		private System.Windows.Forms.Panel panelPort2;
		private System.Windows.Forms.Label labShow2;
		private System.Windows.Forms.Label labPort2;
		private System.Windows.Forms.Panel panelPort1;
		private System.Windows.Forms.Label labShow1;
		private System.Windows.Forms.Label labPort1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtModule;
		private System.Windows.Forms.Label labModule;
		private System.Windows.Forms.Label labID;
		private System.Windows.Forms.Label labDescription;
		private System.Windows.Forms.TextBox txtID;
		private System.Windows.Forms.TextBox txtDescrition;

		/// <summary>
		/// The node, status bar and control are kept as references. The status bar text is
		/// overwritten when a module order match fails.
		/// </summary>
		public FormApax5090(ref TreeNode i_node, ref StatusBar i_statusBarMain, ref AdamControl i_adamCtl)
		{
			InitializeComponent();

			m_node = i_node;
			m_statusBarMain = i_statusBarMain;
			m_adamCtl = i_adamCtl;

			String szDescription = null;
			String wrdNowPlatformBuild = "";
			ClassBasicFcn.GetRegistryKeyContext("Advantech\\Versions\\Operating System", "Build", out wrdNowPlatformBuild);
			// Module-order support depends on the OS build number; the button stays hidden below
			// build 663. Convert.ToInt32 throws if the registry value is empty or not numeric.
			if (Convert.ToInt32(wrdNowPlatformBuild) >= 663)
			{
				btnChgModuleOrder.Visible = true;
				m_supModuleOrder = true;
			}
			else
			{
				m_supModuleOrder = false;
			}
			
			// Throws if the node text has no "(PCI-" marker, because IndexOf returns -1.
			txtModule.Text = m_node.Text.Substring(0, m_node.Text.IndexOf("(PCI-"));
			labName.Text = "APAX-" + txtModule.Text;
			// The slot digit's position in the node text depends on the label format; with
			// module-order support it sits one character later (the "PCI-S" form), otherwise right
			// after "PCI-".
			if (m_supModuleOrder)
				txtID.Text = m_node.Text.Substring(11, 1);
			else
				txtID.Text = m_node.Text.Substring(10, 1);
			// For a node text like "5090P(PCI-S2)", txtModule becomes "5090P", index 11 is '2',
			// and m_SlotIdx is 2. The fixed offsets line up only when the name before "(PCI-" has
			// five characters.
			m_SlotIdx = Convert.ToInt32(txtID.Text);

			// When the description lookup returns false, the description box stays empty.
			ClassBasicFcn.GetXmlDataset(out m_dsInfo);
			if (ClassBasicFcn.GetTargetRowContext(
				txtModule.Text, FormApax5000.APAX_INFO_PRODUCT, "ModuleType", ref m_dsInfo, "Description", out szDescription))
			{
				txtDescrition.Text = szDescription;
			}
			// Must run last, because it reads txtModule, m_SlotIdx and m_supModuleOrder, all set
			// above.
			RefreshConfiguration();
		}

		private void RefreshConfiguration()
		{
			String szName = null;
			String szModName = null;
			// The defaults COM5 to COM8 match the designer text of the port labels. Those labels
			// keep that text when no entry matches m_SlotIdx.
			Int32 wrdDevNo = 0, portno1 = 5, portno4 = 8;
			ClassBasicFcn.GetRegistryKeyContext("Ident", "OrigName", out szName);
			// Falls back to a fixed name when the registry value is empty; a null value would
			// throw here instead.
			if (szName.Length == 0) szName = "APAX-PAC";
			// The first list line always names the controller itself and its own four ports.
			listBox1.Items.Add(szName.ToString() + "     : COM1 ~ COM4");
			
			if (m_supModuleOrder == true)
			{
				// Walks every PCI device slot and lists only the entries whose module name matches
				// this page's module.
				for (int i = 0; i < AdamControl.APAX_MaxPCIDev; i++)
				{
					// On success, szModName and wrdDevNo are filled by reference for slot i. Slots
					// holding other module types are passed over by the name check.
					if (m_adamCtl.Configuration().GetModuleOrder(i, ref szModName, ref wrdDevNo))
					{
						if (txtModule.Text == szModName)
						{
							// Each module gets four consecutive ports after COM1~COM4, so device
							// number 0 maps to COM5~COM8 and 2 maps to COM13~COM16.
							portno1 = 5 + wrdDevNo * 4;
							portno4 = portno1 + 3;
							// A device number of -1 means the module could not be matched to an
							// order; the port labels show N/A instead of the COM5-4=COM1 range
							// computed above.
							if (wrdDevNo == -1)
							{
								if (i == m_SlotIdx)
								{
									labShow1.Text = "N/A";
									labShow2.Text = "N/A";
									labShow3.Text = "N/A";
									labShow4.Text = "N/A";
									m_statusBarMain.Text = "Module order match fail!";
								}
								listBox1.Items.Add("APAX-5090P(PCI-S" + i + "): N/A (Module order match fail)");
							}
							else
							{
								if (i == m_SlotIdx)
								{
									labShow1.Text = "COM" + Convert.ToString(portno1);
									labShow2.Text = "COM" + Convert.ToString(portno1 + 1);
									labShow3.Text = "COM" + Convert.ToString(portno1 + 2);
									labShow4.Text = "COM" + Convert.ToString(portno1 + 3);
								}
								// Every matching slot is listed, not only this page's slot, so the
								// list shows the whole COM layout for this module type.
								listBox1.Items.Add("APAX-5090P(PCI-S" + i + "): COM" + portno1 + " ~ COM" + portno4 + "");
							}
						}
					}
					else
					{
						// A failed lookup is reported once per slot, so several slots can each
						// show a message box.
						MessageBox.Show("Get module order fail! Apierr:" + m_adamCtl.Configuration().ApiLastError);
					}
				}
			}
			else
			{
				// Without module-order support, ports follow tree order: j counts only sibling
				// nodes of the same module type, so the third such module gets 5 + 2*4 = COM13.
				for (int i = 0, j = 0; i < m_node.Parent.Nodes.Count; i++)
				{
					// Here i is the node's position among all siblings, and that position is also
					// what gets compared with m_SlotIdx below.
					TreeNode nd = m_node.Parent.Nodes[i];
					// Substring throws if a sibling node's text is shorter than the module name.
					if (txtModule.Text == nd.Text.Substring(0, txtModule.Text.Length))
					{
						portno1 = 5 + j * 4;
						portno4 = portno1 + 3;
						if (i == m_SlotIdx)
						{
							labShow1.Text = "COM" + Convert.ToString(portno1);
							labShow2.Text = "COM" + Convert.ToString(portno1 + 1);
							labShow3.Text = "COM" + Convert.ToString(portno1 + 2);
							labShow4.Text = "COM" + Convert.ToString(portno1 + 3);
						}
						listBox1.Items.Add("APAX-5090P(PCI-" + i + "): COM" + portno1 + " ~ COM" + portno4 + "");
						// j counts only matching siblings, so other module types between them do
						// not use up a block of four ports.
						j++;
					}
				}
			}
		}

		private void btnChgModuleOrder_Click(object sender, System.EventArgs e)
		{
			// The dialog is modal, and this page does not refresh afterward because new orders
			// apply only after a reboot.
			FormApaxModuleOrder5090 f1 = new FormApaxModuleOrder5090();
			// ShowDialog blocks until the dialog closes, and a form shown modally is not disposed
			// on close, so it is disposed here.
			f1.ShowDialog();
			f1.Dispose();
			f1 = null;
		}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTitle = new System.Windows.Forms.Panel();
			this.labName = new System.Windows.Forms.Label();
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tpModuleInfo = new System.Windows.Forms.TabPage();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panelPort4 = new System.Windows.Forms.Panel();
			this.labShow4 = new System.Windows.Forms.Label();
			this.labPort4 = new System.Windows.Forms.Label();
			this.panelPort3 = new System.Windows.Forms.Panel();
			this.labShow3 = new System.Windows.Forms.Label();
			this.labPort3 = new System.Windows.Forms.Label();
			this.panelPort2 = new System.Windows.Forms.Panel();
			this.labShow2 = new System.Windows.Forms.Label();
			this.labPort2 = new System.Windows.Forms.Label();
			this.panelPort1 = new System.Windows.Forms.Panel();
			this.labShow1 = new System.Windows.Forms.Label();
			this.labPort1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnChgModuleOrder = new System.Windows.Forms.Button();
			this.txtModule = new System.Windows.Forms.TextBox();
			this.labModule = new System.Windows.Forms.Label();
			this.labID = new System.Windows.Forms.Label();
			this.labDescription = new System.Windows.Forms.Label();
			this.txtID = new System.Windows.Forms.TextBox();
			this.txtDescrition = new System.Windows.Forms.TextBox();
			this.panelTitle.SuspendLayout();
			this.tabControlMain.SuspendLayout();
			this.tpModuleInfo.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panelPort4.SuspendLayout();
			this.panelPort3.SuspendLayout();
			this.panelPort2.SuspendLayout();
			this.panelPort1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTitle
			// 
			this.panelTitle.Controls.Add(this.labName);
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(600, 32);
			// 
			// labName
			// 
			this.labName.Location = new System.Drawing.Point(8, 8);
			this.labName.Name = "labName";
			this.labName.Size = new System.Drawing.Size(138, 20);
			this.labName.Text = "APAX-50XX";
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tpModuleInfo);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 32);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(600, 418);
			this.tabControlMain.TabIndex = 3;
			// 
			// tpModuleInfo
			// 
			this.tpModuleInfo.Controls.Add(this.listBox1);
			this.tpModuleInfo.Controls.Add(this.panel3);
			this.tpModuleInfo.Controls.Add(this.panel1);
			this.tpModuleInfo.Location = new System.Drawing.Point(4, 25);
			this.tpModuleInfo.Name = "tpModuleInfo";
			this.tpModuleInfo.Size = new System.Drawing.Size(592, 389);
			this.tpModuleInfo.Text = "Module Information";
			// 
			// listBox1
			// 
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.Location = new System.Drawing.Point(0, 206);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(592, 178);
			this.listBox1.TabIndex = 36;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.SkyBlue;
			this.panel3.Controls.Add(this.panelPort4);
			this.panel3.Controls.Add(this.labPort4);
			this.panel3.Controls.Add(this.panelPort3);
			this.panel3.Controls.Add(this.labPort3);
			this.panel3.Controls.Add(this.panelPort2);
			this.panel3.Controls.Add(this.labPort2);
			this.panel3.Controls.Add(this.panelPort1);
			this.panel3.Controls.Add(this.labPort1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 105);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(592, 101);
			// 
			// panelPort4
			// 
			this.panelPort4.BackColor = System.Drawing.Color.DimGray;
			this.panelPort4.Controls.Add(this.labShow4);
			this.panelPort4.Location = new System.Drawing.Point(323, 36);
			this.panelPort4.Name = "panelPort4";
			this.panelPort4.Size = new System.Drawing.Size(56, 48);
			// 
			// labShow4
			// 
			this.labShow4.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold);
			this.labShow4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labShow4.Location = new System.Drawing.Point(0, 16);
			this.labShow4.Name = "labShow4";
			this.labShow4.Size = new System.Drawing.Size(56, 20);
			this.labShow4.Text = "COM8";
			this.labShow4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labPort4
			// 
			this.labPort4.Location = new System.Drawing.Point(327, 13);
			this.labPort4.Name = "labPort4";
			this.labPort4.Size = new System.Drawing.Size(48, 20);
			this.labPort4.Text = "Port4";
			// 
			// panelPort3
			// 
			this.panelPort3.BackColor = System.Drawing.Color.DimGray;
			this.panelPort3.Controls.Add(this.labShow3);
			this.panelPort3.Location = new System.Drawing.Point(219, 36);
			this.panelPort3.Name = "panelPort3";
			this.panelPort3.Size = new System.Drawing.Size(56, 48);
			// 
			// labShow3
			// 
			this.labShow3.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold);
			this.labShow3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labShow3.Location = new System.Drawing.Point(0, 16);
			this.labShow3.Name = "labShow3";
			this.labShow3.Size = new System.Drawing.Size(56, 20);
			this.labShow3.Text = "COM7";
			this.labShow3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labPort3
			// 
			this.labPort3.Location = new System.Drawing.Point(224, 13);
			this.labPort3.Name = "labPort3";
			this.labPort3.Size = new System.Drawing.Size(48, 20);
			this.labPort3.Text = "Port3";
			// 
			// panelPort2
			// 
			this.panelPort2.BackColor = System.Drawing.Color.DimGray;
			this.panelPort2.Controls.Add(this.labShow2);
			this.panelPort2.Location = new System.Drawing.Point(117, 36);
			this.panelPort2.Name = "panelPort2";
			this.panelPort2.Size = new System.Drawing.Size(56, 48);
			// 
			// labShow2
			// 
			this.labShow2.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold);
			this.labShow2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labShow2.Location = new System.Drawing.Point(0, 16);
			this.labShow2.Name = "labShow2";
			this.labShow2.Size = new System.Drawing.Size(56, 20);
			this.labShow2.Text = "COM6";
			this.labShow2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labPort2
			// 
			this.labPort2.Location = new System.Drawing.Point(121, 13);
			this.labPort2.Name = "labPort2";
			this.labPort2.Size = new System.Drawing.Size(48, 20);
			this.labPort2.Text = "Port2";
			// 
			// panelPort1
			// 
			this.panelPort1.BackColor = System.Drawing.Color.DimGray;
			this.panelPort1.Controls.Add(this.labShow1);
			this.panelPort1.Location = new System.Drawing.Point(14, 36);
			this.panelPort1.Name = "panelPort1";
			this.panelPort1.Size = new System.Drawing.Size(56, 48);
			// 
			// labShow1
			// 
			this.labShow1.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold);
			this.labShow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labShow1.Location = new System.Drawing.Point(0, 16);
			this.labShow1.Name = "labShow1";
			this.labShow1.Size = new System.Drawing.Size(56, 20);
			this.labShow1.Text = "COM5";
			this.labShow1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labPort1
			// 
			this.labPort1.Location = new System.Drawing.Point(18, 13);
			this.labPort1.Name = "labPort1";
			this.labPort1.Size = new System.Drawing.Size(48, 20);
			this.labPort1.Text = "Port1";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnChgModuleOrder);
			this.panel1.Controls.Add(this.txtModule);
			this.panel1.Controls.Add(this.labModule);
			this.panel1.Controls.Add(this.labID);
			this.panel1.Controls.Add(this.labDescription);
			this.panel1.Controls.Add(this.txtID);
			this.panel1.Controls.Add(this.txtDescrition);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 105);
			// 
			// btnChgModuleOrder
			// 
			this.btnChgModuleOrder.Location = new System.Drawing.Point(354, 41);
			this.btnChgModuleOrder.Name = "btnChgModuleOrder";
			this.btnChgModuleOrder.Size = new System.Drawing.Size(140, 23);
			this.btnChgModuleOrder.TabIndex = 28;
			this.btnChgModuleOrder.Text = "Change Module Order";
			this.btnChgModuleOrder.Visible = false;
			this.btnChgModuleOrder.Click += new System.EventHandler(this.btnChgModuleOrder_Click);
			// 
			// txtModule
			// 
			this.txtModule.Location = new System.Drawing.Point(135, 10);
			this.txtModule.Name = "txtModule";
			this.txtModule.ReadOnly = true;
			this.txtModule.Size = new System.Drawing.Size(213, 23);
			this.txtModule.TabIndex = 10;
			// 
			// labModule
			// 
			this.labModule.Location = new System.Drawing.Point(4, 10);
			this.labModule.Name = "labModule";
			this.labModule.Size = new System.Drawing.Size(125, 20);
			this.labModule.Text = "Module :";
			// 
			// labID
			// 
			this.labID.Location = new System.Drawing.Point(4, 41);
			this.labID.Name = "labID";
			this.labID.Size = new System.Drawing.Size(125, 20);
			this.labID.Text = "PCI Slot ID :";
			// 
			// labDescription
			// 
			this.labDescription.Location = new System.Drawing.Point(4, 72);
			this.labDescription.Name = "labDescription";
			this.labDescription.Size = new System.Drawing.Size(125, 20);
			this.labDescription.Text = "Description :";
			// 
			// txtID
			// 
			this.txtID.Location = new System.Drawing.Point(135, 41);
			this.txtID.Name = "txtID";
			this.txtID.ReadOnly = true;
			this.txtID.Size = new System.Drawing.Size(213, 23);
			this.txtID.TabIndex = 14;
			// 
			// txtDescrition
			// 
			this.txtDescrition.Location = new System.Drawing.Point(135, 72);
			this.txtDescrition.Name = "txtDescrition";
			this.txtDescrition.ReadOnly = true;
			this.txtDescrition.Size = new System.Drawing.Size(359, 23);
			this.txtDescrition.TabIndex = 15;
			// 
			// FormApax5090
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(600, 450);
			this.ControlBox = false;
			this.Controls.Add(this.tabControlMain);
			this.Controls.Add(this.panelTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormApax5090";
			this.Text = "FormApax5090";
			this.panelTitle.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tpModuleInfo.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panelPort4.ResumeLayout(false);
			this.panelPort3.ResumeLayout(false);
			this.panelPort2.ResumeLayout(false);
			this.panelPort1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

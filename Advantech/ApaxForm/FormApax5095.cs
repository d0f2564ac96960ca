/*
 * Shows an APAX module page. FormApax5095 takes the module name and PCI slot from the tree node
 * text and looks up the module's description in an XML dataset. It then embeds two FormCanUtility
 * child forms, one for each of the module's two CAN ports. A registry OS build number of 663 or
 * more turns on module-order support and shows a button that opens FormApaxModuleOrder5095. That
 * dialog reads a fix-mode flag and four slot indices from HKLM, rejects duplicate slots, writes
 * the values back and starts regsave.exe.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;


using Advantech.Common;
using Advantech.Adam;

using Advantech.IOUserCtl;



namespace Advantech.ApaxForm
{
	public class FormApax5095 : System.Windows.Forms.Form
	{
		private  System.ComponentModel.IContainer components;

		#region UI control

		private System.Windows.Forms.Panel panelTitle;
		private System.Windows.Forms.Label labName;
		private System.Windows.Forms.TabControl tabControlMain;
		//info
		private System.Windows.Forms.TabPage tpModuleInfo;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnChgModuleOrder;
		private System.Windows.Forms.TextBox txtModule;
		private System.Windows.Forms.Label labModule;
		private System.Windows.Forms.Label labID;
		private System.Windows.Forms.Label labDescription;
		private System.Windows.Forms.TextBox txtID;
		private System.Windows.Forms.TextBox txtDescrition;
		//data
		private System.Windows.Forms.TabPage tabCAN;

		#endregion
		
		
		private AdamControl m_adamCtl = null;
		/// <summary>
		/// InitializeComponent must run first because the parsing below writes into its text boxes.
		/// The slot ID is one character at a fixed offset in the node text, 11 with module-order
		/// support and 10 without, so only one-digit slots are read.
		/// </summary>
		public FormApax5095(ref System.Windows.Forms.TreeNode i_node, ref System.Windows.Forms.StatusBar i_statusBarMain, ref AdamControl i_adamCtl)
		{
			InitializeComponent();
			this.m_node = i_node;
			this.m_statusBarMain = i_statusBarMain;
			this.m_adamCtl = i_adamCtl;
			string s = null;
			string s1 = "";
			ClassBasicFcn.GetRegistryKeyContext(@"Advantech\Versions\Operating System", "Build", out s1);
			// m_supModuleOrder decides both the slot-ID offset above and how RefreshConfiguration
			// picks the CAN port indices.
			if ( Convert.ToInt32(s1) >= 663 )
			{
				this.btnChgModuleOrder.Visible = true;
				this.m_supModuleOrder = true;
			}
			else
				this.m_supModuleOrder = false;

			txtModule.Text = m_node.Text.Substring( 0, m_node.Text.IndexOf("(PCI-")) ;
			labName.Text = "APAX-" + txtModule.Text;
			// find PCI slot ID
			if(m_supModuleOrder)
				txtID.Text = m_node.Text.Substring( 11, 1 ) ; 
			else
				txtID.Text = m_node.Text.Substring(10, 1 ) ;
			m_SlotIdx = Convert.ToInt32(txtID.Text);
			//	Description		
			ClassBasicFcn.GetXmlDataset( out m_dsInfo);
			//	Add Data Row to UI
			if( ClassBasicFcn.GetTargetRowContext( txtModule.Text, FormApax5000.APAX_INFO_PRODUCT, "ModuleType", ref m_dsInfo, "Description", out s ) )
			{
				txtDescrition.Text = s;
			}
			
			//CAN configuration
			this.RefreshConfiguration();
		}
		
		/// <summary>
		/// Each module owns two consecutive CAN ports, a and b, which default to 0 and 1. slotNum
		/// is 4 for an APAX-6572 controller and 2 otherwise, and both are passed to the child
		/// forms.
		/// </summary>
		private void RefreshConfiguration()
		{
			int a, b, slotNum;
			slotNum = 0;
			a = 0;
			b = 1;

			string sVal = null;
			ClassBasicFcn.GetRegistryKeyContext("Ident", "OrigName", out sVal);
			// An empty OrigName value is treated as "APAX-PAC", so slotNum becomes 2.
			if(sVal.Length == 0)
				sVal = "APAX-PAC";
			baseHeight= this.panelTitle.Height;
			
			if(sVal == "APAX-6572")
				slotNum = 4;
			else
				slotNum = 2;

			int Order = 0;
			string ModuleName = null;

			if(m_supModuleOrder)
			{
				// Order is this module's position in the controller's module order. For example,
				// Order 1 gives ports 2 and 3.
				this.m_adamCtl.Configuration().GetModuleOrder(this.m_SlotIdx, ref ModuleName, ref Order);
				a = Order * 2;
				b = Order * 2 + 1;
			}	
			else
			{
				// j counts the sibling nodes whose text starts with this module's name. The count
				// reached at the node whose index equals m_SlotIdx is this module's rank. Example:
				// same-type nodes at indices 0 and 2 with m_SlotIdx 2 give j=1, so a=2 and b=3.
				int j = 0;
				for(int i=0; i<m_node.Parent.Nodes.Count; i++)
				{
					TreeNode tn = m_node.Parent.Nodes[i];
					if( this.txtModule.Text == tn.Text.Substring(0, this.txtModule.Text.Length) )
					{
						if( i == this.m_SlotIdx )
						{
						    a = j*2;
						    b = j*2+1;
						}
						j++;
					}
				}

				// On APAX-6572 without module-order support, slotNum drops to 2. A third or later
				// module (a >= 4) has both ports clamped to 4, so fCan0 and fCan1 show the same
				// index.
				if(sVal == "APAX-6572") //apax-6572
				{
					slotNum = 2;
					if(a >= slotNum * 2)
					{
						a = slotNum*2;
						b = slotNum*2;
					}
				}
			}
			this.fCan0 = new FormCanUtility(a, slotNum);
			this.fCan1 = new FormCanUtility(b, slotNum);
			
			// Both children sit 30 px below the title panel height, with fCan1 placed to the right
			// of fCan0.
			this.fCan0.Location = new System.Drawing.Point(5, this.baseHeight + 30);
			this.fCan1.Location = new System.Drawing.Point(5 + this.fCan0.Right, this.baseHeight + 30);
			
			// WinForms rejects giving a top-level form a parent, so TopLevel must be cleared
			// before Parent is set.
			this.fCan0.TopLevel = false;
			this.fCan1.TopLevel = false;
			this.fCan0.Parent = this;
			this.fCan1.Parent = this;
			this.fCan0.Show();
			this.fCan1.Show();
	
		}

		/// <summary>
		/// The CAN children are parented to the form, not to tabCAN, so switching tabs only changes
		/// their z-order against the tab control. Tab selection is matched by caption text, so
		/// renaming a tab breaks this.
		/// </summary>
		private void tabControlMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sSelectTabText;
			sSelectTabText = this.tabControlMain.TabPages[this.tabControlMain.SelectedIndex].Text;
			if(sSelectTabText == "Module Information")
			{
				this.fCan0.SendToBack();
				this.fCan1.SendToBack();
				
			}
			else if(sSelectTabText == "CAN")
			{
				this.fCan0.BringToFront();
				this.fCan1.BringToFront();
			}

		}

		/// <summary>
		/// The child forms are closed and disposed here; nulling them makes a repeat Closing call
		/// skip them.
		/// </summary>
		private void FormApax5095_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(this.fCan0 != null)
			{
				this.fCan0.Close();
				this.fCan0.Dispose();
				this.fCan0 = null;
			}
			if(this.fCan1 != null)
			{
				this.fCan1.Close();
				this.fCan1.Dispose();
				this.fCan1 = null;
			}
		}

		/// <summary>
		/// The dialog is modal and disposed once it closes.
		/// </summary>
		private void btnChgModuleOrder_Click(object sender, System.EventArgs e)
		{
			FormApaxModuleOrder5095 frmApaxModOrder = new FormApaxModuleOrder5095();
			frmApaxModOrder.ShowDialog();
			frmApaxModOrder.Dispose();
			frmApaxModOrder = null;
	
		}
	
		#region Dispose support function

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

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
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnChgModuleOrder = new System.Windows.Forms.Button();
			this.txtModule = new System.Windows.Forms.TextBox();
			this.labModule = new System.Windows.Forms.Label();
			this.labID = new System.Windows.Forms.Label();
			this.labDescription = new System.Windows.Forms.Label();
			this.txtID = new System.Windows.Forms.TextBox();
			this.txtDescrition = new System.Windows.Forms.TextBox();
			this.tabCAN = new System.Windows.Forms.TabPage();
			this.panelTitle.SuspendLayout();
			this.tabControlMain.SuspendLayout();
			this.tpModuleInfo.SuspendLayout();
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
			this.labName.Size = new System.Drawing.Size(100, 20);
			this.labName.Text = "APAX-50XX";
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tpModuleInfo);
			this.tabControlMain.Controls.Add(this.tabCAN);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 32);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(600, 438);
			this.tabControlMain.TabIndex = 2;
			this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
			// 
			// tpModuleInfo
			// 
			this.tpModuleInfo.Controls.Add(this.panel1);
			this.tpModuleInfo.Location = new System.Drawing.Point(4, 25);
			this.tpModuleInfo.Name = "tpModuleInfo";
			this.tpModuleInfo.Size = new System.Drawing.Size(592, 409);
			this.tpModuleInfo.Text = "Module Information";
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
			// tabCAN
			// 
			this.tabCAN.Location = new System.Drawing.Point(4, 25);
			this.tabCAN.Name = "tabCAN";
			this.tabCAN.Size = new System.Drawing.Size(592, 409);
			this.tabCAN.Text = "CAN";
			// 
			// FormApax5095
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(600, 470);
			this.ControlBox = false;
			this.Controls.Add(this.tabControlMain);
			this.Controls.Add(this.panelTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormApax5095";
			this.Text = "FormApax5095";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormApax5095_Closing);
			this.panelTitle.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tpModuleInfo.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		private FormCanUtility fCan0 = null;
		private FormCanUtility fCan1 = null;

		private System.Windows.Forms.TreeNode m_node = null;
		private System.Windows.Forms.StatusBar m_statusBarMain = null;
		
		
		private System.Data.DataSet m_dsInfo = null;
			
		/// <summary>
		/// Slot ID parsed from the node text; the sibling-counting path compares it with tree node
		/// indices.
		/// </summary>
		private int m_SlotIdx;

		private bool m_supModuleOrder; 
		
		/// <summary>
		/// Title panel height, captured in RefreshConfiguration as the vertical offset for the CAN
		/// child forms.
		/// </summary>
		private int baseHeight;
	}




	public class FormApaxModuleOrder5095 : System.Windows.Forms.Form
	{
		private  System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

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



        #endregion

		/// <summary>
		/// Slot index per module: filled from the registry on load, then from the combo boxes on
		/// Apply.
		/// </summary>
		private int[] m_iMod;


		#region Dispose support function

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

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
			this.labMod2.Text = "Module 2 (CAN5 ~ CAN6)";
			// 
			// labMod1
			// 
			this.labMod1.Location = new System.Drawing.Point(19, 76);
			this.labMod1.Name = "labMod1";
			this.labMod1.Size = new System.Drawing.Size(213, 20);
			this.labMod1.Text = "Module 1 (CAN3 ~ CAN4)";
			// 
			// labMod0
			// 
			this.labMod0.Location = new System.Drawing.Point(19, 45);
			this.labMod0.Name = "labMod0";
			this.labMod0.Size = new System.Drawing.Size(213, 20);
			this.labMod0.Text = "Module 0 (CAN1 ~ CAN2)";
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
			this.labMod3.Text = "Module 3 (CAN7 ~ CAN8)";
			// 
			// FormApaxModuleOrder5095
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
			this.Name = "FormApaxModuleOrder5095";
			this.Text = "Change APAX-5095P Module Order";
			this.ResumeLayout(false);

		}
		#endregion

		string m_szModuleType = "APAX5095P";
		string m_szInstance = "APAX557XIO1";
		/// <summary>
		/// RefreshConfiguration and btnApply_Click assign exactly four combo boxes, so this count
		/// must match them.
		/// </summary>
		int m_maxModuleNum =4;

		public FormApaxModuleOrder5095()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			RefreshConfiguration();
		}

		/// <summary>
		/// Any nonzero FixMode checks the box. Each stored SlotIndex becomes a combo SelectedIndex,
		/// so it must be 0–3 to match the four "Slot n" items; an unreadable value gives 0.
		/// </summary>
		private void RefreshConfiguration()
		{
			m_iMod = new int[m_maxModuleNum];
			int enable = RegistryGetInt(@"Drivers\BuiltIn\PCI\Instance\" + m_szInstance +@"\"+ m_szModuleType, "FixMode"); 

  			this.chbFix.Checked = Convert.ToBoolean(enable);

			for(int i=0; i<m_iMod.Length; i++)
			{
				this.m_iMod[i] = RegistryGetInt(@"Drivers\BuiltIn\PCI\Instance\" + m_szInstance +@"\"+ m_szModuleType+@"\Module"+ (i) , "SlotIndex" );
			}
			this.cmbMod0.SelectedIndex = this.m_iMod[0];
			this.cmbMod1.SelectedIndex = this.m_iMod[1];

			this.cmbMod2.SelectedIndex = this.m_iMod[2];
			this.cmbMod3.SelectedIndex = this.m_iMod[3];

		}

		/// <summary>
		/// Inputs are validated before any write, then FixMode and each module's SlotIndex are
		/// written. bSaved is ANDed across all writes so a single failure is reported, but writes
		/// that already succeeded are not undone. regsave.exe is then started without waiting for
		/// it.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{

			bool bEnabled;

			bEnabled = this.chbFix.Checked;

 			// SelectedIndex is -1 when nothing is chosen, so two empty combo boxes count as a
 			// duplicate.
 			m_iMod[0]  = this.cmbMod0.SelectedIndex; 
			m_iMod[1]  = this.cmbMod1.SelectedIndex;
			m_iMod[2]  = this.cmbMod2.SelectedIndex; 
			m_iMod[3]  = this.cmbMod3.SelectedIndex; 

			if(checkModuleRepeat())
			{
				MessageBox.Show("The slot ID should different with other modules!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1); 
				return;
			}

			bool bSaved = RegistrySetInt(@"Drivers\BuiltIn\PCI\Instance\" + m_szInstance +@"\"+ m_szModuleType, "FixMode", Convert.ToInt32(bEnabled) ); 
			for(int i=0; i<this.m_maxModuleNum; i++)
			{
				bSaved &= RegistrySetInt(@"Drivers\BuiltIn\PCI\Instance\" + m_szInstance +@"\"+ m_szModuleType+@"\Module"+ (i) , "SlotIndex", m_iMod[i] );
			}
			if(!bSaved)
			{
				MessageBox.Show("Failed to save the settings!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1); 
				return;
			}
			MessageBox.Show("Your settings will take effect at the next boot!", "Information",
				MessageBoxButtons.OK,
				MessageBoxIcon.Asterisk,
				MessageBoxDefaultButton.Button1);

			//regsave
			Advantech.AdamForm.ProcessInfo pi = new Advantech.AdamForm.ProcessInfo();
			
			Advantech.AdamForm.CoreDll.CreateProcess(	@"\windows\regsave.exe", 
									"",
									IntPtr.Zero, IntPtr.Zero,
									0,
									0,
									IntPtr.Zero,
									IntPtr.Zero, 
									IntPtr.Zero,
									pi);


		}

		/// <summary>
		/// Compares every pair once (six comparisons for four modules) and returns true at the
		/// first match. Example: {0,1,1,3} returns true at i=1, j=2.
		/// </summary>
		private bool checkModuleRepeat()
		{
			for(int i=0; i<m_maxModuleNum; i++)
			{
				for(int j=i+1; j<m_maxModuleNum; j++)
				{
					if(m_iMod[i] == m_iMod[j])
					{
						return true;
					}
				}
			}
			return false;
		}




		/// <summary>
		/// Returns 0 when the key is missing or any exception occurs. For instance, a missing value
		/// yields the "" default, whose cast to int throws and is caught.
		/// </summary>
		private int RegistryGetInt(string keyName, string valueName)
		{
			int valueData = 0;
			try
			{
				RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName, false);
				if(key != null)
				{
					valueData = (int)key.GetValue(valueName, "");
					key.Close();
				}
				else
				{
					return valueData;
				}
			}
			catch
			{
			}
			return valueData;
		}

		/// <summary>
		/// Opens an existing key for writing and does not create missing keys. Returns true only
		/// when the key opened and SetValue did not throw.
		/// </summary>
		private bool RegistrySetInt(string keyName, string valueName, int valueData)
		{
			bool bSetOK = false;
			try
			{
				RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName, true);
				if(key != null)
				{
					key.SetValue(valueName, valueData);
					key.Close();
					bSetOK = true;
					return bSetOK;
				}
				else
					return bSetOK;
			}
			catch
			{
			}
			return bSetOK;
		}	


	}
}

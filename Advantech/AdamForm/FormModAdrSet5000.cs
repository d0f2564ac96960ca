/*
 * Reads, edits and writes the per-slot Modbus address map of an eight-slot I/O unit through a
 * shared AdamSocket. On load, RefreshModConfig reads the mode flag and each slot's start value and
 * length code into the slot rows. RefreshSlotInfo then turns the installed module names into the
 * type and width arrays that the auto-fill buttons and Apply use. Shared combo and key handlers
 * rebuild length lists and push later starts forward through ResortStartAddr. Apply validates the
 * rows and writes them slot by slot, and Save and Load exchange the rows with a text file. All
 * handlers reach a slot through the slot-indexed control arrays, which the constructor fills.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using Advantech.Common;
using Advantech.Adam;
using System.Text;
using System.IO;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Holds one row of controls per slot, and each row's type combo, length combo and start box
	/// carry Tag "n" for slot n, so one handler serves all eight rows.
	/// </summary>
	public class FormModAdrSet5000 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Bt_Confirm;
		private System.Windows.Forms.Panel panelS0;
		private System.Windows.Forms.TextBox Edt_AddrHead0;
		private System.Windows.Forms.ComboBox CB_RefType_0;
		private System.Windows.Forms.TextBox Edt_S0;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox Edt_StartAd0;
		private System.Windows.Forms.ComboBox CB_Len_0;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Panel panelS1;
		private System.Windows.Forms.TextBox Edt_AddrHead1;
		private System.Windows.Forms.ComboBox CB_RefType_1;
		private System.Windows.Forms.TextBox Edt_S1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox Edt_StartAd1;
		private System.Windows.Forms.ComboBox CB_Len_1;
		private System.Windows.Forms.Panel panelS2;
		private System.Windows.Forms.TextBox Edt_AddrHead2;
		private System.Windows.Forms.ComboBox CB_RefType_2;
		private System.Windows.Forms.TextBox Edt_S2;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox Edt_StartAd2;
		private System.Windows.Forms.ComboBox CB_Len_2;
		private System.Windows.Forms.Panel panelS3;
		private System.Windows.Forms.TextBox Edt_AddrHead3;
		private System.Windows.Forms.ComboBox CB_RefType_3;
		private System.Windows.Forms.TextBox Edt_S3;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox Edt_StartAd3;
		private System.Windows.Forms.ComboBox CB_Len_3;
		private System.Windows.Forms.Panel panelS4;
		private System.Windows.Forms.TextBox Edt_AddrHead4;
		private System.Windows.Forms.ComboBox CB_RefType_4;
		private System.Windows.Forms.TextBox Edt_S4;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox Edt_StartAd4;
		private System.Windows.Forms.ComboBox CB_Len_4;
		private System.Windows.Forms.Panel panelS7;
		private System.Windows.Forms.TextBox Edt_AddrHead7;
		private System.Windows.Forms.ComboBox CB_RefType_7;
		private System.Windows.Forms.TextBox Edt_S7;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox Edt_StartAd7;
		private System.Windows.Forms.ComboBox CB_Len_7;
		private System.Windows.Forms.Panel panelS6;
		private System.Windows.Forms.TextBox Edt_AddrHead6;
		private System.Windows.Forms.ComboBox CB_RefType_6;
		private System.Windows.Forms.TextBox Edt_S6;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox Edt_StartAd6;
		private System.Windows.Forms.ComboBox CB_Len_6;
		private System.Windows.Forms.Panel panelS5;
		private System.Windows.Forms.TextBox Edt_AddrHead5;
		private System.Windows.Forms.ComboBox CB_RefType_5;
		private System.Windows.Forms.TextBox Edt_S5;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox Edt_StartAd5;
		private System.Windows.Forms.ComboBox CB_Len_5;
		private System.Windows.Forms.Button Bt_Refresh;
		private System.Windows.Forms.Button Bt_Auto;
		private System.Windows.Forms.Button Bt_Save;
		private System.Windows.Forms.Button Bt_Load;
		/// <summary>
		/// Per-slot width in points or channels, sized from the slot-name array in RefreshSlotInfo;
		/// the auto-fill buttons read it, so they depend on that scan having succeeded.
		/// </summary>
		private int[] i_SlotWidth;
		/// <summary>
		/// Per-slot class code from RefreshSlotInfo: 1 for the second name list, 2 for the first
		/// list and for queried unknown modules, 0 for anything else.
		/// </summary>
		private int[] m_ModuleType;
		/// <summary>
		/// Slot count for the auto-fill, re-sort, key and load loops; set to 8 to match the eight
		/// control rows.
		/// </summary>
		private int m_SlotNum;
		/// <summary>
		/// Connection from the caller; every query and write in this form goes through its
		/// AdamTransaction or its configuration and analog-input helpers.
		/// </summary>
		private AdamSocket adamUDP;
		/// <summary>
		/// Device address placed in every command frame as two hex digits; the constructor sets it
		/// to 1.
		/// </summary>
		private int m_iAddr;
		private System.Windows.Forms.Button Bt_Auto_4X;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// When true, RefreshSlotInfo leaves the module name boxes untouched; the constructor sets
		/// it to false.
		/// </summary>
		private bool m_bModbus;
		/// <summary>
		/// Keeps the caller's socket and builds the slot-indexed arrays after InitializeComponent,
		/// so that index n refers to the row whose controls carry Tag "n"; the shared handlers
		/// depend on that match.
		/// </summary>
		public FormModAdrSet5000(ref AdamSocket i_adamUDP)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_iAddr = 1;
			adamUDP = i_adamUDP;
			m_bModbus = false;
			m_SlotNum = 8;
			// Each array has eight entries to match m_SlotNum and the Tags 0 to 7.
			cb_Len = new System.Windows.Forms.ComboBox[8];
			Edt_SAddr = new System.Windows.Forms.TextBox[8];
			Edt_Head = new System.Windows.Forms.TextBox[8];
			cb_RefType = new System.Windows.Forms.ComboBox[8];
			Edt_Module = new System.Windows.Forms.TextBox[8];
			Edt_EAddr = new System.Windows.Forms.TextBox[8];
			cb_Len[0] = CB_Len_0;
			cb_Len[1] = CB_Len_1;
			cb_Len[2] = CB_Len_2;
			cb_Len[3] = CB_Len_3;

			cb_Len[4] = CB_Len_4;
			cb_Len[5] = CB_Len_5;
			cb_Len[6] = CB_Len_6;
			cb_Len[7] = CB_Len_7;

			Edt_SAddr[0] = Edt_StartAd0;
			Edt_SAddr[1] = Edt_StartAd1;
			Edt_SAddr[2] = Edt_StartAd2;
			Edt_SAddr[3] = Edt_StartAd3;
			Edt_SAddr[4] = Edt_StartAd4;
			Edt_SAddr[5] = Edt_StartAd5;
			Edt_SAddr[6] = Edt_StartAd6;
			Edt_SAddr[7] = Edt_StartAd7;

			Edt_Head[0] = Edt_AddrHead0;
			Edt_Head[1] = Edt_AddrHead1;
			Edt_Head[2] = Edt_AddrHead2;
			Edt_Head[3] = Edt_AddrHead3;
			Edt_Head[4] = Edt_AddrHead4;
			Edt_Head[5] = Edt_AddrHead5;
			Edt_Head[6] = Edt_AddrHead6;
			Edt_Head[7] = Edt_AddrHead7;

			cb_RefType[0] = CB_RefType_0;
			cb_RefType[1] = CB_RefType_1;
			cb_RefType[2] = CB_RefType_2;
			cb_RefType[3] = CB_RefType_3;
			cb_RefType[4] = CB_RefType_4;
			cb_RefType[5] = CB_RefType_5;
			cb_RefType[6] = CB_RefType_6;
			cb_RefType[7] = CB_RefType_7;

			Edt_Module[0] = Edt_S0;
			Edt_Module[1] = Edt_S1;
			Edt_Module[2] = Edt_S2;
			Edt_Module[3] = Edt_S3;
			Edt_Module[4] = Edt_S4;
			Edt_Module[5] = Edt_S5;
			Edt_Module[6] = Edt_S6;
			Edt_Module[7] = Edt_S7;
			// All zeros until RefreshSlotInfo runs, and type 0 makes every slot count as empty for
			// Apply's analog check and the auto-fill buttons.
			m_ModuleType = new int[8];
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit dispose; the finalizer path
			// goes straight to the base class.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModAdrSet5000));
            this.Bt_Confirm = new System.Windows.Forms.Button();
            this.panelS0 = new System.Windows.Forms.Panel();
            this.Edt_AddrHead0 = new System.Windows.Forms.TextBox();
            this.CB_RefType_0 = new System.Windows.Forms.ComboBox();
            this.Edt_S0 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Edt_StartAd0 = new System.Windows.Forms.TextBox();
            this.CB_Len_0 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panelS1 = new System.Windows.Forms.Panel();
            this.Edt_AddrHead1 = new System.Windows.Forms.TextBox();
            this.CB_RefType_1 = new System.Windows.Forms.ComboBox();
            this.Edt_S1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Edt_StartAd1 = new System.Windows.Forms.TextBox();
            this.CB_Len_1 = new System.Windows.Forms.ComboBox();
            this.panelS2 = new System.Windows.Forms.Panel();
            this.Edt_AddrHead2 = new System.Windows.Forms.TextBox();
            this.CB_RefType_2 = new System.Windows.Forms.ComboBox();
            this.Edt_S2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Edt_StartAd2 = new System.Windows.Forms.TextBox();
            this.CB_Len_2 = new System.Windows.Forms.ComboBox();
            this.panelS3 = new System.Windows.Forms.Panel();
            this.Edt_AddrHead3 = new System.Windows.Forms.TextBox();
            this.CB_RefType_3 = new System.Windows.Forms.ComboBox();
            this.Edt_S3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.Edt_StartAd3 = new System.Windows.Forms.TextBox();
            this.CB_Len_3 = new System.Windows.Forms.ComboBox();
            this.panelS4 = new System.Windows.Forms.Panel();
            this.Edt_AddrHead4 = new System.Windows.Forms.TextBox();
            this.CB_RefType_4 = new System.Windows.Forms.ComboBox();
            this.Edt_S4 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.Edt_StartAd4 = new System.Windows.Forms.TextBox();
            this.CB_Len_4 = new System.Windows.Forms.ComboBox();
            this.panelS7 = new System.Windows.Forms.Panel();
            this.Edt_AddrHead7 = new System.Windows.Forms.TextBox();
            this.CB_RefType_7 = new System.Windows.Forms.ComboBox();
            this.Edt_S7 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.Edt_StartAd7 = new System.Windows.Forms.TextBox();
            this.CB_Len_7 = new System.Windows.Forms.ComboBox();
            this.panelS6 = new System.Windows.Forms.Panel();
            this.Edt_AddrHead6 = new System.Windows.Forms.TextBox();
            this.CB_RefType_6 = new System.Windows.Forms.ComboBox();
            this.Edt_S6 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.Edt_StartAd6 = new System.Windows.Forms.TextBox();
            this.CB_Len_6 = new System.Windows.Forms.ComboBox();
            this.panelS5 = new System.Windows.Forms.Panel();
            this.Edt_AddrHead5 = new System.Windows.Forms.TextBox();
            this.CB_RefType_5 = new System.Windows.Forms.ComboBox();
            this.Edt_S5 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.Edt_StartAd5 = new System.Windows.Forms.TextBox();
            this.CB_Len_5 = new System.Windows.Forms.ComboBox();
            this.Bt_Refresh = new System.Windows.Forms.Button();
            this.Bt_Auto = new System.Windows.Forms.Button();
            this.Bt_Save = new System.Windows.Forms.Button();
            this.Bt_Load = new System.Windows.Forms.Button();
            this.Bt_Auto_4X = new System.Windows.Forms.Button();
            this.panelS0.SuspendLayout();
            this.panelS1.SuspendLayout();
            this.panelS2.SuspendLayout();
            this.panelS3.SuspendLayout();
            this.panelS4.SuspendLayout();
            this.panelS7.SuspendLayout();
            this.panelS6.SuspendLayout();
            this.panelS5.SuspendLayout();
            this.SuspendLayout();
            // 
            // Bt_Confirm
            // 
            this.Bt_Confirm.Location = new System.Drawing.Point(400, 32);
            this.Bt_Confirm.Name = "Bt_Confirm";
            this.Bt_Confirm.Size = new System.Drawing.Size(104, 32);
            this.Bt_Confirm.TabIndex = 26;
            this.Bt_Confirm.Text = "Apply";
            this.Bt_Confirm.Click += new System.EventHandler(this.Bt_Confirm_Click);
            // 
            // panelS0
            // 
            this.panelS0.Controls.Add(this.Edt_AddrHead0);
            this.panelS0.Controls.Add(this.CB_RefType_0);
            this.panelS0.Controls.Add(this.Edt_S0);
            this.panelS0.Controls.Add(this.label8);
            this.panelS0.Controls.Add(this.Edt_StartAd0);
            this.panelS0.Controls.Add(this.CB_Len_0);
            this.panelS0.Location = new System.Drawing.Point(8, 24);
            this.panelS0.Name = "panelS0";
            this.panelS0.Size = new System.Drawing.Size(376, 40);
            this.panelS0.TabIndex = 11;
            // 
            // Edt_AddrHead0
            // 
            this.Edt_AddrHead0.Location = new System.Drawing.Point(192, 8);
            this.Edt_AddrHead0.Name = "Edt_AddrHead0";
            this.Edt_AddrHead0.ReadOnly = true;
            this.Edt_AddrHead0.Size = new System.Drawing.Size(32, 20);
            this.Edt_AddrHead0.TabIndex = 3;
            this.Edt_AddrHead0.Text = "N/A";
            // 
            // CB_RefType_0
            // 
            this.CB_RefType_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_RefType_0.Items.AddRange(new object[] {
            "0x",
            "4x"});
            this.CB_RefType_0.Location = new System.Drawing.Point(120, 8);
            this.CB_RefType_0.Name = "CB_RefType_0";
            this.CB_RefType_0.Size = new System.Drawing.Size(56, 22);
            this.CB_RefType_0.TabIndex = 2;
            this.CB_RefType_0.Tag = "0";
            this.CB_RefType_0.SelectedIndexChanged += new System.EventHandler(this.CB_RefType_0_SelectedIndexChanged);
            // 
            // Edt_S0
            // 
            this.Edt_S0.Location = new System.Drawing.Point(48, 8);
            this.Edt_S0.Name = "Edt_S0";
            this.Edt_S0.ReadOnly = true;
            this.Edt_S0.Size = new System.Drawing.Size(64, 20);
            this.Edt_S0.TabIndex = 1;
            this.Edt_S0.TabStop = false;
            this.Edt_S0.Text = "N/A";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 24);
            this.label8.TabIndex = 0;
            this.label8.Text = "Slot0";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edt_StartAd0
            // 
            this.Edt_StartAd0.Location = new System.Drawing.Point(224, 8);
            this.Edt_StartAd0.MaxLength = 5;
            this.Edt_StartAd0.Name = "Edt_StartAd0";
            this.Edt_StartAd0.Size = new System.Drawing.Size(72, 20);
            this.Edt_StartAd0.TabIndex = 3;
            this.Edt_StartAd0.Tag = "0";
            this.Edt_StartAd0.Text = "00000";
            this.Edt_StartAd0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_StartAd0_KeyPress);
            // 
            // CB_Len_0
            // 
            this.CB_Len_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Len_0.Location = new System.Drawing.Point(312, 8);
            this.CB_Len_0.Name = "CB_Len_0";
            this.CB_Len_0.Size = new System.Drawing.Size(56, 22);
            this.CB_Len_0.TabIndex = 4;
            this.CB_Len_0.Tag = "0";
            this.CB_Len_0.SelectedIndexChanged += new System.EventHandler(this.CB_Len_0_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(64, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 16);
            this.label9.TabIndex = 10;
            this.label9.Text = "Modules";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(128, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 16);
            this.label10.TabIndex = 9;
            this.label10.Text = "Ref. Type";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(208, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 16);
            this.label11.TabIndex = 14;
            this.label11.Text = "Start Address";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(320, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 16);
            this.label12.TabIndex = 13;
            this.label12.Text = "Length";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelS1
            // 
            this.panelS1.Controls.Add(this.Edt_AddrHead1);
            this.panelS1.Controls.Add(this.CB_RefType_1);
            this.panelS1.Controls.Add(this.Edt_S1);
            this.panelS1.Controls.Add(this.label13);
            this.panelS1.Controls.Add(this.Edt_StartAd1);
            this.panelS1.Controls.Add(this.CB_Len_1);
            this.panelS1.Location = new System.Drawing.Point(8, 64);
            this.panelS1.Name = "panelS1";
            this.panelS1.Size = new System.Drawing.Size(376, 40);
            this.panelS1.TabIndex = 12;
            // 
            // Edt_AddrHead1
            // 
            this.Edt_AddrHead1.Location = new System.Drawing.Point(192, 8);
            this.Edt_AddrHead1.Name = "Edt_AddrHead1";
            this.Edt_AddrHead1.ReadOnly = true;
            this.Edt_AddrHead1.Size = new System.Drawing.Size(32, 20);
            this.Edt_AddrHead1.TabIndex = 3;
            this.Edt_AddrHead1.Text = "N/A";
            // 
            // CB_RefType_1
            // 
            this.CB_RefType_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_RefType_1.Items.AddRange(new object[] {
            "0x",
            "4x"});
            this.CB_RefType_1.Location = new System.Drawing.Point(120, 8);
            this.CB_RefType_1.Name = "CB_RefType_1";
            this.CB_RefType_1.Size = new System.Drawing.Size(56, 22);
            this.CB_RefType_1.TabIndex = 5;
            this.CB_RefType_1.Tag = "1";
            this.CB_RefType_1.SelectedIndexChanged += new System.EventHandler(this.CB_RefType_0_SelectedIndexChanged);
            // 
            // Edt_S1
            // 
            this.Edt_S1.Location = new System.Drawing.Point(48, 8);
            this.Edt_S1.Name = "Edt_S1";
            this.Edt_S1.ReadOnly = true;
            this.Edt_S1.Size = new System.Drawing.Size(64, 20);
            this.Edt_S1.TabIndex = 1;
            this.Edt_S1.TabStop = false;
            this.Edt_S1.Text = "N/A";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 24);
            this.label13.TabIndex = 0;
            this.label13.Text = "Slot1";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edt_StartAd1
            // 
            this.Edt_StartAd1.Location = new System.Drawing.Point(224, 8);
            this.Edt_StartAd1.MaxLength = 5;
            this.Edt_StartAd1.Name = "Edt_StartAd1";
            this.Edt_StartAd1.Size = new System.Drawing.Size(72, 20);
            this.Edt_StartAd1.TabIndex = 6;
            this.Edt_StartAd1.Tag = "1";
            this.Edt_StartAd1.Text = "00000";
            this.Edt_StartAd1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_StartAd0_KeyPress);
            // 
            // CB_Len_1
            // 
            this.CB_Len_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Len_1.Location = new System.Drawing.Point(312, 8);
            this.CB_Len_1.Name = "CB_Len_1";
            this.CB_Len_1.Size = new System.Drawing.Size(56, 22);
            this.CB_Len_1.TabIndex = 7;
            this.CB_Len_1.Tag = "1";
            this.CB_Len_1.SelectedIndexChanged += new System.EventHandler(this.CB_Len_0_SelectedIndexChanged);
            // 
            // panelS2
            // 
            this.panelS2.Controls.Add(this.Edt_AddrHead2);
            this.panelS2.Controls.Add(this.CB_RefType_2);
            this.panelS2.Controls.Add(this.Edt_S2);
            this.panelS2.Controls.Add(this.label14);
            this.panelS2.Controls.Add(this.Edt_StartAd2);
            this.panelS2.Controls.Add(this.CB_Len_2);
            this.panelS2.Location = new System.Drawing.Point(8, 104);
            this.panelS2.Name = "panelS2";
            this.panelS2.Size = new System.Drawing.Size(376, 40);
            this.panelS2.TabIndex = 4;
            // 
            // Edt_AddrHead2
            // 
            this.Edt_AddrHead2.Location = new System.Drawing.Point(192, 8);
            this.Edt_AddrHead2.Name = "Edt_AddrHead2";
            this.Edt_AddrHead2.ReadOnly = true;
            this.Edt_AddrHead2.Size = new System.Drawing.Size(32, 20);
            this.Edt_AddrHead2.TabIndex = 3;
            this.Edt_AddrHead2.Text = "N/A";
            // 
            // CB_RefType_2
            // 
            this.CB_RefType_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_RefType_2.Items.AddRange(new object[] {
            "0x",
            "4x"});
            this.CB_RefType_2.Location = new System.Drawing.Point(120, 8);
            this.CB_RefType_2.Name = "CB_RefType_2";
            this.CB_RefType_2.Size = new System.Drawing.Size(56, 22);
            this.CB_RefType_2.TabIndex = 8;
            this.CB_RefType_2.Tag = "2";
            this.CB_RefType_2.SelectedIndexChanged += new System.EventHandler(this.CB_RefType_0_SelectedIndexChanged);
            // 
            // Edt_S2
            // 
            this.Edt_S2.Location = new System.Drawing.Point(48, 8);
            this.Edt_S2.Name = "Edt_S2";
            this.Edt_S2.ReadOnly = true;
            this.Edt_S2.Size = new System.Drawing.Size(64, 20);
            this.Edt_S2.TabIndex = 1;
            this.Edt_S2.TabStop = false;
            this.Edt_S2.Text = "N/A";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 24);
            this.label14.TabIndex = 0;
            this.label14.Text = "Slot2";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edt_StartAd2
            // 
            this.Edt_StartAd2.Location = new System.Drawing.Point(224, 8);
            this.Edt_StartAd2.MaxLength = 5;
            this.Edt_StartAd2.Name = "Edt_StartAd2";
            this.Edt_StartAd2.Size = new System.Drawing.Size(72, 20);
            this.Edt_StartAd2.TabIndex = 9;
            this.Edt_StartAd2.Tag = "2";
            this.Edt_StartAd2.Text = "00000";
            this.Edt_StartAd2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_StartAd0_KeyPress);
            // 
            // CB_Len_2
            // 
            this.CB_Len_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Len_2.Location = new System.Drawing.Point(312, 8);
            this.CB_Len_2.Name = "CB_Len_2";
            this.CB_Len_2.Size = new System.Drawing.Size(56, 22);
            this.CB_Len_2.TabIndex = 10;
            this.CB_Len_2.Tag = "2";
            this.CB_Len_2.SelectedIndexChanged += new System.EventHandler(this.CB_Len_0_SelectedIndexChanged);
            // 
            // panelS3
            // 
            this.panelS3.Controls.Add(this.Edt_AddrHead3);
            this.panelS3.Controls.Add(this.CB_RefType_3);
            this.panelS3.Controls.Add(this.Edt_S3);
            this.panelS3.Controls.Add(this.label15);
            this.panelS3.Controls.Add(this.Edt_StartAd3);
            this.panelS3.Controls.Add(this.CB_Len_3);
            this.panelS3.Location = new System.Drawing.Point(8, 144);
            this.panelS3.Name = "panelS3";
            this.panelS3.Size = new System.Drawing.Size(376, 40);
            this.panelS3.TabIndex = 3;
            // 
            // Edt_AddrHead3
            // 
            this.Edt_AddrHead3.Location = new System.Drawing.Point(192, 8);
            this.Edt_AddrHead3.Name = "Edt_AddrHead3";
            this.Edt_AddrHead3.ReadOnly = true;
            this.Edt_AddrHead3.Size = new System.Drawing.Size(32, 20);
            this.Edt_AddrHead3.TabIndex = 3;
            this.Edt_AddrHead3.Text = "N/A";
            // 
            // CB_RefType_3
            // 
            this.CB_RefType_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_RefType_3.Items.AddRange(new object[] {
            "0x",
            "4x"});
            this.CB_RefType_3.Location = new System.Drawing.Point(120, 8);
            this.CB_RefType_3.Name = "CB_RefType_3";
            this.CB_RefType_3.Size = new System.Drawing.Size(56, 22);
            this.CB_RefType_3.TabIndex = 11;
            this.CB_RefType_3.Tag = "3";
            this.CB_RefType_3.SelectedIndexChanged += new System.EventHandler(this.CB_RefType_0_SelectedIndexChanged);
            // 
            // Edt_S3
            // 
            this.Edt_S3.Location = new System.Drawing.Point(48, 8);
            this.Edt_S3.Name = "Edt_S3";
            this.Edt_S3.ReadOnly = true;
            this.Edt_S3.Size = new System.Drawing.Size(64, 20);
            this.Edt_S3.TabIndex = 1;
            this.Edt_S3.TabStop = false;
            this.Edt_S3.Text = "N/A";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 24);
            this.label15.TabIndex = 0;
            this.label15.Text = "Slot3";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edt_StartAd3
            // 
            this.Edt_StartAd3.Location = new System.Drawing.Point(224, 8);
            this.Edt_StartAd3.MaxLength = 5;
            this.Edt_StartAd3.Name = "Edt_StartAd3";
            this.Edt_StartAd3.Size = new System.Drawing.Size(72, 20);
            this.Edt_StartAd3.TabIndex = 12;
            this.Edt_StartAd3.Tag = "3";
            this.Edt_StartAd3.Text = "00000";
            this.Edt_StartAd3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_StartAd0_KeyPress);
            // 
            // CB_Len_3
            // 
            this.CB_Len_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Len_3.Location = new System.Drawing.Point(312, 8);
            this.CB_Len_3.Name = "CB_Len_3";
            this.CB_Len_3.Size = new System.Drawing.Size(56, 22);
            this.CB_Len_3.TabIndex = 13;
            this.CB_Len_3.Tag = "3";
            this.CB_Len_3.SelectedIndexChanged += new System.EventHandler(this.CB_Len_0_SelectedIndexChanged);
            // 
            // panelS4
            // 
            this.panelS4.Controls.Add(this.Edt_AddrHead4);
            this.panelS4.Controls.Add(this.CB_RefType_4);
            this.panelS4.Controls.Add(this.Edt_S4);
            this.panelS4.Controls.Add(this.label16);
            this.panelS4.Controls.Add(this.Edt_StartAd4);
            this.panelS4.Controls.Add(this.CB_Len_4);
            this.panelS4.Location = new System.Drawing.Point(8, 184);
            this.panelS4.Name = "panelS4";
            this.panelS4.Size = new System.Drawing.Size(376, 40);
            this.panelS4.TabIndex = 2;
            // 
            // Edt_AddrHead4
            // 
            this.Edt_AddrHead4.Location = new System.Drawing.Point(192, 8);
            this.Edt_AddrHead4.Name = "Edt_AddrHead4";
            this.Edt_AddrHead4.ReadOnly = true;
            this.Edt_AddrHead4.Size = new System.Drawing.Size(32, 20);
            this.Edt_AddrHead4.TabIndex = 3;
            this.Edt_AddrHead4.Text = "N/A";
            // 
            // CB_RefType_4
            // 
            this.CB_RefType_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_RefType_4.Items.AddRange(new object[] {
            "0x",
            "4x"});
            this.CB_RefType_4.Location = new System.Drawing.Point(120, 8);
            this.CB_RefType_4.Name = "CB_RefType_4";
            this.CB_RefType_4.Size = new System.Drawing.Size(56, 22);
            this.CB_RefType_4.TabIndex = 14;
            this.CB_RefType_4.Tag = "4";
            this.CB_RefType_4.SelectedIndexChanged += new System.EventHandler(this.CB_RefType_0_SelectedIndexChanged);
            // 
            // Edt_S4
            // 
            this.Edt_S4.Location = new System.Drawing.Point(48, 8);
            this.Edt_S4.Name = "Edt_S4";
            this.Edt_S4.ReadOnly = true;
            this.Edt_S4.Size = new System.Drawing.Size(64, 20);
            this.Edt_S4.TabIndex = 1;
            this.Edt_S4.TabStop = false;
            this.Edt_S4.Text = "N/A";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 24);
            this.label16.TabIndex = 0;
            this.label16.Text = "Slot4";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edt_StartAd4
            // 
            this.Edt_StartAd4.Location = new System.Drawing.Point(224, 8);
            this.Edt_StartAd4.MaxLength = 5;
            this.Edt_StartAd4.Name = "Edt_StartAd4";
            this.Edt_StartAd4.Size = new System.Drawing.Size(72, 20);
            this.Edt_StartAd4.TabIndex = 15;
            this.Edt_StartAd4.Tag = "4";
            this.Edt_StartAd4.Text = "00000";
            this.Edt_StartAd4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_StartAd0_KeyPress);
            // 
            // CB_Len_4
            // 
            this.CB_Len_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Len_4.Location = new System.Drawing.Point(312, 8);
            this.CB_Len_4.Name = "CB_Len_4";
            this.CB_Len_4.Size = new System.Drawing.Size(56, 22);
            this.CB_Len_4.TabIndex = 16;
            this.CB_Len_4.Tag = "4";
            this.CB_Len_4.SelectedIndexChanged += new System.EventHandler(this.CB_Len_0_SelectedIndexChanged);
            // 
            // panelS7
            // 
            this.panelS7.Controls.Add(this.Edt_AddrHead7);
            this.panelS7.Controls.Add(this.CB_RefType_7);
            this.panelS7.Controls.Add(this.Edt_S7);
            this.panelS7.Controls.Add(this.label17);
            this.panelS7.Controls.Add(this.Edt_StartAd7);
            this.panelS7.Controls.Add(this.CB_Len_7);
            this.panelS7.Location = new System.Drawing.Point(8, 304);
            this.panelS7.Name = "panelS7";
            this.panelS7.Size = new System.Drawing.Size(376, 40);
            this.panelS7.TabIndex = 5;
            // 
            // Edt_AddrHead7
            // 
            this.Edt_AddrHead7.Location = new System.Drawing.Point(192, 8);
            this.Edt_AddrHead7.Name = "Edt_AddrHead7";
            this.Edt_AddrHead7.ReadOnly = true;
            this.Edt_AddrHead7.Size = new System.Drawing.Size(32, 20);
            this.Edt_AddrHead7.TabIndex = 3;
            this.Edt_AddrHead7.Text = "N/A";
            // 
            // CB_RefType_7
            // 
            this.CB_RefType_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_RefType_7.Items.AddRange(new object[] {
            "0x",
            "4x"});
            this.CB_RefType_7.Location = new System.Drawing.Point(120, 8);
            this.CB_RefType_7.Name = "CB_RefType_7";
            this.CB_RefType_7.Size = new System.Drawing.Size(56, 22);
            this.CB_RefType_7.TabIndex = 23;
            this.CB_RefType_7.Tag = "7";
            this.CB_RefType_7.SelectedIndexChanged += new System.EventHandler(this.CB_RefType_0_SelectedIndexChanged);
            // 
            // Edt_S7
            // 
            this.Edt_S7.Location = new System.Drawing.Point(48, 8);
            this.Edt_S7.Name = "Edt_S7";
            this.Edt_S7.ReadOnly = true;
            this.Edt_S7.Size = new System.Drawing.Size(64, 20);
            this.Edt_S7.TabIndex = 1;
            this.Edt_S7.TabStop = false;
            this.Edt_S7.Text = "N/A";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 24);
            this.label17.TabIndex = 0;
            this.label17.Text = "Slot7";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edt_StartAd7
            // 
            this.Edt_StartAd7.Location = new System.Drawing.Point(224, 8);
            this.Edt_StartAd7.MaxLength = 5;
            this.Edt_StartAd7.Name = "Edt_StartAd7";
            this.Edt_StartAd7.Size = new System.Drawing.Size(72, 20);
            this.Edt_StartAd7.TabIndex = 24;
            this.Edt_StartAd7.Tag = "7";
            this.Edt_StartAd7.Text = "00000";
            this.Edt_StartAd7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_StartAd0_KeyPress);
            // 
            // CB_Len_7
            // 
            this.CB_Len_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Len_7.Location = new System.Drawing.Point(312, 8);
            this.CB_Len_7.Name = "CB_Len_7";
            this.CB_Len_7.Size = new System.Drawing.Size(56, 22);
            this.CB_Len_7.TabIndex = 25;
            this.CB_Len_7.Tag = "7";
            this.CB_Len_7.SelectedIndexChanged += new System.EventHandler(this.CB_Len_0_SelectedIndexChanged);
            // 
            // panelS6
            // 
            this.panelS6.Controls.Add(this.Edt_AddrHead6);
            this.panelS6.Controls.Add(this.CB_RefType_6);
            this.panelS6.Controls.Add(this.Edt_S6);
            this.panelS6.Controls.Add(this.label18);
            this.panelS6.Controls.Add(this.Edt_StartAd6);
            this.panelS6.Controls.Add(this.CB_Len_6);
            this.panelS6.Location = new System.Drawing.Point(8, 264);
            this.panelS6.Name = "panelS6";
            this.panelS6.Size = new System.Drawing.Size(376, 40);
            this.panelS6.TabIndex = 8;
            // 
            // Edt_AddrHead6
            // 
            this.Edt_AddrHead6.Location = new System.Drawing.Point(192, 8);
            this.Edt_AddrHead6.Name = "Edt_AddrHead6";
            this.Edt_AddrHead6.ReadOnly = true;
            this.Edt_AddrHead6.Size = new System.Drawing.Size(32, 20);
            this.Edt_AddrHead6.TabIndex = 3;
            this.Edt_AddrHead6.Text = "N/A";
            // 
            // CB_RefType_6
            // 
            this.CB_RefType_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_RefType_6.Items.AddRange(new object[] {
            "0x",
            "4x"});
            this.CB_RefType_6.Location = new System.Drawing.Point(120, 8);
            this.CB_RefType_6.Name = "CB_RefType_6";
            this.CB_RefType_6.Size = new System.Drawing.Size(56, 22);
            this.CB_RefType_6.TabIndex = 20;
            this.CB_RefType_6.Tag = "6";
            this.CB_RefType_6.SelectedIndexChanged += new System.EventHandler(this.CB_RefType_0_SelectedIndexChanged);
            // 
            // Edt_S6
            // 
            this.Edt_S6.Location = new System.Drawing.Point(48, 8);
            this.Edt_S6.Name = "Edt_S6";
            this.Edt_S6.ReadOnly = true;
            this.Edt_S6.Size = new System.Drawing.Size(64, 20);
            this.Edt_S6.TabIndex = 1;
            this.Edt_S6.TabStop = false;
            this.Edt_S6.Text = "N/A";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 24);
            this.label18.TabIndex = 0;
            this.label18.Text = "Slot6";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edt_StartAd6
            // 
            this.Edt_StartAd6.Location = new System.Drawing.Point(224, 8);
            this.Edt_StartAd6.MaxLength = 5;
            this.Edt_StartAd6.Name = "Edt_StartAd6";
            this.Edt_StartAd6.Size = new System.Drawing.Size(72, 20);
            this.Edt_StartAd6.TabIndex = 21;
            this.Edt_StartAd6.Tag = "6";
            this.Edt_StartAd6.Text = "00000";
            this.Edt_StartAd6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_StartAd0_KeyPress);
            // 
            // CB_Len_6
            // 
            this.CB_Len_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Len_6.Location = new System.Drawing.Point(312, 8);
            this.CB_Len_6.Name = "CB_Len_6";
            this.CB_Len_6.Size = new System.Drawing.Size(56, 22);
            this.CB_Len_6.TabIndex = 22;
            this.CB_Len_6.Tag = "6";
            this.CB_Len_6.SelectedIndexChanged += new System.EventHandler(this.CB_Len_0_SelectedIndexChanged);
            // 
            // panelS5
            // 
            this.panelS5.Controls.Add(this.Edt_AddrHead5);
            this.panelS5.Controls.Add(this.CB_RefType_5);
            this.panelS5.Controls.Add(this.Edt_S5);
            this.panelS5.Controls.Add(this.label19);
            this.panelS5.Controls.Add(this.Edt_StartAd5);
            this.panelS5.Controls.Add(this.CB_Len_5);
            this.panelS5.Location = new System.Drawing.Point(8, 224);
            this.panelS5.Name = "panelS5";
            this.panelS5.Size = new System.Drawing.Size(376, 40);
            this.panelS5.TabIndex = 7;
            // 
            // Edt_AddrHead5
            // 
            this.Edt_AddrHead5.Location = new System.Drawing.Point(192, 8);
            this.Edt_AddrHead5.Name = "Edt_AddrHead5";
            this.Edt_AddrHead5.ReadOnly = true;
            this.Edt_AddrHead5.Size = new System.Drawing.Size(32, 20);
            this.Edt_AddrHead5.TabIndex = 3;
            this.Edt_AddrHead5.Text = "N/A";
            // 
            // CB_RefType_5
            // 
            this.CB_RefType_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_RefType_5.Items.AddRange(new object[] {
            "0x",
            "4x"});
            this.CB_RefType_5.Location = new System.Drawing.Point(120, 8);
            this.CB_RefType_5.Name = "CB_RefType_5";
            this.CB_RefType_5.Size = new System.Drawing.Size(56, 22);
            this.CB_RefType_5.TabIndex = 17;
            this.CB_RefType_5.Tag = "5";
            this.CB_RefType_5.SelectedIndexChanged += new System.EventHandler(this.CB_RefType_0_SelectedIndexChanged);
            // 
            // Edt_S5
            // 
            this.Edt_S5.Location = new System.Drawing.Point(48, 8);
            this.Edt_S5.Name = "Edt_S5";
            this.Edt_S5.ReadOnly = true;
            this.Edt_S5.Size = new System.Drawing.Size(64, 20);
            this.Edt_S5.TabIndex = 1;
            this.Edt_S5.TabStop = false;
            this.Edt_S5.Text = "N/A";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 24);
            this.label19.TabIndex = 0;
            this.label19.Text = "Slot5";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Edt_StartAd5
            // 
            this.Edt_StartAd5.Location = new System.Drawing.Point(224, 8);
            this.Edt_StartAd5.MaxLength = 5;
            this.Edt_StartAd5.Name = "Edt_StartAd5";
            this.Edt_StartAd5.Size = new System.Drawing.Size(72, 20);
            this.Edt_StartAd5.TabIndex = 18;
            this.Edt_StartAd5.Tag = "5";
            this.Edt_StartAd5.Text = "00000";
            this.Edt_StartAd5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Edt_StartAd0_KeyPress);
            // 
            // CB_Len_5
            // 
            this.CB_Len_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Len_5.Location = new System.Drawing.Point(312, 8);
            this.CB_Len_5.Name = "CB_Len_5";
            this.CB_Len_5.Size = new System.Drawing.Size(56, 22);
            this.CB_Len_5.TabIndex = 19;
            this.CB_Len_5.Tag = "5";
            this.CB_Len_5.SelectedIndexChanged += new System.EventHandler(this.CB_Len_0_SelectedIndexChanged);
            // 
            // Bt_Refresh
            // 
            this.Bt_Refresh.Location = new System.Drawing.Point(400, 72);
            this.Bt_Refresh.Name = "Bt_Refresh";
            this.Bt_Refresh.Size = new System.Drawing.Size(104, 32);
            this.Bt_Refresh.TabIndex = 27;
            this.Bt_Refresh.Text = "Refresh";
            this.Bt_Refresh.Click += new System.EventHandler(this.Bt_Refresh_Click);
            // 
            // Bt_Auto
            // 
            this.Bt_Auto.Location = new System.Drawing.Point(400, 112);
            this.Bt_Auto.Name = "Bt_Auto";
            this.Bt_Auto.Size = new System.Drawing.Size(104, 32);
            this.Bt_Auto.TabIndex = 28;
            this.Bt_Auto.Text = "Auto Scan";
            this.Bt_Auto.Click += new System.EventHandler(this.Bt_Auto_Click);
            // 
            // Bt_Save
            // 
            this.Bt_Save.Location = new System.Drawing.Point(400, 192);
            this.Bt_Save.Name = "Bt_Save";
            this.Bt_Save.Size = new System.Drawing.Size(104, 32);
            this.Bt_Save.TabIndex = 30;
            this.Bt_Save.Text = "Save Config";
            this.Bt_Save.Click += new System.EventHandler(this.Bt_Save_Click);
            // 
            // Bt_Load
            // 
            this.Bt_Load.Location = new System.Drawing.Point(400, 232);
            this.Bt_Load.Name = "Bt_Load";
            this.Bt_Load.Size = new System.Drawing.Size(104, 32);
            this.Bt_Load.TabIndex = 31;
            this.Bt_Load.Text = "Load Config";
            this.Bt_Load.Click += new System.EventHandler(this.Bt_Load_Click);
            // 
            // Bt_Auto_4X
            // 
            this.Bt_Auto_4X.Location = new System.Drawing.Point(400, 152);
            this.Bt_Auto_4X.Name = "Bt_Auto_4X";
            this.Bt_Auto_4X.Size = new System.Drawing.Size(104, 32);
            this.Bt_Auto_4X.TabIndex = 29;
            this.Bt_Auto_4X.Text = "Auto Scan 4X";
            this.Bt_Auto_4X.Click += new System.EventHandler(this.Bt_Auto_4X_Click);
            // 
            // FormModAdrSet5000
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(514, 352);
            this.Controls.Add(this.Bt_Confirm);
            this.Controls.Add(this.panelS0);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.panelS1);
            this.Controls.Add(this.panelS2);
            this.Controls.Add(this.panelS3);
            this.Controls.Add(this.panelS4);
            this.Controls.Add(this.panelS7);
            this.Controls.Add(this.panelS6);
            this.Controls.Add(this.panelS5);
            this.Controls.Add(this.Bt_Refresh);
            this.Controls.Add(this.Bt_Auto);
            this.Controls.Add(this.Bt_Save);
            this.Controls.Add(this.Bt_Load);
            this.Controls.Add(this.Bt_Auto_4X);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModAdrSet5000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Flexible Modbus Address Setting (ADAM-5000/TCP)";
            this.Load += new System.EventHandler(this.FormModAdrSet5000_Load);
            this.panelS0.ResumeLayout(false);
            this.panelS0.PerformLayout();
            this.panelS1.ResumeLayout(false);
            this.panelS1.PerformLayout();
            this.panelS2.ResumeLayout(false);
            this.panelS2.PerformLayout();
            this.panelS3.ResumeLayout(false);
            this.panelS3.PerformLayout();
            this.panelS4.ResumeLayout(false);
            this.panelS4.PerformLayout();
            this.panelS7.ResumeLayout(false);
            this.panelS7.PerformLayout();
            this.panelS6.ResumeLayout(false);
            this.panelS6.PerformLayout();
            this.panelS5.ResumeLayout(false);
            this.panelS5.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Loads the device's address map into the rows first, then scans installed modules so that
		/// the auto-fill buttons and Apply's analog check have widths and types.
		/// </summary>
		private void FormModAdrSet5000_Load(object sender, System.EventArgs e)
		{
			RefreshModConfig();
			RefreshSlotInfo();
		}
		/// <summary>
		/// Asks the unit for its slot names, derives m_ModuleType and i_SlotWidth from each name,
		/// and shows each name, or N/A for an empty one, in the row's module box. If GetSlotInfo
		/// returns false, nothing here changes.
		/// </summary>
		private void RefreshSlotInfo()
		{
			string [] szSlotName=null;
			bool bIOModule=false;

			// The out array holds one name per slot, and its length sets the size of i_SlotWidth.
			bIOModule=adamUDP.Configuration(m_iAddr).GetSlotInfo(out szSlotName);
			if(bIOModule==true)
			{
				// Slot width is channels for analog modules and points for digital ones; it feeds
				// the auto-assign buttons.
				i_SlotWidth=new int[szSlotName.Length];
				for(int i=0;i<szSlotName.Length;i++)
				{
					// Names in this list get type 2. Two of them have widths 16 and 32, two have
					// width 4, and the rest have width 8, so "5018" gives type 2 with width 8.
					if( (szSlotName[i]=="5017") || 
						(szSlotName[i]=="5013") ||
						(szSlotName[i]=="5017UH") ||
						(szSlotName[i]=="5018") ||
						(szSlotName[i]=="5017H") ||
						(szSlotName[i]=="5024") ||
						(szSlotName[i]=="5080") ||
						(szSlotName[i]=="5081"))
					{
						m_ModuleType[i]=2;
						if(szSlotName[i]=="5080")
						{
							i_SlotWidth[i]=16;
						}
						else if(szSlotName[i]=="5081")
						{
							i_SlotWidth[i]=32;
						}
						else if(szSlotName[i]=="5024" || szSlotName[i]=="5013")
						{
							i_SlotWidth[i]=4;
						}
						else
						{
							i_SlotWidth[i]=8;
						}
					}
					else if( (szSlotName[i]=="5050") ||
						(szSlotName[i]=="5051") ||
						(szSlotName[i]=="5052") ||
						(szSlotName[i]=="5055") ||
						(szSlotName[i]=="5056") ||
						(szSlotName[i]=="5060") ||
						(szSlotName[i]=="5068") ||
						(szSlotName[i]=="5069") ||
						(szSlotName[i]=="5053") ||
						(szSlotName[i]=="5057"))
					{
						m_ModuleType[i]=1;
						// The width starts at 8 or 16, and the later check overrides it with 32
						// for two names, so "5057" ends at 32.
						if((szSlotName[i]=="5060") ||
							(szSlotName[i]=="5068"))
						{
							i_SlotWidth[i]=8;
						}
						else
						{
							i_SlotWidth[i]=16;
						}
						if((szSlotName[i]=="5053") ||
							(szSlotName[i]=="5057"))
						{
							i_SlotWidth[i]=32;
						}
					}
					else if(szSlotName[i]=="5000AI" || szSlotName[i] == "5000AO" || szSlotName[i] == "50000I" || szSlotName[i] == "5000DO")
					{ //Ask the module information from 5000AI.
						string szModName="";
						// The unit is asked for the module name in slot i, and the marker prefix
						// is stripped so the name can be compared with the short names. Only the
						// two names with a plus get width 8 and replace the shown name. Other
						// names keep type 2 with the array's default width of 0.
						adamUDP.AnalogInput().GetUnknownModuleName(i,out szModName);
						szModName=ChangeUnknownNameForTree(szModName);
						m_ModuleType[i]=2;
						if(szModName=="5017+" || szModName=="5018+")
						{
							i_SlotWidth[i]=8;
							szSlotName[i]=szModName;
						}
					}
					else
					{
						// Any other name, including an empty string, means no module: type 0 and
						// width 0.
						m_ModuleType[i]=0;
						i_SlotWidth[i]=0;
					}					
				}
			}
			if(bIOModule==true)
			{
				for(int i=0;i<szSlotName.Length;i++)
				{
					if(szSlotName[i]!="")
					{
						if(m_bModbus==false)
							Edt_Module[i].Text=szSlotName[i];
					}
					else
					{
						if(m_bModbus==false)
							Edt_Module[i].Text="N/A";
					}
				}
			}
		}
		/// <summary>
		/// Reads the mode flag and enables or disables editing from it, then reads each slot and
		/// rebuilds that row's type, length list, length selection, prefix box and start text. A
		/// failed mode read disables every button and closes the form. A failed slot read stops the
		/// loop, and the rows after it keep their old contents.
		/// </summary>
		private void RefreshModConfig()
		{
			int i, szFourDigits=0, iLen=0;
			int iChipNum=0;
			int iModbusMode=0;
			//Check modbus mode
			iChipNum=8;
			// Mode 0 from the device means flexible addressing is off, so editing is disabled but
			// Refresh and Save stay usable.
			if(ReadModType(ref iModbusMode)==true)
			{
				if(iModbusMode==0)
				{// Closed, need re-open
					Bt_Auto.Enabled=false;
					Bt_Confirm.Enabled=false;
					Bt_Load.Enabled=false;
					panelS0.Enabled=false;
					panelS1.Enabled=false;
					panelS2.Enabled=false;
					panelS3.Enabled=false;
					panelS4.Enabled=false;
					panelS5.Enabled=false;
					panelS6.Enabled=false;
					panelS7.Enabled=false;
				}
				else
				{
					Bt_Auto.Enabled=true;
					Bt_Confirm.Enabled=true;
					Bt_Load.Enabled=true;
					panelS0.Enabled=true;
					panelS1.Enabled=true;
					panelS2.Enabled=true;
					panelS3.Enabled=true;
					if(iChipNum==8)
					{
						panelS4.Enabled=true;
						panelS5.Enabled=true;
						panelS6.Enabled=true;
						panelS7.Enabled=true;
					}
				}
			}
			else
			{
				// Refresh and Save are disabled as well, so this form issues no further commands
				// after the mode read fails.
				Bt_Confirm.Enabled=false;
				Bt_Refresh.Enabled=false;
				Bt_Auto.Enabled=false;
				Bt_Auto_4X.Enabled=false;
				Bt_Save.Enabled=false;
				Bt_Load.Enabled=false;
				MessageBox.Show("Read modbus setting fail!\nPlease check the current firmware if supports flexible modbus address or \nreopen the flexible modbus address setting!",
					"Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				// Closing from here runs during the Load handler, before RefreshSlotInfo.
				Close();
				return;
			}

			for(i=0;i<iChipNum;i++)
			{
				// The type is chosen before the length list is rebuilt, because the list and its
				// index meanings depend on the type.
				if(ReadModAddr(i,ref szFourDigits,ref iLen)==true)
				{										
					// The device reports 0X starts below 20000 and 4X starts above 30000 with
					// 40000 added. A value from 20000 to 30000, or of 50000 and up, leaves the
					// combo on its previous selection.
					if(szFourDigits<20000)
						cb_RefType[i].SelectedIndex=0;
					else if(szFourDigits>30000 && szFourDigits<50000)
						cb_RefType[i].SelectedIndex=1;
					// Setting the type above raises CB_RefType_0_SelectedIndexChanged when the
					// value changes, and that handler rebuilds the list and selects length 0. The
					// list is rebuilt again here so the device's length code is what lands. The
					// length change also raises the length handler, and any rows it moves are set
					// again when the loop reaches them.
					cb_Len[i].Items.Clear();                
					if(cb_RefType[i].SelectedIndex==0)
					{
						cb_Len[i].Items.Add("0");
						cb_Len[i].Items.Add("8");
						cb_Len[i].Items.Add("16");
						cb_Len[i].Items.Add("32");
						cb_Len[i].Items.Add("64");
						// 0X length codes start at 4, so code 4 maps to item 1 ("8") and code 7 to
						// item 4 ("64"). Codes 1 to 3 match no branch and leave the selection
						// unchanged.
						if(iLen>=4)
							cb_Len[i].SelectedIndex = iLen - 3;
						else if(iLen==0)
							cb_Len[i].SelectedIndex = iLen;
						Edt_Head[i].Text="0X";
					}
					else if(cb_RefType[i].SelectedIndex==1)
					{
						cb_Len[i].Items.Add("0");
						cb_Len[i].Items.Add("1");
						cb_Len[i].Items.Add("2");
						cb_Len[i].Items.Add("4");
						cb_Len[i].Items.Add("8");
						cb_Len[i].Items.Add("16");
						cb_Len[i].Items.Add("32");
						// 4X length codes match the item index directly: 0→"0", 3→"4", 6→"32".
						if(iLen<=6)
							cb_Len[i].SelectedIndex = iLen;
						Edt_Head[i].Text="4X";
					}
					// Keeps only the offset within the reference block, so 40017 shows as 00017.
					szFourDigits %= 10000;
					Edt_SAddr[i].Text = szFourDigits.ToString("00000");
				}
				else
				{
					MessageBox.Show("Read Modbus setting fail!","Error",MessageBoxButtons.OK,
						MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
					return;
				}
			}
		}
		/// <summary>
		/// Re-reads only the address map; module names, types and widths from RefreshSlotInfo stay
		/// as they are.
		/// </summary>
		private void Bt_Refresh_Click(object sender, System.EventArgs e)
		{
			RefreshModConfig();
		}
		/// <summary>
		/// Validates in stages: empty starts, zero starts, analog slots on 0X, zero-length slots,
		/// then overlaps per type. Only after that does the loop write the slots. Alignment and
		/// range are checked inside that loop, so an error on a later slot returns after the
		/// earlier slots were already written to the device, as does a write failure.
		/// </summary>
		private void Bt_Confirm_Click(object sender, System.EventArgs e)
		{		
			int i;
			int iChipNum=4;
			int iSAddr=0;
			int cnt1=0;
			int iLen=0;
			int iEndAddr=0;

			// True until the first enabled slot of the current type is seen, and that slot only
			// sets iEndAddr without a comparison.
			bool bFirstCH=true;
			
			iChipNum=8;
			// An erased start address reads as 00000: the checks below refuse it, or keep it for a
			// slot of length 0.
			for(i=0;i<iChipNum;i++)
			{
				if(Edt_SAddr[i].Text=="")
					Edt_SAddr[i].Text = "00000";
			}
			// Only the first 0X slot with a non-zero length is checked for a zero start; the loop
			// breaks after it.
			for(i=0;i<iChipNum;i++)
			{
				if(cb_RefType[i].SelectedIndex==0 && cb_Len[i].SelectedIndex!=0)
				{
					if(int.Parse(Edt_SAddr[i].Text) == 0) //Check if zero address
					{
						MessageBox.Show("Slot" + i.ToString() + ": Start address must be at least 1!",
							"Error",MessageBoxButtons.OK,	MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
						return;
					}
					else
						break;
				}
			}

			for(i=0;i<iChipNum;i++)
			{
				// The same zero-start check applies to the first enabled 4X slot.
				if(cb_RefType[i].SelectedIndex==1 && cb_Len[i].SelectedIndex!=0)
				{
					if(int.Parse(Edt_SAddr[i].Text) == 0) //Check if zero address
					{
						MessageBox.Show("Slot" + i.ToString() + ": Start address must be at least 1!",
							"Error",MessageBoxButtons.OK,	MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
						return;
					}
					else
						break;
				}
			}

			// Module type 2 means an analog module, which may only use 4X references.
			for(i=0;i<iChipNum;i++)
			{
				if(m_ModuleType[i]==2 && cb_RefType[i].SelectedIndex==0)
				{
					MessageBox.Show("Analog device can not use 0X references!","Error",MessageBoxButtons.OK,
						MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
					return;
				}
			}
			// A slot with length 0 is forced to start 00000 so it takes no part in the overlap
			// checks below.
			for(i=0;i<iChipNum;i++) //if length is zero then start address must be zero
			{
				if(cb_Len[i].SelectedIndex==0 && int.Parse(Edt_SAddr[i].Text)!=0)
					Edt_SAddr[i].Text = "00000";
			}
			//Check overlap of modbus address range
			bFirstCH=true;
			// The overlap check assumes enabled slots of one reference type rise in address with
			// slot order. Each start must be above the previous block's end, so a correct map
			// given out of slot order is still rejected.
			for(i=0;i<iChipNum;i++)
			{
				if(cb_RefType[i].SelectedIndex==0 && cb_Len[i].SelectedIndex!=0)
				{
					iSAddr = int.Parse(Edt_SAddr[i].Text);
					// The combo text is the real count, such as "16", not the item index, so iLen
					// is a length in points or registers.
					iLen = int.Parse(cb_Len[i].Text);
					if(bFirstCH==false)
					{
						// With slot 0 at 1 and length 16, the end is 16. A later slot at 17 with
						// length 8 passes because 16<17, and the end becomes 24. A later start of
						// 16 or below is rejected.
						if(iEndAddr<iSAddr)
							iEndAddr = iSAddr + iLen - 1;
						else
						{
							MessageBox.Show("Slot" + i.ToString() + ": Overlap of modbus address range Error!\n",
								"Error",MessageBoxButtons.OK,	MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
							return;
						}
					}					
					else
					{
						bFirstCH=false;
						iEndAddr = iSAddr + iLen - 1;
					}					
				}				
			}
			// iEndAddr is not reset here, but bFirstCH makes the first 4X slot set it again before
			// any comparison.
			bFirstCH=true;
			for(i=0;i<iChipNum;i++)
			{
				if(cb_RefType[i].SelectedIndex==1 && cb_Len[i].SelectedIndex!=0)
				{
					iSAddr = int.Parse(Edt_SAddr[i].Text);
					iLen = int.Parse(cb_Len[i].Text);
					if(bFirstCH==false)
					{
						if(iEndAddr<iSAddr)
							iEndAddr = iSAddr + iLen - 1;
						else
						{
							MessageBox.Show("Slot" + i.ToString() + ": Overlap of modbus address range Error!\n",
								"Error",MessageBoxButtons.OK,	MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
							return;
						}
					}					
					else
					{
						bFirstCH=false;
						iEndAddr = iSAddr + iLen - 1;
					}					
				}				
			}
			
			// The wait cursor covers the per-slot writes and their pauses and is reset after the
			// loop.
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;

			for(i=0;i<iChipNum;i++)
			{			
				// Zero-length slots were set to 00000 above and are still written, with length
				// code 0.
				iSAddr = int.Parse(Edt_SAddr[i].Text);
				// A 0X block must start on a byte boundary: start 9 passes because (9-1)%8 is 0,
				// start 5 fails.
				if(cb_RefType[i].SelectedIndex==0 && cb_Len[i].SelectedIndex!=0 && ((iSAddr-1)%8 !=0 && iSAddr >0))
				{
					MessageBox.Show("Slot" + i.ToString() + ": The (start address - 1) of 0X references\n" + 
						"must be a multiple of 8! Ex.000009\n","Error",MessageBoxButtons.OK,
						MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
					return;
				}
				if(cb_RefType[i].SelectedIndex==0)
				{
					// Converts the 0X item index back to the device length code (index 1 → code
					// 4); this must stay the inverse of the mapping in RefreshModConfig.
					if(cb_Len[i].SelectedIndex!=0)
						cnt1=cb_Len[i].SelectedIndex+3;
					else
						cnt1=0;
					// A 0X start is sent unchanged, so together with the next bound the value
					// stays in the range that ReadModAddr maps back to 0X.
					if(iSAddr>=20000)
					{
						MessageBox.Show("Start Address out of range!" ,"Error",MessageBoxButtons.OK,
							MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
						return;
					}
					// Start plus length must stay below 10000, so start 9985 with length 16 is
					// rejected.
					if((iSAddr+int.Parse(cb_Len[i].Text))>=10000)
					{
						MessageBox.Show("Solt"+ i.ToString() + ": Modbus Address out of range (1~10000)!" ,"Error",
							MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
						return;
					}
				}
				else if(cb_RefType[i].SelectedIndex==1)
				{
					if(cb_Len[i].SelectedIndex>6)
					{
						MessageBox.Show("Illegal setting!","Error",MessageBoxButtons.OK,
							MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
						return;
					}
					// The 4X item index is sent as the length code directly, the inverse of
					// RefreshModConfig's 4X mapping.
					cnt1=cb_Len[i].SelectedIndex;
					if(iSAddr>=20000)
					{
						MessageBox.Show("Start Address out of range!" ,"Error",MessageBoxButtons.OK,
							MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
						return;
					}
					if((iSAddr+int.Parse(cb_Len[i].Text))>=10000)
					{
						MessageBox.Show("Solt"+ i.ToString() + ": Modbus Address out of range (1~10000)!" ,"Error",
							MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
						return;
					}
					// The device stores 4X addresses with 40000 added, matching what ReadModAddr
					// decodes.
					iSAddr+=40000;
				}
				// For example, 4X start 00017 with length "8" sends 40017 with code 4, and 0X
				// start 00009 with length "16" sends 9 with code 5.
				if(WriteModAddr(i,iSAddr, cnt1)==false)
				{
					MessageBox.Show("Update Modbus Setting fail!","Error",MessageBoxButtons.OK,
						MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
					return;
				}
					
				// Waits between per-slot writes so the device can process each command before the
				// next one arrives.
				System.Threading.Thread.Sleep(100);
			}
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
			MessageBox.Show("Update Modbus Setting succeeded!","Information");
			// Reads the map back from the device so the form shows what was actually stored.
			RefreshModConfig();
		}
		/// <summary>
		/// Fills every row from the module scan. Type-1 slots get consecutive 0X blocks from 1,
		/// type-2 slots get consecutive 4X blocks from 1, and empty slots get length 0. Nothing
		/// reaches the device until Apply.
		/// </summary>
		private void Bt_Auto_Click(object sender, System.EventArgs e)
		{
			int i=0;
			int iChipNum=4;
			int addr0x=1;
			int addr4x=1;
			string szS_Addr="";

			iChipNum=m_SlotNum;

			for(i=0;i<iChipNum;i++)
			{
				if(m_ModuleType[i]==1)
				{
					// Setting the type raises the type handler, which rebuilds the list and
					// selects length 0. The list is rebuilt here so that the length chosen below
					// lands on the right items.
					cb_RefType[i].SelectedIndex=0;
					cb_Len[i].Items.Clear();
					cb_Len[i].Items.Add("0");
					cb_Len[i].Items.Add("8");
					cb_Len[i].Items.Add("16");
					cb_Len[i].Items.Add("32");
					cb_Len[i].Items.Add("64");
					// Each block starts where the previous block of the same type ended, so widths
					// 16 then 32 give starts 00001 and 00017. Type-1 widths are all multiples of
					// 8, so every start lands on 8n+1 as Apply requires.
					szS_Addr=addr0x.ToString("00000");
					addr0x+=i_SlotWidth[i];
					if(i_SlotWidth[i]==0)
						cb_Len[i].SelectedIndex=0;
					else if(i_SlotWidth[i]==8)
						cb_Len[i].SelectedIndex=1;					
					else if(i_SlotWidth[i]==16)
						cb_Len[i].SelectedIndex=2;					
					else if(i_SlotWidth[i]==32)
						cb_Len[i].SelectedIndex=3;
					else if(i_SlotWidth[i]==64)
						cb_Len[i].SelectedIndex=4;
					Edt_SAddr[i].Text=szS_Addr;
					Edt_Head[i].Text="0X";
				}
				else if(m_ModuleType[i]==2)
				{
					cb_RefType[i].SelectedIndex=1;
					cb_Len[i].Items.Clear();
					cb_Len[i].Items.Add("0");
					cb_Len[i].Items.Add("1");
					cb_Len[i].Items.Add("2");
					cb_Len[i].Items.Add("4");
					cb_Len[i].Items.Add("8");
					cb_Len[i].Items.Add("16");
					cb_Len[i].Items.Add("32");
					szS_Addr=addr4x.ToString("00000");
					addr4x+=i_SlotWidth[i];
					// Width 0, as for an unrecognised queried module, gives length 0 on a 4X row
					// and does not advance addr4x.
					if(i_SlotWidth[i]==0)
						cb_Len[i].SelectedIndex=0;
					else if(i_SlotWidth[i]==4)
						cb_Len[i].SelectedIndex=3;	
					else if(i_SlotWidth[i]==8)
						cb_Len[i].SelectedIndex=4;
					else if(i_SlotWidth[i]==16)
						cb_Len[i].SelectedIndex=5;
					else if(i_SlotWidth[i]==32)
						cb_Len[i].SelectedIndex=6;
					Edt_SAddr[i].Text=szS_Addr;
					Edt_Head[i].Text="4X";
				}
				else if(m_ModuleType[i]==0)
				{
					// Empty slots get the text "0" rather than "00000", and Apply and the re-sort
					// both parse it as zero.
					cb_RefType[i].SelectedIndex=0;
					cb_Len[i].SelectedIndex=0;
					Edt_SAddr[i].Text="0";
					Edt_Head[i].Text=" ";
				}
			}
		}

		/// <summary>
		/// Shared by all eight type combos; the sender's Tag gives the slot index. Rebuilds that
		/// slot's length list for the new type and sets the prefix box.
		/// </summary>
		private void CB_RefType_0_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int tmpCh=int.Parse(((ComboBox)sender).Tag.ToString()); //Get Tag
		
			// The old items are dropped because the same index means different lengths in the two
			// lists: index 2 is 16 points for 0X but 2 registers for 4X.
			cb_Len[tmpCh].Items.Clear();
			if(cb_RefType[tmpCh].SelectedIndex==0)
			{
				cb_Len[tmpCh].Items.Add("0");
				cb_Len[tmpCh].Items.Add("8");
				cb_Len[tmpCh].Items.Add("16");
				cb_Len[tmpCh].Items.Add("32");
				cb_Len[tmpCh].Items.Add("64");
				Edt_Head[tmpCh].Text="0X";
			}
			else if(cb_RefType[tmpCh].SelectedIndex==1)
			{
				cb_Len[tmpCh].Items.Add("0");
				cb_Len[tmpCh].Items.Add("1");
				cb_Len[tmpCh].Items.Add("2");
				cb_Len[tmpCh].Items.Add("4");
				cb_Len[tmpCh].Items.Add("8");
				cb_Len[tmpCh].Items.Add("16");
				cb_Len[tmpCh].Items.Add("32");
				Edt_Head[tmpCh].Text="4X";
			}			
			// Changing the reference type always resets that slot's length to 0.
			cb_Len[tmpCh].SelectedIndex=0;
		}

		/// <summary>
		/// Shared by all eight length combos; after a length change it pushes the starts of later
		/// same-type slots past the changed block.
		/// </summary>
		private void CB_Len_0_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i;

			// "N/A" in any start field skips re-sorting.
			for(i=0;i<m_SlotNum;i++)
			{
				if(Edt_SAddr[i].Text=="N/A")
					return;
			}
			int tmpCh=int.Parse(((ComboBox)sender).Tag.ToString()); //Get Tag
			ResortStartAddr(tmpCh);
		}
		/// <summary>
		/// After one slot changes, pushes the starts of later slots of the same reference type
		/// forward so they begin after the changed block. A later slot only moves up, never down,
		/// and 0X starts are rounded up to the next 8n+1. With slot 0 as 0X at 1 and length 16, a
		/// later 0X slot at 5 becomes 17.
		/// </summary>
		private void ResortStartAddr(int tmpCh)
		{
			string szAddr="";
			int iChIdx;
			int value;
			int iLastAddr = int.Parse(Edt_SAddr[tmpCh].Text);
			int iLastRefIdx=cb_RefType[tmpCh].SelectedIndex;
			// iLastLenIdx holds a real length in points or registers from RetLen, not a combo
			// index.
			int iLastLenIdx=RetLen(cb_RefType[tmpCh].SelectedIndex,cb_Len[tmpCh].SelectedIndex);
			for(iChIdx=tmpCh+1;iChIdx<m_SlotNum;iChIdx++)
			{
				if(iLastRefIdx==cb_RefType[iChIdx].SelectedIndex)
				{
					// A 4X example: slot 1 at 5 with length 4 puts the next 4X slot at 9 or more,
					// with no rounding.
					iLastAddr += iLastLenIdx;
					if(iLastRefIdx==0)
					{
						// A 0X example: start 1 plus length 8 gives 9, and (9-1)%8 is 0, so it
						// stays. Start 9 plus length 8 plus a length-0 step gives 17.
						value=(iLastAddr-1)%8;
						if(value!=0)
						{
							iLastAddr=iLastAddr+8-value;
						}
					}
					szAddr=iLastAddr.ToString("00000");
					// A slot that already starts further on keeps its address, and the chain
					// continues from there.
					if(iLastAddr>int.Parse(Edt_SAddr[iChIdx].Text))
					{
						Edt_SAddr[iChIdx].Text = szAddr;
						iLastAddr = int.Parse(Edt_SAddr[iChIdx].Text);
						// The chain now continues from this slot's new start and its own length.
						iLastLenIdx=RetLen(cb_RefType[iChIdx].SelectedIndex,cb_Len[iChIdx].SelectedIndex);
					}
					else
					{
						// Only the length is taken from this slot. iLastAddr keeps the computed
						// value, so the next same-type slot is measured from that value plus this
						// slot's length, not from this slot's own start.
						iLastLenIdx=RetLen(cb_RefType[iChIdx].SelectedIndex,cb_Len[iChIdx].SelectedIndex);
					}
				}
			}
		}
		/// <summary>
		/// Maps a reference type and length item index to the point or register count. Any unknown
		/// pair gives 0.
		/// </summary>
		private int RetLen(int RefIdx,int LenIdx)
		{
			int len=0;
			// The pairs mirror the two item lists built elsewhere: 0X index 3 gives 32, while 4X
			// index 3 gives 4.
			if(RefIdx==0)
			{
				if(LenIdx==0)
					len=0;
				else if(LenIdx==1)
					len=8;
				else if(LenIdx==2)
					len=16;
				else if(LenIdx==3)
					len=32;
				else if(LenIdx==4)
					len=64;
			}
			else if(RefIdx==1)
			{
				if(LenIdx==0)
					len=0;
				else if(LenIdx==1)
					len=1;
				else if(LenIdx==2)
					len=2;
				else if(LenIdx==3)
					len=4;
				else if(LenIdx==4)
					len=8;
				else if(LenIdx==5)
					len=16;
				else if(LenIdx==6)
					len=32;
			}
			return len;
		}
		/// <summary>
		/// Writes an ASCII text file in two sections. The first is one summary line per slot, which
		/// Bt_Load_Click parses. The second follows three blank lines and lists start and end
		/// addresses for reading. FileMode.Create replaces an existing file. On any exception both
		/// streams are closed and an error box is shown.
		/// </summary>
		private void Bt_Save_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
			SaveFileDialog1.Filter = "Config file (*.cfg)|*.cfg";
			SaveFileDialog1.RestoreDirectory = true;
			SaveFileDialog1.FileName="5000_Modbus";
			FileStream fs=null;
			BinaryWriter bwriter=null;;
			string filepath;
			string szConfig="";
			int i;
			int iSAddr;
			int iEAddr;
			int szLength;
			int iRefIdx;
			string szS_Addr;
			string szE_Addr;
			byte[] bytes;
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				filepath=SaveFileDialog1.FileName;
				try
				{
					if(fs==null)
						fs = new FileStream(filepath,FileMode.Create);
					if(bwriter==null)
						bwriter=new BinaryWriter(fs);;				
					for(i=0;i<8;i+=1)
					{
						// The summary section is the part Bt_Load_Click parses, and it stores item
						// indexes rather than lengths, so the file only makes sense with these
						// item lists.
						iSAddr=int.Parse(Edt_SAddr[i].Text);
						iRefIdx=cb_RefType[i].SelectedIndex;
						// A line reads, for example, "Slot: 2, Ref. Type: 1, S. Addr: 17, Length:
						// 4". The start has no leading zeros, and a combo with no selection writes
						// -1.
						szConfig+="Slot: "+i+", Ref. Type: "+ iRefIdx+ ", S. Addr: "
							+iSAddr+ ", Length: "+ cb_Len[i].SelectedIndex+"\n";
					}
					szConfig+="\n\n\n";
					for(i=0;i<8;i+=1)
					{
						iSAddr=int.Parse(Edt_SAddr[i].Text);
						szLength=RetLen(cb_RefType[i].SelectedIndex,cb_Len[i].SelectedIndex);
						// The end is start plus length minus one, so a 4X start of 17 with length
						// 8 ends at 24 and prints as 400017 and 400024. A zero-length slot writes
						// 0 for both.
						if(szLength!=0)
							iEAddr=iSAddr+szLength-1;
						else
						{
							iEAddr=0;
							iSAddr=0;
						}
						if(cb_RefType[i].SelectedIndex==1)
						{
							// The human-readable section shows 4X addresses with 400000 added, in
							// six digits; loading never reads it.
							iEAddr+=400000;
							iSAddr+=400000;
						}
						szS_Addr=iSAddr.ToString("000000");
						szE_Addr=iEAddr.ToString("000000");
						szConfig+="Slot"+i+"   Start Addr: "+szS_Addr+"    End Addr: "+szE_Addr+"\n";						
					}
					bytes = Encoding.ASCII.GetBytes(szConfig);
					// BinaryWriter.Write(byte[]) writes the bytes as they are, with no length
					// prefix, so the file is plain text.
					bwriter.Write(bytes);
					if(bwriter!=null)
					{
						bwriter.Close();
						bwriter=null;
					}
					if(fs!=null)
					{
						fs.Close();
						fs=null;
					}
					MessageBox.Show("Save Config File succeeded!","Information");
				}
				catch
				{
					if(bwriter!=null)
					{
						bwriter.Close();
						bwriter=null;
					}
					if(fs!=null)
					{
						fs.Close();
						fs=null;
					}
					MessageBox.Show("Fail to save Config file","Error",MessageBoxButtons.OK,
						MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
				}
			}			
		}

		/// <summary>
		/// Reads the whole file as ASCII, parses one summary line per slot, and puts the type,
		/// start and length index straight into the controls. Nothing is sent to the device; Apply
		/// must be pressed afterwards.
		/// </summary>
		private void Bt_Load_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
			OpenFileDialog1.Filter = "Config file (*.cfg)|*.cfg";
			OpenFileDialog1.RestoreDirectory = true;
			FileStream fs=null;
			BinaryReader breader=null;
			string filepath;
			string szConfig="";
			int i;			
			byte[] bytes;
			int iLen;
			if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
			{
				filepath=OpenFileDialog1.FileName;
				try
				{
					if(fs==null)
						fs = new FileStream(filepath,FileMode.Open,FileAccess.Read);
					if(breader==null) 
						breader=new BinaryReader(fs);
					FileInfo info = new FileInfo(filepath);
					// The file length is converted to int so that the whole file can be read in
					// one ReadBytes call.
					iLen = System.Convert.ToInt32(info.Length);
					bytes  = new byte[iLen];
					bytes=breader.ReadBytes(iLen);
					szConfig=Encoding.ASCII.GetString(bytes);
					int indexOf=0;
					string szData="";
					int iRefType=0;
					int iLength=0;
					int iSAddress=0;
					for(i=0;i<m_SlotNum;i++)
					{
						// Each slot line is found by "Slot: n" up to the next newline. A missing
						// line or field throws and ends in the load error message, possibly after
						// some slots were already filled.
						indexOf=szConfig.IndexOf("Slot: "+i);
						szData=szConfig.Substring(indexOf,
							szConfig.IndexOf("\n",indexOf)-indexOf);
						// The offsets skip the label text: "Ref. Type:" is 10 characters, "S.
						// Addr:" is 8 and "Length:" is 7. int.Parse accepts the leading space left
						// after each label.
						iRefType = int.Parse(szData.Substring(szData.IndexOf("Ref. Type:")+10,
							szData.IndexOf(", S. Addr:")-szData.IndexOf("Ref. Type:")-10));
						iSAddress = int.Parse(szData.Substring(szData.IndexOf("S. Addr:")+8,
							szData.IndexOf(", Length:")-szData.IndexOf("S. Addr:")-8));
						iLength = int.Parse(szData.Substring(szData.IndexOf("Length:")+7));
						// The start is reformatted to five digits, so "17" shows as 00017.
						Edt_SAddr[i].Text = iSAddress.ToString("00000");
						// -1 is the SelectedIndex saved for a combo with no selection, and it
						// clears the field on load.
						if(iRefType!=-1)
						{
							// A changed type raises the type handler, which rebuilds the list and
							// selects 0 before the saved length index is applied below. The
							// re-sort that follows only moves later rows, and the loop sets those
							// rows again, so the file values win.
							cb_RefType[i].SelectedIndex = iRefType;
							if(iRefType==0)
								Edt_Head[i].Text="0X";
							else if(iRefType==1)
								Edt_Head[i].Text="4X";
						}
						else
							cb_RefType[i].Text="";
						if(iLength!=-1)
							cb_Len[i].SelectedIndex = iLength;
						else
							cb_Len[i].Text="";
					}
					if(breader!=null)
					{
						breader.Close();
						breader=null;
					}
					if(fs!=null)
					{
						fs.Close();
						fs=null;
					}
					MessageBox.Show("Load Config File succeeded!","Information");
				}
				catch
				{
					if(breader!=null)
					{
						breader.Close();
						breader=null;
					}
					if(fs!=null)
					{
						fs.Close();
						fs=null;
					}
					MessageBox.Show("Fail to load Config file","Error",MessageBoxButtons.OK,
						MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
				}
			}								
		}

		/// <summary>
		/// Pauses 500 ms, then sends '%', the address, "00", the type string and the item string.
		/// It succeeds only if the reply contains '!' followed by the address as two decimal
		/// digits.
		/// </summary>
		private bool WriteConfig()
		{
			string szSend="";
			string szReceive="";
			string szItem="00";
			string szType="06";
			szSend="%"+m_iAddr.ToString("X02")+"00"+szType+szItem+"\r";
			System.Threading.Thread.Sleep(500);
			if(adamUDP.AdamTransaction(szSend,out szReceive)==true)
			{
				if(szReceive.IndexOf("!"+m_iAddr.ToString("00"))!=-1)
					return true;
				else
					return false;						
			}
			else
				return false;
		}
		/// <summary>
		/// Pauses 500 ms, then sends '#', the address, "OU0" and the two given characters. Success
		/// needs '&gt;' and the address in the reply.
		/// </summary>
		private bool ChangeCOMSetting(string i_szTwoHex)
		{
			string szSend="";
			string szReceive="";

			szSend="#"+m_iAddr.ToString("X02")+"OU0"+i_szTwoHex+"\r";
			System.Threading.Thread.Sleep(500);
			if(adamUDP.AdamTransaction(szSend,out szReceive)==true)
			{
				if(szReceive.IndexOf(">"+m_iAddr.ToString("00"))!=-1)
					return true;
				else
					return false;						
			}
			else
				return false;
		}
		/// <summary>
		/// On a matching reply, the two characters at indexes 4 and 5 are returned through the ref
		/// argument; otherwise the argument is left as it was.
		/// </summary>
		private bool ReadCOMSetting(ref string i_szTwoHex)
		{
			string szSend="";
			string szReceive="";

			szSend="$"+m_iAddr.ToString("X02")+"OU\r";
			System.Threading.Thread.Sleep(500);
			if(adamUDP.AdamTransaction(szSend,out szReceive)==true)
			{
				if(szReceive.IndexOf(">"+m_iAddr.ToString("00"))!=-1)
				{
					i_szTwoHex=szReceive.Substring(4,2);
					return true;
				}
				else
					return false;						
			}
			else
				return false;
		}
		/// <summary>
		/// Sends '$', the address and "PD". A successful transaction is the only check before the
		/// reply is indexed, so a reply shorter than four characters makes Substring throw.
		/// </summary>
		private bool ReadModType(ref int iModbusMode)
		{
			string szSend="";
			string szReceive="";
			string szData="";
		
			szSend="$"+m_iAddr.ToString("X02")+"PD\r";
			if(adamUDP.AdamTransaction(szSend,out szReceive)==true)
			{
				// The mode flag is the single character at index 3 of the reply; any other value
				// counts as a failed read.
				szData=szReceive.Substring(3,1);	
				if(szData=="1")
					iModbusMode=1;
				else if(szData=="0")
					iModbusMode=0;
				else
				{
					return false;
				}
				return true;
			}
			else
				return false;
		}
		/// <summary>
		/// Any reply that contains '&gt;' counts as success; the address in the reply is not
		/// compared.
		/// </summary>
		private bool WriteModAddr(int iSlot, //Limited slot#:0 ~ 7
			int szFourDigits, //Limit modbus address 00000~49999
			int iLen)//Length code
		{
			// Frame is '#', two-hex-digit device address, "PN", two-hex-digit slot, "FF", the
			// start address as four hex digits, then the length code in decimal. Slot 2 with 4X
			// start 1 and code 3 gives "#01PN02FF9C413\r", since 40001 is 9C41 in hex.
			string szSend="";
			string szReceive="";
		
			szSend="#"+m_iAddr.ToString("X02")+"PN"+iSlot.ToString("X02")+"FF"
				+szFourDigits.ToString("X04")+iLen.ToString()+"\r";
			if(adamUDP.AdamTransaction(szSend,out szReceive)==true)
			{
				if(szReceive.IndexOf(">")!=-1)
					return true;
				else
					return false;
			}
			else
				return false;
		}
		/// <summary>
		/// Sends '$', the address, "PN", the slot as two hex digits and "FF", then decodes the
		/// reply. For example, a start field of "9C51" gives 40017, which RefreshModConfig shows as
		/// 4X 00017.
		/// </summary>
		private bool ReadModAddr(int iSlot, //Limited slot#: 0 ~ 7
			ref int iFourDigits, //0X:below 20000, 4X:30001~49999
			ref int iLen)//Length code
		{
			string szSend="";
			string szReceive="";
			string szData="";

			szSend="$"+m_iAddr.ToString("X02")+"PN"+iSlot.ToString("X02")+"FF\r";
			if(adamUDP.AdamTransaction(szSend,out szReceive)==true)
			{
				if(szReceive.IndexOf(">")!=-1)
				{
					// The reply is expected as '>' plus two address characters, then four hex
					// digits of start address from index 3, then the length code as hex from index
					// 7 to the end. A reply shorter than 7 characters throws here rather than
					// returning false.
					szData=szReceive.Substring(3,4);
					iFourDigits = System.Int32.Parse(szData,System.Globalization.NumberStyles.HexNumber);
					szData=szReceive.Substring(7);
					// The code is parsed as hex, while WriteModAddr sends it in decimal. For the
					// codes 0 to 7 used in this form, both give the same value.
					iLen = System.Int32.Parse(szData,System.Globalization.NumberStyles.HexNumber);
					return true;
				}
				else
					return false;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Sends '#', the address and "PD", and treats any reply that contains '&gt;' as success.
		/// </summary>
		private bool ConfirmModSetting()
		{
			string szSend="";
			string szReceive="";

			szSend="#"+m_iAddr.ToString("X02")+"PD\r";
			if(adamUDP.AdamTransaction(szSend,out szReceive)==true)
			{
				if(szReceive.IndexOf(">")!=-1)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// Returns the text after the first marker, so the marker followed by "5018+" yields
		/// "5018+". Names without the marker come back unchanged.
		/// </summary>
		private string ChangeUnknownNameForTree(string strName)
		{
			if(strName.IndexOf("ADAM-") != -1)
				return strName.Substring(strName.IndexOf("ADAM-") + "ADAM-".Length);
			return strName;
		}

		/// <summary>
		/// Places every module in 4X from register 1, in slot order. Digital slots take registers
		/// by packed width and analog slots take their channel width, so a digital width of 16
		/// followed by an analog width of 8 gives starts 00001 and 00002.
		/// </summary>
		private void Bt_Auto_4X_Click(object sender, System.EventArgs e)
		{
			int i=0;
			int iChipNum=4;
			int addr4x=1;
			string szS_Addr="";

			iChipNum=m_SlotNum;

			for(i=0;i<iChipNum;i++)
			{
				if(m_ModuleType[i]==1)
				{
					int iTemp=0;
					cb_RefType[i].SelectedIndex=1;
					cb_Len[i].Items.Clear();
					cb_Len[i].Items.Add("0");
					cb_Len[i].Items.Add("1");
					cb_Len[i].Items.Add("2");
					cb_Len[i].Items.Add("4");
					cb_Len[i].Items.Add("8");
					cb_Len[i].Items.Add("16");
					cb_Len[i].Items.Add("32");
					szS_Addr=addr4x.ToString("00000");
					// A digital module in 4X mode packs 16 channels per register, rounding up: 8
					// channels → 1 register, 32 → 2.
					iTemp = ((i_SlotWidth[i])/16)+((((i_SlotWidth[i]%16)>0)?1:0));
					addr4x+=iTemp;
					// Only counts 0 to 2 are expected; anything larger leaves the length selection
					// unchanged.
					if(iTemp==0)
						cb_Len[i].SelectedIndex=0;
					else if(iTemp==1)
						cb_Len[i].SelectedIndex=1;					
					else if(iTemp==2)
						cb_Len[i].SelectedIndex=2;
					Edt_SAddr[i].Text=szS_Addr;
					Edt_Head[i].Text="4X";
				}
				else if(m_ModuleType[i]==2)
				{
					cb_RefType[i].SelectedIndex=1;
					cb_Len[i].Items.Clear();
					cb_Len[i].Items.Add("0");
					cb_Len[i].Items.Add("1");
					cb_Len[i].Items.Add("2");
					cb_Len[i].Items.Add("4");
					cb_Len[i].Items.Add("8");
					cb_Len[i].Items.Add("16");
					cb_Len[i].Items.Add("32");
					szS_Addr=addr4x.ToString("00000");
					addr4x+=i_SlotWidth[i];
					// The analog widths map onto the 4X list in the same way as in Bt_Auto_Click.
					if(i_SlotWidth[i]==0)
						cb_Len[i].SelectedIndex=0;
					else if(i_SlotWidth[i]==4)
						cb_Len[i].SelectedIndex=3;
					else if(i_SlotWidth[i]==8)
						cb_Len[i].SelectedIndex=4;
					else if(i_SlotWidth[i]==16)
						cb_Len[i].SelectedIndex=5;
					else if(i_SlotWidth[i]==32)
						cb_Len[i].SelectedIndex=6;
					Edt_SAddr[i].Text=szS_Addr;
					Edt_Head[i].Text="4X";
				}
				else if(m_ModuleType[i]==0)
				{
					// Empty slots are reset to 0X with length 0 and start "0", as in
					// Bt_Auto_Click.
					cb_RefType[i].SelectedIndex=0;
					cb_Len[i].SelectedIndex=0;
					Edt_SAddr[i].Text="0";
					Edt_Head[i].Text=" ";
				}
			}
		}

		private void Edt_StartAd0_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Start address fields accept only digits, Backspace and Enter. Enter re-sorts the
			// addresses of later slots.
			if(e.KeyChar.CompareTo('0')>=0 && e.KeyChar.CompareTo('9')<=0)
			{
				// Handled=false lets the digit through to the box, and the box's MaxLength of 5
				// limits how many digits fit.
				e.Handled=false;
			}
			else if(e.KeyChar==8) //BackSpace
				e.Handled=false;
			else if(e.KeyChar==13) //Enter
			{
				int i;
				// Enter is passed through, and the re-sort reads the box's current text, which
				// already holds the typed digits.
				e.Handled=false;

				for(i=0;i<m_SlotNum;i++)
				{
					if(Edt_SAddr[i].Text=="N/A")
						return;
				}
				int tmpCh=int.Parse(((TextBox)sender).Tag.ToString()); //Get Tag
				ResortStartAddr(tmpCh);
			}
			else
				e.Handled=true;
		}
		/// <summary>
		/// Slot-indexed views of the designer controls, filled by the constructor; index n matches
		/// the rows whose controls carry Tag "n".
		/// </summary>
		private System.Windows.Forms.ComboBox[] cb_Len;
		private System.Windows.Forms.TextBox[] Edt_SAddr;
		private System.Windows.Forms.TextBox[] Edt_Head;
		private System.Windows.Forms.ComboBox[] cb_RefType;
		/// <summary>
		/// Module name boxes, written only by RefreshSlotInfo.
		/// </summary>
		private System.Windows.Forms.TextBox[] Edt_Module;
		private System.Windows.Forms.TextBox[] Edt_EAddr;
	}
}

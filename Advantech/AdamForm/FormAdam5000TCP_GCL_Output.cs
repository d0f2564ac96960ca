/*
 * Edits one output entry of an Adam5000TCP GCL rule in a modal dialog and writes the choices back
 * into the caller's rule array when OK is pressed. The constructor lists the local slots first and
 * then the remote IP table in one destination combo box, and Load calls RefreshConfiguration to
 * restore the stored output into the controls. Choosing a destination rebuilds the operation
 * types, an operation type rebuilds the target modules and ranges, and a target module rebuilds
 * the channels, so each SelectedIndex assignment cascades through these handlers in that order.
 * btnOK_Click validates the value through MappingProcess, then encodes the destination, type,
 * channel, range code, value and target module ID into the rule. For a remote message it also
 * writes the device description through UtClass, and the two Foundation methods convert between
 * module types and the numeric IDs stored in rules.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormAdam5000TCP_GCL_Output.
	/// </summary>
	public class FormAdam5000TCP_GCL_Output : System.Windows.Forms.Form
	{
		/// <summary>
		/// Entry for the slot, IP and module lists. ToString supplies the displayed name, and
		/// IsRemote tells IP entries from local slots.
		/// </summary>
		protected class ComboItem
		{
			/// <summary>
			/// For local entries this is the slot number and for remote entries the IP table row.
			/// Target-module entries carry 0 or 1 here, and the form never reads that value back.
			/// </summary>
			protected int				 SlotIdx;
			protected Adam5000Type Adam5000Type;
			protected string			 SlotName;
            /// <summary>
            /// On cbxIdxSlotOrIP items this flag chooses between the local and remote branches used
            /// throughout the form. Target-module entries set it too, but the form only reads
            /// IsRemote from destination items.
            /// </summary>
            protected bool blRemote;
            public ComboItem(int idx, string name, Adam5000Type adam5000Type, bool blRemote)
			{
                SlotIdx		= idx;
                Adam5000Type	= adam5000Type;
                SlotName	= name;
                this.blRemote = blRemote;
            } // ComboItem() 
			
			public int GetSlotIdx()
			{
                return SlotIdx;
			} // GetIdx()
			
			public Adam5000Type GetAdam5000Type()
			{
                return Adam5000Type;
			} // GetAdam5000Type()

            public bool IsRemote()
            {
                return blRemote;
            }
			/// <summary>
			/// The combo boxes show this text. Handlers also compare
			/// cbxTargetModule.SelectedItem.ToString() with "&lt;Not Assigned&gt;", so this name
			/// doubles as the marker for "no target module".
			/// </summary>
			public override string ToString()
			{
				return SlotName;
			} // ToString()
		}; // class ComboItem

		#region Windows Form Designer generated code
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.TextBox txtTag;
		private System.Windows.Forms.Label labTag;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gbxOp;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.Label labOpType;
		private System.Windows.Forms.Label labOpVal;
		private System.Windows.Forms.Label labChannel;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnIPTable;
		private System.Windows.Forms.ComboBox cbxOpType;
		private System.Windows.Forms.ComboBox cbxIdxSlotOrIP;
		private System.Windows.Forms.TextBox txtOpVal;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		private const int NUM_RULE = 16;						// Maximum number of Rule
		private const int NUM_RULE_DETAILS	= 3;					// Maximum number of DI slot channel = 3 (OUT pin)
		private const string STR_EMPTY_SLOT = "Empty";
		/// <summary>
		/// This is the position of the current device in adamList. RefreshConfiguration reads it to
		/// show the description, and btnOK_Click reads it to write the description back.
		/// </summary>
		private int m_iIndex;
		/// <summary>
		/// This is the caller's list, received by reference. When a RemoteMessage description write
		/// succeeds, btnOK_Click copies the new values into the entry at m_iIndex.
		/// </summary>
		private ArrayList   adamList;
		/// <summary>
		/// This holds the caller's array reference. btnOK_Click assigns into m_Rules[m_IdxRule], so
		/// the caller sees the edits without any separate result object.
		/// </summary>
		private Adam5000TCP_RuleClass[]	m_Rules;					// Adam5000TCP gcl rule list
		private Adam5000Type[]			m_Adam5000TypeList;			// Adam5000 module type in slot configuration
		private Adam5000Type				m_Adam5000Type;				// The destination module in the selected index in comboxbox
		private SlotDetail[]			m_SlotDetailList;			// The relevant detail information of Analog/Digital input/output/counter in the selected Index
		private int						m_IdxRule;					// 1st Index of the selected output channel
		private int						m_IdxOutput;				// 2nd Index of the selected output channel
		/// <summary>
		/// Each row needs at least four bytes, shown as a dotted address. The same array is passed
		/// to FormGCL_IPtable, and the destination list is rebuilt from it after that dialog
		/// returns OK.
		/// </summary>
		private byte[][]				m_byIPs;					// The ip address list
		private System.Windows.Forms.ComboBox cbxTargetModule;
		private System.Windows.Forms.ComboBox cbxTargetRange;
		private System.Windows.Forms.Label labDestination;
		private System.Windows.Forms.Label labMsg;
		private System.Windows.Forms.Label labTargetModule;
		private System.Windows.Forms.Label labTargetRange;
		private System.Windows.Forms.Button btnMapping;
		private System.Windows.Forms.TextBox txtMapping;
        private System.Windows.Forms.Button btnVerifyFw;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label labFalseAction;
		private System.Windows.Forms.TextBox txtFalseAction;
        /// <summary>
        /// Only element 2 is read in this form. It is the timeout for the description write in
        /// btnOK_Click.
        /// </summary>
        private int[] m_iTimeout;
		/// <summary>
		/// These five totals describe the selected slot's module.
		/// cbxIdxSlotOrIP_SelectedIndexChanged sets them, and RefreshConfiguration reads them to
		/// pick operation-type positions. Selecting an empty slot or a remote IP leaves their
		/// previous values unchanged.
		/// </summary>
		private int m_iAiTotal;
		private int m_iAoTotal;
		private int m_iDiTotal;
		private int m_iDoTotal;
		private int m_iCntTotal;
		private System.Windows.Forms.Label labSourceModule;
		private System.Windows.Forms.ComboBox cbxSourceModule;
		/// <summary>
		/// This holds the slot display names, indexed like m_Adam5000TypeList. They label the slot
		/// items and begin the tag text of local outputs.
		/// </summary>
		private String[] m_szSlotInfo;
		
		/// <summary>
		/// i_Rules and i_adamList are kept by reference and changed in place when OK is pressed.
		/// The destination and module lists are filled here, before Load runs RefreshConfiguration.
		/// </summary>
		public FormAdam5000TCP_GCL_Output(int i_IdxRule, int i_IdxOutput, ref Adam5000TCP_RuleClass[] i_Rules, 
										  Adam5000Type[] i_Adam5000TypeList, String [] i_szSlotInfo, SlotDetail[] i_SlotDetailList, 
										  byte[][] i_byIPs, int i_iIndex, ref ArrayList i_adamList, int [] i_iTimeout)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_IdxRule = i_IdxRule;
			m_IdxOutput = i_IdxOutput;
			// Only the array reference is stored, not a copy of the contents, so assignments made
			// later in btnOK_Click land in the caller's rules.
			m_Rules	= i_Rules;
			m_Adam5000TypeList	= i_Adam5000TypeList;
			m_szSlotInfo = i_szSlotInfo;
			m_SlotDetailList	= i_SlotDetailList;
			m_byIPs				= i_byIPs;
            this.adamList = i_adamList;
            this.m_iIndex = i_iIndex;
            this.m_iTimeout = i_iTimeout;
			//------------------------------------------------
			cbxIdxSlotOrIP.Items.Clear();
			cbxSourceModule.Items.Clear();
			// Every slot gets an item, empty or not, so an item's position equals its slot number.
			for (int i = 0; i < m_Adam5000TypeList.Length; i++)
			{
				if (m_Adam5000TypeList[i] != Adam5000Type.None)
				{
					// Both lists receive the same slot entries in the same order. Positions in
					// cbxSourceModule therefore equal slot numbers, which lets
					// cbxOpType_SelectedIndexChanged use byRemoteMsgSourceSlot directly as a
					// SelectedIndex.
					cbxIdxSlotOrIP.Items.Add(new ComboItem(i, m_szSlotInfo[i],m_Adam5000TypeList[i],false));
					cbxSourceModule.Items.Add(new ComboItem(i, m_szSlotInfo[i],m_Adam5000TypeList[i],false));
				}
				else
				{
					cbxIdxSlotOrIP.Items.Add(new ComboItem(i, "Empty(S"+i.ToString()+")", m_Adam5000TypeList[i],false));
					cbxSourceModule.Items.Add(new ComboItem(i, "Empty(S"+i.ToString()+")", m_Adam5000TypeList[i],false));
				}
			}	
			// The last row of m_byIPs is never listed, so a table of n rows offers n - 1 remote
			// destinations.
			for (int i = 0; i < m_byIPs.Length - 1; i++)
			{
                // The label counts from 1 and the stored index counts from 0, so row 0 appears as
                // "IP  1: a.b.c.d". Remote items use Adam5000Type.None because no module type is
                // known for them.
                cbxIdxSlotOrIP.Items.Add(new ComboItem(i, "IP  " + Convert.ToString(i+1) + ": " + string.Format("{0}.{1}.{2}.{3}", m_byIPs[i][0], m_byIPs[i][1], m_byIPs[i][2], m_byIPs[i][3]), Adam5000Type.None,true));
            }
			
			// These placeholder entries give the combo boxes a valid first item before any handler
			// runs. The SelectedIndexChanged handlers later clear and rebuild all three lists.
			cbxOpType.Items.Add(GCL_OutputType.NoOperation); 
			cbxTargetModule.Items.Add(new ComboItem(0, "<Not Assigned>", Adam5000Type.None,false));
			cbxTargetRange.Items.Add("<Not Assigned>");
		} // FormAdam5000TCP_GCL_Output()
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		} // Dispose()
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam5000TCP_GCL_Output));
            this.btnOK = new System.Windows.Forms.Button();
            this.panelTag = new System.Windows.Forms.Panel();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.labTag = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labDestination = new System.Windows.Forms.Label();
            this.gbxOp = new System.Windows.Forms.GroupBox();
            this.cbxSourceModule = new System.Windows.Forms.ComboBox();
            this.txtFalseAction = new System.Windows.Forms.TextBox();
            this.txtOpVal = new System.Windows.Forms.TextBox();
            this.btnMapping = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.labOpVal = new System.Windows.Forms.Label();
            this.labChannel = new System.Windows.Forms.Label();
            this.labMsg = new System.Windows.Forms.Label();
            this.cbxTargetModule = new System.Windows.Forms.ComboBox();
            this.labTargetModule = new System.Windows.Forms.Label();
            this.cbxTargetRange = new System.Windows.Forms.ComboBox();
            this.labTargetRange = new System.Windows.Forms.Label();
            this.txtMapping = new System.Windows.Forms.TextBox();
            this.labFalseAction = new System.Windows.Forms.Label();
            this.labSourceModule = new System.Windows.Forms.Label();
            this.cbxOpType = new System.Windows.Forms.ComboBox();
            this.labOpType = new System.Windows.Forms.Label();
            this.cbxIdxSlotOrIP = new System.Windows.Forms.ComboBox();
            this.btnIPTable = new System.Windows.Forms.Button();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnVerifyFw = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.panelTag.SuspendLayout();
            this.gbxOp.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(162, 489);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(63, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelTag
            // 
            this.panelTag.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTag.Controls.Add(this.txtTag);
            this.panelTag.Controls.Add(this.labTag);
            this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTag.Location = new System.Drawing.Point(0, 0);
            this.panelTag.Name = "panelTag";
            this.panelTag.Size = new System.Drawing.Size(312, 41);
            this.panelTag.TabIndex = 8;
            // 
            // txtTag
            // 
            this.txtTag.Location = new System.Drawing.Point(49, 5);
            this.txtTag.Name = "txtTag";
            this.txtTag.ReadOnly = true;
            this.txtTag.Size = new System.Drawing.Size(250, 20);
            this.txtTag.TabIndex = 0;
            // 
            // labTag
            // 
            this.labTag.Location = new System.Drawing.Point(4, 6);
            this.labTag.Name = "labTag";
            this.labTag.Size = new System.Drawing.Size(43, 22);
            this.labTag.TabIndex = 0;
            this.labTag.Text = "Tag:";
            this.labTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(232, 489);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            // 
            // labDestination
            // 
            this.labDestination.Location = new System.Drawing.Point(7, 46);
            this.labDestination.Name = "labDestination";
            this.labDestination.Size = new System.Drawing.Size(91, 31);
            this.labDestination.TabIndex = 0;
            this.labDestination.Text = "Destination:";
            this.labDestination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxOp
            // 
            this.gbxOp.Controls.Add(this.cbxSourceModule);
            this.gbxOp.Controls.Add(this.txtFalseAction);
            this.gbxOp.Controls.Add(this.txtOpVal);
            this.gbxOp.Controls.Add(this.btnMapping);
            this.gbxOp.Controls.Add(this.label3);
            this.gbxOp.Controls.Add(this.txtDescription);
            this.gbxOp.Controls.Add(this.cbxChannel);
            this.gbxOp.Controls.Add(this.labOpVal);
            this.gbxOp.Controls.Add(this.labChannel);
            this.gbxOp.Controls.Add(this.labMsg);
            this.gbxOp.Controls.Add(this.cbxTargetModule);
            this.gbxOp.Controls.Add(this.labTargetModule);
            this.gbxOp.Controls.Add(this.cbxTargetRange);
            this.gbxOp.Controls.Add(this.labTargetRange);
            this.gbxOp.Controls.Add(this.txtMapping);
            this.gbxOp.Controls.Add(this.labFalseAction);
            this.gbxOp.Controls.Add(this.labSourceModule);
            this.gbxOp.Location = new System.Drawing.Point(7, 170);
            this.gbxOp.Name = "gbxOp";
            this.gbxOp.Size = new System.Drawing.Size(291, 312);
            this.gbxOp.TabIndex = 14;
            this.gbxOp.TabStop = false;
            this.gbxOp.Text = "Operation";
            // 
            // cbxSourceModule
            // 
            this.cbxSourceModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSourceModule.Location = new System.Drawing.Point(94, 281);
            this.cbxSourceModule.Name = "cbxSourceModule";
            this.cbxSourceModule.Size = new System.Drawing.Size(179, 22);
            this.cbxSourceModule.TabIndex = 13;
            this.cbxSourceModule.Visible = false;
            // 
            // txtFalseAction
            // 
            this.txtFalseAction.Location = new System.Drawing.Point(94, 91);
            this.txtFalseAction.Name = "txtFalseAction";
            this.txtFalseAction.ReadOnly = true;
            this.txtFalseAction.Size = new System.Drawing.Size(179, 20);
            this.txtFalseAction.TabIndex = 8;
            // 
            // txtOpVal
            // 
            this.txtOpVal.Location = new System.Drawing.Point(94, 153);
            this.txtOpVal.MaxLength = 5;
            this.txtOpVal.Name = "txtOpVal";
            this.txtOpVal.Size = new System.Drawing.Size(179, 20);
            this.txtOpVal.TabIndex = 10;
            this.txtOpVal.Text = "0";
            this.txtOpVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btnMapping
            // 
            this.btnMapping.Location = new System.Drawing.Point(162, 153);
            this.btnMapping.Name = "btnMapping";
            this.btnMapping.Size = new System.Drawing.Size(56, 22);
            this.btnMapping.TabIndex = 6;
            this.btnMapping.Text = "Map >>";
            this.btnMapping.Visible = false;
            this.btnMapping.Click += new System.EventHandler(this.btnMapping_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(93, 251);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(169, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "(Device Description)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(93, 190);
            this.txtDescription.MaxLength = 128;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(179, 56);
            this.txtDescription.TabIndex = 11;
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(94, 123);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(179, 22);
            this.cbxChannel.TabIndex = 9;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // labOpVal
            // 
            this.labOpVal.Location = new System.Drawing.Point(9, 149);
            this.labOpVal.Name = "labOpVal";
            this.labOpVal.Size = new System.Drawing.Size(205, 31);
            this.labOpVal.TabIndex = 0;
            this.labOpVal.Text = "Value:";
            this.labOpVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labChannel
            // 
            this.labChannel.Location = new System.Drawing.Point(9, 118);
            this.labChannel.Name = "labChannel";
            this.labChannel.Size = new System.Drawing.Size(205, 31);
            this.labChannel.TabIndex = 0;
            this.labChannel.Text = "Channel:";
            this.labChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMsg
            // 
            this.labMsg.Location = new System.Drawing.Point(9, 180);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(205, 31);
            this.labMsg.TabIndex = 0;
            this.labMsg.Text = "Message:";
            this.labMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxTargetModule
            // 
            this.cbxTargetModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTargetModule.Location = new System.Drawing.Point(94, 31);
            this.cbxTargetModule.Name = "cbxTargetModule";
            this.cbxTargetModule.Size = new System.Drawing.Size(179, 22);
            this.cbxTargetModule.TabIndex = 6;
            this.cbxTargetModule.SelectedIndexChanged += new System.EventHandler(this.cbxTargetModule_SelectedIndexChanged);
            // 
            // labTargetModule
            // 
            this.labTargetModule.Location = new System.Drawing.Point(9, 25);
            this.labTargetModule.Name = "labTargetModule";
            this.labTargetModule.Size = new System.Drawing.Size(205, 31);
            this.labTargetModule.TabIndex = 0;
            this.labTargetModule.Text = "Target module:";
            this.labTargetModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxTargetRange
            // 
            this.cbxTargetRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTargetRange.Location = new System.Drawing.Point(94, 61);
            this.cbxTargetRange.Name = "cbxTargetRange";
            this.cbxTargetRange.Size = new System.Drawing.Size(179, 22);
            this.cbxTargetRange.TabIndex = 7;
            this.cbxTargetRange.SelectedIndexChanged += new System.EventHandler(this.cbxTargetRange_SelectedIndexChanged);
            // 
            // labTargetRange
            // 
            this.labTargetRange.Location = new System.Drawing.Point(9, 56);
            this.labTargetRange.Name = "labTargetRange";
            this.labTargetRange.Size = new System.Drawing.Size(205, 31);
            this.labTargetRange.TabIndex = 0;
            this.labTargetRange.Text = "Target range:";
            this.labTargetRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMapping
            // 
            this.txtMapping.Location = new System.Drawing.Point(224, 153);
            this.txtMapping.Name = "txtMapping";
            this.txtMapping.ReadOnly = true;
            this.txtMapping.Size = new System.Drawing.Size(47, 20);
            this.txtMapping.TabIndex = 5;
            this.txtMapping.Visible = false;
            // 
            // labFalseAction
            // 
            this.labFalseAction.Location = new System.Drawing.Point(9, 87);
            this.labFalseAction.Name = "labFalseAction";
            this.labFalseAction.Size = new System.Drawing.Size(205, 31);
            this.labFalseAction.TabIndex = 0;
            this.labFalseAction.Text = "Action:";
            this.labFalseAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSourceModule
            // 
            this.labSourceModule.Location = new System.Drawing.Point(9, 275);
            this.labSourceModule.Name = "labSourceModule";
            this.labSourceModule.Size = new System.Drawing.Size(205, 31);
            this.labSourceModule.TabIndex = 12;
            this.labSourceModule.Text = "Source module:";
            this.labSourceModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labSourceModule.Visible = false;
            // 
            // cbxOpType
            // 
            this.cbxOpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOpType.Location = new System.Drawing.Point(103, 78);
            this.cbxOpType.Name = "cbxOpType";
            this.cbxOpType.Size = new System.Drawing.Size(195, 22);
            this.cbxOpType.TabIndex = 3;
            this.cbxOpType.SelectedIndexChanged += new System.EventHandler(this.cbxOpType_SelectedIndexChanged);
            // 
            // labOpType
            // 
            this.labOpType.Location = new System.Drawing.Point(7, 72);
            this.labOpType.Name = "labOpType";
            this.labOpType.Size = new System.Drawing.Size(91, 31);
            this.labOpType.TabIndex = 0;
            this.labOpType.Text = "Operation Type:";
            this.labOpType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxIdxSlotOrIP
            // 
            this.cbxIdxSlotOrIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIdxSlotOrIP.Location = new System.Drawing.Point(104, 51);
            this.cbxIdxSlotOrIP.Name = "cbxIdxSlotOrIP";
            this.cbxIdxSlotOrIP.Size = new System.Drawing.Size(126, 22);
            this.cbxIdxSlotOrIP.TabIndex = 1;
            this.cbxIdxSlotOrIP.SelectedIndexChanged += new System.EventHandler(this.cbxIdxSlotOrIP_SelectedIndexChanged);
            // 
            // btnIPTable
            // 
            this.btnIPTable.Location = new System.Drawing.Point(246, 51);
            this.btnIPTable.Name = "btnIPTable";
            this.btnIPTable.Size = new System.Drawing.Size(53, 20);
            this.btnIPTable.TabIndex = 2;
            this.btnIPTable.Text = "IP table";
            this.btnIPTable.Click += new System.EventHandler(this.btnIPTable_Click);
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(9, 107);
            this.txtNote.MaxLength=200;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ReadOnly = true;
            this.txtNote.Size = new System.Drawing.Size(289, 31);
            this.txtNote.TabIndex = 4;
            this.txtNote.Text = "Note: \r\nYou can verify the destination device if it supports GCL .";
            // 
            // btnVerifyFw
            // 
            this.btnVerifyFw.Location = new System.Drawing.Point(235, 145);
            this.btnVerifyFw.Name = "btnVerifyFw";
            this.btnVerifyFw.Size = new System.Drawing.Size(63, 23);
            this.btnVerifyFw.TabIndex = 5;
            this.btnVerifyFw.Text = "Verify";
            this.btnVerifyFw.Click += new System.EventHandler(this.btnVerifyFw_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 489);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(63, 23);
            this.btnRefresh.TabIndex = 12;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FormAdam5000TCP_GCL_Output
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(312, 520);
            this.Controls.Add(this.btnIPTable);
            this.Controls.Add(this.cbxIdxSlotOrIP);
            this.Controls.Add(this.gbxOp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelTag);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labDestination);
            this.Controls.Add(this.cbxOpType);
            this.Controls.Add(this.labOpType);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.btnVerifyFw);
            this.Controls.Add(this.btnRefresh);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdam5000TCP_GCL_Output";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GCL Output Properties";
            this.Load += new System.EventHandler(this.FormAdam5000TCP_GCL_Output_Load);
            this.panelTag.ResumeLayout(false);
            this.panelTag.PerformLayout();
            this.gbxOp.ResumeLayout(false);
            this.gbxOp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        } // InitializeComponent()
		#endregion
		
		#region	Foundation
		/// <summary>
		/// Maps a module type to the numeric ID stored with the rule. Types not listed, including
		/// None, give 65535.
		/// </summary>
		protected uint GetAdam5000ModuleID(Adam5000Type a5type)
		{ 
			// Each listed type gets a fixed ID. I5051, I5052 and I5053 are not listed here, so
			// they fall to the last branch and give 65535, even though GetAdam5000Type can read
			// their IDs.
			uint uiConvertModule;
			if(a5type == Adam5000Type.I5013)
			{
				uiConvertModule = 4864;
			}
			else if(a5type == Adam5000Type.I5017)
			{
				uiConvertModule = 5888;
			}
			else if (a5type == Adam5000Type.I5017_G)
			{
				uiConvertModule = 14152;
			}
			else if (a5type == Adam5000Type.I5017Z)
			{
				uiConvertModule = 14160;
			}
			else if (a5type == Adam5000Type.I5017HC)
			{
				uiConvertModule = 14165;
			}
			else if(a5type == Adam5000Type.I5018)
			{
				uiConvertModule = 6144;
			}
			else if (a5type == Adam5000Type.I5018_G)
			{
				uiConvertModule = 14416;
			}
			else if (a5type == Adam5000Type.I5024)
			{
				uiConvertModule = 9216;
			}
            else if (a5type == Adam5000Type.I5055)
            {
                uiConvertModule = 21760;
            }
			else if (a5type == Adam5000Type.I5056)
			{
				uiConvertModule = 22016;
			}
			else if (a5type == Adam5000Type.I5060)
			{
				uiConvertModule = 24576;
			}
			else if(a5type == Adam5000Type.I5069)
			{
				uiConvertModule = 26880;
			}
			else if(a5type == Adam5000Type.I5080)
			{
				uiConvertModule = 32768;
			}
			else if(a5type == Adam5000Type.None)
			{
				uiConvertModule = 65535;
			}
			else
			{
				uiConvertModule = 65535;
			}
			return uiConvertModule;
		} // GetAdam5000ModuleID
		
		/// <summary>
		/// Reverse of GetAdam5000ModuleID. It also knows I5051, I5052 and I5053, and it maps
		/// unknown IDs to None.
		/// </summary>
		protected Adam5000Type GetAdam5000Type(uint i_uiA5TypeModuleID)
		{
			// For every type that both methods share, the IDs are identical, so a save followed by
			// a reload returns the same type. For example, 26880 maps back to I5069 and 14160 back
			// to I5017Z.
			Adam5000Type convertType;
			if(i_uiA5TypeModuleID == 4864)
			{	
				convertType = Adam5000Type.I5013;
			}
			else if(i_uiA5TypeModuleID == 5888)
			{
				convertType = Adam5000Type.I5017;
			}
			else if (i_uiA5TypeModuleID == 14152)
			{
				convertType = Adam5000Type.I5017_G;
			}
			else if (i_uiA5TypeModuleID == 14160)
			{
				convertType = Adam5000Type.I5017Z;
			}
			else if (i_uiA5TypeModuleID == 14165)
			{
				convertType = Adam5000Type.I5017HC;
			}
			else if(i_uiA5TypeModuleID == 6144)
			{
				convertType = Adam5000Type.I5018;
			}
			else if (i_uiA5TypeModuleID == 14416)
			{
				convertType = Adam5000Type.I5018_G;
			}
			else if (i_uiA5TypeModuleID == 9216)
			{
				convertType = Adam5000Type.I5024;
			}
			else if (i_uiA5TypeModuleID == 20736)
			{
				convertType = Adam5000Type.I5051;
			}
			else if (i_uiA5TypeModuleID == 20992)
			{
				convertType = Adam5000Type.I5052;
			}
			else if (i_uiA5TypeModuleID == 21248)
			{
				convertType = Adam5000Type.I5053;
			}
			else if (i_uiA5TypeModuleID == 21760)
			{
				convertType = Adam5000Type.I5055;
			}
			else if (i_uiA5TypeModuleID == 22016)
			{
				convertType = Adam5000Type.I5056;
			}
			else if (i_uiA5TypeModuleID == 24576)
			{
				convertType = Adam5000Type.I5060;
			}
			else if (i_uiA5TypeModuleID == 26880)
			{
				convertType = Adam5000Type.I5069;
			}
			else if (i_uiA5TypeModuleID == 32768)
			{
				convertType = Adam5000Type.I5080;
			}
			else if (i_uiA5TypeModuleID == 65535)
			{
				convertType = Adam5000Type.None;
			}
			else
			{
				convertType = Adam5000Type.None;
			}
			return convertType;
		} // GetAdam5000Type
		#endregion
		
		#region Event Process
		private void FormAdam5000TCP_GCL_Output_Load(object sender, System.EventArgs e)
		{	
			// This runs after the constructor has filled the destination list, which
			// RefreshConfiguration needs before it can assign positions in it.
			RefreshConfiguration();
		} // FormAdam5000TCP_GCL_Output_Load
		#endregion

		#region Button Event
		/// <summary>
		/// Checks a stored output against the channel counts of its local slot. Remote outputs
		/// (byIdxIP other than 15) and NoOperation (type 0) always pass.
		/// </summary>
		private bool CheckOutputRuleConfig(int i_RuleIndex, int i_RuleDetailIndex)
		{
			// The result starts as true. Operation types other than 1, 2, 6, 7 and 8, and every
			// remote output, therefore pass without any channel test.
			bool blResult = true;
			Adam5000Type AdamType= Adam5000Type.None;
			RuleDetailsClass ruleDetails;
					
			Adam5000TCP_RuleClass rule = m_Rules[i_RuleIndex];
			// byOutputSlot indexes m_SlotDetailList directly, so it must be below that array's
			// length.
			int iOutputSlot	= rule.byOutputSlot[i_RuleDetailIndex];
			
			//Only check the configuration of output on-board
			
				AdamType = m_SlotDetailList[iOutputSlot].GetAdam5000Type();
				// These totals come from the stored slot detail, not from the m_i*Total fields.
				// The check therefore gives the same answer whichever slot is currently selected
				// in the combo box.
				int iAi	= m_SlotDetailList[iOutputSlot].Ai_Total;
				int iAo	= m_SlotDetailList[iOutputSlot].Ao_Total;
				int iDi	= m_SlotDetailList[iOutputSlot].Di_Total;
				int iDo	= m_SlotDetailList[iOutputSlot].Do_Total;
				int iCnt = m_SlotDetailList[iOutputSlot].Cnt_Total;
				ruleDetails = rule.ruleDetails[i_RuleDetailIndex]; // the Module of linked slot selected
				int iOutType = rule.byOutputType[i_RuleDetailIndex];
				// iOutputMbAddr holds the channel position that btnOK_Click saved from
				// cbxChannel.SelectedIndex. The cast keeps only its low byte, so a position of 256
				// would compare as 0.
				byte byOutChannel = (byte)rule.iOutputMbAddr[i_RuleDetailIndex];
				if((ruleDetails.byIdxIP == 15) && (iOutType != 0))
				{
					if( iOutType == 2) //AO
					{ 
						// A channel equal to the total still passes. Only a larger channel or a
						// module with no such channels fails.
						if((iAo <= 0) || (iAo < byOutChannel))
						{
							blResult = false;
						}
					}
					else if( iOutType == 1) //DO
					{ 
						// For example, a slot with 8 DO channels accepts stored channels 0 through
						// 8 and rejects 9. A slot with 0 DO channels rejects every channel.
						if( (iDo <= 0) || (iDo < byOutChannel))
						{
							blResult = false;
						}
					}
					else if( iOutType == 6) //Timer
					{ 
						// Timer and AuxFlag do not depend on channel counts. They only need a
						// module present in the slot.
						if(AdamType == Adam5000Type.None)
						{
							blResult = false;
						}
					}
					else if( iOutType == 7) //AuxFlag
					{ 
						if(AdamType == Adam5000Type.None)
						{
							blResult = false;
						}
					}
					else if( iOutType == 8) //Counter
					{ 
						// Counter outputs are tested like DO and AO, but against Cnt_Total, the
						// slot's counter channel count.
						if((iCnt <= 0) || (iCnt < byOutChannel))
						{
							blResult = false;
						}
					}
				}
				else
				{
					blResult = true;
				}
			return blResult;
		}

		/// <summary>
		/// Restores the stored rule into the controls. The order matters because each SelectedIndex
		/// assignment raises a handler that rebuilds the next combo box's items. Errors are shown,
		/// not rethrown.
		/// </summary>
		private void RefreshConfiguration()
		{
			try
			{					
				//you must set the combobox value by yourself, because they have been set all.
				bool bValue  = false;
				RuleDetailsClass ruleDetails;
				// These reads throw when m_IdxRule or m_IdxOutput is outside the rule arrays. The
				// catch at the end then shows the message and leaves the controls as the cascade
				// had set them so far.
				ruleDetails = m_Rules[m_IdxRule].ruleDetails[m_IdxOutput];
				int iType = m_Rules[m_IdxRule].byOutputType[m_IdxOutput];
				// This is the stored channel position. It is applied later as
				// cbxChannel.SelectedIndex, after the operation type has built the channel list.
				byte val = (byte)m_Rules[m_IdxRule].iOutputMbAddr[m_IdxOutput];
				// When the stored output fails the check, the dialog shows NoOperation, channel 0
				// and the first range instead of the stored values.
				bValue = CheckOutputRuleConfig(m_IdxRule, m_IdxOutput);
				
				// byIdxIP 15 means a local slot. The slot number is then in byOutputSlot, and that
				// is also the item position, because slot items are added first and in slot order.
				if (ruleDetails.byIdxIP == 15)
				{
					byte byOutputSlot = m_Rules[m_IdxRule].byOutputSlot[m_IdxOutput];
					// Setting SelectedIndex raises cbxIdxSlotOrIP_SelectedIndexChanged. That
					// handler rebuilds cbxOpType and the channel totals, so it must run before
					// cbxOpType.SelectedIndex is set below.
					cbxIdxSlotOrIP.SelectedIndex = byOutputSlot;
					// The tag numbers the rule and output from 1. For example, rule 0 and output 2
					// give "<slot name>.Rule1.Output3".
					txtTag.Text = m_szSlotInfo[byOutputSlot] + ".Rule" + Convert.ToString(m_IdxRule+1) + ".Output" + Convert.ToString(m_IdxOutput+1);
				}
				else
				{
					//ip range offset 8
					cbxIdxSlotOrIP.SelectedIndex = ruleDetails.byIdxIP + 8;
					// The offset of 8 equals the number of slot items only when m_Adam5000TypeList
					// has eight entries. A remote tag has no slot name, so it shows just the rule
					// and output numbers.
					txtTag.Text = "Rule" + Convert.ToString(m_IdxRule+1) + ".Output" + Convert.ToString(m_IdxOutput+1);
				}
				
				// The positions chosen below must follow the build order in
				// cbxIdxSlotOrIP_SelectedIndexChanged: NoOperation, DO if any, AO if any, Timer,
				// AuxFlag, Counter if any. A module with DO and no AO puts Timer at index 2.
				if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false)
				{
					if (bValue) 
					{
						// Each block handles one mix of channel counts. The m_i*Total fields were
						// filled by the slot selection event that just ran. When no block matches,
						// the selection set by that event stays.
						if(m_iDiTotal>0 && m_iDoTotal<=0 &&  m_iAiTotal<=0 && m_iAoTotal <=0)
						{
							if(iType == 0)
							{
								cbxOpType.SelectedIndex = 0;
							}
							else if(iType == 6)
							{
								cbxOpType.SelectedIndex = 1;
							}
							else if(iType == 7)
							{
								cbxOpType.SelectedIndex = 2;
							}
						}
						// With DO only, the list is NoOperation, DO, Timer, AuxFlag. Types 1, 6
						// and 7 therefore sit at positions 1, 2 and 3.
						if(m_iDiTotal<=0 && m_iDoTotal>0 &&  m_iAiTotal<=0 && m_iAoTotal <=0)
						{
							if(iType == 0)
							{
								cbxOpType.SelectedIndex = 0;
							}
							else if(iType == 1)
							{
								cbxOpType.SelectedIndex = 1;
							}
							else if(iType == 6)
							{
								cbxOpType.SelectedIndex = 2;
							}
							else if(iType == 7)
							{
								cbxOpType.SelectedIndex = 3;
							}
						}

						// DI channels add no operation type, so DI together with DO builds the
						// same list and positions as DO alone.
						if(m_iDiTotal>0 && m_iDoTotal>0 &&  m_iAiTotal<=0 && m_iAoTotal <=0)
						{
							if(iType == 0)
							{
								cbxOpType.SelectedIndex = 0;
							}
							else if(iType == 1)
							{
								cbxOpType.SelectedIndex = 1;
							}
							else if(iType == 6)
							{
								cbxOpType.SelectedIndex = 2;
							}
							else if(iType == 7)
							{
								cbxOpType.SelectedIndex = 3;
							}
						}
						// AI channels add no entry either. With AI only, Timer and AuxFlag sit at
						// positions 1 and 2, straight after NoOperation.
						if(m_iDiTotal<=0 && m_iDoTotal<=0 &&  m_iAiTotal> 0 && m_iAoTotal <=0)
						{
							if(iType == 0)
							{
								cbxOpType.SelectedIndex = 0;
							}
							else if(iType == 6)
							{
								cbxOpType.SelectedIndex = 1;
							}
							else if(iType == 7)
							{
								cbxOpType.SelectedIndex = 2;
							}
						}
						// With AO only, the list is NoOperation, AO, Timer, AuxFlag, so the stored
						// type 2 is restored at position 1.
						if(m_iDiTotal<=0 && m_iDoTotal<=0 &&  m_iAiTotal<=0 && m_iAoTotal >0)
						{
							if(iType == 0)
							{
								cbxOpType.SelectedIndex = 0;
							}
							else if(iType == 2)
							{
								cbxOpType.SelectedIndex = 1;
							}
							else if(iType == 6)
							{
								cbxOpType.SelectedIndex = 2;
							}
							else if(iType == 7)
							{
								cbxOpType.SelectedIndex = 3;
							}
						}

						// DO combined with AI behaves like DO alone, because AI contributes no
						// operation type to the list.
						if(m_iDiTotal<=0 && m_iDoTotal>0 &&  m_iAiTotal> 0 && m_iAoTotal <=0)
						{
							if(iType == 0)
							{
								cbxOpType.SelectedIndex = 0;
							}
							else if(iType == 1)
							{
								cbxOpType.SelectedIndex = 1;
							}
							else if(iType == 6)
							{
								cbxOpType.SelectedIndex = 2;
							}
							else if(iType == 7)
							{
								cbxOpType.SelectedIndex = 3;
							}
						}
						// DI combined with AO behaves like AO alone, so the AO positions apply.
						if(m_iDiTotal>0 && m_iDoTotal<=0 &&  m_iAiTotal<=0 && m_iAoTotal >0)
						{
							if(iType == 0)
							{
								cbxOpType.SelectedIndex = 0;
							}
							else if(iType == 2)
							{
								cbxOpType.SelectedIndex = 1;
							}
							else if(iType == 6)
							{
								cbxOpType.SelectedIndex = 2;
							}
							else if(iType== 7)
							{
								cbxOpType.SelectedIndex = 3;
							}
						}
						// With only counters, the list is NoOperation, Timer, AuxFlag, Counter, so
						// type 8 is restored at position 3.
						if(m_iDiTotal<=0 && m_iDoTotal<=0 &&  m_iAiTotal<=0 && m_iAoTotal <=0 && m_iCntTotal >0)
						{
							if(iType == 0)
							{
								cbxOpType.SelectedIndex = 0;
							}
							else if(iType == 6)
							{
								cbxOpType.SelectedIndex = 1;
							}
							else if(iType == 7)
							{
								cbxOpType.SelectedIndex = 2;
							}
							else if(iType == 8)
							{
								cbxOpType.SelectedIndex = 3;
							}
						}					}
					else
					{
						//Should be NoOperation	
						cbxOpType.SelectedIndex = 0;
					}
				}
				else
				{
					// The remote list holds only NoOperation and RemoteMessage, so type 5 sits at
					// position 1.
					if (bValue) 
					{
						// Any other stored type leaves NoOperation selected, which the destination
						// handler had already chosen.
						if(iType == 0)
						{
							cbxOpType.SelectedIndex = 0;
						}
						else if(iType == 5)
						{
							cbxOpType.SelectedIndex = 1;
						}
					}
					else
					{
						//Should be NoOperation	
						cbxOpType.SelectedIndex = 0;
					}
					
				}
				// byTargetID holds the module ID high byte first, so the two bytes are swapped
				// before the little-endian read. For example, byTargetID {36, 0} gives 0x2400 =
				// 9216, the ID that GetAdam5000ModuleID returns for I5024.
				uint uiLib = BitConverter.ToUInt16(new byte[2]{ruleDetails.byTargetID[1],ruleDetails.byTargetID[0]},0);
				// For AO, only an I5024 target is restored, and only when the check passed. Any
				// other ID resets the target to "<Not Assigned>" with a single placeholder range.
				if	(iType == 2)
				{
					if((uiLib == 9216) &&(bValue != false)) 
					{
						// Position 1 is the second entry built by the AO branch of
						// cbxOpType_SelectedIndexChanged. If this changes the selection,
						// cbxTargetModule_SelectedIndexChanged runs and rebuilds the I5024 range
						// list before the range is chosen.
						cbxTargetModule.SelectedIndex = 1;
						if (ruleDetails.byIdxIP != 15)
						{		
							// Only remote destinations restore the range from storage. For a local
							// slot the range list is disabled, and cbxChannel_SelectedIndexChanged
							// picks the range from the slot's configured analog range when the
							// channel selection changes.
							cbxTargetRange.SelectedIndex = AnalogOutput.GetRangeIndex(Adam5000Type.I5024, ruleDetails.byTargetRange[1]);
						}
					}
					else
					{
						cbxTargetModule.SelectedIndex = 0;
						cbxTargetRange.Items.Clear();
						cbxTargetRange.Items.Add("<Not Assigned>");
						cbxTargetRange.SelectedIndex = 0;
					}
				}
				else if((iType == 1) || (iType == 3) || (iType == 4) || (iType == 6) || (iType == 7) || (iType == 8))
				{
					// Target modules are restored only for remote destinations. Local slots keep
					// whatever selection the operation-type handler made.
					if (ruleDetails.byIdxIP != 15)
					{
						if(iType == 1 || iType == 4) //DO
						{
							if(uiLib == 22016)
							{
								cbxTargetModule.SelectedIndex = 1;
							}
							else if(uiLib == 26880)
							{
								cbxTargetModule.SelectedIndex = 2;
							}
							else
							{
								cbxTargetModule.SelectedIndex = 0;
							}
						}
						else if(iType == 3) //DI Counter
						{
							// Position 1 is I5051, the first module after "<Not Assigned>" in the
							// remote DI_Counter target list.
							if(uiLib == 20736)
							{
								cbxTargetModule.SelectedIndex = 1;
							}
							else
							{
								cbxTargetModule.SelectedIndex = 0;
							}
						}
						else if(iType == 8) //Counter
						{
							if(uiLib == 20736)
							{
								cbxTargetModule.SelectedIndex = 1;
							}
							else if (uiLib == 22016)
							{
								cbxTargetModule.SelectedIndex = 2;
							}
							else if (uiLib == 26880)
							{
								cbxTargetModule.SelectedIndex = 3;
							}
							else
							{
								cbxTargetModule.SelectedIndex = 0;
							}
						}
							
						else
						{	
							if(uiLib == 20736)
							{
								cbxTargetModule.SelectedIndex = 1;
							}
							else if(uiLib == 22016)
							{
								cbxTargetModule.SelectedIndex = 2;
							}
							else if(uiLib == 26880)
							{
								cbxTargetModule.SelectedIndex = 3;
							}
							else
							{
								cbxTargetModule.SelectedIndex = 0;
							}
						}
					}
					// When the check failed, the target and range fall back to their first entries
					// instead of the stored codes.
					if (bValue)
					{
						if(iType == 1) 
						{
							// Range code 2 maps to list position 1 (False, Stop or OFF-Delay).
							// Other codes fall back to position 0.
							if(ruleDetails.byTargetRange[1] == 2)
							{
								cbxTargetRange.SelectedIndex = 1;
							}
							else
							{
								cbxTargetRange.SelectedIndex = 0;
							}
						}	
						else if(iType == 3)
						{
							// Codes 2 and 10 are the Stop and Reset codes that btnOK_Click writes.
							// In the list Start, Stop, Reset they sit at positions 1 and 2.
							if(ruleDetails.byTargetRange[1] == 2)
							{
								cbxTargetRange.SelectedIndex = 1;
							}
							else if(ruleDetails.byTargetRange[1] == 10)
							{
								cbxTargetRange.SelectedIndex = 2;
							}
							else
							{
								cbxTargetRange.SelectedIndex = 0;
							}
						}
						else if(iType == 8)
						{
							// Counter reuses the DI_Counter rule: code 2 selects position 1 and
							// code 10 selects position 2.
							if(ruleDetails.byTargetRange[1] == 2)
							{
								cbxTargetRange.SelectedIndex = 1;
							}
							else if(ruleDetails.byTargetRange[1] == 10)
							{
								cbxTargetRange.SelectedIndex = 2;
							}
							else
							{
								cbxTargetRange.SelectedIndex = 0;
							}
						}
						else if(iType == 6) //Timer
						{
							// Code 2 is what btnOK_Click writes for OFF-Delay, the second Timer
							// entry.
							if(ruleDetails.byTargetRange[1] == 2)
							{
								cbxTargetRange.SelectedIndex = 1;
							}
							else
							{
								cbxTargetRange.SelectedIndex = 0;
							}
						}
						else if(iType == 7) //AuxFlag
						{
							// Code 2 is what btnOK_Click writes for False, the second AuxFlag
							// entry.
							if(ruleDetails.byTargetRange[1] == 2)
							{
								cbxTargetRange.SelectedIndex = 1;
							}
							else
							{
								cbxTargetRange.SelectedIndex = 0;
							}
						}
						else if(iType == 4) //DO-pulse
						{
							// For DO_Pulse, code 2 is Stop (position 1) and code 3 is "Num of
							// pulse" (position 2), matching the codes btnOK_Click writes.
							if(ruleDetails.byTargetRange[1] == 2)
							{
								cbxTargetRange.SelectedIndex = 1;
							}
							else if(ruleDetails.byTargetRange[1] == 3)
							{
								cbxTargetRange.SelectedIndex = 2;
							}
							else
							{
								cbxTargetRange.SelectedIndex = 0;
							}
						}
					}
					else
					{
						cbxTargetModule.SelectedIndex = 0;
						cbxTargetRange.SelectedIndex = 0;
					}
				}
				else
				{
					cbxTargetModule.SelectedIndex = 0;
					cbxTargetRange.SelectedIndex = 0;
				}	
					
				if (bValue)
				{
							// val must be below the channel item count built by the operation type
							// handler, or the assignment throws and the catch below shows the
							// message.
							cbxChannel.SelectedIndex = val;
				}
				else
				{
							// When the check fails, channel 0 is shown even though a stored
							// channel exists.
							cbxChannel.SelectedIndex = 0;
				}
				//mapping	
				txtMapping.Text = ruleDetails.iOutputVal.ToString("X04");	
				// The stored value is restored by type. AO reverses the I5024 scaling, DO_Pulse
				// and RemoteMessage show the raw stored number, and every other type shows 0.
				if(iType== 2)
				{
					uint max    = 65535;										
					if(uiLib == 9216)
					{
						max = 4095;
						float end;
						float start;
						// The range index order (0: 0~20, 1: 4~20, other: 0~10) must match
						// MappingProcess and cbxChannel_SelectedIndexChanged, or a stored value is
						// shown against the wrong span.
						if(cbxTargetRange.SelectedIndex == 0)
						{
							end		= 20;
							start	= 0;
						}
						else if(cbxTargetRange.SelectedIndex == 1)
						{
							end		= 20;
							start	= 4;
						}
						else
						{
							end		= 10;
							start	= 0;
						}
												
						// This maps the raw 0..4095 output value linearly onto the chosen range.
						// For example, 2048 on the 4~20 range gives 4 + 2048 * 16 / 4095, about
						// 12.0.
						float fValue= start + Convert.ToSingle((float)ruleDetails.iOutputVal * (end-start) / (float)max);	
						txtOpVal.Text= fValue.ToString("0.0");
					}
					else
					{
						// An AO without an I5024 target shows 0, whatever iOutputVal holds.
						txtOpVal.Text ="0";
					}
				}					
				else if(iType == 4)
				{
					// DO_Pulse shows the stored pulse count in decimal. MappingProcess stored the
					// same number as hex text.
					txtOpVal.Text = ruleDetails.iOutputVal.ToString();
				}
				else if(iType == 5)
				{
					// RemoteMessage also shows its stored value in decimal. It falls within the
					// 0..4095 that MappingProcess accepts.
					txtOpVal.Text = ruleDetails.iOutputVal.ToString();
				}
				else
				{
					txtOpVal.Text="0";
				}

				// m_iIndex must be a valid position in adamList, and the entry must be an
				// AdamInformation.
				AdamInformation deviceinfo = (AdamInformation)adamList[m_iIndex];
				// The description is restored for every operation type, but btnOK_Click writes it
				// back only when the output is a RemoteMessage.
				txtDescription.Text = deviceinfo.Description;
				
			}
			catch(Exception err)
			{
                // Any exception, such as an out-of-range SelectedIndex, ends the restore here. The
                // controls set before the failure keep their values.
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Returns 0 on every path. A return of -1 would make btnOK_Click stop before saving.
		/// </summary>
		private int CheckInputParameters()
		{
			if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false)
			{
				GCL_OutputType targetRange	= (GCL_OutputType)cbxOpType.SelectedItem;
				int		iDestinationChannel	= cbxChannel.SelectedIndex;
			}

			return 0;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// MappingProcess refreshes txtMapping from txtOpVal and returns false on bad
				// input, so the rule is left unchanged and the dialog stays open.
				if (CheckInputParameters() == -1) return;
				if (!MappingProcess()) return;

				// Edits go directly into the caller's rule. The catch below restores nothing, so
				// assignments made before an exception stay in the rule.
				RuleDetailsClass ruleDetails = m_Rules[m_IdxRule].ruleDetails[m_IdxOutput];
				
				//[1] destination module
				if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false)
				{
					// m_Adam5000Type is set only by cbxIdxSlotOrIP_SelectedIndexChanged, so it
					// reflects the last slot selected.
					if ((m_Adam5000Type == Adam5000Type.None))
					{
						// The dialog stays open, and nothing has been written to the rule yet at
						// this point.
						MessageBox.Show("Destination (Empty slots) can not be configured.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						return;
					}
					// onboard 
			
					if((m_Adam5000Type != Adam5000Type.I5013) &&
						(m_Adam5000Type != Adam5000Type.I5017) &&
						(m_Adam5000Type != Adam5000Type.I5017Z) &&
						(m_Adam5000Type != Adam5000Type.I5017_G) &&
						(m_Adam5000Type != Adam5000Type.I5017HC) &&
						(m_Adam5000Type != Adam5000Type.I5018) && 	
						(m_Adam5000Type != Adam5000Type.I5018_G) &&
						(m_Adam5000Type != Adam5000Type.I5024) && 	
						(m_Adam5000Type != Adam5000Type.I5051) && 	
						(m_Adam5000Type != Adam5000Type.I5052) && 	
						(m_Adam5000Type != Adam5000Type.I5053) && 
						(m_Adam5000Type != Adam5000Type.I5056) && 
						(m_Adam5000Type != Adam5000Type.I5060) &&
						(m_Adam5000Type != Adam5000Type.I5069) && 
                        (m_Adam5000Type != Adam5000Type.I5055) &&
						(m_Adam5000Type != Adam5000Type.I5080))
					{
						// This list matches the types btnVerifyFw_Click accepts, so Verify shows
						// in advance whether OK will pass this check for a local slot.
						MessageBox.Show("The destination slot module does not support GCL!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
					}

					// 15 marks the output as a local slot. Every other byIdxIP value is read as an
					// index into the remote IP list.
					ruleDetails.byIdxIP = 15;
					// The slot number is stored as a byte, so slot numbers must stay below 256.
					m_Rules[m_IdxRule].byOutputSlot[m_IdxOutput] = (byte)((ComboItem)cbxIdxSlotOrIP.SelectedItem).GetSlotIdx();
					// Unknown types store 65535, the same value as None.
					m_Rules[m_IdxRule].iOutputModuleName[m_IdxOutput] = GetAdam5000ModuleID(m_Adam5000Type);
				}
				else
				{
					if ((GCL_OutputType)cbxOpType.SelectedItem == GCL_OutputType.RemoteMessage)// remote module
					{
						// cbxSourceModule mirrors the slot list, so choosing an empty slot there
						// gives Adam5000Type.None and is refused before anything is saved.
						if (((ComboItem)cbxSourceModule.SelectedItem).GetAdam5000Type() == Adam5000Type.None)
						{
							MessageBox.Show("Source module (Empty slots) can not be configured.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							return;
						}
						m_Rules[m_IdxRule].byRemoteMsgSourceSlot[m_IdxOutput] = (byte)((ComboItem)cbxSourceModule.SelectedItem).GetSlotIdx();
					}
					// This reverses the list layout: the slot entries come first, so the item
					// position minus the slot count gives the remote table index, starting at 0.
					ruleDetails.byIdxIP = Convert.ToByte(cbxIdxSlotOrIP.SelectedIndex - m_Adam5000TypeList.Length);
				}

				//[2] operation type
				GCL_OutputType targetType	= (GCL_OutputType)cbxOpType.SelectedItem;
				// The enum value is stored as a byte. RefreshConfiguration and
				// CheckOutputRuleConfig later compare it as a plain number.
				m_Rules[m_IdxRule].byOutputType[m_IdxOutput]	= (byte)targetType;
			
				//[3] associated channel/message/target range	
				m_Rules[m_IdxRule].iOutputMbAddr[m_IdxOutput] = (uint)cbxChannel.SelectedIndex; 
				

				// The branches below compare the displayed range text, so renaming an item added
				// in the SelectedIndexChanged handlers changes which codes are stored.
				if (cbxTargetRange.SelectedItem.ToString() == "True")
				{
					// True stores all 16 low bits set with code 1. Both sides of the DO test store
					// the same code.
					ruleDetails.iOutputVal = 0xFFFF;
					if (targetType == GCL_OutputType.DO)
						ruleDetails.byTargetRange[1] = 1; //DO
					else
						ruleDetails.byTargetRange[1] = 1;
				}
				else if (cbxTargetRange.SelectedItem.ToString() == "False")
				{
					ruleDetails.iOutputVal = 0x0000;
					if (targetType == GCL_OutputType.DO)
						ruleDetails.byTargetRange[1] = 2; //DO
					else
						ruleDetails.byTargetRange[1] = 2;
				}
				else if (cbxTargetRange.SelectedItem.ToString() == "ON-Delay")
				{
					// ON-Delay and OFF-Delay reuse codes 1 and 2, the same codes as True and
					// False. RefreshConfiguration tells them apart only by the stored operation
					// type.
					ruleDetails.iOutputVal = 0xFFFF;
					ruleDetails.byTargetRange[1] = 1; //Timer (start)
				}
				else if (cbxTargetRange.SelectedItem.ToString() == "OFF-Delay")
				{
					ruleDetails.iOutputVal = 0x0000;
					ruleDetails.byTargetRange[1] = 2; //Timer (stop)
				}
				else if (cbxTargetRange.SelectedItem.ToString() == "Start")
				{
					ruleDetails.iOutputVal = 0xFFFF;
					ruleDetails.byTargetRange[1] = 1; //counter or aux flag (start)
				}
				else if (cbxTargetRange.SelectedItem.ToString() == "Stop")
				{
					if(targetType == GCL_OutputType.DO_Pulse)
					{
						// Only DO_Pulse stores all 32 bits set for Stop. Every other Stop stores
						// 0.
						ruleDetails.iOutputVal = 0xFFFFFFFF;
						ruleDetails.byTargetRange[1] = 2;
					}
					else
					{
						ruleDetails.iOutputVal = 0x0000;
						ruleDetails.byTargetRange[1] = 2;
					}
				}
				else if (cbxTargetRange.SelectedItem.ToString() == "Continue")
				{
					// Continue stores value 0 with code 1. RefreshConfiguration therefore restores
					// a DO_Pulse output at position 0, which is Continue.
					ruleDetails.iOutputVal = 0x0000;
					ruleDetails.byTargetRange[1] = 1; //DO (continue)
				}
				else if (cbxTargetRange.SelectedItem.ToString() == "Reset")
				{
					if((targetType == GCL_OutputType.DI_Counter) ||(targetType == GCL_OutputType.Counter))
					{
						// 0x0A and range code 10 are stored for Reset. RefreshConfiguration reads
						// range code 10 back as list position 2.
						ruleDetails.iOutputVal = 0x0A; //Couner and DI Counter (reset)
						ruleDetails.byTargetRange[1] = 10;
					}
					else
					{
						ruleDetails.iOutputVal = 0x0A; //Aux flag False
						ruleDetails.byTargetRange[1] = 10;
					}
				}
				else if (cbxTargetRange.SelectedItem.ToString() == "Positive edge trigger(F->T)")
				{
					// The edge trigger stores 1 with code 1. For Counter, RefreshConfiguration
					// maps code 1 to position 0, which is this entry in the Counter range list.
					ruleDetails.iOutputVal = 1;
					ruleDetails.byTargetRange[1] = 1;
				}
				else
				{
					// Any range not named above, such as an I5024 range or "Num of pulse", takes
					// its value from txtMapping. MappingProcess must run first so that the hex
					// text is current.
					ruleDetails.iOutputVal = Convert.ToUInt32(txtMapping.Text, 16);
					// Code 3 lets RefreshConfiguration select "Num of pulse", position 2, again on
					// reload.
					if(targetType == GCL_OutputType.DO_Pulse)
					{
						ruleDetails.byTargetRange[1] = 3; //DO_Pulse
					}
					else
					{
						// Other values use code 0. For an I5024 AO, the AO branch below replaces
						// that code with the real range code.
						ruleDetails.byTargetRange[1] = 0; //other (ex Analog output)
					}
				}

				if(targetType == GCL_OutputType.AO)
				{
					// Only the I5024 path changes byTargetRange[1] again. Other AO targets keep
					// the code set by the range branches above.
					if (cbxTargetModule.SelectedIndex == 0)
					{
						// 255/255 reads back as 65535, which GetAdam5000Type maps to None, so the
						// entry shows as "<Not Assigned>" on reload.
						ruleDetails.byTargetID[0] = 255;
						ruleDetails.byTargetID[1] = 255;
					}
					else if (((ComboItem)cbxTargetModule.SelectedItem).GetAdam5000Type() == Adam5000Type.I5024)
					{
						// 36 = 0x24 is the high byte of 9216 (0x2400), the I5024 ID.
						// RefreshConfiguration reads it back through the byte swap at the uiLib
						// line.
						ruleDetails.byTargetID[0]	= 36;
						ruleDetails.byTargetID[1]	= 0;
						// GetRangeCode turns the list position into the range code.
						// RefreshConfiguration reverses it with GetRangeIndex for remote outputs.
						byte byRangeCode			= AnalogOutput.GetRangeCode(Adam5000Type.I5024,cbxTargetRange.SelectedIndex);
						ruleDetails.byTargetRange[1]= byRangeCode;
					}
					else
					{
						ruleDetails.byTargetID[0] = 255;
						ruleDetails.byTargetID[1] = 255;	
					}
				}
				else if((targetType == GCL_OutputType.DO) ||(targetType == GCL_OutputType.DI_Counter) || (targetType == GCL_OutputType.DO_Pulse) || (targetType == GCL_OutputType.Counter))
				{
					if (cbxTargetModule.SelectedIndex == 0)
					{
						ruleDetails.byTargetID[0] = 255;
						ruleDetails.byTargetID[1] = 255;
					}
					else if (((ComboItem)cbxTargetModule.SelectedItem).GetAdam5000Type() == Adam5000Type.I5051)
					{
						// 81 = 0x51 is the high byte of 20736 (0x5100), the ID that
						// GetAdam5000Type maps to I5051.
						ruleDetails.byTargetID[0]	= 81;
						ruleDetails.byTargetID[1]	= 0;
					}
					else if (((ComboItem)cbxTargetModule.SelectedItem).GetAdam5000Type() == Adam5000Type.I5056)
					{
						// 86 = 0x56 is the high byte of 22016 (0x5600), the I5056 ID.
						ruleDetails.byTargetID[0]	= 86;
						ruleDetails.byTargetID[1]	= 0;
					}
					else if (((ComboItem)cbxTargetModule.SelectedItem).GetAdam5000Type() == Adam5000Type.I5069)
					{
						// 105 = 0x69 is the high byte of 26880 (0x6900), the I5069 ID.
						ruleDetails.byTargetID[0]	= 105;
						ruleDetails.byTargetID[1]	= 0;
					}
					else
					{
						// Targets that have no ID here, such as I5052, I5053, I5055, I5060 or
						// I5080, are saved as 255/255. On reload they read as 65535 and come back
						// as "<Not Assigned>".
						ruleDetails.byTargetID[0] = 255;
						ruleDetails.byTargetID[1] = 255;
					}
				}
				else
				{	
					//[4] target module
					ruleDetails.byTargetID[0] = 255;
					ruleDetails.byTargetID[1] = 255;
				}
				
				// Only RemoteMessage writes to the device. Every other type finishes with the rule
				// edits alone.
				if(targetType == GCL_OutputType.RemoteMessage )
				{
					// save to device tree
					AdamInformation deviceinfo = (AdamInformation)adamList[m_iIndex];
					// The edit is made on a copy and written back to the list entry only when the
					// device accepts it, so a failed write leaves adamList unchanged.
					AdamInformation deviceinfoNew = new AdamInformation();
					deviceinfo.CopyTo(ref deviceinfoNew);

                    // The wait cursor covers the device write, which blocks the dialog until
                    // SetAdamInformationEx returns.
                    Cursor.Current = Cursors.WaitCursor;
					deviceinfoNew.Description = txtDescription.Text;
					// Index 2 of the timeout array is the one used for this write.
					if(UtClass.SetAdamInformationEx(AdamInfoType.Description, m_iTimeout[2], deviceinfoNew))
					{
						// On success the new values are copied into deviceinfo, the entry that was
						// read from adamList at m_iIndex.
						deviceinfoNew.CopyTo(ref deviceinfo);
					}
					else
					{
                        // A failed description write is reported, but the rule changes above are
                        // kept and the dialog still closes with OK.
                        MessageBox.Show("Change device information failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
 					}
                    Cursor.Current = Cursors.Default;
					deviceinfoNew = null;
				}
			}
			catch(Exception err)
			{
                // After an exception the dialog stays open, because DialogResult is set only after
                // the try block completes.
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
			}

			//End
			DialogResult = DialogResult.OK;
			// Setting DialogResult to OK is what the caller's ShowDialog sees as the result. Close
			// also ends a form shown without ShowDialog.
			Close();
		} // btnOK_Click()

		//Edit IP
		private void btnIPTable_Click(object sender, System.EventArgs e)
		{ 
			// The same m_byIPs array is handed to the table dialog, so the rebuilt list below
			// reads whatever that dialog left in the array.
			FormGCL_IPtable dlg = new FormGCL_IPtable(m_byIPs); 
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Clearing the items also drops the current selection. The list is then rebuilt
				// exactly as in the constructor.
				cbxIdxSlotOrIP.Items.Clear();
				for (int i = 0; i < m_Adam5000TypeList.Length; i++)
				{
					if (m_Adam5000TypeList[i] != Adam5000Type.None)
					{
						cbxIdxSlotOrIP.Items.Add(new ComboItem(i, m_szSlotInfo[i], m_Adam5000TypeList[i],false));
					}
					else
					{
						cbxIdxSlotOrIP.Items.Add(new ComboItem(i, "Empty(S"+i.ToString()+")", m_Adam5000TypeList[i],false));
					}
				}
				// This must build the same layout as the constructor, slots first and then IPs, or
				// the byIdxIP offset arithmetic no longer matches.
				for (int i = 0; i < m_byIPs.Length - 1; i++)
				{
					cbxIdxSlotOrIP.Items.Add(new ComboItem(i, "IP  " + Convert.ToString(i+1) + ": " + string.Format("{0}.{1}.{2}.{3}",m_byIPs[i][0],m_byIPs[i][1],m_byIPs[i][2],m_byIPs[i][3]), Adam5000Type.None,true));
				}
				// Index m_Adam5000TypeList.Length is the first IP entry. Selecting it raises the
				// change handler, which resets the operation type to NoOperation.
				cbxIdxSlotOrIP.SelectedIndex = m_Adam5000TypeList.Length;
			}
		} // btnIPTable_Click
	
		//Destination combobox = IP or Onboard
		private void cbxIdxSlotOrIP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//----------------------
			//On broad IO module
			if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false)
			{
				// The type is kept in m_Adam5000Type for btnOK_Click and for the local branches of
				// cbxOpType_SelectedIndexChanged and cbxTargetModule_SelectedIndexChanged. They
				// read it instead of the current item.
				m_Adam5000Type = ((ComboItem)cbxIdxSlotOrIP.SelectedItem).GetAdam5000Type();
				//No Module//Can't configure
				if (m_Adam5000Type == Adam5000Type.None)
				{
					cbxOpType.Items.Clear();
					cbxOpType.Items.Add(GCL_InputType.NoOperation);
					cbxOpType.SelectedIndex = 0;
				}
				else
				{
					try
					{			
						// The five totals are computed once for each slot change.
						// RefreshConfiguration reuses them right after its slot assignment to find
						// operation-type positions.
						m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam5000Type);
						m_iAoTotal = AnalogOutput.GetChannelTotal(m_Adam5000Type);
						m_iDiTotal = DigitalInput.GetChannelTotal(m_Adam5000Type);
						m_iDoTotal = DigitalOutput.GetChannelTotal(m_Adam5000Type);
						m_iCntTotal = Counter.GetChannelTotal(m_Adam5000Type);
						//Build up operation list
						cbxOpType.Items.Clear();
						cbxOpType.Items.Add(GCL_OutputType.NoOperation);
						if(m_iDoTotal>0)
						{
							cbxOpType.Items.Add(GCL_OutputType.DO);
						}
						if(m_iAoTotal>0)
						{
							cbxOpType.Items.Add(GCL_OutputType.AO);
						}
						cbxOpType.Items.Add(GCL_OutputType.Timer);
						cbxOpType.Items.Add(GCL_OutputType.AuxFlag);
						if(m_iCntTotal>0)
						{
							cbxOpType.Items.Add(GCL_OutputType.Counter);
						}
						// After Clear the selection is -1, so setting position 0 raises
						// cbxOpType_SelectedIndexChanged, which disables the operation group for
						// NoOperation.
						cbxOpType.SelectedIndex = 0;
						cbxTargetModule.Enabled = false;
					}
					catch(Exception err)
					{
                        MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
			}
			else//External IO module
			{
				cbxOpType.Items.Clear();
				cbxOpType.Items.Add(GCL_OutputType.NoOperation);
				cbxOpType.Items.Add(GCL_OutputType.RemoteMessage);
				cbxOpType.SelectedIndex = 0;
				// The target module box is disabled for remote destinations. The generic branch of
				// cbxOpType_SelectedIndexChanged enables it again when a remote item is selected.
				cbxTargetModule.Enabled = false;
			}
		} // cbxIdxSlotOrIP_SelectedIndexChanged
		
		//Source Type combobox
		private void cbxOpType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each operation change first hides the source module controls and resets the range
			// and target to their placeholders. The branches below then build what their own type
			// needs.
			labSourceModule.Visible = false;
			cbxSourceModule.Visible = false;
			cbxTargetRange.Items.Clear();
			cbxTargetRange.Items.Add("<Not Assigned>");
			// This raises cbxTargetRange_SelectedIndexChanged with "<Not Assigned>", which
			// disables the value box and Map button until a branch sets a real range.
			cbxTargetRange.SelectedIndex = 0;
			// This raises cbxTargetModule_SelectedIndexChanged, which rebuilds the channel list.
			// The branches below rebuild it again for their own operation type.
			cbxTargetModule.SelectedIndex = 0;

			if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false)
			{ 
				cbxTargetRange.Enabled = true;
			}
			else
			{
				cbxTargetRange.Enabled = false;
			} 

			GCL_OutputType sourceOptype = (GCL_OutputType)cbxOpType.SelectedItem;
			if(sourceOptype == GCL_OutputType.NoOperation)
			{
				// NoOperation disables the whole group and returns early. The placeholder range
				// and the last channel list stay as they are.
				gbxOp.Enabled = false;
				labChannel.Text				= "Channel:";
				labTargetRange.Text			= "True Action:";
				labFalseAction.Text			= "False Action:";
				return;	
			}
			
			//Enable Operation Setting
			gbxOp.Enabled = true;
			if(sourceOptype == GCL_OutputType.RemoteMessage)
			{
				labSourceModule.Visible = true;
				cbxSourceModule.Visible = true;

				txtDescription.Enabled = true;
				cbxChannel.Enabled = false;
				cbxTargetModule.Enabled = false;
				btnMapping.Enabled = false;
				cbxTargetRange.Enabled = false;

				labChannel.Text							= "Channel:";
				labTargetRange.Text						= "True Action:";
				labFalseAction.Text						= "False Action:";
				cbxTargetRange.Items.Clear();
				cbxTargetRange.Items.Add("Send message");
				cbxTargetRange.SelectedIndex = 0;
				txtFalseAction.Text						= "Not send message";
				txtOpVal.Enabled						= true;
				btnMapping.Enabled = true;

				// byRemoteMsgSourceSlot must be below the number of slots listed in
				// cbxSourceModule.
				cbxSourceModule.SelectedIndex = m_Rules[m_IdxRule].byRemoteMsgSourceSlot[m_IdxOutput];
			}
			else if(sourceOptype == GCL_OutputType.Timer)
			{
				txtDescription.Enabled = false;
				cbxChannel.Enabled = true;
				cbxTargetModule.Enabled = false;
				// Selecting the placeholder raises cbxTargetModule_SelectedIndexChanged if the
				// index changes, which fills channels 0..15. This branch then rebuilds the same
				// list itself.
				cbxTargetModule.SelectedIndex = 0;
				btnMapping.Enabled = false;
				cbxTargetRange.Enabled = true;
					
				labChannel.Text			= "Index:";
				labTargetRange.Text			= "Type:";
				labFalseAction.Text			= "True/False act.:";
				cbxTargetRange.Items.Clear();
				cbxTargetRange.Items.Add("ON-Delay");
				cbxTargetRange.Items.Add("OFF-Delay");
				cbxTargetRange.SelectedIndex = 0;
				txtFalseAction.Text			= "T:Start Count, F:Reset to 0";
				//Fill Channel list
				cbxChannel.Items.Clear();
				cbxChannel.Items.Add("0");
				// Timer indexes run 0..15 whatever the slot's module, matching the 0..15 list that
				// the target-module handler builds for Timer.
				for(int i=1;i<16;++i)
				{
					cbxChannel.Items.Add(i.ToString());
				}
				cbxChannel.SelectedIndex = 0;
			}
			else if(sourceOptype == GCL_OutputType.AuxFlag) 
			{
				txtDescription.Enabled = false;
				cbxChannel.Enabled = true;
				cbxTargetModule.Enabled = false;
				btnMapping.Enabled = false;
				cbxTargetRange.Enabled = true;
					
				labChannel.Text			= "Index:";
				labTargetRange.Text			= "True Action:";
				labFalseAction.Text			= "False Action:";
				cbxTargetRange.Items.Clear();
				cbxTargetRange.Items.Add("True");
				cbxTargetRange.Items.Add("False");
				cbxTargetRange.SelectedIndex = 0;

				//Fill aux flag list
				cbxChannel.Items.Clear();
				cbxChannel.Items.Add("0");
				for(int i=1;i<16;++i)
				{
					cbxChannel.Items.Add(i.ToString());
				}
				cbxChannel.SelectedIndex = 0;
			}
			else
			{
				labChannel.Text	= "Channel:";
				txtDescription.Enabled = false;
				cbxChannel.Enabled = true;

				if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==true)				
				{
					cbxTargetModule.Enabled = true;
				}

				//Fill Channel list, it depends on which range was selected
				if(sourceOptype == GCL_OutputType.AO)
				{	
					sourceOptype = (GCL_OutputType)cbxOpType.SelectedItem;
					// Clearing drops the selection, so the SelectedIndex assignment below raises
					// cbxTargetModule_SelectedIndexChanged for the new list.
					cbxTargetModule.Items.Clear();
					if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==true)
					{
						cbxTargetModule.Items.Add(new ComboItem(0, "<Not Assigned>", Adam5000Type.None,true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5024.ToString(), Adam5000Type.I5024,true));
						cbxTargetModule.SelectedIndex = 0;
						cbxTargetRange.Enabled = true;
					}
					else
					{
						cbxTargetModule.Items.Add(new ComboItem(0, "<Not Assigned>", Adam5000Type.None,false));
						// The local entry carries the slot's own type. For a type other than
						// I5024, the target handler counts DI plus counter channels and shows only
						// the "<Not Assigned>" range.
						cbxTargetModule.Items.Add(new ComboItem(1, m_Adam5000Type.ToString(), m_Adam5000Type,false));
						// A local AO always targets the slot's own module, so the range follows
						// the channel (see cbxChannel_SelectedIndexChanged) instead of the user.
						cbxTargetModule.SelectedIndex = 1;
						cbxTargetRange.Enabled = false;
					}
					
					labTargetRange.Text		= "TargetRange:";
					labFalseAction.Text		= "Action:";
					txtFalseAction.Text		= "T:Set AO output, F:Keep current value";
				}
				else if(sourceOptype == GCL_OutputType.DO)
				{
					if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false)
					{
						txtDescription.Enabled = false;
						cbxChannel.Enabled = true;
						cbxTargetModule.Enabled = false;
						btnMapping.Enabled = false;
						cbxTargetRange.Enabled = true;

						labChannel.Text			= "Channel:";
						labTargetRange.Text		= "True Action:";
						labFalseAction.Text		= "False Action:";
						cbxTargetRange.Items.Clear();
						cbxTargetRange.Items.Add("True");
						cbxTargetRange.Items.Add("False");
						cbxTargetRange.SelectedIndex = 0;
						// The channel positions run from 0 to the DO total minus one. A total of 0
						// or 1 still leaves the single position 0.
						int iTotal = DigitalOutput.GetChannelTotal(m_Adam5000Type);

						cbxChannel.Items.Clear();
						cbxChannel.Items.Add("0");
						for(int i=1;i<iTotal;++i)
						{
							cbxChannel.Items.Add(i.ToString());
						}
						cbxChannel.SelectedIndex = 0;
					}
					else
					{
						cbxTargetRange.Enabled = true;
						btnMapping.Enabled = false;
						cbxTargetModule.Items.Clear();
						cbxTargetModule.Items.Add(new ComboItem(0, "<Not Assigned>", Adam5000Type.None, true));
						// In remote lists every module entry uses index 1. Only the type and the
						// list position matter to the other handlers and to btnOK_Click.
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5055.ToString(), Adam5000Type.I5055, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5056.ToString(), Adam5000Type.I5056, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5060.ToString(), Adam5000Type.I5060, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5069.ToString(), Adam5000Type.I5069, true));
						cbxTargetModule.SelectedIndex = 0;
						
						labTargetRange.Text		= "True Action:";
						labFalseAction.Text		= "False Action:";
					}
				}
				else if(sourceOptype == GCL_OutputType.DO_Pulse)
				{
					if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false)
					{
						txtDescription.Enabled = false;
						cbxChannel.Enabled = true;
						cbxTargetModule.Enabled = false;
						btnMapping.Enabled = false;
						cbxTargetRange.Enabled = true;

						labChannel.Text			= "Channel:";
						labTargetRange.Text		= "True Action:";
						labFalseAction.Text		= "False Action:";
						cbxTargetRange.Items.Clear();
						cbxTargetRange.Items.Add("Continue");
						cbxTargetRange.Items.Add("Stop");
						cbxTargetRange.Items.Add("Num of pulse");
						cbxTargetRange.SelectedIndex = 0;
						// DO_Pulse numbers its channels exactly like DO, from 0 up to the DO total
						// minus one.
						int iTotal = DigitalOutput.GetChannelTotal(m_Adam5000Type);

						cbxChannel.Items.Clear();
						cbxChannel.Items.Add("0");
						for(int i=1;i<iTotal;++i)
						{
							cbxChannel.Items.Add(i.ToString());
						}
						cbxChannel.SelectedIndex = 0;
					}
					else
					{
						cbxTargetRange.Enabled = true;
						btnMapping.Enabled = false;
						cbxTargetModule.Items.Clear();
						cbxTargetModule.Items.Add(new ComboItem(0, "<Not Assigned>", Adam5000Type.None, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5055.ToString(), Adam5000Type.I5055, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5056.ToString(), Adam5000Type.I5056, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5060.ToString(), Adam5000Type.I5060, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5069.ToString(), Adam5000Type.I5069, true));
						cbxTargetModule.SelectedIndex = 0;
						
						labTargetRange.Text		= "True Action:";
						labFalseAction.Text		= "False Action:";
					}
				}
				else if(sourceOptype == GCL_OutputType.DI_Counter)
				{
					if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false)
					{
						txtDescription.Enabled = false;
						cbxChannel.Enabled = true;
						cbxTargetModule.Enabled = false;
						btnMapping.Enabled = false;
						cbxTargetRange.Enabled = true;
					
						labChannel.Text				= "Channel:";
						labTargetRange.Text			= "True Action:";
						labFalseAction.Text			= "False Action:";
						cbxTargetRange.Items.Clear();
						cbxTargetRange.Items.Add("Start");
						cbxTargetRange.Items.Add("Stop");
						cbxTargetRange.Items.Add("Reset");
						cbxTargetRange.SelectedIndex = 0;
						// Channels number the DI inputs first and then the counters, so the list
						// holds their combined count.
						int iTotal = DigitalInput.GetChannelTotal(m_Adam5000Type) + Counter.GetChannelTotal(m_Adam5000Type);
						cbxChannel.Items.Clear();
						cbxChannel.Items.Add("0");
						for(int i=1;i<iTotal;++i)
						{
							cbxChannel.Items.Add(i.ToString());
						}
						cbxChannel.SelectedIndex = 0;
					}
					else
					{
						cbxTargetRange.Enabled = true;
						btnMapping.Enabled = false;
						cbxTargetModule.Items.Clear();
						cbxTargetModule.Items.Add(new ComboItem(0, "<Not Assigned>", Adam5000Type.None, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5051.ToString(), Adam5000Type.I5051, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5052.ToString(), Adam5000Type.I5052, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5053.ToString(), Adam5000Type.I5053, true));
						cbxTargetModule.SelectedIndex = 0;

						labTargetRange.Text		= "True Action:";
						labFalseAction.Text		= "False Action:";
					}
				}
				else if(sourceOptype == GCL_OutputType.Counter)
				{
					if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false)
					{
						txtDescription.Enabled = false;
						cbxChannel.Enabled = true;
						cbxTargetModule.Enabled = false;
						btnMapping.Enabled = false;
						cbxTargetRange.Enabled = true;
					
						labChannel.Text				= "Channel:";
						labTargetRange.Text			= "True Action:";
						labFalseAction.Text			= "False Action:";
						cbxTargetRange.Items.Clear();
						cbxTargetRange.Items.Add("Start");
						cbxTargetRange.Items.Add("Stop");
						cbxTargetRange.Items.Add("Reset");
						cbxTargetRange.SelectedIndex = 0;
						cbxChannel.Items.Clear();
						// Unlike the other types, an empty list is possible here when m_iCntTotal
						// is 0, and then selecting index 0 throws.
						for(int i=0;i<m_iCntTotal;++i)
						{
							cbxChannel.Items.Add(i.ToString());
						}
						cbxChannel.SelectedIndex = 0;
					}
					else
					{
						cbxTargetRange.Enabled = false;
						btnMapping.Enabled = false;
						cbxTargetModule.Items.Clear();
						cbxTargetModule.Items.Add(new ComboItem(0, "<Not Assigned>", Adam5000Type.None, true));
						cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5080.ToString(), Adam5000Type.I5080, true));
						cbxTargetModule.SelectedIndex = 0;

						labTargetRange.Text		= "True Action:";
						labFalseAction.Text		= "False Action:";
					}
				}
				else
				{
					// Any other type reaching this point gets the full remote module list and a
					// disabled range box.
					cbxTargetRange.Enabled = false;
					btnMapping.Enabled = false;
					cbxTargetModule.Items.Clear();
					cbxTargetModule.Items.Add(new ComboItem(0, "<Not Assigned>", Adam5000Type.None, true));
					cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5051.ToString(), Adam5000Type.I5051, true));
					cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5052.ToString(), Adam5000Type.I5052, true));
					cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5053.ToString(), Adam5000Type.I5053, true));
					cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5055.ToString(), Adam5000Type.I5055, true));
					cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5056.ToString(), Adam5000Type.I5056, true));
					cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5060.ToString(), Adam5000Type.I5060, true));
					cbxTargetModule.Items.Add(new ComboItem(1, Adam5000Type.I5069.ToString(), Adam5000Type.I5069, true));
					cbxTargetModule.SelectedIndex = 0;

					labTargetRange.Text		= "True Action:";
					labFalseAction.Text		= "False Action:";
				}
			}
		} // cbxOpType_SelectedIndexChanged
		
		/// <summary>
		/// Rebuilds the channel and range lists for the chosen target module. Index 0 means no
		/// module, and only the DO and DO_Pulse ranges are rebuilt for it.
		/// </summary>
		private void cbxTargetModule_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iTotal = 0;
			// The operation type decides how the target module is used, so cbxOpType must have a
			// selection before this handler runs.
			GCL_OutputType targetType = (GCL_OutputType)cbxOpType.SelectedItem;
			Adam5000Type targetModule = Adam5000Type.None;

			if (cbxTargetModule.SelectedIndex == 0)
			{
				if (targetType == GCL_OutputType.DO)
				{
					cbxTargetRange.Enabled = true;
					cbxTargetRange.Items.Clear();
					cbxTargetRange.Items.Add("True");
					cbxTargetRange.Items.Add("False");
					cbxTargetRange.SelectedIndex = 0;
				}
				else if(targetType == GCL_OutputType.DO_Pulse)
				{
					cbxTargetRange.Enabled = true;
					cbxTargetRange.Items.Clear();
					cbxTargetRange.Items.Add("Continue");
					cbxTargetRange.Items.Add("Stop");
					cbxTargetRange.Items.Add("Num of pulse");
					cbxTargetRange.SelectedIndex = 0;
				}

				// With no target module, DO and DO_Pulse fall back to 16 channels, 0..15.
				cbxChannel.Items.Clear();
				cbxChannel.Items.Add("0");
				for (int i = 1; i < 16; i++)
				{
					cbxChannel.Items.Add(i.ToString());
				}
				cbxChannel.SelectedIndex = 0;
				return;
			}
			// Target modules use index 0 for "<Not Assigned>", so from here on a module type is
			// present.
			targetModule = ((ComboItem)cbxTargetModule.SelectedItem).GetAdam5000Type();
			if(targetModule == Adam5000Type.I5024)
			{
				// An I5024 target counts analog output channels, and DO or DO_Pulse counts DO
				// channels. Anything else counts DI channels plus counter channels.
				iTotal = AnalogOutput.GetChannelTotal(targetModule);
			}
			else if((targetType == GCL_OutputType.DO) || (targetType == GCL_OutputType.DO_Pulse))
			{
				iTotal = DigitalOutput.GetChannelTotal(targetModule);
			}
			else
			{
				iTotal = DigitalInput.GetChannelTotal(targetModule) + Counter.GetChannelTotal(targetModule);
			}
			cbxChannel.Items.Clear();
			cbxChannel.Items.Add("0");
			// Timer and AuxFlag always offer indexes 0..15, whatever the module.
			if((targetType == GCL_OutputType.Timer) || (targetType == GCL_OutputType.AuxFlag))
			{
                for (int i = 1; i < 16; i++)
                {
                    cbxChannel.Items.Add(i.ToString());
                }
                cbxChannel.SelectedIndex = 0;
				if(targetType == GCL_OutputType.Timer)
				{
					cbxTargetRange.Enabled = true;
					cbxTargetRange.Items.Clear();
					cbxTargetRange.Items.Add("ON-Delay");
					cbxTargetRange.Items.Add("OFF-Delay");
					cbxTargetRange.SelectedIndex = 0;
				}
				else if(targetType == GCL_OutputType.AuxFlag)
				{
					cbxTargetRange.Enabled = true;
					cbxTargetRange.Items.Clear();
					// These AuxFlag entries are not among the names btnOK_Click compares. Saving
					// one of them therefore takes the final branch, which reads txtMapping and
					// stores code 0.
					cbxTargetRange.Items.Add("AuxFlag True");
					cbxTargetRange.Items.Add("AuxFlag False");
					cbxTargetRange.SelectedIndex = 0;
				}
				else
				{
					cbxTargetRange.Enabled = false;
					cbxTargetRange.Items.Clear();
					cbxTargetRange.Items.Add("<Not Assigned>");
					cbxTargetRange.SelectedIndex = 0;
				}
				return;
			}

			if (targetModule == Adam5000Type.I5024)															// cbxTargetModule is I5024
			{		
				// For a local slot the user does not choose the range.
				// cbxChannel_SelectedIndexChanged sets it from the channel's configured range.
				if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false) 
				{
					cbxTargetRange.Enabled = false;
				}
				else
				{
					cbxTargetRange.Enabled = true;
				}
				cbxTargetRange.Items.Clear();
				// Position j shows the name of GetRangeCode(I5024, j). btnOK_Click stores that
				// same code for the selected position.
				int iTotalRange	= AnalogOutput.GetRangeTotal(Adam5000Type.I5024);
				for (int j = 0; j < iTotalRange; j++) 
				{
					byte byRangeCode	= AnalogOutput.GetRangeCode(Adam5000Type.I5024, j);
					string szRangeName	= AnalogOutput.GetRangeName(Adam5000Type.I5024,byRangeCode);
					cbxTargetRange.Items.Add(szRangeName);
				}
				cbxTargetRange.SelectedIndex = 0;
			}
			else if(targetType == GCL_OutputType.DO)
			{
				cbxTargetRange.Enabled = true;
				cbxTargetRange.Items.Clear();
				cbxTargetRange.Items.Add("True");
				cbxTargetRange.Items.Add("False");
				cbxTargetRange.SelectedIndex = 0;
			}
			else if(targetType == GCL_OutputType.DI_Counter)
			{	
				cbxTargetRange.Enabled = true;
				cbxTargetRange.Items.Clear();
				cbxTargetRange.Items.Add("Start");
				cbxTargetRange.Items.Add("Stop");
				cbxTargetRange.Items.Add("Reset");
				cbxTargetRange.SelectedIndex = 0; 
			}
			else if(targetType == GCL_OutputType.Counter)
			{	
				cbxTargetRange.Enabled = true;
				cbxTargetRange.Items.Clear();
				// Counter offers these two names, which btnOK_Click maps to codes 1 and 10.
				cbxTargetRange.Items.Add("Positive edge trigger(F->T)");
				cbxTargetRange.Items.Add("Reset");
				cbxTargetRange.SelectedIndex = 0; 
			}
			else if (targetType == GCL_OutputType.DO_Pulse)
			{
				cbxTargetRange.Enabled = true;
				cbxTargetRange.Items.Clear();
				cbxTargetRange.Items.Add("Continue");
				cbxTargetRange.Items.Add("Stop");
				cbxTargetRange.Items.Add("Num of pulse");
				cbxTargetRange.SelectedIndex = 0;
			}
			else
			{
				cbxTargetRange.Enabled = false;
				cbxTargetRange.Items.Clear();
				cbxTargetRange.Items.Add("<Not Assigned>");
				cbxTargetRange.SelectedIndex = 0;
			}

			// The loop starts at 1 because position 0 was added above. With iTotal 0 or 1, only
			// "0" appears before the counter entries.
			for (int i = 1; i < iTotal; i++)
			{
				cbxChannel.Items.Add(i.ToString());
			}

			// Counter channels of the local slot module are numbered after the target's own
			// channels. For example, with iTotal 8 and 2 counters, the list gets 8 and 9.
			int iTotalCounter = Counter.GetChannelTotal(m_Adam5000Type);
			for (int i = 0; i < iTotalCounter; i++)
			{
				cbxChannel.Items.Add(Convert.ToString(iTotal+i));
			}
			cbxChannel.SelectedIndex = 0;
		} // CbxTargetModule_SelectedIndexChanged

		private void cbxTargetRange_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			GCL_OutputType operationType = (GCL_OutputType)cbxOpType.SelectedItem;
			
			// Text is compared, not position, because the range lists are rebuilt with different
			// items for each operation type.
			if (cbxTargetRange.SelectedItem.ToString() == "<Not Assigned>")
			{
				// With no range there is nothing to map, so the value box and the Map button are
				// disabled.
				txtOpVal.Enabled = false;
				btnMapping.Enabled = false;
				// AO keeps the fixed action text set by cbxOpType_SelectedIndexChanged.
				if(operationType != GCL_OutputType.AO)
				{
					txtFalseAction.Text = "";
				}
			}
			else
			{
				if (cbxTargetModule.SelectedItem.ToString() != "<Not Assigned>")
				{
					//Module : I5024
					if (((ComboItem)cbxTargetModule.SelectedItem).GetAdam5000Type() == Adam5000Type.I5024 || cbxTargetRange.SelectedItem.ToString() == "Num of pulse")
					{
						txtOpVal.Enabled = true;
						btnMapping.Enabled = true;
					}
					else
					{
						txtOpVal.Enabled = false;
						btnMapping.Enabled = false;
					}
				}
				else
				{
					txtOpVal.Enabled = false;
					btnMapping.Enabled = false;
				}
			
				if(operationType == GCL_OutputType.DO)
				{
					// The false action shown is the opposite of the chosen true action.
					if (cbxTargetRange.SelectedItem.ToString() == "False")
					{
						txtFalseAction.Text	= "True";
					}
					else
					{
						txtFalseAction.Text	= "False";
					}
				}
				else if(operationType == GCL_OutputType.DI_Counter)
				{
					// Start and Stop are shown as each other's opposite, while Reset has no false
					// action.
					if (cbxTargetRange.SelectedItem.ToString() == "Start")
					{
						txtFalseAction.Text	= "Stop";
					}
					else if(cbxTargetRange.SelectedItem.ToString() == "Reset")
					{
						txtFalseAction.Text	= "None";
					}
					else
					{
						txtFalseAction.Text	= "Start";
					}
				}
				else if(operationType == GCL_OutputType.Counter)
				{
					if (cbxTargetRange.SelectedItem.ToString() == "Start")
					{
						txtFalseAction.Text	= "Stop";
					}
					else if(cbxTargetRange.SelectedItem.ToString() == "Reset")
					{
						txtFalseAction.Text	= "None";
					}
					else
					{
						txtFalseAction.Text	= "Start";
					}
				}
				else if(operationType == GCL_OutputType.DO_Pulse)
				{
					txtFalseAction.Text = "Keep current status";
					// Only "Num of pulse" takes a typed value. This overrides the enable state set
					// just above for the target module.
					if(cbxTargetRange.SelectedItem.ToString() == "Num of pulse")
					{
						txtOpVal.Enabled = true;
					}
					else
					{
						txtOpVal.Enabled = false;
					}
				}
				else if(operationType == GCL_OutputType.AO)
				{
					txtFalseAction.Text = "T:Set AO output, F:Keep current value";
				}
				else if (operationType == GCL_OutputType.Timer)
				{
					// The Timer text swaps its true and false actions between ON-Delay and
					// OFF-Delay.
					if (cbxTargetRange.SelectedItem.ToString() == "ON-Delay")
					{
						txtFalseAction.Text		= "T:Start Count , F:Reset to 0";
					}
					else
					{
						txtFalseAction.Text		= "T:Reset to 0 , F:Start Count";
					}
				}
				else if(operationType == GCL_OutputType.AuxFlag)
				{
					if (cbxTargetRange.SelectedItem.ToString() == "False")
					{
						txtFalseAction.Text	= "True";
					}
					else
					{
						txtFalseAction.Text	= "False";
					}
				}
				else 
				{
					txtFalseAction.Text = ""; // a non-value description
				}
			}
		} // cbxTargetRange_SelectedIndexChanged
		
		/// <summary>
		/// For a local AO only, picks the range that matches the channel's configured analog range.
		/// </summary>
		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			byte byTargetSlot;
			byte byAiRange = 0x00;
			bool blFoundAiRange = false;
			Adam5000Type adam5000Type = Adam5000Type.None;

			//Set Module Range
			if ((GCL_OutputType)cbxOpType.SelectedItem == GCL_OutputType.AO && cbxTargetModule.SelectedItem.ToString() != "<Not Assigned>")
			{
				adam5000Type = ((ComboItem)cbxTargetModule.SelectedItem).GetAdam5000Type();
				if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false)
				{
					// For local entries the slot index equals the slot number, so it selects the
					// right entry in m_SlotDetailList.
					byTargetSlot = (byte)((ComboItem)cbxIdxSlotOrIP.SelectedItem).GetSlotIdx();
					// Analog_Range is indexed by channel, so the selected channel must exist in
					// that slot's detail.
					byAiRange = m_SlotDetailList[byTargetSlot].Analog_Range[cbxChannel.SelectedIndex]; 
					blFoundAiRange = true;
				}
			}
			
			// Remote AO outputs skip this step and keep the range the user chose.
			if (blFoundAiRange)
			{
				
				if (adam5000Type == Adam5000Type.I5024)
				{
					// The range list index follows the I5024 range order used in MappingProcess,
					// so 0x30 selects position 0.
					if (byAiRange == 0x30)
					{
						cbxTargetRange.SelectedIndex = 0;
					}
					else if (byAiRange == 0x31) //0x31 = 4~20mA
					{
						cbxTargetRange.SelectedIndex = 1;
					}
					else if (byAiRange == 0x32) //0x32 = 10V
					{
						cbxTargetRange.SelectedIndex = 2;
					}
					else
					{
						// Any other configured range falls back to position 0.
						cbxTargetRange.SelectedIndex = 0;
					}
				}
			}
		} // cbxChannel_SelectedIndexChanged
		#endregion
		
		#region Mapping Process
		private void btnMapping_Click(object sender, System.EventArgs e)
		{
			MappingProcess();
		}

		/// <summary>
		/// Converts txtOpVal into the hex text of txtMapping. It returns false after showing a
		/// message when the value is out of range or not a number.
		/// </summary>
		private bool MappingProcess()
		{
			try
			{

                // RemoteMessage is checked first and returns at once, so the I5024 and pulse
                // checks below never apply to it.
                if ((GCL_OutputType)cbxOpType.SelectedItem == GCL_OutputType.RemoteMessage)
                {
                    try
                    {
                        // The value must fit 0..4095. It is stored as four hex digits; for
                        // example, 100 becomes "0064".
                        uint max = 4095;
                        // Convert.ToUInt32 throws on a minus sign, a decimal point or letters. The
                        // catch reports these with the same message as an out-of-range number.
                        uint iTmp = Convert.ToUInt32(txtOpVal.Text);
                        if (iTmp >= 0 && iTmp <= max)
                        {
                            txtMapping.Text = iTmp.ToString("X04");
                            return true;
                        }
                        else
                        {
                            MessageBox.Show("Please enter an integer between 0 ~ 4095!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return false;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Please enter an integer between 0 ~ 4095!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }

				// Index 0 is always NoOperation, so no mapping is done for it.
				if (cbxOpType.SelectedIndex != 0)
				{	
					//analog
					if (cbxTargetModule.SelectedIndex != 0)
					{
						// Only an I5024 target maps a float. Other targets leave txtMapping with
						// its previous text.
						if (((ComboItem)cbxTargetModule.SelectedItem).GetAdam5000Type() == Adam5000Type.I5024)
						{
							float end;
							float start;
							uint max = 4095;
							// The range order here must match RefreshConfiguration, or a value is
							// mapped and displayed on different spans.
							if(cbxTargetRange.SelectedIndex == 0)
							{
								end		= 20;
								start	= 0; 
							}
							else if(cbxTargetRange.SelectedIndex == 1)
							{
								end		= 20;   
								start	= 4;
							}
							else
							{
								end		= 10;   
								start	= 0; 
							}
							
							float fTmp;
							try
							{
								// Convert.ToSingle parses with the current culture, so that
								// culture decides whether ',' or '.' is the decimal mark.
								fTmp = Convert.ToSingle(txtOpVal.Text);
							}
							catch
							{
								MessageBox.Show("Please enter the value between " + start.ToString() + "~" + end.ToString() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
								return false;
							}

							// Both ends are accepted, so 4 and 20 are valid on the 4~20 range.
							if (fTmp > end || fTmp < start)
							{
								MessageBox.Show("Please enter the value between " + start.ToString() + "~" + end.ToString() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
								return false;
							}
							
							// This is the inverse of the scaling in RefreshConfiguration. For
							// example, 12 on the 4~20 range gives (8 * 4095) / 16 = 2047.5, and
							// Convert.ToUInt32 rounds that to the even value 2048, stored as hex
							// "0800".
							uint uiTmp  = Convert.ToUInt32(((fTmp - start) * max)/(end - start));
							txtMapping.Text	 = uiTmp.ToString("X04");
						}
					}
				}	
				
				// This also runs after the analog branch, so any non-remote type whose range reads
				// "Num of pulse" gets the pulse check. A null range selection throws here and is
				// reported by the outer catch.
				if(cbxTargetRange.SelectedItem.ToString() == "Num of pulse")
				{
					// Pulse counts are limited to 0..4094, one less than the remote message limit.
					uint max = 4094;
					
					try
					{
						uint iTmp = Convert.ToUInt32(txtOpVal.Text);
						if (iTmp >= 0 && iTmp <= max)
						{
							// For example, 10 pulses become "000A", which btnOK_Click parses back
							// as hex.
							txtMapping.Text = iTmp.ToString("X04");
						}
						else
						{
							MessageBox.Show("Please enter an integer between 0 ~ 4094!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							return false;
						}
					}
					catch
					{
						MessageBox.Show("Please enter an integer between 0 ~ 4094!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						return false;
					}
				}
			}
			catch
			{
				MessageBox.Show("Mapping() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return false;
			}
			// Types with nothing to map return true and leave txtMapping unchanged. btnOK_Click
			// may still read that text in its final branch.
			return true;
		} // MappingtProcess
		
		//device values' range limit
		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Digits, '.', ',', '-' and backspace (8) are accepted. Range checks happen later in
			// MappingProcess.
			if(e.KeyChar >= '0' && e.KeyChar <= '9')
			{
				e.Handled = false;
			}
			else if(e.KeyChar == '.' || e.KeyChar == ',')
			{
				// Both separators pass so that a decimal value can be typed in either notation.
				// Parsing in MappingProcess decides whether the text is accepted.
				e.Handled = false;
			}
			else if(e.KeyChar == 8)
			{
				e.Handled = false;
			}
			else if(e.KeyChar == '-')
			{
				e.Handled = false;
			}
			else
			{
				// Every other key, letters and Enter included, is dropped before it reaches the
				// box.
				e.Handled = true;
			}
		}

		//verify firmware version
		private void btnVerifyFw_Click(object sender, System.EventArgs e)
		{
			if(((ComboItem)cbxIdxSlotOrIP.SelectedItem).IsRemote()==false) 
			{
				// Only the module type of the slot item is checked. Nothing is read from the
				// device.
				Adam5000Type slotIndex = ((ComboItem)cbxIdxSlotOrIP.SelectedItem).GetAdam5000Type();
				switch(slotIndex)
				{
					case Adam5000Type.I5013:
					case Adam5000Type.I5017:
					case Adam5000Type.I5017Z:
					case Adam5000Type.I5017_G:
					case Adam5000Type.I5017HC:
					case Adam5000Type.I5018: 	
					case Adam5000Type.I5018_G:
					case Adam5000Type.I5024: 	
					case Adam5000Type.I5051: 	
					case Adam5000Type.I5052: 	
					case Adam5000Type.I5053: 
					case Adam5000Type.I5056: 
					case Adam5000Type.I5060:
					case Adam5000Type.I5069: 
					case Adam5000Type.I5055:
					case Adam5000Type.I5080:
						break;
					default:
						MessageBox.Show("The destination slot module does not support GCL!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						return;
				}
				MessageBox.Show("The module support GCL.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			}
			else
			{ 
				GCL_OutputType targetRange;
				targetRange	= (GCL_OutputType)cbxOpType.SelectedItem;
				// For remote destinations the answer depends only on the operation type, and
				// NoOperation shows no message.
				if (targetRange != GCL_OutputType.NoOperation)
				{
					if (targetRange == GCL_OutputType.RemoteMessage)
					{
						MessageBox.Show("The module can send message to destination device.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						return;
					}
                    MessageBox.Show("The destination slot module does not support GCL!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}	
		} // btnVerifyFw_Click

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Refresh reloads the controls from m_Rules, discarding unsaved edits. The rule
			// changes only in btnOK_Click, so it still holds the values from the last OK.
			RefreshConfiguration();
		}
		#endregion
	}
}

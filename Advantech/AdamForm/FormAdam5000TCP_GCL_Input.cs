/*
 * Edits one input of one rule in a rule array that the caller passes in, writing the result back
 * into that same array when OK is pressed. The constructor lists every slot in the source combo.
 * Load selects the rule's stored slot, which fires the slot handler; that handler reads the slot's
 * channel totals and rebuilds the mode, channel, operation and condition lists.
 * RefreshConfiguration then maps the stored byte codes onto positions in those lists, and each
 * mode change rebuilds the dependent lists again. For analog inputs, thresholds are converted
 * between engineering units and raw counts scaled to 4095 or 65535, and these two directions must
 * stay inverse to each other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Shown as a dialog: OK ends it with DialogResult.OK after the rule array has been updated,
	/// and Cancel ends it with DialogResult.Cancel without writing anything.
	/// </summary>
	public class FormAdam5000TCP_GCL_Input : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labMode;
		private System.Windows.Forms.TextBox txtTag;
		private System.Windows.Forms.Label labTag;
		private System.Windows.Forms.ComboBox cbxMode;
		private System.Windows.Forms.Label labOpType;
		private System.Windows.Forms.Label labOpVal;
		private System.Windows.Forms.GroupBox gbxOp;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.Label labChannel;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cbxOpType;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.TextBox txtOpVal;
		private System.Windows.Forms.GroupBox gbxScaling;
		private System.Windows.Forms.Label labInputRange;
		private System.Windows.Forms.Label labScaleTo;
		private System.Windows.Forms.TextBox txtInput_Max;
		private System.Windows.Forms.TextBox txtInput_Min;
		private System.Windows.Forms.Label labResult;
		private System.Windows.Forms.Label labMin_n1;
		private System.Windows.Forms.Label labMax_m1;
		private System.Windows.Forms.Label labMax_m2;
		private System.Windows.Forms.Label labMin_n2;
		private System.Windows.Forms.TextBox txtScale_Max;
		private System.Windows.Forms.TextBox txtScale_Min;
		
		/// <summary>
		/// Outer bound of the deviation-sharing scan in CheckInputParameters, so m_Rules must hold
		/// at least this many rules.
		/// </summary>
		private const int NUM_RULE = 16;      	// The rule number
		/// <summary>
		/// Inner bound of the same scan; each rule's per-input arrays (byInputType, byInputIdxCh,
		/// ruleDetails) must hold at least this many entries.
		/// </summary>
		private const int NUM_RULE_DETAILS = 3;	// The max INPUT number

		private const string STR_EMPTY_SLOT = "Empty";
		
		// Rule and detail classes
		private Adam5000TCP_RuleClass[] m_Rules;		// Rule
		/// <summary>
		/// Together with m_IdxInput this picks the single entry that the dialog reads in
		/// RefreshConfiguration and overwrites in btnOK_Click.
		/// </summary>
		private int m_IdxRule;		// Index of rule
		private int m_IdxInput;		// Index of detail items
		// Project property
		private Adam.Adam5000Type[] m_Adam5000TypeList;			// ADAM-5000 type
		/// <summary>
		/// Indexed by slot number, in parallel with m_Adam5000TypeList and m_szSlotInfo.
		/// </summary>
		private SlotDetail[] m_SlotDetailList;					// Slot detail information (type/range... etc) ( used for ADAM-5000 )
		// For ADAM-5000
		private Adam.Adam5000Type m_Adam5000Type;
		/// <summary>
		/// Channel totals of the selected slot, copied in cbxSourceSlot_SelectedIndexChanged; the
		/// mode handler sizes the channel list from them.
		/// </summary>
		private int m_iAiTotal;
		private int m_iAoTotal;
		private int m_iDiTotal;
		private int m_iDoTotal;
		private int m_iCntTotal;
		/// <summary>
		/// After a slot is chosen, both range arrays refer to that slot's Analog_Range array and
		/// are indexed by channel number.
		/// </summary>
		private byte[] m_byAiRange;
		private byte[] m_byAoRange;
		private System.Windows.Forms.CheckBox chbxScaling;
		private System.Windows.Forms.Label labPostType;
		private System.Windows.Forms.ComboBox cbxPostType;
		private System.Windows.Forms.Label labUnit;
		private System.Windows.Forms.Label labAiRangeUnitMin;
		private System.Windows.Forms.Label labAiRangeUnitMax;
		/// <summary>
		/// True when the selected slot has no AI and no AO channels; it switches every handler
		/// between the digital and analog layouts, including which list positions map to which
		/// codes.
		/// </summary>
		private bool m_bIsDIO;

		// Show information
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label labInputSlot;
		private System.Windows.Forms.ComboBox cbxSourceSlot;
		/// <summary>
		/// Display text per slot, used both as the source combo label and as the first part of the
		/// tag.
		/// </summary>
		private string[] m_szSlotInfo;		// Slot module information
		private Adam.AdamSocket adamUDP;

		/// <summary>
		/// i_Rules is kept by reference, so changes made to its elements in btnOK_Click are visible
		/// to the caller. i_szSlotInfo must be at least as long as i_Adam5000TypeList.
		/// </summary>
		public FormAdam5000TCP_GCL_Input(ref Adam.AdamSocket i_adamUDP, int i_IdxRule, int i_IdxInput, ref Adam5000TCP_RuleClass[] i_Rules, Adam.Adam5000Type[] i_Adam5000TypeList, string[] i_szSlotInfo, SlotDetail[] i_SlotDetailList)
		{
			// The controls are created here, so this call must run before the source combo is
			// filled below.
			InitializeComponent();

			adamUDP = i_adamUDP;
			m_IdxRule = i_IdxRule;
			m_IdxInput = i_IdxInput;
			m_Rules = i_Rules;
			m_Adam5000TypeList = i_Adam5000TypeList;
			m_szSlotInfo = i_szSlotInfo;
			m_SlotDetailList = i_SlotDetailList;

			// Add all slots in the source slot combobox
			cbxSourceSlot.Items.Clear();
			// One item is added per entry, empty slots included, so each combo position equals its
			// slot number; RefreshSlotInfo depends on this when it selects by slot number.
			for(int i=0; i<m_Adam5000TypeList.Length; i++)
			{
				if (m_Adam5000TypeList[i] != Adam.Adam5000Type.None)
				{
					cbxSourceSlot.Items.Add(new FormAdam5000TCP_GCL_Input.ComboItem(i, m_szSlotInfo[i], m_Adam5000TypeList[i]));

				}
				else
				{
					// An empty slot at index 3 is listed as "Empty(S3)" but keeps its None type,
					// which btnOK_Click rejects.
					cbxSourceSlot.Items.Add(new FormAdam5000TCP_GCL_Input.ComboItem(i, "Empty(S" + i.ToString() + ")", m_Adam5000TypeList[i]));
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam5000TCP_GCL_Input));
			this.labMode = new System.Windows.Forms.Label();
			this.panelTag = new System.Windows.Forms.Panel();
			this.txtTag = new System.Windows.Forms.TextBox();
			this.labTag = new System.Windows.Forms.Label();
			this.cbxMode = new System.Windows.Forms.ComboBox();
			this.labOpType = new System.Windows.Forms.Label();
			this.cbxOpType = new System.Windows.Forms.ComboBox();
			this.labOpVal = new System.Windows.Forms.Label();
			this.gbxOp = new System.Windows.Forms.GroupBox();
			this.chbxScaling = new System.Windows.Forms.CheckBox();
			this.gbxScaling = new System.Windows.Forms.GroupBox();
			this.txtInput_Max = new System.Windows.Forms.TextBox();
			this.labScaleTo = new System.Windows.Forms.Label();
			this.labMin_n1 = new System.Windows.Forms.Label();
			this.labMax_m1 = new System.Windows.Forms.Label();
			this.txtInput_Min = new System.Windows.Forms.TextBox();
			this.txtScale_Max = new System.Windows.Forms.TextBox();
			this.labMax_m2 = new System.Windows.Forms.Label();
			this.txtScale_Min = new System.Windows.Forms.TextBox();
			this.labMin_n2 = new System.Windows.Forms.Label();
			this.labInputRange = new System.Windows.Forms.Label();
			this.labAiRangeUnitMax = new System.Windows.Forms.Label();
			this.labAiRangeUnitMin = new System.Windows.Forms.Label();
			this.labResult = new System.Windows.Forms.Label();
			this.txtOpVal = new System.Windows.Forms.TextBox();
			this.labPostType = new System.Windows.Forms.Label();
			this.cbxPostType = new System.Windows.Forms.ComboBox();
			this.labUnit = new System.Windows.Forms.Label();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.labChannel = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.labInputSlot = new System.Windows.Forms.Label();
			this.cbxSourceSlot = new System.Windows.Forms.ComboBox();
			this.panelTag.SuspendLayout();
			this.gbxOp.SuspendLayout();
			this.gbxScaling.SuspendLayout();
			this.SuspendLayout();
			// 
			// labMode
			// 
			this.labMode.Location = new System.Drawing.Point(4, 84);
			this.labMode.Name = "labMode";
			this.labMode.Size = new System.Drawing.Size(91, 31);
			this.labMode.TabIndex = 0;
			this.labMode.Text = "Mode:";
			this.labMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelTag
			// 
			this.panelTag.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelTag.Controls.Add(this.txtTag);
			this.panelTag.Controls.Add(this.labTag);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.Location = new System.Drawing.Point(0, 0);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(303, 41);
			this.panelTag.TabIndex = 1;
			// 
			// txtTag
			// 
			this.txtTag.Location = new System.Drawing.Point(49, 5);
			this.txtTag.Name = "txtTag";
			this.txtTag.ReadOnly = true;
			this.txtTag.Size = new System.Drawing.Size(246, 20);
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
			// cbxMode
			// 
			this.cbxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMode.Location = new System.Drawing.Point(100, 89);
			this.cbxMode.Name = "cbxMode";
			this.cbxMode.Size = new System.Drawing.Size(188, 22);
			this.cbxMode.TabIndex = 1;
			this.cbxMode.SelectedIndexChanged += new System.EventHandler(this.cbxMode_SelectedIndexChanged);
			// 
			// labOpType
			// 
			this.labOpType.Location = new System.Drawing.Point(10, 16);
			this.labOpType.Name = "labOpType";
			this.labOpType.Size = new System.Drawing.Size(77, 31);
			this.labOpType.TabIndex = 0;
			this.labOpType.Text = "Type:";
			this.labOpType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxOpType
			// 
			this.cbxOpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxOpType.Location = new System.Drawing.Point(96, 21);
			this.cbxOpType.Name = "cbxOpType";
			this.cbxOpType.Size = new System.Drawing.Size(188, 22);
			this.cbxOpType.TabIndex = 3;
			this.cbxOpType.SelectedIndexChanged += new System.EventHandler(this.cbxOpType_SelectedIndexChanged);
			// 
			// labOpVal
			// 
			this.labOpVal.Location = new System.Drawing.Point(11, 253);
			this.labOpVal.Name = "labOpVal";
			this.labOpVal.Size = new System.Drawing.Size(77, 31);
			this.labOpVal.TabIndex = 0;
			this.labOpVal.Text = "Value:";
			this.labOpVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gbxOp
			// 
			this.gbxOp.Controls.Add(this.chbxScaling);
			this.gbxOp.Controls.Add(this.gbxScaling);
			this.gbxOp.Controls.Add(this.txtOpVal);
			this.gbxOp.Controls.Add(this.cbxOpType);
			this.gbxOp.Controls.Add(this.labOpType);
			this.gbxOp.Controls.Add(this.labOpVal);
			this.gbxOp.Controls.Add(this.labPostType);
			this.gbxOp.Controls.Add(this.cbxPostType);
			this.gbxOp.Controls.Add(this.labUnit);
			this.gbxOp.Location = new System.Drawing.Point(5, 152);
			this.gbxOp.Name = "gbxOp";
			this.gbxOp.Size = new System.Drawing.Size(291, 291);
			this.gbxOp.TabIndex = 4;
			this.gbxOp.TabStop = false;
			this.gbxOp.Text = "Operation";
			// 
			// chbxScaling
			// 
			this.chbxScaling.Location = new System.Drawing.Point(12, 49);
			this.chbxScaling.Name = "chbxScaling";
			this.chbxScaling.Size = new System.Drawing.Size(67, 19);
			this.chbxScaling.TabIndex = 4;
			this.chbxScaling.Text = "Scaling";
			this.chbxScaling.CheckedChanged += new System.EventHandler(this.chbxScaling_CheckedChanged);
			// 
			// gbxScaling
			// 
			this.gbxScaling.Controls.Add(this.txtInput_Max);
			this.gbxScaling.Controls.Add(this.labScaleTo);
			this.gbxScaling.Controls.Add(this.labMin_n1);
			this.gbxScaling.Controls.Add(this.labMax_m1);
			this.gbxScaling.Controls.Add(this.txtInput_Min);
			this.gbxScaling.Controls.Add(this.txtScale_Max);
			this.gbxScaling.Controls.Add(this.labMax_m2);
			this.gbxScaling.Controls.Add(this.txtScale_Min);
			this.gbxScaling.Controls.Add(this.labMin_n2);
			this.gbxScaling.Controls.Add(this.labInputRange);
			this.gbxScaling.Controls.Add(this.labAiRangeUnitMax);
			this.gbxScaling.Controls.Add(this.labAiRangeUnitMin);
			this.gbxScaling.Controls.Add(this.labResult);
			this.gbxScaling.Enabled = false;
			this.gbxScaling.Location = new System.Drawing.Point(6, 49);
			this.gbxScaling.Name = "gbxScaling";
			this.gbxScaling.Size = new System.Drawing.Size(278, 158);
			this.gbxScaling.TabIndex = 4;
			this.gbxScaling.TabStop = false;
			this.gbxScaling.Text = "Scaling";
			// 
			// txtInput_Max
			// 
			this.txtInput_Max.Location = new System.Drawing.Point(174, 41);
			this.txtInput_Max.Name = "txtInput_Max";
			this.txtInput_Max.ReadOnly = true;
			this.txtInput_Max.Size = new System.Drawing.Size(56, 20);
			this.txtInput_Max.TabIndex = 6;
			// 
			// labScaleTo
			// 
			this.labScaleTo.Location = new System.Drawing.Point(5, 91);
			this.labScaleTo.Name = "labScaleTo";
			this.labScaleTo.Size = new System.Drawing.Size(77, 17);
			this.labScaleTo.TabIndex = 0;
			this.labScaleTo.Text = "Scale to:";
			this.labScaleTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labMin_n1
			// 
			this.labMin_n1.Location = new System.Drawing.Point(85, 21);
			this.labMin_n1.Name = "labMin_n1";
			this.labMin_n1.Size = new System.Drawing.Size(72, 17);
			this.labMin_n1.TabIndex = 0;
			this.labMin_n1.Text = "Min (n1):";
			this.labMin_n1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labMax_m1
			// 
			this.labMax_m1.Location = new System.Drawing.Point(174, 21);
			this.labMax_m1.Name = "labMax_m1";
			this.labMax_m1.Size = new System.Drawing.Size(72, 17);
			this.labMax_m1.TabIndex = 0;
			this.labMax_m1.Text = "Max (m1):";
			this.labMax_m1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtInput_Min
			// 
			this.txtInput_Min.Location = new System.Drawing.Point(85, 41);
			this.txtInput_Min.Name = "txtInput_Min";
			this.txtInput_Min.ReadOnly = true;
			this.txtInput_Min.Size = new System.Drawing.Size(51, 20);
			this.txtInput_Min.TabIndex = 5;
			// 
			// txtScale_Max
			// 
			this.txtScale_Max.Location = new System.Drawing.Point(174, 91);
			this.txtScale_Max.MaxLength = 7;
			this.txtScale_Max.Name = "txtScale_Max";
			this.txtScale_Max.Size = new System.Drawing.Size(56, 20);
			this.txtScale_Max.TabIndex = 8;
			this.txtScale_Max.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// labMax_m2
			// 
			this.labMax_m2.Location = new System.Drawing.Point(174, 69);
			this.labMax_m2.Name = "labMax_m2";
			this.labMax_m2.Size = new System.Drawing.Size(72, 17);
			this.labMax_m2.TabIndex = 0;
			this.labMax_m2.Text = "Max (m2):";
			this.labMax_m2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtScale_Min
			// 
			this.txtScale_Min.Location = new System.Drawing.Point(85, 91);
			this.txtScale_Min.MaxLength = 7;
			this.txtScale_Min.Name = "txtScale_Min";
			this.txtScale_Min.Size = new System.Drawing.Size(51, 20);
			this.txtScale_Min.TabIndex = 7;
			this.txtScale_Min.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// labMin_n2
			// 
			this.labMin_n2.Location = new System.Drawing.Point(85, 69);
			this.labMin_n2.Name = "labMin_n2";
			this.labMin_n2.Size = new System.Drawing.Size(72, 17);
			this.labMin_n2.TabIndex = 0;
			this.labMin_n2.Text = "Min (n2):";
			this.labMin_n2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labInputRange
			// 
			this.labInputRange.Location = new System.Drawing.Point(5, 41);
			this.labInputRange.Name = "labInputRange";
			this.labInputRange.Size = new System.Drawing.Size(77, 17);
			this.labInputRange.TabIndex = 0;
			this.labInputRange.Text = "Input range:";
			this.labInputRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labAiRangeUnitMax
			// 
			this.labAiRangeUnitMax.Location = new System.Drawing.Point(234, 43);
			this.labAiRangeUnitMax.Name = "labAiRangeUnitMax";
			this.labAiRangeUnitMax.Size = new System.Drawing.Size(37, 17);
			this.labAiRangeUnitMax.TabIndex = 0;
			this.labAiRangeUnitMax.Text = "mA";
			this.labAiRangeUnitMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labAiRangeUnitMin
			// 
			this.labAiRangeUnitMin.Location = new System.Drawing.Point(136, 43);
			this.labAiRangeUnitMin.Name = "labAiRangeUnitMin";
			this.labAiRangeUnitMin.Size = new System.Drawing.Size(37, 17);
			this.labAiRangeUnitMin.TabIndex = 0;
			this.labAiRangeUnitMin.Text = "(mA)";
			this.labAiRangeUnitMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labResult
			// 
			this.labResult.Location = new System.Drawing.Point(5, 131);
			this.labResult.Name = "labResult";
			this.labResult.Size = new System.Drawing.Size(264, 17);
			this.labResult.TabIndex = 0;
			this.labResult.Text = "Result = n2 + (input - n1) x [(m2 - n2) / (m1 - n1)]";
			this.labResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtOpVal
			// 
			this.txtOpVal.Location = new System.Drawing.Point(97, 256);
			this.txtOpVal.MaxLength = 10;
			this.txtOpVal.Name = "txtOpVal";
			this.txtOpVal.Size = new System.Drawing.Size(123, 20);
			this.txtOpVal.TabIndex = 10;
			this.txtOpVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// labPostType
			// 
			this.labPostType.Location = new System.Drawing.Point(10, 217);
			this.labPostType.Name = "labPostType";
			this.labPostType.Size = new System.Drawing.Size(77, 31);
			this.labPostType.TabIndex = 0;
			this.labPostType.Text = "Condition:";
			this.labPostType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxPostType
			// 
			this.cbxPostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPostType.Location = new System.Drawing.Point(96, 222);
			this.cbxPostType.Name = "cbxPostType";
			this.cbxPostType.Size = new System.Drawing.Size(188, 22);
			this.cbxPostType.TabIndex = 9;
			this.cbxPostType.SelectedIndexChanged += new System.EventHandler(this.cbxPostType_SelectedIndexChanged);
			// 
			// labUnit
			// 
			this.labUnit.Location = new System.Drawing.Point(228, 255);
			this.labUnit.Name = "labUnit";
			this.labUnit.Size = new System.Drawing.Size(52, 31);
			this.labUnit.TabIndex = 0;
			this.labUnit.Text = "(Unit)";
			this.labUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labUnit.Visible = false;
			// 
			// cbxChannel
			// 
			this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxChannel.Location = new System.Drawing.Point(100, 123);
			this.cbxChannel.Name = "cbxChannel";
			this.cbxChannel.Size = new System.Drawing.Size(188, 22);
			this.cbxChannel.TabIndex = 2;
			this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
			// 
			// labChannel
			// 
			this.labChannel.Location = new System.Drawing.Point(4, 118);
			this.labChannel.Name = "labChannel";
			this.labChannel.Size = new System.Drawing.Size(77, 31);
			this.labChannel.TabIndex = 0;
			this.labChannel.Text = "Channel:";
			this.labChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(158, 455);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(63, 23);
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(228, 455);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(63, 23);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "Cancel";
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(5, 455);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(63, 23);
			this.btnRefresh.TabIndex = 11;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// labInputSlot
			// 
			this.labInputSlot.AutoSize = true;
			this.labInputSlot.Location = new System.Drawing.Point(4, 57);
			this.labInputSlot.Name = "labInputSlot";
			this.labInputSlot.Size = new System.Drawing.Size(45, 14);
			this.labInputSlot.TabIndex = 14;
			this.labInputSlot.Text = "Source:";
			// 
			// cbxSourceSlot
			// 
			this.cbxSourceSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSourceSlot.FormattingEnabled = true;
			this.cbxSourceSlot.Location = new System.Drawing.Point(100, 54);
			this.cbxSourceSlot.Name = "cbxSourceSlot";
			this.cbxSourceSlot.Size = new System.Drawing.Size(189, 22);
			this.cbxSourceSlot.TabIndex = 15;
			this.cbxSourceSlot.SelectedIndexChanged += new System.EventHandler(this.cbxSourceSlot_SelectedIndexChanged);
			// 
			// FormAdam5000TCP_GCL_Input
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(303, 488);
			this.Controls.Add(this.cbxSourceSlot);
			this.Controls.Add(this.labInputSlot);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gbxOp);
			this.Controls.Add(this.panelTag);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.labChannel);
			this.Controls.Add(this.cbxChannel);
			this.Controls.Add(this.cbxMode);
			this.Controls.Add(this.labMode);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdam5000TCP_GCL_Input";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GCL Input Properties";
			this.Load += new System.EventHandler(this.FormAdam5000TCP_GCL_Input_Load);
			this.panelTag.ResumeLayout(false);
			this.panelTag.PerformLayout();
			this.gbxOp.ResumeLayout(false);
			this.gbxOp.PerformLayout();
			this.gbxScaling.ResumeLayout(false);
			this.gbxScaling.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The order matters: RefreshSlotInfo selects the slot, which rebuilds every combo list,
		/// and RefreshConfiguration then picks positions in those lists.
		/// </summary>
		private void FormAdam5000TCP_GCL_Input_Load(object sender, System.EventArgs e)
		{
			// Refresh slot information
			RefreshSlotInfo();

			// Refresh condition information
			RefreshConfiguration();
		}

		/// <summary>
		/// Converts a module type into the numeric id that btnOK_Click stores in iInputModuleName.
		/// Its table has to agree entry for entry with GetAdam5000Type.
		/// </summary>
		protected uint GetAdam5000ModuleID(Adam.Adam5000Type a5type)
		{
			uint uiModuleID;
			if (a5type == Adam.Adam5000Type.ADAM_5013)
			{
				uiModuleID = 4864;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5017)
			{
				uiModuleID = 5888;
			}
			else if(a5type == Adam.Adam5000Type.ADAM_5017P)
			{
				uiModuleID = 14152;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5017H)
			{
				uiModuleID = 14160;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5017PX)
			{
				uiModuleID = 14165;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5018)
			{
				uiModuleID = 6144;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5018P)
			{
				uiModuleID = 14416;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5024)
			{
				uiModuleID = 9216;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5051)
			{
				uiModuleID = 20736;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5052)
			{
				uiModuleID = 20992;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5053)
			{
				uiModuleID = 21248;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5055)
			{
				uiModuleID = 21760;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5056)
			{
				uiModuleID = 22016;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5060)
			{
				uiModuleID = 24576;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5069)
			{
				uiModuleID = 26880;
			}
			else if (a5type == Adam.Adam5000Type.ADAM_5080)
			{
				uiModuleID = 32768;
			}
			else if (a5type == Adam.Adam5000Type.None)
			{
				// None and any type not listed both map to 65535, and GetAdam5000Type maps 65535
				// back to None.
				uiModuleID = 65535;
			}
			else
			{
				uiModuleID = 65535;
			}
			return uiModuleID;
		}

		/// <summary>
		/// Inverse of GetAdam5000ModuleID; an id that is not in the table becomes None.
		/// </summary>
		protected Adam.Adam5000Type GetAdam5000Type(uint i_uiA5TypeModuleID)
		{
			Adam.Adam5000Type a5type;
			if (i_uiA5TypeModuleID == 4864)
			{
				a5type = Adam.Adam5000Type.ADAM_5013;
			}
			else if (i_uiA5TypeModuleID == 5888)
			{
				a5type = Adam.Adam5000Type.ADAM_5017;
			}
			else if (i_uiA5TypeModuleID == 14152)
			{
				a5type = Adam.Adam5000Type.ADAM_5017P;
			}
			else if (i_uiA5TypeModuleID == 14160)
			{
				a5type = Adam.Adam5000Type.ADAM_5017H;
			}
			else if (i_uiA5TypeModuleID == 14165)
			{
				a5type = Adam.Adam5000Type.ADAM_5017PX;
			}
			else if (i_uiA5TypeModuleID == 6144)
			{
				a5type = Adam.Adam5000Type.ADAM_5018;
			}
			else if (i_uiA5TypeModuleID == 14416)
			{
				a5type = Adam.Adam5000Type.ADAM_5018P;
			}
			else if (i_uiA5TypeModuleID == 9216)
			{
				a5type = Adam.Adam5000Type.ADAM_5024;
			}
			else if (i_uiA5TypeModuleID == 20736)
			{
				a5type = Adam.Adam5000Type.ADAM_5051;
			}
			else if (i_uiA5TypeModuleID == 20992)
			{
				a5type = Adam.Adam5000Type.ADAM_5052;
			}
			else if (i_uiA5TypeModuleID == 21248)
			{
				a5type = Adam.Adam5000Type.ADAM_5053;
			}
			else if (i_uiA5TypeModuleID == 21760)
			{
				a5type = Adam.Adam5000Type.ADAM_5055;
			}
			else if (i_uiA5TypeModuleID == 22016)
			{
				a5type = Adam.Adam5000Type.ADAM_5056;
			}
			else if (i_uiA5TypeModuleID == 24576)
			{
				a5type = Adam.Adam5000Type.ADAM_5060;
			}
			else if (i_uiA5TypeModuleID == 26880)
			{
				a5type = Adam.Adam5000Type.ADAM_5069;
			}
			else if (i_uiA5TypeModuleID == 32768)
			{
				a5type = Adam.Adam5000Type.ADAM_5080;
			}
			else if (i_uiA5TypeModuleID == 65535)
			{
				a5type = Adam.Adam5000Type.None;
			}
			else
			{
				a5type = Adam.Adam5000Type.None;
			}
			return a5type;
		}

		/// <summary>
		/// Empties all four combo lists and resets the range and scale texts, so nothing from the
		/// previously selected slot stays behind before the lists are refilled.
		/// </summary>
		private void ClearGCLInputInfo()
		{
			cbxMode.Items.Clear();
			cbxChannel.Items.Clear();
			cbxOpType.Items.Clear();
			cbxPostType.Items.Clear();
			// "*****" is the placeholder shown when no analog input range applies.
			txtInput_Min.Text = "*****";
			txtInput_Max.Text = "*****";
			txtScale_Min.Text = "0";
			txtScale_Max.Text = "0";
		}

		/// <summary>
		/// Rebuilds the form for a newly chosen slot: it reads the slot's totals, decides between
		/// the digital and analog layouts, and fills the mode, operation, condition and channel
		/// lists in the order RefreshConfiguration expects.
		/// </summary>
		private void cbxSourceSlot_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Get selected module
			m_Adam5000Type = ((FormAdam5000TCP_GCL_Input.ComboItem)cbxSourceSlot.SelectedItem).GetAdam5000Type();
			// The slot number is taken from the item rather than from SelectedIndex; the two are
			// equal because of how the constructor fills the combo.
			byte bySlot = (byte)((FormAdam5000TCP_GCL_Input.ComboItem)cbxSourceSlot.SelectedItem).GetSlotIdx();


			ClearGCLInputInfo();

			// An empty slot offers only NoOperation. Selecting index 0 runs
			// cbxMode_SelectedIndexChanged, whose None branch disables the channel and operation
			// controls.
			if (m_Adam5000Type == Adam.Adam5000Type.None)
			{
				// The digital flag is raised here only when the slot reports no channels of any
				// kind.
				if (m_SlotDetailList[bySlot].Ai_Total + m_SlotDetailList[bySlot].Ao_Total + m_SlotDetailList[bySlot].Di_Total + m_SlotDetailList[bySlot].Do_Total + m_SlotDetailList[bySlot].Cnt_Total <= 0)
				{
					m_bIsDIO = true;
				}

				cbxMode.Items.Add(GCL_InputType.NoOperation);
				cbxMode.SelectedIndex = 0;
				cbxOpType.Items.Add("ChannelValue");
				cbxOpType.Items.Add("Deviation");
				cbxPostType.Items.Add("True");
				cbxPostType.Items.Add("False");
				cbxPostType.Items.Add(">=");
				cbxPostType.Items.Add("<=");
				cbxPostType.Items.Add("=");

				// Returning early leaves m_iAiTotal and the other totals unchanged, and leaves the
				// operation and condition combos without a selection.
				return;
			}

			// Prepare AI / AO / DIO total number
			try
			{
				m_iAiTotal = m_SlotDetailList[bySlot].Ai_Total;
				m_iAoTotal = m_SlotDetailList[bySlot].Ao_Total;
				m_iDiTotal = m_SlotDetailList[bySlot].Di_Total;
				m_iDoTotal = m_SlotDetailList[bySlot].Do_Total;
				m_iCntTotal = m_SlotDetailList[bySlot].Cnt_Total;

				// A slot with no analog channels uses the digital layout, even when it has only
				// counters.
				if (m_iAiTotal == 0 && m_iAoTotal == 0)
				{
					m_bIsDIO = true;
				}
				else
				{
					m_bIsDIO = false;
					
					// Get detail ranges
					if (m_iAiTotal > 0)
					{
						// The array created here is replaced on the next line, so m_byAiRange ends
						// up referring to the slot's own Analog_Range.
						m_byAiRange = new byte[m_iAiTotal];
						m_byAiRange = m_SlotDetailList[bySlot].Analog_Range;
					}
					// AO ranges come from the same Analog_Range array as AI ranges.
					if (m_iAoTotal > 0)
					{
						m_byAoRange = new byte[m_iAoTotal];
						m_byAoRange = m_SlotDetailList[bySlot].Analog_Range;
					}
				}

				// Initial channel count. For example, AI = 0 and AO = 4 gives four channels; in
				// the digital layout the DI count is used.
				int iTotalNum = m_iAiTotal;
				if (iTotalNum == 0)
					iTotalNum = m_iAoTotal;
				if (m_bIsDIO)
					iTotalNum = m_iDiTotal;
				
				// Prepare mode combxox
				if (m_bIsDIO)
				{
					// Digital mode order is NoOperation, DI (if any), DO (if any), Timer, AuxFlag,
					// Counter (if any); RefreshConfiguration's digital index tables assume this
					// order.
					cbxMode.Items.Add(GCL_InputType.NoOperation);
					if (m_iDiTotal > 0)
						cbxMode.Items.Add(GCL_InputType.DI);
					if (m_iDoTotal > 0)
						cbxMode.Items.Add(GCL_InputType.DO);
					cbxMode.Items.Add(GCL_InputType.Timer);
					cbxMode.Items.Add(GCL_InputType.AuxFlag);
					if (m_iCntTotal > 0)
						cbxMode.Items.Add(GCL_InputType.Counter);

					// The digital layout offers ChannelValue as its only operation.
					cbxOpType.Items.Add("ChannelValue");

					cbxPostType.Items.Add("True");
					cbxPostType.Items.Add("False");
					cbxPostType.Items.Add(">=");
					cbxPostType.Items.Add("<=");
					cbxPostType.Items.Add("=");

					// Scaling does not apply to digital inputs.
					chbxScaling.Enabled = false;
					gbxScaling.Enabled = false;
				}
				else
				{
					// Analog mode order is NoOperation, AI, AO, DI, DO, Timer, AuxFlag, Counter,
					// each optional type present only when its total is above zero.
					cbxMode.Items.Add(GCL_InputType.NoOperation);
					if (m_iAiTotal > 0)
						cbxMode.Items.Add(GCL_InputType.AI);
					if (m_iAoTotal > 0)
						cbxMode.Items.Add(GCL_InputType.AO);
					if (m_iDiTotal > 0)
						cbxMode.Items.Add(GCL_InputType.DI);
					if (m_iDoTotal > 0)
						cbxMode.Items.Add(GCL_InputType.DO);
					cbxMode.Items.Add(GCL_InputType.Timer);
					cbxMode.Items.Add(GCL_InputType.AuxFlag);
					if (m_iCntTotal > 0)
						cbxMode.Items.Add(GCL_InputType.Counter);

					// Deviation is offered only in the analog layout.
					cbxOpType.Items.Add("ChannelValue");
					cbxOpType.Items.Add("Deviation");

					cbxPostType.Items.Add(">=");
					cbxPostType.Items.Add("<=");
					cbxPostType.Items.Add("=");

					chbxScaling.Enabled = true;
					gbxScaling.Enabled = true;


				}

				// Prepare channel combobox
				cbxChannel.Items.Add("0");
				// Channels are listed as "0" to "n-1", and "0" is present even when the total is
				// zero.
				for (int i = 1; i < iTotalNum; i++)
				{
					cbxChannel.Items.Add(i.ToString());
				}

				// Selecting a mode runs cbxMode_SelectedIndexChanged, which rebuilds the
				// operation, condition and channel lists. The three resets after it therefore act
				// on those rebuilt lists.
				cbxMode.SelectedIndex = 0;
				cbxChannel.SelectedIndex = 0;
				cbxOpType.SelectedIndex = 0;
				cbxPostType.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				// An exception here, for example a slot number beyond m_SlotDetailList, is only
				// shown to the user; the lists stay as far as they were filled.
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}
		
		/// <summary>
		/// Checks the stored rule input against the slot recorded in the rule, not the slot
		/// currently selected. A channel-based type passes when its total is above zero and not
		/// below the channel (for example DI total 8 with channel 3 passes, DI total 0 fails).
		/// Timer and AuxFlag need a non-empty module, and NoOperation needs a slot with at least
		/// one channel. A type code not tested below keeps the initial true.
		/// </summary>
		private bool CheckInputRuleConfig(int i_RuleIndex, int i_RuleDetailIndex)
		{
			bool bgcl = true;

			Adam.Adam5000Type a5Type = Adam.Adam5000Type.None;
			Adam5000TCP_RuleClass ruleClass = m_Rules[i_RuleIndex];
			byte bySource = ruleClass.byInputSlot[i_RuleDetailIndex];
			// The module type comes from the slot detail, which can differ from the type list
			// passed to the constructor.
			a5Type = m_SlotDetailList[bySource].GetAdam5000Type();
			int ai_n = m_SlotDetailList[bySource].Ai_Total;
			int ao_n = m_SlotDetailList[bySource].Ao_Total;
			int di_n = m_SlotDetailList[bySource].Di_Total;
			int do_n = m_SlotDetailList[bySource].Do_Total;
			int cnt_n = m_SlotDetailList[bySource].Cnt_Total;
			RuleDetailsClass detailClass = ruleClass.ruleDetails[i_RuleDetailIndex];
			byte byType = ruleClass.byInputType[i_RuleDetailIndex];
			byte byChannel = ruleClass.byInputIdxCh[i_RuleDetailIndex];

			if (byType != (byte)GCL_InputType.NoOperation)
			{
				if (byType == (byte)GCL_InputType.AI)
				{
					if (ai_n > 0 && ai_n >= byChannel)
					{
						bgcl = true;
					}
					else
						bgcl = false;
				}
				else if (byType == (byte)GCL_InputType.AO)
				{
					if (ao_n > 0 && ao_n >= byChannel)
					{
						bgcl = true;
					}
					else
						bgcl = false;
				}
				else if (byType == (byte)GCL_InputType.DI)
				{
					if (di_n > 0 && di_n >= byChannel)
					{
						bgcl = true;
					}
					else
						bgcl = false;
				}
				else if (byType == (byte)GCL_InputType.DO)
				{
					if (do_n > 0 && do_n >= byChannel)
					{
						bgcl = true;
					}
					else
						bgcl = false;
				}
				else if (byType == (byte)GCL_InputType.Timer)
				{
					if (a5Type != Adam.Adam5000Type.None)
					{
						bgcl = true;
					}
					else
						bgcl = false;
				}
				else if (byType == (byte)GCL_InputType.AuxFlag)
				{
					if (a5Type != Adam.Adam5000Type.None)
					{
						bgcl = true;
					}
					else
						bgcl = false;
				}
				else if (byType == (byte)GCL_InputType.Counter)
				{
					if (cnt_n > 0 && cnt_n >= byChannel)
					{
						bgcl = true;
					}
					else
						bgcl = false;
				}
			}
			else
			{
				// NoOperation is accepted when the slot has any channel of any kind.
				if (ai_n + ao_n + di_n + do_n + cnt_n > 0)
				{
					bgcl = true;
				}
				else
					bgcl = false;
			}

			return bgcl;
		}

		/// <summary>
		/// Selects the stored slot by position. When that position is already selected, no change
		/// event fires and the lists built earlier are kept.
		/// </summary>
		private void RefreshSlotInfo()
		{
			byte bySlot = m_Rules[m_IdxRule].byInputSlot[m_IdxInput];
			cbxSourceSlot.SelectedIndex = bySlot;
		}

		/// <summary>
		/// Copies the stored rule input into the controls. The mode is selected first because its
		/// handler rebuilds the operation, condition and channel lists; the channel is selected
		/// last because that handler resets it to 0. If the stored input fails
		/// CheckInputRuleConfig, the mode and channel fall back to position 0.
		/// </summary>
		private void RefreshConfiguration()
		{
			try
			{
				// Exceptions anywhere below, such as a position missing from a rebuilt list, are
				// shown in the catch block at the end and stop the refresh at that point.
				bool bIsOK = false;
				RuleDetailsClass detailClass = m_Rules[m_IdxRule].ruleDetails[m_IdxInput];
				byte byInputType = m_Rules[m_IdxRule].byInputType[m_IdxInput];
				byte byInputIdxCh = m_Rules[m_IdxRule].byInputIdxCh[m_IdxInput];

				// Check rule input
				bIsOK = CheckInputRuleConfig(m_IdxRule, m_IdxInput);


				// Show rule tag
				txtTag.Text = m_szSlotInfo[((FormAdam5000TCP_GCL_Input.ComboItem)cbxSourceSlot.SelectedItem).GetSlotIdx()] + ".Rule" + Convert.ToString(m_IdxRule + 1) + ".Input" + Convert.ToString(m_IdxInput + 1);

				// Show rule mode
				#region  Get relative mode and channel from Rule
				
				if (m_bIsDIO)
				{
					// The four tables below follow the digital list order from the slot handler.
					// For example, with both DI and DO present a stored Counter maps to position
					// 5, and with neither present it maps to 3. An unknown code maps to 0.
					if (bIsOK)
					{
						// Mode
						if (m_iDiTotal > 0 && m_iDoTotal > 0)
						{
							if (byInputType == (byte)GCL_InputType.NoOperation)
								cbxMode.SelectedIndex = 0;
							else if (byInputType == (byte)GCL_InputType.DI)
								cbxMode.SelectedIndex = 1;
							else if (byInputType == (byte)GCL_InputType.DO)
								cbxMode.SelectedIndex = 2;
							else if (byInputType == (byte)GCL_InputType.Timer)
								cbxMode.SelectedIndex = 3;
							else if (byInputType == (byte)GCL_InputType.AuxFlag)
								cbxMode.SelectedIndex = 4;
							else if (byInputType == (byte)GCL_InputType.Counter)
								cbxMode.SelectedIndex = 5;
							else
								cbxMode.SelectedIndex = 0;
						}
						else if (m_iDiTotal > 0 && m_iDoTotal <= 0)
						{
							// DI without DO: every entry after DI moves up one position.
							if (byInputType == (byte)GCL_InputType.NoOperation)
								cbxMode.SelectedIndex = 0;
							else if (byInputType == (byte)GCL_InputType.DI)
								cbxMode.SelectedIndex = 1;
							else if (byInputType == (byte)GCL_InputType.Timer)
								cbxMode.SelectedIndex = 2;
							else if (byInputType == (byte)GCL_InputType.AuxFlag)
								cbxMode.SelectedIndex = 3;
							else if (byInputType == (byte)GCL_InputType.Counter)
								cbxMode.SelectedIndex = 4;
							else
								cbxMode.SelectedIndex = 0;
						}
						else if (m_iDiTotal <= 0 && m_iDoTotal > 0)
						{
							// DO without DI: DO takes position 1.
							if (byInputType == (byte)GCL_InputType.NoOperation)
								cbxMode.SelectedIndex = 0;
							else if (byInputType == (byte)GCL_InputType.DO)
								cbxMode.SelectedIndex = 1;
							else if (byInputType == (byte)GCL_InputType.Timer)
								cbxMode.SelectedIndex = 2;
							else if (byInputType == (byte)GCL_InputType.AuxFlag)
								cbxMode.SelectedIndex = 3;
							else if (byInputType == (byte)GCL_InputType.Counter)
								cbxMode.SelectedIndex = 4;
							else
								cbxMode.SelectedIndex = 0;
						}
						else
						{
							// Neither DI nor DO: Timer, AuxFlag and Counter sit at 1, 2 and 3.
							if (byInputType == (byte)GCL_InputType.NoOperation)
								cbxMode.SelectedIndex = 0;
							else if (byInputType == (byte)GCL_InputType.Timer)

								cbxMode.SelectedIndex = 1;
							else if (byInputType == (byte)GCL_InputType.AuxFlag)
								cbxMode.SelectedIndex = 2;
							else if (byInputType == (byte)GCL_InputType.Counter)
								cbxMode.SelectedIndex = 3;
							else
								cbxMode.SelectedIndex = 0;
						}
					}
					else
						cbxMode.SelectedIndex = 0;

					// Operation type
					if (detailClass.byOperationType == (byte)GCL_OperationType.ChannelValue)
						cbxOpType.SelectedIndex = 0;
					else
						cbxOpType.SelectedIndex = 0;

					// Post operation type
					if (byInputType == (byte)GCL_InputType.DI || byInputType == (byte)GCL_InputType.DO || byInputType == (byte)GCL_InputType.AuxFlag)
					{
						// Boolean modes list True and False at positions 0 and 1.
						if (detailClass.byPostOperationType == (byte)GCL_PostOperationType.isTrue)
							cbxPostType.SelectedIndex = 0;
						else if (detailClass.byPostOperationType == (byte)GCL_PostOperationType.isFalse)
							cbxPostType.SelectedIndex = 1;
						else
							cbxPostType.SelectedIndex = 0;
					}
					else
					{
						// Comparison modes list >=, <= and = at positions 0, 1 and 2.
						if (detailClass.byPostOperationType == (byte)GCL_PostOperationType.GreatorEqualTo)
							cbxPostType.SelectedIndex = 0;
						else if (detailClass.byPostOperationType == (byte)GCL_PostOperationType.LessEqualTo)
							cbxPostType.SelectedIndex = 1;
						else if (detailClass.byPostOperationType == (byte)GCL_PostOperationType.EqualTo)
							cbxPostType.SelectedIndex = 2;
						else
							cbxPostType.SelectedIndex = 0;
					}

					// Scaling
					txtInput_Min.Text = "";
					// The digital layout has no range or scaling, so these fields are blanked.
					txtInput_Max.Text = "";
					txtScale_Min.Text = "";
					txtScale_Max.Text = "";
					labAiRangeUnitMin.Text = "";
					labAiRangeUnitMax.Text = "";
					// Unchecking runs chbxScaling_CheckedChanged whenever the state actually
					// changes, which disables the scaling group.
					chbxScaling.Checked = false;

					// In the digital layout the stored raw value is shown unchanged, for example
					// 100 is shown as "100".
					UInt32 uiValue = Convert.ToUInt32(detailClass.iScalingResult);
					txtOpVal.Text = uiValue.ToString("0");
				}
				else
				{
					// Analog layout. The tables below are separate if statements, each for one mix
					// of totals; for any other mix none of them matches, and the mode keeps the
					// position it already had.
					if (bIsOK)
					{
						// Mode
						if (m_iAiTotal > 0 && m_iAoTotal > 0 && m_iDiTotal > 0 && m_iDoTotal > 0)
						{
							if (byInputType == (byte)GCL_InputType.NoOperation)
								cbxMode.SelectedIndex = 0;
							else if (byInputType == (byte)GCL_InputType.AI)
								cbxMode.SelectedIndex = 1;
							else if (byInputType == (byte)GCL_InputType.AO)
								cbxMode.SelectedIndex = 2;
							else if (byInputType == (byte)GCL_InputType.DI)
								cbxMode.SelectedIndex = 3;
							else if (byInputType == (byte)GCL_InputType.DO)
								cbxMode.SelectedIndex = 4;
							else if (byInputType == (byte)GCL_InputType.Timer)
								cbxMode.SelectedIndex = 5;
							else if (byInputType == (byte)GCL_InputType.AuxFlag)
								cbxMode.SelectedIndex = 6;
							else if (byInputType == (byte)GCL_InputType.Counter)
								cbxMode.SelectedIndex = 7;
							else
								cbxMode.SelectedIndex = 0;
						}
						// AI with DO: DO takes position 2.
						if (m_iAiTotal > 0 && m_iAoTotal <= 0 && m_iDiTotal <= 0 && m_iDoTotal > 0)
						{
							if (byInputType == (byte)GCL_InputType.NoOperation)
								cbxMode.SelectedIndex = 0;
							else if (byInputType == (byte)GCL_InputType.AI)
								cbxMode.SelectedIndex = 1;
							else if (byInputType == (byte)GCL_InputType.DO)
								cbxMode.SelectedIndex = 2;
							else if (byInputType == (byte)GCL_InputType.Timer)
								cbxMode.SelectedIndex = 3;
							else if (byInputType == (byte)GCL_InputType.AuxFlag)
								cbxMode.SelectedIndex = 4;
							else if (byInputType == (byte)GCL_InputType.Counter)
								cbxMode.SelectedIndex = 5;
							else
								cbxMode.SelectedIndex = 0;
						}
						// AI only: Timer, AuxFlag and Counter follow at 2, 3 and 4.
						if (m_iAiTotal > 0 && m_iAoTotal <= 0 && m_iDiTotal <= 0 && m_iDoTotal <= 0)
						{
							if (byInputType == (byte)GCL_InputType.NoOperation)
								cbxMode.SelectedIndex = 0;
							else if (byInputType == (byte)GCL_InputType.AI)
								cbxMode.SelectedIndex = 1;
							else if (byInputType == (byte)GCL_InputType.Timer)
								cbxMode.SelectedIndex = 2;
							else if (byInputType == (byte)GCL_InputType.AuxFlag)
								cbxMode.SelectedIndex = 3;
							else if (byInputType == (byte)GCL_InputType.Counter)
								cbxMode.SelectedIndex = 4;
							else
								cbxMode.SelectedIndex = 0;
						}
						// AO only: AO takes position 1.
						if (m_iAiTotal <= 0 && m_iAoTotal > 0 && m_iDiTotal <= 0 && m_iDoTotal <= 0)
						{
							if (byInputType == (byte)GCL_InputType.NoOperation)
								cbxMode.SelectedIndex = 0;
							else if (byInputType == (byte)GCL_InputType.AO)
								cbxMode.SelectedIndex = 1;
							else if (byInputType == (byte)GCL_InputType.Timer)
								cbxMode.SelectedIndex = 2;
							else if (byInputType == (byte)GCL_InputType.AuxFlag)
								cbxMode.SelectedIndex = 3;
							else if (byInputType == (byte)GCL_InputType.Counter)
								cbxMode.SelectedIndex = 4;
							else
								cbxMode.SelectedIndex = 0;
						}
						// AO with DI: DI takes position 2.
						if (m_iAiTotal <= 0 && m_iAoTotal > 0 && m_iDiTotal > 0 && m_iDoTotal <= 0)
						{
							if (byInputType == (byte)GCL_InputType.NoOperation)
								cbxMode.SelectedIndex = 0;
							else if (byInputType == (byte)GCL_InputType.AO)
								cbxMode.SelectedIndex = 1;
							else if (byInputType == (byte)GCL_InputType.DI)
								cbxMode.SelectedIndex = 2;
							else if (byInputType == (byte)GCL_InputType.Timer)
								cbxMode.SelectedIndex = 3;
							else if (byInputType == (byte)GCL_InputType.AuxFlag)
								cbxMode.SelectedIndex = 4;
							else if (byInputType == (byte)GCL_InputType.Counter)
								cbxMode.SelectedIndex = 5;
							else
								cbxMode.SelectedIndex = 0;
						}
					}
					else
						cbxMode.SelectedIndex = 0;

					// Operation type
					if (detailClass.byOperationType == (byte)GCL_OperationType.ChannelValue)
						cbxOpType.SelectedIndex = 0;
					else if (detailClass.byOperationType == (byte)GCL_OperationType.Deviation)
						cbxOpType.SelectedIndex = 1;
					else
						cbxOpType.SelectedIndex = 0;

					// Post operation type
					if (byInputType == (byte)GCL_InputType.DI || byInputType == (byte)GCL_InputType.DO || byInputType == (byte)GCL_InputType.AuxFlag)
					{
						// Same boolean mapping as the digital layout.
						if (detailClass.byPostOperationType == (byte)GCL_PostOperationType.isTrue)
							cbxPostType.SelectedIndex = 0;
						else if (detailClass.byPostOperationType == (byte)GCL_PostOperationType.isFalse)
							cbxPostType.SelectedIndex = 1;
						else
							cbxPostType.SelectedIndex = 0;
					}
					else
					{
						// Same comparison mapping as the digital layout.
						if (detailClass.byPostOperationType == (byte)GCL_PostOperationType.GreatorEqualTo)
							cbxPostType.SelectedIndex = 0;
						else if (detailClass.byPostOperationType == (byte)GCL_PostOperationType.LessEqualTo)
							cbxPostType.SelectedIndex = 1;
						else if (detailClass.byPostOperationType == (byte)GCL_PostOperationType.EqualTo)
							cbxPostType.SelectedIndex = 2;
						else
							cbxPostType.SelectedIndex = 0;
					}

					// Scaling
					float fInRange_H = 1, fInRange_L = 0;
					// The high and low defaults of 1 and 0 remain for non-analog types and feed
					// the fallback formula further down.
					if (byInputType == (byte)GCL_InputType.AI)
					{
						if (m_byAiRange != null)
						{
							// Looks up the engineering high and low of the stored channel's range
							// code; the channel indexes the slot's range array directly.
							AnalogInput.GetRangeHighLow(m_Adam5000Type, m_byAiRange[byInputIdxCh], out fInRange_H, out fInRange_L);
							labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_Adam5000Type, m_byAiRange[byInputIdxCh]);
							labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_Adam5000Type, m_byAiRange[byInputIdxCh]);
							txtInput_Min.Text = fInRange_L.ToString();
							txtInput_Max.Text = fInRange_H.ToString();
						}
					}
					else if (byInputType == (byte)GCL_InputType.AO)
					{
						if (m_byAoRange != null)
						{
							// AO follows the same pattern using the output range tables.
							AnalogOutput.GetRangeHighLow(m_Adam5000Type, m_byAoRange[byInputIdxCh], out fInRange_H, out fInRange_L);
							labAiRangeUnitMin.Text = AnalogOutput.GetUnitName(m_Adam5000Type, m_byAoRange[byInputIdxCh]);
							labAiRangeUnitMax.Text = AnalogOutput.GetUnitName(m_Adam5000Type, m_byAoRange[byInputIdxCh]);
							txtInput_Min.Text = fInRange_L.ToString();
							txtInput_Max.Text = fInRange_H.ToString();
						}
					}
					else
					{
						// Set to empty
						txtInput_Min.Text = "*****";
						txtInput_Max.Text = "*****";
						labAiRangeUnitMin.Text ="";
						labAiRangeUnitMax.Text ="";
					}

					// Scalings 0 and 1 are n2 and m2. Both being zero is read as scaling switched
					// off, which is also what btnOK_Click stores when the box is unchecked.
					float fVal = detailClass.Get_ScalingsF(0);
					txtScale_Min.Text = fVal.ToString();
					float fValMax = detailClass.Get_ScalingsF(1);
					txtScale_Max.Text = fValMax.ToString();
					// Example: n2 = 0 and m2 = 100 turns the box on; n2 = m2 = 0 turns it off.
					if (fVal == 0 && fValMax == 0)
						chbxScaling.Checked = false;
					else
						chbxScaling.Checked = true;

					// fValue and f100Percetage are two readings of the stored raw value; the
					// second is used when the value is shown as an integer.
					float fValue = Convert.ToSingle(detailClass.iScalingResult);
					float f100Percetage = (float)Convert.ToUInt32(detailClass.iScalingResult);

					// Deviation percentages, counter thresholds and timer values are stored
					// unscaled and shown as whole numbers.
					if (((byInputType == (byte)GCL_InputType.AI) || (byInputType == (byte)GCL_InputType.AO)) && (detailClass.byOperationType == (byte)GCL_OperationType.Deviation))
						txtOpVal.Text = f100Percetage.ToString("0");
					else if ((byInputType == (byte)GCL_InputType.Counter) && (detailClass.byOperationType == (byte)GCL_OperationType.ChannelValue))
						txtOpVal.Text = f100Percetage.ToString("0");
					else if ((byInputType == (byte)GCL_InputType.Timer) && (detailClass.byOperationType == (byte)GCL_OperationType.ChannelValue))
						txtOpVal.Text = f100Percetage.ToString("0");
					else
					{
						// Raw full scale used as the divisor when converting a stored count back
						// into engineering units; it is 65535 unless a module below uses 4095.
						UInt32 uiRuleInputMax = (UInt32)Convert.ToUInt16(65535);
						if (byInputType == (byte)GCL_InputType.AI)
						{
							// These two AI modules use a raw full scale of 4095, the same choice
							// btnOK_Click makes when it stores the value.
							if (m_Adam5000Type == Adam.Adam5000Type.ADAM_5017P || m_Adam5000Type == Adam.Adam5000Type.ADAM_5017PX)
								uiRuleInputMax = (UInt32)Convert.ToUInt16(4095);
							else
								uiRuleInputMax = (UInt32)Convert.ToUInt16(65535);

							// Example without scaling: range 0 to 10 with stored 32768 and full
							// scale 65535 gives 32768 × 10 / 65535 ≈ 5.00. With scaling n2 = 0 and
							// m2 = 100, a stored 4095 on a 4095 module gives 100.00.
							if (!chbxScaling.Checked)
								fValue = fInRange_L + Convert.ToSingle((float)detailClass.iScalingResult * (fInRange_H - fInRange_L) / (float)uiRuleInputMax);
							else
								fValue = fVal + Convert.ToSingle((float)detailClass.iScalingResult * (fValMax - fVal) / (float)uiRuleInputMax);
						}
						else if (byInputType == (byte)GCL_InputType.AO)
						{
							// For AO, this module uses 4095 as its full scale.
							if (m_Adam5000Type == Adam.Adam5000Type.ADAM_5024)
								uiRuleInputMax = (UInt32)Convert.ToUInt16(4095);
							else
								uiRuleInputMax = (UInt32)Convert.ToUInt16(65535);

							if (!chbxScaling.Checked)
								fValue = fInRange_L + Convert.ToSingle((float)detailClass.iScalingResult * (fInRange_H - fInRange_L) / (float)uiRuleInputMax);
							else
								fValue = fVal + Convert.ToSingle((float)detailClass.iScalingResult * (fValMax - fVal) / (float)uiRuleInputMax);
						}
						else if (!chbxScaling.Checked)
							fValue = fInRange_L + Convert.ToSingle((float)detailClass.iScalingResult * (fInRange_H - fInRange_L) / (float)uiRuleInputMax);
						else
							fValue = fVal + Convert.ToSingle((float)detailClass.iScalingResult * (fValMax - fVal) / (float)uiRuleInputMax);

						// Converted analog thresholds are shown with two decimals.
						txtOpVal.Text = fValue.ToString("0.00");
					}
				}

				// Selected after the mode because the mode handler has just rebuilt the channel
				// list and set it to 0.
				if (bIsOK)
				{
					// Compares the stored channel with the length of the rebuilt list before
					// selecting it; on a mismatch the rest of the refresh is skipped.
					if (cbxChannel.Items.Count < byInputIdxCh)
					{
						MessageBox.Show("Invalid project information. (InputIdxCh)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						return;
					}

					cbxChannel.SelectedIndex = byInputIdxCh;
				}
				else
				{
					cbxChannel.SelectedIndex = 0;
				}
				#endregion
			}
			catch(Exception ex)
			{
				// Any exception, for example a range array shorter than the stored channel, only
				// produces a message; the controls keep the state they had reached.
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Validates the entries before saving. Returns -1 after showing a message, 1 when the
		/// value has been copied from another rule's deviation, and 0 otherwise. btnOK_Click tests
		/// only for -1, so a 1 carries on with saving. With scaling checked, the value must lie
		/// within n2 to m2; without it, the value must lie within the channel's range, or within 0
		/// to 100 for a whole-number deviation.
		/// </summary>
		private int CheckInputParameters()
		{
			// Mode
			if ((GCL_InputType)cbxMode.SelectedItem != GCL_InputType.NoOperation)
			{
				// Range and scaling checks apply to analog modes only.
				if (((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI) || ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO))
				{
					// Scale to
					if (chbxScaling.Checked)
					{
						// Check scale
						if (txtScale_Min.Text.Length == 0 || txtScale_Max.Text.Length == 0)
						{
							MessageBox.Show("Please inter the scaling value(n2,m2)!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							return -1;
						}
						// Unparseable text, such as "1-2" (which the key filter allows), throws
						// FormatException, and the try block in btnOK_Click reports it.
						float fScale_Min = Convert.ToSingle(txtScale_Min.Text);
						float fScale_Max = Convert.ToSingle(txtScale_Max.Text);
						// Requiring m2 greater than n2 also keeps the divisor (m2 - n2) used in
						// btnOK_Click from being zero or negative.
						if (fScale_Max <= fScale_Min)
						{
							MessageBox.Show("The scaling value m2 must be bigger than n2!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							return -1;
						}

						// Check value
						double dbOPr_value = Convert.ToDouble(txtOpVal.Text);
						// Example: n2 = 0, m2 = 100 and a value of 150 is rejected.
						if ((dbOPr_value < fScale_Min) || (dbOPr_value > fScale_Max))
						{
							MessageBox.Show("The operation value must be between " + fScale_Min.ToString() + "~" + fScale_Max.ToString() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							return -1;
						}
					}
					else	// Check range only
					{
						// A valid deviation skips the range check, because it is a percentage
						// rather than an engineering value.
						bool bDeviation = false;
						if (!m_bIsDIO)
						{
							// Compares the mode's text with "AI" and "AO", which matches the enum
							// member names that the combo displays.
							if ((cbxMode.Text == "AI") || (cbxMode.Text == "AO"))
							{
								if (cbxOpType.SelectedIndex == 1)	// Deviation
								{
									// Deviation must be a whole percentage: "12" is accepted,
									// while "12.5" or "12,5" is rejected before any range check.
									if (txtOpVal.Text.IndexOf(".") != -1 || txtOpVal.Text.IndexOf(",") != -1)
									{
										MessageBox.Show("Please enter an integer value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
										return -1;
									}
									double dbOPr_value = Convert.ToDouble(txtOpVal.Text);
									if ((dbOPr_value < 0) || (dbOPr_value > 100))
									{
										MessageBox.Show("The operation value must be between 0~100!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
										return -1;
									}
									bDeviation = true;
								}
							}
						}

						if (!bDeviation)
						{
							// The channel's range is read back from the text boxes that
							// cbxChannel_SelectedIndexChanged filled.
							float fInRange_Min = Convert.ToSingle(txtInput_Min.Text);
							float fInRange_Max = Convert.ToSingle(txtInput_Max.Text);
							// Requiring m1 greater than n1 also keeps the divisor in btnOK_Click's
							// unscaled formula above zero.
							if (fInRange_Max <= fInRange_Min)
							{
								MessageBox.Show("The scaling value m1 must be bigger than n1!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
								return -1;
							}
						
							float fOPr_value = Convert.ToSingle(txtOpVal.Text);
							// Example: range -10 to 10 with a value of 12 is rejected.
							if ((fOPr_value < fInRange_Min) || (fOPr_value > fInRange_Max))
							{
								MessageBox.Show("The operation value must be between " + fInRange_Min.ToString() + "~" + fInRange_Max.ToString() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
								return -1;
							}
						}
					}	// End else if (!chbxScaling.Checked)
				}

				// Analog deviation inputs on the same channel are kept at one shared value across
				// all rules.
				if (!m_bIsDIO)
				{
					// Check deviation setting with other rules
					if (((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI) || ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO))
					{
						if (cbxOpType.SelectedIndex == 1)	// Deviation
						{
							// The user is asked once; every later match reuses that answer.
							int nFollowState = 0; // 0 : ask for follow other, 1 : follow other, 2 : be followed

							// Scans every other rule input. A match is any AI or AO input using
							// Deviation on the same channel index; the slot is not compared.
							for (int nRuleIndex = 0; nRuleIndex < NUM_RULE; nRuleIndex++)
							{
								for (int nInputIndex = 0; nInputIndex < NUM_RULE_DETAILS; nInputIndex++)
								{
									// Not itself
									if (nRuleIndex != m_IdxRule || nInputIndex != m_IdxInput)
									{
										// Check condition
										if (m_Rules[nRuleIndex].byInputType[nInputIndex] == (byte)GCL_InputType.AI ||
											m_Rules[nRuleIndex].byInputType[nInputIndex] == (byte)GCL_InputType.AO)
										{
											if (m_Rules[nRuleIndex].ruleDetails[nInputIndex].byOperationType == (byte)GCL_OperationType.Deviation &&
												m_Rules[nRuleIndex].byInputIdxCh[nInputIndex] == (byte)cbxChannel.SelectedIndex)
											{
												// Ask for configuring other rule's deviation value or not
												if (nFollowState == 0)
												{
													// Yes copies the first match's value here and
													// returns. No writes this dialog's value straight
													// into every matching rule, before this input itself
													// is saved. Cancel aborts the save.
													DialogResult dlgRes = MessageBox.Show("Tag(Rule" + Convert.ToString(nRuleIndex + 1) + ".Input" + Convert.ToString(nInputIndex + 1) + ") has the same deviation setting as " +
														"this tag. Do you want to follow(Y) the operation value or be followed(N)?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
													if (dlgRes == DialogResult.Yes)
														nFollowState = 1;
													else if (dlgRes == DialogResult.No)
														nFollowState = 2;
													else
														return -1;
												}

												// Get the operation value
												if (nFollowState == 1)
												{
													// The copied value is the stored raw integer, which
													// btnOK_Click then stores back as a deviation.
													// Returning here skips the Timer and Counter checks
													// below.
													txtOpVal.Text = m_Rules[nRuleIndex].ruleDetails[nInputIndex].iScalingResult.ToString();
													return 1;
												}
												// Set the operation value
												else if (nFollowState == 2)
													m_Rules[nRuleIndex].ruleDetails[nInputIndex].iScalingResult = Convert.ToUInt32(txtOpVal.Text);
											}
										}
									}
								}
							}
						}
					}
				}	//End if isDIO

				// Timer
				if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer)
				{
					// The upper limit is the largest UInt32, the type of the stored value.
					double dbOPr_value = Convert.ToDouble(txtOpVal.Text);
					if ((dbOPr_value < 0) || (dbOPr_value > 4294967295))
					{
						MessageBox.Show("The operation value must be between 0~4294967295!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						return -1;
					}
				}
				

				// Frequency is checked only in the digital layout. An out-of-range entry is
				// replaced with the maximum before the message, and answering No to the
				// confirmation aborts the save.
				if (m_bIsDIO && ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Frequency))
				{
					double dbOPr_value = Convert.ToDouble(txtOpVal.Text);    // Change to 10 ~ 0xffffffff
					if ((dbOPr_value < (double)10) || (dbOPr_value > (double)4294967295))
					{
						txtOpVal.Text = "4294967295";
						MessageBox.Show("The operation value must be between 10~4294967295!\nThe frequency is between 1Hz ~ 6553.5Hz", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						return -1;
					}

					DialogResult dlgRes1 = MessageBox.Show("When GCL is running, the minium frequency specification will be set to 1Hz.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (dlgRes1 == DialogResult.No)
						return -1;

				}
				

				// Counter limits apply to both layouts, and the two digital counter modes are
				// treated alike.
				if ((m_bIsDIO && (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Counter) || 
					((m_bIsDIO && (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)) ||
					(!m_bIsDIO && (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter))
				{
					double dbOPr_value = Convert.ToDouble(txtOpVal.Text);
					if ((dbOPr_value < 0) || (dbOPr_value > (double)4294967295))
					{
						// An out-of-range entry is replaced with the maximum, then the save
						// aborts.
						txtOpVal.Text = "4294967295";
						MessageBox.Show("The operation value must be between 0~4294967295!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						return -1;
					}
				}

			}

			// NoOperation reaches this line without any checks.
			return 0;
		}

		/// <summary>
		/// Rejects empty or unsupported modules, validates through CheckInputParameters, then
		/// writes slot, module id, channel, type, operation, condition, scalings and value into the
		/// shared rule entry. If an exception occurs partway, fields already assigned keep their
		/// new values and the dialog stays open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (m_Adam5000Type == Adam.Adam5000Type.None)
			{
				MessageBox.Show("Empty slots can not be configured.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			else
			{
				// Modules outside this list are refused before any rule field is changed.
				if (m_Adam5000Type != Adam.Adam5000Type.ADAM_5013 && m_Adam5000Type != Adam.Adam5000Type.ADAM_5017 &&
					m_Adam5000Type != Adam.Adam5000Type.ADAM_5017H && m_Adam5000Type != Adam.Adam5000Type.ADAM_5017P &&
					m_Adam5000Type != Adam.Adam5000Type.ADAM_5017PX &&
					m_Adam5000Type != Adam.Adam5000Type.ADAM_5018 && m_Adam5000Type != Adam.Adam5000Type.ADAM_5018P &&
					m_Adam5000Type != Adam.Adam5000Type.ADAM_5024 && m_Adam5000Type != Adam.Adam5000Type.ADAM_5051 && m_Adam5000Type != Adam.Adam5000Type.ADAM_5052 &&
					m_Adam5000Type != Adam.Adam5000Type.ADAM_5053 && m_Adam5000Type != Adam.Adam5000Type.ADAM_5056 &&
					m_Adam5000Type != Adam.Adam5000Type.ADAM_5060 && m_Adam5000Type != Adam.Adam5000Type.ADAM_5069 && 
					m_Adam5000Type != Adam.Adam5000Type.ADAM_5055 && m_Adam5000Type != Adam.Adam5000Type.ADAM_5080)

				{
					MessageBox.Show("The source slot module does not support GCL!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return;
				}
			}
			// Parse and conversion errors from the checks and from the writes below all end in the
			// catch block at the end.
			try
			{
				// Check
				if (CheckInputParameters() == -1)
					return;
				
				// The channel position must be set, because it is stored as the channel index.
				if (cbxChannel.SelectedIndex < 0)
				{
					MessageBox.Show("Please select channel index.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return;
				}

				// The slot is stored from the combo item, which may differ from the slot the rule
				// held when the dialog opened.
				m_Rules[m_IdxRule].byInputSlot[m_IdxInput] = (byte)((FormAdam5000TCP_GCL_Input.ComboItem)cbxSourceSlot.SelectedItem).GetSlotIdx();
				// Stores the numeric module id that matches the selected type.
				m_Rules[m_IdxRule].iInputModuleName[m_IdxInput] = this.GetAdam5000ModuleID(m_Adam5000Type);

				// Set rule detail
				RuleDetailsClass rule = m_Rules[m_IdxRule].ruleDetails[m_IdxInput];
				// List positions equal channel numbers, because the lists hold "0" to "n-1".
				byte byChannel = (byte)cbxChannel.SelectedIndex;

				m_Rules[m_IdxRule].byInputIdxCh[m_IdxInput] = byChannel;

				if (m_bIsDIO)
				{
					// Set input type, operation type... etc
					GCL_InputType inType = (GCL_InputType)cbxMode.SelectedItem;
					// PreRuleResult changes the previous rule as well. This needs m_IdxRule to be
					// at least 1; at 0 the index -1 throws and the catch reports it.
					if (inType == GCL_InputType.PreRuleResult)
					{
						m_Rules[m_IdxRule-1].byConditionType = (byte)GCL_PostOperationType.PrdRuleResults;
						for (int i=0; i<3; i++)
							m_Rules[m_IdxRule-1].byOutputType[i] = 0;
					}

					m_Rules[m_IdxRule].byInputType[m_IdxInput] = (byte)inType;
					// The digital layout stores ChannelValue whichever operation is selected.
					if(cbxOpType.SelectedIndex == 0)
						rule.byOperationType = (byte)GCL_OperationType.ChannelValue;
					else
						rule.byOperationType = (byte)GCL_OperationType.ChannelValue;
					// Boolean modes store True or False; comparison modes store >=, <= or =,
					// matching the list orders used when the lists were filled.
					if (inType == GCL_InputType.DI || inType == GCL_InputType.DO || inType == GCL_InputType.AuxFlag)
					{
						if (cbxPostType.SelectedIndex == 0)
							rule.byPostOperationType = (byte)GCL_PostOperationType.isTrue;
						else if (cbxPostType.SelectedIndex == 1)
							rule.byPostOperationType = (byte)GCL_PostOperationType.isFalse;
						else
							rule.byOperationType = (byte)GCL_PostOperationType.isTrue;
					}
					else
					{
						if (cbxPostType.SelectedIndex == 0)
							rule.byPostOperationType = (byte)GCL_PostOperationType.GreatorEqualTo;
						else if (cbxPostType.SelectedIndex == 1)
							rule.byPostOperationType = (byte)GCL_PostOperationType.LessEqualTo;
						else if(cbxPostType.SelectedIndex == 2)
							rule.byPostOperationType = (byte)GCL_PostOperationType.EqualTo;
						else
							rule.byOperationType = (byte)GCL_OperationType.ChannelValue;
					}
					// Scalings
					rule.iScalings[0] = 0;
					// The digital layout stores no scaling; zeros read back as scaling off.
					rule.iScalings[1] = 0;

					// Input Range
					
					UInt32 uiA_Min_Value = Convert.ToUInt32(Convert.ToSingle(txtOpVal.Text));
					// The text is parsed as a float and rounded to UInt32, so "100" stores 100; a
					// negative entry throws OverflowException, which the catch reports.
					rule.iScalingResult = Convert.ToUInt32(uiA_Min_Value);
				}
				else
				{
					// Set input type, operation type... etc
					GCL_InputType inType = (GCL_InputType)cbxMode.SelectedItem;
					// Same previous-rule change as in the digital branch, with the same
					// requirement that m_IdxRule is at least 1.
					if (inType == GCL_InputType.PreRuleResult)
					{
						m_Rules[m_IdxRule - 1].byConditionType = (byte)GCL_PostOperationType.PrdRuleResults;
						for (int i = 0; i < 3; i++)
							m_Rules[m_IdxRule - 1].byOutputType[i] = 0;
					}

					m_Rules[m_IdxRule].byInputType[m_IdxInput] = (byte)inType;
					if (cbxOpType.SelectedIndex == 0)
						rule.byOperationType = (byte)GCL_OperationType.ChannelValue;
					else if (cbxOpType.SelectedIndex == 1)
						rule.byOperationType = (byte)GCL_OperationType.Deviation;
					else
						rule.byOperationType = (byte)GCL_OperationType.ChannelValue;
					if (inType == GCL_InputType.DI || inType == GCL_InputType.DO || inType == GCL_InputType.AuxFlag)
					{
						if (cbxPostType.SelectedIndex == 0)
							rule.byPostOperationType = (byte)GCL_PostOperationType.isTrue;
						else if (cbxPostType.SelectedIndex == 1)
							rule.byPostOperationType = (byte)GCL_PostOperationType.isFalse;
						else
							rule.byOperationType = (byte)GCL_PostOperationType.isTrue;
					}
					else
					{
						if (cbxPostType.SelectedIndex == 0)
							rule.byPostOperationType = (byte)GCL_PostOperationType.GreatorEqualTo;
						else if (cbxPostType.SelectedIndex == 1)
							rule.byPostOperationType = (byte)GCL_PostOperationType.LessEqualTo;
						else if(cbxPostType.SelectedIndex == 2)
							rule.byPostOperationType = (byte)GCL_PostOperationType.EqualTo;
						else
							rule.byOperationType = (byte)GCL_OperationType.ChannelValue;
					}
					// Scalings
					float fInRange_H = 1;
					// The 1 and 0 defaults give a span of 1 for non-analog types in the fallback
					// formula below.
					float fInRange_L = 0;
					float fScale_Min, fScale_Max;
					if (inType == GCL_InputType.AI)
					{
						// The range is taken from the channel just selected, not the one stored
						// before.
						AnalogInput.GetRangeHighLow(m_Adam5000Type, m_byAiRange[byChannel], out fInRange_H, out fInRange_L);
						fScale_Min = Convert.ToSingle(txtScale_Min.Text);
						fScale_Max = Convert.ToSingle(txtScale_Max.Text);
					}
					else if (inType == GCL_InputType.AO)
					{
						AnalogOutput.GetRangeHighLow(m_Adam5000Type, m_byAoRange[byChannel], out fInRange_H, out fInRange_L);
						fScale_Min = Convert.ToSingle(txtScale_Min.Text);
						fScale_Max = Convert.ToSingle(txtScale_Max.Text);
					}
					else
					{
						fScale_Min = 0;
						fScale_Max = 0;
					}
					// Scalings 0 and 1 hold n2 and m2. chbxScaling_CheckedChanged resets them to 0
					// when the box is unchecked, and RefreshConfiguration reads that as off.
					rule.Set_ScalingsF(0, fScale_Min);
					rule.Set_ScalingsF(1, fScale_Max);

					// A deviation is stored as its whole percentage, without scaling.
					if (((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO) && cbxOpType.SelectedIndex == 1)	// Deviation
					{
						UInt32 uiA_Min_Value = Convert.ToUInt32(txtOpVal.Text);
						rule.iScalingResult = Convert.ToUInt32(uiA_Min_Value);
					}
					else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer ||(GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)
					{
						// Timer and counter values are rounded to a raw integer, for example "100"
						// stores 100.
						UInt32 uiA_Min_Value = Convert.ToUInt32(Convert.ToSingle(txtOpVal.Text));
						rule.iScalingResult = Convert.ToUInt32(uiA_Min_Value);
					}
					else
					{
						// Inverse of RefreshConfiguration's display formula: raw = full scale ×
						// (value − low) / (high − low). Example: range 0 to 10, value 5 and full
						// scale 65535 gives 32767.5, which rounds to 32768 and is shown again as
						// 5.00.
						float fA_OpVal = Convert.ToSingle(txtOpVal.Text);
						UInt32 uiRuleInputMax = (UInt32)Convert.ToUInt16(65535);
						// A value below the low end gives a negative raw count, and
						// Convert.ToUInt32 throws OverflowException; the catch below then stores 0
						// instead of failing the save.
						try
						{
							if (inType == GCL_InputType.AI)
							{
								if (m_Adam5000Type == Adam.Adam5000Type.ADAM_5017P || m_Adam5000Type == Adam.Adam5000Type.ADAM_5017PX)
									uiRuleInputMax = (UInt32)Convert.ToUInt16(4095);
								else
									uiRuleInputMax = (UInt32)Convert.ToUInt16(65535);

								// Scaling
								if (!chbxScaling.Checked)
									rule.iScalingResult = Convert.ToUInt32((float)uiRuleInputMax * (fA_OpVal - fInRange_L) / (fInRange_H - fInRange_L));
								else
									rule.iScalingResult = Convert.ToUInt32((float)uiRuleInputMax * (fA_OpVal - fScale_Min) / (fScale_Max - fScale_Min));
							}
							else if (inType == GCL_InputType.AO)
							{
								if (m_Adam5000Type == Adam.Adam5000Type.ADAM_5024)
									uiRuleInputMax = (UInt32)Convert.ToUInt16(4095);
								else
									uiRuleInputMax = (UInt32)Convert.ToUInt16(65535);

								// Scaling
								if (!chbxScaling.Checked)
									rule.iScalingResult = Convert.ToUInt32((float)uiRuleInputMax * (fA_OpVal - fInRange_L) / (fInRange_H - fInRange_L));
								else
									rule.iScalingResult = Convert.ToUInt32((float)uiRuleInputMax * (fA_OpVal - fScale_Min) / (fScale_Max - fScale_Min));
							}
							else
							{
								// Scaling
								if (!chbxScaling.Checked)
									rule.iScalingResult = Convert.ToUInt32((float)uiRuleInputMax * (fA_OpVal - fInRange_L) / (fInRange_H - fInRange_L));
								else
									rule.iScalingResult = Convert.ToUInt32((float)uiRuleInputMax * (fA_OpVal - fScale_Min) / (fScale_Max - fScale_Min));
							}
						}
						catch
						{
							// Any conversion failure stores a raw value of 0.
							rule.iScalingResult = 0;
						}
					}
				}
			}
			catch(Exception ex)
			{
				// The dialog stays open so the entry can be corrected.
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
		
			// The caller reads DialogResult.OK as the sign that m_Rules now holds the edited
			// input.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Checking the box enables the n2/m2 fields. Unchecking resets them to "0", so btnOK_Click
		/// stores zero scalings, which RefreshConfiguration reads as off.
		/// </summary>
		private void chbxScaling_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chbxScaling.Checked)
				gbxScaling.Enabled = true;
			else
			{
				gbxScaling.Enabled = false;
				txtScale_Min.Text = "0";
				txtScale_Max.Text = "0";
			}
		}

		/// <summary>
		/// Rebuilds the operation, condition and channel lists and sets which controls are enabled
		/// for the chosen mode. Each rebuild resets the dependent selections, which is why
		/// RefreshConfiguration sets the mode before the other fields.
		/// </summary>
		private void cbxMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Re-tune
			gbxOp.Enabled = true;
			labUnit.Visible = false;
			// Scaling starts unchecked for every mode; the analog branch enables only the
			// checkbox, not the group.
			chbxScaling.Checked = false;
			cbxOpType.Enabled = false;
			cbxPostType.Enabled = true;

			// An empty slot gets a single channel "0" and a disabled operation box.
			if (m_Adam5000Type == Adam.Adam5000Type.None)
			{
				cbxChannel.Enabled = false;
				gbxOp.Enabled = false;
				
				chbxScaling.Enabled = false;
				gbxScaling.Enabled = false;
				cbxChannel.Items.Clear();
				cbxChannel.Items.Add("0");
				cbxChannel.SelectedIndex = 0;
			}
			else if (m_bIsDIO)
			{
				// The digital layout offers ChannelValue as the first operation item; the counter
				// branch below replaces the list with counter mode names.
				cbxOpType.Items.Clear();
				cbxOpType.Items.Add("ChannelValue");
				cbxOpType.SelectedIndex = 0;

				if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DO || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
				{
					cbxPostType.Items.Clear();
					cbxPostType.Items.Add("True");
					cbxPostType.Items.Add("False");
					cbxPostType.SelectedIndex = 0;

					cbxChannel.Enabled = true;
				}
				else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Counter || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)
				{
					// Counter operations are the module's counter mode names. The selection is the
					// slot's configured counter mode, so Cnt_Mode must be below the number of
					// names.
					byte bySource = (byte)((FormAdam5000TCP_GCL_Input.ComboItem)cbxSourceSlot.SelectedItem).GetSlotIdx();
					int iTotal = Counter.GetModeTotal(m_Adam5000Type);
					cbxOpType.Items.Clear();
					for (int i = 0; i < iTotal; i++)
						cbxOpType.Items.Add(Counter.GetModeName(m_Adam5000Type, Convert.ToByte(i)));
					cbxOpType.SelectedIndex = m_SlotDetailList[bySource].Cnt_Mode;

					cbxPostType.Items.Clear();
					cbxPostType.Items.Add(">=");
					cbxPostType.Items.Add("<=");
					cbxPostType.Items.Add("=");
					cbxPostType.SelectedIndex = 0;

					cbxChannel.Enabled = true;
				}
				else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Frequency)
				{
					// Frequency values are entered in units of 0.1 Hz.
					cbxPostType.Items.Clear();
					cbxPostType.Items.Add(">=");
					cbxPostType.Items.Add("<=");
					cbxPostType.Items.Add("=");
					cbxPostType.SelectedIndex = 0;
					cbxChannel.Enabled = true;
					labUnit.Visible = true;
					labUnit.Text = "(0.1 Hz)";
				}
				else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer)
				{
					// Timer offers only >= and starts at 100, entered in milliseconds in this
					// layout.
					cbxPostType.Items.Clear();
					cbxPostType.Items.Add(">=");
					cbxPostType.SelectedIndex = 0;
					cbxChannel.Enabled = true;
					labUnit.Visible = true;
					labUnit.Text = "ms";
					txtOpVal.Text = "100"; // Default ms value
				}
				else
				{
					// Remaining modes such as NoOperation grey out the operation box.
					cbxChannel.Enabled = false;
					
					gbxOp.Enabled = false;	// Gray out operation box
					
					cbxOpType.SelectedIndex = 0;
					cbxPostType.SelectedIndex = 0;
					chbxScaling.Enabled = false;
					gbxScaling.Enabled = false;
				}
				// Position

				if((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer || (GCL_InputType)cbxMode.SelectedItem ==  GCL_InputType.AuxFlag)
				{
					// Timer and AuxFlag use 16 fixed indexes, 0 to 15, independent of the slot's
					// channel totals.
					cbxChannel.Items.Clear();
					cbxChannel.Items.Add("0");
					for(int i=1; i<16; i++)
						cbxChannel.Items.Add(i.ToString());
				}
				else
				{
					// DI and its variants use the DI count, Counter uses the counter count, and
					// every other mode falls through to the DO count.
					int iTotalNum;
					if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI || 
						(GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Counter ||
						(GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Frequency)
						iTotalNum = m_iDiTotal;
					else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)
						iTotalNum = m_iCntTotal;
					else
						iTotalNum = m_iDoTotal;
				
					cbxChannel.Items.Clear();
					cbxChannel.Items.Add("0");
					for (int i = 1; i < iTotalNum; i++)
					{
						cbxChannel.Items.Add(i.ToString());
					}
				}
				
				// Selecting a channel runs cbxChannel_SelectedIndexChanged, which fills in the
				// range display.
				cbxChannel.SelectedIndex = 0;
			}
			else
			{
				// Analog modes get both operations and the three comparisons; the operation combo
				// is enabled only here.
				if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO)
				{
					cbxChannel.Enabled = true;
					cbxOpType.Items.Clear();
					cbxOpType.Items.Add("ChannelValue");
					cbxOpType.Items.Add("Deviation");

					cbxOpType.SelectedIndex = 0;
					cbxOpType.Enabled = true;

					cbxPostType.Items.Clear();
					cbxPostType.Items.Add(">=");
					cbxPostType.Items.Add("<=");
					cbxPostType.Items.Add("=");
					cbxPostType.SelectedIndex = 0;

					chbxScaling.Enabled = true;
					// Checked was cleared at the start of this handler, so the scaling group ends
					// up disabled here.
					if (chbxScaling.Checked)
						gbxScaling.Enabled = true;
					else
						gbxScaling.Enabled = false;
				}
				else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI)
				{
					cbxPostType.Items.Clear();
					cbxPostType.Items.Add("True");
					cbxPostType.Items.Add("False");
					cbxPostType.SelectedIndex = 0;
					cbxChannel.Enabled = true;
				}
				else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer)
				{
					cbxChannel.Enabled = true;
					cbxOpType.Items.Clear();
					cbxOpType.Items.Add("ChannelValue");
					cbxOpType.SelectedIndex = 0;
					cbxPostType.Items.Clear();
					cbxPostType.Items.Add(">=");
					cbxPostType.SelectedIndex = 0;
					chbxScaling.Enabled = false;
					gbxScaling.Enabled = false;
					cbxOpType.SelectedIndex = 0;
					cbxPostType.SelectedIndex = 0;
					labUnit.Visible = true;
					// In the analog layout the timer unit is shown as 0.01 s, not ms.
					labUnit.Text = "(0.01s)";
					txtOpVal.Text = "100"; // Default timer value
				}
				else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DO || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
				{
					cbxOpType.Items.Clear();
					cbxOpType.Items.Add("ChannelValue");
					cbxOpType.SelectedIndex = 0;
					cbxPostType.Items.Clear();
					cbxPostType.Items.Add("True");
					cbxPostType.Items.Add("False");
					cbxPostType.SelectedIndex = 0;
					cbxChannel.Enabled = true;
				}
				else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)
				{
					cbxPostType.Items.Clear();
					cbxPostType.Items.Add(">=");
					cbxPostType.Items.Add("<=");
					cbxPostType.Items.Add("=");
					cbxPostType.SelectedIndex = 0;
					cbxChannel.Enabled = true;
				}
				else
				{
					// NoOperation ends here; the channel list below then falls through to the DO
					// count.
					cbxChannel.Enabled = false;
					
					gbxOp.Enabled = false;	// Gray out operation box
					
					cbxOpType.SelectedIndex = 0;
					cbxPostType.SelectedIndex = 0;
					chbxScaling.Enabled = false;
					gbxScaling.Enabled = false;
				}
				// Position
				if((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer || (GCL_InputType)cbxMode.SelectedItem ==  GCL_InputType.AuxFlag)
				{
					// The same 16 fixed indexes as in the digital layout.
					cbxChannel.Items.Clear();
					cbxChannel.Items.Add("0");
					for(int i=1; i<16; i++)
						cbxChannel.Items.Add(i.ToString());
				}
				else
				{
					// AI and AO use their own counts, and the last else gives the DO count to any
					// mode not named.
					int iTotalNum;
					if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI)
						iTotalNum = m_iAiTotal;
					else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO)
						iTotalNum = m_iAoTotal;
					else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI)
						iTotalNum = m_iDiTotal;
					else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)
						iTotalNum = m_iCntTotal;
					else
						iTotalNum = m_iDoTotal;
				
					cbxChannel.Items.Clear();
					cbxChannel.Items.Add("0");
					for (int i = 1; i < iTotalNum; i++)
					{
						cbxChannel.Items.Add(i.ToString());
					}
				}
				
				cbxChannel.SelectedIndex = 0;
			}
			
			// Timer and AuxFlag select an index rather than a channel, so the label changes with
			// them.
			if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer || (GCL_InputType)cbxMode.SelectedItem ==  GCL_InputType.AuxFlag)
				labChannel.Text = "Index:";
			else
				labChannel.Text = "Channel:";
		}

		/// <summary>
		/// In the analog layout, Deviation fixes the condition to its first entry (&gt;=), disables
		/// the condition and scaling controls, and labels the value as % FSR; ChannelValue enables
		/// them again.
		/// </summary>
		private void cbxOpType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			labOpVal.Text = "Value:";
			if (m_bIsDIO)
			{
				cbxPostType.Enabled = true;
				chbxScaling.Enabled = false;
				gbxScaling.Enabled = false;
			}
			else
			{
				if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO)
				{
					chbxScaling.Enabled = true;
					// Position 1 is Deviation in the list built for analog modes.
					if (cbxOpType.SelectedIndex == 1)	// Deviation
					{
						cbxPostType.SelectedIndex = 0;
						cbxPostType.Enabled = false;
						chbxScaling.Checked = false;
						chbxScaling.Enabled = false;

						labOpVal.Text = "Deviation Value:";

						// % FSR unit
						labUnit.Visible= true;
						labUnit.Text = "% FSR";
					}
					else
					{
						cbxPostType.Enabled = true;
						chbxScaling.Enabled = true;
						labUnit.Visible = false;
					}
				}
				else
				{
					// Non-analog modes never use scaling.
					cbxPostType.Enabled = true;
					chbxScaling.Enabled = false;
					gbxScaling.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Boolean modes take no threshold, so the value is fixed at "0" and disabled; other modes
		/// leave it editable.
		/// </summary>
		private void cbxPostType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			txtOpVal.Enabled = true;

			if (m_bIsDIO)
			{
				if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DO || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
				{
                    txtOpVal.Enabled = false;
                    txtOpVal.Text = "0";
				}
			}
			else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DO || (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
			{
				txtOpVal.Enabled = false;
				txtOpVal.Text = "0";
			}
		}

		/// <summary>
		/// Filters key strokes in the numeric fields to digits, '.', ',', '-' and backspace (0x08)
		/// and suppresses all other keys. Order and count are not checked, so text like "1-2" can
		/// still reach the converters and fail there.
		/// </summary>
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
			{
				e.Handled = false;
				return;
			}	

			if(e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0 || e.KeyChar.CompareTo('-') == 0)
			{
				e.Handled = false;
				return;
			}

			if(e.KeyChar == 0x08)
			{
				e.Handled = false;
				return;
			}

			e.Handled = true;
		}

		/// <summary>
		/// Reloads the stored rule input, discarding unsaved edits in the controls.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Refresh slot information
			RefreshSlotInfo();

			// Refresh condition information
			RefreshConfiguration();
		}

		/// <summary>
		/// In the analog layout, shows the selected channel's range as n1 and m1 together with its
		/// unit; other modes show the "*****" placeholder.
		/// </summary>
		private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bIsDIO)
			{
				txtInput_Min.Text = "*****";
				txtInput_Max.Text = "*****";
				labAiRangeUnitMin.Text = "";
				labAiRangeUnitMax.Text = "";
			}
			else
			{
				if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI)
				{
					float fInRange_H, fInRange_L;
					// The channel position indexes the slot's range array directly, so that array
					// must be at least as long as the channel list.
					int cIdx = cbxChannel.SelectedIndex;
					AnalogInput.GetRangeHighLow(m_Adam5000Type, m_byAiRange[cIdx], out fInRange_H, out fInRange_L);
					labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_Adam5000Type, m_byAiRange[cIdx]);
					labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_Adam5000Type, m_byAiRange[cIdx]);
					txtInput_Min.Text = fInRange_L.ToString();
					txtInput_Max.Text = fInRange_H.ToString();
				}
				else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO)
				{
					float fInRange_H, fInRange_L;
					int cIdx = cbxChannel.SelectedIndex;
					AnalogOutput.GetRangeHighLow(m_Adam5000Type, m_byAoRange[cIdx], out fInRange_H, out fInRange_L);
					labAiRangeUnitMin.Text = AnalogOutput.GetUnitName(m_Adam5000Type, m_byAoRange[cIdx]);
					labAiRangeUnitMax.Text = AnalogOutput.GetUnitName(m_Adam5000Type, m_byAoRange[cIdx]);
					txtInput_Min.Text = fInRange_L.ToString();
					txtInput_Max.Text = fInRange_H.ToString();
				}
				else
				{
					// Set to empty
					txtInput_Min.Text = "*****";
					txtInput_Max.Text = "*****";
					labAiRangeUnitMin.Text = "";
					labAiRangeUnitMax.Text = "";
				}
			}
		}

		/// <summary>
		/// A combobox item with extra information
		/// </summary>
		protected class ComboItem
		{
			/// <summary>
			/// The slot number that the form reads back through GetSlotIdx.
			/// </summary>
			protected int SlotIdx;
			protected Adam.Adam5000Type Adam5000Type;
			protected string SlotName;

			public ComboItem(int idx,string name, Adam.Adam5000Type adam5000Type)
			{
				SlotIdx = idx;
				Adam5000Type = adam5000Type;
				SlotName = name;
			}

			public int GetSlotIdx()
			{
				return SlotIdx;
			}

			public Adam.Adam5000Type GetAdam5000Type()
			{
				return Adam5000Type;
			}

			/// <summary>
			/// This function is inherited from Object class
			/// </summary>
			public override string ToString()
			{
				// The combo displays this text for the item.
				return SlotName;
			}
		}
	}
}

/*
 * Shows and edits the per-channel range or mode codes of the modules in up to eight slots, for a
 * node whose ID is shown in hex. The caller fills Is8Slots, NodeID and clsSlot, then shows the
 * form. The constructor builds slot-indexed lists of panels, description boxes, labels and combos.
 * Load walks every slot, picks a layout by iModuleID, and turns stored codes into combo selections
 * through the Assign helpers. OK runs btnOK_Click, which dispatches on the same iModuleID values
 * to the Summary helpers, and they write the choices back into clsSlot.iRange. Each Assign helper
 * and its Summary partner must share one mapping.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;

namespace Adam5510S
{
	/// <summary>
	/// FormAdamAIOConf 的摘要描述。
	/// </summary>
	public class FormAdamAIOConf : System.Windows.Forms.Form
	{
		/// <summary>
		/// These are designer-created controls. Each slot tab has a panel, a read-only description
		/// box and eight label and combo pairs for Ch0 to Ch7. Code reaches them by index only
		/// through the lists built in the constructor.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabControl tabControlSlot;
		private System.Windows.Forms.TextBox txtNodeID;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labSL0CH0;
		private System.Windows.Forms.Label labSL0CH1;
		private System.Windows.Forms.Label labSL0CH2;
		private System.Windows.Forms.Label labSL0CH3;
		private System.Windows.Forms.Label labSL0CH4;
		private System.Windows.Forms.Label labSL0CH5;
		private System.Windows.Forms.Label labSL0CH7;
		private System.Windows.Forms.Label labSL0CH6;
		private System.Windows.Forms.ComboBox cbxSL0CH0;
		private System.Windows.Forms.ComboBox cbxSL0CH1;
		private System.Windows.Forms.ComboBox cbxSL0CH2;
		private System.Windows.Forms.ComboBox cbxSL0CH3;
		private System.Windows.Forms.ComboBox cbxSL0CH5;
		private System.Windows.Forms.ComboBox cbxSL0CH4;
		private System.Windows.Forms.ComboBox cbxSL0CH6;
		private System.Windows.Forms.ComboBox cbxSL0CH7;
		private System.Windows.Forms.TextBox txtDspSL0;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtDspSL1;
		private System.Windows.Forms.ComboBox cbxSL1CH0;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label labSL1CH0;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox txtDspSL2;
		private System.Windows.Forms.ComboBox cbxSL2CH0;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label labSL2CH0;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox txtDspSL3;
		private System.Windows.Forms.ComboBox cbxSL3CH0;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label labSL3CH0;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox txtDspSL4;
		private System.Windows.Forms.ComboBox cbxSL4CH0;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label labSL4CH0;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.TextBox txtDspSL5;
		private System.Windows.Forms.ComboBox cbxSL5CH0;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label labSL5CH0;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.TextBox txtDspSL6;
		private System.Windows.Forms.ComboBox cbxSL6CH0;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label labSL6CH0;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.TextBox txtDspSL7;
		private System.Windows.Forms.ComboBox cbxSL7CH0;
		private System.Windows.Forms.Label label76;
		private System.Windows.Forms.Label labSL7CH0;
		private System.Windows.Forms.ComboBox cbxSL1CH1;
		private System.Windows.Forms.ComboBox cbxSL1CH2;
		private System.Windows.Forms.ComboBox cbxSL1CH3;
		private System.Windows.Forms.ComboBox cbxSL1CH5;
		private System.Windows.Forms.ComboBox cbxSL1CH4;
		private System.Windows.Forms.ComboBox cbxSL1CH6;
		private System.Windows.Forms.ComboBox cbxSL1CH7;
		private System.Windows.Forms.Label labSL1CH1;
		private System.Windows.Forms.Label labSL1CH2;
		private System.Windows.Forms.Label labSL1CH3;
		private System.Windows.Forms.Label labSL1CH4;
		private System.Windows.Forms.Label labSL1CH5;
		private System.Windows.Forms.Label labSL1CH7;
		private System.Windows.Forms.Label labSL1CH6;
		private System.Windows.Forms.Label labSL2CH1;
		private System.Windows.Forms.ComboBox cbxSL2CH1;
		private System.Windows.Forms.Label labSL2CH2;
		private System.Windows.Forms.Label labSL2CH3;
		private System.Windows.Forms.ComboBox cbxSL2CH2;
		private System.Windows.Forms.ComboBox cbxSL2CH3;
		private System.Windows.Forms.ComboBox cbxSL2CH5;
		private System.Windows.Forms.Label labSL2CH4;
		private System.Windows.Forms.Label labSL2CH5;
		private System.Windows.Forms.ComboBox cbxSL2CH4;
		private System.Windows.Forms.Label labSL2CH7;
		private System.Windows.Forms.Label labSL2CH6;
		private System.Windows.Forms.ComboBox cbxSL2CH6;
		private System.Windows.Forms.ComboBox cbxSL2CH7;
		private System.Windows.Forms.Label labSL3CH1;
		private System.Windows.Forms.ComboBox cbxSL3CH1;
		private System.Windows.Forms.Label labSL3CH2;
		private System.Windows.Forms.Label labSL3CH3;
		private System.Windows.Forms.ComboBox cbxSL3CH2;
		private System.Windows.Forms.ComboBox cbxSL3CH3;
		private System.Windows.Forms.ComboBox cbxSL3CH5;
		private System.Windows.Forms.Label labSL3CH4;
		private System.Windows.Forms.Label labSL3CH5;
		private System.Windows.Forms.ComboBox cbxSL3CH4;
		private System.Windows.Forms.Label labSL3CH7;
		private System.Windows.Forms.Label labSL3CH6;
		private System.Windows.Forms.ComboBox cbxSL3CH6;
		private System.Windows.Forms.ComboBox cbxSL3CH7;
		private System.Windows.Forms.Label labSL4CH1;
		private System.Windows.Forms.ComboBox cbxSL4CH1;
		private System.Windows.Forms.Label labSL4CH2;
		private System.Windows.Forms.Label labSL4CH3;
		private System.Windows.Forms.ComboBox cbxSL4CH2;
		private System.Windows.Forms.ComboBox cbxSL4CH3;
		private System.Windows.Forms.ComboBox cbxSL4CH5;
		private System.Windows.Forms.Label labSL4CH4;
		private System.Windows.Forms.Label labSL4CH5;
		private System.Windows.Forms.ComboBox cbxSL4CH4;
		private System.Windows.Forms.Label labSL4CH7;
		private System.Windows.Forms.Label labSL4CH6;
		private System.Windows.Forms.ComboBox cbxSL4CH6;
		private System.Windows.Forms.ComboBox cbxSL4CH7;
		private System.Windows.Forms.Label labSL5CH1;
		private System.Windows.Forms.ComboBox cbxSL5CH1;
		private System.Windows.Forms.Label labSL5CH2;
		private System.Windows.Forms.Label labSL5CH3;
		private System.Windows.Forms.ComboBox cbxSL5CH2;
		private System.Windows.Forms.ComboBox cbxSL5CH3;
		private System.Windows.Forms.ComboBox cbxSL5CH5;
		private System.Windows.Forms.Label labSL5CH4;
		private System.Windows.Forms.Label labSL5CH5;
		private System.Windows.Forms.ComboBox cbxSL5CH4;
		private System.Windows.Forms.Label labSL5CH7;
		private System.Windows.Forms.Label labSL5CH6;
		private System.Windows.Forms.ComboBox cbxSL5CH6;
		private System.Windows.Forms.ComboBox cbxSL5CH7;
		private System.Windows.Forms.Label labSL6CH1;
		private System.Windows.Forms.ComboBox cbxSL6CH1;
		private System.Windows.Forms.Label labSL6CH2;
		private System.Windows.Forms.Label labSL6CH3;
		private System.Windows.Forms.ComboBox cbxSL6CH2;
		private System.Windows.Forms.ComboBox cbxSL6CH3;
		private System.Windows.Forms.ComboBox cbxSL6CH5;
		private System.Windows.Forms.Label labSL6CH4;
		private System.Windows.Forms.Label labSL6CH5;
		private System.Windows.Forms.ComboBox cbxSL6CH4;
		private System.Windows.Forms.Label labSL6CH7;
		private System.Windows.Forms.Label labSL6CH6;
		private System.Windows.Forms.ComboBox cbxSL6CH6;
		private System.Windows.Forms.ComboBox cbxSL6CH7;
		private System.Windows.Forms.Label labSL7CH1;
		private System.Windows.Forms.Label labSL7CH2;
		private System.Windows.Forms.Label labSL7CH3;
		private System.Windows.Forms.Label labSL7CH4;
		private System.Windows.Forms.Label labSL7CH5;
		private System.Windows.Forms.Label labSL7CH7;
		private System.Windows.Forms.Label labSL7CH6;
		private System.Windows.Forms.ComboBox cbxSL7CH1;
		private System.Windows.Forms.ComboBox cbxSL7CH2;
		private System.Windows.Forms.ComboBox cbxSL7CH3;
		private System.Windows.Forms.ComboBox cbxSL7CH5;
		private System.Windows.Forms.ComboBox cbxSL7CH4;
		private System.Windows.Forms.ComboBox cbxSL7CH6;
		private System.Windows.Forms.ComboBox cbxSL7CH7;
		private System.Windows.Forms.Panel panelSL0;
		private System.Windows.Forms.Panel panelSL1;
		private System.Windows.Forms.Panel panelSL2;
		private System.Windows.Forms.Panel panelSL3;
		private System.Windows.Forms.Panel panelSL4;
		private System.Windows.Forms.Panel panelSL5;
		private System.Windows.Forms.Panel panelSL6;
		private System.Windows.Forms.Panel panelSL7;
		/// <summary>
		/// Set by the caller before the form loads; false removes tabs Slot4 to Slot7.
		/// </summary>
		public bool Is8Slots;
		/// <summary>
		/// IntToHex shows this value on load, and the form never changes it.
		/// </summary>
		public int  NodeID;
		/// <summary>
		/// Read for the current ranges on load and updated in place by btnOK_Click. iModuleID picks
		/// the layout of each slot.
		/// </summary>
		public SlotInfo[] clsSlot;
		/// <summary>
		/// Load and btnOK_Click walk this many slots, and it sizes clsSlot, labList and cbxList.
		/// The designer builds exactly this many tabs and panels.
		/// </summary>
		private const int MaxSlot = 8;	//MaxSlot
		/// <summary>
		/// Holds panelSL0 to panelSL7 by slot index. Load hides an entry when the slot's module has
		/// no range to set.
		/// </summary>
		private ArrayList pnlRangeList;
		/// <summary>
		/// Holds the read-only description boxes by slot index. Load writes the module text into
		/// each one.
		/// </summary>
		private ArrayList txtDspList;
		/// <summary>
		/// labList[slot] holds the eight channel labels of that slot in channel order. Load
		/// relabels entry 0 or hides entries through it.
		/// </summary>
		private ArrayList[] labList;
		/// <summary>
		/// cbxList[slot] holds the eight range combos of that slot in channel order. The Assign and
		/// Summary helpers reach the combos only through this list.
		/// </summary>
		private ArrayList[] cbxList;

		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The caller sets Is8Slots, NodeID and clsSlot before showing the form. The values set
		/// here are only defaults read by FormAdamAIOConf_Load.
		/// </summary>
		public FormAdamAIOConf()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();

			int i=0;
			// With this default, Load removes the Slot4 to Slot7 tabs unless the caller sets true.
			Is8Slots = false;
			// Eight entries are made even for a four-slot unit, since Load and btnOK_Click walk
			// all MaxSlot slots.
			clsSlot = new SlotInfo[MaxSlot];
			// Each SlotInfo is created here, so the array is fully populated unless the caller
			// replaces it.
			for ( i=0; i<MaxSlot; i++)
				clsSlot[i] = new SlotInfo();

			// If the caller never sets NodeID, IntToHex shows it as "00".
			NodeID = 0;

			// The panel and text box lists are indexed by slot number, so the Add order must stay
			// Slot0 to Slot7.
			pnlRangeList = new ArrayList();
			pnlRangeList.Add(panelSL0);
			pnlRangeList.Add(panelSL1);
			pnlRangeList.Add(panelSL2);
			pnlRangeList.Add(panelSL3);
			pnlRangeList.Add(panelSL4);
			pnlRangeList.Add(panelSL5);
			pnlRangeList.Add(panelSL6);
			pnlRangeList.Add(panelSL7);

			// Uses the same slot order as pnlRangeList, so index i reaches the description box on
			// tab Slot i.
			txtDspList = new ArrayList();
			txtDspList.Add(txtDspSL0);
			txtDspList.Add(txtDspSL1);
			txtDspList.Add(txtDspSL2);
			txtDspList.Add(txtDspSL3);
			txtDspList.Add(txtDspSL4);
			txtDspList.Add(txtDspSL5);
			txtDspList.Add(txtDspSL6);
			txtDspList.Add(txtDspSL7);

			// Each slot gets its own pair of lists. They start empty and are filled by the two
			// helpers called below.
			labList = new ArrayList[MaxSlot];
			cbxList = new ArrayList[MaxSlot];
			for (i=0; i<MaxSlot; i++)
			{
				labList[i] = new ArrayList();
				cbxList[i] = new ArrayList();
			}
			// labList and cbxList are indexed [slot][channel]. The two helpers must add controls
			// in channel order 0 to 7, whatever order the fields are declared in.
			Initial_labList();
			Initial_cbxList();
		}

		/// <summary>
		/// Fills labList slot by slot in channel order CH0 to CH7. The fields are declared with CH7
		/// before CH6, but the list keeps channel order.
		/// </summary>
		private void Initial_labList()
		{
			labList[0].Add(labSL0CH0);
			labList[0].Add(labSL0CH1);
			labList[0].Add(labSL0CH2);
			labList[0].Add(labSL0CH3);
			labList[0].Add(labSL0CH4);
			labList[0].Add(labSL0CH5);
			labList[0].Add(labSL0CH6);
			labList[0].Add(labSL0CH7);

			labList[1].Add(labSL1CH0);
			labList[1].Add(labSL1CH1);
			labList[1].Add(labSL1CH2);
			labList[1].Add(labSL1CH3);
			labList[1].Add(labSL1CH4);
			labList[1].Add(labSL1CH5);
			labList[1].Add(labSL1CH6);
			labList[1].Add(labSL1CH7);

			labList[2].Add(labSL2CH0);
			labList[2].Add(labSL2CH1);
			labList[2].Add(labSL2CH2);
			labList[2].Add(labSL2CH3);
			labList[2].Add(labSL2CH4);
			labList[2].Add(labSL2CH5);
			labList[2].Add(labSL2CH6);
			labList[2].Add(labSL2CH7);

			labList[3].Add(labSL3CH0);
			labList[3].Add(labSL3CH1);
			labList[3].Add(labSL3CH2);
			labList[3].Add(labSL3CH3);
			labList[3].Add(labSL3CH4);
			labList[3].Add(labSL3CH5);
			labList[3].Add(labSL3CH6);
			labList[3].Add(labSL3CH7);

			labList[4].Add(labSL4CH0);
			labList[4].Add(labSL4CH1);
			labList[4].Add(labSL4CH2);
			labList[4].Add(labSL4CH3);
			labList[4].Add(labSL4CH4);
			labList[4].Add(labSL4CH5);
			labList[4].Add(labSL4CH6);
			labList[4].Add(labSL4CH7);

			labList[5].Add(labSL5CH0);
			labList[5].Add(labSL5CH1);
			labList[5].Add(labSL5CH2);
			labList[5].Add(labSL5CH3);
			labList[5].Add(labSL5CH4);
			labList[5].Add(labSL5CH5);
			labList[5].Add(labSL5CH6);
			labList[5].Add(labSL5CH7);

			labList[6].Add(labSL6CH0);
			labList[6].Add(labSL6CH1);
			labList[6].Add(labSL6CH2);
			labList[6].Add(labSL6CH3);
			labList[6].Add(labSL6CH4);
			labList[6].Add(labSL6CH5);
			labList[6].Add(labSL6CH6);
			labList[6].Add(labSL6CH7);

			labList[7].Add(labSL7CH0);
			labList[7].Add(labSL7CH1);
			labList[7].Add(labSL7CH2);
			labList[7].Add(labSL7CH3);
			labList[7].Add(labSL7CH4);
			labList[7].Add(labSL7CH5);
			labList[7].Add(labSL7CH6);
			labList[7].Add(labSL7CH7);
		}

		/// <summary>
		/// Fills cbxList the same way. The fields are declared with CH5 before CH4, but the lists
		/// keep channel order. The Summary helpers rely on that order when they write iRange[i]
		/// from cbxList[slot][i].
		/// </summary>
		private void Initial_cbxList()
		{
			cbxList[0].Add(cbxSL0CH0);
			cbxList[0].Add(cbxSL0CH1);
			cbxList[0].Add(cbxSL0CH2);
			cbxList[0].Add(cbxSL0CH3);
			cbxList[0].Add(cbxSL0CH4);
			cbxList[0].Add(cbxSL0CH5);
			cbxList[0].Add(cbxSL0CH6);
			cbxList[0].Add(cbxSL0CH7);

			cbxList[1].Add(cbxSL1CH0);
			cbxList[1].Add(cbxSL1CH1);
			cbxList[1].Add(cbxSL1CH2);
			cbxList[1].Add(cbxSL1CH3);
			cbxList[1].Add(cbxSL1CH4);
			cbxList[1].Add(cbxSL1CH5);
			cbxList[1].Add(cbxSL1CH6);
			cbxList[1].Add(cbxSL1CH7);

			cbxList[2].Add(cbxSL2CH0);
			cbxList[2].Add(cbxSL2CH1);
			cbxList[2].Add(cbxSL2CH2);
			cbxList[2].Add(cbxSL2CH3);
			cbxList[2].Add(cbxSL2CH4);
			cbxList[2].Add(cbxSL2CH5);
			cbxList[2].Add(cbxSL2CH6);
			cbxList[2].Add(cbxSL2CH7);

			cbxList[3].Add(cbxSL3CH0);
			cbxList[3].Add(cbxSL3CH1);
			cbxList[3].Add(cbxSL3CH2);
			cbxList[3].Add(cbxSL3CH3);
			cbxList[3].Add(cbxSL3CH4);
			cbxList[3].Add(cbxSL3CH5);
			cbxList[3].Add(cbxSL3CH6);
			cbxList[3].Add(cbxSL3CH7);

			cbxList[4].Add(cbxSL4CH0);
			cbxList[4].Add(cbxSL4CH1);
			cbxList[4].Add(cbxSL4CH2);
			cbxList[4].Add(cbxSL4CH3);
			cbxList[4].Add(cbxSL4CH4);
			cbxList[4].Add(cbxSL4CH5);
			cbxList[4].Add(cbxSL4CH6);
			cbxList[4].Add(cbxSL4CH7);

			cbxList[5].Add(cbxSL5CH0);
			cbxList[5].Add(cbxSL5CH1);
			cbxList[5].Add(cbxSL5CH2);
			cbxList[5].Add(cbxSL5CH3);
			cbxList[5].Add(cbxSL5CH4);
			cbxList[5].Add(cbxSL5CH5);
			cbxList[5].Add(cbxSL5CH6);
			cbxList[5].Add(cbxSL5CH7);

			cbxList[6].Add(cbxSL6CH0);
			cbxList[6].Add(cbxSL6CH1);
			cbxList[6].Add(cbxSL6CH2);
			cbxList[6].Add(cbxSL6CH3);
			cbxList[6].Add(cbxSL6CH4);
			cbxList[6].Add(cbxSL6CH5);
			cbxList[6].Add(cbxSL6CH6);
			cbxList[6].Add(cbxSL6CH7);

			cbxList[7].Add(cbxSL7CH0);
			cbxList[7].Add(cbxSL7CH1);
			cbxList[7].Add(cbxSL7CH2);
			cbxList[7].Add(cbxSL7CH3);
			cbxList[7].Add(cbxSL7CH4);
			cbxList[7].Add(cbxSL7CH5);
			cbxList[7].Add(cbxSL7CH6);
			cbxList[7].Add(cbxSL7CH7);
		}

		/// <summary>
		/// 清理任何使用中的資源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose call. base.Dispose
			// then releases the form and its child controls.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器來修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdamAIOConf));
			this.tabControlSlot = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panelSL0 = new System.Windows.Forms.Panel();
			this.cbxSL0CH0 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.labSL0CH0 = new System.Windows.Forms.Label();
			this.labSL0CH1 = new System.Windows.Forms.Label();
			this.cbxSL0CH1 = new System.Windows.Forms.ComboBox();
			this.labSL0CH2 = new System.Windows.Forms.Label();
			this.labSL0CH3 = new System.Windows.Forms.Label();
			this.cbxSL0CH2 = new System.Windows.Forms.ComboBox();
			this.cbxSL0CH3 = new System.Windows.Forms.ComboBox();
			this.cbxSL0CH5 = new System.Windows.Forms.ComboBox();
			this.labSL0CH4 = new System.Windows.Forms.Label();
			this.labSL0CH5 = new System.Windows.Forms.Label();
			this.cbxSL0CH4 = new System.Windows.Forms.ComboBox();
			this.labSL0CH7 = new System.Windows.Forms.Label();
			this.labSL0CH6 = new System.Windows.Forms.Label();
			this.cbxSL0CH6 = new System.Windows.Forms.ComboBox();
			this.cbxSL0CH7 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDspSL0 = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label15 = new System.Windows.Forms.Label();
			this.txtDspSL1 = new System.Windows.Forms.TextBox();
			this.panelSL1 = new System.Windows.Forms.Panel();
			this.cbxSL1CH0 = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.labSL1CH0 = new System.Windows.Forms.Label();
			this.labSL1CH1 = new System.Windows.Forms.Label();
			this.cbxSL1CH1 = new System.Windows.Forms.ComboBox();
			this.labSL1CH2 = new System.Windows.Forms.Label();
			this.labSL1CH3 = new System.Windows.Forms.Label();
			this.cbxSL1CH2 = new System.Windows.Forms.ComboBox();
			this.cbxSL1CH3 = new System.Windows.Forms.ComboBox();
			this.cbxSL1CH5 = new System.Windows.Forms.ComboBox();
			this.labSL1CH4 = new System.Windows.Forms.Label();
			this.labSL1CH5 = new System.Windows.Forms.Label();
			this.cbxSL1CH4 = new System.Windows.Forms.ComboBox();
			this.labSL1CH7 = new System.Windows.Forms.Label();
			this.labSL1CH6 = new System.Windows.Forms.Label();
			this.cbxSL1CH6 = new System.Windows.Forms.ComboBox();
			this.cbxSL1CH7 = new System.Windows.Forms.ComboBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label25 = new System.Windows.Forms.Label();
			this.txtDspSL2 = new System.Windows.Forms.TextBox();
			this.panelSL2 = new System.Windows.Forms.Panel();
			this.cbxSL2CH0 = new System.Windows.Forms.ComboBox();
			this.label26 = new System.Windows.Forms.Label();
			this.labSL2CH0 = new System.Windows.Forms.Label();
			this.labSL2CH1 = new System.Windows.Forms.Label();
			this.cbxSL2CH1 = new System.Windows.Forms.ComboBox();
			this.labSL2CH2 = new System.Windows.Forms.Label();
			this.labSL2CH3 = new System.Windows.Forms.Label();
			this.cbxSL2CH2 = new System.Windows.Forms.ComboBox();
			this.cbxSL2CH3 = new System.Windows.Forms.ComboBox();
			this.cbxSL2CH5 = new System.Windows.Forms.ComboBox();
			this.labSL2CH4 = new System.Windows.Forms.Label();
			this.labSL2CH5 = new System.Windows.Forms.Label();
			this.cbxSL2CH4 = new System.Windows.Forms.ComboBox();
			this.labSL2CH7 = new System.Windows.Forms.Label();
			this.labSL2CH6 = new System.Windows.Forms.Label();
			this.cbxSL2CH6 = new System.Windows.Forms.ComboBox();
			this.cbxSL2CH7 = new System.Windows.Forms.ComboBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label35 = new System.Windows.Forms.Label();
			this.txtDspSL3 = new System.Windows.Forms.TextBox();
			this.panelSL3 = new System.Windows.Forms.Panel();
			this.cbxSL3CH0 = new System.Windows.Forms.ComboBox();
			this.label36 = new System.Windows.Forms.Label();
			this.labSL3CH0 = new System.Windows.Forms.Label();
			this.labSL3CH1 = new System.Windows.Forms.Label();
			this.cbxSL3CH1 = new System.Windows.Forms.ComboBox();
			this.labSL3CH2 = new System.Windows.Forms.Label();
			this.labSL3CH3 = new System.Windows.Forms.Label();
			this.cbxSL3CH2 = new System.Windows.Forms.ComboBox();
			this.cbxSL3CH3 = new System.Windows.Forms.ComboBox();
			this.cbxSL3CH5 = new System.Windows.Forms.ComboBox();
			this.labSL3CH4 = new System.Windows.Forms.Label();
			this.labSL3CH5 = new System.Windows.Forms.Label();
			this.cbxSL3CH4 = new System.Windows.Forms.ComboBox();
			this.labSL3CH7 = new System.Windows.Forms.Label();
			this.labSL3CH6 = new System.Windows.Forms.Label();
			this.cbxSL3CH6 = new System.Windows.Forms.ComboBox();
			this.cbxSL3CH7 = new System.Windows.Forms.ComboBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label45 = new System.Windows.Forms.Label();
			this.txtDspSL4 = new System.Windows.Forms.TextBox();
			this.panelSL4 = new System.Windows.Forms.Panel();
			this.cbxSL4CH0 = new System.Windows.Forms.ComboBox();
			this.label46 = new System.Windows.Forms.Label();
			this.labSL4CH0 = new System.Windows.Forms.Label();
			this.labSL4CH1 = new System.Windows.Forms.Label();
			this.cbxSL4CH1 = new System.Windows.Forms.ComboBox();
			this.labSL4CH2 = new System.Windows.Forms.Label();
			this.labSL4CH3 = new System.Windows.Forms.Label();
			this.cbxSL4CH2 = new System.Windows.Forms.ComboBox();
			this.cbxSL4CH3 = new System.Windows.Forms.ComboBox();
			this.cbxSL4CH5 = new System.Windows.Forms.ComboBox();
			this.labSL4CH4 = new System.Windows.Forms.Label();
			this.labSL4CH5 = new System.Windows.Forms.Label();
			this.cbxSL4CH4 = new System.Windows.Forms.ComboBox();
			this.labSL4CH7 = new System.Windows.Forms.Label();
			this.labSL4CH6 = new System.Windows.Forms.Label();
			this.cbxSL4CH6 = new System.Windows.Forms.ComboBox();
			this.cbxSL4CH7 = new System.Windows.Forms.ComboBox();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.label55 = new System.Windows.Forms.Label();
			this.txtDspSL5 = new System.Windows.Forms.TextBox();
			this.panelSL5 = new System.Windows.Forms.Panel();
			this.cbxSL5CH0 = new System.Windows.Forms.ComboBox();
			this.label56 = new System.Windows.Forms.Label();
			this.labSL5CH0 = new System.Windows.Forms.Label();
			this.labSL5CH1 = new System.Windows.Forms.Label();
			this.cbxSL5CH1 = new System.Windows.Forms.ComboBox();
			this.labSL5CH2 = new System.Windows.Forms.Label();
			this.labSL5CH3 = new System.Windows.Forms.Label();
			this.cbxSL5CH2 = new System.Windows.Forms.ComboBox();
			this.cbxSL5CH3 = new System.Windows.Forms.ComboBox();
			this.cbxSL5CH5 = new System.Windows.Forms.ComboBox();
			this.labSL5CH4 = new System.Windows.Forms.Label();
			this.labSL5CH5 = new System.Windows.Forms.Label();
			this.cbxSL5CH4 = new System.Windows.Forms.ComboBox();
			this.labSL5CH7 = new System.Windows.Forms.Label();
			this.labSL5CH6 = new System.Windows.Forms.Label();
			this.cbxSL5CH6 = new System.Windows.Forms.ComboBox();
			this.cbxSL5CH7 = new System.Windows.Forms.ComboBox();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.label65 = new System.Windows.Forms.Label();
			this.txtDspSL6 = new System.Windows.Forms.TextBox();
			this.panelSL6 = new System.Windows.Forms.Panel();
			this.cbxSL6CH0 = new System.Windows.Forms.ComboBox();
			this.label66 = new System.Windows.Forms.Label();
			this.labSL6CH0 = new System.Windows.Forms.Label();
			this.labSL6CH1 = new System.Windows.Forms.Label();
			this.cbxSL6CH1 = new System.Windows.Forms.ComboBox();
			this.labSL6CH2 = new System.Windows.Forms.Label();
			this.labSL6CH3 = new System.Windows.Forms.Label();
			this.cbxSL6CH2 = new System.Windows.Forms.ComboBox();
			this.cbxSL6CH3 = new System.Windows.Forms.ComboBox();
			this.cbxSL6CH5 = new System.Windows.Forms.ComboBox();
			this.labSL6CH4 = new System.Windows.Forms.Label();
			this.labSL6CH5 = new System.Windows.Forms.Label();
			this.cbxSL6CH4 = new System.Windows.Forms.ComboBox();
			this.labSL6CH7 = new System.Windows.Forms.Label();
			this.labSL6CH6 = new System.Windows.Forms.Label();
			this.cbxSL6CH6 = new System.Windows.Forms.ComboBox();
			this.cbxSL6CH7 = new System.Windows.Forms.ComboBox();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.label75 = new System.Windows.Forms.Label();
			this.txtDspSL7 = new System.Windows.Forms.TextBox();
			this.panelSL7 = new System.Windows.Forms.Panel();
			this.cbxSL7CH0 = new System.Windows.Forms.ComboBox();
			this.label76 = new System.Windows.Forms.Label();
			this.labSL7CH0 = new System.Windows.Forms.Label();
			this.labSL7CH1 = new System.Windows.Forms.Label();
			this.cbxSL7CH1 = new System.Windows.Forms.ComboBox();
			this.labSL7CH2 = new System.Windows.Forms.Label();
			this.labSL7CH3 = new System.Windows.Forms.Label();
			this.cbxSL7CH2 = new System.Windows.Forms.ComboBox();
			this.cbxSL7CH3 = new System.Windows.Forms.ComboBox();
			this.cbxSL7CH5 = new System.Windows.Forms.ComboBox();
			this.labSL7CH4 = new System.Windows.Forms.Label();
			this.labSL7CH5 = new System.Windows.Forms.Label();
			this.cbxSL7CH4 = new System.Windows.Forms.ComboBox();
			this.labSL7CH7 = new System.Windows.Forms.Label();
			this.labSL7CH6 = new System.Windows.Forms.Label();
			this.cbxSL7CH6 = new System.Windows.Forms.ComboBox();
			this.cbxSL7CH7 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtNodeID = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabControlSlot.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panelSL0.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.panelSL1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.panelSL2.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.panelSL3.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.panelSL4.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.panelSL5.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.panelSL6.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.panelSL7.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlSlot
			// 
			this.tabControlSlot.Controls.Add(this.tabPage1);
			this.tabControlSlot.Controls.Add(this.tabPage2);
			this.tabControlSlot.Controls.Add(this.tabPage3);
			this.tabControlSlot.Controls.Add(this.tabPage4);
			this.tabControlSlot.Controls.Add(this.tabPage5);
			this.tabControlSlot.Controls.Add(this.tabPage6);
			this.tabControlSlot.Controls.Add(this.tabPage7);
			this.tabControlSlot.Controls.Add(this.tabPage8);
			this.tabControlSlot.Location = new System.Drawing.Point(8, 40);
			this.tabControlSlot.Name = "tabControlSlot";
			this.tabControlSlot.SelectedIndex = 0;
			this.tabControlSlot.Size = new System.Drawing.Size(424, 208);
			this.tabControlSlot.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.panelSL0);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.txtDspSL0);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(416, 183);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Slot0";
			// 
			// panelSL0
			// 
			this.panelSL0.Controls.Add(this.cbxSL0CH0);
			this.panelSL0.Controls.Add(this.label4);
			this.panelSL0.Controls.Add(this.labSL0CH0);
			this.panelSL0.Controls.Add(this.labSL0CH1);
			this.panelSL0.Controls.Add(this.cbxSL0CH1);
			this.panelSL0.Controls.Add(this.labSL0CH2);
			this.panelSL0.Controls.Add(this.labSL0CH3);
			this.panelSL0.Controls.Add(this.cbxSL0CH2);
			this.panelSL0.Controls.Add(this.cbxSL0CH3);
			this.panelSL0.Controls.Add(this.cbxSL0CH5);
			this.panelSL0.Controls.Add(this.labSL0CH4);
			this.panelSL0.Controls.Add(this.labSL0CH5);
			this.panelSL0.Controls.Add(this.cbxSL0CH4);
			this.panelSL0.Controls.Add(this.labSL0CH7);
			this.panelSL0.Controls.Add(this.labSL0CH6);
			this.panelSL0.Controls.Add(this.cbxSL0CH6);
			this.panelSL0.Controls.Add(this.cbxSL0CH7);
			this.panelSL0.Location = new System.Drawing.Point(8, 40);
			this.panelSL0.Name = "panelSL0";
			this.panelSL0.Size = new System.Drawing.Size(400, 136);
			this.panelSL0.TabIndex = 0;
			// 
			// cbxSL0CH0
			// 
			this.cbxSL0CH0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL0CH0.Location = new System.Drawing.Point(118, 8);
			this.cbxSL0CH0.Name = "cbxSL0CH0";
			this.cbxSL0CH0.Size = new System.Drawing.Size(114, 20);
			this.cbxSL0CH0.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 24);
			this.label4.TabIndex = 1;
			this.label4.Text = "Input Range:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL0CH0
			// 
			this.labSL0CH0.Location = new System.Drawing.Point(80, 8);
			this.labSL0CH0.Name = "labSL0CH0";
			this.labSL0CH0.Size = new System.Drawing.Size(27, 24);
			this.labSL0CH0.TabIndex = 1;
			this.labSL0CH0.Text = "Ch0";
			this.labSL0CH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL0CH1
			// 
			this.labSL0CH1.Location = new System.Drawing.Point(240, 8);
			this.labSL0CH1.Name = "labSL0CH1";
			this.labSL0CH1.Size = new System.Drawing.Size(27, 24);
			this.labSL0CH1.TabIndex = 1;
			this.labSL0CH1.Text = "Ch1";
			this.labSL0CH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL0CH1
			// 
			this.cbxSL0CH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL0CH1.Location = new System.Drawing.Point(278, 8);
			this.cbxSL0CH1.Name = "cbxSL0CH1";
			this.cbxSL0CH1.Size = new System.Drawing.Size(114, 20);
			this.cbxSL0CH1.TabIndex = 3;
			// 
			// labSL0CH2
			// 
			this.labSL0CH2.Location = new System.Drawing.Point(80, 40);
			this.labSL0CH2.Name = "labSL0CH2";
			this.labSL0CH2.Size = new System.Drawing.Size(27, 24);
			this.labSL0CH2.TabIndex = 1;
			this.labSL0CH2.Text = "Ch2";
			this.labSL0CH2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL0CH3
			// 
			this.labSL0CH3.Location = new System.Drawing.Point(240, 40);
			this.labSL0CH3.Name = "labSL0CH3";
			this.labSL0CH3.Size = new System.Drawing.Size(27, 24);
			this.labSL0CH3.TabIndex = 1;
			this.labSL0CH3.Text = "Ch3";
			this.labSL0CH3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL0CH2
			// 
			this.cbxSL0CH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL0CH2.Location = new System.Drawing.Point(118, 40);
			this.cbxSL0CH2.Name = "cbxSL0CH2";
			this.cbxSL0CH2.Size = new System.Drawing.Size(114, 20);
			this.cbxSL0CH2.TabIndex = 3;
			// 
			// cbxSL0CH3
			// 
			this.cbxSL0CH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL0CH3.Location = new System.Drawing.Point(278, 40);
			this.cbxSL0CH3.Name = "cbxSL0CH3";
			this.cbxSL0CH3.Size = new System.Drawing.Size(114, 20);
			this.cbxSL0CH3.TabIndex = 3;
			// 
			// cbxSL0CH5
			// 
			this.cbxSL0CH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL0CH5.Location = new System.Drawing.Point(278, 72);
			this.cbxSL0CH5.Name = "cbxSL0CH5";
			this.cbxSL0CH5.Size = new System.Drawing.Size(114, 20);
			this.cbxSL0CH5.TabIndex = 3;
			// 
			// labSL0CH4
			// 
			this.labSL0CH4.Location = new System.Drawing.Point(80, 72);
			this.labSL0CH4.Name = "labSL0CH4";
			this.labSL0CH4.Size = new System.Drawing.Size(27, 24);
			this.labSL0CH4.TabIndex = 1;
			this.labSL0CH4.Text = "Ch4";
			this.labSL0CH4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL0CH5
			// 
			this.labSL0CH5.Location = new System.Drawing.Point(240, 72);
			this.labSL0CH5.Name = "labSL0CH5";
			this.labSL0CH5.Size = new System.Drawing.Size(27, 24);
			this.labSL0CH5.TabIndex = 1;
			this.labSL0CH5.Text = "Ch5";
			this.labSL0CH5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL0CH4
			// 
			this.cbxSL0CH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL0CH4.Location = new System.Drawing.Point(118, 72);
			this.cbxSL0CH4.Name = "cbxSL0CH4";
			this.cbxSL0CH4.Size = new System.Drawing.Size(114, 20);
			this.cbxSL0CH4.TabIndex = 3;
			// 
			// labSL0CH7
			// 
			this.labSL0CH7.Location = new System.Drawing.Point(240, 104);
			this.labSL0CH7.Name = "labSL0CH7";
			this.labSL0CH7.Size = new System.Drawing.Size(27, 24);
			this.labSL0CH7.TabIndex = 1;
			this.labSL0CH7.Text = "Ch7";
			this.labSL0CH7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL0CH6
			// 
			this.labSL0CH6.Location = new System.Drawing.Point(80, 104);
			this.labSL0CH6.Name = "labSL0CH6";
			this.labSL0CH6.Size = new System.Drawing.Size(27, 24);
			this.labSL0CH6.TabIndex = 1;
			this.labSL0CH6.Text = "Ch6";
			this.labSL0CH6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL0CH6
			// 
			this.cbxSL0CH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL0CH6.Location = new System.Drawing.Point(118, 104);
			this.cbxSL0CH6.Name = "cbxSL0CH6";
			this.cbxSL0CH6.Size = new System.Drawing.Size(114, 20);
			this.cbxSL0CH6.TabIndex = 3;
			// 
			// cbxSL0CH7
			// 
			this.cbxSL0CH7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL0CH7.Location = new System.Drawing.Point(278, 104);
			this.cbxSL0CH7.Name = "cbxSL0CH7";
			this.cbxSL0CH7.Size = new System.Drawing.Size(114, 20);
			this.cbxSL0CH7.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 24);
			this.label3.TabIndex = 1;
			this.label3.Text = "Description :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDspSL0
			// 
			this.txtDspSL0.Location = new System.Drawing.Point(88, 8);
			this.txtDspSL0.Name = "txtDspSL0";
			this.txtDspSL0.ReadOnly = true;
			this.txtDspSL0.Size = new System.Drawing.Size(312, 22);
			this.txtDspSL0.TabIndex = 2;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label15);
			this.tabPage2.Controls.Add(this.txtDspSL1);
			this.tabPage2.Controls.Add(this.panelSL1);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(416, 183);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Slot1";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(16, 8);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(72, 24);
			this.label15.TabIndex = 1;
			this.label15.Text = "Description :";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDspSL1
			// 
			this.txtDspSL1.Location = new System.Drawing.Point(88, 8);
			this.txtDspSL1.Name = "txtDspSL1";
			this.txtDspSL1.ReadOnly = true;
			this.txtDspSL1.Size = new System.Drawing.Size(312, 22);
			this.txtDspSL1.TabIndex = 2;
			// 
			// panelSL1
			// 
			this.panelSL1.Controls.Add(this.cbxSL1CH0);
			this.panelSL1.Controls.Add(this.label16);
			this.panelSL1.Controls.Add(this.labSL1CH0);
			this.panelSL1.Controls.Add(this.labSL1CH1);
			this.panelSL1.Controls.Add(this.cbxSL1CH1);
			this.panelSL1.Controls.Add(this.labSL1CH2);
			this.panelSL1.Controls.Add(this.labSL1CH3);
			this.panelSL1.Controls.Add(this.cbxSL1CH2);
			this.panelSL1.Controls.Add(this.cbxSL1CH3);
			this.panelSL1.Controls.Add(this.cbxSL1CH5);
			this.panelSL1.Controls.Add(this.labSL1CH4);
			this.panelSL1.Controls.Add(this.labSL1CH5);
			this.panelSL1.Controls.Add(this.cbxSL1CH4);
			this.panelSL1.Controls.Add(this.labSL1CH7);
			this.panelSL1.Controls.Add(this.labSL1CH6);
			this.panelSL1.Controls.Add(this.cbxSL1CH6);
			this.panelSL1.Controls.Add(this.cbxSL1CH7);
			this.panelSL1.Location = new System.Drawing.Point(8, 40);
			this.panelSL1.Name = "panelSL1";
			this.panelSL1.Size = new System.Drawing.Size(400, 136);
			this.panelSL1.TabIndex = 0;
			// 
			// cbxSL1CH0
			// 
			this.cbxSL1CH0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL1CH0.Location = new System.Drawing.Point(118, 8);
			this.cbxSL1CH0.Name = "cbxSL1CH0";
			this.cbxSL1CH0.Size = new System.Drawing.Size(114, 20);
			this.cbxSL1CH0.TabIndex = 3;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 8);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(72, 24);
			this.label16.TabIndex = 1;
			this.label16.Text = "Input Range:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL1CH0
			// 
			this.labSL1CH0.Location = new System.Drawing.Point(80, 8);
			this.labSL1CH0.Name = "labSL1CH0";
			this.labSL1CH0.Size = new System.Drawing.Size(32, 24);
			this.labSL1CH0.TabIndex = 1;
			this.labSL1CH0.Text = "Ch0";
			this.labSL1CH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL1CH1
			// 
			this.labSL1CH1.Location = new System.Drawing.Point(240, 8);
			this.labSL1CH1.Name = "labSL1CH1";
			this.labSL1CH1.Size = new System.Drawing.Size(32, 24);
			this.labSL1CH1.TabIndex = 1;
			this.labSL1CH1.Text = "Ch1";
			this.labSL1CH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL1CH1
			// 
			this.cbxSL1CH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL1CH1.Location = new System.Drawing.Point(278, 8);
			this.cbxSL1CH1.Name = "cbxSL1CH1";
			this.cbxSL1CH1.Size = new System.Drawing.Size(114, 20);
			this.cbxSL1CH1.TabIndex = 3;
			// 
			// labSL1CH2
			// 
			this.labSL1CH2.Location = new System.Drawing.Point(80, 40);
			this.labSL1CH2.Name = "labSL1CH2";
			this.labSL1CH2.Size = new System.Drawing.Size(32, 24);
			this.labSL1CH2.TabIndex = 1;
			this.labSL1CH2.Text = "Ch2";
			this.labSL1CH2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL1CH3
			// 
			this.labSL1CH3.Location = new System.Drawing.Point(240, 40);
			this.labSL1CH3.Name = "labSL1CH3";
			this.labSL1CH3.Size = new System.Drawing.Size(32, 24);
			this.labSL1CH3.TabIndex = 1;
			this.labSL1CH3.Text = "Ch3";
			this.labSL1CH3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL1CH2
			// 
			this.cbxSL1CH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL1CH2.Location = new System.Drawing.Point(118, 40);
			this.cbxSL1CH2.Name = "cbxSL1CH2";
			this.cbxSL1CH2.Size = new System.Drawing.Size(114, 20);
			this.cbxSL1CH2.TabIndex = 3;
			// 
			// cbxSL1CH3
			// 
			this.cbxSL1CH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL1CH3.Location = new System.Drawing.Point(278, 40);
			this.cbxSL1CH3.Name = "cbxSL1CH3";
			this.cbxSL1CH3.Size = new System.Drawing.Size(114, 20);
			this.cbxSL1CH3.TabIndex = 3;
			// 
			// cbxSL1CH5
			// 
			this.cbxSL1CH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL1CH5.Location = new System.Drawing.Point(278, 72);
			this.cbxSL1CH5.Name = "cbxSL1CH5";
			this.cbxSL1CH5.Size = new System.Drawing.Size(114, 20);
			this.cbxSL1CH5.TabIndex = 3;
			// 
			// labSL1CH4
			// 
			this.labSL1CH4.Location = new System.Drawing.Point(80, 72);
			this.labSL1CH4.Name = "labSL1CH4";
			this.labSL1CH4.Size = new System.Drawing.Size(32, 24);
			this.labSL1CH4.TabIndex = 1;
			this.labSL1CH4.Text = "Ch4";
			this.labSL1CH4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL1CH5
			// 
			this.labSL1CH5.Location = new System.Drawing.Point(240, 72);
			this.labSL1CH5.Name = "labSL1CH5";
			this.labSL1CH5.Size = new System.Drawing.Size(32, 24);
			this.labSL1CH5.TabIndex = 1;
			this.labSL1CH5.Text = "Ch5";
			this.labSL1CH5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL1CH4
			// 
			this.cbxSL1CH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL1CH4.Location = new System.Drawing.Point(118, 72);
			this.cbxSL1CH4.Name = "cbxSL1CH4";
			this.cbxSL1CH4.Size = new System.Drawing.Size(114, 20);
			this.cbxSL1CH4.TabIndex = 3;
			// 
			// labSL1CH7
			// 
			this.labSL1CH7.Location = new System.Drawing.Point(240, 104);
			this.labSL1CH7.Name = "labSL1CH7";
			this.labSL1CH7.Size = new System.Drawing.Size(32, 24);
			this.labSL1CH7.TabIndex = 1;
			this.labSL1CH7.Text = "Ch7";
			this.labSL1CH7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL1CH6
			// 
			this.labSL1CH6.Location = new System.Drawing.Point(80, 104);
			this.labSL1CH6.Name = "labSL1CH6";
			this.labSL1CH6.Size = new System.Drawing.Size(32, 24);
			this.labSL1CH6.TabIndex = 1;
			this.labSL1CH6.Text = "Ch6";
			this.labSL1CH6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL1CH6
			// 
			this.cbxSL1CH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL1CH6.Location = new System.Drawing.Point(118, 104);
			this.cbxSL1CH6.Name = "cbxSL1CH6";
			this.cbxSL1CH6.Size = new System.Drawing.Size(114, 20);
			this.cbxSL1CH6.TabIndex = 3;
			// 
			// cbxSL1CH7
			// 
			this.cbxSL1CH7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL1CH7.Location = new System.Drawing.Point(278, 104);
			this.cbxSL1CH7.Name = "cbxSL1CH7";
			this.cbxSL1CH7.Size = new System.Drawing.Size(114, 20);
			this.cbxSL1CH7.TabIndex = 3;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label25);
			this.tabPage3.Controls.Add(this.txtDspSL2);
			this.tabPage3.Controls.Add(this.panelSL2);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(416, 183);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Slot2";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(16, 8);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(72, 24);
			this.label25.TabIndex = 1;
			this.label25.Text = "Description :";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDspSL2
			// 
			this.txtDspSL2.Location = new System.Drawing.Point(88, 8);
			this.txtDspSL2.Name = "txtDspSL2";
			this.txtDspSL2.ReadOnly = true;
			this.txtDspSL2.Size = new System.Drawing.Size(312, 22);
			this.txtDspSL2.TabIndex = 2;
			// 
			// panelSL2
			// 
			this.panelSL2.Controls.Add(this.cbxSL2CH0);
			this.panelSL2.Controls.Add(this.label26);
			this.panelSL2.Controls.Add(this.labSL2CH0);
			this.panelSL2.Controls.Add(this.labSL2CH1);
			this.panelSL2.Controls.Add(this.cbxSL2CH1);
			this.panelSL2.Controls.Add(this.labSL2CH2);
			this.panelSL2.Controls.Add(this.labSL2CH3);
			this.panelSL2.Controls.Add(this.cbxSL2CH2);
			this.panelSL2.Controls.Add(this.cbxSL2CH3);
			this.panelSL2.Controls.Add(this.cbxSL2CH5);
			this.panelSL2.Controls.Add(this.labSL2CH4);
			this.panelSL2.Controls.Add(this.labSL2CH5);
			this.panelSL2.Controls.Add(this.cbxSL2CH4);
			this.panelSL2.Controls.Add(this.labSL2CH7);
			this.panelSL2.Controls.Add(this.labSL2CH6);
			this.panelSL2.Controls.Add(this.cbxSL2CH6);
			this.panelSL2.Controls.Add(this.cbxSL2CH7);
			this.panelSL2.Location = new System.Drawing.Point(8, 40);
			this.panelSL2.Name = "panelSL2";
			this.panelSL2.Size = new System.Drawing.Size(400, 136);
			this.panelSL2.TabIndex = 0;
			// 
			// cbxSL2CH0
			// 
			this.cbxSL2CH0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL2CH0.Location = new System.Drawing.Point(118, 8);
			this.cbxSL2CH0.Name = "cbxSL2CH0";
			this.cbxSL2CH0.Size = new System.Drawing.Size(114, 20);
			this.cbxSL2CH0.TabIndex = 3;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(8, 8);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(72, 24);
			this.label26.TabIndex = 1;
			this.label26.Text = "Input Range:";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL2CH0
			// 
			this.labSL2CH0.Location = new System.Drawing.Point(80, 8);
			this.labSL2CH0.Name = "labSL2CH0";
			this.labSL2CH0.Size = new System.Drawing.Size(32, 24);
			this.labSL2CH0.TabIndex = 1;
			this.labSL2CH0.Text = "Ch0";
			this.labSL2CH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL2CH1
			// 
			this.labSL2CH1.Location = new System.Drawing.Point(240, 8);
			this.labSL2CH1.Name = "labSL2CH1";
			this.labSL2CH1.Size = new System.Drawing.Size(32, 24);
			this.labSL2CH1.TabIndex = 1;
			this.labSL2CH1.Text = "Ch1";
			this.labSL2CH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL2CH1
			// 
			this.cbxSL2CH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL2CH1.Location = new System.Drawing.Point(278, 8);
			this.cbxSL2CH1.Name = "cbxSL2CH1";
			this.cbxSL2CH1.Size = new System.Drawing.Size(114, 20);
			this.cbxSL2CH1.TabIndex = 3;
			// 
			// labSL2CH2
			// 
			this.labSL2CH2.Location = new System.Drawing.Point(80, 40);
			this.labSL2CH2.Name = "labSL2CH2";
			this.labSL2CH2.Size = new System.Drawing.Size(32, 24);
			this.labSL2CH2.TabIndex = 1;
			this.labSL2CH2.Text = "Ch2";
			this.labSL2CH2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL2CH3
			// 
			this.labSL2CH3.Location = new System.Drawing.Point(240, 40);
			this.labSL2CH3.Name = "labSL2CH3";
			this.labSL2CH3.Size = new System.Drawing.Size(32, 24);
			this.labSL2CH3.TabIndex = 1;
			this.labSL2CH3.Text = "Ch3";
			this.labSL2CH3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL2CH2
			// 
			this.cbxSL2CH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL2CH2.Location = new System.Drawing.Point(118, 40);
			this.cbxSL2CH2.Name = "cbxSL2CH2";
			this.cbxSL2CH2.Size = new System.Drawing.Size(114, 20);
			this.cbxSL2CH2.TabIndex = 3;
			// 
			// cbxSL2CH3
			// 
			this.cbxSL2CH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL2CH3.Location = new System.Drawing.Point(278, 40);
			this.cbxSL2CH3.Name = "cbxSL2CH3";
			this.cbxSL2CH3.Size = new System.Drawing.Size(114, 20);
			this.cbxSL2CH3.TabIndex = 3;
			// 
			// cbxSL2CH5
			// 
			this.cbxSL2CH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL2CH5.Location = new System.Drawing.Point(278, 72);
			this.cbxSL2CH5.Name = "cbxSL2CH5";
			this.cbxSL2CH5.Size = new System.Drawing.Size(114, 20);
			this.cbxSL2CH5.TabIndex = 3;
			// 
			// labSL2CH4
			// 
			this.labSL2CH4.Location = new System.Drawing.Point(80, 72);
			this.labSL2CH4.Name = "labSL2CH4";
			this.labSL2CH4.Size = new System.Drawing.Size(32, 24);
			this.labSL2CH4.TabIndex = 1;
			this.labSL2CH4.Text = "Ch4";
			this.labSL2CH4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL2CH5
			// 
			this.labSL2CH5.Location = new System.Drawing.Point(240, 72);
			this.labSL2CH5.Name = "labSL2CH5";
			this.labSL2CH5.Size = new System.Drawing.Size(32, 24);
			this.labSL2CH5.TabIndex = 1;
			this.labSL2CH5.Text = "Ch5";
			this.labSL2CH5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL2CH4
			// 
			this.cbxSL2CH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL2CH4.Location = new System.Drawing.Point(118, 72);
			this.cbxSL2CH4.Name = "cbxSL2CH4";
			this.cbxSL2CH4.Size = new System.Drawing.Size(114, 20);
			this.cbxSL2CH4.TabIndex = 3;
			// 
			// labSL2CH7
			// 
			this.labSL2CH7.Location = new System.Drawing.Point(240, 104);
			this.labSL2CH7.Name = "labSL2CH7";
			this.labSL2CH7.Size = new System.Drawing.Size(32, 24);
			this.labSL2CH7.TabIndex = 1;
			this.labSL2CH7.Text = "Ch7";
			this.labSL2CH7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL2CH6
			// 
			this.labSL2CH6.Location = new System.Drawing.Point(80, 104);
			this.labSL2CH6.Name = "labSL2CH6";
			this.labSL2CH6.Size = new System.Drawing.Size(32, 24);
			this.labSL2CH6.TabIndex = 1;
			this.labSL2CH6.Text = "Ch6";
			this.labSL2CH6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL2CH6
			// 
			this.cbxSL2CH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL2CH6.Location = new System.Drawing.Point(118, 104);
			this.cbxSL2CH6.Name = "cbxSL2CH6";
			this.cbxSL2CH6.Size = new System.Drawing.Size(114, 20);
			this.cbxSL2CH6.TabIndex = 3;
			// 
			// cbxSL2CH7
			// 
			this.cbxSL2CH7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL2CH7.Location = new System.Drawing.Point(278, 104);
			this.cbxSL2CH7.Name = "cbxSL2CH7";
			this.cbxSL2CH7.Size = new System.Drawing.Size(114, 20);
			this.cbxSL2CH7.TabIndex = 3;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.label35);
			this.tabPage4.Controls.Add(this.txtDspSL3);
			this.tabPage4.Controls.Add(this.panelSL3);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(416, 183);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Slot3";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(16, 8);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(72, 24);
			this.label35.TabIndex = 1;
			this.label35.Text = "Description :";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDspSL3
			// 
			this.txtDspSL3.Location = new System.Drawing.Point(88, 8);
			this.txtDspSL3.Name = "txtDspSL3";
			this.txtDspSL3.ReadOnly = true;
			this.txtDspSL3.Size = new System.Drawing.Size(312, 22);
			this.txtDspSL3.TabIndex = 2;
			// 
			// panelSL3
			// 
			this.panelSL3.Controls.Add(this.cbxSL3CH0);
			this.panelSL3.Controls.Add(this.label36);
			this.panelSL3.Controls.Add(this.labSL3CH0);
			this.panelSL3.Controls.Add(this.labSL3CH1);
			this.panelSL3.Controls.Add(this.cbxSL3CH1);
			this.panelSL3.Controls.Add(this.labSL3CH2);
			this.panelSL3.Controls.Add(this.labSL3CH3);
			this.panelSL3.Controls.Add(this.cbxSL3CH2);
			this.panelSL3.Controls.Add(this.cbxSL3CH3);
			this.panelSL3.Controls.Add(this.cbxSL3CH5);
			this.panelSL3.Controls.Add(this.labSL3CH4);
			this.panelSL3.Controls.Add(this.labSL3CH5);
			this.panelSL3.Controls.Add(this.cbxSL3CH4);
			this.panelSL3.Controls.Add(this.labSL3CH7);
			this.panelSL3.Controls.Add(this.labSL3CH6);
			this.panelSL3.Controls.Add(this.cbxSL3CH6);
			this.panelSL3.Controls.Add(this.cbxSL3CH7);
			this.panelSL3.Location = new System.Drawing.Point(8, 40);
			this.panelSL3.Name = "panelSL3";
			this.panelSL3.Size = new System.Drawing.Size(400, 136);
			this.panelSL3.TabIndex = 0;
			// 
			// cbxSL3CH0
			// 
			this.cbxSL3CH0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL3CH0.Location = new System.Drawing.Point(118, 8);
			this.cbxSL3CH0.Name = "cbxSL3CH0";
			this.cbxSL3CH0.Size = new System.Drawing.Size(114, 20);
			this.cbxSL3CH0.TabIndex = 3;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(8, 8);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(72, 24);
			this.label36.TabIndex = 1;
			this.label36.Text = "Input Range:";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL3CH0
			// 
			this.labSL3CH0.Location = new System.Drawing.Point(80, 8);
			this.labSL3CH0.Name = "labSL3CH0";
			this.labSL3CH0.Size = new System.Drawing.Size(32, 24);
			this.labSL3CH0.TabIndex = 1;
			this.labSL3CH0.Text = "Ch0";
			this.labSL3CH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL3CH1
			// 
			this.labSL3CH1.Location = new System.Drawing.Point(240, 8);
			this.labSL3CH1.Name = "labSL3CH1";
			this.labSL3CH1.Size = new System.Drawing.Size(32, 24);
			this.labSL3CH1.TabIndex = 1;
			this.labSL3CH1.Text = "Ch1";
			this.labSL3CH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL3CH1
			// 
			this.cbxSL3CH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL3CH1.Location = new System.Drawing.Point(278, 8);
			this.cbxSL3CH1.Name = "cbxSL3CH1";
			this.cbxSL3CH1.Size = new System.Drawing.Size(114, 20);
			this.cbxSL3CH1.TabIndex = 3;
			// 
			// labSL3CH2
			// 
			this.labSL3CH2.Location = new System.Drawing.Point(80, 40);
			this.labSL3CH2.Name = "labSL3CH2";
			this.labSL3CH2.Size = new System.Drawing.Size(32, 24);
			this.labSL3CH2.TabIndex = 1;
			this.labSL3CH2.Text = "Ch2";
			this.labSL3CH2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL3CH3
			// 
			this.labSL3CH3.Location = new System.Drawing.Point(240, 40);
			this.labSL3CH3.Name = "labSL3CH3";
			this.labSL3CH3.Size = new System.Drawing.Size(32, 24);
			this.labSL3CH3.TabIndex = 1;
			this.labSL3CH3.Text = "Ch3";
			this.labSL3CH3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL3CH2
			// 
			this.cbxSL3CH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL3CH2.Location = new System.Drawing.Point(118, 40);
			this.cbxSL3CH2.Name = "cbxSL3CH2";
			this.cbxSL3CH2.Size = new System.Drawing.Size(114, 20);
			this.cbxSL3CH2.TabIndex = 3;
			// 
			// cbxSL3CH3
			// 
			this.cbxSL3CH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL3CH3.Location = new System.Drawing.Point(278, 40);
			this.cbxSL3CH3.Name = "cbxSL3CH3";
			this.cbxSL3CH3.Size = new System.Drawing.Size(114, 20);
			this.cbxSL3CH3.TabIndex = 3;
			// 
			// cbxSL3CH5
			// 
			this.cbxSL3CH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL3CH5.Location = new System.Drawing.Point(278, 72);
			this.cbxSL3CH5.Name = "cbxSL3CH5";
			this.cbxSL3CH5.Size = new System.Drawing.Size(114, 20);
			this.cbxSL3CH5.TabIndex = 3;
			// 
			// labSL3CH4
			// 
			this.labSL3CH4.Location = new System.Drawing.Point(80, 72);
			this.labSL3CH4.Name = "labSL3CH4";
			this.labSL3CH4.Size = new System.Drawing.Size(32, 24);
			this.labSL3CH4.TabIndex = 1;
			this.labSL3CH4.Text = "Ch4";
			this.labSL3CH4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL3CH5
			// 
			this.labSL3CH5.Location = new System.Drawing.Point(240, 72);
			this.labSL3CH5.Name = "labSL3CH5";
			this.labSL3CH5.Size = new System.Drawing.Size(32, 24);
			this.labSL3CH5.TabIndex = 1;
			this.labSL3CH5.Text = "Ch5";
			this.labSL3CH5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL3CH4
			// 
			this.cbxSL3CH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL3CH4.Location = new System.Drawing.Point(118, 72);
			this.cbxSL3CH4.Name = "cbxSL3CH4";
			this.cbxSL3CH4.Size = new System.Drawing.Size(114, 20);
			this.cbxSL3CH4.TabIndex = 3;
			// 
			// labSL3CH7
			// 
			this.labSL3CH7.Location = new System.Drawing.Point(240, 104);
			this.labSL3CH7.Name = "labSL3CH7";
			this.labSL3CH7.Size = new System.Drawing.Size(32, 24);
			this.labSL3CH7.TabIndex = 1;
			this.labSL3CH7.Text = "Ch7";
			this.labSL3CH7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL3CH6
			// 
			this.labSL3CH6.Location = new System.Drawing.Point(80, 104);
			this.labSL3CH6.Name = "labSL3CH6";
			this.labSL3CH6.Size = new System.Drawing.Size(32, 24);
			this.labSL3CH6.TabIndex = 1;
			this.labSL3CH6.Text = "Ch6";
			this.labSL3CH6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL3CH6
			// 
			this.cbxSL3CH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL3CH6.Location = new System.Drawing.Point(118, 104);
			this.cbxSL3CH6.Name = "cbxSL3CH6";
			this.cbxSL3CH6.Size = new System.Drawing.Size(114, 20);
			this.cbxSL3CH6.TabIndex = 3;
			// 
			// cbxSL3CH7
			// 
			this.cbxSL3CH7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL3CH7.Location = new System.Drawing.Point(278, 104);
			this.cbxSL3CH7.Name = "cbxSL3CH7";
			this.cbxSL3CH7.Size = new System.Drawing.Size(114, 20);
			this.cbxSL3CH7.TabIndex = 3;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.label45);
			this.tabPage5.Controls.Add(this.txtDspSL4);
			this.tabPage5.Controls.Add(this.panelSL4);
			this.tabPage5.Location = new System.Drawing.Point(4, 21);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(416, 183);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Slot4";
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(16, 8);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(72, 24);
			this.label45.TabIndex = 1;
			this.label45.Text = "Description :";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDspSL4
			// 
			this.txtDspSL4.Location = new System.Drawing.Point(88, 8);
			this.txtDspSL4.Name = "txtDspSL4";
			this.txtDspSL4.ReadOnly = true;
			this.txtDspSL4.Size = new System.Drawing.Size(312, 22);
			this.txtDspSL4.TabIndex = 2;
			// 
			// panelSL4
			// 
			this.panelSL4.Controls.Add(this.cbxSL4CH0);
			this.panelSL4.Controls.Add(this.label46);
			this.panelSL4.Controls.Add(this.labSL4CH0);
			this.panelSL4.Controls.Add(this.labSL4CH1);
			this.panelSL4.Controls.Add(this.cbxSL4CH1);
			this.panelSL4.Controls.Add(this.labSL4CH2);
			this.panelSL4.Controls.Add(this.labSL4CH3);
			this.panelSL4.Controls.Add(this.cbxSL4CH2);
			this.panelSL4.Controls.Add(this.cbxSL4CH3);
			this.panelSL4.Controls.Add(this.cbxSL4CH5);
			this.panelSL4.Controls.Add(this.labSL4CH4);
			this.panelSL4.Controls.Add(this.labSL4CH5);
			this.panelSL4.Controls.Add(this.cbxSL4CH4);
			this.panelSL4.Controls.Add(this.labSL4CH7);
			this.panelSL4.Controls.Add(this.labSL4CH6);
			this.panelSL4.Controls.Add(this.cbxSL4CH6);
			this.panelSL4.Controls.Add(this.cbxSL4CH7);
			this.panelSL4.Location = new System.Drawing.Point(8, 40);
			this.panelSL4.Name = "panelSL4";
			this.panelSL4.Size = new System.Drawing.Size(400, 136);
			this.panelSL4.TabIndex = 0;
			// 
			// cbxSL4CH0
			// 
			this.cbxSL4CH0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL4CH0.Location = new System.Drawing.Point(118, 8);
			this.cbxSL4CH0.Name = "cbxSL4CH0";
			this.cbxSL4CH0.Size = new System.Drawing.Size(114, 20);
			this.cbxSL4CH0.TabIndex = 3;
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(8, 8);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(72, 24);
			this.label46.TabIndex = 1;
			this.label46.Text = "Input Range:";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL4CH0
			// 
			this.labSL4CH0.Location = new System.Drawing.Point(80, 8);
			this.labSL4CH0.Name = "labSL4CH0";
			this.labSL4CH0.Size = new System.Drawing.Size(28, 24);
			this.labSL4CH0.TabIndex = 1;
			this.labSL4CH0.Text = "Ch0";
			this.labSL4CH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL4CH1
			// 
			this.labSL4CH1.Location = new System.Drawing.Point(240, 8);
			this.labSL4CH1.Name = "labSL4CH1";
			this.labSL4CH1.Size = new System.Drawing.Size(28, 24);
			this.labSL4CH1.TabIndex = 1;
			this.labSL4CH1.Text = "Ch1";
			this.labSL4CH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL4CH1
			// 
			this.cbxSL4CH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL4CH1.Location = new System.Drawing.Point(278, 8);
			this.cbxSL4CH1.Name = "cbxSL4CH1";
			this.cbxSL4CH1.Size = new System.Drawing.Size(114, 20);
			this.cbxSL4CH1.TabIndex = 3;
			// 
			// labSL4CH2
			// 
			this.labSL4CH2.Location = new System.Drawing.Point(80, 40);
			this.labSL4CH2.Name = "labSL4CH2";
			this.labSL4CH2.Size = new System.Drawing.Size(28, 24);
			this.labSL4CH2.TabIndex = 1;
			this.labSL4CH2.Text = "Ch2";
			this.labSL4CH2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL4CH3
			// 
			this.labSL4CH3.Location = new System.Drawing.Point(240, 40);
			this.labSL4CH3.Name = "labSL4CH3";
			this.labSL4CH3.Size = new System.Drawing.Size(28, 24);
			this.labSL4CH3.TabIndex = 1;
			this.labSL4CH3.Text = "Ch3";
			this.labSL4CH3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL4CH2
			// 
			this.cbxSL4CH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL4CH2.Location = new System.Drawing.Point(118, 40);
			this.cbxSL4CH2.Name = "cbxSL4CH2";
			this.cbxSL4CH2.Size = new System.Drawing.Size(114, 20);
			this.cbxSL4CH2.TabIndex = 3;
			// 
			// cbxSL4CH3
			// 
			this.cbxSL4CH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL4CH3.Location = new System.Drawing.Point(278, 40);
			this.cbxSL4CH3.Name = "cbxSL4CH3";
			this.cbxSL4CH3.Size = new System.Drawing.Size(114, 20);
			this.cbxSL4CH3.TabIndex = 3;
			// 
			// cbxSL4CH5
			// 
			this.cbxSL4CH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL4CH5.Location = new System.Drawing.Point(278, 72);
			this.cbxSL4CH5.Name = "cbxSL4CH5";
			this.cbxSL4CH5.Size = new System.Drawing.Size(114, 20);
			this.cbxSL4CH5.TabIndex = 3;
			// 
			// labSL4CH4
			// 
			this.labSL4CH4.Location = new System.Drawing.Point(80, 72);
			this.labSL4CH4.Name = "labSL4CH4";
			this.labSL4CH4.Size = new System.Drawing.Size(28, 24);
			this.labSL4CH4.TabIndex = 1;
			this.labSL4CH4.Text = "Ch4";
			this.labSL4CH4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL4CH5
			// 
			this.labSL4CH5.Location = new System.Drawing.Point(240, 72);
			this.labSL4CH5.Name = "labSL4CH5";
			this.labSL4CH5.Size = new System.Drawing.Size(28, 24);
			this.labSL4CH5.TabIndex = 1;
			this.labSL4CH5.Text = "Ch5";
			this.labSL4CH5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL4CH4
			// 
			this.cbxSL4CH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL4CH4.Location = new System.Drawing.Point(118, 72);
			this.cbxSL4CH4.Name = "cbxSL4CH4";
			this.cbxSL4CH4.Size = new System.Drawing.Size(114, 20);
			this.cbxSL4CH4.TabIndex = 3;
			// 
			// labSL4CH7
			// 
			this.labSL4CH7.Location = new System.Drawing.Point(240, 104);
			this.labSL4CH7.Name = "labSL4CH7";
			this.labSL4CH7.Size = new System.Drawing.Size(28, 24);
			this.labSL4CH7.TabIndex = 1;
			this.labSL4CH7.Text = "Ch7";
			this.labSL4CH7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL4CH6
			// 
			this.labSL4CH6.Location = new System.Drawing.Point(80, 104);
			this.labSL4CH6.Name = "labSL4CH6";
			this.labSL4CH6.Size = new System.Drawing.Size(28, 24);
			this.labSL4CH6.TabIndex = 1;
			this.labSL4CH6.Text = "Ch6";
			this.labSL4CH6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL4CH6
			// 
			this.cbxSL4CH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL4CH6.Location = new System.Drawing.Point(118, 104);
			this.cbxSL4CH6.Name = "cbxSL4CH6";
			this.cbxSL4CH6.Size = new System.Drawing.Size(114, 20);
			this.cbxSL4CH6.TabIndex = 3;
			// 
			// cbxSL4CH7
			// 
			this.cbxSL4CH7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL4CH7.Location = new System.Drawing.Point(278, 104);
			this.cbxSL4CH7.Name = "cbxSL4CH7";
			this.cbxSL4CH7.Size = new System.Drawing.Size(114, 20);
			this.cbxSL4CH7.TabIndex = 3;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.label55);
			this.tabPage6.Controls.Add(this.txtDspSL5);
			this.tabPage6.Controls.Add(this.panelSL5);
			this.tabPage6.Location = new System.Drawing.Point(4, 21);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(416, 183);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "Slot5";
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(16, 8);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(72, 24);
			this.label55.TabIndex = 1;
			this.label55.Text = "Description :";
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDspSL5
			// 
			this.txtDspSL5.Location = new System.Drawing.Point(88, 8);
			this.txtDspSL5.Name = "txtDspSL5";
			this.txtDspSL5.ReadOnly = true;
			this.txtDspSL5.Size = new System.Drawing.Size(312, 22);
			this.txtDspSL5.TabIndex = 2;
			// 
			// panelSL5
			// 
			this.panelSL5.Controls.Add(this.cbxSL5CH0);
			this.panelSL5.Controls.Add(this.label56);
			this.panelSL5.Controls.Add(this.labSL5CH0);
			this.panelSL5.Controls.Add(this.labSL5CH1);
			this.panelSL5.Controls.Add(this.cbxSL5CH1);
			this.panelSL5.Controls.Add(this.labSL5CH2);
			this.panelSL5.Controls.Add(this.labSL5CH3);
			this.panelSL5.Controls.Add(this.cbxSL5CH2);
			this.panelSL5.Controls.Add(this.cbxSL5CH3);
			this.panelSL5.Controls.Add(this.cbxSL5CH5);
			this.panelSL5.Controls.Add(this.labSL5CH4);
			this.panelSL5.Controls.Add(this.labSL5CH5);
			this.panelSL5.Controls.Add(this.cbxSL5CH4);
			this.panelSL5.Controls.Add(this.labSL5CH7);
			this.panelSL5.Controls.Add(this.labSL5CH6);
			this.panelSL5.Controls.Add(this.cbxSL5CH6);
			this.panelSL5.Controls.Add(this.cbxSL5CH7);
			this.panelSL5.Location = new System.Drawing.Point(8, 40);
			this.panelSL5.Name = "panelSL5";
			this.panelSL5.Size = new System.Drawing.Size(400, 136);
			this.panelSL5.TabIndex = 0;
			// 
			// cbxSL5CH0
			// 
			this.cbxSL5CH0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL5CH0.Location = new System.Drawing.Point(118, 8);
			this.cbxSL5CH0.Name = "cbxSL5CH0";
			this.cbxSL5CH0.Size = new System.Drawing.Size(114, 20);
			this.cbxSL5CH0.TabIndex = 3;
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point(8, 8);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(72, 24);
			this.label56.TabIndex = 1;
			this.label56.Text = "Input Range:";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL5CH0
			// 
			this.labSL5CH0.Location = new System.Drawing.Point(80, 8);
			this.labSL5CH0.Name = "labSL5CH0";
			this.labSL5CH0.Size = new System.Drawing.Size(26, 24);
			this.labSL5CH0.TabIndex = 1;
			this.labSL5CH0.Text = "Ch0";
			this.labSL5CH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL5CH1
			// 
			this.labSL5CH1.Location = new System.Drawing.Point(240, 8);
			this.labSL5CH1.Name = "labSL5CH1";
			this.labSL5CH1.Size = new System.Drawing.Size(26, 24);
			this.labSL5CH1.TabIndex = 1;
			this.labSL5CH1.Text = "Ch1";
			this.labSL5CH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL5CH1
			// 
			this.cbxSL5CH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL5CH1.Location = new System.Drawing.Point(278, 8);
			this.cbxSL5CH1.Name = "cbxSL5CH1";
			this.cbxSL5CH1.Size = new System.Drawing.Size(114, 20);
			this.cbxSL5CH1.TabIndex = 3;
			// 
			// labSL5CH2
			// 
			this.labSL5CH2.Location = new System.Drawing.Point(80, 40);
			this.labSL5CH2.Name = "labSL5CH2";
			this.labSL5CH2.Size = new System.Drawing.Size(26, 24);
			this.labSL5CH2.TabIndex = 1;
			this.labSL5CH2.Text = "Ch2";
			this.labSL5CH2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL5CH3
			// 
			this.labSL5CH3.Location = new System.Drawing.Point(240, 40);
			this.labSL5CH3.Name = "labSL5CH3";
			this.labSL5CH3.Size = new System.Drawing.Size(26, 24);
			this.labSL5CH3.TabIndex = 1;
			this.labSL5CH3.Text = "Ch3";
			this.labSL5CH3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL5CH2
			// 
			this.cbxSL5CH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL5CH2.Location = new System.Drawing.Point(118, 40);
			this.cbxSL5CH2.Name = "cbxSL5CH2";
			this.cbxSL5CH2.Size = new System.Drawing.Size(114, 20);
			this.cbxSL5CH2.TabIndex = 3;
			// 
			// cbxSL5CH3
			// 
			this.cbxSL5CH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL5CH3.Location = new System.Drawing.Point(278, 40);
			this.cbxSL5CH3.Name = "cbxSL5CH3";
			this.cbxSL5CH3.Size = new System.Drawing.Size(114, 20);
			this.cbxSL5CH3.TabIndex = 3;
			// 
			// cbxSL5CH5
			// 
			this.cbxSL5CH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL5CH5.Location = new System.Drawing.Point(278, 72);
			this.cbxSL5CH5.Name = "cbxSL5CH5";
			this.cbxSL5CH5.Size = new System.Drawing.Size(114, 20);
			this.cbxSL5CH5.TabIndex = 3;
			// 
			// labSL5CH4
			// 
			this.labSL5CH4.Location = new System.Drawing.Point(80, 72);
			this.labSL5CH4.Name = "labSL5CH4";
			this.labSL5CH4.Size = new System.Drawing.Size(26, 24);
			this.labSL5CH4.TabIndex = 1;
			this.labSL5CH4.Text = "Ch4";
			this.labSL5CH4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL5CH5
			// 
			this.labSL5CH5.Location = new System.Drawing.Point(240, 72);
			this.labSL5CH5.Name = "labSL5CH5";
			this.labSL5CH5.Size = new System.Drawing.Size(26, 24);
			this.labSL5CH5.TabIndex = 1;
			this.labSL5CH5.Text = "Ch5";
			this.labSL5CH5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL5CH4
			// 
			this.cbxSL5CH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL5CH4.Location = new System.Drawing.Point(118, 72);
			this.cbxSL5CH4.Name = "cbxSL5CH4";
			this.cbxSL5CH4.Size = new System.Drawing.Size(114, 20);
			this.cbxSL5CH4.TabIndex = 3;
			// 
			// labSL5CH7
			// 
			this.labSL5CH7.Location = new System.Drawing.Point(240, 104);
			this.labSL5CH7.Name = "labSL5CH7";
			this.labSL5CH7.Size = new System.Drawing.Size(26, 24);
			this.labSL5CH7.TabIndex = 1;
			this.labSL5CH7.Text = "Ch7";
			this.labSL5CH7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL5CH6
			// 
			this.labSL5CH6.Location = new System.Drawing.Point(80, 104);
			this.labSL5CH6.Name = "labSL5CH6";
			this.labSL5CH6.Size = new System.Drawing.Size(26, 24);
			this.labSL5CH6.TabIndex = 1;
			this.labSL5CH6.Text = "Ch6";
			this.labSL5CH6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL5CH6
			// 
			this.cbxSL5CH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL5CH6.Location = new System.Drawing.Point(118, 104);
			this.cbxSL5CH6.Name = "cbxSL5CH6";
			this.cbxSL5CH6.Size = new System.Drawing.Size(114, 20);
			this.cbxSL5CH6.TabIndex = 3;
			// 
			// cbxSL5CH7
			// 
			this.cbxSL5CH7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL5CH7.Location = new System.Drawing.Point(278, 104);
			this.cbxSL5CH7.Name = "cbxSL5CH7";
			this.cbxSL5CH7.Size = new System.Drawing.Size(114, 20);
			this.cbxSL5CH7.TabIndex = 3;
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.label65);
			this.tabPage7.Controls.Add(this.txtDspSL6);
			this.tabPage7.Controls.Add(this.panelSL6);
			this.tabPage7.Location = new System.Drawing.Point(4, 21);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(416, 183);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "Slot6";
			// 
			// label65
			// 
			this.label65.Location = new System.Drawing.Point(16, 8);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(72, 24);
			this.label65.TabIndex = 1;
			this.label65.Text = "Description :";
			this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDspSL6
			// 
			this.txtDspSL6.Location = new System.Drawing.Point(88, 8);
			this.txtDspSL6.Name = "txtDspSL6";
			this.txtDspSL6.ReadOnly = true;
			this.txtDspSL6.Size = new System.Drawing.Size(312, 22);
			this.txtDspSL6.TabIndex = 2;
			// 
			// panelSL6
			// 
			this.panelSL6.Controls.Add(this.cbxSL6CH0);
			this.panelSL6.Controls.Add(this.label66);
			this.panelSL6.Controls.Add(this.labSL6CH0);
			this.panelSL6.Controls.Add(this.labSL6CH1);
			this.panelSL6.Controls.Add(this.cbxSL6CH1);
			this.panelSL6.Controls.Add(this.labSL6CH2);
			this.panelSL6.Controls.Add(this.labSL6CH3);
			this.panelSL6.Controls.Add(this.cbxSL6CH2);
			this.panelSL6.Controls.Add(this.cbxSL6CH3);
			this.panelSL6.Controls.Add(this.cbxSL6CH5);
			this.panelSL6.Controls.Add(this.labSL6CH4);
			this.panelSL6.Controls.Add(this.labSL6CH5);
			this.panelSL6.Controls.Add(this.cbxSL6CH4);
			this.panelSL6.Controls.Add(this.labSL6CH7);
			this.panelSL6.Controls.Add(this.labSL6CH6);
			this.panelSL6.Controls.Add(this.cbxSL6CH6);
			this.panelSL6.Controls.Add(this.cbxSL6CH7);
			this.panelSL6.Location = new System.Drawing.Point(8, 40);
			this.panelSL6.Name = "panelSL6";
			this.panelSL6.Size = new System.Drawing.Size(400, 136);
			this.panelSL6.TabIndex = 0;
			// 
			// cbxSL6CH0
			// 
			this.cbxSL6CH0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL6CH0.Location = new System.Drawing.Point(118, 8);
			this.cbxSL6CH0.Name = "cbxSL6CH0";
			this.cbxSL6CH0.Size = new System.Drawing.Size(114, 20);
			this.cbxSL6CH0.TabIndex = 3;
			// 
			// label66
			// 
			this.label66.Location = new System.Drawing.Point(8, 8);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(72, 24);
			this.label66.TabIndex = 1;
			this.label66.Text = "Input Range:";
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL6CH0
			// 
			this.labSL6CH0.Location = new System.Drawing.Point(80, 8);
			this.labSL6CH0.Name = "labSL6CH0";
			this.labSL6CH0.Size = new System.Drawing.Size(29, 24);
			this.labSL6CH0.TabIndex = 1;
			this.labSL6CH0.Text = "Ch0";
			this.labSL6CH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL6CH1
			// 
			this.labSL6CH1.Location = new System.Drawing.Point(240, 8);
			this.labSL6CH1.Name = "labSL6CH1";
			this.labSL6CH1.Size = new System.Drawing.Size(29, 24);
			this.labSL6CH1.TabIndex = 1;
			this.labSL6CH1.Text = "Ch1";
			this.labSL6CH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL6CH1
			// 
			this.cbxSL6CH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL6CH1.Location = new System.Drawing.Point(278, 8);
			this.cbxSL6CH1.Name = "cbxSL6CH1";
			this.cbxSL6CH1.Size = new System.Drawing.Size(114, 20);
			this.cbxSL6CH1.TabIndex = 3;
			// 
			// labSL6CH2
			// 
			this.labSL6CH2.Location = new System.Drawing.Point(80, 40);
			this.labSL6CH2.Name = "labSL6CH2";
			this.labSL6CH2.Size = new System.Drawing.Size(29, 24);
			this.labSL6CH2.TabIndex = 1;
			this.labSL6CH2.Text = "Ch2";
			this.labSL6CH2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL6CH3
			// 
			this.labSL6CH3.Location = new System.Drawing.Point(240, 40);
			this.labSL6CH3.Name = "labSL6CH3";
			this.labSL6CH3.Size = new System.Drawing.Size(29, 24);
			this.labSL6CH3.TabIndex = 1;
			this.labSL6CH3.Text = "Ch3";
			this.labSL6CH3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL6CH2
			// 
			this.cbxSL6CH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL6CH2.Location = new System.Drawing.Point(118, 40);
			this.cbxSL6CH2.Name = "cbxSL6CH2";
			this.cbxSL6CH2.Size = new System.Drawing.Size(114, 20);
			this.cbxSL6CH2.TabIndex = 3;
			// 
			// cbxSL6CH3
			// 
			this.cbxSL6CH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL6CH3.Location = new System.Drawing.Point(278, 40);
			this.cbxSL6CH3.Name = "cbxSL6CH3";
			this.cbxSL6CH3.Size = new System.Drawing.Size(114, 20);
			this.cbxSL6CH3.TabIndex = 3;
			// 
			// cbxSL6CH5
			// 
			this.cbxSL6CH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL6CH5.Location = new System.Drawing.Point(278, 72);
			this.cbxSL6CH5.Name = "cbxSL6CH5";
			this.cbxSL6CH5.Size = new System.Drawing.Size(114, 20);
			this.cbxSL6CH5.TabIndex = 3;
			// 
			// labSL6CH4
			// 
			this.labSL6CH4.Location = new System.Drawing.Point(80, 72);
			this.labSL6CH4.Name = "labSL6CH4";
			this.labSL6CH4.Size = new System.Drawing.Size(29, 24);
			this.labSL6CH4.TabIndex = 1;
			this.labSL6CH4.Text = "Ch4";
			this.labSL6CH4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL6CH5
			// 
			this.labSL6CH5.Location = new System.Drawing.Point(240, 72);
			this.labSL6CH5.Name = "labSL6CH5";
			this.labSL6CH5.Size = new System.Drawing.Size(29, 24);
			this.labSL6CH5.TabIndex = 1;
			this.labSL6CH5.Text = "Ch5";
			this.labSL6CH5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL6CH4
			// 
			this.cbxSL6CH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL6CH4.Location = new System.Drawing.Point(118, 72);
			this.cbxSL6CH4.Name = "cbxSL6CH4";
			this.cbxSL6CH4.Size = new System.Drawing.Size(114, 20);
			this.cbxSL6CH4.TabIndex = 3;
			// 
			// labSL6CH7
			// 
			this.labSL6CH7.Location = new System.Drawing.Point(240, 104);
			this.labSL6CH7.Name = "labSL6CH7";
			this.labSL6CH7.Size = new System.Drawing.Size(29, 24);
			this.labSL6CH7.TabIndex = 1;
			this.labSL6CH7.Text = "Ch7";
			this.labSL6CH7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL6CH6
			// 
			this.labSL6CH6.Location = new System.Drawing.Point(80, 104);
			this.labSL6CH6.Name = "labSL6CH6";
			this.labSL6CH6.Size = new System.Drawing.Size(29, 24);
			this.labSL6CH6.TabIndex = 1;
			this.labSL6CH6.Text = "Ch6";
			this.labSL6CH6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL6CH6
			// 
			this.cbxSL6CH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL6CH6.Location = new System.Drawing.Point(118, 104);
			this.cbxSL6CH6.Name = "cbxSL6CH6";
			this.cbxSL6CH6.Size = new System.Drawing.Size(114, 20);
			this.cbxSL6CH6.TabIndex = 3;
			// 
			// cbxSL6CH7
			// 
			this.cbxSL6CH7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL6CH7.Location = new System.Drawing.Point(278, 104);
			this.cbxSL6CH7.Name = "cbxSL6CH7";
			this.cbxSL6CH7.Size = new System.Drawing.Size(114, 20);
			this.cbxSL6CH7.TabIndex = 3;
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.label75);
			this.tabPage8.Controls.Add(this.txtDspSL7);
			this.tabPage8.Controls.Add(this.panelSL7);
			this.tabPage8.Location = new System.Drawing.Point(4, 21);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(416, 183);
			this.tabPage8.TabIndex = 7;
			this.tabPage8.Text = "Slot7";
			// 
			// label75
			// 
			this.label75.Location = new System.Drawing.Point(16, 8);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(72, 24);
			this.label75.TabIndex = 1;
			this.label75.Text = "Description :";
			this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDspSL7
			// 
			this.txtDspSL7.Location = new System.Drawing.Point(88, 8);
			this.txtDspSL7.Name = "txtDspSL7";
			this.txtDspSL7.ReadOnly = true;
			this.txtDspSL7.Size = new System.Drawing.Size(312, 22);
			this.txtDspSL7.TabIndex = 2;
			// 
			// panelSL7
			// 
			this.panelSL7.Controls.Add(this.cbxSL7CH0);
			this.panelSL7.Controls.Add(this.label76);
			this.panelSL7.Controls.Add(this.labSL7CH0);
			this.panelSL7.Controls.Add(this.labSL7CH1);
			this.panelSL7.Controls.Add(this.cbxSL7CH1);
			this.panelSL7.Controls.Add(this.labSL7CH2);
			this.panelSL7.Controls.Add(this.labSL7CH3);
			this.panelSL7.Controls.Add(this.cbxSL7CH2);
			this.panelSL7.Controls.Add(this.cbxSL7CH3);
			this.panelSL7.Controls.Add(this.cbxSL7CH5);
			this.panelSL7.Controls.Add(this.labSL7CH4);
			this.panelSL7.Controls.Add(this.labSL7CH5);
			this.panelSL7.Controls.Add(this.cbxSL7CH4);
			this.panelSL7.Controls.Add(this.labSL7CH7);
			this.panelSL7.Controls.Add(this.labSL7CH6);
			this.panelSL7.Controls.Add(this.cbxSL7CH6);
			this.panelSL7.Controls.Add(this.cbxSL7CH7);
			this.panelSL7.Location = new System.Drawing.Point(8, 40);
			this.panelSL7.Name = "panelSL7";
			this.panelSL7.Size = new System.Drawing.Size(400, 136);
			this.panelSL7.TabIndex = 0;
			// 
			// cbxSL7CH0
			// 
			this.cbxSL7CH0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL7CH0.Location = new System.Drawing.Point(118, 8);
			this.cbxSL7CH0.Name = "cbxSL7CH0";
			this.cbxSL7CH0.Size = new System.Drawing.Size(114, 20);
			this.cbxSL7CH0.TabIndex = 3;
			// 
			// label76
			// 
			this.label76.Location = new System.Drawing.Point(8, 8);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(72, 24);
			this.label76.TabIndex = 1;
			this.label76.Text = "Input Range:";
			this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL7CH0
			// 
			this.labSL7CH0.Location = new System.Drawing.Point(80, 8);
			this.labSL7CH0.Name = "labSL7CH0";
			this.labSL7CH0.Size = new System.Drawing.Size(28, 24);
			this.labSL7CH0.TabIndex = 1;
			this.labSL7CH0.Text = "Ch0";
			this.labSL7CH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL7CH1
			// 
			this.labSL7CH1.Location = new System.Drawing.Point(240, 8);
			this.labSL7CH1.Name = "labSL7CH1";
			this.labSL7CH1.Size = new System.Drawing.Size(26, 24);
			this.labSL7CH1.TabIndex = 1;
			this.labSL7CH1.Text = "Ch1";
			this.labSL7CH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL7CH1
			// 
			this.cbxSL7CH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL7CH1.Location = new System.Drawing.Point(278, 8);
			this.cbxSL7CH1.Name = "cbxSL7CH1";
			this.cbxSL7CH1.Size = new System.Drawing.Size(114, 20);
			this.cbxSL7CH1.TabIndex = 3;
			// 
			// labSL7CH2
			// 
			this.labSL7CH2.Location = new System.Drawing.Point(80, 40);
			this.labSL7CH2.Name = "labSL7CH2";
			this.labSL7CH2.Size = new System.Drawing.Size(28, 24);
			this.labSL7CH2.TabIndex = 1;
			this.labSL7CH2.Text = "Ch2";
			this.labSL7CH2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL7CH3
			// 
			this.labSL7CH3.Location = new System.Drawing.Point(240, 40);
			this.labSL7CH3.Name = "labSL7CH3";
			this.labSL7CH3.Size = new System.Drawing.Size(26, 24);
			this.labSL7CH3.TabIndex = 1;
			this.labSL7CH3.Text = "Ch3";
			this.labSL7CH3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL7CH2
			// 
			this.cbxSL7CH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL7CH2.Location = new System.Drawing.Point(118, 40);
			this.cbxSL7CH2.Name = "cbxSL7CH2";
			this.cbxSL7CH2.Size = new System.Drawing.Size(114, 20);
			this.cbxSL7CH2.TabIndex = 3;
			// 
			// cbxSL7CH3
			// 
			this.cbxSL7CH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL7CH3.Location = new System.Drawing.Point(278, 40);
			this.cbxSL7CH3.Name = "cbxSL7CH3";
			this.cbxSL7CH3.Size = new System.Drawing.Size(114, 20);
			this.cbxSL7CH3.TabIndex = 3;
			// 
			// cbxSL7CH5
			// 
			this.cbxSL7CH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL7CH5.Location = new System.Drawing.Point(278, 72);
			this.cbxSL7CH5.Name = "cbxSL7CH5";
			this.cbxSL7CH5.Size = new System.Drawing.Size(114, 20);
			this.cbxSL7CH5.TabIndex = 3;
			// 
			// labSL7CH4
			// 
			this.labSL7CH4.Location = new System.Drawing.Point(80, 72);
			this.labSL7CH4.Name = "labSL7CH4";
			this.labSL7CH4.Size = new System.Drawing.Size(28, 24);
			this.labSL7CH4.TabIndex = 1;
			this.labSL7CH4.Text = "Ch4";
			this.labSL7CH4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL7CH5
			// 
			this.labSL7CH5.Location = new System.Drawing.Point(240, 72);
			this.labSL7CH5.Name = "labSL7CH5";
			this.labSL7CH5.Size = new System.Drawing.Size(26, 24);
			this.labSL7CH5.TabIndex = 1;
			this.labSL7CH5.Text = "Ch5";
			this.labSL7CH5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL7CH4
			// 
			this.cbxSL7CH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL7CH4.Location = new System.Drawing.Point(118, 72);
			this.cbxSL7CH4.Name = "cbxSL7CH4";
			this.cbxSL7CH4.Size = new System.Drawing.Size(114, 20);
			this.cbxSL7CH4.TabIndex = 3;
			// 
			// labSL7CH7
			// 
			this.labSL7CH7.Location = new System.Drawing.Point(240, 104);
			this.labSL7CH7.Name = "labSL7CH7";
			this.labSL7CH7.Size = new System.Drawing.Size(26, 24);
			this.labSL7CH7.TabIndex = 1;
			this.labSL7CH7.Text = "Ch7";
			this.labSL7CH7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labSL7CH6
			// 
			this.labSL7CH6.Location = new System.Drawing.Point(80, 104);
			this.labSL7CH6.Name = "labSL7CH6";
			this.labSL7CH6.Size = new System.Drawing.Size(28, 24);
			this.labSL7CH6.TabIndex = 1;
			this.labSL7CH6.Text = "Ch6";
			this.labSL7CH6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSL7CH6
			// 
			this.cbxSL7CH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL7CH6.Location = new System.Drawing.Point(118, 104);
			this.cbxSL7CH6.Name = "cbxSL7CH6";
			this.cbxSL7CH6.Size = new System.Drawing.Size(114, 20);
			this.cbxSL7CH6.TabIndex = 3;
			// 
			// cbxSL7CH7
			// 
			this.cbxSL7CH7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSL7CH7.Location = new System.Drawing.Point(278, 104);
			this.cbxSL7CH7.Name = "cbxSL7CH7";
			this.cbxSL7CH7.Size = new System.Drawing.Size(114, 20);
			this.cbxSL7CH7.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 24);
			this.label1.TabIndex = 1;
			this.label1.Text = "Node ID :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNodeID
			// 
			this.txtNodeID.Location = new System.Drawing.Point(56, 8);
			this.txtNodeID.Name = "txtNodeID";
			this.txtNodeID.ReadOnly = true;
			this.txtNodeID.Size = new System.Drawing.Size(72, 22);
			this.txtNodeID.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(136, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 24);
			this.label2.TabIndex = 1;
			this.label2.Text = "HEX";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(128, 256);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 32);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(248, 256);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// FormAdamAIOConf
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(440, 294);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtNodeID);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tabControlSlot);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdamAIOConf";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ADAM-5510 Analog IO Configuration";
			this.Load += new System.EventHandler(this.FormAdamAIOConf_Load);
			this.tabControlSlot.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.panelSL0.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.panelSL1.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.panelSL2.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.panelSL3.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.panelSL4.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.panelSL5.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			this.panelSL6.ResumeLayout(false);
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			this.panelSL7.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Runs on the form's Load event, after the caller has set the public fields. Turns clsSlot
		/// into the visible layout: removes tabs, then sets each slot's description text and its
		/// combo contents and selections.
		/// </summary>
		private void FormAdamAIOConf_Load(object sender, System.EventArgs e)
		{
			// NodeID is shown in hex beside the HEX label, and the box is read-only.
			txtNodeID.Text = IntToHex(NodeID);
			int i;
			// When only four slots are fitted, tab index 4 is removed four times. Each RemoveAt
			// shifts the later pages down, so the same index reaches Slot4, Slot5, Slot6 and Slot7
			// in turn.
			if( Is8Slots == false )
			{
				for( i=4; i<8; i++ )
					tabControlSlot.TabPages.RemoveAt(4);
				// Resets to the first tab so a valid page is selected after the removals.
				tabControlSlot.SelectedIndex = 0;
			}

			// All eight slots are filled even after tabs 4 to 7 were removed, so clsSlot must hold
			// eight entries either way. Index i picks the same slot in clsSlot, pnlRangeList,
			// txtDspList, labList and cbxList.
			for (i=0; i<MaxSlot; i++)
			{
				// j walks channel rows. k holds the item index or raw code passed to an Assign
				// helper.
				int j, k;
				// The casts depend on the constructor's lists holding a panel and a text box at
				// every index from 0 to 7.
				Panel pnl = (Panel)pnlRangeList[i];
				TextBox txt = (TextBox)txtDspList[i];
				// The panel is shown by default. It is hidden again only for digital,
				// communication or unknown modules, which have no range to choose.
				pnl.Visible = true;
				//==============================================================
				// ADAM-5017
				//==============================================================
				if( clsSlot[i].iModuleID == 4 )
				{
					txt.Text = "ADAM-5017 8-channel analog input module";

					((Label)labList[i][0]).Text = "All";
					// Range codes 7 to 13 map to combo items 0 to 6; for example, code 7 selects
					// "4~20 mA". A code outside that span makes the SelectedIndex assignment
					// throw. SummaryM5017 adds the 7 back.
					k = clsSlot[i].iRange[0]-7;
					ComboBox cbxM5017 = (ComboBox)cbxList[i][0];
					AssignM5017Combo( ref cbxM5017, k);

					// For single-range modules, the one combo on row 0, relabelled All, applies to
					// every channel. The other seven rows are hidden for that reason.
					for( j=1; j<8; j++)
					{
						// Hiding changes only visibility. The single-range Summary helpers read
						// combo 0 alone, so these hidden combos, which have no items, are never
						// read.
						Label lab   = (Label)labList[i][j];
						ComboBox cbx = (ComboBox)cbxList[i][j];
						lab.Visible = false;
						cbx.Visible = false;
					}
				}
				//==============================================================
				// ADAM-5018
				//==============================================================
				else if( clsSlot[i].iModuleID == 5 )
				{
					txt.Text = "ADAM-5018 7-channel thermocouple input module";

					((Label)labList[i][0]).Text = "All";
					// Codes 0 to 6 select items 0 to 6 directly, and codes 14 to 20 select the
					// thermocouple items 7 to 13; for example, code 16 selects item 9.
					// SummaryM5018 applies the reverse shift.
					if( clsSlot[i].iRange[0] <= 6 )
						k = clsSlot[i].iRange[0];
					else
						k = clsSlot[i].iRange[0]-14+7;
					ComboBox cbxM5018 = (ComboBox)cbxList[i][0];
					AssignM5018Combo( ref cbxM5018, k);

					for( j=1; j<8; j++)
					{
						Label lab   = (Label)labList[i][j];
						ComboBox cbx = (ComboBox)cbxList[i][j];
						lab.Visible = false;
						cbx.Visible = false;
					}
				}
				//==============================================================
				// ADAM-5017+ or ADAM-5018+
				//==============================================================
				else if( clsSlot[i].iModuleID == 56 )
				{
					// ADAM-5018+
					if (clsSlot[i].iAdamAiType == 2) 
					{
						// Under iModuleID 56, an iAdamAiType of 2 means the seven-channel 5018+,
						// and every other type value falls to the 5017+ branch below. Row 7 is
						// hidden for the 5018+.
						txt.Text = "ADAM-5018+ 7-channel thermocouple input module";

						for( j=0; j<7; j++)
						{
							// Here iRange holds the library range code itself, not an item index.
							// AssignM5018PCombo finds the item by matching its name.
							k = clsSlot[i].iRange[j];
							ComboBox cbxM5018p = (ComboBox)cbxList[i][j];
							AssignM5018PCombo( ref cbxM5018p, k);
						}
						// Row 7 is hidden but left unfilled. SummaryM5018P stops at channel 6, so
						// this combo is never read.
						Label labM5018P = (Label)labList[i][7];
						ComboBox cbxM5018P = (ComboBox)cbxList[i][7];
						labM5018P.Visible = false;
						cbxM5018P.Visible = false;
					}
					// ADAM-5017+
					else 
					{
						// Any iAdamAiType other than 2 lands here. All eight rows stay visible and
						// are filled from iRange[0] to iRange[7].
						txt.Text = "ADAM-5017+ 8-channel analog input module";
						for( j=0; j<8; j++)
						{
							k = clsSlot[i].iRange[j];
							ComboBox cbxM5017p = (ComboBox)cbxList[i][j];
							AssignM5017PCombo( ref cbxM5017p, k);
						}
					}
				}
				//==============================================================
				// ADAM-5080
				//==============================================================
				else if( clsSlot[i].iModuleID == 6 )
				{
					txt.Text = "ADAM-5080 4-ch Counter/Frequency module";

					((Label)labList[i][0]).Text = "All";
					// Codes 0 to 2 are used as item indexes unchanged, and one combo sets all four
					// counter channels.
					k = clsSlot[i].iRange[0];
					ComboBox cbxM5080 = (ComboBox)cbxList[i][0];
					// AssignM5080Combo has only three items, so a code of 3 or more makes its
					// SelectedIndex assignment throw.
					AssignM5080Combo( ref cbxM5080, k);

					for( j=1; j<8; j++)
					{
						Label lab   = (Label)labList[i][j];
						ComboBox cbx = (ComboBox)cbxList[i][j];
						lab.Visible = false;
						cbx.Visible = false;
					}
				}
				//==============================================================
				// ADAM-5081
				//==============================================================
				else if( clsSlot[i].iModuleID == 129 )
				{
					// Each of the eight channels gets its own combo. Codes 0 to 6 are used as item
					// indexes directly, and SummaryM5081 writes them back unchanged.
					txt.Text = "ADAM-5081 8-ch high speed Counter/Frequency module";

					for( j=0; j<8; j++)
					{
						k = clsSlot[i].iRange[j];
						ComboBox cbxM5081 = (ComboBox)cbxList[i][j];
						AssignM5081Combo( ref cbxM5081, k);
					}
				}
				//==============================================================
				// ADAM-5013
				//==============================================================
				else if( clsSlot[i].iModuleID == 8 ||
					clsSlot[i].iModuleID == 9)
				{
					txt.Text = "ADAM-5013 3-channel RTD input module";

					((Label)labList[i][0]).Text = "All";
					// iModuleID 8 and 9 both show as the 5013. Codes 32 to 41 map to items 0 to 9,
					// so code 35 selects item 3.
					k = clsSlot[i].iRange[0]-32;
					// A code below 32 or above 41 gives an index outside 0 to 9, and the selection
					// in AssignM5013Combo then throws.
					ComboBox cbxM5013 = (ComboBox)cbxList[i][0];
					AssignM5013Combo( ref cbxM5013, k);

					for( j=1; j<8; j++)
					{
						Label lab   = (Label)labList[i][j];
						ComboBox cbx = (ComboBox)cbxList[i][j];
						lab.Visible = false;
						cbx.Visible = false;
					}
				}
				//==============================================================
				// ADAM-5017H
				//==============================================================
				else if( clsSlot[i].iModuleID == 12 )
				{
					txt.Text = "ADAM-5017H 8-channel high speed input module";

					for( j=0; j<8; j++)
					{
						// Codes 0 to 11 are item indexes, read and written per channel.
						k = clsSlot[i].iRange[j];
						ComboBox cbxM5017H = (ComboBox)cbxList[i][j];
						AssignM5017HCombo( ref cbxM5017H, k);
					}
				}
				//==============================================================
				// ADAM-5017UH
				//==============================================================
				else if( clsSlot[i].iModuleID == 23 )
				{
					txt.Text = "ADAM-5017UH 8-channel ultra-high speed input module";

					for( j=0; j<8; j++)
					{
						// iRange holds a raw code here, and AssignM5017UHCombo translates it
						// through its own table.
						k = clsSlot[i].iRange[j];
						ComboBox cbxM5017UH = (ComboBox)cbxList[i][j];
						AssignM5017UHCombo( ref cbxM5017UH, k);
					}
				}
				else if( clsSlot[i].iModuleID == 15 )
				{
					// For this ID and the other digital, relay and communication IDs below, only
					// the description is set and the whole range panel is hidden. btnOK_Click has
					// no Summary call for them.
					txt.Text = "ADAM-5052 8-ch isolated digital input module";
					pnl.Visible = false;
				}
				else if( clsSlot[i].iModuleID == 16 )
				{
					txt.Text = "ADAM-5050 16-ch universal digital I/O module";
					pnl.Visible = false;
				}
				else if( clsSlot[i].iModuleID == 17 )
				{
					txt.Text = "ADAM-5051 16-channel Digital input module";
					pnl.Visible = false;
				}
				else if( clsSlot[i].iModuleID == 18 )
				{
					txt.Text = "ADAM-5056 16-channel digital output module";
					pnl.Visible = false;
				}
				else if( clsSlot[i].iModuleID == 19 )
				{
					txt.Text = "ADAM-5068 8-channel relay output module";
					pnl.Visible = false;
				}
				else if( clsSlot[i].iModuleID == 20 )
				{
					txt.Text = "ADAM-5060 6-channel relay output module";
					pnl.Visible = false;
				}
				else if( clsSlot[i].iModuleID == 21 )
				{
					txt.Text = "ADAM-5055 8-ch digital input and 8-ch output module";
					pnl.Visible = false;
				}
				//==============================================================
				// ADAM-5024
				//==============================================================
				else if( clsSlot[i].iModuleID == 24 )
				{
					txt.Text = "ADAM-5024 4-channel analog output module";

					for( j=0; j<4; j++)
					{
						// Codes 48 to 50 map to items 0 to 2, so code 49 selects "4~20 mA". Only
						// channels 0 to 3 are used, and rows 4 to 7 are hidden.
						k = clsSlot[i].iRange[j]-48;
						ComboBox cbxM5024 = (ComboBox)cbxList[i][j];
						AssignM5024Combo( ref cbxM5024, k);
					}

					for( j=4; j<8; j++)
					{
						Label lab   = (Label)labList[i][j];
						ComboBox cbx = (ComboBox)cbxList[i][j];
						lab.Visible = false;
						cbx.Visible = false;
					}
				}
				else if( clsSlot[i].iModuleID == 31 )
				{
					txt.Text = "ADAM-5090 4-port RS-232 Communication Module";
					pnl.Visible = false;
				}
				else if( clsSlot[i].iModuleID == 105 )
				{
					txt.Text = "ADAM-5069 8-channel power relay output module";
					pnl.Visible = false;
				}
				else
				{
					// Any iModuleID not listed above, including zero, shows as an empty slot with
					// no panel. btnOK_Click leaves its iRange untouched.
					txt.Text = "No module";
					// pnl.Visible was set true at the top of the loop, so every branch without
					// ranges has to hide it again.
					pnl.Visible = false;
				}
				
			}
		}

		/// <summary>
		/// Formats Value as two uppercase hex digits with a leading zero; for example, 5 gives "05"
		/// and 26 gives "1A". Only 0 to 255 fit in two digits.
		/// </summary>
		private string IntToHex( int Value)
		{
			// Splits Value into its two base-16 digits. Value/16 gives the high digit and Value%16
			// the low one.
			int HiByte, LoByte;
			string x=null;

			HiByte = Value/16;
			LoByte = Value%16;
			// Digits 10 to 15 become letters through separate tests. For 171, HiByte 10 gives "A",
			// then LoByte 11 adds "B", so the result is "AB".
			if( HiByte >= 10 )
			{
				if( HiByte == 10 )
					x = "A";
				if( HiByte == 11 )
					x = "B";
				if( HiByte == 12 )
					x = "C";
				if( HiByte == 13 )
					x = "D";
				if( HiByte == 14 )
					x = "E";
				if( HiByte == 15 )
					x = "F";
			}
			else
				x = HiByte.ToString();

			// The low digit is appended to x, so the high digit always comes first. For 9, "0" is
			// followed by "9", giving "09".
			if( LoByte >= 10 )
			{
				if( LoByte == 10 )
					x = x + "A";
				if( LoByte == 11 )
					x = x + "B";
				if( LoByte == 12 )
					x = x + "C";
				if( LoByte == 13 )
					x = x + "D";
				if( LoByte == 14 )
					x = x + "E";
				if( LoByte == 15 )
					x = x + "F";
			}
			else
				x = x + LoByte.ToString();

			return x;
		}

		/// <summary>
		/// Item order is the code order: item n stands for code n+7, and SummaryM5017 relies on it.
		/// Reordering the array changes the codes written back.
		/// </summary>
		private void AssignM5017Combo( ref ComboBox cbx, int itemIndex)
		{
			// Clearing first means a refill never leaves duplicate items in the combo.
			cbx.Items.Clear();
			string [] Ranges = new string [] { "   4~20 mA",
											   "+/-  10  V",
											   "+/-   5  V",
											   "+/-   1  V",
											   "+/- 500 mV",
											   "+/- 150 mV",
											   "+/-  20 mA" };

			// Items are added in array order, so each item index equals its array index, and the
			// code offsets depend on that.
			cbx.Items.Add(Ranges[0]);
			cbx.Items.Add(Ranges[1]);
			cbx.Items.Add(Ranges[2]);
			cbx.Items.Add(Ranges[3]);
			cbx.Items.Add(Ranges[4]);
			cbx.Items.Add(Ranges[5]);
			cbx.Items.Add(Ranges[6]);

			cbx.SelectedIndex = itemIndex;
		}

		/// <summary>
		/// Items 0 to 6 stand for codes 0 to 6, and items 7 to 13 for codes 14 to 20. Keep the
		/// order in step with SummaryM5018.
		/// </summary>
		private void AssignM5018Combo( ref ComboBox cbx, int itemIndex)
		{
			cbx.Items.Clear();
			string [] Ranges = new string [] { "+/-  15  mV",
											   "+/-  50  mV",
											   "+/- 100  mV",
											   "+/- 500  mV",
											   "+/-   1   V",
											   "+/-   2.5 V",
											   "+/-  20  mA",
											   "J Type    0~ 760'C",
											   "K Type    0~1370'C",
											   "T Type -100~ 400'C",
											   "E Type    0~1000'C",
											   "R Type  500~1750'C",
											   "S Type  500~1750'C",
											   "B Type  500~1800'C"};

			cbx.Items.Add(Ranges[0]);
			cbx.Items.Add(Ranges[1]);
			cbx.Items.Add(Ranges[2]);
			cbx.Items.Add(Ranges[3]);
			cbx.Items.Add(Ranges[4]);
			cbx.Items.Add(Ranges[5]);
			cbx.Items.Add(Ranges[6]);
			cbx.Items.Add(Ranges[7]);
			cbx.Items.Add(Ranges[8]);
			cbx.Items.Add(Ranges[9]);
			cbx.Items.Add(Ranges[10]);
			cbx.Items.Add(Ranges[11]);
			cbx.Items.Add(Ranges[12]);
			cbx.Items.Add(Ranges[13]);

			// An index outside 0 to 13 makes this assignment throw.
			cbx.SelectedIndex = itemIndex;
		}

		/// <summary>
		/// Item n is code n. SummaryM5080 writes the index back unchanged.
		/// </summary>
		private void AssignM5080Combo( ref ComboBox cbx, int itemIndex)
		{
			cbx.Items.Clear();
			string [] Ranges = new string [] { "Bi-direction counter",
											   "Up/Down counter",
											   "Frequency"};

			cbx.Items.Add(Ranges[0]);
			cbx.Items.Add(Ranges[1]);
			cbx.Items.Add(Ranges[2]);

			// Only indexes 0 to 2 are valid here.
			cbx.SelectedIndex = itemIndex;
		}

		/// <summary>
		/// Item n is code n for every channel. SummaryM5081 writes the index back unchanged.
		/// </summary>
		private void AssignM5081Combo( ref ComboBox cbx, int itemIndex)
		{
			cbx.Items.Clear();
			string [] Ranges = new string [] { "Bi-directory",
											   "Up/Down",
											   "Up",
											   "Frequency",
											   "A/B-1X",
											   "A/B-2X",
											   "A/B-4X" };
			
			cbx.Items.Add(Ranges[0]);
			cbx.Items.Add(Ranges[1]);
			cbx.Items.Add(Ranges[2]);
			cbx.Items.Add(Ranges[3]);
			cbx.Items.Add(Ranges[4]);
			cbx.Items.Add(Ranges[5]);
			cbx.Items.Add(Ranges[6]);

			// Only indexes 0 to 6 are valid. Load builds this same list separately for each of the
			// eight channel combos.
			cbx.SelectedIndex = itemIndex;
		}

		/// <summary>
		/// Item n stands for code n+32. Keep the order in step with SummaryM5013.
		/// </summary>
		private void AssignM5013Combo( ref ComboBox cbx, int itemIndex)
		{
			cbx.Items.Clear();
			string [] Ranges = new string [] { "Pt100(385)-100~+100'C",
											   "Pt100(385)   0~+100'C",
											   "Pt100(385)   0~+200'C",
											   "Pt100(385)   0~+600'C",
											   "Pt100(392)-100~+100'C",
											   "Pt100(392)   0~+100'C",
											   "Pt100(392)   0~+200'C",
											   "Pt100(392)   0~+600'C",
											   "Ni      -80~+600'C",
											   "Ni        0~+600'C"};

			cbx.Items.Add(Ranges[0]);
			cbx.Items.Add(Ranges[1]);
			cbx.Items.Add(Ranges[2]);
			cbx.Items.Add(Ranges[3]);
			cbx.Items.Add(Ranges[4]);
			cbx.Items.Add(Ranges[5]);
			cbx.Items.Add(Ranges[6]);
			cbx.Items.Add(Ranges[7]);
			cbx.Items.Add(Ranges[8]);
			cbx.Items.Add(Ranges[9]);

			// Only indexes 0 to 9 are valid, matching codes 32 to 41.
			cbx.SelectedIndex = itemIndex;
		}

		/// <summary>
		/// SummaryM5017H writes item n back as code n, so the array order is the code order.
		/// </summary>
		private void AssignM5017HCombo( ref ComboBox cbx, int itemIndex)
		{
			cbx.Items.Clear();
			string [] Ranges = new string [] { "+/-  10  V",
											   "  0~ 10  V",
											   "+/-   5  V",
											   "  0~  5  V",
											   "+/-   2.5V",
											   "  0~  2.5V",
											   "+/-   1  V",
											   "  0~  1  V",
											   "+/- 500 mV",
											   "  0~500 mV",
											   "  4~ 20 mA",
											   "  0~ 20 mA"};

			cbx.Items.Add(Ranges[0]);
			cbx.Items.Add(Ranges[1]);
			cbx.Items.Add(Ranges[2]);
			cbx.Items.Add(Ranges[3]);
			cbx.Items.Add(Ranges[4]);
			cbx.Items.Add(Ranges[5]);
			cbx.Items.Add(Ranges[6]);
			cbx.Items.Add(Ranges[7]);
			cbx.Items.Add(Ranges[8]);
			cbx.Items.Add(Ranges[9]);
			cbx.Items.Add(Ranges[10]);
			cbx.Items.Add(Ranges[11]);

			// Only indexes 0 to 11 are valid. Unlike the single-range helpers, Load calls this
			// once per channel.
			cbx.SelectedIndex = itemIndex;
		}

		/// <summary>
		/// Unlike the other fixed-list helpers, this receives the stored code itself, not an item
		/// index. An unknown code therefore never reaches SelectedIndex.
		/// </summary>
		private void AssignM5017UHCombo( ref ComboBox cbx, int itemIndex)
		{
			string[] Ranges = new string [] { "  0~500 mV",
												"  0~ 20 mA",
												"  0~ 10  V",
												"+/-  10  V",
												"  4~ 20 mA" };
			cbx.Items.Clear();
			cbx.Items.Add(Ranges[0]);
			cbx.Items.Add(Ranges[1]);
			cbx.Items.Add(Ranges[2]);
			cbx.Items.Add(Ranges[3]);
			cbx.Items.Add(Ranges[4]);

			// The five codes 67, 70, 72, 8 and 7 map to items 0 to 4. SummaryM5017UH uses the same
			// table in reverse. Any other code leaves the combo with no selection, because
			// Items.Clear reset it.
			if( itemIndex == 67 )
				cbx.SelectedIndex = 0;
			else if( itemIndex == 70 )
				cbx.SelectedIndex = 1;
			else if( itemIndex == 72 )
				cbx.SelectedIndex = 2;
			else if( itemIndex == 8 )
				cbx.SelectedIndex = 3;
			else if( itemIndex == 7 )
				cbx.SelectedIndex = 4;
		}

		/// <summary>
		/// Item n stands for code n+48. Keep the order in step with SummaryM5024.
		/// </summary>
		private void AssignM5024Combo( ref ComboBox cbx, int itemIndex)
		{
			string[] Ranges = new string [] { "0~ 20  mA",
												"4~ 20  mA",
												"0~ 10   V" };
			cbx.Items.Clear();
			cbx.Items.Add(Ranges[0]);
			cbx.Items.Add(Ranges[1]);
			cbx.Items.Add(Ranges[2]);

			// Load passes the code minus 48, so only codes 48 to 50 give a valid index. Any other
			// code throws here.
			cbx.SelectedIndex = itemIndex;
		}

		/// <summary>
		/// Builds its item list at run time from the AnalogInput range table for Adam5017P, so the
		/// number and order of items come from the library, not from this file.
		/// </summary>
		private void AssignM5017PCombo( ref ComboBox cbx, int itemIndex)
		{
			cbx.Items.Clear();

			// Items are listed in GetRangeCode index order, so SummaryM5017P can turn a
			// SelectedIndex back into a code with the same call. The stored code is matched by
			// range name, and if no name matches, the combo stays unselected.
			int iTotal = AnalogInput.GetRangeTotal(Adam5000Type.Adam5017P);
			// For each index, the library code at that position is turned into its display name.
			// Item i therefore corresponds to GetRangeCode(Adam5017P, i).
			for (int i = 0; i < iTotal; i++)
				cbx.Items.Add(AnalogInput.GetRangeName(Adam5000Type.Adam5017P, AnalogInput.GetRangeCode(Adam5000Type.Adam5017P, i)));

			for( int i=0; i<cbx.Items.Count; i++)
			{
				// The loop does not stop at the first match, so if two items share a name, the
				// last one is selected.
				if (cbx.Items[i].ToString()== AnalogInput.GetRangeName((byte)itemIndex))
					cbx.SelectedIndex = i; 
			}
		}

		/// <summary>
		/// Built the same way as AssignM5017PCombo but with the Adam5018P table. Load calls it for
		/// channels 0 to 6 only.
		/// </summary>
		private void AssignM5018PCombo( ref ComboBox cbx, int itemIndex)
		{
			cbx.Items.Clear();

			// Same scheme as AssignM5017PCombo, using the 5018+ range list. SummaryM5018P depends
			// on this item order.
			int iTotal = AnalogInput.GetRangeTotal(Adam5000Type.Adam5018P);
			for (int i = 0; i < iTotal; i++)
				cbx.Items.Add(AnalogInput.GetRangeName(Adam5000Type.Adam5018P, AnalogInput.GetRangeCode(Adam5000Type.Adam5018P, i)));

			for( int i=0; i<cbx.Items.Count; i++)
			{
				if (cbx.Items[i].ToString() == AnalogInput.GetRangeName((byte)itemIndex))
					cbx.SelectedIndex = i; 
			}
		}

		/// <summary>
		/// Runs before the dialog closes, since btnOK carries DialogResult.OK. Results are written
		/// into clsSlot in place for the caller to read. Cancel leaves clsSlot as it was loaded.
		/// Slots without a range panel are skipped.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			for( int i=0; i<MaxSlot; i++ )
			{
				// These ID tests mirror those in Load. Adding a module to one and not the other
				// leaves its combos unfilled or its choices unsaved.
				if( clsSlot[i].iModuleID == 4 )
					SummaryM5017( i );
				else if( clsSlot[i].iModuleID == 5 )
					SummaryM5018( i );
				else if( clsSlot[i].iModuleID == 8 || 
					clsSlot[i].iModuleID == 9 )
					SummaryM5013( i );
				else if( clsSlot[i].iModuleID == 12 )
					SummaryM5017H( i );
				else if( clsSlot[i].iModuleID == 23 )
					SummaryM5017UH( i );
				else if( clsSlot[i].iModuleID == 24 )
					SummaryM5024( i );
				else if( clsSlot[i].iModuleID == 6 )
					SummaryM5080( i );
				else if( clsSlot[i].iModuleID == 129 )
					SummaryM5081( i );
				else if( clsSlot[i].iModuleID == 56 ) 
				{
					// The same iAdamAiType test as in Load decides whether seven or eight channel
					// combos are read back.
					if (clsSlot[i].iAdamAiType == 2)
						SummaryM5018P( i );
					else
						SummaryM5017P( i );
				}
			}
		}

		/// <summary>
		/// Reads only the row 0 combo, which Load relabelled All and filled with AssignM5013Combo.
		/// </summary>
		private void SummaryM5013( int iSlot )
		{
			int i;
			ComboBox cbx = (ComboBox)cbxList[iSlot][0];
			// Item n becomes code n+32 (item 3 gives 35), copied to the three RTD channels only.
			int itemIndex = cbx.SelectedIndex+32;
			// Only iRange[0] to iRange[2] are written. iRange[3] to iRange[7] keep their loaded
			// values.
			for( i=0; i<3; i++ )
			{
				clsSlot[iSlot].iRange[i] = itemIndex;
			}
		}

		/// <summary>
		/// Reads the slot's single All combo, so every channel ends up with the same code.
		/// </summary>
		private void SummaryM5017( int iSlot )
		{
			int i;
			ComboBox cbx = (ComboBox)cbxList[iSlot][0];
			// Item n becomes code n+7 (item 6 gives 13), copied to all eight channels.
			int itemIndex = cbx.SelectedIndex+7;
			for( i=0; i<8; i++ )
			{
				clsSlot[iSlot].iRange[i] = itemIndex;
			}
		}

		/// <summary>
		/// Stores each channel's own combo index as its code. For example, channel 2 set to item 4
		/// stores 4.
		/// </summary>
		private void SummaryM5017H( int iSlot )
		{
			int i;
			for( i=0; i<8; i++ )
			{
				ComboBox cbx = (ComboBox)cbxList[iSlot][i];
				clsSlot[iSlot].iRange[i] = cbx.SelectedIndex;
			}
		}

		/// <summary>
		/// Reads all eight channel combos of the slot and turns each index back into a raw code.
		/// </summary>
		private void SummaryM5017UH( int iSlot )
		{
			int i;
			for( i=0; i<8; i++ )
			{
				ComboBox cbx = (ComboBox)cbxList[iSlot][i];
				// This is the reverse of the table in AssignM5017UHCombo. An unselected combo (-1)
				// matches no case, so the channel keeps its previous code.
				if( cbx.SelectedIndex == 0 )
					clsSlot[iSlot].iRange[i] = 67;
				else if( cbx.SelectedIndex == 1 )
					clsSlot[iSlot].iRange[i] = 70;
				else if( cbx.SelectedIndex == 2 )
					clsSlot[iSlot].iRange[i] = 72;
				else if( cbx.SelectedIndex == 3 )
					clsSlot[iSlot].iRange[i] = 8;
				else if( cbx.SelectedIndex == 4 )
					clsSlot[iSlot].iRange[i] = 7;
			}
		}
		
		/// <summary>
		/// Reads the All combo only. iRange[7] is never written here.
		/// </summary>
		private void SummaryM5018( int iSlot )
		{
			int i, itemIndex;
			ComboBox cbx = (ComboBox)cbxList[iSlot][0];
			// Items 7 to 13 return to codes 14 to 20 (item 9 gives 16), and items 0 to 6 keep
			// their index. The code is copied to channels 0 to 6.
			if( cbx.SelectedIndex > 6 )
				itemIndex = cbx.SelectedIndex-7+14;
			else
				itemIndex = cbx.SelectedIndex;
			for( i=0; i<7; i++ )
			{
				clsSlot[iSlot].iRange[i] = itemIndex;
			}
		}

		/// <summary>
		/// Writes channels 0 to 3, the four rows Load shows for this module. iRange[4] to iRange[7]
		/// keep their loaded values.
		/// </summary>
		private void SummaryM5024( int iSlot )
		{
			for( int i=0; i<4; i++ )
			{
				ComboBox cbx = (ComboBox)cbxList[iSlot][i];
				// Item n becomes code n+48, so item 2 gives 50.
				clsSlot[iSlot].iRange[i] = cbx.SelectedIndex+48;
			}
		}

		/// <summary>
		/// The selected index is itself the code, with no offset, so item 2 stores 2.
		/// </summary>
		private void SummaryM5080( int iSlot )
		{
			int i,itemIndex;
			ComboBox cbx = (ComboBox)cbxList[iSlot][0];
			itemIndex = cbx.SelectedIndex;
			// The one choice is copied to the four counter channels.
			for( i=0; i<4; i++ )
			{
				clsSlot[iSlot].iRange[i] = itemIndex;
			}
		}

		/// <summary>
		/// Each channel stores its own combo index, from 0 to 6, as its code, with no offset.
		/// </summary>
		private void SummaryM5081( int iSlot )
		{
			int itemIndex;
			for (int i = 0; i < 8; i++)
			{
				ComboBox cbx = (ComboBox)cbxList[iSlot][i];
				itemIndex = cbx.SelectedIndex;
				clsSlot[iSlot].iRange[i] = itemIndex;
			}
		}

		/// <summary>
		/// Turns each channel's item index back into the library code at that position. This
		/// reverses the name match done in AssignM5017PCombo.
		/// </summary>
		private void SummaryM5017P( int iSlot )
		{
			// Eight channels, matching the eight rows Load fills for this type.
			int chtotal=8;

			for( int i=0; i<chtotal; i++ )
			{
				int itemIndex;
				ComboBox cbx = (ComboBox)cbxList[iSlot][i];
				// Relies on the combo listing ranges in GetRangeCode index order, as
				// AssignM5017PCombo builds it.
				itemIndex = AnalogInput.GetRangeCode(Adam5000Type.Adam5017P, cbx.SelectedIndex);

				clsSlot[iSlot].iRange[i] = itemIndex;
			}
		}

		/// <summary>
		/// Works like SummaryM5017P but uses the Adam5018P table, with iRange[7] keeping its loaded
		/// value.
		/// </summary>
		private void SummaryM5018P( int iSlot )
		{
			int chtotal=7;

			for( int i=0; i<chtotal; i++ )
			{
				int itemIndex;
				ComboBox cbx = (ComboBox)cbxList[iSlot][i];
				// Relies on the item order built by AssignM5018PCombo; only channels 0 to 6 are
				// written.
				itemIndex = AnalogInput.GetRangeCode(Adam5000Type.Adam5018P, cbx.SelectedIndex);
				clsSlot[iSlot].iRange[i] = itemIndex;
			}
		}
	}
}

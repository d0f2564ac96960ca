/*
 * Runs a dialog that edits one input of a logic rule, working directly on a rule array shared with
 * the caller. A constructor for the module family sets the channel totals, and InitializeCommon
 * then builds the mode, operator and channel lists from those totals and from the device ID and
 * firmware. On Load, RefreshConfiguration maps the stored bytes into combo positions and converts
 * the stored raw value back to display units. The selection handlers rebuild the dependent lists
 * whenever the mode, operator or channel changes. OK runs CheckInputParameters and then writes the
 * input back, converting analog thresholds to raw counts from 0 to 65535.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Graph;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Edits one input (m_IdxInput) of one rule (m_IdxRule) in a shared rule array. Changes land
	/// straight in that array, so the caller sees them without copying anything back.
	/// </summary>
	public class FormGCL_Input : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label labMode;
        private System.Windows.Forms.TextBox txtTag;
        private System.Windows.Forms.Label labTag;
        /// <summary>
        /// Holds GCL_InputType values rather than strings, so every handler casts SelectedItem
        /// straight back to the enum, and Text shows the enum name.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxMode;
        private System.Windows.Forms.Label labOpType;
        private System.Windows.Forms.Label labOpVal;
        private System.Windows.Forms.GroupBox gbxOp;
        /// <summary>
        /// An item's position is the channel index that gets stored. The shown text is only that
        /// same number.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxChannel;
        private System.Windows.Forms.Label labChannel;
        private System.Windows.Forms.Panel panelTag;
        private System.Windows.Forms.Button btnOK; 	// Commit changes
        private System.Windows.Forms.Button btnCancel; // Quit, don't commit changes
        /// <summary>
        /// On analog modules index 0 means a channel value and index 1 means a deviation. Save and
        /// refresh both rely on those positions.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxOpType;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the threshold in display units: engineering units, scaled units, a percent, or a
        /// plain count, depending on the mode. btnOK_Click converts it on save.
        /// </summary>
        private System.Windows.Forms.TextBox txtOpVal;
        private System.Windows.Forms.GroupBox gbxScaling;
        private System.Windows.Forms.Label labInputRange;
        private System.Windows.Forms.Label labScaleTo;
        /// <summary>
        /// Read-only. Filled from the channel's range lookup for AI/AO, and set to "*****"
        /// otherwise. Together with txtInput_Min it supplies n1/m1 for validation.
        /// </summary>
        private System.Windows.Forms.TextBox txtInput_Max;
        private System.Windows.Forms.TextBox txtInput_Min;
        private System.Windows.Forms.Label labResult;
        private System.Windows.Forms.Label labMin_n1;
        private System.Windows.Forms.Label labMax_m1;
        private System.Windows.Forms.Label labMax_m2;
        private System.Windows.Forms.Label labMin_n2;
        /// <summary>
        /// Scaled upper limit m2. Both scale boxes read "0" when scaling is off, and that pair is
        /// what gets saved.
        /// </summary>
        private System.Windows.Forms.TextBox txtScale_Max;
        private System.Windows.Forms.TextBox txtScale_Min;
        /// <summary>
        /// Held by reference to the caller's array. The deviation-sharing step in
        /// CheckInputParameters can also write into other rules' inputs here.
        /// </summary>
        private RuleClass[] m_Rules;
        /// <summary>
        /// Also used as m_IdxRule - 1 when the input refers to the previous rule's result.
        /// </summary>
        private int m_IdxRule;													
        /// <summary>
        /// Position within the rule's per-input arrays. The deviation search in
        /// CheckInputParameters only walks positions 0 to 2.
        /// </summary>
        private int m_IdxInput;
        /// <summary>
        /// DeviceID[0] and FwVer[1] are read throughout to choose the range lookup and to decide
        /// whether Counter is offered.
        /// </summary>
        private AdamInformation m_AdamObject;
        /// <summary>
        /// Passed to the channel-total calls, to the range lookups that need the module type, and
        /// to the tag text.
        /// </summary>
        private Adam6000Type m_Adam6000Type;
        private Adam500Type m_Adam500Type;
        /// <summary>
        /// The five totals are fixed by the constructors and read by InitializeCommon,
        /// RefreshConfiguration and the mode handler to know which modes and channels exist.
        /// </summary>
        private int m_iAiTotal;
        private int m_iAoTotal;
        private int m_iDiTotal;
        private int m_iDoTotal;
        private int m_iCounterTotal;
        /// <summary>
        /// Range code per AI channel, indexed by the channel index chosen in cbxChannel.
        /// </summary>
        private ushort[] m_usAiRange;
        /// <summary>
        /// Range code per AO channel, indexed the same way as the AI array.
        /// </summary>
        private ushort[] m_usAoRange;
        private System.Windows.Forms.CheckBox chbxScaling;
        private System.Windows.Forms.Label labPostType;
        /// <summary>
        /// Its items depend on the mode: True/False for boolean inputs, and &gt;=, &lt;=, = (only
        /// &gt;= for timers) otherwise.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxPostType;
        private System.Windows.Forms.Label labUnit;
        /// <summary>
        /// Both unit labels always get the same text. They are blanked whenever no analog range
        /// applies.
        /// </summary>
        private System.Windows.Forms.Label labAiRangeUnitMin;
        private System.Windows.Forms.Label labAiRangeUnitMax;
        /// <summary>
        /// Set once in InitializeCommon and never changed. Almost every method branches on it
        /// first.
        /// </summary>
        private bool m_bIsDIO;
        /// <summary>
        /// Reloads the controls from the rule array, replacing any unsaved edits in the dialog.
        /// </summary>
        private System.Windows.Forms.Button btnRefresh;
        private byte[] m_byDiMode;
        private byte[] m_byDoMode;
        /// <summary>
        /// Firmware major version 5 is where range handling switches. From that version on, range
        /// codes are looked up without the module type, and the Counter mode is offered on
        /// ADAM-6000.
        /// </summary>
        private const int m_NewAdam6000FwVer = 5;

        //********以下這一段為形構函式*******************************************************
        public FormGCL_Input(AdamInformation i_adamObject, int i_IdxRule, int i_IdxInput, ref RuleClass[] i_Rules,
            Adam6000Type i_Adam6000Type, ushort[] i_usAiRange, ushort[] i_usAoRange, byte[] i_byDiMode, byte[] i_byDoMode)
        {
            // Controls must exist before the channel totals and combo items below are filled in.
            InitializeComponent();

            // The same type feeds every GetChannelTotal call below and the later range and unit
            // lookups.
            m_Adam6000Type = i_Adam6000Type;

            // These channel totals decide which modes and channel numbers the dialog offers, so
            // they must be set before InitializeCommon.
            m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam6000Type);
            // A zero total hides that whole mode from the list and shifts later items, which is
            // why RefreshConfiguration has one index table per mix.
            m_iAoTotal = AnalogOutput.GetChannelTotal(m_Adam6000Type);
            m_iDiTotal = DigitalInput.GetChannelTotal(m_Adam6000Type);
            m_iDoTotal = DigitalOutput.GetChannelTotal(m_Adam6000Type);

            //select channel count
            m_iCounterTotal = Counter.GetChannelTotal(m_Adam6000Type);

            // Runs only after every total is known, because InitializeCommon decides between the
            // digital and analog layouts from them.
            InitializeCommon(i_adamObject, i_IdxRule, i_IdxInput, ref i_Rules, i_usAiRange, i_usAoRange, i_byDiMode, i_byDoMode);
        }

        //********以下這一段為形構函式*******************************************************
        public FormGCL_Input(AdamInformation i_adamObject, int i_IdxRule, int i_IdxInput, ref RuleClass[] i_Rules,
            Adam500Type i_Adam500Type, ushort[] i_usAiRange, ushort[] i_usAoRange, byte[] i_byDiMode, byte[] i_byDoMode)
        {
            // Same order as the other constructor: controls first, then totals, then the shared
            // setup.
            InitializeComponent();

            // Only the 500-family type is stored here. The AI total below is taken from it.
            m_Adam500Type = i_Adam500Type;

            // This module family only offers analog inputs, so every other total is zero. That
            // steers InitializeCommon into the analog branch.
            m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam500Type);
            m_iAoTotal = 0;
            m_iDiTotal = 0;
            m_iDoTotal = 0;

            //select channel count
            m_iCounterTotal = 0;

            // With AO, DI and DO all zero, InitializeCommon lists only NoOperation, AI, Timer,
            // AuxFlag and possibly Counter.
            InitializeCommon(i_adamObject, i_IdxRule, i_IdxInput, ref i_Rules, i_usAiRange, i_usAoRange, i_byDiMode, i_byDoMode);
        }
        //********以下這一段為公用的形構參數*******************************************************
        private void InitializeCommon(AdamInformation i_adamObject, int i_IdxRule, int i_IdxInput, ref RuleClass[] i_Rules,
            ushort[] i_usAiRange, ushort[] i_usAoRange, byte[] i_byDiMode, byte[] i_byDoMode)
        {
            // The indexes are not checked here. RefreshConfiguration indexes m_Rules with them
            // inside its try, so a bad index ends up in its message box.
            m_IdxRule = i_IdxRule;
            m_IdxInput = i_IdxInput;
            // The array object itself is kept, so the writes in btnOK_Click and in the deviation
            // sync change the caller's data directly.
            m_Rules = i_Rules;

            // Must be set before the Counter test below reads DeviceID and FwVer.
            m_AdamObject = i_adamObject;

            // Both range arrays are indexed by channel number later, so each must have at least as
            // many entries as its channel list.
            m_usAiRange = i_usAiRange;
            m_usAoRange = i_usAoRange;

            m_byDiMode = i_byDiMode;
            m_byDoMode = i_byDoMode;

            // A module with neither analog inputs nor analog outputs is handled as digital-only.
            // That changes the available modes, the operators and how values are stored.
            if (m_iAiTotal == 0 && m_iAoTotal == 0)
                m_bIsDIO = true;
            else
                m_bIsDIO = false;

            // Channel count for the first listed mode: AI if present, otherwise AO, and DI on
            // digital-only modules.
            int iChTotal;
            // For example, 0 AI and 4 AO gives 4. A module with 8 DI and no analog channels gives
            // 8 via the digital-only override.
            iChTotal = m_iAiTotal;

            if (iChTotal == 0)
                iChTotal = m_iAoTotal;

            if (m_bIsDIO == true)
                iChTotal = m_iDiTotal;

            // From here on the two layouts differ in modes, operator lists and whether scaling can
            // be used at all.
            if (m_bIsDIO == true)
            {
                // Item order here is the index order that RefreshConfiguration assumes when it
                // maps a stored type byte to SelectedIndex.
                cbxMode.Items.Add(GCL_InputType.NoOperation);

                // DI and its two variants are added as a block of three, so a module without DI
                // moves every later item up by three places.
                if (m_iDiTotal > 0)
                {
                    cbxMode.Items.Add(GCL_InputType.DI);
                    cbxMode.Items.Add(GCL_InputType.DI_Counter);
                    cbxMode.Items.Add(GCL_InputType.DI_Frequency);
                }

                // DO is a single item. Its absence moves Timer, AuxFlag and Counter up by one.
                if (m_iDoTotal > 0)
                    cbxMode.Items.Add(GCL_InputType.DO);

                // Timer, AuxFlag and Counter are always listed on digital-only modules, with no
                // firmware or family check.
                cbxMode.Items.Add(GCL_InputType.Timer);
                cbxMode.Items.Add(GCL_InputType.AuxFlag);
                cbxMode.Items.Add(GCL_InputType.Counter);

                // Digital-only modules only support plain channel values. Deviation is never
                // offered.
                cbxOpType.Items.Add("ChannelValue");

                // This combined list is only an initial state. cbxMode_SelectedIndexChanged
                // replaces it with the subset for the chosen mode.
                cbxPostType.Items.Add("True");
                cbxPostType.Items.Add("False");
                cbxPostType.Items.Add(">=");
                cbxPostType.Items.Add("<=");
                cbxPostType.Items.Add("=");

                // Both scaling controls stay disabled for the life of a digital-only dialog.
                // cbxOpType_SelectedIndexChanged disables them again as well.
                chbxScaling.Enabled = false;
                gbxScaling.Enabled = false;
            }
            else
            {
                // The analog layout lists each channel group at most once, in the order AI, AO,
                // DI, DO.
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

                // Counter is only listed for these device families, and for ADAM-6000 only from
                // firmware 5. The index tables in RefreshConfiguration shift by one depending on
                // this.
                if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.G4P))
                    cbxMode.Items.Add(GCL_InputType.Counter);
                else if ((m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_6000)) && (m_AdamObject.FwVer[1] >= m_NewAdam6000FwVer))
                    cbxMode.Items.Add(GCL_InputType.Counter);
                else if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_4000))
                    cbxMode.Items.Add(GCL_InputType.Counter);

                // Deviation sits at index 1, the index that CheckInputParameters and btnOK_Click
                // test for.
                cbxOpType.Items.Add("ChannelValue");
                cbxOpType.Items.Add("Deviation");

                // True/False are not listed at first here. The mode handler adds them when DI, DO
                // or AuxFlag is chosen.
                cbxPostType.Items.Add(">=");
                cbxPostType.Items.Add("<=");
                cbxPostType.Items.Add("=");

                // This is the initial state only. Selecting the first mode below unchecks scaling,
                // and the mode handler decides on enabling.
                chbxScaling.Enabled = true;
                gbxScaling.Enabled = true;
            }
 
            // Channel 0 is always present, even when the count is zero, so SelectedIndex = 0 below
            // cannot go out of range.
            cbxChannel.Items.Add("0");                       //set channel number per I/O type
            // For example, a total of 4 gives the items "0" to "3". A total of 0 or 1 leaves only
            // "0".
            for (int i = 1; i < iChTotal; i++)
                cbxChannel.Items.Add(i.ToString());

            // Counter channels are numbered after the regular channels. For example, 8 DI plus 2
            // counters gives items 0..9, with the counters at 8 and 9.
            for (int i = 0; i < m_iCounterTotal; i++)
                cbxChannel.Items.Add(Convert.ToString(iChTotal + i));

            // Setting SelectedIndex fires the change handlers, which rebuild the operator and
            // channel lists for the selected mode.
            cbxMode.SelectedIndex = 0;
            // Channel 0 is chosen after the mode, because the mode handler rebuilds the channel
            // list it would index.
            cbxChannel.SelectedIndex = 0;
            // The operator and condition defaults come last, after the mode handler has filled
            // their lists.
            cbxOpType.SelectedIndex = 0;
            cbxPostType.SelectedIndex = 0;
        }
        
		/// <summary>
		/// Disposes the designer container only on an explicit dispose. The base class then
		/// releases the form's own resources.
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

        //********以下這一段Windows 窗體設計工具*******************************************************
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGCL_Input));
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
            this.panelTag.SuspendLayout();
            this.gbxOp.SuspendLayout();
            this.gbxScaling.SuspendLayout();
            this.SuspendLayout();
            // 
            // labMode
            // 
            this.labMode.Location = new System.Drawing.Point(4, 48);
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
            this.cbxMode.Location = new System.Drawing.Point(100, 53);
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
            this.gbxOp.Location = new System.Drawing.Point(5, 116);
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
            this.cbxChannel.Location = new System.Drawing.Point(100, 87);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(188, 22);
            this.cbxChannel.TabIndex = 2;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // labChannel
            // 
            this.labChannel.Location = new System.Drawing.Point(4, 82);
            this.labChannel.Name = "labChannel";
            this.labChannel.Size = new System.Drawing.Size(77, 31);
            this.labChannel.TabIndex = 0;
            this.labChannel.Text = "Channel:";
            this.labChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(158, 419);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(63, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(228, 419);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(5, 419);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(63, 23);
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FormGCL_Input
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(303, 453);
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
            this.Name = "FormGCL_Input";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GCL Input Properties";
            this.Load += new System.EventHandler(this.FormGCL_Input_Load);
            this.panelTag.ResumeLayout(false);
            this.panelTag.PerformLayout();
            this.gbxOp.ResumeLayout(false);
            this.gbxOp.PerformLayout();
            this.gbxScaling.ResumeLayout(false);
            this.gbxScaling.PerformLayout();
            this.ResumeLayout(false);
        }
		//********************************************************************

        private void FormGCL_Input_Load(object sender, System.EventArgs e)
        {
            // Load runs after the constructor, so the stored values replace the index-0 defaults
            // chosen by InitializeCommon.
            RefreshConfiguration();
        }

        /// <summary>
        /// Loads the stored input (type byte, channel, operation, operator, scaling and raw value)
        /// into the controls. Any exception is shown in a message box instead of being thrown.
        /// </summary>
        private void RefreshConfiguration()
        {
            // Any exception is caught and shown at the end, so a failed load leaves the controls
            // partly filled rather than closing the dialog.
            try
            {
                // The object is read here and later changed through the same reference in
                // btnOK_Click.
                RuleDetailsClass RuleDetails = m_Rules[m_IdxRule].ruleDetails[m_IdxInput];
                // The type byte picks the combo position and the value conversion, and the channel
                // byte is selected at the end.
                byte type = m_Rules[m_IdxRule].byInputType[m_IdxInput];
                byte idxCh = m_Rules[m_IdxRule].byInputIdxCh[m_IdxInput];

                // Display tag with 1-based rule and input numbers, e.g. rule index 0 and input
                // index 2 become ".Rule1.Input3".
                txtTag.Text = m_Adam6000Type.ToString() + 
                              ".Rule" + Convert.ToString(m_IdxRule + 1) +
                              ".Input" + Convert.ToString(m_IdxInput + 1);

                // The mode is selected first on purpose. Its handler clears and refills the
                // operator, condition and channel lists and unchecks scaling, so those are set
                // only after it.
                if (m_bIsDIO == true)
                {
                    // The stored type byte is mapped to a combo position. Each table assumes the
                    // exact item order built in InitializeCommon for that mix of DI/DO channels.
                    // Unknown types fall back to index 0.
                    if (m_iDiTotal > 0 && m_iDoTotal > 0)
                    {
                        // With DI and DO present the list is NoOperation, DI, DI_Counter,
                        // DI_Frequency, DO, Timer, AuxFlag, Counter. So type 8 (DO) maps to index
                        // 4 and type 7 (Timer) to 5.
                        if (type == 0)        //select mode
                            cbxMode.SelectedIndex = 0;
                        else if (type == 1)
                            cbxMode.SelectedIndex = 1;
                        else if (type == 2)
                            cbxMode.SelectedIndex = 2;
                        else if (type == 3)
                            cbxMode.SelectedIndex = 3;
                        else if (type == 8)      //DO
                            cbxMode.SelectedIndex = 4;
                        //timer
                        else if (type == 7)
                            cbxMode.SelectedIndex = 5;
                        else if (type == 9)      //AuxFlag
                            cbxMode.SelectedIndex = 6;
                        //counter
                        else if (type == 10)
                            cbxMode.SelectedIndex = 7;
                        //Pre
                        else if (type == 6)
                            cbxMode.SelectedIndex = 8;
                        else
                            cbxMode.SelectedIndex = 0;
                    }
                    else if (m_iDiTotal > 0 && m_iDoTotal <= 0)
                    {
                        // Without DO, every item after DI_Frequency moves up by one. Timer becomes
                        // index 4 instead of 5.
                        if (type == 0)        //select mode
                            cbxMode.SelectedIndex = 0;
                        else if (type == 1)
                            cbxMode.SelectedIndex = 1;
                        else if (type == 2)
                            cbxMode.SelectedIndex = 2;
                        else if (type == 3)
                            cbxMode.SelectedIndex = 3;
                        //timer
                        else if (type == 7)
                            cbxMode.SelectedIndex = 4;
                        else if (type == 9)      //AuxFlag
                            cbxMode.SelectedIndex = 5;
                        //counter
                        else if (type == 10)
                            cbxMode.SelectedIndex = 6;
                        //Pre
                        else if (type == 6)
                            cbxMode.SelectedIndex = 7;
                        else
                            cbxMode.SelectedIndex = 0;
                    }
                    else
                    {
                        // DO-only list: NoOperation, DO, Timer, AuxFlag, Counter, so the DO type
                        // lands at index 1.
                        if (type == 0)        //select mode
                            cbxMode.SelectedIndex = 0;
                        else if (type == 8)      //DO
                            cbxMode.SelectedIndex = 1;
                        //timer
                        else if (type == 7)
                            cbxMode.SelectedIndex = 2;
                        else if (type == 9)      //AuxFlag
                            cbxMode.SelectedIndex = 3;
                        else if (type == 10)      //counter
                            cbxMode.SelectedIndex = 4;
                        //Pre
                        else if (type == 6)
                            cbxMode.SelectedIndex = 5;
                        else
                            cbxMode.SelectedIndex = 0;
                    }

                    // Digital-only modules have a single operation type, so both branches select
                    // ChannelValue.
                    if (RuleDetails.byOperationType == 1)    //select operation value
                    {
                        // Chosen after the mode so that the operator list in place is the one this
                        // mode uses.
                        cbxOpType.SelectedIndex = 0;
                    }
                    else
                    {
                        cbxOpType.SelectedIndex = 0;
                    }
                    // Boolean inputs store operator codes 4/5 (True/False). Every other input
                    // stores 1/2/3 (>=, <=, =). An unrecognised code selects the first entry.
                    if (type == (byte)GCL_InputType.DI || type == (byte)GCL_InputType.DO ||  //select post-operation type
                        type == (byte)GCL_InputType.AuxFlag)
                    {
                        // Index 0 is True and index 1 is False in the boolean condition list that
                        // the mode handler built.
                        if (RuleDetails.byPostOperationType == 4)
                            cbxPostType.SelectedIndex = 0;
                        else if (RuleDetails.byPostOperationType == 5)
                            cbxPostType.SelectedIndex = 1;
                        else
                            cbxPostType.SelectedIndex = 0;
                    }
                    else
                    {
                        // Indexes 0 to 2 are >=, <= and = in the threshold condition list.
                        if (RuleDetails.byPostOperationType == 1)
                            cbxPostType.SelectedIndex = 0;
                        else if (RuleDetails.byPostOperationType == 2)
                            cbxPostType.SelectedIndex = 1;
                        else if (RuleDetails.byPostOperationType == 3)
                            cbxPostType.SelectedIndex = 2;
                        else
                            cbxPostType.SelectedIndex = 0;
                    }

                    // Digital-only inputs never use scaling, so the range boxes and scaling are
                    // cleared.
                    txtInput_Min.Text = "";
                    // Blanked so that no stale analog range from an earlier refresh stays visible.
                    txtInput_Max.Text = "";
                    txtScale_Min.Text = "";
                    txtScale_Max.Text = "";
                    labAiRangeUnitMin.Text = "";
                    labAiRangeUnitMax.Text = "";
                    // Setting this to false when it is already false raises no event. When it was
                    // true, the handler writes "0" into both scale boxes.
                    chbxScaling.Checked = false;

                    UInt32 uiOpVal1;
                    // Digital values are stored unscaled as whole numbers, e.g. a counter
                    // threshold or a timer count.
                    uiOpVal1 = Convert.ToUInt32(RuleDetails.iScalingResult);

                    // The "0" format prints the whole number with no separators, in the form that
                    // Convert.ToUInt32 parses on save.
                    txtOpVal.Text = uiOpVal1.ToString("0");
                }
                else
                {
                    // Each block below matches one channel mix and must follow the item order in
                    // InitializeCommon. These are separate ifs, not else-ifs, so only the block
                    // matching the totals has an effect.
                    if (m_iAiTotal > 0 && m_iAoTotal > 0 && m_iDiTotal > 0 && m_iDoTotal > 0)
                    {
                        // With every group present the list is NoOperation, AI, AO, DI, DO, Timer,
                        // AuxFlag, and Counter when the family/firmware test listed it.
                        if (type == 0)        //select mode
                            cbxMode.SelectedIndex = 0;
                        else if (type == 4)
                            cbxMode.SelectedIndex = 1;
                        else if (type == 11)
                            cbxMode.SelectedIndex = 2;
                        else if (type == 1)
                            cbxMode.SelectedIndex = 3;
                        else if (type == 8)      //DO
                            cbxMode.SelectedIndex = 4;
                        else if (type == 7)      //timer
                            cbxMode.SelectedIndex = 5;
                        else if (type == 9)      //AuxFlag
                            cbxMode.SelectedIndex = 6;
                        else if (type == 10)      //counter
                            cbxMode.SelectedIndex = 7;
                        else if (type == 6)      //Pre
                        {
                            // On ADAM-6000 the previous-rule type shares its index with Counter in
                            // this table. Other families get the next position.
                            if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_6000))
                                cbxMode.SelectedIndex = 7;
                            else
                                cbxMode.SelectedIndex = 8;
                        }
                        else
                            cbxMode.SelectedIndex = 0;
                    }
                    // AI-plus-DO list: NoOperation, AI, DO, Timer, AuxFlag, Counter. For example,
                    // type 8 maps to index 2.
                    if (m_iAiTotal > 0 && m_iAoTotal <= 0 && m_iDiTotal <= 0 && m_iDoTotal > 0)
                    {
                        if (type == 0)        //select mode
                            cbxMode.SelectedIndex = 0;
                        else if (type == 4)
                            cbxMode.SelectedIndex = 1;
                        else if (type == 8)      //DO
                            cbxMode.SelectedIndex = 2;
                        else if (type == 7)      //timer
                            cbxMode.SelectedIndex = 3;
                        else if (type == 9)      //AuxFlag
                            cbxMode.SelectedIndex = 4;
                        else if (type == 10)      //counter
                            cbxMode.SelectedIndex = 5;
                        else if (type == 6)      //Pre
                        {
                            // Same shared-index rule for ADAM-6000 as in the full table, here at
                            // position 5.
                            if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_6000))
                                cbxMode.SelectedIndex = 5;
                            else
                                cbxMode.SelectedIndex = 6;
                        }
                        else
                            cbxMode.SelectedIndex = 0;
                    }
                    // This mix is what the 500-family constructor always produces, because its
                    // other totals are forced to zero.
                    if (m_iAiTotal > 0 && m_iAoTotal <= 0 && m_iDiTotal <= 0 && m_iDoTotal <= 0)
                    {
                        if (type == 0)        //select mode
                            cbxMode.SelectedIndex = 0;
                        else if (type == 4)
                            cbxMode.SelectedIndex = 1;
                        else if (type == 7)      //timer
                            cbxMode.SelectedIndex = 2;
                        else if (type == 9)      //AuxFlag
                            cbxMode.SelectedIndex = 3;
                        else if (type == 10)      //counter
                            cbxMode.SelectedIndex = 4;
                        else if (type == 6)      //Pre
                        {
                            // AI-only list, so the previous-rule type sits at index 4 on ADAM-6000
                            // and at 5 elsewhere.
                            if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_6000))
                                cbxMode.SelectedIndex = 4;
                            else
                                cbxMode.SelectedIndex = 5;
                        }
                        else
                            cbxMode.SelectedIndex = 0;
                    }
                    // AO-plus-DI list: NoOperation, AO, DI, Timer, AuxFlag, Counter. Type 11 (AO)
                    // maps to index 1.
                    if (m_iAiTotal <= 0 && m_iAoTotal > 0 && m_iDiTotal > 0 && m_iDoTotal <= 0)
                    {
                        if (type == 0)        //select mode
                            cbxMode.SelectedIndex = 0;
                        else if (type == 11)
                            cbxMode.SelectedIndex = 1;
                        else if (type == 1)
                            cbxMode.SelectedIndex = 2;
                        else if (type == 7)      //timer
                            cbxMode.SelectedIndex = 3;
                        else if (type == 9)      //AuxFlag
                            cbxMode.SelectedIndex = 4;
                        else if (type == 10)      //counter
                            cbxMode.SelectedIndex = 5;
                        else if (type == 6)      //Pre
                        {
                            if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_6000))
                                cbxMode.SelectedIndex = 5;
                            else
                                cbxMode.SelectedIndex = 6;
                        }
                        else
                            cbxMode.SelectedIndex = 0;
                    }

                    // Selecting Deviation here fires the operator handler, which unchecks scaling
                    // and locks the condition to its first entry.
                    if (RuleDetails.byOperationType == 1)    //select operation value
                    {
                        cbxOpType.SelectedIndex = 0;
                    }
                    else if (RuleDetails.byOperationType == 2)
                    {
                        // Index 1 exists only when the mode handler has just listed both operator
                        // types for AI/AO.
                        cbxOpType.SelectedIndex = 1;
                    }
                    else
                    {
                        cbxOpType.SelectedIndex = 0;
                    }

                    // Same rule for boolean versus threshold condition codes as in the digital
                    // branch.
                    if (type == (byte)GCL_InputType.DI || type == (byte)GCL_InputType.DO ||  //select post-operation type
                        type == (byte)GCL_InputType.AuxFlag)
                    {
                        if (RuleDetails.byPostOperationType == 4)
                            cbxPostType.SelectedIndex = 0;
                        else if (RuleDetails.byPostOperationType == 5)
                            cbxPostType.SelectedIndex = 1;
                        else
                            cbxPostType.SelectedIndex = 0;
                    }
                    else
                    {
                        if (RuleDetails.byPostOperationType == 1)
                            cbxPostType.SelectedIndex = 0;
                        else if (RuleDetails.byPostOperationType == 2)
                            cbxPostType.SelectedIndex = 1;
                        else if (RuleDetails.byPostOperationType == 3)
                            cbxPostType.SelectedIndex = 2;
                        else
                            cbxPostType.SelectedIndex = 0;
                    }

                    // The defaults 0..1 only apply when the type is neither AI nor AO. In that
                    // case the raw value converts to a fraction of one.
                    float fMaximun = 1;
                    // These defaults stay in place unless an AI or AO lookup below overwrites
                    // them.
                    float fMinimun = 0;
                    
                    // The lookup used depends on family and firmware, in the same pattern as
                    // cbxChannel_SelectedIndexChanged.
                    if (type == 4)  //AI
                    {                                        
                        if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_6000))
                        {
                            // From firmware 5 the range code is looked up on its own. Older
                            // firmware needs the module type and only the low byte of the code.
                            if (m_AdamObject.FwVer[1] >= m_NewAdam6000FwVer)
                            {
                                // Note the output order: maximum first, then minimum.
                                AnalogInput.GetRangeHighLow(m_usAiRange[idxCh], out fMaximun, out fMinimun);

                                labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                                labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                            }
                            else
                            {
                                // The cast keeps only the low byte of the range code, which the
                                // older lookup expects together with the module type.
                                AnalogInput.GetRangeHighLow(m_Adam6000Type, (byte)m_usAiRange[idxCh], out fMaximun, out fMinimun);

                                labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_Adam6000Type, (byte)m_usAiRange[idxCh]);
                                labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_Adam6000Type, (byte)m_usAiRange[idxCh]);
                            }
                        }
                        else if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_4000))
                        {
                            // ADAM-4000 always uses the type-free lookup, whatever its firmware.
                            AnalogInput.GetRangeHighLow(m_usAiRange[idxCh], out fMaximun, out fMinimun);

                            labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                            labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                        }
                        else
                        {
                            AnalogInput.GetRangeHighLow(m_usAiRange[idxCh], out fMaximun, out fMinimun);

                            labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                            labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                        }

                        // These two boxes become n1 and m1 when CheckInputParameters validates an
                        // unscaled threshold.
                        txtInput_Min.Text = fMinimun.ToString();
                        txtInput_Max.Text = fMaximun.ToString();
                    }
                    else if (type == 11)  //AO
                    {
                        // AO ranges on G4P and on newer ADAM-6000 firmware come from the
                        // AnalogOutput table. Other devices use the AnalogInput lookup with the
                        // module type.
                        if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.G4P))
                        {
                            AnalogOutput.GetRangeHighLow(m_usAoRange[idxCh], out fMaximun, out fMinimun);

                            // Unit names for AO codes are still read through
                            // AnalogInput.GetUnitName.
                            labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_usAoRange[idxCh]);
                            labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_usAoRange[idxCh]);
                        }
                        else if ((m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_6000)) && (m_AdamObject.FwVer[1] >= m_NewAdam6000FwVer))
                        {
                            AnalogOutput.GetRangeHighLow(m_usAoRange[idxCh], out fMaximun, out fMinimun);

                            labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_usAoRange[idxCh]);
                            labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_usAoRange[idxCh]);
                        }
                        else
                        {
                            AnalogInput.GetRangeHighLow(m_Adam6000Type, (byte)m_usAoRange[idxCh], out fMaximun, out fMinimun);

                            labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_Adam6000Type, (byte)m_usAoRange[idxCh]);
                            labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_Adam6000Type, (byte)m_usAoRange[idxCh]);
                        }

                        // Filled the same way as the AI case so that validation sees the output's
                        // range.
                        txtInput_Min.Text = fMinimun.ToString();
                        txtInput_Max.Text = fMaximun.ToString();
                    }
                    else
                    {
                        // Placeholder for inputs without an analog range. CheckInputParameters
                        // only parses these boxes for AI/AO, so the text is never converted.
                        txtInput_Min.Text = "*****";
                        // Same placeholder as cbxChannel_SelectedIndexChanged writes for
                        // non-analog modes.
                        txtInput_Max.Text = "*****";
                        labAiRangeUnitMin.Text = "";
                        labAiRangeUnitMax.Text = "";
                    }

                    // The scale boxes are filled after the mode and operator were selected,
                    // because those handlers may uncheck scaling and overwrite both boxes with
                    // "0".
                    float fScaleMin = RuleDetails.Get_ScalingsF(0);
                    // Shown with the current culture's decimal mark, which Convert.ToSingle reads
                    // back the same way on save.
                    txtScale_Min.Text = fScaleMin.ToString();
                    float fScaleMax = RuleDetails.Get_ScalingsF(1);
                    txtScale_Max.Text = fScaleMax.ToString();

                    // Both scaling limits at zero means scaling is off. Unchecking the box writes
                    // zeros, which keeps this test consistent.
                    if (fScaleMin == 0 && fScaleMax == 0)
                        chbxScaling.Checked = false;
                    else
                        chbxScaling.Checked = true;

                    // A starting value only. Each branch below either replaces it with the range
                    // conversion or prints the integer form instead.
                    float fOpVal1 = Convert.ToSingle(RuleDetails.iScalingResult);
                    // Both conversions start from the same stored integer. Which one is shown
                    // depends on the mode and the operator type.
                    UInt32 uiOpVal1 = Convert.ToUInt32(RuleDetails.iScalingResult);

                    // Only AI and AO values are stored as raw counts with a deviation alternative.
                    if (type == (byte)GCL_InputType.AI ||
                        type == (byte)GCL_InputType.AO)
                    {
                        // A deviation is stored as a whole percent (0..100) and shown unchanged.
                        if (RuleDetails.byOperationType == 2)
                            txtOpVal.Text = uiOpVal1.ToString("0");
                        else
                        {
                            // Raw values span 0..65535 over the range. For example, on a 4..20 mA
                            // range, raw 32768 becomes 4 + 32768*16/65535 ≈ 12.00. With scaling
                            // on, the same proportion is applied to n2..m2 instead.
                            if (chbxScaling.Checked == false)
                                fOpVal1 = fMinimun + Convert.ToSingle(Convert.ToSingle(RuleDetails.iScalingResult) * (fMaximun - fMinimun) / 65535);
                            else
                                fOpVal1 = fScaleMin + Convert.ToSingle(Convert.ToSingle(RuleDetails.iScalingResult) * (fScaleMax - fScaleMin) / 65535);

                            // Two decimals, so a value converted back on save may differ slightly
                            // from the original raw count.
                            txtOpVal.Text = fOpVal1.ToString("0.00");
                        }
                    }
                    else if (type == (byte)GCL_InputType.Timer &&
                        RuleDetails.byOperationType == (byte)GCL_InputOperType.ChannelValue)
                    {
                        // Timer thresholds are shown as the raw count in 0.01 s steps, with no
                        // range conversion.
                        txtOpVal.Text = uiOpVal1.ToString("0");
                    }
                    else if (type == (byte)GCL_InputType.Counter &&
                        RuleDetails.byOperationType == (byte)GCL_InputOperType.ChannelValue)
                    {
                        // Counter thresholds are plain counts, shown unchanged.
                        txtOpVal.Text = uiOpVal1.ToString("0");
                    }
                    else
                    {
                        // For other types the default 0..1 range applies. For example, raw 65535
                        // shows as 1.00 and raw 0 as 0.00.
                        if (chbxScaling.Checked == false)
                            fOpVal1 = fMinimun + Convert.ToSingle(Convert.ToSingle(RuleDetails.iScalingResult) * (fMaximun - fMinimun) / 65535);
                        else
                            fOpVal1 = fScaleMin + Convert.ToSingle(Convert.ToSingle(RuleDetails.iScalingResult) * (fScaleMax - fScaleMin) / 65535);

                        txtOpVal.Text = fOpVal1.ToString("0.00");
                    }
               
                }

                // Guards against a stored channel beyond the list, then selects it. Any exception
                // thrown by the assignment is caught below and shown.
                if (cbxChannel.Items.Count < idxCh)
                {
                    // The stored channel byte is compared with the list that the mode selection
                    // has just rebuilt.
                    MessageBox.Show("Invalid project information. (InputIdxCh)", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                    // Returning here leaves the channel at the index the mode handler chose.
                    return;
                }
                // Selecting the channel fires cbxChannel_SelectedIndexChanged when the index
                // changes, which reloads the range boxes for that channel.
                cbxChannel.SelectedIndex = idxCh;
            }
            catch (Exception Ex)
            {
                // Exceptions from bad indexes, format conversions or range lookups all end up in
                // this one message box.
                MessageBox.Show(Ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Validates the form and may sync deviation values with other inputs. Returns -1 to abort
        /// saving, 1 when this input adopted another input's deviation, and 0 otherwise. Parsing
        /// uses the current culture, and bad text throws to the caller's catch.
        /// </summary>
        private int CheckInputParameters()
        {
            // NoOperation skips every check and falls through to return 0, so it saves with
            // whatever the other controls hold.
            if ((GCL_InputType)cbxMode.SelectedItem != GCL_InputType.NoOperation)
            {
                // Only AI and AO have range or scaling checks. Other modes go straight to the
                // deviation and count checks further down.
                if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO)
                {
                    // With scaling on, the scaled limits from the boxes take the place of the
                    // channel range.
                    if (chbxScaling.Checked)
                    {
                        //check scaling parameters
                        if (txtScale_Min.Text.Length == 0 || txtScale_Max.Text.Length == 0)
                        {
                            MessageBox.Show("Please inter the scaling value(n2,m2)!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return -1;
                        }
                        // Non-numeric text throws here. The exception reaches the catch in
                        // btnOK_Click, which shows it.
                        float n2 = Convert.ToSingle(txtScale_Min.Text);
                        float m2 = Convert.ToSingle(txtScale_Max.Text);
                        // m2 must be strictly greater than n2. Equal limits would make the divisor
                        // zero when the value is converted to raw counts in btnOK_Click.
                        if (m2 <= n2)
                        {
                            MessageBox.Show("The scaling value m2 must be bigger than n2!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return -1;
                        }
                        // With scaling, the threshold is entered in scaled units, so it must lie
                        // within n2..m2.
                        double dOpVal = Convert.ToDouble(txtOpVal.Text);
                        // For example, with n2 = 0 and m2 = 100, a value of 150 is rejected and
                        // 100 is accepted, since both limits are inclusive.
                        if (dOpVal < n2 || dOpVal > m2)
                        {
                            MessageBox.Show("The operation value must be between " + n2.ToString() + "~" + m2.ToString() + "!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return -1;
                        }
                    }
                    else
                    {
                        //check scaling parameters
                        bool bDeviation = false;
                        // This repeats the AI/AO test on the mode's text, which for these enum
                        // items is the name "AI" or "AO".
                        if (m_bIsDIO == false)
                        {
                            if (cbxMode.Text == "AI" ||
                                cbxMode.Text == "AO")
                            {
                                // Index 1 is Deviation. Only in that case does the percent check
                                // replace the range check.
                                if (cbxOpType.SelectedIndex == 1)
                                {
                                    bDeviation = true;

                                    // A deviation must be a whole percent because it is saved with
                                    // Convert.ToUInt32. Both separators are rejected so that
                                    // neither culture's decimal mark slips through.
                                    if (txtOpVal.Text.IndexOf(".") != -1 || txtOpVal.Text.IndexOf(",") != -1)
                                    {
                                        MessageBox.Show("Please enter an integer value!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        return -1;
                                    }

                                    // For example, 25 passes and 150 is rejected. A leading minus
                                    // sign is allowed by the key filter and is caught here.
                                    double dOpVal1 = Convert.ToDouble(txtOpVal.Text);
                                    if (dOpVal1 < 0 || dOpVal1 > 100)
                                    {
                                        MessageBox.Show("The operation value must be between 0~100!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        return -1;
                                    }
                                }
                            }
                        }
                        // A deviation value has already been checked as a percent, so the channel
                        // range does not apply to it.
                        if (bDeviation == false)
                        {
                            // Without scaling, the threshold is in the channel's own units and
                            // must lie within the range shown in the input boxes.
                            float n1 = Convert.ToSingle(txtInput_Min.Text);
                            float m1 = Convert.ToSingle(txtInput_Max.Text);
                            if (m1 <= n1)
                            {
                                MessageBox.Show("The scaling value m1 must be bigger than n1!", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return -1;
                            }
                            // For example, on a 4..20 range, 3.5 is rejected while 4 and 20 are
                            // accepted.
                            float fOpVal = Convert.ToSingle(txtOpVal.Text);
                            if (fOpVal < n1 || fOpVal > m1)
                            {
                                MessageBox.Show("The operation value must be between " + n1.ToString() + "~" + m1.ToString() + "!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return -1;
                            }
                        }
                    }
                }

                // A deviation threshold on an AI/AO channel must be the same for every input that
                // watches that channel. The user is asked once, and that answer applies to every
                // later match.
                if (m_bIsDIO == false)
                {
                    // This runs whether scaling is on or off, but a deviation always has scaling
                    // unchecked by the operator handler.
                    if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI ||
                        (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO)
                    {
                        if (cbxOpType.SelectedIndex == 1)
                        {
                            // Once set to 1 or 2, the answer holds for the rest of the loops, so
                            // only the first match triggers the dialog.
                            int iFollow = 0;    //0:not asked, 1:follow, 2:be followed
                            // The loops assume 16 rules of 3 inputs each in m_Rules.
                            for (int rule = 0; rule < 16; rule++)
                            {
                                for (int input = 0; input < 3; input++)
                                {
                                    // Skips the input being edited, which may still hold the old
                                    // settings in the array.
                                    if (rule != m_IdxRule || input != m_IdxInput)
                                    {
                                        // A match needs the same input type, a stored deviation
                                        // operation, and the same channel index as the current
                                        // selection.
                                        if (((GCL_InputType)m_Rules[rule].byInputType[input] == (GCL_InputType)cbxMode.SelectedItem) &&
                                            m_Rules[rule].ruleDetails[input].byOperationType == (byte)GCL_InputOperType.DeviationValue &&
                                            m_Rules[rule].byInputIdxCh[input] == (byte)cbxChannel.SelectedIndex)
                                        {
                                            if (iFollow == 0)
                                            {
                                                // Cancel here aborts the save, and nothing has been
                                                // written to the array yet at this point.
                                                DialogResult result = MessageBox.Show("Tag(Rule" + Convert.ToString(rule + 1) +
                                                    ".Input" + Convert.ToString(input + 1) + ") has the same deviation setting as this tag. "
                                                    + "Do you want to follow(Y) the operation value or be followed(N)?",
                                                    "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1);

                                                // Yes sets follow mode and No sets be-followed mode.
                                                // Any other answer leaves the method with -1.
                                                if (result == System.Windows.Forms.DialogResult.Yes)
                                                    iFollow = 1;
                                                else if (result == System.Windows.Forms.DialogResult.No)
                                                    iFollow = 2;
                                                else
                                                    return -1;
                                            }

                                            // Yes: copy the other input's value and stop
                                            // searching. Returning 1 (not -1) lets the save
                                            // continue with the adopted value.
                                            if (iFollow == 1)
                                            {
                                                // Copies the other input's stored integer percent.
                                                // btnOK_Click then saves it through its deviation
                                                // branch.
                                                txtOpVal.Text = m_Rules[rule].ruleDetails[input].iScalingResult.ToString();
                                                return 1;
                                            }
                                            // No: push this value into every matching input. Those
                                            // writes hit the shared array at once, even if a later
                                            // check or the save itself fails.
                                            if (iFollow == 2)
                                                m_Rules[rule].ruleDetails[input].iScalingResult = Convert.ToUInt32(txtOpVal.Text);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Timer values are whole 0.01 s counts. The range check is done as a double so
                // values above UInt32.MaxValue can be detected before conversion.
                if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer)
                {
                    // A fraction such as 1.5 passes this check, and it fails only at the later
                    // integer conversion in btnOK_Click.
                    double dOpVal = Convert.ToDouble(txtOpVal.Text);
                    // The upper bound is UInt32.MaxValue, the largest value iScalingResult can
                    // hold.
                    if (dOpVal < 0 || dOpVal > 4294967295)
                    {
                        MessageBox.Show("The operation value must be between 0~4294967295!",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return -1;
                    }
                }

                // DI_Frequency is only listed on digital-only modules, so the m_bIsDIO test
                // matches the mode list.
                if (m_bIsDIO == true && (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Frequency)
                {
                    double dOpVal = Convert.ToDouble(txtOpVal.Text);
                    // Frequency is in 0.1 Hz units, so the lower bound 10 means 1 Hz. The box is
                    // reset to the maximum before the error is shown.
                    if (dOpVal < 10 || dOpVal > 4294967295) 
                    {
                        txtOpVal.Text = "4294967295";

                        MessageBox.Show("The operation value must be between 10~4294967295!" +
                            "\nThe frequency is between 1Hz ~ 6553.5Hz",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return -1;
                    }

                    // Declining this confirmation cancels the save.
                    if (MessageBox.Show("When GCL is running, the minium frequency specification will be set to 1Hz.","Confirm", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                        DialogResult.No)
                        return -1;
                }

                // Counter thresholds on either layout, and DI_Counter on digital-only modules,
                // share the same 0..UInt32.MaxValue limit.
                if ((m_bIsDIO == true && (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Counter) ||
                    (m_bIsDIO == true && (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter) ||
                    (m_bIsDIO == false && (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter))
                {
                    double dOpVal = Convert.ToDouble(txtOpVal.Text);
                    if (dOpVal < 0 || dOpVal > 4294967295)
                    {
                        // As with frequency, the box is filled with the maximum before the error
                        // is shown, so the user's entry is replaced.
                        txtOpVal.Text = "4294967295";

                        MessageBox.Show("The operation value must be between 0~4294967295!",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return -1;
                    }
                }
            }
        
            // Also reached when every check passed for non-AI/AO modes with no range check of
            // their own.
            return 0;
        }

        //********以下幾行說明按下“確認按鈕”時的動作*****************************************
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Every conversion below can throw on bad text. The catch shows the message and keeps
            // the dialog open.
            try
            {
                // A return value of 1 (deviation adopted) still proceeds to save.
                if (CheckInputParameters() == -1)
                    return;

                // A negative index means no item is selected. It is tested after validation, so
                // validation messages come first.
                if (cbxChannel.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select channel index.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Changes go through this reference, so they land in the shared array directly.
                RuleDetailsClass RuleDetails = m_Rules[m_IdxRule].ruleDetails[m_IdxInput];
                // The channel is stored as a byte, so channel numbers must stay below 256.
                byte iChIdx = (byte)cbxChannel.SelectedIndex;
                // The channel is written before the mode branches, so an exception later leaves
                // this input with the new channel but older other fields.
                m_Rules[m_IdxRule].byInputIdxCh[m_IdxInput] = iChIdx;

                if (m_bIsDIO == true)
                {
                    // The selected enum item is stored as its byte value, the same byte
                    // RefreshConfiguration maps back to a combo index.
                    GCL_InputType InputMode = (GCL_InputType)cbxMode.SelectedItem;

                    // A previous-rule-result input takes over the previous rule. That rule's
                    // condition is set to "no such condition" and its three outputs to no
                    // operation. This needs m_IdxRule >= 1.
                    if (InputMode == GCL_InputType.PreRuleResult)
                    {
                        // Taking over the previous rule also changes that rule in the shared
                        // array, not only the input being edited.
                        m_Rules[m_IdxRule - 1].byConditionType = 5; //0:Don't care, 1:True, 2:False, 3:True->False, 4:False->True, 5:No such condition
                        for (int i = 0; i < 3; i++)
                            m_Rules[m_IdxRule - 1].byOutputType[i] = 0;//0:No operation,1:Set 1,2:Set 0,3:Pulse,4:Toggle.
                    }

                    // The type byte is written right after the previous-rule handling and before
                    // the operator fields.
                    m_Rules[m_IdxRule].byInputType[m_IdxInput] = (byte)InputMode;

                    // Both branches store ChannelValue, since digital-only modules offer only that
                    // operator.
                    if (cbxOpType.SelectedIndex == 0)
                        RuleDetails.byOperationType = (byte)GCL_InputOperType.ChannelValue;
                    else
                        RuleDetails.byOperationType = (byte)GCL_InputOperType.ChannelValue;

                    // Boolean inputs store the True/False codes. Every other mode stores a
                    // comparison operator.
                    if (InputMode == GCL_InputType.DI ||
                        InputMode == GCL_InputType.DO ||
                        InputMode == GCL_InputType.AuxFlag)
                    {
                        if (cbxPostType.SelectedIndex == 0)
                            RuleDetails.byPostOperationType = (byte)(GCL_PostOperType.True);
                        else if (cbxPostType.SelectedIndex == 1)
                            RuleDetails.byPostOperationType = (byte)(GCL_PostOperType.False);
                        else
                            RuleDetails.byOperationType = (byte)(GCL_PostOperType.True);
                    }
                    else
                    {
                        // Comparison codes follow the list order >=, <=, =, matching the indexes
                        // that RefreshConfiguration reads back.
                        if (cbxPostType.SelectedIndex == 0)
                            RuleDetails.byPostOperationType = (byte)GCL_PostOperType.OperatorGE;
                        else if (cbxPostType.SelectedIndex == 1)
                            RuleDetails.byPostOperationType = (byte)GCL_PostOperType.OperatorLE;
                        else if (cbxPostType.SelectedIndex == 2)
                            RuleDetails.byPostOperationType = (byte)GCL_PostOperType.OperatorEQ;
                        else
                            RuleDetails.byOperationType = (byte)GCL_InputOperType.ChannelValue;
                    }

                    // Digital-only inputs never keep scaling limits.
                    RuleDetails.iScalings[0] = 0;
                    // Setting the raw limits to zero matches the both-zero test that
                    // RefreshConfiguration uses for scaling off.
                    RuleDetails.iScalings[1] = 0;

                    // Stored as an unsigned whole number, so a fraction or a negative entry throws
                    // and the catch below reports it.
                    UInt32 iOper1 = Convert.ToUInt32(txtOpVal.Text);
                    // For example, "100" stores 100. "-1" or "1.5" throws, and nothing further is
                    // written.
                    RuleDetails.iScalingResult = Convert.ToUInt32(iOper1);
                }
                else
                {
                    // The analog layout repeats the same writes and adds range lookup, scaling and
                    // raw conversion.
                    GCL_InputType InputMode = (GCL_InputType)cbxMode.SelectedItem;

                    if (InputMode == GCL_InputType.PreRuleResult)
                    {
                        m_Rules[m_IdxRule - 1].byConditionType = 5; //0:Don't care, 1:True, 2:False, 3:True->False, 4:False->True, 5:No such condition
                        for (int i = 0; i < 3; i++)
                            m_Rules[m_IdxRule - 1].byOutputType[i] = 0;//0:No operation,1:Set 1,2:Set 0,3:Pulse,4:Toggle.
                    }

                    // Written before the operator type, so a later conversion failure still leaves
                    // the new mode stored.
                    m_Rules[m_IdxRule].byInputType[m_IdxInput] = (byte)InputMode;
                    // Index 1 maps to DeviationValue. That is the stored code the deviation search
                    // in CheckInputParameters matches.
                    if (cbxOpType.SelectedIndex == 0)
                        RuleDetails.byOperationType = (byte)GCL_InputOperType.ChannelValue;
                    else if (cbxOpType.SelectedIndex == 1)
                        RuleDetails.byOperationType = (byte)GCL_InputOperType.DeviationValue;
                    else
                        RuleDetails.byOperationType = (byte)GCL_InputOperType.ChannelValue;

                    // Same boolean-versus-comparison split as in the digital-only branch.
                    if (InputMode == GCL_InputType.DI ||
                        InputMode == GCL_InputType.DO ||
                        InputMode == GCL_InputType.AuxFlag)
                    {
                        if (cbxPostType.SelectedIndex == 0)
                            RuleDetails.byPostOperationType = (byte)(GCL_PostOperType.True);
                        else if (cbxPostType.SelectedIndex == 1)
                            RuleDetails.byPostOperationType = (byte)(GCL_PostOperType.False);
                        else
                            RuleDetails.byOperationType = (byte)(GCL_PostOperType.True);
                    }
                    else
                    {
                        if (cbxPostType.SelectedIndex == 0)
                            RuleDetails.byPostOperationType = (byte)GCL_PostOperType.OperatorGE;
                        else if (cbxPostType.SelectedIndex == 1)
                            RuleDetails.byPostOperationType = (byte)GCL_PostOperType.OperatorLE;
                        else if (cbxPostType.SelectedIndex == 2)
                            RuleDetails.byPostOperationType = (byte)GCL_PostOperType.OperatorEQ;
                        else
                            RuleDetails.byOperationType = (byte)GCL_InputOperType.ChannelValue;
                    }

                // The defaults 0..1 are only used for inputs that are neither AI nor AO.
                float fInputUpperLimit = 1;
                float fInputLowerLimit = 0;
                    // The range fetched here is used only when scaling is off, by the raw
                    // conversion at the end.
                    if (InputMode == GCL_InputType.AI)
                    {
                        if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_6000))
                        {
                            if (m_AdamObject.FwVer[1] >= m_NewAdam6000FwVer)
                                AnalogInput.GetRangeHighLow(m_usAiRange[iChIdx], out fInputUpperLimit, out fInputLowerLimit);
                            else
                                AnalogInput.GetRangeHighLow(m_Adam6000Type, (byte)m_usAiRange[iChIdx], out fInputUpperLimit, out fInputLowerLimit);
                        }
                        else if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_4000))
                        {
                            AnalogInput.GetRangeHighLow(m_usAiRange[iChIdx], out fInputUpperLimit, out fInputLowerLimit);
                        }
                        else
                        {
                            AnalogInput.GetRangeHighLow(m_usAiRange[iChIdx], out fInputUpperLimit, out fInputLowerLimit);
                        }

                        // Scaling limits are saved as floats. Both are "0" when the box is
                        // unchecked, which RefreshConfiguration reads back as scaling off.
                        RuleDetails.Set_ScalingsF(0, Convert.ToSingle(txtScale_Min.Text));
                        // Both limits are saved even when scaling is unchecked. In that case the
                        // boxes hold "0", so zeros are stored.
                        RuleDetails.Set_ScalingsF(1, Convert.ToSingle(txtScale_Max.Text));
                    }
                    else if (InputMode == GCL_InputType.AO)
                    {
                        // The AO range is chosen by device ID first and by firmware after that, so
                        // it has to match what the channel handler showed.
                        if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.G4P))
                        {
                            AnalogOutput.GetRangeHighLow(m_usAoRange[iChIdx], out fInputUpperLimit, out fInputLowerLimit);
                        }
                        else if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_4000))
                        {
                            AnalogInput.GetRangeHighLow(m_Adam6000Type, (byte)m_usAoRange[iChIdx], out fInputUpperLimit, out fInputLowerLimit);
                        }
                        else if (m_AdamObject.FwVer[1] >= m_NewAdam6000FwVer)
                        {
                            AnalogOutput.GetRangeHighLow(m_usAoRange[iChIdx], out fInputUpperLimit, out fInputLowerLimit);
                        }
                        else
                        {
                            AnalogInput.GetRangeHighLow(m_Adam6000Type, (byte)m_usAoRange[iChIdx], out fInputUpperLimit, out fInputLowerLimit);
                        }

                        RuleDetails.Set_ScalingsF(0, Convert.ToSingle(txtScale_Min.Text));
                        RuleDetails.Set_ScalingsF(1, Convert.ToSingle(txtScale_Max.Text));
                    }
                    else
                    {
                        // Non-analog inputs always have their scaling cleared, whatever the boxes
                        // show.
                        RuleDetails.Set_ScalingsF(0, 0);
                        RuleDetails.Set_ScalingsF(1, 0);
                    }

                    // The deviation percent is saved as an integer, unlike channel values, which
                    // are converted to raw counts.
                    if ((cbxMode.Text == "AI" ||
                                cbxMode.Text == "AO")
                        && cbxOpType.SelectedIndex == 1)
                    {
                        // A deviation is saved as the whole percent, with no conversion to raw
                        // counts.
                        UInt32 iOper1 = Convert.ToUInt32(txtOpVal.Text);
                        RuleDetails.iScalingResult = Convert.ToUInt32(iOper1);
                    }
                    else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer ||
                        (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)
                    {
                        // Timer and Counter values are stored as whole counts. A fraction throws
                        // and the outer catch reports it.
                        UInt32 iOper1 = Convert.ToUInt32(txtOpVal.Text);
                        RuleDetails.iScalingResult = Convert.ToUInt32(iOper1);
                    }
                    else
                    {
                        // Converts the threshold to raw counts over the range. For example, 12 on
                        // 4..20 mA gives 65535*8/16 = 32767.5, which Convert.ToUInt32 rounds to
                        // 32768.
                        float fOper1 = Convert.ToSingle(txtOpVal.Text);
                        // This inner catch keeps a failed raw conversion from reaching the outer
                        // catch, so the dialog still closes with OK.
                        try
                        {
                            // With scaling on, the span comes from the scale boxes. For example,
                            // 50 on 0..100 gives 65535 * 50 / 100 = 32767.5, stored as 32768.
                            if (chbxScaling.Checked == false)
                                RuleDetails.iScalingResult = Convert.ToUInt32(65535 * (fOper1 - fInputLowerLimit) / (fInputUpperLimit - fInputLowerLimit));
                            else
                                RuleDetails.iScalingResult = Convert.ToUInt32(65535 * (fOper1 - Convert.ToSingle(txtScale_Min.Text)) /
                                    (Convert.ToSingle(txtScale_Max.Text) - Convert.ToSingle(txtScale_Min.Text)));
                        }
                        catch
                        {
                            // A negative or too large result, or a division by a zero span, stores
                            // raw 0 instead of aborting the save.
                            RuleDetails.iScalingResult = 0;
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                // The return keeps the dialog open, so the user can correct the value and press OK
                // again.
                MessageBox.Show(Ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // The rule array is already updated in place, so closing with OK is all that is left
            // to do.
            DialogResult = DialogResult.OK;    //Just quit. Channel values already updated.
            // The caller reads DialogResult to tell OK from Cancel, because the array was changed
            // either way.
            Close();
        }

        /// <summary>
        /// Turning scaling off zeroes both limits. That zero pair is the stored marker for "no
        /// scaling".
        /// </summary>
        private void chbxScaling_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking only enables the group and keeps whatever limits the boxes already hold.
            if (this.chbxScaling.Checked)
                gbxScaling.Enabled = true;
            else
            {
                gbxScaling.Enabled = false;
                // "0" parses as zero on save, so both limits are stored as zeros when scaling is
                // off.
                txtScale_Min.Text = "0";
                txtScale_Max.Text = "0";
            }
        }

        /// <summary>
        /// Rebuilds the operator list, channel list and units for the chosen mode. Every list is
        /// cleared before it is refilled, so repeated selections do not duplicate items.
        /// </summary>
        private void cbxMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The controls are reset to a common state first, and the branches below enable only
            // what the chosen mode uses.
            gbxOp.Enabled = true;
            labUnit.Visible = false;
            // Each mode change starts with scaling off. For AI/AO the user must tick it again.
            chbxScaling.Checked = false;
            // Only the AI/AO branch turns the operator list back on.
            cbxOpType.Enabled = false;
            cbxPostType.Enabled = true;

            // Digital-only modes get their own condition lists and channel numbering, including
            // appended counter channels.
            if (m_bIsDIO == true)
            {
                if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DO ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
                {
                    // Setting index 0 afterwards fires cbxPostType_SelectedIndexChanged, which
                    // locks the value to "0" for these boolean modes.
                    cbxPostType.Items.Clear();       //reset operator type
                    cbxPostType.Items.Add("True");
                    cbxPostType.Items.Add("False");
                    cbxPostType.SelectedIndex = 0;

                    cbxChannel.Enabled = true;
                }
                else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Counter ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)
                {
                    // DI_Counter and Counter compare a count, so they get the full comparison
                    // list.
                    cbxPostType.Items.Clear();       //reset operator type
                    cbxPostType.Items.Add(">=");
                    cbxPostType.Items.Add("<=");
                    cbxPostType.Items.Add("=");
                    cbxPostType.SelectedIndex = 0;

                    cbxChannel.Enabled = true;
                }
                else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Frequency)
                {
                    // Frequency uses the same comparisons, and its value is entered in 0.1 Hz
                    // steps.
                    cbxPostType.Items.Clear();       //reset operator type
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
                    // Timers only offer >=. RefreshConfiguration therefore maps any stored
                    // comparison to index 0 for them.
                    cbxPostType.Items.Clear();       //reset operator type
                    cbxPostType.Items.Add(">=");
                    cbxPostType.SelectedIndex = 0;
                    
                    cbxChannel.Enabled = true;
                    
                    labUnit.Visible = true;
                    labUnit.Text = "(0.01 s)";

                    // The timer counts in 0.01 s, so the default 100 is 1 second.
                    txtOpVal.Text = "100";
                }
                else  // No Operation
                {
                    // NoOperation disables the whole operation group, but the stored fields are
                    // still written on save.
                    cbxChannel.Enabled = false;
                    gbxOp.Enabled = false;

                    // Resets the selections so that a saved NoOperation input gets the first
                    // operator and condition codes.
                    cbxOpType.SelectedIndex = 0;
                    cbxPostType.SelectedIndex = 0;

                    chbxScaling.Enabled = false;
                    gbxScaling.Enabled = false;
                }
                // For Timer and AuxFlag the channel list becomes 16 indexes, whatever the module's
                // channel totals are.
                if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
                {
                    // Timer and AuxFlag select one of 16 indexes (0..15) rather than a hardware
                    // channel.
                    cbxChannel.Items.Clear();
                    cbxChannel.Items.Add("0");
                    for (int i = 1; i < 16; i++) //AuxFlag
                        cbxChannel.Items.Add(i.ToString());
                }
                else
                {
                    int iChTotal;
                    // DI and its variants use the DI total, Counter uses a fixed 8, and anything
                    // else, such as DO, uses the DO total.
                    if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI ||
                         (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Counter ||
                         (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Frequency)
                        iChTotal = m_iDiTotal;
                    else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)
                        iChTotal = 8;
                    else
                        iChTotal = m_iDoTotal;

                    // The list is cleared before refilling, so switching modes never stacks items.
                    cbxChannel.Items.Clear();                       //set channel number per I/O type
                    cbxChannel.Items.Add("0");
                    for (int i = 1; i < iChTotal; i++)
                        cbxChannel.Items.Add(i.ToString());

                    if ((GCL_InputType)cbxMode.SelectedItem != GCL_InputType.Counter)
                    {
                        if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Counter ||
                            (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI_Frequency)
                        {
                            // Counter channels are appended after the DI channels, matching
                            // InitializeCommon's numbering.
                            int iCntTotal = Counter.GetChannelTotal(m_Adam6000Type);

                            // For example, 8 DI plus 2 counters adds "8" and "9" after "0" to "7".
                            for (int i = 0; i < iCntTotal; i++)
                                cbxChannel.Items.Add(Convert.ToString(iChTotal + i));
                        }
                    }

                }
                // Resetting to channel 0 fires cbxChannel_SelectedIndexChanged, which refreshes
                // the range boxes.
                cbxChannel.SelectedIndex = 0;
            }
            else
            {
                // Only AI/AO get the two-operator list, with scaling available.
                if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO)
                {
                    cbxChannel.Enabled = true;

                    cbxOpType.Items.Clear();
                    cbxOpType.Items.Add("ChannelValue");
                    cbxOpType.Items.Add("Deviation");
                    // Setting index 0 fires the operator handler, which re-enables the condition
                    // list and scaling.
                    cbxOpType.SelectedIndex = 0;
                    cbxOpType.Enabled = true;

                    cbxPostType.Items.Clear();       //reset operator type
                    cbxPostType.Items.Add(">=");
                    cbxPostType.Items.Add("<=");
                    cbxPostType.Items.Add("=");
                    cbxPostType.SelectedIndex = 0;

                    // The checkbox was unchecked at the start of this handler, so the group below
                    // ends up disabled until the user ticks it.
                    chbxScaling.Enabled = true;

                    if (chbxScaling.Checked)
                        gbxScaling.Enabled = true;
                    else
                        gbxScaling.Enabled = false;
                }
                else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI)
                {
                    // On analog modules DI gets True/False, and the operator list keeps whatever
                    // an earlier mode left in it.
                    cbxPostType.Items.Clear();       //reset operator type
                    cbxPostType.Items.Add("True");
                    cbxPostType.Items.Add("False");
                    cbxPostType.SelectedIndex = 0;

                    cbxChannel.Enabled = true;
                }
                else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer)
                {
                    // Timer on analog modules uses a single operator and a single condition, with
                    // scaling off.
                    cbxChannel.Enabled = true;

                    cbxOpType.Items.Clear();
                    cbxOpType.Items.Add("ChannelValue");
                    cbxOpType.SelectedIndex = 0;
                    
                    cbxPostType.Items.Clear();       //reset operator type
                    cbxPostType.Items.Add(">=");
                    cbxPostType.SelectedIndex = 0;

                    chbxScaling.Enabled = false;
                    gbxScaling.Enabled = false;

                    // These repeat selections that were just made, so no further events fire from
                    // them.
                    cbxOpType.SelectedIndex = 0;
                    cbxPostType.SelectedIndex = 0;

                    labUnit.Visible = true;
                    labUnit.Text = "(0.01s)";
                }
                else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DO ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
                {
                    // DO and AuxFlag are boolean, so only ChannelValue and True/False are offered.
                    cbxOpType.Items.Clear();
                    cbxOpType.Items.Add("ChannelValue");
                    cbxOpType.SelectedIndex = 0;

                    cbxPostType.Items.Clear();       //reset operator type
                    cbxPostType.Items.Add("True");
                    cbxPostType.Items.Add("False");
                    cbxPostType.SelectedIndex = 0;

                    cbxChannel.Enabled = true;
                }
                else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)
                {
                    // Counter uses comparisons. Its channel list below is a fixed 8 entries.
                    cbxPostType.Items.Clear();       //reset operator type
                    cbxPostType.Items.Add(">=");
                    cbxPostType.Items.Add("<=");
                    cbxPostType.Items.Add("=");
                    cbxPostType.SelectedIndex = 0;

                    cbxChannel.Enabled = true;
                }
                else  // No Operation
                {
                    // Same NoOperation handling as on digital-only modules.
                    cbxChannel.Enabled = false;
                    gbxOp.Enabled = false;

                    cbxOpType.SelectedIndex = 0;
                    cbxPostType.SelectedIndex = 0;

                    chbxScaling.Enabled = false;
                    gbxScaling.Enabled = false;
                }

                // Same 16-index rule for Timer and AuxFlag as in the digital-only branch.
                if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
                {
                    cbxChannel.Items.Clear();
                    cbxChannel.Items.Add("0");
                    for (int i = 1; i < 16; i++) //AuxFlag
                        cbxChannel.Items.Add(i.ToString());
                }
                else
                {
                    int iChTotal;
                    // Each mode takes its own total. Counter channels are not appended on this
                    // layout.
                    if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI)
                        iChTotal = m_iAiTotal;
                    else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO)
                        iChTotal = m_iAoTotal;
                    else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI)
                        iChTotal = m_iDiTotal;
                    else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Counter)
                        iChTotal = 8;
                    else
                        iChTotal = m_iDoTotal;

                    cbxChannel.Items.Clear();                       //set channel number per I/O type
                    cbxChannel.Items.Add("0");
                    for (int i = 1; i < iChTotal; i++)
                        cbxChannel.Items.Add(i.ToString());
                }
                // Channel 0 fires the channel handler when the index changes, which refreshes the
                // range boxes for AI/AO.
                cbxChannel.SelectedIndex = 0;
            }

            // Timer and AuxFlag pick an index, not a channel, so the label changes to match.
            if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.Timer ||
                (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
                labChannel.Text = "Index:";
            else
                labChannel.Text = "Channel:";
        }

        /// <summary>
        /// Deviation (index 1) on AI/AO forces the first operator and disables scaling, because the
        /// value is a percentage of full-scale range, not a channel reading.
        /// </summary>
        private void cbxOpType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reset on every change, and replaced below only for deviation.
            labOpVal.Text = "Value:";

            // Digital-only modules have no deviation, so any operator change just keeps scaling
            // off.
            if (m_bIsDIO == true)
            {
                cbxPostType.Enabled = true;
                chbxScaling.Enabled = false;
                gbxScaling.Enabled = false;
                return;
            }

            // Scaling and the condition lock only matter for AI/AO.
            if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI ||
                 (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO)
            {
                chbxScaling.Enabled = true;
                // Index 1 is Deviation. Locking the condition to index 0 means a deviation is
                // always saved as >=.
                if (cbxOpType.SelectedIndex == 1)
                {
                    cbxPostType.SelectedIndex = 0;
                    cbxPostType.Enabled = false;
                    // Unchecking fires chbxScaling_CheckedChanged, which writes "0" into both
                    // scale boxes.
                    chbxScaling.Checked = false;
                    chbxScaling.Enabled = false;

                    labOpVal.Text = "Deviation Value:";
                    labUnit.Visible = true;
                    labUnit.Text = "% FSR";
                }
                else
                {
                    // Switching back to ChannelValue re-enables scaling but leaves the checkbox
                    // unchecked.
                    cbxPostType.Enabled = true;
                    chbxScaling.Enabled = true;
                    labUnit.Visible = false;
                }
            }
            else
            {
                // Non-analog modes on analog modules never use scaling.
                cbxPostType.Enabled = true;
                chbxScaling.Enabled = false;
                gbxScaling.Enabled = false;
            }
        }

        /// <summary>
        /// Boolean inputs have no threshold. The value is fixed at "0" so the save's integer parse
        /// succeeds.
        /// </summary>
        private void cbxPostType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The value box is enabled by default, and only boolean modes disable it below.
            txtOpVal.Enabled = true;

            // Both branches apply the same rule. The boolean mode test is identical on either
            // layout.
            if (m_bIsDIO == true)
            {
                if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DO ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
                {
                    txtOpVal.Enabled = false;
                    txtOpVal.Text = "0";
                }
            }
            else
            {
                if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DI ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.DO ||
                    (GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AuxFlag)
                {
                    txtOpVal.Enabled = false;
                    txtOpVal.Text = "0";
                }
            }
        }

        /// <summary>
        /// Only filters typed keys, allowing digits, both decimal separators, a minus sign and
        /// backspace. Pasted text is not checked here, and the later parsing handles malformed
        /// input.
        /// </summary>
        private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only typed keys are filtered. Letters and other symbols are swallowed by setting
            // Handled.
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                e.Handled = false;
            else if (e.KeyChar == '.' || e.KeyChar == ',' ||e.KeyChar == '-')
                e.Handled = false;
            else if (e.KeyChar == (char)Keys.Back)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {

            // Reloading also re-runs the mode, operator and channel handlers for the stored
            // values.
            RefreshConfiguration();
        }

        /// <summary>
        /// Shows the selected channel's range and unit for AI/AO. CheckInputParameters validates
        /// against these boxes, so they must follow the channel selection.
        /// </summary>
        private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only AI and AO have a range to show. Every other case gets the placeholder.
            if (m_bIsDIO == false)
            {
                if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AI)
                {
                    float fMin, fMax;
                    // The channel index is used directly as an index into the range array, so the
                    // list must not have more entries than that array.
                    int idxCh = cbxChannel.SelectedIndex;
                    // The lookup depends on family and firmware in the same way as
                    // RefreshConfiguration, so both show the same range.
                    if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_6000))
                    {
                        if (m_AdamObject.FwVer[1] >= m_NewAdam6000FwVer)
                        {
                            AnalogInput.GetRangeHighLow(m_usAiRange[idxCh], out fMax, out fMin);

                            labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                            labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                        }
                        else
                        {
                            AnalogInput.GetRangeHighLow(m_Adam6000Type, (byte)m_usAiRange[idxCh], out fMax, out fMin);

                            labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_Adam6000Type, (byte)m_usAiRange[idxCh]);
                            labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_Adam6000Type, (byte)m_usAiRange[idxCh]);
                        }
                    }
                    else if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_4000))
                    {
                        AnalogInput.GetRangeHighLow(m_usAiRange[idxCh], out fMax, out fMin);

                        labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                        labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                    }
                    else
                    {
                        AnalogInput.GetRangeHighLow(m_usAiRange[idxCh], out fMax, out fMin);

                        labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                        labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_usAiRange[idxCh]);
                    }

                    // Shown in the current culture, which matches how CheckInputParameters parses
                    // n1 and m1 back.
                    txtInput_Min.Text = fMin.ToString();
                    txtInput_Max.Text = fMax.ToString();
                }
                else if ((GCL_InputType)cbxMode.SelectedItem == GCL_InputType.AO)
                {
                    float fMin, fMax;
                    int idxCh = cbxChannel.SelectedIndex;

                    // G4P and newer ADAM-6000 firmware use the AnalogOutput table. Other devices
                    // fall back to the AnalogInput lookup with the module type.
                    if (m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.G4P))
                    {
                        AnalogOutput.GetRangeHighLow(m_usAoRange[idxCh], out fMax, out fMin);

                        labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_usAoRange[idxCh]);
                        labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_usAoRange[idxCh]);
                    }
                    else if ((m_AdamObject.DeviceID[0] == ((byte)CmdSet.AdamType.ADAM_6000)) && (m_AdamObject.FwVer[1] >= m_NewAdam6000FwVer))
                    {
                        AnalogOutput.GetRangeHighLow(m_usAoRange[idxCh], out fMax, out fMin);

                        labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_usAoRange[idxCh]);
                        labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_usAoRange[idxCh]);
                    }
                    else
                    {
                        AnalogInput.GetRangeHighLow(m_Adam6000Type, (byte)m_usAoRange[idxCh], out fMax, out fMin);

                        labAiRangeUnitMin.Text = AnalogInput.GetUnitName(m_Adam6000Type, (byte)m_usAoRange[idxCh]);
                        labAiRangeUnitMax.Text = AnalogInput.GetUnitName(m_Adam6000Type, (byte)m_usAoRange[idxCh]);
                    }

                    txtInput_Min.Text = fMin.ToString();
                    txtInput_Max.Text = fMax.ToString();
                }
                else
                {
                    // Non-analog modes on an analog module show the placeholder, which validation
                    // never parses.
                    txtInput_Min.Text = "*****";
                    txtInput_Max.Text = "*****";
                    labAiRangeUnitMin.Text = "";
                    labAiRangeUnitMax.Text = "";
                }
            }
            else
            {
                // Digital-only modules never have an analog range, so the placeholder is always
                // shown.
                txtInput_Min.Text = "*****";
                txtInput_Max.Text = "*****";
                labAiRangeUnitMin.Text = "";
                labAiRangeUnitMax.Text = "";
            }
        }
	}
}

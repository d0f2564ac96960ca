/*
 * Shows the digital inputs and outputs of one ADAM module, described by an MqttDeviceInfo record,
 * as 18 lamp panels and as rows of a Modbus address table. The constructor parses the module type
 * from the device name, builds the lamp and checkbox lists and the table rows, and only then
 * creates the presenter. The Load handler later labels, enables or hides each panel for that type.
 * Status, mode, address and fail-safe updates come in through the public Update and Refresh
 * methods, which queue their work onto the UI thread with BeginInvoke. DO button clicks and the
 * Apply button go the other way, through the presenter's SetDoValue, SetCommWdt and SetChannelFsv.
 * Panel position, lamp index, checkbox index and table row share one numbering, and FirstDoPanel
 * converts between that numbering and DO numbers.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.AdamMqttClientHelper;
using Advantech.Graph;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Advantech.Cloud.CloudIoPage.AdamDIO
{
    /// <summary>
    /// View for one DIO module. It has 18 fixed channel panels whose roles are set per module type,
    /// plus a Modbus list. The code uses one index for a channel's panel, lamp, FSV checkbox and
    /// Modbus row, so DI panels must come first and DO panels after them.
    /// </summary>
    public class FormCloudDioView : Form, IFormAdamDioView
    {
        /// <summary>
        /// Created at the end of the constructor, then disposed and set to null in FormClosing. The
        /// two click handlers call it directly.
        /// </summary>
        FormCloudDioPres m_presenter = null;
        /// <summary>
        /// Comes from the caller. Only item 0 is written, with the device name and a colon, in
        /// InitialConstructor.
        /// </summary>
        private StatusStrip m_statusBarMain;
        /// <summary>
        /// Supplies the device name, which the module type is parsed from, and Profile.DIn and
        /// Profile.DOn. Those two drive the DO offset in FirstDoPanel, the size of the FSV array
        /// and whether the Apply section is shown.
        /// </summary>
        MqttDeviceInfo m_deviceInfo;
        /// <summary>
        /// Filled once in InitialConstructor with adamLight0 to adamLight17 in that order, so list
        /// index N is the lamp inside panelChN.
        /// </summary>
        private List<AdamLight> m_adamLights = new List<AdamLight>();
        /// <summary>
        /// Same layout as m_adamLights: index N is cbxWDTN. DI checkboxes stay in the list even
        /// though InitChannelItems hides them, and GetChannelsFsvSetting skips them by position.
        /// </summary>
        private List<CheckBox> m_cbxWDTs = new List<CheckBox>();
        /// <summary>
        /// Set only in InitialConstructor. It is true for ADAM-6051 alone and is copied onto the
        /// visibility of both counter panels.
        /// </summary>
        private bool m_bShowCounter;
        /// <summary>
        /// Parsed from the device name in the constructor and read by FirstDoPanel to choose the
        /// ADAM-6051 offset. The Load handler parses the name again instead of reading this field.
        /// </summary>
        private Adam6000Type m_a6type;
        /// <summary>
        /// Row counts for the Modbus table. They come from the library's per-type totals, not from
        /// the device profile. Every row index passed to the update methods must stay below the DI
        /// total plus the DO total.
        /// </summary>
        private int m_iDoTotal;
        private int m_iDiTotal;
        private int m_iCntTotal;

        private IContainer components = null;
        /// <summary>
        /// Designer controls. Each channel N owns panelChN, btnChN, cbxWDTN and adamLightN, and
        /// only the number N ties them together. Renumbering one of them breaks the lamp, click and
        /// FSV mappings.
        /// </summary>
        private Panel panelCh4;
        private CheckBox cbxWDT4;
        private Button btnCh4;
        private CheckBox cbxWDT5;
        private Button btnCh5;
        private Panel panelCh5;
        private CheckBox cbxWDT6;
        private Button btnCh6;
        private Panel panelCh6;
        private CheckBox cbxWDT7;
        private Button btnCh7;
        private Panel panelCh7;
        private CheckBox cbxWDT10;
        private Button btnCh10;
        private Panel panelCh10;
        private CheckBox cbxWDT8;
        private Button btnCh8;
        private Panel panelCh8;
        private Panel panelCh9;
        private CheckBox cbxWDT9;
        private Button btnCh9;
        /// <summary>
        /// Its text comes from the form's resources. InitialConstructor hides it for ADAM-6251
        /// only.
        /// </summary>
        private Label labelPromptString;
        private CheckBox cbxWDT2;
        private Button btnCh2;
        private CheckBox cbxWDT0;
        private Button btnCh0;
        private Panel panelCh0;
        private CheckBox cbxWDT1;
        private Button btnCh1;
        private Panel panelCh1;
        private CheckBox cbxWDT3;
        private Button btnCh3;
        private Panel panelCh3;
        private Panel panelCh2;
        private Button btnCh11;
        private CheckBox cbxWDT16;
        private Button btnCh16;
        /// <summary>
        /// panel1 and tableLayoutPanel1 hold the communication WDT checkbox and the Apply button.
        /// InitialConstructor hides both of those controls when the profile has no DO.
        /// </summary>
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chbxCommWDT;
        private Button btnApplyWDT;
        private CheckBox cbxWDT17;
        private Button btnCh17;
        private Panel panelCh15;
        private CheckBox cbxWDT15;
        private Button btnCh15;
        private Panel panelCh17;
        private Panel panelCh16;
        private TabPage tabPageChannel;
        private Panel panelCh14;
        private CheckBox cbxWDT14;
        private Button btnCh14;
        private Panel panelCh13;
        private CheckBox cbxWDT13;
        private Button btnCh13;
        private Panel panelCh12;
        private CheckBox cbxWDT12;
        private Button btnCh12;
        /// <summary>
        /// Both counter panels start hidden in the designer. UpdateCounterStatus writes txtCnt0 and
        /// txtCnt1 whether or not the panels are shown.
        /// </summary>
        private Panel panelCnt1;
        private TextBox txtCnt1;
        private Label label2;
        private Panel panelCnt0;
        private TextBox txtCnt0;
        private Label label1;
        private Panel panelCh11;
        private CheckBox cbxWDT11;
        /// <summary>
        /// Its designer placeholder text is replaced in InitialConstructor with the library's
        /// description of the parsed type.
        /// </summary>
        private Label lblTitle;
        /// <summary>
        /// Holds two tabs: the channel panels and the Modbus table.
        /// </summary>
        private TabControl tabControlChannel;
        private AdamLight adamLight0;
        private AdamLight adamLight1;
        private AdamLight adamLight2;
        private AdamLight adamLight3;
        private AdamLight adamLight4;
        private AdamLight adamLight5;
        private AdamLight adamLight6;
        private AdamLight adamLight7;
        private AdamLight adamLight8;
        private AdamLight adamLight9;
        private AdamLight adamLight10;
        private AdamLight adamLight11;
        private AdamLight adamLight12;
        private AdamLight adamLight13;
        private AdamLight adamLight14;
        private AdamLight adamLight15;
        private AdamLight adamLight16;
        private AdamLight adamLight17;
        private TabPage tabPageModbus;
        /// <summary>
        /// Its five columns are addressed by SubItems index: 0 location, 1 type, 2 value, 3
        /// description, 4 mode, in the order of the headers below.
        /// </summary>
        private ListView listViewModbus;
        private ColumnHeader columnHeaderLocation;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderValDec;
        private ColumnHeader columnHeaderDescription;
        private ColumnHeader ColumnHeaderMode;

        /// <summary>
        /// Order matters. InitializeComponent must create the controls before anything reads them.
        /// The roles of the panels (DI, DO or hidden) are set later by the Load handler, not here.
        /// </summary>
        public FormCloudDioView(ref StatusStrip statusBarMain, ref TreeView tree, MqttDeviceInfo deviceInfo)
        {
            InitializeComponent();
            m_deviceInfo = deviceInfo;
            m_statusBarMain = statusBarMain;

            // "ADAM-6050" is passed on as "6050".
            m_a6type = UtClass.GetAdam6000Type(m_deviceInfo.DeviceName.Replace("ADAM-", ""));
            // The DI total sets how many DI rows InitModbusList creates; the DO rows start right
            // after them.
            m_iDiTotal = DigitalInput.GetChannelTotal(m_a6type);
            m_iDoTotal = DigitalOutput.GetChannelTotal(m_a6type);
            m_iCntTotal = Counter.GetChannelTotal(m_a6type);

            // Build the lamp and checkbox lists and the Modbus rows before creating the presenter,
            // because every update it can push indexes into them.
            InitialConstructor();
            // The form's handle does not exist yet here. Status and mode updates that the
            // presenter pushes at this point are dropped by their InvokeRequired checks, while
            // RefreshModbusAddress still runs in place.
            m_presenter = new FormCloudDioPres(this, deviceInfo);
        }

        /// <summary>
        /// Builds the row layout that every other method indexes into: DI rows first, then DO rows,
        /// each with five columns (location, type, value, description, mode). It assumes an empty
        /// list, because each row is addressed by the index it is expected to land at. A second
        /// call would append duplicates while the indexes still point at the first set.
        /// </summary>
        private void InitModbusList()
        {
            // iDi is the channel number written into the description column. The DO loop below
            // reuses it.
            int index;
            int iDi = 0;

            index = 0;
            // Rows are only appended, so on an empty list the row index equals the loop index.
            // With 12 DI and 6 DO, rows 0 to 11 read "DI 0" to "DI 11" and rows 12 to 17 read "DO
            // 0" to "DO 5".
            for (; index < m_iDiTotal; index++)
            {
                // The location stays "----" until RefreshModbusAddress fills it. The value starts
                // as "*" until the first status update.
                listViewModbus.Items.Add(new ListViewItem("----"));
                // The sub-items must be added in column order. A missing one would shift every
                // later column, and the later SubItems[2] and SubItems[4] writes would then land
                // on the wrong column or throw.
                listViewModbus.Items[index].SubItems.Add("Bit");
                listViewModbus.Items[index].SubItems.Add("*");
                listViewModbus.Items[index].SubItems.Add("DI " + iDi.ToString());
                listViewModbus.Items[index].SubItems.Add("----");
                iDi++;
            }

            // DO numbering restarts at 0, and the DO rows begin right after the last DI row.
            iDi = 0;
            index = m_iDiTotal;
            // With a DO total of 0 this loop body never runs, and the table holds DI rows only.
            for (; index < m_iDoTotal + m_iDiTotal; index++)
            {
                listViewModbus.Items.Add(new ListViewItem("----"));
                listViewModbus.Items[index].SubItems.Add("Bit");
                listViewModbus.Items[index].SubItems.Add("*");
                listViewModbus.Items[index].SubItems.Add("DO " + iDi.ToString());
                listViewModbus.Items[index].SubItems.Add("----");
                iDi++;
            }
        }

        /// <summary>
        /// Does the work for RefreshModbusAddress and writes to listViewModbus directly, so it must
        /// run on the UI thread. It is public, and a call from another thread reaches the control
        /// without going through BeginInvoke.
        /// </summary>
        public void RefreshModbusAddressHelper(string jsonPayload)
        {
            // The payload is looked up with these exact keys, and the match is case-sensitive.
            // Other keys in the payload are ignored.
            string di = "0x_DIStatus";
            string dO = "0x_DOStatus";
            var startAddresDI = 0;
            var startAddresDO = 0;

            try
            {
                // A JSON body of "null" gives a null dictionary, and ContainsKey then throws. That
                // case and any malformed JSON end up in the catch below.
                var payload = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonPayload);

                // The first two characters of the value are dropped, the rest is parsed as a
                // decimal number, and 10000 is added. "0x0017" becomes 17, so the first row shows
                // 10017. A letter digit such as "A" makes ToInt32 throw. A missing key leaves the
                // start at 0, so the rows read "00000" upward.
                if (payload.ContainsKey(di)) startAddresDI = 10000 + System.Convert.ToInt32(payload[di].Remove(0, 2));
                // The DO start is parsed the same way: "0x0001" gives 10001, so the DO rows read
                // 10001, 10002 and upward. A value shorter than two characters makes Remove throw,
                // and a JSON null value throws on the Remove call. Both end in the catch below.
                if (payload.ContainsKey(dO)) startAddresDO = 10000 + System.Convert.ToInt32(payload[dO].Remove(0, 2));

                // Each DI row takes the next consecutive address. A start of 10017 with three DI
                // rows gives 10017, 10018 and 10019.
                var item1 = startAddresDI;

                // Assumes InitModbusList already added the DI rows at 0..m_iDiTotal-1. The DO rows
                // follow, starting at m_iDiTotal.
                for (var ch = 0; ch < m_iDiTotal; ch++)
                {
                    // The "00000" format pads to five digits, so a start of 1 shows as "00001".
                    listViewModbus.Items[ch].SubItems[0].Text = item1.ToString("00000");
                    item1++;
                }

                var item2 = startAddresDO;

                // DO rows count up from their own start, whatever address the DI rows ended on.
                for (var ch = m_iDiTotal; ch < m_iDoTotal + m_iDiTotal; ch++)
                {
                    listViewModbus.Items[ch].SubItems[0].Text = item2.ToString("00000");
                    item2++;
                }
            }
            catch (Exception ex)
            {
                // Failures end the update silently. Rows written before the exception keep their
                // new text, and the rest keep their old text.
                string strMsg = ex.Message;
            }
        }

        /// <summary>
        /// channel is a Modbus table row. type chooses between DI wording (0) and counter wording.
        /// a6kType comes from the caller, not from m_a6type.
        /// </summary>
        public void RefreshMode(int channel, int type, byte mode, Adam6000Type a6kType)
        {
            // Work is posted only when InvokeRequired is true, so callers are expected to run off
            // the UI thread, such as the broker callback. A call made on the UI thread changes
            // nothing. So does a call made before the form's handle exists, because InvokeRequired
            // is then false.
            if (InvokeRequired)
            {
                // BeginInvoke queues the work and returns at once, so the calling thread never
                // waits for the UI. The captured arguments are used when the queued action runs.
                BeginInvoke(new Action(() =>
                {
                    // An out-of-range channel throws when this queued action runs on the UI
                    // thread, not in the thread that called RefreshMode.
                    string modeString = "";
                    // Type 0 is treated as a DI row; any other value is taken as a counter.
                    if (type == 0)//DI
                    {
                        // This wording ("Low to High Latch") differs from UpdateDiModeDesc's
                        // ("Low->High latch"). Whichever call runs last decides the text in the
                        // mode column.
                        if (mode == (int)DI_Mode.DI) modeString = "DI";
                        else if (mode == (int)DI_Mode.Counter) modeString = "Counter";
                        else if (mode == (int)DI_Mode.LowHighLatch) modeString = "Low to High Latch";
                        else if (mode == (int)DI_Mode.HighLowLatch) modeString = "High to Low Latch";
                        else if (mode == (int)DI_Mode.Frequency) modeString = "Frequency";
                    }
                    else //Counter
                    {
                        // For counters only ADAM-6051 gets a mode text. Other types, and any DI
                        // mode not listed above, write an empty string into the mode column.
                        if (a6kType == Adam6000Type.ADAM_6051)
                        {
                            // A Counter mode gives "Counter", and every other mode value, known or
                            // not, gives "Frequency".
                            if (mode == (int)DI_Mode.Counter) modeString = "Counter";
                            else modeString = "Frequency";
                        }
                    }
                    // channel here is a Modbus list row index, not a DO number.
                    listViewModbus.Items[channel].SubItems[4].Text = modeString;
                }));
            }
        }

        public void RefreshModbusAddress(string jsonPayload)
        {
            // Unlike the other update methods, this one also runs directly when it is already on
            // the UI thread.
            if (InvokeRequired)
            {
                // Queued, so the address text appears only after any work already waiting on the
                // UI thread.
                BeginInvoke(new Action(() =>
                {
                    RefreshModbusAddressHelper(jsonPayload);
                }));
            }
            else
            {
                // On the UI thread the table is updated before this call returns.
                RefreshModbusAddressHelper(jsonPayload);
            }
        }

        /// <summary>
        /// Acts only when called off the UI thread, like RefreshMode. Each call overwrites the
        /// lamp, the value and the mode together, so the update queued last wins.
        /// </summary>
        public void UpdateDiStatus(int channel, int mode, bool diValue)
        {
            if (InvokeRequired)
            {
                // Lamp, value text and mode are written in one queued action, so they change
                // together on screen.
                BeginInvoke(new Action(() =>
                {
                    // channel serves as both the lamp index and the row index. The two line up for
                    // DI because DI channels occupy the first panels and the first rows.
                    m_adamLights[channel].Value = diValue;
                    // Replaces the "*" placeholder set in InitModbusList.
                    if (diValue) listViewModbus.Items[channel].SubItems[2].Text = "1";
                    else listViewModbus.Items[channel].SubItems[2].Text = "0";

                    UpdateDiModeDesc(channel, mode);
                }));
            }
        }

        /// <summary>
        /// value is shown exactly as received, with no parsing or formatting. Both text boxes are
        /// read-only, so the user cannot edit it.
        /// </summary>
        public void UpdateCounterStatus(int channel, string value)
        {
            if (InvokeRequired)
            {
                // The text boxes are written even for types whose counter panels stay hidden.
                BeginInvoke(new Action(() =>
                {
                    // Channel 0 goes to Counter-0. Every other value, including out-of-range ones,
                    // goes to Counter-1.
                    if (channel == 0) txtCnt0.Text = value;
                    else txtCnt1.Text = value;
                }));
            }
        }

        /// <summary>
        /// doChannelIdx is a DO number, not a panel position. mode is passed to UpdateDoModeDesc
        /// with the converted index.
        /// </summary>
        public void UpdateDoStatus(int doChannelIdx, int mode, bool value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() =>
                {
                    // This is the inverse of the mapping in btnCh_Click: it turns a DO number back
                    // into a panel and Modbus row position. With Profile.DIn at 12 on a type other
                    // than ADAM-6051, DO 0 lands on index 12. On ADAM-6051 the same DO 0 lands on
                    // 10.
                    int index = FirstDoPanel() + doChannelIdx;
                    // An index past 17 throws on the lamp list, and one past the last Modbus row
                    // throws on the table. Either throws when the action runs on the UI thread.
                    m_adamLights[index].Value = value;
                    if (value) listViewModbus.Items[index].SubItems[2].Text = "1";
                    else listViewModbus.Items[index].SubItems[2].Text = "0";

                    UpdateDoModeDesc(index, mode);
                }));
            }
        }

        /// <summary>
        /// An unknown mode leaves the previous text in the mode column.
        /// </summary>
        private void UpdateDoModeDesc(int index, int mode)
        {
            // mode arrives as an int, so each DO_Mode value is cast to int before the comparison.
            if (mode == (int)DO_Mode.DO)
            {
                listViewModbus.Items[index].SubItems[4].Text = "DO";
            }
            else if (mode == (int)DO_Mode.PulseOutput)
            {
                listViewModbus.Items[index].SubItems[4].Text = "Pulse output";
            }
            else if (mode == (int)DO_Mode.LowHighDelay)
            {
                listViewModbus.Items[index].SubItems[4].Text = "Low->High delay";
            }
            else if (mode == (int)DO_Mode.HighLowDelay)
            {
                listViewModbus.Items[index].SubItems[4].Text = "High->Low delay";
            }
        }

        /// <summary>
        /// As with DO, an unknown mode leaves the mode column as it was.
        /// </summary>
        private void UpdateDiModeDesc(int index, int mode)
        {
            if (mode == (int)DI_Mode.DI)
            {
                listViewModbus.Items[index].SubItems[4].Text = "DI";
            }
            else if (mode == (int)DI_Mode.Counter)
            {
                listViewModbus.Items[index].SubItems[4].Text = "Counter";
            }
            else if (mode == (int)DI_Mode.LowHighLatch)
            {
                listViewModbus.Items[index].SubItems[4].Text = "Low->High latch";
            }
            else if (mode == (int)DI_Mode.HighLowLatch)
            {
                listViewModbus.Items[index].SubItems[4].Text = "High->Low latch";
            }
            else if (mode == (int)DI_Mode.Frequency)
            {
                listViewModbus.Items[index].SubItems[4].Text = "Frequency";
            }
        }

        public void UpdateDoChFsv(int channel, bool failSafetyValueEnable)
        {
            if (InvokeRequired)
            {
                // channel is a DO number. The checkbox is found by adding FirstDoPanel, the same
                // shift UpdateDoStatus uses.
                BeginInvoke(new Action(() =>
                {
                    // The same positions as the lamps, which GetChannelsFsvSetting reads back.
                    m_cbxWDTs[FirstDoPanel() + channel].Checked = failSafetyValueEnable;
                }));
            }
        }

        /// <summary>
        /// Follows the same threading rule as the other update methods: it only acts when called
        /// off the UI thread.
        /// </summary>
        public void UpdateDoCommFsv(bool communicationWdtEnable)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() =>
                {
                    // Only the checkbox changes. No CheckedChanged handler is wired in this form,
                    // so neither this nor UpdateDoChFsv sends anything back; the values reach the
                    // device only when Apply is pressed.
                    chbxCommWDT.Checked = communicationWdtEnable;
                }));
            }
        }

        #region Initial Constructor

        /// <summary>
        /// Called once from the constructor, before the presenter exists and before the form is
        /// shown. A second call would add the 18 lamps and checkboxes again and duplicate the
        /// Modbus rows.
        /// </summary>
        private void InitialConstructor()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Replaces the designer placeholder title with the text the library gives for the
            // parsed type.
            lblTitle.Text = UtClass.GetAdam6000Description(m_a6type);
            // The status strip passed to the constructor must have at least one item; its first
            // item shows the device name.
            m_statusBarMain.Items[0].Text = m_deviceInfo.DeviceName + ":";
            // Reset here so that only the ADAM-6051 branch below turns it on.
            m_bShowCounter = false;

            // Only ADAM-6051 shows the two counter panels. Only ADAM-6251 hides the prompt label.
            if (m_a6type == Adam6000Type.ADAM_6051)
                m_bShowCounter = true;
            else if (m_a6type == Adam6000Type.ADAM_6251)
                labelPromptString.Visible = false;

            // Both counter panels follow the one flag; there is no separate choice per counter.
            panelCnt0.Visible = m_bShowCounter;
            panelCnt1.Visible = m_bShowCounter;

            // With no DO, the whole fail-safe apply section is hidden.
            if (m_deviceInfo.Profile.DOn == 0)
            {
                // Only the Apply button and the communication checkbox are hidden here. Each
                // channel's FSV checkbox is shown or hidden by InitChannelItems.
                btnApplyWDT.Visible = false;
                chbxCommWDT.Visible = false;
            }

            // A light's position in this list equals the number N in adamLightN. btnCh_Click and
            // the status updates index the list by that number, so the entries must stay in 0..17
            // order.
            m_adamLights.AddRange(new AdamLight[]{
            this.adamLight0,
            this.adamLight1,
            this.adamLight2,
            this.adamLight3,
            this.adamLight4,
            this.adamLight5,
            this.adamLight6,
            this.adamLight7,
            this.adamLight8,
            this.adamLight9,
            this.adamLight10,
            this.adamLight11,
            this.adamLight12,
            this.adamLight13,
            this.adamLight14,
            this.adamLight15,
            this.adamLight16,
            this.adamLight17,
            });

            // The same ordering rule applies to the FSV checkboxes. GetChannelsFsvSetting relies
            // on the DO checkboxes following the DI ones.
            m_cbxWDTs.AddRange(new CheckBox[]{
            this.cbxWDT0,
            this.cbxWDT1,
            this.cbxWDT2,
            this.cbxWDT3,
            this.cbxWDT4,
            this.cbxWDT5,
            this.cbxWDT6,
            this.cbxWDT7,
            this.cbxWDT8,
            this.cbxWDT9,
            this.cbxWDT10,
            this.cbxWDT11,
            this.cbxWDT12,
            this.cbxWDT13,
            this.cbxWDT14,
            this.cbxWDT15,
            this.cbxWDT16,
            this.cbxWDT17});

            // Runs last, after both lists are filled. It needs the DI and DO totals that the
            // constructor set before calling this method.
            InitModbusList();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Call once per panel, in panel order. Through the shared counters, visible DI panels are
        /// labelled "DI 0", "DI 1" and so on, and visible DO panels "DO 0" and so on. A hidden
        /// panel uses no number.
        /// </summary>
        protected void InitChannelItems(bool i_bVisable, bool i_bIsDI, ref int i_iDI, ref int i_iDO, ref Panel panelCh, ref Button btnCh, ref CheckBox cbxWDT)
        {
            // A hidden panel keeps its designer text "DIO" and its checkbox, and the DI flag
            // passed with it is ignored.
            if (i_bVisable)
            {
                panelCh.Visible = true;
                if (i_bIsDI)
                {
                    btnCh.Text = "DI " + i_iDI.ToString();
                    // DI buttons are disabled, so btnCh_Click only fires for DO panels.
                    btnCh.Enabled = false;
                    i_iDI++;
                    // Only DO panels keep a visible FSV checkbox.
                    cbxWDT.Visible = false; // DI no_need to set WDT
                }
                else
                {
                    // DO buttons stay enabled and keep their FSV checkbox, so only these panels
                    // can toggle an output or supply an FSV setting.
                    btnCh.Text = "DO " + i_iDO.ToString();
                    i_iDO++;
                }
            }
            else
            {
                panelCh.Visible = false;
            }
        }

        /// <summary>
        /// Handles all 18 buttons. The lamp is not changed here; it changes only when the device's
        /// new state comes back through UpdateDoStatus.
        /// </summary>
        private void btnCh_Click(object sender, EventArgs e)
        {
            // The channel number comes from the button's Name, not its Text:
            // "btnCh12".Substring(5) gives "12". Every button wired to this handler must keep the
            // "btnCh" prefix followed only by digits, or Convert.ToInt32 throws.
            int channel = Convert.ToInt32(((Button)sender).Name.Substring(5));// "btnCh3".Substring(5)
            // Read the lamp before the index is shifted, because m_adamLights is indexed by panel
            // position while SetDoValue takes a DO number. The value sent is the inverse of what
            // the lamp shows now.
            bool bValue = m_adamLights[channel].Value;

            // Converts the panel position into a DO number.
            channel -= FirstDoPanel();

            // Example for ADAM-6050 with Profile.DIn 12: btnCh14 gives 14, lamp 14 is read, then
            // 14 - 12 = 2. DO 2 is set to the opposite of that lamp.
            if (!m_presenter.SetDoValue(channel, !bValue))
            {
                // A false return only shows this message. The lamp and the table keep their last
                // known state.
                MessageBox.Show("Set digital output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The communication WDT is sent first; if it fails, no channel FSV is sent. Channel FSVs
        /// go out in DO order and stop at the first failure, so earlier channels may already be
        /// changed. The success message appears only when every call returned true.
        /// </summary>
        private void btnApplyWDT_Click(object sender, EventArgs e)
        {
            // The wait cursor stays set through every presenter call below and is reset before the
            // final message.
            Cursor.Current = Cursors.WaitCursor;
            int dOCount;
            // Holds one entry per DO in the profile. Entries that no checkbox reaches stay false.
            var channelFsvSetting = new bool[m_deviceInfo.Profile.DOn];

            dOCount = 0;
            // Walks all 18 checkboxes in panel order. The ref counter carries the next free slot
            // from one call to the next, so skipped DI and hidden positions leave no gaps in the
            // DO order.
            for (var i = 0; i < m_cbxWDTs.Count; i++)
            {
                GetChannelsFsvSetting(i, ref dOCount, m_cbxWDTs[i], ref channelFsvSetting);
            }
            // Stays true only if neither branch below reports a failure.
            bool isAllSettingSuccess = true;
            if (!m_presenter.SetCommWdt(chbxCommWDT.Checked))
            {
                MessageBox.Show("Set commWDT failed!", "DIO Setting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isAllSettingSuccess = false;
            }
            else
            {
                // Count() is the LINQ extension over the array and equals its length. j is the DO
                // number passed to SetChannelFsv.
                for (var j = 0; j < channelFsvSetting.Count(); j++)
                {
                    if (!m_presenter.SetChannelFsv(j, channelFsvSetting[j]))
                    {
                        MessageBox.Show(string.Format("Set channel {0} FSV failed!" , j), "DIO Setting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isAllSettingSuccess = false;
                        break;
                    }
                }
            }

            // Reset before the message box, so the normal cursor shows while the message waits.
            Cursor.Current = Cursors.Default;
            if (isAllSettingSuccess)
            {
                MessageBox.Show("Set WDT mask done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The panel of DO 0: the one after the DI panels (Profile.DIn), two fewer on ADAM-6051.
        /// InitAdam6051 puts the first DO on panel 12, so that panel gives DO 0 only when
        /// Profile.DIn - 2 is 12. The lamps, the clicks and the FSV boxes all map through it.
        /// </summary>
        private int FirstDoPanel()
        {
            // ADAM-6051 example with Profile.DIn 14: 14 - 2 = 12, so panel 12 is DO 0. Any other
            // type with Profile.DIn 6 puts DO 0 on panel 6.
            return (m_a6type == Adam6000Type.ADAM_6051) ? m_deviceInfo.Profile.DIn - 2 : m_deviceInfo.Profile.DIn;
        }

        /// <summary>
        /// Maps a checkbox position to an FSV slot. Positions below FirstDoPanel are DI and are
        /// skipped; after that, slots fill in order until Profile.DOn are set. With the ADAM-6060
        /// layout (6 DI then 6 DO) and a profile of 6 and 6, checkboxes 6..11 fill slots 0..5 and
        /// checkboxes 12..17 are ignored.
        /// </summary>
        void GetChannelsFsvSetting(int i_iCh, ref int i_iCount, CheckBox cbxWDT, ref bool[] i_bWDT)
        {
            // Positions before the first DO panel never take a slot. DI checkboxes, hidden or not,
            // therefore cannot shift the DO order.
            if (i_iCh < FirstDoPanel()) { return; }
            // Caps the writes at the array length. Without it, a layout with more DO-side
            // positions than Profile.DOn would write past the end of the array.
            if (i_iCount >= m_deviceInfo.Profile.DOn) { return; }

            // Reads Checked even for a hidden panel's checkbox when its position falls in the DO
            // range and slots remain.
            i_bWDT[i_iCount] = cbxWDT.Checked;
            i_iCount++;
        }

        /// <summary>
        /// The type is derived from the device name again, in the same way as in the constructor.
        /// An unlisted type leaves every panel as designed: visible, labelled "DIO", and with an
        /// FSV checkbox.
        /// </summary>
        private void FormCloudDioView_Load(object sender, EventArgs e)
        {
            // Runs at Load, after the constructor. The panel roles set here are what btnCh_Click
            // and the update methods depend on when they map positions to DO numbers.
            Adam6000Type a6Type = UtClass.GetAdam6000Type(m_deviceInfo.DeviceName.Replace("ADAM-", ""));
            if (a6Type == Adam6000Type.ADAM_6050)
                InitAdam6050();
            else if (a6Type == Adam6000Type.ADAM_6051)
                InitAdam6051();
            else if (a6Type == Adam6000Type.ADAM_6052)
                InitAdam6052();
            else if (a6Type == Adam6000Type.ADAM_6055)
                InitAdam6055();
            else if (a6Type == Adam6000Type.ADAM_6060)
                InitAdam6060();
            else if (a6Type == Adam6000Type.ADAM_6066)
                InitAdam6066();
            else if (a6Type == Adam6000Type.ADAM_6250)
                InitAdam6250();
            else if (a6Type == Adam6000Type.ADAM_6251)
                InitAdam6251();
            else if (a6Type == Adam6000Type.ADAM_6256)
                InitAdam6256();
            else if (a6Type == Adam6000Type.ADAM_6260)
                InitAdam6260();
            else if (a6Type == Adam6000Type.ADAM_6266)
                InitAdam6266();
        }

        /// <summary>
        /// Each InitAdam method lists all 18 panels with its DI/DO split. That split must agree
        /// with Profile.DIn and Profile.DOn for the index mapping in btnCh_Click, UpdateDoStatus
        /// and GetChannelsFsvSetting to land on the right channels.
        /// </summary>
        protected void InitAdam6250()
        {
            // Panels 0 to 7 become DI 0 to 7, panels 8 to 14 become DO 0 to 6, and 15 to 17 are
            // hidden. This layout needs FirstDoPanel to return 8.
            int di = 0, dO = 0;
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        /// <summary>
        /// Panels 0 to 15 are DI and 16 to 17 are hidden. No panel is a DO, so every visible button
        /// is disabled. The Apply section disappears only if Profile.DOn is also 0.
        /// </summary>
        protected void InitAdam6251()
        {
            int di = 0, dO = 0;
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        /// <summary>
        /// Panels 0 to 15 are DO 0 to 15 and 16 to 17 are hidden. With no DI panel the first DO
        /// sits on panel 0, so clicks and updates map correctly only when Profile.DIn is 0.
        /// </summary>
        protected void InitAdam6256()
        {
            int di = 0, dO = 0;
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        /// <summary>
        /// Panels 0 to 5 are DO 0 to 5 and the rest are hidden. As with ADAM-6256, FirstDoPanel
        /// must return 0.
        /// </summary>
        protected void InitAdam6260()
        {
            int di = 0, dO = 0;
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        /// <summary>
        /// Panels 0 to 3 are DI, panels 4 to 7 are DO 0 to 3, and 8 to 17 are hidden, so
        /// FirstDoPanel must return 4.
        /// </summary>
        protected void InitAdam6266()
        {
            int di = 0, dO = 0;
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        /// <summary>
        /// Panels 0 to 11 are DI and 12 to 17 are DO 0 to 5, with nothing hidden. btnCh12 maps to
        /// DO 0 when Profile.DIn is 12.
        /// </summary>
        protected void InitAdam6050()
        {
            int di = 0, dO = 0;
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        /// <summary>
        /// Panels 0-11 are DI, 12-13 are DO, and the rest are hidden. This layout is what the -2
        /// offset in btnCh_Click and UpdateDoStatus is set against.
        /// </summary>
        protected void InitAdam6051()
        {
            int di = 0, dO = 0;
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        /// <summary>
        /// Panels 0 to 7 are DI, panels 8 to 15 are DO 0 to 7, and 16 to 17 are hidden, so
        /// FirstDoPanel must return 8.
        /// </summary>
        protected void InitAdam6052()
        {
            int di = 0, dO = 0;
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        /// <summary>
        /// All 18 panels are DI, so every button is disabled and no FSV checkbox is shown. No DO
        /// can be toggled from this layout.
        /// </summary>
        protected void InitAdam6055()
        {
            int di = 0, dO = 0;
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        /// <summary>
        /// Panels 0 to 5 are DI, panels 6 to 11 are DO 0 to 5, and 12 to 17 are hidden. This is the
        /// layout used in the GetChannelsFsvSetting example.
        /// </summary>
        protected void InitAdam6060()
        {
            int di = 0, dO = 0;
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        /// <summary>
        /// Same split as InitAdam6060: DI on panels 0 to 5, DO 0 to 5 on panels 6 to 11, and the
        /// rest hidden.
        /// </summary>
        protected void InitAdam6066()
        {
            int di = 0, dO = 0;
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh0, ref this.btnCh0, ref this.cbxWDT0);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh1, ref this.btnCh1, ref this.cbxWDT1);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh2, ref this.btnCh2, ref this.cbxWDT2);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh3, ref this.btnCh3, ref this.cbxWDT3);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh4, ref this.btnCh4, ref this.cbxWDT4);
            InitChannelItems(true, true, ref di, ref dO, ref this.panelCh5, ref this.btnCh5, ref this.cbxWDT5);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh6, ref this.btnCh6, ref this.cbxWDT6);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh7, ref this.btnCh7, ref this.cbxWDT7);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh8, ref this.btnCh8, ref this.cbxWDT8);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh9, ref this.btnCh9, ref this.cbxWDT9);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh10, ref this.btnCh10, ref this.cbxWDT10);
            InitChannelItems(true, false, ref di, ref dO, ref this.panelCh11, ref this.btnCh11, ref this.cbxWDT11);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh12, ref this.btnCh12, ref this.cbxWDT12);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh13, ref this.btnCh13, ref this.cbxWDT13);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh14, ref this.btnCh14, ref this.cbxWDT14);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh15, ref this.btnCh15, ref this.cbxWDT15);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh16, ref this.btnCh16, ref this.cbxWDT16);
            InitChannelItems(false, true, ref di, ref dO, ref this.panelCh17, ref this.btnCh17, ref this.cbxWDT17);
        }
        #endregion


        /// <summary>
        /// Disposes the presenter and clears the field, so a repeated close does not dispose it
        /// again.
        /// </summary>
        private void FormCloudDioView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_presenter != null)
            {
                m_presenter.Dispose();
                m_presenter = null;
            }
        }

        /// <summary>
        /// Releases the designer components only. The presenter is released in FormClosing, not
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer pattern creates components only when a component needs a container, so
            // it can be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whatever the branch above did, so the base form still releases its handle and
            // child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated. Button Names must keep the "btnChN" pattern that btnCh_Click parses.
        /// The counter panels start hidden, and InitialConstructor decides whether to show them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCloudDioView));
            this.panelCh4 = new System.Windows.Forms.Panel();
            this.adamLight4 = new Advantech.Graph.AdamLight();
            this.cbxWDT4 = new System.Windows.Forms.CheckBox();
            this.btnCh4 = new System.Windows.Forms.Button();
            this.cbxWDT5 = new System.Windows.Forms.CheckBox();
            this.btnCh5 = new System.Windows.Forms.Button();
            this.panelCh5 = new System.Windows.Forms.Panel();
            this.adamLight5 = new Advantech.Graph.AdamLight();
            this.cbxWDT6 = new System.Windows.Forms.CheckBox();
            this.btnCh6 = new System.Windows.Forms.Button();
            this.panelCh6 = new System.Windows.Forms.Panel();
            this.adamLight6 = new Advantech.Graph.AdamLight();
            this.cbxWDT7 = new System.Windows.Forms.CheckBox();
            this.btnCh7 = new System.Windows.Forms.Button();
            this.panelCh7 = new System.Windows.Forms.Panel();
            this.adamLight7 = new Advantech.Graph.AdamLight();
            this.cbxWDT10 = new System.Windows.Forms.CheckBox();
            this.btnCh10 = new System.Windows.Forms.Button();
            this.panelCh10 = new System.Windows.Forms.Panel();
            this.adamLight10 = new Advantech.Graph.AdamLight();
            this.cbxWDT8 = new System.Windows.Forms.CheckBox();
            this.btnCh8 = new System.Windows.Forms.Button();
            this.panelCh8 = new System.Windows.Forms.Panel();
            this.adamLight8 = new Advantech.Graph.AdamLight();
            this.panelCh9 = new System.Windows.Forms.Panel();
            this.adamLight9 = new Advantech.Graph.AdamLight();
            this.cbxWDT9 = new System.Windows.Forms.CheckBox();
            this.btnCh9 = new System.Windows.Forms.Button();
            this.labelPromptString = new System.Windows.Forms.Label();
            this.cbxWDT2 = new System.Windows.Forms.CheckBox();
            this.btnCh2 = new System.Windows.Forms.Button();
            this.cbxWDT0 = new System.Windows.Forms.CheckBox();
            this.btnCh0 = new System.Windows.Forms.Button();
            this.panelCh0 = new System.Windows.Forms.Panel();
            this.adamLight0 = new Advantech.Graph.AdamLight();
            this.cbxWDT1 = new System.Windows.Forms.CheckBox();
            this.btnCh1 = new System.Windows.Forms.Button();
            this.panelCh1 = new System.Windows.Forms.Panel();
            this.adamLight1 = new Advantech.Graph.AdamLight();
            this.cbxWDT3 = new System.Windows.Forms.CheckBox();
            this.btnCh3 = new System.Windows.Forms.Button();
            this.panelCh3 = new System.Windows.Forms.Panel();
            this.adamLight3 = new Advantech.Graph.AdamLight();
            this.panelCh2 = new System.Windows.Forms.Panel();
            this.adamLight2 = new Advantech.Graph.AdamLight();
            this.btnCh11 = new System.Windows.Forms.Button();
            this.cbxWDT16 = new System.Windows.Forms.CheckBox();
            this.btnCh16 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chbxCommWDT = new System.Windows.Forms.CheckBox();
            this.btnApplyWDT = new System.Windows.Forms.Button();
            this.cbxWDT17 = new System.Windows.Forms.CheckBox();
            this.btnCh17 = new System.Windows.Forms.Button();
            this.panelCh15 = new System.Windows.Forms.Panel();
            this.adamLight15 = new Advantech.Graph.AdamLight();
            this.cbxWDT15 = new System.Windows.Forms.CheckBox();
            this.btnCh15 = new System.Windows.Forms.Button();
            this.panelCh17 = new System.Windows.Forms.Panel();
            this.adamLight17 = new Advantech.Graph.AdamLight();
            this.panelCh16 = new System.Windows.Forms.Panel();
            this.adamLight16 = new Advantech.Graph.AdamLight();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.panelCh14 = new System.Windows.Forms.Panel();
            this.adamLight14 = new Advantech.Graph.AdamLight();
            this.cbxWDT14 = new System.Windows.Forms.CheckBox();
            this.btnCh14 = new System.Windows.Forms.Button();
            this.panelCh13 = new System.Windows.Forms.Panel();
            this.adamLight13 = new Advantech.Graph.AdamLight();
            this.cbxWDT13 = new System.Windows.Forms.CheckBox();
            this.btnCh13 = new System.Windows.Forms.Button();
            this.panelCh12 = new System.Windows.Forms.Panel();
            this.adamLight12 = new Advantech.Graph.AdamLight();
            this.cbxWDT12 = new System.Windows.Forms.CheckBox();
            this.btnCh12 = new System.Windows.Forms.Button();
            this.panelCnt1 = new System.Windows.Forms.Panel();
            this.txtCnt1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelCnt0 = new System.Windows.Forms.Panel();
            this.txtCnt0 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelCh11 = new System.Windows.Forms.Panel();
            this.adamLight11 = new Advantech.Graph.AdamLight();
            this.cbxWDT11 = new System.Windows.Forms.CheckBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbus = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeaderMode = new System.Windows.Forms.ColumnHeader();
            this.panelCh4.SuspendLayout();
            this.panelCh5.SuspendLayout();
            this.panelCh6.SuspendLayout();
            this.panelCh7.SuspendLayout();
            this.panelCh10.SuspendLayout();
            this.panelCh8.SuspendLayout();
            this.panelCh9.SuspendLayout();
            this.panelCh0.SuspendLayout();
            this.panelCh1.SuspendLayout();
            this.panelCh3.SuspendLayout();
            this.panelCh2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelCh15.SuspendLayout();
            this.panelCh17.SuspendLayout();
            this.panelCh16.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panelCh14.SuspendLayout();
            this.panelCh13.SuspendLayout();
            this.panelCh12.SuspendLayout();
            this.panelCnt1.SuspendLayout();
            this.panelCnt0.SuspendLayout();
            this.panelCh11.SuspendLayout();
            this.tabControlChannel.SuspendLayout();
            this.tabPageModbus.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCh4
            // 
            this.panelCh4.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh4.Controls.Add(this.adamLight4);
            this.panelCh4.Controls.Add(this.cbxWDT4);
            this.panelCh4.Controls.Add(this.btnCh4);
            this.panelCh4.Location = new System.Drawing.Point(8, 210);
            this.panelCh4.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh4.Name = "panelCh4";
            this.panelCh4.Size = new System.Drawing.Size(235, 50);
            this.panelCh4.TabIndex = 17;
            // 
            // adamLight4
            // 
            this.adamLight4.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight4.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight4.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight4.Location = new System.Drawing.Point(95, 10);
            this.adamLight4.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight4.Name = "adamLight4";
            this.adamLight4.Registration = "";
            this.adamLight4.Size = new System.Drawing.Size(32, 30);
            this.adamLight4.Style = default(Advantech.Graph.LightStyle);
            this.adamLight4.TabIndex = 24;
            this.adamLight4.Value = false;
            // 
            // cbxWDT4
            // 
            this.cbxWDT4.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT4.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT4.Name = "cbxWDT4";
            this.cbxWDT4.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT4.TabIndex = 23;
            this.cbxWDT4.Text = "FSV";
            // 
            // btnCh4
            // 
            this.btnCh4.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh4.Location = new System.Drawing.Point(8, 10);
            this.btnCh4.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh4.Name = "btnCh4";
            this.btnCh4.Size = new System.Drawing.Size(75, 30);
            this.btnCh4.TabIndex = 5;
            this.btnCh4.Text = "DIO";
            this.btnCh4.UseVisualStyleBackColor = false;
            this.btnCh4.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // cbxWDT5
            // 
            this.cbxWDT5.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT5.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT5.Name = "cbxWDT5";
            this.cbxWDT5.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT5.TabIndex = 24;
            this.cbxWDT5.Text = "FSV";
            // 
            // btnCh5
            // 
            this.btnCh5.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh5.Location = new System.Drawing.Point(8, 10);
            this.btnCh5.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh5.Name = "btnCh5";
            this.btnCh5.Size = new System.Drawing.Size(75, 30);
            this.btnCh5.TabIndex = 6;
            this.btnCh5.Text = "DIO";
            this.btnCh5.UseVisualStyleBackColor = false;
            this.btnCh5.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh5
            // 
            this.panelCh5.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh5.Controls.Add(this.adamLight5);
            this.panelCh5.Controls.Add(this.cbxWDT5);
            this.panelCh5.Controls.Add(this.btnCh5);
            this.panelCh5.Location = new System.Drawing.Point(8, 260);
            this.panelCh5.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh5.Name = "panelCh5";
            this.panelCh5.Size = new System.Drawing.Size(235, 50);
            this.panelCh5.TabIndex = 16;
            // 
            // adamLight5
            // 
            this.adamLight5.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight5.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight5.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight5.Location = new System.Drawing.Point(95, 10);
            this.adamLight5.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight5.Name = "adamLight5";
            this.adamLight5.Registration = "";
            this.adamLight5.Size = new System.Drawing.Size(32, 30);
            this.adamLight5.Style = default(Advantech.Graph.LightStyle);
            this.adamLight5.TabIndex = 25;
            this.adamLight5.Value = false;
            // 
            // cbxWDT6
            // 
            this.cbxWDT6.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT6.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT6.Name = "cbxWDT6";
            this.cbxWDT6.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT6.TabIndex = 25;
            this.cbxWDT6.Text = "FSV";
            // 
            // btnCh6
            // 
            this.btnCh6.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh6.Location = new System.Drawing.Point(8, 10);
            this.btnCh6.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh6.Name = "btnCh6";
            this.btnCh6.Size = new System.Drawing.Size(75, 30);
            this.btnCh6.TabIndex = 7;
            this.btnCh6.Text = "DIO";
            this.btnCh6.UseVisualStyleBackColor = false;
            this.btnCh6.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh6
            // 
            this.panelCh6.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh6.Controls.Add(this.adamLight6);
            this.panelCh6.Controls.Add(this.cbxWDT6);
            this.panelCh6.Controls.Add(this.btnCh6);
            this.panelCh6.Location = new System.Drawing.Point(243, 10);
            this.panelCh6.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh6.Name = "panelCh6";
            this.panelCh6.Size = new System.Drawing.Size(235, 50);
            this.panelCh6.TabIndex = 15;
            // 
            // adamLight6
            // 
            this.adamLight6.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight6.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight6.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight6.Location = new System.Drawing.Point(95, 10);
            this.adamLight6.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight6.Name = "adamLight6";
            this.adamLight6.Registration = "";
            this.adamLight6.Size = new System.Drawing.Size(32, 30);
            this.adamLight6.Style = default(Advantech.Graph.LightStyle);
            this.adamLight6.TabIndex = 26;
            this.adamLight6.Value = false;
            // 
            // cbxWDT7
            // 
            this.cbxWDT7.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT7.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT7.Name = "cbxWDT7";
            this.cbxWDT7.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT7.TabIndex = 26;
            this.cbxWDT7.Text = "FSV";
            // 
            // btnCh7
            // 
            this.btnCh7.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh7.Location = new System.Drawing.Point(8, 10);
            this.btnCh7.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh7.Name = "btnCh7";
            this.btnCh7.Size = new System.Drawing.Size(75, 30);
            this.btnCh7.TabIndex = 8;
            this.btnCh7.Text = "DIO";
            this.btnCh7.UseVisualStyleBackColor = false;
            this.btnCh7.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh7
            // 
            this.panelCh7.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh7.Controls.Add(this.adamLight7);
            this.panelCh7.Controls.Add(this.cbxWDT7);
            this.panelCh7.Controls.Add(this.btnCh7);
            this.panelCh7.Location = new System.Drawing.Point(243, 60);
            this.panelCh7.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh7.Name = "panelCh7";
            this.panelCh7.Size = new System.Drawing.Size(235, 50);
            this.panelCh7.TabIndex = 14;
            // 
            // adamLight7
            // 
            this.adamLight7.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight7.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight7.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight7.Location = new System.Drawing.Point(95, 10);
            this.adamLight7.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight7.Name = "adamLight7";
            this.adamLight7.Registration = "";
            this.adamLight7.Size = new System.Drawing.Size(32, 30);
            this.adamLight7.Style = default(Advantech.Graph.LightStyle);
            this.adamLight7.TabIndex = 27;
            this.adamLight7.Value = false;
            // 
            // cbxWDT10
            // 
            this.cbxWDT10.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT10.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT10.Name = "cbxWDT10";
            this.cbxWDT10.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT10.TabIndex = 29;
            this.cbxWDT10.Text = "FSV";
            // 
            // btnCh10
            // 
            this.btnCh10.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh10.Location = new System.Drawing.Point(8, 10);
            this.btnCh10.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh10.Name = "btnCh10";
            this.btnCh10.Size = new System.Drawing.Size(75, 30);
            this.btnCh10.TabIndex = 11;
            this.btnCh10.Text = "DIO";
            this.btnCh10.UseVisualStyleBackColor = false;
            this.btnCh10.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh10
            // 
            this.panelCh10.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh10.Controls.Add(this.adamLight10);
            this.panelCh10.Controls.Add(this.cbxWDT10);
            this.panelCh10.Controls.Add(this.btnCh10);
            this.panelCh10.Location = new System.Drawing.Point(243, 210);
            this.panelCh10.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh10.Name = "panelCh10";
            this.panelCh10.Size = new System.Drawing.Size(235, 50);
            this.panelCh10.TabIndex = 13;
            // 
            // adamLight10
            // 
            this.adamLight10.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight10.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight10.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight10.Location = new System.Drawing.Point(95, 10);
            this.adamLight10.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight10.Name = "adamLight10";
            this.adamLight10.Registration = "";
            this.adamLight10.Size = new System.Drawing.Size(32, 30);
            this.adamLight10.Style = default(Advantech.Graph.LightStyle);
            this.adamLight10.TabIndex = 30;
            this.adamLight10.Value = false;
            // 
            // cbxWDT8
            // 
            this.cbxWDT8.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT8.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT8.Name = "cbxWDT8";
            this.cbxWDT8.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT8.TabIndex = 27;
            this.cbxWDT8.Text = "FSV";
            // 
            // btnCh8
            // 
            this.btnCh8.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh8.Location = new System.Drawing.Point(8, 10);
            this.btnCh8.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh8.Name = "btnCh8";
            this.btnCh8.Size = new System.Drawing.Size(75, 30);
            this.btnCh8.TabIndex = 9;
            this.btnCh8.Text = "DIO";
            this.btnCh8.UseVisualStyleBackColor = false;
            this.btnCh8.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh8
            // 
            this.panelCh8.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh8.Controls.Add(this.adamLight8);
            this.panelCh8.Controls.Add(this.cbxWDT8);
            this.panelCh8.Controls.Add(this.btnCh8);
            this.panelCh8.Location = new System.Drawing.Point(243, 110);
            this.panelCh8.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh8.Name = "panelCh8";
            this.panelCh8.Size = new System.Drawing.Size(235, 50);
            this.panelCh8.TabIndex = 12;
            // 
            // adamLight8
            // 
            this.adamLight8.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight8.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight8.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight8.Location = new System.Drawing.Point(95, 10);
            this.adamLight8.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight8.Name = "adamLight8";
            this.adamLight8.Registration = "";
            this.adamLight8.Size = new System.Drawing.Size(32, 30);
            this.adamLight8.Style = default(Advantech.Graph.LightStyle);
            this.adamLight8.TabIndex = 28;
            this.adamLight8.Value = false;
            // 
            // panelCh9
            // 
            this.panelCh9.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh9.Controls.Add(this.adamLight9);
            this.panelCh9.Controls.Add(this.cbxWDT9);
            this.panelCh9.Controls.Add(this.btnCh9);
            this.panelCh9.Location = new System.Drawing.Point(243, 160);
            this.panelCh9.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh9.Name = "panelCh9";
            this.panelCh9.Size = new System.Drawing.Size(235, 50);
            this.panelCh9.TabIndex = 11;
            // 
            // adamLight9
            // 
            this.adamLight9.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight9.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight9.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight9.Location = new System.Drawing.Point(95, 10);
            this.adamLight9.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight9.Name = "adamLight9";
            this.adamLight9.Registration = "";
            this.adamLight9.Size = new System.Drawing.Size(32, 30);
            this.adamLight9.Style = default(Advantech.Graph.LightStyle);
            this.adamLight9.TabIndex = 29;
            this.adamLight9.Value = false;
            // 
            // cbxWDT9
            // 
            this.cbxWDT9.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT9.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT9.Name = "cbxWDT9";
            this.cbxWDT9.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT9.TabIndex = 28;
            this.cbxWDT9.Text = "FSV";
            // 
            // btnCh9
            // 
            this.btnCh9.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh9.Location = new System.Drawing.Point(8, 10);
            this.btnCh9.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh9.Name = "btnCh9";
            this.btnCh9.Size = new System.Drawing.Size(75, 30);
            this.btnCh9.TabIndex = 10;
            this.btnCh9.Text = "DIO";
            this.btnCh9.UseVisualStyleBackColor = false;
            this.btnCh9.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // labelPromptString
            // 
            this.labelPromptString.AutoSize = true;
            this.labelPromptString.Location = new System.Drawing.Point(8, 315);
            this.labelPromptString.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPromptString.Name = "labelPromptString";
            this.labelPromptString.Size = new System.Drawing.Size(528, 48);
            this.labelPromptString.TabIndex = 22;
            this.labelPromptString.Text = resources.GetString("labelPromptString.Text");
            this.labelPromptString.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxWDT2
            // 
            this.cbxWDT2.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT2.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT2.Name = "cbxWDT2";
            this.cbxWDT2.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT2.TabIndex = 21;
            this.cbxWDT2.Text = "FSV";
            // 
            // btnCh2
            // 
            this.btnCh2.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh2.Location = new System.Drawing.Point(8, 10);
            this.btnCh2.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh2.Name = "btnCh2";
            this.btnCh2.Size = new System.Drawing.Size(75, 30);
            this.btnCh2.TabIndex = 3;
            this.btnCh2.Text = "DIO";
            this.btnCh2.UseVisualStyleBackColor = false;
            this.btnCh2.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // cbxWDT0
            // 
            this.cbxWDT0.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT0.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT0.Name = "cbxWDT0";
            this.cbxWDT0.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT0.TabIndex = 19;
            this.cbxWDT0.Text = "FSV";
            // 
            // btnCh0
            // 
            this.btnCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh0.Location = new System.Drawing.Point(8, 10);
            this.btnCh0.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh0.Name = "btnCh0";
            this.btnCh0.Size = new System.Drawing.Size(75, 30);
            this.btnCh0.TabIndex = 1;
            this.btnCh0.Text = "DIO";
            this.btnCh0.UseVisualStyleBackColor = false;
            this.btnCh0.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh0
            // 
            this.panelCh0.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh0.Controls.Add(this.adamLight0);
            this.panelCh0.Controls.Add(this.cbxWDT0);
            this.panelCh0.Controls.Add(this.btnCh0);
            this.panelCh0.Location = new System.Drawing.Point(8, 10);
            this.panelCh0.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh0.Name = "panelCh0";
            this.panelCh0.Size = new System.Drawing.Size(235, 50);
            this.panelCh0.TabIndex = 20;
            // 
            // adamLight0
            // 
            this.adamLight0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight0.Location = new System.Drawing.Point(95, 10);
            this.adamLight0.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight0.Name = "adamLight0";
            this.adamLight0.Registration = "";
            this.adamLight0.Size = new System.Drawing.Size(32, 30);
            this.adamLight0.Style = default(Advantech.Graph.LightStyle);
            this.adamLight0.TabIndex = 20;
            this.adamLight0.Value = false;
            // 
            // cbxWDT1
            // 
            this.cbxWDT1.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT1.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT1.Name = "cbxWDT1";
            this.cbxWDT1.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT1.TabIndex = 20;
            this.cbxWDT1.Text = "FSV";
            // 
            // btnCh1
            // 
            this.btnCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh1.Location = new System.Drawing.Point(8, 10);
            this.btnCh1.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh1.Name = "btnCh1";
            this.btnCh1.Size = new System.Drawing.Size(75, 30);
            this.btnCh1.TabIndex = 2;
            this.btnCh1.Text = "DIO";
            this.btnCh1.UseVisualStyleBackColor = false;
            this.btnCh1.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh1
            // 
            this.panelCh1.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh1.Controls.Add(this.adamLight1);
            this.panelCh1.Controls.Add(this.cbxWDT1);
            this.panelCh1.Controls.Add(this.btnCh1);
            this.panelCh1.Location = new System.Drawing.Point(8, 60);
            this.panelCh1.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh1.Name = "panelCh1";
            this.panelCh1.Size = new System.Drawing.Size(235, 50);
            this.panelCh1.TabIndex = 19;
            // 
            // adamLight1
            // 
            this.adamLight1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight1.Location = new System.Drawing.Point(95, 10);
            this.adamLight1.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight1.Name = "adamLight1";
            this.adamLight1.Registration = "";
            this.adamLight1.Size = new System.Drawing.Size(32, 30);
            this.adamLight1.Style = default(Advantech.Graph.LightStyle);
            this.adamLight1.TabIndex = 21;
            this.adamLight1.Value = false;
            // 
            // cbxWDT3
            // 
            this.cbxWDT3.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT3.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT3.Name = "cbxWDT3";
            this.cbxWDT3.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT3.TabIndex = 22;
            this.cbxWDT3.Text = "FSV";
            // 
            // btnCh3
            // 
            this.btnCh3.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh3.Location = new System.Drawing.Point(8, 10);
            this.btnCh3.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh3.Name = "btnCh3";
            this.btnCh3.Size = new System.Drawing.Size(75, 30);
            this.btnCh3.TabIndex = 4;
            this.btnCh3.Text = "DIO";
            this.btnCh3.UseVisualStyleBackColor = false;
            this.btnCh3.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh3
            // 
            this.panelCh3.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh3.Controls.Add(this.adamLight3);
            this.panelCh3.Controls.Add(this.cbxWDT3);
            this.panelCh3.Controls.Add(this.btnCh3);
            this.panelCh3.Location = new System.Drawing.Point(8, 160);
            this.panelCh3.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh3.Name = "panelCh3";
            this.panelCh3.Size = new System.Drawing.Size(235, 50);
            this.panelCh3.TabIndex = 18;
            // 
            // adamLight3
            // 
            this.adamLight3.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight3.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight3.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight3.Location = new System.Drawing.Point(95, 10);
            this.adamLight3.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight3.Name = "adamLight3";
            this.adamLight3.Registration = "";
            this.adamLight3.Size = new System.Drawing.Size(32, 30);
            this.adamLight3.Style = default(Advantech.Graph.LightStyle);
            this.adamLight3.TabIndex = 23;
            this.adamLight3.Value = false;
            // 
            // panelCh2
            // 
            this.panelCh2.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh2.Controls.Add(this.adamLight2);
            this.panelCh2.Controls.Add(this.cbxWDT2);
            this.panelCh2.Controls.Add(this.btnCh2);
            this.panelCh2.Location = new System.Drawing.Point(8, 110);
            this.panelCh2.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh2.Name = "panelCh2";
            this.panelCh2.Size = new System.Drawing.Size(235, 50);
            this.panelCh2.TabIndex = 21;
            // 
            // adamLight2
            // 
            this.adamLight2.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight2.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight2.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight2.Location = new System.Drawing.Point(95, 10);
            this.adamLight2.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight2.Name = "adamLight2";
            this.adamLight2.Registration = "";
            this.adamLight2.Size = new System.Drawing.Size(32, 30);
            this.adamLight2.Style = default(Advantech.Graph.LightStyle);
            this.adamLight2.TabIndex = 22;
            this.adamLight2.Value = false;
            // 
            // btnCh11
            // 
            this.btnCh11.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh11.Location = new System.Drawing.Point(8, 10);
            this.btnCh11.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh11.Name = "btnCh11";
            this.btnCh11.Size = new System.Drawing.Size(75, 30);
            this.btnCh11.TabIndex = 12;
            this.btnCh11.Text = "DIO";
            this.btnCh11.UseVisualStyleBackColor = false;
            this.btnCh11.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // cbxWDT16
            // 
            this.cbxWDT16.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT16.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT16.Name = "cbxWDT16";
            this.cbxWDT16.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT16.TabIndex = 35;
            this.cbxWDT16.Text = "FSV";
            // 
            // btnCh16
            // 
            this.btnCh16.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh16.Location = new System.Drawing.Point(8, 10);
            this.btnCh16.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh16.Name = "btnCh16";
            this.btnCh16.Size = new System.Drawing.Size(75, 30);
            this.btnCh16.TabIndex = 17;
            this.btnCh16.Text = "DIO";
            this.btnCh16.UseVisualStyleBackColor = false;
            this.btnCh16.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(8, 365);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(707, 45);
            this.panel1.TabIndex = 42;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.chbxCommWDT, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnApplyWDT, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(700, 34);
            this.tableLayoutPanel1.TabIndex = 41;
            // 
            // chbxCommWDT
            // 
            this.chbxCommWDT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chbxCommWDT.AutoSize = true;
            this.chbxCommWDT.Location = new System.Drawing.Point(4, 4);
            this.chbxCommWDT.Margin = new System.Windows.Forms.Padding(4);
            this.chbxCommWDT.Name = "chbxCommWDT";
            this.chbxCommWDT.Size = new System.Drawing.Size(162, 26);
            this.chbxCommWDT.TabIndex = 37;
            this.chbxCommWDT.Text = "Commnuication WDT";
            // 
            // btnApplyWDT
            // 
            this.btnApplyWDT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnApplyWDT.Location = new System.Drawing.Point(564, 4);
            this.btnApplyWDT.Margin = new System.Windows.Forms.Padding(4);
            this.btnApplyWDT.Name = "btnApplyWDT";
            this.btnApplyWDT.Size = new System.Drawing.Size(132, 26);
            this.btnApplyWDT.TabIndex = 38;
            this.btnApplyWDT.Text = "Apply";
            this.btnApplyWDT.Click += new System.EventHandler(this.btnApplyWDT_Click);
            // 
            // cbxWDT17
            // 
            this.cbxWDT17.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT17.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT17.Name = "cbxWDT17";
            this.cbxWDT17.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT17.TabIndex = 36;
            this.cbxWDT17.Text = "FSV";
            // 
            // btnCh17
            // 
            this.btnCh17.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh17.Location = new System.Drawing.Point(8, 10);
            this.btnCh17.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh17.Name = "btnCh17";
            this.btnCh17.Size = new System.Drawing.Size(75, 30);
            this.btnCh17.TabIndex = 18;
            this.btnCh17.Text = "DIO";
            this.btnCh17.UseVisualStyleBackColor = false;
            this.btnCh17.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh15
            // 
            this.panelCh15.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh15.Controls.Add(this.adamLight15);
            this.panelCh15.Controls.Add(this.cbxWDT15);
            this.panelCh15.Controls.Add(this.btnCh15);
            this.panelCh15.Location = new System.Drawing.Point(477, 160);
            this.panelCh15.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh15.Name = "panelCh15";
            this.panelCh15.Size = new System.Drawing.Size(235, 50);
            this.panelCh15.TabIndex = 2;
            // 
            // adamLight15
            // 
            this.adamLight15.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight15.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight15.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight15.Location = new System.Drawing.Point(95, 10);
            this.adamLight15.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight15.Name = "adamLight15";
            this.adamLight15.Registration = "";
            this.adamLight15.Size = new System.Drawing.Size(32, 30);
            this.adamLight15.Style = default(Advantech.Graph.LightStyle);
            this.adamLight15.TabIndex = 35;
            this.adamLight15.Value = false;
            // 
            // cbxWDT15
            // 
            this.cbxWDT15.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT15.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT15.Name = "cbxWDT15";
            this.cbxWDT15.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT15.TabIndex = 34;
            this.cbxWDT15.Text = "FSV";
            // 
            // btnCh15
            // 
            this.btnCh15.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh15.Location = new System.Drawing.Point(8, 10);
            this.btnCh15.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh15.Name = "btnCh15";
            this.btnCh15.Size = new System.Drawing.Size(75, 30);
            this.btnCh15.TabIndex = 16;
            this.btnCh15.Text = "DIO";
            this.btnCh15.UseVisualStyleBackColor = false;
            this.btnCh15.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh17
            // 
            this.panelCh17.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh17.Controls.Add(this.adamLight17);
            this.panelCh17.Controls.Add(this.cbxWDT17);
            this.panelCh17.Controls.Add(this.btnCh17);
            this.panelCh17.Location = new System.Drawing.Point(477, 260);
            this.panelCh17.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh17.Name = "panelCh17";
            this.panelCh17.Size = new System.Drawing.Size(235, 50);
            this.panelCh17.TabIndex = 0;
            // 
            // adamLight17
            // 
            this.adamLight17.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight17.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight17.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight17.Location = new System.Drawing.Point(95, 10);
            this.adamLight17.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight17.Name = "adamLight17";
            this.adamLight17.Registration = "";
            this.adamLight17.Size = new System.Drawing.Size(32, 30);
            this.adamLight17.Style = default(Advantech.Graph.LightStyle);
            this.adamLight17.TabIndex = 37;
            this.adamLight17.Value = false;
            // 
            // panelCh16
            // 
            this.panelCh16.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh16.Controls.Add(this.adamLight16);
            this.panelCh16.Controls.Add(this.cbxWDT16);
            this.panelCh16.Controls.Add(this.btnCh16);
            this.panelCh16.Location = new System.Drawing.Point(477, 210);
            this.panelCh16.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh16.Name = "panelCh16";
            this.panelCh16.Size = new System.Drawing.Size(235, 50);
            this.panelCh16.TabIndex = 1;
            // 
            // adamLight16
            // 
            this.adamLight16.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight16.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight16.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight16.Location = new System.Drawing.Point(95, 10);
            this.adamLight16.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight16.Name = "adamLight16";
            this.adamLight16.Registration = "";
            this.adamLight16.Size = new System.Drawing.Size(32, 30);
            this.adamLight16.Style = default(Advantech.Graph.LightStyle);
            this.adamLight16.TabIndex = 36;
            this.adamLight16.Value = false;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.panel1);
            this.tabPageChannel.Controls.Add(this.panelCh17);
            this.tabPageChannel.Controls.Add(this.panelCh16);
            this.tabPageChannel.Controls.Add(this.panelCh15);
            this.tabPageChannel.Controls.Add(this.panelCh14);
            this.tabPageChannel.Controls.Add(this.panelCh13);
            this.tabPageChannel.Controls.Add(this.panelCh12);
            this.tabPageChannel.Controls.Add(this.panelCnt1);
            this.tabPageChannel.Controls.Add(this.panelCnt0);
            this.tabPageChannel.Controls.Add(this.panelCh11);
            this.tabPageChannel.Controls.Add(this.panelCh9);
            this.tabPageChannel.Controls.Add(this.panelCh8);
            this.tabPageChannel.Controls.Add(this.panelCh10);
            this.tabPageChannel.Controls.Add(this.panelCh7);
            this.tabPageChannel.Controls.Add(this.panelCh6);
            this.tabPageChannel.Controls.Add(this.panelCh5);
            this.tabPageChannel.Controls.Add(this.panelCh4);
            this.tabPageChannel.Controls.Add(this.panelCh3);
            this.tabPageChannel.Controls.Add(this.panelCh1);
            this.tabPageChannel.Controls.Add(this.panelCh0);
            this.tabPageChannel.Controls.Add(this.panelCh2);
            this.tabPageChannel.Controls.Add(this.labelPromptString);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 25);
            this.tabPageChannel.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(728, 499);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // panelCh14
            // 
            this.panelCh14.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh14.Controls.Add(this.adamLight14);
            this.panelCh14.Controls.Add(this.cbxWDT14);
            this.panelCh14.Controls.Add(this.btnCh14);
            this.panelCh14.Location = new System.Drawing.Point(477, 110);
            this.panelCh14.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh14.Name = "panelCh14";
            this.panelCh14.Size = new System.Drawing.Size(235, 50);
            this.panelCh14.TabIndex = 3;
            // 
            // adamLight14
            // 
            this.adamLight14.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight14.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight14.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight14.Location = new System.Drawing.Point(95, 10);
            this.adamLight14.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight14.Name = "adamLight14";
            this.adamLight14.Registration = "";
            this.adamLight14.Size = new System.Drawing.Size(32, 30);
            this.adamLight14.Style = default(Advantech.Graph.LightStyle);
            this.adamLight14.TabIndex = 34;
            this.adamLight14.Value = false;
            // 
            // cbxWDT14
            // 
            this.cbxWDT14.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT14.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT14.Name = "cbxWDT14";
            this.cbxWDT14.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT14.TabIndex = 33;
            this.cbxWDT14.Text = "FSV";
            // 
            // btnCh14
            // 
            this.btnCh14.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh14.Location = new System.Drawing.Point(8, 10);
            this.btnCh14.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh14.Name = "btnCh14";
            this.btnCh14.Size = new System.Drawing.Size(75, 30);
            this.btnCh14.TabIndex = 15;
            this.btnCh14.Text = "DIO";
            this.btnCh14.UseVisualStyleBackColor = false;
            this.btnCh14.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh13
            // 
            this.panelCh13.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh13.Controls.Add(this.adamLight13);
            this.panelCh13.Controls.Add(this.cbxWDT13);
            this.panelCh13.Controls.Add(this.btnCh13);
            this.panelCh13.Location = new System.Drawing.Point(477, 60);
            this.panelCh13.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh13.Name = "panelCh13";
            this.panelCh13.Size = new System.Drawing.Size(235, 50);
            this.panelCh13.TabIndex = 4;
            // 
            // adamLight13
            // 
            this.adamLight13.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight13.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight13.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight13.Location = new System.Drawing.Point(95, 10);
            this.adamLight13.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight13.Name = "adamLight13";
            this.adamLight13.Registration = "";
            this.adamLight13.Size = new System.Drawing.Size(32, 30);
            this.adamLight13.Style = default(Advantech.Graph.LightStyle);
            this.adamLight13.TabIndex = 33;
            this.adamLight13.Value = false;
            // 
            // cbxWDT13
            // 
            this.cbxWDT13.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT13.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT13.Name = "cbxWDT13";
            this.cbxWDT13.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT13.TabIndex = 32;
            this.cbxWDT13.Text = "FSV";
            // 
            // btnCh13
            // 
            this.btnCh13.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh13.Location = new System.Drawing.Point(8, 10);
            this.btnCh13.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh13.Name = "btnCh13";
            this.btnCh13.Size = new System.Drawing.Size(75, 30);
            this.btnCh13.TabIndex = 14;
            this.btnCh13.Text = "DIO";
            this.btnCh13.UseVisualStyleBackColor = false;
            this.btnCh13.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCh12
            // 
            this.panelCh12.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh12.Controls.Add(this.adamLight12);
            this.panelCh12.Controls.Add(this.cbxWDT12);
            this.panelCh12.Controls.Add(this.btnCh12);
            this.panelCh12.Location = new System.Drawing.Point(477, 10);
            this.panelCh12.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh12.Name = "panelCh12";
            this.panelCh12.Size = new System.Drawing.Size(235, 50);
            this.panelCh12.TabIndex = 5;
            // 
            // adamLight12
            // 
            this.adamLight12.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight12.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight12.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight12.Location = new System.Drawing.Point(95, 10);
            this.adamLight12.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight12.Name = "adamLight12";
            this.adamLight12.Registration = "";
            this.adamLight12.Size = new System.Drawing.Size(32, 30);
            this.adamLight12.Style = default(Advantech.Graph.LightStyle);
            this.adamLight12.TabIndex = 32;
            this.adamLight12.Value = false;
            // 
            // cbxWDT12
            // 
            this.cbxWDT12.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT12.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT12.Name = "cbxWDT12";
            this.cbxWDT12.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT12.TabIndex = 31;
            this.cbxWDT12.Text = "FSV";
            // 
            // btnCh12
            // 
            this.btnCh12.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh12.Location = new System.Drawing.Point(8, 10);
            this.btnCh12.Margin = new System.Windows.Forms.Padding(4);
            this.btnCh12.Name = "btnCh12";
            this.btnCh12.Size = new System.Drawing.Size(75, 30);
            this.btnCh12.TabIndex = 13;
            this.btnCh12.Text = "DIO";
            this.btnCh12.UseVisualStyleBackColor = false;
            this.btnCh12.Click += new System.EventHandler(this.btnCh_Click);
            // 
            // panelCnt1
            // 
            this.panelCnt1.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCnt1.Controls.Add(this.txtCnt1);
            this.panelCnt1.Controls.Add(this.label2);
            this.panelCnt1.Location = new System.Drawing.Point(263, 410);
            this.panelCnt1.Margin = new System.Windows.Forms.Padding(4);
            this.panelCnt1.Name = "panelCnt1";
            this.panelCnt1.Size = new System.Drawing.Size(253, 40);
            this.panelCnt1.TabIndex = 8;
            this.panelCnt1.Visible = false;
            // 
            // txtCnt1
            // 
            this.txtCnt1.Location = new System.Drawing.Point(135, 6);
            this.txtCnt1.Margin = new System.Windows.Forms.Padding(4);
            this.txtCnt1.Name = "txtCnt1";
            this.txtCnt1.ReadOnly = true;
            this.txtCnt1.Size = new System.Drawing.Size(105, 23);
            this.txtCnt1.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(4, 11);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "Counter-1:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelCnt0
            // 
            this.panelCnt0.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCnt0.Controls.Add(this.txtCnt0);
            this.panelCnt0.Controls.Add(this.label1);
            this.panelCnt0.Location = new System.Drawing.Point(8, 410);
            this.panelCnt0.Margin = new System.Windows.Forms.Padding(4);
            this.panelCnt0.Name = "panelCnt0";
            this.panelCnt0.Size = new System.Drawing.Size(253, 40);
            this.panelCnt0.TabIndex = 9;
            this.panelCnt0.Visible = false;
            // 
            // txtCnt0
            // 
            this.txtCnt0.Location = new System.Drawing.Point(135, 6);
            this.txtCnt0.Margin = new System.Windows.Forms.Padding(4);
            this.txtCnt0.Name = "txtCnt0";
            this.txtCnt0.ReadOnly = true;
            this.txtCnt0.Size = new System.Drawing.Size(105, 23);
            this.txtCnt0.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(4, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 30);
            this.label1.TabIndex = 1;
            this.label1.Text = "Counter-0:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelCh11
            // 
            this.panelCh11.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh11.Controls.Add(this.adamLight11);
            this.panelCh11.Controls.Add(this.cbxWDT11);
            this.panelCh11.Controls.Add(this.btnCh11);
            this.panelCh11.Location = new System.Drawing.Point(243, 260);
            this.panelCh11.Margin = new System.Windows.Forms.Padding(4);
            this.panelCh11.Name = "panelCh11";
            this.panelCh11.Size = new System.Drawing.Size(235, 50);
            this.panelCh11.TabIndex = 10;
            // 
            // adamLight11
            // 
            this.adamLight11.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight11.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight11.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight11.Location = new System.Drawing.Point(95, 10);
            this.adamLight11.Margin = new System.Windows.Forms.Padding(4);
            this.adamLight11.Name = "adamLight11";
            this.adamLight11.Registration = "";
            this.adamLight11.Size = new System.Drawing.Size(32, 30);
            this.adamLight11.Style = default(Advantech.Graph.LightStyle);
            this.adamLight11.TabIndex = 31;
            this.adamLight11.Value = false;
            // 
            // cbxWDT11
            // 
            this.cbxWDT11.Location = new System.Drawing.Point(136, 10);
            this.cbxWDT11.Margin = new System.Windows.Forms.Padding(4);
            this.cbxWDT11.Name = "cbxWDT11";
            this.cbxWDT11.Size = new System.Drawing.Size(85, 30);
            this.cbxWDT11.TabIndex = 30;
            this.cbxWDT11.Text = "FSV";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(4, 4);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(736, 30);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "ADAM-60XX (MODBUS)";
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageChannel);
            this.tabControlChannel.Controls.Add(this.tabPageModbus);
            this.tabControlChannel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlChannel.Location = new System.Drawing.Point(11, 34);
            this.tabControlChannel.Margin = new System.Windows.Forms.Padding(4);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(736, 528);
            this.tabControlChannel.TabIndex = 3;
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.listViewModbus);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 25);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(728, 499);
            this.tabPageModbus.TabIndex = 1;
            this.tabPageModbus.Text = "Modbus";
            // 
            // listViewModbus
            // 
            this.listViewModbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLocation,
            this.columnHeaderType,
            this.columnHeaderValDec,
            this.columnHeaderDescription,
            this.ColumnHeaderMode});
            this.listViewModbus.HideSelection = false;
            this.listViewModbus.Location = new System.Drawing.Point(-5, 18);
            this.listViewModbus.Name = "listViewModbus";
            this.listViewModbus.Size = new System.Drawing.Size(739, 463);
            this.listViewModbus.TabIndex = 1;
            this.listViewModbus.UseCompatibleStateImageBehavior = false;
            this.listViewModbus.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderLocation
            // 
            this.columnHeaderLocation.Text = "Location";
            this.columnHeaderLocation.Width = 80;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Type";
            // 
            // columnHeaderValDec
            // 
            this.columnHeaderValDec.Text = "Value";
            this.columnHeaderValDec.Width = 90;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 120;
            // 
            // ColumnHeaderMode
            // 
            this.ColumnHeaderMode.Text = "Mode";
            this.ColumnHeaderMode.Width = 160;
            // 
            // FormCloudDioView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(759, 562);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControlChannel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormCloudDioView";
            this.Text = "FormAdamDIO";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloudDioView_FormClosing);
            this.Load += new System.EventHandler(this.FormCloudDioView_Load);
            this.panelCh4.ResumeLayout(false);
            this.panelCh5.ResumeLayout(false);
            this.panelCh6.ResumeLayout(false);
            this.panelCh7.ResumeLayout(false);
            this.panelCh10.ResumeLayout(false);
            this.panelCh8.ResumeLayout(false);
            this.panelCh9.ResumeLayout(false);
            this.panelCh0.ResumeLayout(false);
            this.panelCh1.ResumeLayout(false);
            this.panelCh3.ResumeLayout(false);
            this.panelCh2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelCh15.ResumeLayout(false);
            this.panelCh17.ResumeLayout(false);
            this.panelCh16.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageChannel.PerformLayout();
            this.panelCh14.ResumeLayout(false);
            this.panelCh13.ResumeLayout(false);
            this.panelCh12.ResumeLayout(false);
            this.panelCnt1.ResumeLayout(false);
            this.panelCnt1.PerformLayout();
            this.panelCnt0.ResumeLayout(false);
            this.panelCnt0.PerformLayout();
            this.panelCh11.ResumeLayout(false);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

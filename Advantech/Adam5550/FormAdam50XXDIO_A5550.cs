/*
 * Shows one digital I/O module as a grid of up to sixteen channel panels, each with a button and
 * an on/off light, and keeps the lights current by polling the device. The constructor stores the
 * shared AdamControl, slot, module type and poll interval, sets the title and works out the
 * channel total. Load then runs the Init method for that type, which labels, shows or hides and
 * enables each panel through InitChannelItems, and starts timer1 only if that succeeds. Each tick
 * calls RefreshLight, which reads the channel values and sets each light to the image held by the
 * hidden pictureBoxOn or pictureBoxOff, while status item 1 reports scan or failure counts.
 * Clicking an output button pauses polling, writes the opposite of that light's current state and
 * repaints, so the lights' image references also serve as the form's record of each output's
 * state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.Adam;


namespace Advantech.Adam5550
{
    /// <summary>
    /// Form hosted inside a caller that supplies its status strip and device connection;
    /// InitializeComponent makes it borderless and maximized.
    /// </summary>
    public class FormAdam50XXDIO_A5550 : Form
    {
        #region Declaration
        /// <summary>
        /// Status strip owned by the caller. Item 0 receives the module title and item 1 the
        /// polling status, so it needs at least two items before the first tick.
        /// </summary>
        StatusStrip m_statusBarMain;

        /// <summary>
        /// Shared device connection used for every read and write; each call addresses the module
        /// through m_iSlot.
        /// </summary>
        AdamControl adamCtl;
        /// <summary>
        /// Chooses both the title and which Init method Load runs; a type with no case in those
        /// switches keeps the default title and makes Load report failure.
        /// </summary>
        Adam5000Type m_Adam5000Type;//ADAM-5050, 5051, ..., etc.
        /// <summary>
        /// Slot index passed unchanged to every device call.
        /// </summary>
        int m_iSlot;
        /// <summary>
        /// Sum of the input and output channel totals for the type. RefreshLight requests this many
        /// values and updates only lights 0 to m_iChTotal-1.
        /// </summary>
        int m_iChTotal;
        /// <summary>
        /// Poll period in milliseconds, copied into timer1.Interval on load.
        /// </summary>
        int m_iInterval;
        /// <summary>
        /// Consecutive failed polls. Any successful poll resets it to zero, and polling stops once
        /// it exceeds 5.
        /// </summary>
        int m_iFailCount;
        /// <summary>
        /// Successful polls since load; shown in the status text and used to space out garbage
        /// collections.
        /// </summary>
        int m_iScanCount;
        #endregion
        /// <summary>
        /// Container that owns timer1, so Dispose releases the timer through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel Adam50XXDIO_A5550_Panel;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Drives polling. It is enabled only after a successful Load and is paused around every
        /// device write.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Holds the Channel page; the Modbus page is removed from it in the constructor.
        /// </summary>
        private TabControl tabControlChannel;
        private TabPage tabPageChannel;
        private Button btnApplyInvert;
        private Button btnApplyWDT;
        /// <summary>
        /// Each channel has a panel holding its button, its light, and WDT and Invert check boxes.
        /// The number suffix is the panel position, which is also the channel index that panel's
        /// button writes.
        /// </summary>
        private Panel panelCh15;
        private CheckBox cbxInvert15;
        private CheckBox cbxWDT15;
        private Button btnCh15;
        private PictureBox adamLight15;
        private Panel panelCh14;
        private CheckBox cbxInvert14;
        private CheckBox cbxWDT14;
        private Button btnCh14;
        private PictureBox adamLight14;
        private Panel panelCh13;
        private CheckBox cbxInvert13;
        private CheckBox cbxWDT13;
        private Button btnCh13;
        private PictureBox adamLight13;
        private Panel panelCh12;
        private CheckBox cbxInvert12;
        private CheckBox cbxWDT12;
        private Button btnCh12;
        private PictureBox adamLight12;
        private Panel panelCh11;
        private CheckBox cbxInvert11;
        private CheckBox cbxWDT11;
        private Button btnCh11;
        private PictureBox adamLight11;
        private Panel panelCh9;
        private CheckBox cbxInvert9;
        private CheckBox cbxWDT9;
        private Button btnCh9;
        private PictureBox adamLight9;
        private Panel panelCh8;
        private CheckBox cbxInvert8;
        private CheckBox cbxWDT8;
        private Button btnCh8;
        private PictureBox adamLight8;
        private Panel panelCh10;
        private CheckBox cbxInvert10;
        private CheckBox cbxWDT10;
        private Button btnCh10;
        private PictureBox adamLight10;
        private Panel panelCh7;
        private CheckBox cbxInvert7;
        private CheckBox cbxWDT7;
        private Button btnCh7;
        private PictureBox adamLight7;
        private Panel panelCh6;
        private CheckBox cbxInvert6;
        private CheckBox cbxWDT6;
        private Button btnCh6;
        private PictureBox adamLight6;
        private Panel panelCh5;
        private CheckBox cbxInvert5;
        private CheckBox cbxWDT5;
        private Button btnCh5;
        private PictureBox adamLight5;
        private Panel panelCh4;
        private CheckBox cbxInvert4;
        private CheckBox cbxWDT4;
        private Button btnCh4;
        private PictureBox adamLight4;
        private Panel panelCh3;
        private CheckBox cbxInvert3;
        private CheckBox cbxWDT3;
        private Button btnCh3;
        private PictureBox adamLight3;
        private Panel panelCh1;
        private CheckBox cbxInvert1;
        private CheckBox cbxWDT1;
        private Button btnCh1;
        private PictureBox adamLight1;
        private Panel panelCh0;
        private CheckBox cbxInvert0;
        private CheckBox cbxWDT0;
        private Button btnCh0;
        private PictureBox adamLight0;
        private Panel panelCh2;
        private CheckBox cbxInvert2;
        private CheckBox cbxWDT2;
        private Button btnCh2;
        private PictureBox adamLight2;
        private TabPage tabPageModbus;
        private ListView listViewModbus;
        private ColumnHeader columnHeaderLocation;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderValDec;
        private ColumnHeader columnHeaderDescription;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblTitle;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// pictureBoxOn and pictureBoxOff stay hidden and serve only as sources of the on and off
        /// images. Lights share these Image objects so their state can be compared by reference.
        /// </summary>
        private PictureBox pictureBoxOn;
        private PictureBox pictureBoxOff;


        /// <summary>
        /// Only copies arguments and sets labels; no device call happens until Load.
        /// </summary>
        public FormAdam50XXDIO_A5550(
            ref StatusStrip i_statusBarMain, ref AdamControl i_adamCtl, int i_iSlot,
            Adam5000Type i_Adam5000Type, int i_iInterval)
        {
            // Must run first because the lines below write to lblTitle and tabControlChannel.
            InitializeComponent();

            adamCtl = i_adamCtl;

            m_statusBarMain = i_statusBarMain;
            m_iSlot = i_iSlot;
            m_Adam5000Type = i_Adam5000Type;
            m_iInterval = i_iInterval;
            // Sets the title shown in the form header and reused on the status strip; unlisted
            // types keep the designer's default title.
            switch (m_Adam5000Type)
            {
                case Adam5000Type.Adam5050:
                    lblTitle.Text = "ADAM-5050";
                    break;
                case Adam5000Type.Adam5051:
                    lblTitle.Text = "ADAM-5051";
                    break;
                case Adam5000Type.Adam5052:
                    lblTitle.Text = "ADAM-5052";
                    break;
                case Adam5000Type.Adam5055:
                    lblTitle.Text = "ADAM-5055";
                    break;
                case Adam5000Type.Adam5056:
                    lblTitle.Text = "ADAM-5056";
                    break;
                case Adam5000Type.Adam5060:
                    lblTitle.Text = "ADAM-5060";
                    break;
                case Adam5000Type.Adam5068:
                    lblTitle.Text = "ADAM-5068";
                    break;
                case Adam5000Type.Adam5069:
                    lblTitle.Text = "ADAM-5069";
                    break;
            }

            // Writes to item 0 of the caller's strip; a strip with no items would throw here.
            m_statusBarMain.Items[0].Text = lblTitle.Text + ":";

            // The combined count decides how many lights RefreshLight updates. For example, a type
            // reporting 8 inputs and 8 outputs gives 16, while one reporting 6 outputs and no
            // inputs gives 6.
            m_iChTotal =
                DigitalInput.GetChannelTotal(m_Adam5000Type) +
                DigitalOutput.GetChannelTotal(m_Adam5000Type);

            //Hide "Modbus" Tab page
            tabControlChannel.Controls.Remove(tabPageModbus);
        }

        /// <summary>
        /// Sets up one channel panel and advances the running counters shared across the sixteen
        /// calls of an Init method, so call order determines numbering. A non-negative i_iCh
        /// selects positional labels "ChNN/DI" or "ChNN/DO" and advances i_iCh. A negative i_iCh
        /// labels by the separate input or output count instead. Example: with i_iCh = -1, eight
        /// output calls followed by eight input calls give "DO 0".."DO 7", then "DI 0".."DI 7".
        /// </summary>
        protected void InitChannelItems(
            bool i_bVisable,
            bool i_bIsDI,
            bool i_bIsMasked,
            ref int i_iCh,
            ref int i_iDI,
            ref int i_iDO,
            ref Panel panelCh,
            ref Button btnCh,
            ref CheckBox cbxWDT,
            ref CheckBox cbxInvert
            )
        {
            // Only visible panels are labelled and counted; hidden ones fall to the else branch.
            if (i_bVisable)
            {
                panelCh.Visible = true;

                // Input buttons are disabled because inputs are only read; i_iDI still advances so
                // the next input gets the next number.
                if (i_bIsDI)
                {
                    if (i_iCh >= 0)
                    {
                        // Two-digit positional label, e.g. position 3 gives "Ch03/DI".
                        btnCh.Text = "Ch" + i_iCh.ToString("00") + "/DI";
                        i_iCh++;
                    }
                    else
                    {
                        // i_iDI is read before the increment below, so the first input is labelled
                        // "DI 0".
                        btnCh.Text = "DI " + i_iDI.ToString();
                    }
                    btnCh.Enabled = false;
                    i_iDI++;

                    // With a connection present, the invert box of an input stays disabled. Only
                    // when adamCtl is null are it and the Apply Invert button enabled; both start
                    // hidden in the designer.
                    if (adamCtl != null)
                    {
                        cbxInvert.Enabled = false;
                    }
                    else
                    {
                        cbxInvert.Enabled = true;
                        btnApplyInvert.Enabled = true;
                    }
                }
                else
                {
                    // Output labelling follows the same positional-or-count rule as inputs, using
                    // i_iDO.
                    if (i_iCh >= 0)
                    {
                        btnCh.Text = "Ch" + i_iCh.ToString("00") + "/DO";
                        i_iCh++;
                    }
                    else
                    {
                        btnCh.Text = "DO " + i_iDO.ToString();
                    }
                    // i_bIsMasked disables the button so that output cannot be toggled; every call
                    // shown passes false.
                    if (i_bIsMasked)
                    {
                        btnCh.Enabled = false;
                    }
                    else
                    {
                        btnCh.Enabled = true;
                    }
                    // Advances whether or not the button is enabled, so masked outputs still take
                    // a number.
                    i_iDO++;
                    // Invert is never offered for an output.
                    cbxInvert.Enabled = false;
                }

            }
            else
            {
                // Hidden panels keep their designer label and advance no counter, so later visible
                // panels continue numbering from the last visible one.
                panelCh.Visible = false;
            }

        }


        /// <summary>
        /// Reads channel directions from the module: GetUniversalStatus yields one flag per
        /// channel, with true meaning input. Numbering is positional from 0, so panel k becomes
        /// "ChKK/DI" or "ChKK/DO". For example, flags true for 0–7 and false for 8–15 give
        /// "Ch00/DI".."Ch07/DI" and "Ch08/DO".."Ch15/DO", with buttons 8–15 enabled. Returns false
        /// and leaves every panel as designed when the read fails or does not return exactly 16
        /// flags; Load then reports failure and skips polling.
        /// </summary>
        protected bool InitAdam5050()
        {
            bool[] channels;
            int iCh, iDI, iDO;

            // Starting iCh at 0, not -1, is what selects positional labels in InitChannelItems.
            iCh = 0;
            iDI = 0;
            iDO = 0;
            // The && short-circuits, so channels.Length is examined only after a successful read.
            if (adamCtl.DigitalInput().GetUniversalStatus(m_iSlot, out channels) && (channels.Length == 16))
            {
                InitChannelItems(true, channels[0], false, ref iCh, ref iDI, ref iDO, ref panelCh0, ref btnCh0, ref cbxWDT0, ref cbxInvert0);
                InitChannelItems(true, channels[1], false, ref iCh, ref iDI, ref iDO, ref panelCh1, ref btnCh1, ref cbxWDT1, ref cbxInvert1);
                InitChannelItems(true, channels[2], false, ref iCh, ref iDI, ref iDO, ref panelCh2, ref btnCh2, ref cbxWDT2, ref cbxInvert2);
                InitChannelItems(true, channels[3], false, ref iCh, ref iDI, ref iDO, ref panelCh3, ref btnCh3, ref cbxWDT3, ref cbxInvert3);
                InitChannelItems(true, channels[4], false, ref iCh, ref iDI, ref iDO, ref panelCh4, ref btnCh4, ref cbxWDT4, ref cbxInvert4);
                InitChannelItems(true, channels[5], false, ref iCh, ref iDI, ref iDO, ref panelCh5, ref btnCh5, ref cbxWDT5, ref cbxInvert5);
                InitChannelItems(true, channels[6], false, ref iCh, ref iDI, ref iDO, ref panelCh6, ref btnCh6, ref cbxWDT6, ref cbxInvert6);
                InitChannelItems(true, channels[7], false, ref iCh, ref iDI, ref iDO, ref panelCh7, ref btnCh7, ref cbxWDT7, ref cbxInvert7);
                InitChannelItems(true, channels[8], false, ref iCh, ref iDI, ref iDO, ref panelCh8, ref btnCh8, ref cbxWDT8, ref cbxInvert8);
                InitChannelItems(true, channels[9], false, ref iCh, ref iDI, ref iDO, ref panelCh9, ref btnCh9, ref cbxWDT9, ref cbxInvert9);
                InitChannelItems(true, channels[10], false, ref iCh, ref iDI, ref iDO, ref panelCh10, ref btnCh10, ref cbxWDT10, ref cbxInvert10);
                InitChannelItems(true, channels[11], false, ref iCh, ref iDI, ref iDO, ref panelCh11, ref btnCh11, ref cbxWDT11, ref cbxInvert11);
                InitChannelItems(true, channels[12], false, ref iCh, ref iDI, ref iDO, ref panelCh12, ref btnCh12, ref cbxWDT12, ref cbxInvert12);
                InitChannelItems(true, channels[13], false, ref iCh, ref iDI, ref iDO, ref panelCh13, ref btnCh13, ref cbxWDT13, ref cbxInvert13);
                InitChannelItems(true, channels[14], false, ref iCh, ref iDI, ref iDO, ref panelCh14, ref btnCh14, ref cbxWDT14, ref cbxInvert14);
                InitChannelItems(true, channels[15], false, ref iCh, ref iDI, ref iDO, ref panelCh15, ref btnCh15, ref cbxWDT15, ref cbxInvert15);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sixteen inputs labelled "DI 0".."DI 15", since iCh = -1 selects count-based labels; all
        /// buttons end up disabled. Needs no device call and always returns true.
        /// </summary>
        protected bool InitAdam5051()
        {
            int iCh = -1;
            int iDI = 0;
            int iDO = 0;

            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh0, ref btnCh0, ref cbxWDT0, ref cbxInvert0);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh1, ref btnCh1, ref cbxWDT1, ref cbxInvert1);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh2, ref btnCh2, ref cbxWDT2, ref cbxInvert2);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh3, ref btnCh3, ref cbxWDT3, ref cbxInvert3);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh4, ref btnCh4, ref cbxWDT4, ref cbxInvert4);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh5, ref btnCh5, ref cbxWDT5, ref cbxInvert5);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh6, ref btnCh6, ref cbxWDT6, ref cbxInvert6);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh7, ref btnCh7, ref cbxWDT7, ref cbxInvert7);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh8, ref btnCh8, ref cbxWDT8, ref cbxInvert8);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh9, ref btnCh9, ref cbxWDT9, ref cbxInvert9);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh10, ref btnCh10, ref cbxWDT10, ref cbxInvert10);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh11, ref btnCh11, ref cbxWDT11, ref cbxInvert11);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh12, ref btnCh12, ref cbxWDT12, ref cbxInvert12);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh13, ref btnCh13, ref cbxWDT13, ref cbxInvert13);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh14, ref btnCh14, ref cbxWDT14, ref cbxInvert14);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh15, ref btnCh15, ref cbxWDT15, ref cbxInvert15);
            
            return true;
        }

        /// <summary>
        /// Panels 0–7 become inputs "DI 0".."DI 7"; panels 8–15 are hidden.
        /// </summary>
        protected bool InitAdam5052()
        {
            int iCh = -1;
            int iDI = 0;
            int iDO = 0;

            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh0, ref btnCh0, ref cbxWDT0, ref cbxInvert0);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh1, ref btnCh1, ref cbxWDT1, ref cbxInvert1);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh2, ref btnCh2, ref cbxWDT2, ref cbxInvert2);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh3, ref btnCh3, ref cbxWDT3, ref cbxInvert3);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh4, ref btnCh4, ref cbxWDT4, ref cbxInvert4);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh5, ref btnCh5, ref cbxWDT5, ref cbxInvert5);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh6, ref btnCh6, ref cbxWDT6, ref cbxInvert6);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh7, ref btnCh7, ref cbxWDT7, ref cbxInvert7);
            InitChannelItems(false, true, false, ref iCh, ref iDI, ref iDO, ref panelCh8, ref btnCh8, ref cbxWDT8, ref cbxInvert8);
            InitChannelItems(false, true, false, ref iCh, ref iDI, ref iDO, ref panelCh9, ref btnCh9, ref cbxWDT9, ref cbxInvert9);
            InitChannelItems(false, true, false, ref iCh, ref iDI, ref iDO, ref panelCh10, ref btnCh10, ref cbxWDT10, ref cbxInvert10);
            InitChannelItems(false, true, false, ref iCh, ref iDI, ref iDO, ref panelCh11, ref btnCh11, ref cbxWDT11, ref cbxInvert11);
            InitChannelItems(false, true, false, ref iCh, ref iDI, ref iDO, ref panelCh12, ref btnCh12, ref cbxWDT12, ref cbxInvert12);
            InitChannelItems(false, true, false, ref iCh, ref iDI, ref iDO, ref panelCh13, ref btnCh13, ref cbxWDT13, ref cbxInvert13);
            InitChannelItems(false, true, false, ref iCh, ref iDI, ref iDO, ref panelCh14, ref btnCh14, ref cbxWDT14, ref cbxInvert14);
            InitChannelItems(false, true, false, ref iCh, ref iDI, ref iDO, ref panelCh15, ref btnCh15, ref cbxWDT15, ref cbxInvert15);

            return true;
        }

        /// <summary>
        /// Panels 0–7 become outputs "DO 0".."DO 7" with enabled buttons. Panels 8–15 become inputs
        /// whose numbering restarts at "DI 0", because the input and output counts are separate.
        /// </summary>
        protected bool InitAdam5055()
        {
            int iCh = -1;
            int iDI = 0;
            int iDO = 0;

            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh0, ref btnCh0, ref cbxWDT0, ref cbxInvert0);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh1, ref btnCh1, ref cbxWDT1, ref cbxInvert1);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh2, ref btnCh2, ref cbxWDT2, ref cbxInvert2);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh3, ref btnCh3, ref cbxWDT3, ref cbxInvert3);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh4, ref btnCh4, ref cbxWDT4, ref cbxInvert4);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh5, ref btnCh5, ref cbxWDT5, ref cbxInvert5);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh6, ref btnCh6, ref cbxWDT6, ref cbxInvert6);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh7, ref btnCh7, ref cbxWDT7, ref cbxInvert7);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh8, ref btnCh8, ref cbxWDT8, ref cbxInvert8);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh9, ref btnCh9, ref cbxWDT9, ref cbxInvert9);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh10, ref btnCh10, ref cbxWDT10, ref cbxInvert10);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh11, ref btnCh11, ref cbxWDT11, ref cbxInvert11);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh12, ref btnCh12, ref cbxWDT12, ref cbxInvert12);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh13, ref btnCh13, ref cbxWDT13, ref cbxInvert13);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh14, ref btnCh14, ref cbxWDT14, ref cbxInvert14);
            InitChannelItems(true, true, false, ref iCh, ref iDI, ref iDO, ref panelCh15, ref btnCh15, ref cbxWDT15, ref cbxInvert15);
            return true;
        }

        /// <summary>
        /// All sixteen panels become outputs "DO 0".."DO 15"; clicking panel k writes channel k.
        /// </summary>
        protected bool InitAdam5056()
        {
            int iCh = -1;
            int iDI = 0;
            int iDO = 0;

            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh0, ref btnCh0, ref cbxWDT0, ref cbxInvert0);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh1, ref btnCh1, ref cbxWDT1, ref cbxInvert1);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh2, ref btnCh2, ref cbxWDT2, ref cbxInvert2);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh3, ref btnCh3, ref cbxWDT3, ref cbxInvert3);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh4, ref btnCh4, ref cbxWDT4, ref cbxInvert4);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh5, ref btnCh5, ref cbxWDT5, ref cbxInvert5);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh6, ref btnCh6, ref cbxWDT6, ref cbxInvert6);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh7, ref btnCh7, ref cbxWDT7, ref cbxInvert7);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh8, ref btnCh8, ref cbxWDT8, ref cbxInvert8);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh9, ref btnCh9, ref cbxWDT9, ref cbxInvert9);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh10, ref btnCh10, ref cbxWDT10, ref cbxInvert10);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh11, ref btnCh11, ref cbxWDT11, ref cbxInvert11);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh12, ref btnCh12, ref cbxWDT12, ref cbxInvert12);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh13, ref btnCh13, ref cbxWDT13, ref cbxInvert13);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh14, ref btnCh14, ref cbxWDT14, ref cbxInvert14);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh15, ref btnCh15, ref cbxWDT15, ref cbxInvert15);
            return true;
        }

        /// <summary>
        /// Six outputs on panels 0–5, labelled "DO 0".."DO 5"; panels 6–15 are hidden.
        /// </summary>
        protected bool InitAdam5060()
        {
            int iCh = -1;
            int iDI = 0;
            int iDO = 0;

            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh0, ref btnCh0, ref cbxWDT0, ref cbxInvert0);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh1, ref btnCh1, ref cbxWDT1, ref cbxInvert1);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh2, ref btnCh2, ref cbxWDT2, ref cbxInvert2);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh3, ref btnCh3, ref cbxWDT3, ref cbxInvert3);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh4, ref btnCh4, ref cbxWDT4, ref cbxInvert4);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh5, ref btnCh5, ref cbxWDT5, ref cbxInvert5);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh6, ref btnCh6, ref cbxWDT6, ref cbxInvert6);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh7, ref btnCh7, ref cbxWDT7, ref cbxInvert7);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh8, ref btnCh8, ref cbxWDT8, ref cbxInvert8);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh9, ref btnCh9, ref cbxWDT9, ref cbxInvert9);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh10, ref btnCh10, ref cbxWDT10, ref cbxInvert10);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh11, ref btnCh11, ref cbxWDT11, ref cbxInvert11);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh12, ref btnCh12, ref cbxWDT12, ref cbxInvert12);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh13, ref btnCh13, ref cbxWDT13, ref cbxInvert13);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh14, ref btnCh14, ref cbxWDT14, ref cbxInvert14);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh15, ref btnCh15, ref cbxWDT15, ref cbxInvert15);
            return true;
        }

        /// <summary>
        /// Eight outputs on panels 0–7, labelled "DO 0".."DO 7"; panels 8–15 are hidden.
        /// </summary>
        protected bool InitAdam5068()
        {
            int iCh = -1;
            int iDI = 0;
            int iDO = 0;

            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh0, ref btnCh0, ref cbxWDT0, ref cbxInvert0);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh1, ref btnCh1, ref cbxWDT1, ref cbxInvert1);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh2, ref btnCh2, ref cbxWDT2, ref cbxInvert2);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh3, ref btnCh3, ref cbxWDT3, ref cbxInvert3);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh4, ref btnCh4, ref cbxWDT4, ref cbxInvert4);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh5, ref btnCh5, ref cbxWDT5, ref cbxInvert5);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh6, ref btnCh6, ref cbxWDT6, ref cbxInvert6);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh7, ref btnCh7, ref cbxWDT7, ref cbxInvert7);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh8, ref btnCh8, ref cbxWDT8, ref cbxInvert8);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh9, ref btnCh9, ref cbxWDT9, ref cbxInvert9);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh10, ref btnCh10, ref cbxWDT10, ref cbxInvert10);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh11, ref btnCh11, ref cbxWDT11, ref cbxInvert11);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh12, ref btnCh12, ref cbxWDT12, ref cbxInvert12);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh13, ref btnCh13, ref cbxWDT13, ref cbxInvert13);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh14, ref btnCh14, ref cbxWDT14, ref cbxInvert14);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh15, ref btnCh15, ref cbxWDT15, ref cbxInvert15);
            return true;
        }

        /// <summary>
        /// Same panel layout as InitAdam5068: eight outputs on panels 0–7, the rest hidden.
        /// </summary>
        protected bool InitAdam5069()
        {
            int iCh = -1;
            int iDI = 0;
            int iDO = 0;

            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh0, ref btnCh0, ref cbxWDT0, ref cbxInvert0);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh1, ref btnCh1, ref cbxWDT1, ref cbxInvert1);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh2, ref btnCh2, ref cbxWDT2, ref cbxInvert2);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh3, ref btnCh3, ref cbxWDT3, ref cbxInvert3);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh4, ref btnCh4, ref cbxWDT4, ref cbxInvert4);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh5, ref btnCh5, ref cbxWDT5, ref cbxInvert5);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh6, ref btnCh6, ref cbxWDT6, ref cbxInvert6);
            InitChannelItems(true, false, false, ref iCh, ref iDI, ref iDO, ref panelCh7, ref btnCh7, ref cbxWDT7, ref cbxInvert7);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh8, ref btnCh8, ref cbxWDT8, ref cbxInvert8);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh9, ref btnCh9, ref cbxWDT9, ref cbxInvert9);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh10, ref btnCh10, ref cbxWDT10, ref cbxInvert10);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh11, ref btnCh11, ref cbxWDT11, ref cbxInvert11);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh12, ref btnCh12, ref cbxWDT12, ref cbxInvert12);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh13, ref btnCh13, ref cbxWDT13, ref cbxInvert13);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh14, ref btnCh14, ref cbxWDT14, ref cbxInvert14);
            InitChannelItems(false, false, false, ref iCh, ref iDI, ref iDO, ref panelCh15, ref btnCh15, ref cbxWDT15, ref cbxInvert15);
            return true;
        }

        /// <summary>
        /// Configures the panels for m_Adam5000Type and starts polling only on success. A type with
        /// no case leaves bRetVal false and shows the error instead.
        /// </summary>
        private void FormAdam50XXDIO_A5550_Load(object sender, EventArgs e)
        {
            bool bRetVal = false;

            switch (m_Adam5000Type)
            {
                case Adam5000Type.Adam5050:
                    bRetVal = InitAdam5050();
                    break;
                case Adam5000Type.Adam5051:
                    bRetVal = InitAdam5051();
                    break;
                case Adam5000Type.Adam5052:
                    bRetVal = InitAdam5052();
                    break;
                case Adam5000Type.Adam5055:
                    bRetVal = InitAdam5055();
                    break;
                case Adam5000Type.Adam5056:
                    bRetVal = InitAdam5056();
                    break;
                case Adam5000Type.Adam5060:
                    bRetVal = InitAdam5060();
                    break;
                case Adam5000Type.Adam5068:
                    bRetVal = InitAdam5068();
                    break;
                case Adam5000Type.Adam5069:
                    bRetVal = InitAdam5069();
                    break;
            }
            // Restores the default cursor whatever the outcome.
            Cursor.Current = Cursors.Default;

            if (bRetVal)
            {
                // Counters are reset before the timer starts, so the first tick counts from zero.
                m_iFailCount = 0;
                m_iScanCount = 0;

                // A Windows Forms timer interval must be at least 1 ms; a smaller m_iInterval
                // throws here.
                timer1.Interval = m_iInterval;
                timer1.Enabled = true;
            }
            else
            {
                MessageBox.Show("Initialize form failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }//End of form load

        /// <summary>
        /// Stops polling so no tick runs after the form begins closing and writes to the caller's
        /// status strip.
        /// </summary>
        private void FormAdam50XXDIO_A5550_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
        }


        /// <summary>
        /// Reads m_iChTotal values through the input interface for all channels, outputs included,
        /// and paints lights in panel order. It returns the read's success so timer1_Tick can count
        /// failures. Lights at or beyond m_iChTotal are left untouched; for example, with a total
        /// of 6 only lights 0–5 change. Element k of the array is treated as belonging to panel k.
        /// </summary>
        bool RefreshLight()
        {
            bool[] channels;

            if (adamCtl.DigitalInput().GetValues(m_iSlot, m_iChTotal, out channels))
            {
                // Each guard keeps the index inside the count that was requested.
                if (m_iChTotal > 0) SetLightImage(ref adamLight0, channels[0]);
                if (m_iChTotal > 1) SetLightImage(ref adamLight1, channels[1]);
                if (m_iChTotal > 2) SetLightImage(ref adamLight2, channels[2]);
                if (m_iChTotal > 3) SetLightImage(ref adamLight3, channels[3]);
                if (m_iChTotal > 4) SetLightImage(ref adamLight4, channels[4]);
                if (m_iChTotal > 5) SetLightImage(ref adamLight5, channels[5]);
                if (m_iChTotal > 6) SetLightImage(ref adamLight6, channels[6]);
                if (m_iChTotal > 7) SetLightImage(ref adamLight7, channels[7]);
                if (m_iChTotal > 8) SetLightImage(ref adamLight8, channels[8]);
                if (m_iChTotal > 9) SetLightImage(ref adamLight9, channels[9]);
                if (m_iChTotal > 10) SetLightImage(ref adamLight10, channels[10]);
                if (m_iChTotal > 11) SetLightImage(ref adamLight11, channels[11]);
                if (m_iChTotal > 12) SetLightImage(ref adamLight12, channels[12]);
                if (m_iChTotal > 13) SetLightImage(ref adamLight13, channels[13]);
                if (m_iChTotal > 14) SetLightImage(ref adamLight14, channels[14]);
                if (m_iChTotal > 15) SetLightImage(ref adamLight15, channels[15]);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Assigns the shared image object of the hidden source box, which lets btnCh_Click tell a
        /// light's state by comparing references.
        /// </summary>
        void SetLightImage(ref PictureBox light, bool OnOff)
        {
            if (OnOff)
            {
                light.Image = pictureBoxOn.Image;
            }
            else
            {
                light.Image = pictureBoxOff.Image;
            }
        }


        void RefreshInvert()
        {
        }

        /// <summary>
        /// Runs on the UI thread each interval: rewrites status item 1, polls, then decides whether
        /// to stop. Only consecutive failures stop polling, because any success resets
        /// m_iFailCount.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Text is rebuilt each tick with the count appended below, so the strip shows only the
            // latest result. The ForeColor reset undoes the white set on suspension.
            m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.Black;
            m_statusBarMain.Items[1].Text =
                "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

            if (RefreshLight())
            {
                m_iScanCount++;
                m_iFailCount = 0;

                m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Lime;
                m_statusBarMain.Items[1].Text += (m_iScanCount).ToString() + " times...";
            }
            else
            {
                m_iFailCount++;

                m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Yellow;
                m_statusBarMain.Items[1].Text += (m_iFailCount).ToString() + " failures...";
            }

            // Triggers on the sixth consecutive failure (6 > 5). The timer is disabled before the
            // modal box, whose message loop would otherwise keep delivering ticks.
            if (m_iFailCount > 5)
            {
                timer1.Enabled = false;

                m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Red;
                m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";

                MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            // m_iScanCount changes only on success, so while polls keep failing the same value is
            // tested again. At start it is 0, and 0 % 50 == 0 runs a collection on every tick
            // until the first success; afterwards collections follow successful polls 50, 100, and
            // so on.
            if (m_iScanCount % 50 == 0)
            {
                GC.Collect();
            }

        }// End of timer1_Tick


        /// <summary>
        /// Toggles one output. Polling pauses so the write and repaint are not interleaved with a
        /// tick, the current state comes from the light's image reference, and the opposite value
        /// is written. A light showing neither shared image, such as the designer's initial image
        /// before the first poll, counts as off, so the click writes on. The timer is re-enabled
        /// unconditionally, which also resumes polling suspended after failures; m_iFailCount is
        /// not reset, so one more failed poll suspends it again.
        /// </summary>
        void btnCh_Click(int i_iCh, PictureBox light)
        {
            int i_nOnOff;

            timer1.Enabled = false;

            // Reference comparison against the shared on image, which SetLightImage assigns.
            if (light.Image == pictureBoxOn.Image)
            {
                i_nOnOff = 0;//To turn off
            }
            else
            {
                i_nOnOff = 1;//To turn on
            }

            // Converts the 0/1 choice back to the bool SetValue expects.
            if (adamCtl.DigitalOutput().SetValue(m_iSlot, i_iCh, (i_nOnOff == 1)))
            {
                // Repaints every light at once; its result is ignored, and the next tick reads
                // again.
                RefreshLight();
            }
            else
            {
                MessageBox.Show("Set digital output failed!",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            timer1.Enabled = true;
        }


        /// <summary>
        /// Each handler passes its panel position as the channel index together with that panel's
        /// light, whatever the button's label; for example, the button labelled "DO 0" on panel 0
        /// writes channel 0.
        /// </summary>
        private void btnCh0_Click(object sender, EventArgs e)
        {
            btnCh_Click(0, adamLight0);
        }
        private void btnCh1_Click(object sender, EventArgs e)
        {
            btnCh_Click(1, adamLight1);
        }
        private void btnCh2_Click(object sender, EventArgs e)
        {
            btnCh_Click(2, adamLight2);
        }
        private void btnCh3_Click(object sender, EventArgs e)
        {
            btnCh_Click(3, adamLight3);
        }
        private void btnCh4_Click(object sender, EventArgs e)
        {
            btnCh_Click(4, adamLight4);
        }
        private void btnCh5_Click(object sender, EventArgs e)
        {
            btnCh_Click(5, adamLight5);
        }
        private void btnCh6_Click(object sender, EventArgs e)
        {
            btnCh_Click(6, adamLight6);
        }
        private void btnCh7_Click(object sender, EventArgs e)
        {
            btnCh_Click(7, adamLight7);
        }
        private void btnCh8_Click(object sender, EventArgs e)
        {
            btnCh_Click(8, adamLight8);
        }
        private void btnCh9_Click(object sender, EventArgs e)
        {
            btnCh_Click(9, adamLight9);
        }
        private void btnCh10_Click(object sender, EventArgs e)
        {
            btnCh_Click(10, adamLight10);
        }
        private void btnCh11_Click(object sender, EventArgs e)
        {
            btnCh_Click(11, adamLight11);
        }
        private void btnCh12_Click(object sender, EventArgs e)
        {
            btnCh_Click(12, adamLight12);
        }
        private void btnCh13_Click(object sender, EventArgs e)
        {
            btnCh_Click(13, adamLight13);
        }
        private void btnCh14_Click(object sender, EventArgs e)
        {
            btnCh_Click(14, adamLight14);
        }
        private void btnCh15_Click(object sender, EventArgs e)
        {
            btnCh_Click(15, adamLight15);
        }


        /// <summary>
        /// Collects all sixteen Invert boxes in panel order, visible or not, and sends them as one
        /// mask; unchecked boxes contribute false. Polling is paused for the write and resumed
        /// afterwards whatever the outcome.
        /// </summary>
        private void btnApplyInvert_Click(object sender, EventArgs e)
        {
            bool[] channels = new bool[16];

            timer1.Enabled = false;

            channels[0] = cbxInvert0.Checked;
            channels[1] = cbxInvert1.Checked;
            channels[2] = cbxInvert2.Checked;
            channels[3] = cbxInvert3.Checked;
            channels[4] = cbxInvert4.Checked;
            channels[5] = cbxInvert5.Checked;
            channels[6] = cbxInvert6.Checked;
            channels[7] = cbxInvert7.Checked;
            channels[8] = cbxInvert8.Checked;
            channels[9] = cbxInvert9.Checked;
            channels[10] = cbxInvert10.Checked;
            channels[11] = cbxInvert11.Checked;
            channels[12] = cbxInvert12.Checked;
            channels[13] = cbxInvert13.Checked;
            channels[14] = cbxInvert14.Checked;
            channels[15] = cbxInvert15.Checked;

            // RefreshInvert runs only after the mask write succeeds.
            if (adamCtl.DigitalInput().SetInvertMask(m_iSlot, channels))
            {
                MessageBox.Show("Set invert mask done!", "Information");

                RefreshInvert();
            }
            else
            {
                MessageBox.Show("Set invert mask failed!",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            timer1.Enabled = true;
        }

        /// <summary>
        /// Disposes the designer components, including timer1 created on that container, then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: a table with a 45 px title row, holding the title label and the
        /// hidden on/off image sources, and a tab control filling the rest. The Channel page holds
        /// sixteen panels 40 px tall, 0–7 in a left column at x=16 and 8–15 in a right column at
        /// x=280, with panel k at y = 8 + 40·(k mod 8). The WDT and Invert boxes and both Apply
        /// buttons start hidden. The Modbus page is built here but removed by the constructor. Each
        /// channel button, timer1.Tick, Load and FormClosing are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam50XXDIO_A5550));
            this.Adam50XXDIO_A5550_Panel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.btnApplyInvert = new System.Windows.Forms.Button();
            this.btnApplyWDT = new System.Windows.Forms.Button();
            this.panelCh15 = new System.Windows.Forms.Panel();
            this.cbxInvert15 = new System.Windows.Forms.CheckBox();
            this.cbxWDT15 = new System.Windows.Forms.CheckBox();
            this.btnCh15 = new System.Windows.Forms.Button();
            this.adamLight15 = new System.Windows.Forms.PictureBox();
            this.panelCh14 = new System.Windows.Forms.Panel();
            this.cbxInvert14 = new System.Windows.Forms.CheckBox();
            this.cbxWDT14 = new System.Windows.Forms.CheckBox();
            this.btnCh14 = new System.Windows.Forms.Button();
            this.adamLight14 = new System.Windows.Forms.PictureBox();
            this.panelCh13 = new System.Windows.Forms.Panel();
            this.cbxInvert13 = new System.Windows.Forms.CheckBox();
            this.cbxWDT13 = new System.Windows.Forms.CheckBox();
            this.btnCh13 = new System.Windows.Forms.Button();
            this.adamLight13 = new System.Windows.Forms.PictureBox();
            this.panelCh12 = new System.Windows.Forms.Panel();
            this.cbxInvert12 = new System.Windows.Forms.CheckBox();
            this.cbxWDT12 = new System.Windows.Forms.CheckBox();
            this.btnCh12 = new System.Windows.Forms.Button();
            this.adamLight12 = new System.Windows.Forms.PictureBox();
            this.panelCh11 = new System.Windows.Forms.Panel();
            this.cbxInvert11 = new System.Windows.Forms.CheckBox();
            this.cbxWDT11 = new System.Windows.Forms.CheckBox();
            this.btnCh11 = new System.Windows.Forms.Button();
            this.adamLight11 = new System.Windows.Forms.PictureBox();
            this.panelCh9 = new System.Windows.Forms.Panel();
            this.cbxInvert9 = new System.Windows.Forms.CheckBox();
            this.cbxWDT9 = new System.Windows.Forms.CheckBox();
            this.btnCh9 = new System.Windows.Forms.Button();
            this.adamLight9 = new System.Windows.Forms.PictureBox();
            this.panelCh8 = new System.Windows.Forms.Panel();
            this.cbxInvert8 = new System.Windows.Forms.CheckBox();
            this.cbxWDT8 = new System.Windows.Forms.CheckBox();
            this.btnCh8 = new System.Windows.Forms.Button();
            this.adamLight8 = new System.Windows.Forms.PictureBox();
            this.panelCh10 = new System.Windows.Forms.Panel();
            this.cbxInvert10 = new System.Windows.Forms.CheckBox();
            this.cbxWDT10 = new System.Windows.Forms.CheckBox();
            this.btnCh10 = new System.Windows.Forms.Button();
            this.adamLight10 = new System.Windows.Forms.PictureBox();
            this.panelCh7 = new System.Windows.Forms.Panel();
            this.cbxInvert7 = new System.Windows.Forms.CheckBox();
            this.cbxWDT7 = new System.Windows.Forms.CheckBox();
            this.btnCh7 = new System.Windows.Forms.Button();
            this.adamLight7 = new System.Windows.Forms.PictureBox();
            this.panelCh6 = new System.Windows.Forms.Panel();
            this.cbxInvert6 = new System.Windows.Forms.CheckBox();
            this.cbxWDT6 = new System.Windows.Forms.CheckBox();
            this.btnCh6 = new System.Windows.Forms.Button();
            this.adamLight6 = new System.Windows.Forms.PictureBox();
            this.panelCh5 = new System.Windows.Forms.Panel();
            this.cbxInvert5 = new System.Windows.Forms.CheckBox();
            this.cbxWDT5 = new System.Windows.Forms.CheckBox();
            this.btnCh5 = new System.Windows.Forms.Button();
            this.adamLight5 = new System.Windows.Forms.PictureBox();
            this.panelCh4 = new System.Windows.Forms.Panel();
            this.cbxInvert4 = new System.Windows.Forms.CheckBox();
            this.cbxWDT4 = new System.Windows.Forms.CheckBox();
            this.btnCh4 = new System.Windows.Forms.Button();
            this.adamLight4 = new System.Windows.Forms.PictureBox();
            this.panelCh3 = new System.Windows.Forms.Panel();
            this.cbxInvert3 = new System.Windows.Forms.CheckBox();
            this.cbxWDT3 = new System.Windows.Forms.CheckBox();
            this.btnCh3 = new System.Windows.Forms.Button();
            this.adamLight3 = new System.Windows.Forms.PictureBox();
            this.panelCh1 = new System.Windows.Forms.Panel();
            this.cbxInvert1 = new System.Windows.Forms.CheckBox();
            this.cbxWDT1 = new System.Windows.Forms.CheckBox();
            this.btnCh1 = new System.Windows.Forms.Button();
            this.adamLight1 = new System.Windows.Forms.PictureBox();
            this.panelCh0 = new System.Windows.Forms.Panel();
            this.cbxInvert0 = new System.Windows.Forms.CheckBox();
            this.cbxWDT0 = new System.Windows.Forms.CheckBox();
            this.btnCh0 = new System.Windows.Forms.Button();
            this.adamLight0 = new System.Windows.Forms.PictureBox();
            this.panelCh2 = new System.Windows.Forms.Panel();
            this.cbxInvert2 = new System.Windows.Forms.CheckBox();
            this.cbxWDT2 = new System.Windows.Forms.CheckBox();
            this.btnCh2 = new System.Windows.Forms.Button();
            this.adamLight2 = new System.Windows.Forms.PictureBox();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbus = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxOn = new System.Windows.Forms.PictureBox();
            this.pictureBoxOff = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Adam50XXDIO_A5550_Panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControlChannel.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panelCh15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight15)).BeginInit();
            this.panelCh14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight14)).BeginInit();
            this.panelCh13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight13)).BeginInit();
            this.panelCh12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight12)).BeginInit();
            this.panelCh11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight11)).BeginInit();
            this.panelCh9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight9)).BeginInit();
            this.panelCh8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight8)).BeginInit();
            this.panelCh10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight10)).BeginInit();
            this.panelCh7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight7)).BeginInit();
            this.panelCh6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight6)).BeginInit();
            this.panelCh5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight5)).BeginInit();
            this.panelCh4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight4)).BeginInit();
            this.panelCh3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight3)).BeginInit();
            this.panelCh1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight1)).BeginInit();
            this.panelCh0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight0)).BeginInit();
            this.panelCh2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adamLight2)).BeginInit();
            this.tabPageModbus.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOff)).BeginInit();
            this.SuspendLayout();
            // 
            // Adam50XXDIO_A5550_Panel
            // 
            this.Adam50XXDIO_A5550_Panel.Controls.Add(this.tableLayoutPanel1);
            this.Adam50XXDIO_A5550_Panel.Location = new System.Drawing.Point(4, 4);
            this.Adam50XXDIO_A5550_Panel.Name = "Adam50XXDIO_A5550_Panel";
            this.Adam50XXDIO_A5550_Panel.Size = new System.Drawing.Size(569, 449);
            this.Adam50XXDIO_A5550_Panel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControlChannel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(569, 449);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageChannel);
            this.tabControlChannel.Controls.Add(this.tabPageModbus);
            this.tabControlChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlChannel.Location = new System.Drawing.Point(3, 48);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(563, 398);
            this.tabControlChannel.TabIndex = 3;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.btnApplyInvert);
            this.tabPageChannel.Controls.Add(this.btnApplyWDT);
            this.tabPageChannel.Controls.Add(this.panelCh15);
            this.tabPageChannel.Controls.Add(this.panelCh14);
            this.tabPageChannel.Controls.Add(this.panelCh13);
            this.tabPageChannel.Controls.Add(this.panelCh12);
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
            this.tabPageChannel.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(555, 372);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // btnApplyInvert
            // 
            this.btnApplyInvert.Enabled = false;
            this.btnApplyInvert.Location = new System.Drawing.Point(416, 336);
            this.btnApplyInvert.Name = "btnApplyInvert";
            this.btnApplyInvert.Size = new System.Drawing.Size(112, 24);
            this.btnApplyInvert.TabIndex = 0;
            this.btnApplyInvert.Text = "Apply Invert";
            this.btnApplyInvert.Visible = false;
            this.btnApplyInvert.Click += new System.EventHandler(this.btnApplyInvert_Click);
            // 
            // btnApplyWDT
            // 
            this.btnApplyWDT.Enabled = false;
            this.btnApplyWDT.Location = new System.Drawing.Point(280, 336);
            this.btnApplyWDT.Name = "btnApplyWDT";
            this.btnApplyWDT.Size = new System.Drawing.Size(112, 24);
            this.btnApplyWDT.TabIndex = 1;
            this.btnApplyWDT.Text = "Apply WDT";
            this.btnApplyWDT.Visible = false;
            // 
            // panelCh15
            // 
            this.panelCh15.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh15.Controls.Add(this.cbxInvert15);
            this.panelCh15.Controls.Add(this.cbxWDT15);
            this.panelCh15.Controls.Add(this.btnCh15);
            this.panelCh15.Controls.Add(this.adamLight15);
            this.panelCh15.Location = new System.Drawing.Point(280, 288);
            this.panelCh15.Name = "panelCh15";
            this.panelCh15.Size = new System.Drawing.Size(248, 40);
            this.panelCh15.TabIndex = 2;
            // 
            // cbxInvert15
            // 
            this.cbxInvert15.Enabled = false;
            this.cbxInvert15.Location = new System.Drawing.Point(185, 8);
            this.cbxInvert15.Name = "cbxInvert15";
            this.cbxInvert15.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert15.TabIndex = 0;
            this.cbxInvert15.Text = "Invert";
            this.cbxInvert15.Visible = false;
            // 
            // cbxWDT15
            // 
            this.cbxWDT15.Location = new System.Drawing.Point(120, 8);
            this.cbxWDT15.Name = "cbxWDT15";
            this.cbxWDT15.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT15.TabIndex = 1;
            this.cbxWDT15.Text = "WDT";
            this.cbxWDT15.Visible = false;
            // 
            // btnCh15
            // 
            this.btnCh15.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh15.Location = new System.Drawing.Point(5, 8);
            this.btnCh15.Name = "btnCh15";
            this.btnCh15.Size = new System.Drawing.Size(75, 24);
            this.btnCh15.TabIndex = 2;
            this.btnCh15.Text = "DIO";
            this.btnCh15.UseVisualStyleBackColor = false;
            this.btnCh15.Click += new System.EventHandler(this.btnCh15_Click);
            // 
            // adamLight15
            // 
            this.adamLight15.Image = ((System.Drawing.Image)(resources.GetObject("adamLight15.Image")));
            this.adamLight15.Location = new System.Drawing.Point(87, 8);
            this.adamLight15.Name = "adamLight15";
            this.adamLight15.Size = new System.Drawing.Size(24, 24);
            this.adamLight15.TabIndex = 3;
            this.adamLight15.TabStop = false;
            // 
            // panelCh14
            // 
            this.panelCh14.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh14.Controls.Add(this.cbxInvert14);
            this.panelCh14.Controls.Add(this.cbxWDT14);
            this.panelCh14.Controls.Add(this.btnCh14);
            this.panelCh14.Controls.Add(this.adamLight14);
            this.panelCh14.Location = new System.Drawing.Point(280, 248);
            this.panelCh14.Name = "panelCh14";
            this.panelCh14.Size = new System.Drawing.Size(248, 40);
            this.panelCh14.TabIndex = 3;
            // 
            // cbxInvert14
            // 
            this.cbxInvert14.Enabled = false;
            this.cbxInvert14.Location = new System.Drawing.Point(185, 8);
            this.cbxInvert14.Name = "cbxInvert14";
            this.cbxInvert14.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert14.TabIndex = 0;
            this.cbxInvert14.Text = "Invert";
            this.cbxInvert14.Visible = false;
            // 
            // cbxWDT14
            // 
            this.cbxWDT14.Location = new System.Drawing.Point(120, 8);
            this.cbxWDT14.Name = "cbxWDT14";
            this.cbxWDT14.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT14.TabIndex = 1;
            this.cbxWDT14.Text = "WDT";
            this.cbxWDT14.Visible = false;
            // 
            // btnCh14
            // 
            this.btnCh14.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh14.Location = new System.Drawing.Point(5, 8);
            this.btnCh14.Name = "btnCh14";
            this.btnCh14.Size = new System.Drawing.Size(75, 24);
            this.btnCh14.TabIndex = 2;
            this.btnCh14.Text = "DIO";
            this.btnCh14.UseVisualStyleBackColor = false;
            this.btnCh14.Click += new System.EventHandler(this.btnCh14_Click);
            // 
            // adamLight14
            // 
            this.adamLight14.Image = ((System.Drawing.Image)(resources.GetObject("adamLight14.Image")));
            this.adamLight14.Location = new System.Drawing.Point(87, 8);
            this.adamLight14.Name = "adamLight14";
            this.adamLight14.Size = new System.Drawing.Size(24, 24);
            this.adamLight14.TabIndex = 3;
            this.adamLight14.TabStop = false;
            // 
            // panelCh13
            // 
            this.panelCh13.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh13.Controls.Add(this.cbxInvert13);
            this.panelCh13.Controls.Add(this.cbxWDT13);
            this.panelCh13.Controls.Add(this.btnCh13);
            this.panelCh13.Controls.Add(this.adamLight13);
            this.panelCh13.Location = new System.Drawing.Point(280, 208);
            this.panelCh13.Name = "panelCh13";
            this.panelCh13.Size = new System.Drawing.Size(248, 40);
            this.panelCh13.TabIndex = 4;
            // 
            // cbxInvert13
            // 
            this.cbxInvert13.Enabled = false;
            this.cbxInvert13.Location = new System.Drawing.Point(185, 8);
            this.cbxInvert13.Name = "cbxInvert13";
            this.cbxInvert13.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert13.TabIndex = 0;
            this.cbxInvert13.Text = "Invert";
            this.cbxInvert13.Visible = false;
            // 
            // cbxWDT13
            // 
            this.cbxWDT13.Location = new System.Drawing.Point(120, 8);
            this.cbxWDT13.Name = "cbxWDT13";
            this.cbxWDT13.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT13.TabIndex = 1;
            this.cbxWDT13.Text = "WDT";
            this.cbxWDT13.Visible = false;
            // 
            // btnCh13
            // 
            this.btnCh13.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh13.Location = new System.Drawing.Point(5, 8);
            this.btnCh13.Name = "btnCh13";
            this.btnCh13.Size = new System.Drawing.Size(75, 24);
            this.btnCh13.TabIndex = 2;
            this.btnCh13.Text = "DIO";
            this.btnCh13.UseVisualStyleBackColor = false;
            this.btnCh13.Click += new System.EventHandler(this.btnCh13_Click);
            // 
            // adamLight13
            // 
            this.adamLight13.Image = ((System.Drawing.Image)(resources.GetObject("adamLight13.Image")));
            this.adamLight13.Location = new System.Drawing.Point(87, 8);
            this.adamLight13.Name = "adamLight13";
            this.adamLight13.Size = new System.Drawing.Size(24, 24);
            this.adamLight13.TabIndex = 3;
            this.adamLight13.TabStop = false;
            // 
            // panelCh12
            // 
            this.panelCh12.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh12.Controls.Add(this.cbxInvert12);
            this.panelCh12.Controls.Add(this.cbxWDT12);
            this.panelCh12.Controls.Add(this.btnCh12);
            this.panelCh12.Controls.Add(this.adamLight12);
            this.panelCh12.Location = new System.Drawing.Point(280, 168);
            this.panelCh12.Name = "panelCh12";
            this.panelCh12.Size = new System.Drawing.Size(248, 40);
            this.panelCh12.TabIndex = 5;
            // 
            // cbxInvert12
            // 
            this.cbxInvert12.Enabled = false;
            this.cbxInvert12.Location = new System.Drawing.Point(185, 8);
            this.cbxInvert12.Name = "cbxInvert12";
            this.cbxInvert12.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert12.TabIndex = 0;
            this.cbxInvert12.Text = "Invert";
            this.cbxInvert12.Visible = false;
            // 
            // cbxWDT12
            // 
            this.cbxWDT12.Location = new System.Drawing.Point(120, 8);
            this.cbxWDT12.Name = "cbxWDT12";
            this.cbxWDT12.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT12.TabIndex = 1;
            this.cbxWDT12.Text = "WDT";
            this.cbxWDT12.Visible = false;
            // 
            // btnCh12
            // 
            this.btnCh12.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh12.Location = new System.Drawing.Point(5, 8);
            this.btnCh12.Name = "btnCh12";
            this.btnCh12.Size = new System.Drawing.Size(75, 24);
            this.btnCh12.TabIndex = 2;
            this.btnCh12.Text = "DIO";
            this.btnCh12.UseVisualStyleBackColor = false;
            this.btnCh12.Click += new System.EventHandler(this.btnCh12_Click);
            // 
            // adamLight12
            // 
            this.adamLight12.Image = ((System.Drawing.Image)(resources.GetObject("adamLight12.Image")));
            this.adamLight12.Location = new System.Drawing.Point(87, 8);
            this.adamLight12.Name = "adamLight12";
            this.adamLight12.Size = new System.Drawing.Size(24, 24);
            this.adamLight12.TabIndex = 3;
            this.adamLight12.TabStop = false;
            // 
            // panelCh11
            // 
            this.panelCh11.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh11.Controls.Add(this.cbxInvert11);
            this.panelCh11.Controls.Add(this.cbxWDT11);
            this.panelCh11.Controls.Add(this.btnCh11);
            this.panelCh11.Controls.Add(this.adamLight11);
            this.panelCh11.Location = new System.Drawing.Point(280, 128);
            this.panelCh11.Name = "panelCh11";
            this.panelCh11.Size = new System.Drawing.Size(248, 40);
            this.panelCh11.TabIndex = 6;
            // 
            // cbxInvert11
            // 
            this.cbxInvert11.Enabled = false;
            this.cbxInvert11.Location = new System.Drawing.Point(185, 8);
            this.cbxInvert11.Name = "cbxInvert11";
            this.cbxInvert11.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert11.TabIndex = 0;
            this.cbxInvert11.Text = "Invert";
            this.cbxInvert11.Visible = false;
            // 
            // cbxWDT11
            // 
            this.cbxWDT11.Location = new System.Drawing.Point(120, 8);
            this.cbxWDT11.Name = "cbxWDT11";
            this.cbxWDT11.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT11.TabIndex = 1;
            this.cbxWDT11.Text = "WDT";
            this.cbxWDT11.Visible = false;
            // 
            // btnCh11
            // 
            this.btnCh11.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh11.Location = new System.Drawing.Point(5, 8);
            this.btnCh11.Name = "btnCh11";
            this.btnCh11.Size = new System.Drawing.Size(75, 24);
            this.btnCh11.TabIndex = 2;
            this.btnCh11.Text = "DIO";
            this.btnCh11.UseVisualStyleBackColor = false;
            this.btnCh11.Click += new System.EventHandler(this.btnCh11_Click);
            // 
            // adamLight11
            // 
            this.adamLight11.Image = ((System.Drawing.Image)(resources.GetObject("adamLight11.Image")));
            this.adamLight11.Location = new System.Drawing.Point(87, 8);
            this.adamLight11.Name = "adamLight11";
            this.adamLight11.Size = new System.Drawing.Size(24, 24);
            this.adamLight11.TabIndex = 3;
            this.adamLight11.TabStop = false;
            // 
            // panelCh9
            // 
            this.panelCh9.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh9.Controls.Add(this.cbxInvert9);
            this.panelCh9.Controls.Add(this.cbxWDT9);
            this.panelCh9.Controls.Add(this.btnCh9);
            this.panelCh9.Controls.Add(this.adamLight9);
            this.panelCh9.Location = new System.Drawing.Point(280, 48);
            this.panelCh9.Name = "panelCh9";
            this.panelCh9.Size = new System.Drawing.Size(248, 40);
            this.panelCh9.TabIndex = 7;
            // 
            // cbxInvert9
            // 
            this.cbxInvert9.Enabled = false;
            this.cbxInvert9.Location = new System.Drawing.Point(185, 8);
            this.cbxInvert9.Name = "cbxInvert9";
            this.cbxInvert9.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert9.TabIndex = 0;
            this.cbxInvert9.Text = "Invert";
            this.cbxInvert9.Visible = false;
            // 
            // cbxWDT9
            // 
            this.cbxWDT9.Location = new System.Drawing.Point(120, 8);
            this.cbxWDT9.Name = "cbxWDT9";
            this.cbxWDT9.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT9.TabIndex = 1;
            this.cbxWDT9.Text = "WDT";
            this.cbxWDT9.Visible = false;
            // 
            // btnCh9
            // 
            this.btnCh9.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh9.Location = new System.Drawing.Point(5, 8);
            this.btnCh9.Name = "btnCh9";
            this.btnCh9.Size = new System.Drawing.Size(75, 24);
            this.btnCh9.TabIndex = 2;
            this.btnCh9.Text = "DIO";
            this.btnCh9.UseVisualStyleBackColor = false;
            this.btnCh9.Click += new System.EventHandler(this.btnCh9_Click);
            // 
            // adamLight9
            // 
            this.adamLight9.Image = ((System.Drawing.Image)(resources.GetObject("adamLight9.Image")));
            this.adamLight9.Location = new System.Drawing.Point(87, 8);
            this.adamLight9.Name = "adamLight9";
            this.adamLight9.Size = new System.Drawing.Size(24, 24);
            this.adamLight9.TabIndex = 3;
            this.adamLight9.TabStop = false;
            // 
            // panelCh8
            // 
            this.panelCh8.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh8.Controls.Add(this.cbxInvert8);
            this.panelCh8.Controls.Add(this.cbxWDT8);
            this.panelCh8.Controls.Add(this.btnCh8);
            this.panelCh8.Controls.Add(this.adamLight8);
            this.panelCh8.Location = new System.Drawing.Point(280, 8);
            this.panelCh8.Name = "panelCh8";
            this.panelCh8.Size = new System.Drawing.Size(248, 40);
            this.panelCh8.TabIndex = 8;
            // 
            // cbxInvert8
            // 
            this.cbxInvert8.Enabled = false;
            this.cbxInvert8.Location = new System.Drawing.Point(185, 8);
            this.cbxInvert8.Name = "cbxInvert8";
            this.cbxInvert8.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert8.TabIndex = 0;
            this.cbxInvert8.Text = "Invert";
            this.cbxInvert8.Visible = false;
            // 
            // cbxWDT8
            // 
            this.cbxWDT8.Location = new System.Drawing.Point(120, 8);
            this.cbxWDT8.Name = "cbxWDT8";
            this.cbxWDT8.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT8.TabIndex = 1;
            this.cbxWDT8.Text = "WDT";
            this.cbxWDT8.Visible = false;
            // 
            // btnCh8
            // 
            this.btnCh8.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh8.Location = new System.Drawing.Point(5, 8);
            this.btnCh8.Name = "btnCh8";
            this.btnCh8.Size = new System.Drawing.Size(75, 24);
            this.btnCh8.TabIndex = 2;
            this.btnCh8.Text = "DIO";
            this.btnCh8.UseVisualStyleBackColor = false;
            this.btnCh8.Click += new System.EventHandler(this.btnCh8_Click);
            // 
            // adamLight8
            // 
            this.adamLight8.Image = ((System.Drawing.Image)(resources.GetObject("adamLight8.Image")));
            this.adamLight8.Location = new System.Drawing.Point(87, 8);
            this.adamLight8.Name = "adamLight8";
            this.adamLight8.Size = new System.Drawing.Size(24, 24);
            this.adamLight8.TabIndex = 3;
            this.adamLight8.TabStop = false;
            // 
            // panelCh10
            // 
            this.panelCh10.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh10.Controls.Add(this.cbxInvert10);
            this.panelCh10.Controls.Add(this.cbxWDT10);
            this.panelCh10.Controls.Add(this.btnCh10);
            this.panelCh10.Controls.Add(this.adamLight10);
            this.panelCh10.Location = new System.Drawing.Point(280, 88);
            this.panelCh10.Name = "panelCh10";
            this.panelCh10.Size = new System.Drawing.Size(248, 40);
            this.panelCh10.TabIndex = 9;
            // 
            // cbxInvert10
            // 
            this.cbxInvert10.Enabled = false;
            this.cbxInvert10.Location = new System.Drawing.Point(185, 8);
            this.cbxInvert10.Name = "cbxInvert10";
            this.cbxInvert10.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert10.TabIndex = 0;
            this.cbxInvert10.Text = "Invert";
            this.cbxInvert10.Visible = false;
            // 
            // cbxWDT10
            // 
            this.cbxWDT10.Location = new System.Drawing.Point(120, 8);
            this.cbxWDT10.Name = "cbxWDT10";
            this.cbxWDT10.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT10.TabIndex = 1;
            this.cbxWDT10.Text = "WDT";
            this.cbxWDT10.Visible = false;
            // 
            // btnCh10
            // 
            this.btnCh10.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh10.Location = new System.Drawing.Point(5, 8);
            this.btnCh10.Name = "btnCh10";
            this.btnCh10.Size = new System.Drawing.Size(75, 24);
            this.btnCh10.TabIndex = 2;
            this.btnCh10.Text = "DIO";
            this.btnCh10.UseVisualStyleBackColor = false;
            this.btnCh10.Click += new System.EventHandler(this.btnCh10_Click);
            // 
            // adamLight10
            // 
            this.adamLight10.Image = ((System.Drawing.Image)(resources.GetObject("adamLight10.Image")));
            this.adamLight10.Location = new System.Drawing.Point(87, 8);
            this.adamLight10.Name = "adamLight10";
            this.adamLight10.Size = new System.Drawing.Size(24, 24);
            this.adamLight10.TabIndex = 3;
            this.adamLight10.TabStop = false;
            // 
            // panelCh7
            // 
            this.panelCh7.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh7.Controls.Add(this.cbxInvert7);
            this.panelCh7.Controls.Add(this.cbxWDT7);
            this.panelCh7.Controls.Add(this.btnCh7);
            this.panelCh7.Controls.Add(this.adamLight7);
            this.panelCh7.Location = new System.Drawing.Point(16, 288);
            this.panelCh7.Name = "panelCh7";
            this.panelCh7.Size = new System.Drawing.Size(256, 40);
            this.panelCh7.TabIndex = 10;
            // 
            // cbxInvert7
            // 
            this.cbxInvert7.Enabled = false;
            this.cbxInvert7.Location = new System.Drawing.Point(192, 8);
            this.cbxInvert7.Name = "cbxInvert7";
            this.cbxInvert7.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert7.TabIndex = 0;
            this.cbxInvert7.Text = "Invert";
            this.cbxInvert7.Visible = false;
            // 
            // cbxWDT7
            // 
            this.cbxWDT7.Location = new System.Drawing.Point(125, 8);
            this.cbxWDT7.Name = "cbxWDT7";
            this.cbxWDT7.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT7.TabIndex = 1;
            this.cbxWDT7.Text = "WDT";
            this.cbxWDT7.Visible = false;
            // 
            // btnCh7
            // 
            this.btnCh7.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh7.Location = new System.Drawing.Point(5, 8);
            this.btnCh7.Name = "btnCh7";
            this.btnCh7.Size = new System.Drawing.Size(75, 24);
            this.btnCh7.TabIndex = 2;
            this.btnCh7.Text = "DIO";
            this.btnCh7.UseVisualStyleBackColor = false;
            this.btnCh7.Click += new System.EventHandler(this.btnCh7_Click);
            // 
            // adamLight7
            // 
            this.adamLight7.Image = ((System.Drawing.Image)(resources.GetObject("adamLight7.Image")));
            this.adamLight7.Location = new System.Drawing.Point(90, 8);
            this.adamLight7.Name = "adamLight7";
            this.adamLight7.Size = new System.Drawing.Size(24, 24);
            this.adamLight7.TabIndex = 3;
            this.adamLight7.TabStop = false;
            // 
            // panelCh6
            // 
            this.panelCh6.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh6.Controls.Add(this.cbxInvert6);
            this.panelCh6.Controls.Add(this.cbxWDT6);
            this.panelCh6.Controls.Add(this.btnCh6);
            this.panelCh6.Controls.Add(this.adamLight6);
            this.panelCh6.Location = new System.Drawing.Point(16, 248);
            this.panelCh6.Name = "panelCh6";
            this.panelCh6.Size = new System.Drawing.Size(256, 40);
            this.panelCh6.TabIndex = 11;
            // 
            // cbxInvert6
            // 
            this.cbxInvert6.Enabled = false;
            this.cbxInvert6.Location = new System.Drawing.Point(192, 8);
            this.cbxInvert6.Name = "cbxInvert6";
            this.cbxInvert6.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert6.TabIndex = 0;
            this.cbxInvert6.Text = "Invert";
            this.cbxInvert6.Visible = false;
            // 
            // cbxWDT6
            // 
            this.cbxWDT6.Location = new System.Drawing.Point(125, 8);
            this.cbxWDT6.Name = "cbxWDT6";
            this.cbxWDT6.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT6.TabIndex = 1;
            this.cbxWDT6.Text = "WDT";
            this.cbxWDT6.Visible = false;
            // 
            // btnCh6
            // 
            this.btnCh6.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh6.Location = new System.Drawing.Point(5, 8);
            this.btnCh6.Name = "btnCh6";
            this.btnCh6.Size = new System.Drawing.Size(75, 24);
            this.btnCh6.TabIndex = 2;
            this.btnCh6.Text = "DIO";
            this.btnCh6.UseVisualStyleBackColor = false;
            this.btnCh6.Click += new System.EventHandler(this.btnCh6_Click);
            // 
            // adamLight6
            // 
            this.adamLight6.Image = ((System.Drawing.Image)(resources.GetObject("adamLight6.Image")));
            this.adamLight6.Location = new System.Drawing.Point(90, 8);
            this.adamLight6.Name = "adamLight6";
            this.adamLight6.Size = new System.Drawing.Size(24, 24);
            this.adamLight6.TabIndex = 3;
            this.adamLight6.TabStop = false;
            // 
            // panelCh5
            // 
            this.panelCh5.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh5.Controls.Add(this.cbxInvert5);
            this.panelCh5.Controls.Add(this.cbxWDT5);
            this.panelCh5.Controls.Add(this.btnCh5);
            this.panelCh5.Controls.Add(this.adamLight5);
            this.panelCh5.Location = new System.Drawing.Point(16, 208);
            this.panelCh5.Name = "panelCh5";
            this.panelCh5.Size = new System.Drawing.Size(256, 40);
            this.panelCh5.TabIndex = 12;
            // 
            // cbxInvert5
            // 
            this.cbxInvert5.Enabled = false;
            this.cbxInvert5.Location = new System.Drawing.Point(192, 8);
            this.cbxInvert5.Name = "cbxInvert5";
            this.cbxInvert5.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert5.TabIndex = 0;
            this.cbxInvert5.Text = "Invert";
            this.cbxInvert5.Visible = false;
            // 
            // cbxWDT5
            // 
            this.cbxWDT5.Location = new System.Drawing.Point(125, 8);
            this.cbxWDT5.Name = "cbxWDT5";
            this.cbxWDT5.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT5.TabIndex = 1;
            this.cbxWDT5.Text = "WDT";
            this.cbxWDT5.Visible = false;
            // 
            // btnCh5
            // 
            this.btnCh5.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh5.Location = new System.Drawing.Point(5, 8);
            this.btnCh5.Name = "btnCh5";
            this.btnCh5.Size = new System.Drawing.Size(75, 24);
            this.btnCh5.TabIndex = 2;
            this.btnCh5.Text = "DIO";
            this.btnCh5.UseVisualStyleBackColor = false;
            this.btnCh5.Click += new System.EventHandler(this.btnCh5_Click);
            // 
            // adamLight5
            // 
            this.adamLight5.Image = ((System.Drawing.Image)(resources.GetObject("adamLight5.Image")));
            this.adamLight5.Location = new System.Drawing.Point(90, 8);
            this.adamLight5.Name = "adamLight5";
            this.adamLight5.Size = new System.Drawing.Size(24, 24);
            this.adamLight5.TabIndex = 3;
            this.adamLight5.TabStop = false;
            // 
            // panelCh4
            // 
            this.panelCh4.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh4.Controls.Add(this.cbxInvert4);
            this.panelCh4.Controls.Add(this.cbxWDT4);
            this.panelCh4.Controls.Add(this.btnCh4);
            this.panelCh4.Controls.Add(this.adamLight4);
            this.panelCh4.Location = new System.Drawing.Point(16, 168);
            this.panelCh4.Name = "panelCh4";
            this.panelCh4.Size = new System.Drawing.Size(256, 40);
            this.panelCh4.TabIndex = 13;
            // 
            // cbxInvert4
            // 
            this.cbxInvert4.Enabled = false;
            this.cbxInvert4.Location = new System.Drawing.Point(192, 8);
            this.cbxInvert4.Name = "cbxInvert4";
            this.cbxInvert4.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert4.TabIndex = 0;
            this.cbxInvert4.Text = "Invert";
            this.cbxInvert4.Visible = false;
            // 
            // cbxWDT4
            // 
            this.cbxWDT4.Location = new System.Drawing.Point(125, 8);
            this.cbxWDT4.Name = "cbxWDT4";
            this.cbxWDT4.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT4.TabIndex = 1;
            this.cbxWDT4.Text = "WDT";
            this.cbxWDT4.Visible = false;
            // 
            // btnCh4
            // 
            this.btnCh4.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh4.Location = new System.Drawing.Point(5, 8);
            this.btnCh4.Name = "btnCh4";
            this.btnCh4.Size = new System.Drawing.Size(75, 24);
            this.btnCh4.TabIndex = 2;
            this.btnCh4.Text = "DIO";
            this.btnCh4.UseVisualStyleBackColor = false;
            this.btnCh4.Click += new System.EventHandler(this.btnCh4_Click);
            // 
            // adamLight4
            // 
            this.adamLight4.Image = ((System.Drawing.Image)(resources.GetObject("adamLight4.Image")));
            this.adamLight4.Location = new System.Drawing.Point(90, 8);
            this.adamLight4.Name = "adamLight4";
            this.adamLight4.Size = new System.Drawing.Size(24, 24);
            this.adamLight4.TabIndex = 3;
            this.adamLight4.TabStop = false;
            // 
            // panelCh3
            // 
            this.panelCh3.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh3.Controls.Add(this.cbxInvert3);
            this.panelCh3.Controls.Add(this.cbxWDT3);
            this.panelCh3.Controls.Add(this.btnCh3);
            this.panelCh3.Controls.Add(this.adamLight3);
            this.panelCh3.Location = new System.Drawing.Point(16, 128);
            this.panelCh3.Name = "panelCh3";
            this.panelCh3.Size = new System.Drawing.Size(256, 40);
            this.panelCh3.TabIndex = 14;
            // 
            // cbxInvert3
            // 
            this.cbxInvert3.Enabled = false;
            this.cbxInvert3.Location = new System.Drawing.Point(192, 8);
            this.cbxInvert3.Name = "cbxInvert3";
            this.cbxInvert3.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert3.TabIndex = 0;
            this.cbxInvert3.Text = "Invert";
            this.cbxInvert3.Visible = false;
            // 
            // cbxWDT3
            // 
            this.cbxWDT3.Location = new System.Drawing.Point(125, 8);
            this.cbxWDT3.Name = "cbxWDT3";
            this.cbxWDT3.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT3.TabIndex = 1;
            this.cbxWDT3.Text = "WDT";
            this.cbxWDT3.Visible = false;
            // 
            // btnCh3
            // 
            this.btnCh3.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh3.Location = new System.Drawing.Point(5, 8);
            this.btnCh3.Name = "btnCh3";
            this.btnCh3.Size = new System.Drawing.Size(75, 24);
            this.btnCh3.TabIndex = 2;
            this.btnCh3.Text = "DIO";
            this.btnCh3.UseVisualStyleBackColor = false;
            this.btnCh3.Click += new System.EventHandler(this.btnCh3_Click);
            // 
            // adamLight3
            // 
            this.adamLight3.Image = ((System.Drawing.Image)(resources.GetObject("adamLight3.Image")));
            this.adamLight3.Location = new System.Drawing.Point(90, 8);
            this.adamLight3.Name = "adamLight3";
            this.adamLight3.Size = new System.Drawing.Size(24, 24);
            this.adamLight3.TabIndex = 3;
            this.adamLight3.TabStop = false;
            // 
            // panelCh1
            // 
            this.panelCh1.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh1.Controls.Add(this.cbxInvert1);
            this.panelCh1.Controls.Add(this.cbxWDT1);
            this.panelCh1.Controls.Add(this.btnCh1);
            this.panelCh1.Controls.Add(this.adamLight1);
            this.panelCh1.Location = new System.Drawing.Point(16, 48);
            this.panelCh1.Name = "panelCh1";
            this.panelCh1.Size = new System.Drawing.Size(256, 40);
            this.panelCh1.TabIndex = 15;
            // 
            // cbxInvert1
            // 
            this.cbxInvert1.Enabled = false;
            this.cbxInvert1.Location = new System.Drawing.Point(192, 8);
            this.cbxInvert1.Name = "cbxInvert1";
            this.cbxInvert1.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert1.TabIndex = 0;
            this.cbxInvert1.Text = "Invert";
            this.cbxInvert1.Visible = false;
            // 
            // cbxWDT1
            // 
            this.cbxWDT1.Location = new System.Drawing.Point(125, 8);
            this.cbxWDT1.Name = "cbxWDT1";
            this.cbxWDT1.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT1.TabIndex = 1;
            this.cbxWDT1.Text = "WDT";
            this.cbxWDT1.Visible = false;
            // 
            // btnCh1
            // 
            this.btnCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh1.Location = new System.Drawing.Point(5, 8);
            this.btnCh1.Name = "btnCh1";
            this.btnCh1.Size = new System.Drawing.Size(75, 24);
            this.btnCh1.TabIndex = 2;
            this.btnCh1.Text = "DIO";
            this.btnCh1.UseVisualStyleBackColor = false;
            this.btnCh1.Click += new System.EventHandler(this.btnCh1_Click);
            // 
            // adamLight1
            // 
            this.adamLight1.Image = ((System.Drawing.Image)(resources.GetObject("adamLight1.Image")));
            this.adamLight1.Location = new System.Drawing.Point(90, 8);
            this.adamLight1.Name = "adamLight1";
            this.adamLight1.Size = new System.Drawing.Size(24, 24);
            this.adamLight1.TabIndex = 3;
            this.adamLight1.TabStop = false;
            // 
            // panelCh0
            // 
            this.panelCh0.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh0.Controls.Add(this.cbxInvert0);
            this.panelCh0.Controls.Add(this.cbxWDT0);
            this.panelCh0.Controls.Add(this.btnCh0);
            this.panelCh0.Controls.Add(this.adamLight0);
            this.panelCh0.Location = new System.Drawing.Point(16, 8);
            this.panelCh0.Name = "panelCh0";
            this.panelCh0.Size = new System.Drawing.Size(256, 40);
            this.panelCh0.TabIndex = 16;
            // 
            // cbxInvert0
            // 
            this.cbxInvert0.Enabled = false;
            this.cbxInvert0.Location = new System.Drawing.Point(192, 8);
            this.cbxInvert0.Name = "cbxInvert0";
            this.cbxInvert0.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert0.TabIndex = 0;
            this.cbxInvert0.Text = "Invert";
            this.cbxInvert0.Visible = false;
            // 
            // cbxWDT0
            // 
            this.cbxWDT0.Location = new System.Drawing.Point(125, 8);
            this.cbxWDT0.Name = "cbxWDT0";
            this.cbxWDT0.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT0.TabIndex = 1;
            this.cbxWDT0.Text = "WDT";
            this.cbxWDT0.Visible = false;
            // 
            // btnCh0
            // 
            this.btnCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh0.Location = new System.Drawing.Point(5, 8);
            this.btnCh0.Name = "btnCh0";
            this.btnCh0.Size = new System.Drawing.Size(75, 24);
            this.btnCh0.TabIndex = 2;
            this.btnCh0.Text = "DIO";
            this.btnCh0.UseVisualStyleBackColor = false;
            this.btnCh0.Click += new System.EventHandler(this.btnCh0_Click);
            // 
            // adamLight0
            // 
            this.adamLight0.Image = ((System.Drawing.Image)(resources.GetObject("adamLight0.Image")));
            this.adamLight0.Location = new System.Drawing.Point(90, 8);
            this.adamLight0.Name = "adamLight0";
            this.adamLight0.Size = new System.Drawing.Size(24, 24);
            this.adamLight0.TabIndex = 3;
            this.adamLight0.TabStop = false;
            // 
            // panelCh2
            // 
            this.panelCh2.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh2.Controls.Add(this.cbxInvert2);
            this.panelCh2.Controls.Add(this.cbxWDT2);
            this.panelCh2.Controls.Add(this.btnCh2);
            this.panelCh2.Controls.Add(this.adamLight2);
            this.panelCh2.Location = new System.Drawing.Point(16, 88);
            this.panelCh2.Name = "panelCh2";
            this.panelCh2.Size = new System.Drawing.Size(256, 40);
            this.panelCh2.TabIndex = 17;
            // 
            // cbxInvert2
            // 
            this.cbxInvert2.Enabled = false;
            this.cbxInvert2.Location = new System.Drawing.Point(192, 8);
            this.cbxInvert2.Name = "cbxInvert2";
            this.cbxInvert2.Size = new System.Drawing.Size(60, 24);
            this.cbxInvert2.TabIndex = 0;
            this.cbxInvert2.Text = "Invert";
            this.cbxInvert2.Visible = false;
            // 
            // cbxWDT2
            // 
            this.cbxWDT2.Location = new System.Drawing.Point(125, 8);
            this.cbxWDT2.Name = "cbxWDT2";
            this.cbxWDT2.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT2.TabIndex = 1;
            this.cbxWDT2.Text = "WDT";
            this.cbxWDT2.Visible = false;
            // 
            // btnCh2
            // 
            this.btnCh2.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh2.Location = new System.Drawing.Point(5, 8);
            this.btnCh2.Name = "btnCh2";
            this.btnCh2.Size = new System.Drawing.Size(75, 24);
            this.btnCh2.TabIndex = 2;
            this.btnCh2.Text = "DIO";
            this.btnCh2.UseVisualStyleBackColor = false;
            this.btnCh2.Click += new System.EventHandler(this.btnCh2_Click);
            // 
            // adamLight2
            // 
            this.adamLight2.Image = ((System.Drawing.Image)(resources.GetObject("adamLight2.Image")));
            this.adamLight2.Location = new System.Drawing.Point(90, 8);
            this.adamLight2.Name = "adamLight2";
            this.adamLight2.Size = new System.Drawing.Size(24, 24);
            this.adamLight2.TabIndex = 3;
            this.adamLight2.TabStop = false;
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.listViewModbus);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 22);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(555, 372);
            this.tabPageModbus.TabIndex = 1;
            this.tabPageModbus.Text = "Modbus";
            // 
            // listViewModbus
            // 
            this.listViewModbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLocation,
            this.columnHeaderType,
            this.columnHeaderValDec,
            this.columnHeaderDescription});
            this.listViewModbus.Location = new System.Drawing.Point(8, 8);
            this.listViewModbus.Name = "listViewModbus";
            this.listViewModbus.Size = new System.Drawing.Size(528, 336);
            this.listViewModbus.TabIndex = 0;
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
            this.columnHeaderDescription.Width = 260;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(563, 39);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.Location = new System.Drawing.Point(3, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "ADAM-50XX (MODBUS)";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.pictureBoxOn);
            this.flowLayoutPanel1.Controls.Add(this.pictureBoxOff);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(466, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(94, 33);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // pictureBoxOn
            // 
            this.pictureBoxOn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOn.Image")));
            this.pictureBoxOn.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxOn.Name = "pictureBoxOn";
            this.pictureBoxOn.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxOn.TabIndex = 1;
            this.pictureBoxOn.TabStop = false;
            this.pictureBoxOn.Visible = false;
            // 
            // pictureBoxOff
            // 
            this.pictureBoxOff.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOff.Image")));
            this.pictureBoxOff.Location = new System.Drawing.Point(33, 3);
            this.pictureBoxOff.Name = "pictureBoxOff";
            this.pictureBoxOff.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxOff.TabIndex = 3;
            this.pictureBoxOff.TabStop = false;
            this.pictureBoxOff.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormAdam50XXDIO_A5550
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 459);
            this.Controls.Add(this.Adam50XXDIO_A5550_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAdam50XXDIO_A5550";
            this.Text = "FormAdam50XXDIO_A5550";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormAdam50XXDIO_A5550_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdam50XXDIO_A5550_FormClosing);
            this.Adam50XXDIO_A5550_Panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.panelCh15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight15)).EndInit();
            this.panelCh14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight14)).EndInit();
            this.panelCh13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight13)).EndInit();
            this.panelCh12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight12)).EndInit();
            this.panelCh11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight11)).EndInit();
            this.panelCh9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight9)).EndInit();
            this.panelCh8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight8)).EndInit();
            this.panelCh10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight10)).EndInit();
            this.panelCh7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight7)).EndInit();
            this.panelCh6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight6)).EndInit();
            this.panelCh5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight5)).EndInit();
            this.panelCh4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight4)).EndInit();
            this.panelCh3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight3)).EndInit();
            this.panelCh1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight1)).EndInit();
            this.panelCh0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight0)).EndInit();
            this.panelCh2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adamLight2)).EndInit();
            this.tabPageModbus.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOff)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

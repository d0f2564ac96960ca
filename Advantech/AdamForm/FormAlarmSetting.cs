/*
 * Shows and edits the alarm settings of one analog-input or counter channel, either in a
 * 5000-series slot reached over the network or a serial line, or on a 6000-series module reached
 * over the network. A constructor fixes the transport and the module family, and every later
 * method picks its device call by which of m_Adam5000Type and m_Adam6000Type is nonzero and
 * whether adamCom is null. Load first reads the channel's enable state and its range code into
 * m_byRange, which the value scaling, unit text and limit bounds all need. It then fills the
 * high-alarm tab and starts timer1, which polls the value and the alarm status of the visible tab.
 * The mode, limit and mapping apply buttons pause timer1, write one setting, reread it from the
 * device on success and restart polling, while a failed load hands off to timer2 to close the
 * form. Items 0 to 2 of the caller's status strip are shared: the model name, the polling state
 * and a growing list of failed calls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormAlarmSetting.
	/// </summary>
	public class FormAlarmSetting : System.Windows.Forms.Form
	{
        /// <summary>
        /// Polling timer. Load sets its Interval from m_iInterval and enables it. Every handler
        /// that sends device commands, except the two local mapping buttons, disables it first and
        /// enables it again before returning.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Holds the model name set by the constructor, then the same name with the slot and
        /// channel suffix appended.
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Tab index 0 is the high-alarm page and index 1 is the low-alarm page. timer1_Tick and
        /// tabControlAlarm_SelectedIndexChanged both test these two index values.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlAlarm;
        private System.Windows.Forms.TabPage tabPageHighAlarm;
        /// <summary>
        /// Shows the high flag from the combined alarm status read. RefreshHighAlarmStatus updates
        /// it on load, on each tick and on tab change.
        /// </summary>
        private Advantech.Graph.AdamLight adamLightHigh;
        private System.Windows.Forms.Label lblHighUnit;
        /// <summary>
        /// DO mapping panel for the high alarm. The 6015 constructor path hides it, and the 6000
        /// path also hides its slot selector.
        /// </summary>
        private System.Windows.Forms.Panel panelHighMapping;
        private System.Windows.Forms.Button btnHighApplyMapping;
        /// <summary>
        /// Index 0 is "Disable" and index n + 1 stands for device channel n. The mapping refresh
        /// and apply code convert with plus one and minus one.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxHighChannel;
        /// <summary>
        /// Same offset rule as the channel list: index 0 is "Disable" and index n + 1 is slot n. It
        /// is filled only by the two 5000-series constructors.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxHighSlot;
        private System.Windows.Forms.Label lblHighChannel;
        private System.Windows.Forms.Label lblHighSlot;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnHighApplyLimit;
        private System.Windows.Forms.Button btnHighApplyMode;
        private System.Windows.Forms.Button btnHighClearLatch;
        /// <summary>
        /// High limit text. Key entry is filtered by txtFloat_KeyPress and limited to 10
        /// characters. The high local-mapping button also reads this text, as a whole number.
        /// </summary>
        private System.Windows.Forms.TextBox txtHighLimit;
        /// <summary>
        /// Position i holds the name of library mode GetModeCode(type, i). Reading and writing the
        /// mode both convert through that index.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxHighMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPageLowAlarm;
        /// <summary>
        /// Low-alarm counterpart of adamLightHigh. It is fed from the low flag of the same combined
        /// status read.
        /// </summary>
        private Advantech.Graph.AdamLight adamLightLow;
        private System.Windows.Forms.Label lblLowUnit;
        /// <summary>
        /// DO mapping panel for the low alarm, hidden for the 6015 just like the high panel.
        /// </summary>
        private System.Windows.Forms.Panel panelLowMapping;
        private System.Windows.Forms.Button btnLowApplyMapping;
        /// <summary>
        /// Low-alarm channel list with the same "Disable" at index 0 offset as cbxHighChannel.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxLowChannel;
        /// <summary>
        /// Low-alarm slot list with the same offset rule. It is hidden for 6000 modules.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxLowSlot;
        private System.Windows.Forms.Label lblLowChannel;
        private System.Windows.Forms.Label lblLowSlot;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnLowApplyLimit;
        private System.Windows.Forms.Button btnLowApplyMode;
        private System.Windows.Forms.Button btnLowClearLatch;
        /// <summary>
        /// Low limit text. It uses the same key filter and 10-character limit, and the low
        /// local-mapping button reads it too.
        /// </summary>
        private System.Windows.Forms.TextBox txtLowLimit;
        /// <summary>
        /// Low-alarm mode list, filled in the same library index order as cbxHighMode.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxLowMode;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Top panel with the live input value, the range or counter mode name, and the integration
        /// time.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Integration time name. It is hidden for every 6000 module in the constructor, and for
        /// the 5017H, 5017UH, 5018+, 5017+, 5080 and 5081 in RefreshConfiguration.
        /// </summary>
        private System.Windows.Forms.TextBox txtIntegration;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shows the input range name, or the counter mode name on the 5080 and 5081.
        /// </summary>
        private System.Windows.Forms.TextBox txtInputRange;
        /// <summary>
        /// Read-only value with its unit appended. RefreshChannelValue rewrites it on each
        /// successful read.
        /// </summary>
        private System.Windows.Forms.TextBox txtInputValue;
        private System.Windows.Forms.Label lblIntegration;
        /// <summary>
        /// Its caption changes to "Counter mode:" for counter modules.
        /// </summary>
        private System.Windows.Forms.Label labelRangeMode;

        /// <summary>
        /// Owns the two timers created in InitializeComponent, so Dispose releases them along with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The caller's status strip. Items 0, 1 and 2 are written by index, so the strip must hold
        /// at least three items.
        /// </summary>
        private System.Windows.Forms.StatusStrip m_statusBarMain;
        /// <summary>
        /// Used for the library's AnalogInput, Alarm and Counter calls on network modules, and for
        /// the raw AdamTransaction query. It is null in the serial constructor.
        /// </summary>
        private Advantech.Adam.AdamSocket adamUDP;
        /// <summary>
        /// Used only for Modbus input-register reads in RefreshChannelValue on the network paths.
        /// </summary>
        private Advantech.Adam.AdamSocket adamModbus;
        /// <summary>
        /// Serial connection. Any non-null value sends every 5000-series call through this object,
        /// with m_iAddr as the device address.
        /// </summary>
        private Advantech.Adam.AdamCom   adamCom;
        /// <summary>
        /// Nonzero only for forms built by the two 5000-series constructors. It decides every 5000
        /// branch below.
        /// </summary>
        private Advantech.Adam.Adam5000Type m_Adam5000Type;
        /// <summary>
        /// Nonzero only for forms built by the 6000 constructor.
        /// </summary>
        private Advantech.Adam.Adam6000Type m_Adam6000Type;
        /// <summary>
        /// Device address passed to each adamCom accessor. It is set only by the serial
        /// constructor.
        /// </summary>
        private int m_iAddr;
        /// <summary>
        /// Slot of the channel on a 5000 rack. It is used in register addresses, device calls and
        /// the title.
        /// </summary>
        private int m_iSlot;
        /// <summary>
        /// Channel whose alarms this form shows and edits. It is also the index into the enable
        /// array returned by GetChannelEnabled.
        /// </summary>
        private int m_iCh;
        /// <summary>
        /// Range or counter mode code of the channel. Every scaling, format, unit and bound lookup
        /// takes it as an argument.
        /// </summary>
        private byte m_byRange;
        /// <summary>
        /// Polling period in milliseconds, copied into timer1.Interval during Load.
        /// </summary>
        private int m_iInterval;
        /// <summary>
        /// Run of consecutive failed ticks. Any successful tick resets it, and a value above 5
        /// suspends polling.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Successful ticks since Load, shown in status item 1.
        /// </summary>
        private int m_iScanCount;

        /// <summary>
        /// Used only after a failed load, so the form is closed from a timer tick rather than from
        /// inside Load.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Modbus start address of the slot's block. It is read for register addressing only when
        /// m_bIsFW_SupportModbus is true.
        /// </summary>
        private int m_StarAddr;
        /// <summary>
        /// End of the slot's address block. It is computed alongside m_StarAddr in the constructor
        /// and in GetModStartAndEndAddress.
        /// </summary>
        private int m_EndAddr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// The local mapping controls declared from here to panelLowMappingLocal are shown only for
        /// the 5081.
        /// </summary>
        private System.Windows.Forms.Button btnHighApplyMappingLocal;
        private System.Windows.Forms.ComboBox cbxHighChannelLocal;
        private System.Windows.Forms.Panel panelHighMappingLocal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnLowApplyMappingLocal;
        private System.Windows.Forms.ComboBox cbxLowChannelLocal;
        private System.Windows.Forms.Panel panelLowMappingLocal;
        /// <summary>
        /// Set to true only when the network 5000 constructor's firmware check returns 1. It
        /// switches register addressing to the module-reported start address.
        /// </summary>
        private bool m_bIsFW_SupportModbus;
        /// <summary>
        /// Number of DO channels the library reports for the 5081, used to size both local mapping
        /// lists.
        /// </summary>
        private int m_iDOTotal;
        
		/// <summary>
		/// Network constructor for a 5000-series slot. Beyond filling the lists, it queries the
		/// firmware and may replace the default Modbus address block with the one the module
		/// reports.
		/// </summary>
		public FormAlarmSetting(ref System.Windows.Forms.StatusStrip statusBarMain, ref Advantech.Adam.AdamSocket adamUDP , ref Advantech.Adam.AdamSocket adamModbus , int i_iSlot, int i_iCh, Advantech.Adam.Adam5000Type i_Adam5000Type, int i_iScanInterval)
		{
            // The wait cursor stays until Load sets it back to Default, on both its success and
            // failure paths.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();

            // These fields refer to the caller's own objects, so status text written by this form
            // appears in the caller's strip.
            this.m_statusBarMain = statusBarMain;
            this.adamUDP = adamUDP;
            this.adamModbus = adamModbus;
            // A null adamCom means the network objects are used. Every device call branches on
            // this test.
            this.adamCom = null;
            // Slot and channel are kept for every device call and for the title suffix.
            this.m_iSlot = i_iSlot;
            this.m_iCh = i_iCh;
            this.m_Adam5000Type = i_Adam5000Type;
            // A zero 6000 type marks this as a 5000-series form. Every method dispatches on which
            // of the two type fields is nonzero.
            this.m_Adam6000Type = (Adam6000Type)0;
            // Stored here and copied into timer1 during Load.
            this.m_iInterval = i_iScanInterval;

            // Slot and channel lists start with "Disable", so each entry's index is the device
            // number plus one. The mapping code relies on that offset.
            cbxHighSlot.Items.Add("Disable");
            // Slots 0 to 7 follow the "Disable" entry, so the slot list has 9 entries.
            for (int i = 0; i < 8; i++)
            {
                cbxHighSlot.Items.Add(i.ToString());
            }
            cbxLowSlot.Items.Add("Disable");
            for (int i = 0; i < 8; i++)
            {
                cbxLowSlot.Items.Add(i.ToString());
            }

            cbxHighChannel.Items.Add("Disable");
            // Channels 0 to 15 follow "Disable", giving 17 entries per channel list.
            for (int i = 0; i < 16; i++)
            {
                cbxHighChannel.Items.Add(i.ToString());
            }
            cbxLowChannel.Items.Add("Disable");
            for (int i = 0; i < 16; i++)
            {
                cbxLowChannel.Items.Add(i.ToString());
            }
            

            // Picks the display model name. A type not matched below keeps the designer's
            // placeholder title.
            if (i_Adam5000Type == Adam5000Type.Adam5013)
            {
                lblTitle.Text = "ADAM-5013";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam5017)
            {
                lblTitle.Text = "ADAM-5017";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam15017)
            {
                lblTitle.Text = "ADAM-5017H";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam25017)
            {
                lblTitle.Text = "ADAM-5017UH";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam5018)
            {
                lblTitle.Text = "ADAM-5018";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam15018)
            {
                lblTitle.Text = "ADAM-5018+";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam35017)
            {
                lblTitle.Text = "ADAM-5017+";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam5080)
            {
                lblTitle.Text = "ADAM-5080";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam5081)
            {
                lblTitle.Text = "ADAM-5081";
                panelHighMappingLocal.Visible = true;
                panelLowMappingLocal.Visible = true;
                // Only the 5081 gets the local DO mapping panels. The list holds "<Not Assigned>"
                // followed by one entry per DO channel the library reports for this type.
                m_iDOTotal = Advantech.Adam.DigitalOutput.GetChannelTotal(this.m_Adam5000Type);
                cbxHighChannelLocal.Items.Add("<Not Assigned>");
                cbxLowChannelLocal.Items.Add("<Not Assigned>");
                for (int i = 0; i < m_iDOTotal; i++)
                {
                    cbxHighChannelLocal.Items.Add(i.ToString());
                    cbxLowChannelLocal.Items.Add(i.ToString());
                }
                // "<Not Assigned>" is preselected, so the local apply buttons refuse to send until
                // a DO channel is picked.
                cbxHighChannelLocal.SelectedIndex = 0;
                cbxLowChannelLocal.SelectedIndex = 0;
            }

            // The mode list is filled in library index order. Both the apply and refresh paths
            // depend on position i matching GetModeCode(type, i).
            int iModeTotal = Advantech.Adam.Alarm.GetModeTotal(this.m_Adam5000Type);
            for (int i = 0; i < iModeTotal; i++)
            {
                cbxHighMode.Items.Add(Advantech.Adam.Alarm.GetModeName(m_Adam5000Type, Advantech.Adam.Alarm.GetModeCode(this.m_Adam5000Type, i)));
                cbxLowMode.Items.Add(Advantech.Adam.Alarm.GetModeName(m_Adam5000Type, Advantech.Adam.Alarm.GetModeCode(this.m_Adam5000Type, i)));
            }

            // Status item 0 receives the bare model name before the slot and channel suffix is
            // added to the title.
            this.m_statusBarMain.Items[0].Text = this.lblTitle.Text;
            // For example, an ADAM-5017 with slot 2 and channel 3 gets the title "ADAM-5017(Slot2)
            // - Channel[3] alarm setting:".
            this.lblTitle.Text = this.lblTitle.Text + "(Slot" + this.m_iSlot.ToString() + ") - Channel[" + this.m_iCh.ToString() + "] alarm setting:" ;

            // 0xFF marks the range as not yet read. RefreshConfiguration replaces it before any
            // value, unit or bound lookup.
            this.m_byRange = 0xFF; // Unknown range

            // Cleared first and then set to the slot default, so the addresses are defined even if
            // the firmware query throws.
            this.m_StarAddr = 0;
            this.m_EndAddr = 0;
            m_bIsFW_SupportModbus = false;

            // Fallback address block used when the firmware query fails or does not apply. It is 8
            // registers per slot and 1-based. For example, slot 2 gives 17 to 25.
            this.m_StarAddr = ((this.m_iSlot) * 8) + 1;
            this.m_EndAddr = this.m_StarAddr + 8;
            // A return of -1 means the firmware version could not be read. A return of 1 means the
            // firmware meets the 1.41 threshold passed here and supports Modbus TCP. Any other
            // value means it does not.
            int i_iFWVer  = UtClass.ChkFwSup_5kTCP(ref adamUDP, 1.41f);
            if (i_iFWVer != -1)
            {
                // A parse exception thrown inside the address query is swallowed here. If it comes
                // after the start address was already parsed, m_StarAddr keeps that parsed value,
                // m_EndAddr keeps the default, and m_bIsFW_SupportModbus stays true.
                try 
                {
                    if (i_iFWVer == 1 ) // support MODBUS TCP
                    {
                        this.m_bIsFW_SupportModbus = true;
                        // The module-reported block replaces the default only in this case. If the
                        // query fails, the default block from above is kept and the failure is
                        // appended to status item 2.
                        if (!GetModStartAndEndAddress(ref this.adamUDP, ref this.m_StarAddr, ref this.m_EndAddr))
                        {
                            m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetModStartAndEndAddress() failed;";
                        }
                    }
                    else
                    { // not support MODBUS TCP
                        this.m_bIsFW_SupportModbus = false;
                        // Restates the slot-based default so that this branch does not depend on
                        // the earlier assignment.
                        this.m_StarAddr = ((this.m_iSlot) * 8) + 1;
                        this.m_EndAddr = this.m_StarAddr + 8;
                    }
                }
                catch {
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetFirmwareVer() failed;";
            }
		}

        /// <summary>
        /// Network constructor for a 6000 module. There is no slot, no firmware query and no Modbus
        /// address block, because 6000 values are read at register channel + 1.
        /// </summary>
        public FormAlarmSetting(ref System.Windows.Forms.StatusStrip statusBarMain, ref Advantech.Adam.AdamSocket adamUDP, ref Advantech.Adam.AdamSocket adamModbus, int i_iCh, Advantech.Adam.Adam6000Type i_Adam6000Type, int i_iScanInterval)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Same shared status strip and sockets as in the 5000 network constructor.
            this.m_statusBarMain = statusBarMain;
            this.adamUDP = adamUDP;
            this.adamModbus = adamModbus;
            this.adamCom = null;
            this.m_iSlot = -1;
            this.m_iCh = i_iCh;
            // A zero 5000 type sends every method to its 6000 branches. The slot value of -1 is
            // not used by those branches.
            this.m_Adam5000Type = 0;
            this.m_Adam6000Type = i_Adam6000Type;
            this.m_iInterval = i_iScanInterval;

            // 6000 mappings address only a DO channel, so both slot selectors are hidden.
            this.lblHighSlot.Visible = false;
            this.cbxHighSlot.Visible = false;
            this.lblLowSlot.Visible = false;
            this.cbxLowSlot.Visible = false;

            // Integration controls are hidden for every 6000 type, although RefreshConfiguration
            // still fills txtIntegration.
            this.lblIntegration.Visible = false;
            this.txtIntegration.Visible = false;

            // The 6015 gets no mapping choices and both mapping panels are hidden. The 6017 and
            // 6018 fill the channel lists below, and any other type keeps the placeholder title
            // and empty lists.
            if (i_Adam6000Type == Adam6000Type.Adam6015)
            {
                lblTitle.Text = "ADAM-6015";
                this.panelHighMapping.Visible = false;
                this.panelLowMapping.Visible = false;
            }
            else if (i_Adam6000Type == Adam6000Type.Adam6017)
            {
                lblTitle.Text = "ADAM-6017";
                // DO mapping choices for 6000 modules: "Disable", then channels 0 to 1 for the
                // 6017 and 0 to 7 for the 6018.
                cbxHighChannel.Items.Add("Disable");
                for (int i = 0; i < 2; i++)
                {
                    cbxHighChannel.Items.Add(i.ToString());
                }
                cbxLowChannel.Items.Add("Disable");
                for (int i = 0; i < 2; i++)
                {
                    cbxLowChannel.Items.Add(i.ToString());
                }
            }
            else if (i_Adam6000Type == Adam6000Type.Adam6018)
            {
                lblTitle.Text = "ADAM-6018";
                cbxHighChannel.Items.Add("Disable");
                for (int i = 0; i < 8; i++)
                {
                    cbxHighChannel.Items.Add(i.ToString());
                }
                cbxLowChannel.Items.Add("Disable");
                for (int i = 0; i < 8; i++)
                {
                    cbxLowChannel.Items.Add(i.ToString());
                }
            }

            // Mode lists are built from the 6000 type's library table, with the same index-to-code
            // rule used by the apply and refresh methods.
            int iModeTotal = Advantech.Adam.Alarm.GetModeTotal(i_Adam6000Type);
            for (int i = 0; i < iModeTotal; i++)
            {
                cbxHighMode.Items.Add(Advantech.Adam.Alarm.GetModeName(i_Adam6000Type, Advantech.Adam.Alarm.GetModeCode(i_Adam6000Type, i)));
                cbxLowMode.Items.Add(Advantech.Adam.Alarm.GetModeName(i_Adam6000Type, Advantech.Adam.Alarm.GetModeCode(i_Adam6000Type, i)));
            }            

            // Status item 0 gets the bare model name before the channel suffix is added.
            this.m_statusBarMain.Items[0].Text = this.lblTitle.Text;
            // For example, channel 1 of a 6017 gives "ADAM-6017 Channel[1] alarm setting:".
            this.lblTitle.Text = this.lblTitle.Text + " Channel[" + this.m_iCh.ToString() + "] alarm setting:";

            // Marks the range as unread until RefreshConfiguration replaces it.
            this.m_byRange = 0xFF; // Unknown range
        }

        /// <summary>
        /// Serial constructor for a 5000-series slot. It matches the network 5000 constructor but
        /// takes a device address and performs no firmware query, so m_StarAddr and m_EndAddr keep
        /// their default of 0.
        /// </summary>
        public FormAlarmSetting(ref System.Windows.Forms.StatusStrip statusBarMain, ref Advantech.Adam.AdamCom adamCom, int i_iAddr, int i_iSlot, int i_iCh, Advantech.Adam.Adam5000Type i_Adam5000Type, int i_iScanInterval)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Only the status strip is shared here. The serial object itself is stored a few lines
            // below.
            this.m_statusBarMain = statusBarMain;
            // Serial construction: the network sockets stay null, so every call has to take the
            // adamCom branch. m_bIsFW_SupportModbus keeps its default of false.
            this.adamUDP = null;
            this.adamModbus = null;
            this.adamCom = adamCom;
            // Every adamCom call passes this address, so it must match the target device.
            this.m_iAddr = i_iAddr;
            this.m_iSlot = i_iSlot;
            this.m_iCh = i_iCh;
            this.m_Adam5000Type = i_Adam5000Type;
            this.m_Adam6000Type = (Adam6000Type)0;
            this.m_iInterval = i_iScanInterval;

            // Same "Disable"-prefixed slot and channel lists as the network 5000 constructor,
            // relying on the same index offset.
            cbxHighSlot.Items.Add("Disable");
            for (int i = 0; i < 8; i++)
            {
                cbxHighSlot.Items.Add(i.ToString());
            }
            cbxLowSlot.Items.Add("Disable");
            for (int i = 0; i < 8; i++)
            {
                cbxLowSlot.Items.Add(i.ToString());
            }

            cbxHighChannel.Items.Add("Disable");
            for (int i = 0; i < 16; i++)
            {
                cbxHighChannel.Items.Add(i.ToString());
            }
            cbxLowChannel.Items.Add("Disable");
            for (int i = 0; i < 16; i++)
            {
                cbxLowChannel.Items.Add(i.ToString());
            }
            
            // Same model-to-title chain as the network 5000 constructor.
            if (i_Adam5000Type == Adam5000Type.Adam5013)
            {
                lblTitle.Text = "ADAM-5013";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam5017)
            {
                lblTitle.Text = "ADAM-5017";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam15017)
            {
                lblTitle.Text = "ADAM-5017H";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam25017)
            {
                lblTitle.Text = "ADAM-5017UH";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam5018)
            {
                lblTitle.Text = "ADAM-5018";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam15018)
            {
                lblTitle.Text = "ADAM-5018+";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam35017)
            {
                lblTitle.Text = "ADAM-5017+";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam5080)
            {
                lblTitle.Text = "ADAM-5080";
            }
            else if (i_Adam5000Type == Adam5000Type.Adam5081)
            {
                // As in the network constructor, only the 5081 shows and fills the local DO
                // mapping lists.
                lblTitle.Text = "ADAM-5081";
                panelHighMappingLocal.Visible = true;
                panelLowMappingLocal.Visible = true;
                m_iDOTotal = Advantech.Adam.DigitalOutput.GetChannelTotal(this.m_Adam5000Type);
                cbxHighChannelLocal.Items.Add("<Not Assigned>");
                cbxLowChannelLocal.Items.Add("<Not Assigned>");
                for (int i = 0; i < m_iDOTotal; i++)
                {
                    cbxHighChannelLocal.Items.Add(i.ToString());
                    cbxLowChannelLocal.Items.Add(i.ToString());
                }
                cbxHighChannelLocal.SelectedIndex = 0;
                cbxLowChannelLocal.SelectedIndex = 0;
            }


            // Mode lists in library index order, one entry per code of this 5000 type.
            int iModeTotal = Advantech.Adam.Alarm.GetModeTotal(this.m_Adam5000Type);
            for (int i = 0; i < iModeTotal; i++)
            {
                cbxHighMode.Items.Add(Advantech.Adam.Alarm.GetModeName(this.m_Adam5000Type, Advantech.Adam.Alarm.GetModeCode(this.m_Adam5000Type, i)));
                cbxLowMode.Items.Add(Advantech.Adam.Alarm.GetModeName(this.m_Adam5000Type, Advantech.Adam.Alarm.GetModeCode(this.m_Adam5000Type, i)));
            }

            // Status item 0 is written before the title gains its slot and channel suffix.
            this.m_statusBarMain.Items[0].Text = this.lblTitle.Text;
            this.lblTitle.Text = this.lblTitle.Text + "(Slot" + this.m_iSlot.ToString() + ") - Channel[" + this.m_iCh.ToString() + "] alarm setting:" ;

            // Marks the range as unread until RefreshConfiguration replaces it.
            this.m_byRange = 0xFF; // Unknown range
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the container releases both timers.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAlarmSetting));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlAlarm = new System.Windows.Forms.TabControl();
            this.tabPageHighAlarm = new System.Windows.Forms.TabPage();
            this.adamLightHigh = new Advantech.Graph.AdamLight();
            this.lblHighUnit = new System.Windows.Forms.Label();
            this.panelHighMapping = new System.Windows.Forms.Panel();
            this.btnHighApplyMapping = new System.Windows.Forms.Button();
            this.cbxHighChannel = new System.Windows.Forms.ComboBox();
            this.cbxHighSlot = new System.Windows.Forms.ComboBox();
            this.lblHighChannel = new System.Windows.Forms.Label();
            this.lblHighSlot = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnHighApplyLimit = new System.Windows.Forms.Button();
            this.btnHighApplyMode = new System.Windows.Forms.Button();
            this.btnHighClearLatch = new System.Windows.Forms.Button();
            this.txtHighLimit = new System.Windows.Forms.TextBox();
            this.cbxHighMode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelHighMappingLocal = new System.Windows.Forms.Panel();
            this.btnHighApplyMappingLocal = new System.Windows.Forms.Button();
            this.cbxHighChannelLocal = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageLowAlarm = new System.Windows.Forms.TabPage();
            this.panelLowMappingLocal = new System.Windows.Forms.Panel();
            this.btnLowApplyMappingLocal = new System.Windows.Forms.Button();
            this.cbxLowChannelLocal = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.adamLightLow = new Advantech.Graph.AdamLight();
            this.lblLowUnit = new System.Windows.Forms.Label();
            this.panelLowMapping = new System.Windows.Forms.Panel();
            this.btnLowApplyMapping = new System.Windows.Forms.Button();
            this.cbxLowChannel = new System.Windows.Forms.ComboBox();
            this.cbxLowSlot = new System.Windows.Forms.ComboBox();
            this.lblLowChannel = new System.Windows.Forms.Label();
            this.lblLowSlot = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnLowApplyLimit = new System.Windows.Forms.Button();
            this.btnLowApplyMode = new System.Windows.Forms.Button();
            this.btnLowClearLatch = new System.Windows.Forms.Button();
            this.txtLowLimit = new System.Windows.Forms.TextBox();
            this.cbxLowMode = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtIntegration = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtInputRange = new System.Windows.Forms.TextBox();
            this.txtInputValue = new System.Windows.Forms.TextBox();
            this.lblIntegration = new System.Windows.Forms.Label();
            this.labelRangeMode = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tabControlAlarm.SuspendLayout();
            this.tabPageHighAlarm.SuspendLayout();
            this.panelHighMapping.SuspendLayout();
            this.panelHighMappingLocal.SuspendLayout();
            this.tabPageLowAlarm.SuspendLayout();
            this.panelLowMappingLocal.SuspendLayout();
            this.panelLowMapping.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(352, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ADAM-50XX Slot:X Channel:X alarm setting";
            // 
            // tabControlAlarm
            // 
            this.tabControlAlarm.Controls.Add(this.tabPageHighAlarm);
            this.tabControlAlarm.Controls.Add(this.tabPageLowAlarm);
            this.tabControlAlarm.Location = new System.Drawing.Point(8, 128);
            this.tabControlAlarm.Name = "tabControlAlarm";
            this.tabControlAlarm.SelectedIndex = 0;
            this.tabControlAlarm.Size = new System.Drawing.Size(560, 288);
            this.tabControlAlarm.TabIndex = 4;
            this.tabControlAlarm.SelectedIndexChanged += new System.EventHandler(this.tabControlAlarm_SelectedIndexChanged);
            // 
            // tabPageHighAlarm
            // 
            this.tabPageHighAlarm.Controls.Add(this.adamLightHigh);
            this.tabPageHighAlarm.Controls.Add(this.lblHighUnit);
            this.tabPageHighAlarm.Controls.Add(this.panelHighMapping);
            this.tabPageHighAlarm.Controls.Add(this.btnHighApplyLimit);
            this.tabPageHighAlarm.Controls.Add(this.btnHighApplyMode);
            this.tabPageHighAlarm.Controls.Add(this.btnHighClearLatch);
            this.tabPageHighAlarm.Controls.Add(this.txtHighLimit);
            this.tabPageHighAlarm.Controls.Add(this.cbxHighMode);
            this.tabPageHighAlarm.Controls.Add(this.label6);
            this.tabPageHighAlarm.Controls.Add(this.label5);
            this.tabPageHighAlarm.Controls.Add(this.label4);
            this.tabPageHighAlarm.Controls.Add(this.panelHighMappingLocal);
            this.tabPageHighAlarm.Location = new System.Drawing.Point(4, 23);
            this.tabPageHighAlarm.Name = "tabPageHighAlarm";
            this.tabPageHighAlarm.Size = new System.Drawing.Size(552, 261);
            this.tabPageHighAlarm.TabIndex = 0;
            this.tabPageHighAlarm.Text = "High alarm";
            // 
            // adamLightHigh
            // 
            this.adamLightHigh.BackColor = System.Drawing.SystemColors.Control;
            this.adamLightHigh.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightHigh.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightHigh.Location = new System.Drawing.Point(128, 104);
            this.adamLightHigh.Name = "adamLightHigh";
            this.adamLightHigh.Registration = "";
            this.adamLightHigh.Size = new System.Drawing.Size(24, 24);
            this.adamLightHigh.Style = Advantech.Graph.LightStyle.Round;
            this.adamLightHigh.TabIndex = 0;
            this.adamLightHigh.Value = false;
            // 
            // lblHighUnit
            // 
            this.lblHighUnit.Location = new System.Drawing.Point(232, 64);
            this.lblHighUnit.Name = "lblHighUnit";
            this.lblHighUnit.Size = new System.Drawing.Size(56, 24);
            this.lblHighUnit.TabIndex = 1;
            // 
            // panelHighMapping
            // 
            this.panelHighMapping.BackColor = System.Drawing.Color.SkyBlue;
            this.panelHighMapping.Controls.Add(this.btnHighApplyMapping);
            this.panelHighMapping.Controls.Add(this.cbxHighChannel);
            this.panelHighMapping.Controls.Add(this.cbxHighSlot);
            this.panelHighMapping.Controls.Add(this.lblHighChannel);
            this.panelHighMapping.Controls.Add(this.lblHighSlot);
            this.panelHighMapping.Controls.Add(this.label8);
            this.panelHighMapping.Location = new System.Drawing.Point(16, 136);
            this.panelHighMapping.Name = "panelHighMapping";
            this.panelHighMapping.Size = new System.Drawing.Size(256, 112);
            this.panelHighMapping.TabIndex = 2;
            // 
            // btnHighApplyMapping
            // 
            this.btnHighApplyMapping.BackColor = System.Drawing.SystemColors.Control;
            this.btnHighApplyMapping.Location = new System.Drawing.Point(192, 72);
            this.btnHighApplyMapping.Name = "btnHighApplyMapping";
            this.btnHighApplyMapping.Size = new System.Drawing.Size(56, 32);
            this.btnHighApplyMapping.TabIndex = 0;
            this.btnHighApplyMapping.Text = "Apply";
            this.btnHighApplyMapping.UseVisualStyleBackColor = false;
            this.btnHighApplyMapping.Click += new System.EventHandler(this.btnHighApplyMapping_Click);
            // 
            // cbxHighChannel
            // 
            this.cbxHighChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighChannel.Location = new System.Drawing.Point(96, 80);
            this.cbxHighChannel.Name = "cbxHighChannel";
            this.cbxHighChannel.Size = new System.Drawing.Size(80, 22);
            this.cbxHighChannel.TabIndex = 1;
            // 
            // cbxHighSlot
            // 
            this.cbxHighSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighSlot.Location = new System.Drawing.Point(96, 44);
            this.cbxHighSlot.Name = "cbxHighSlot";
            this.cbxHighSlot.Size = new System.Drawing.Size(80, 22);
            this.cbxHighSlot.TabIndex = 2;
            // 
            // lblHighChannel
            // 
            this.lblHighChannel.Location = new System.Drawing.Point(24, 80);
            this.lblHighChannel.Name = "lblHighChannel";
            this.lblHighChannel.Size = new System.Drawing.Size(64, 24);
            this.lblHighChannel.TabIndex = 3;
            this.lblHighChannel.Text = "Channel:";
            // 
            // lblHighSlot
            // 
            this.lblHighSlot.Location = new System.Drawing.Point(24, 44);
            this.lblHighSlot.Name = "lblHighSlot";
            this.lblHighSlot.Size = new System.Drawing.Size(64, 24);
            this.lblHighSlot.TabIndex = 4;
            this.lblHighSlot.Text = "Slot:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 24);
            this.label8.TabIndex = 5;
            this.label8.Text = "DO mapping:";
            // 
            // btnHighApplyLimit
            // 
            this.btnHighApplyLimit.Location = new System.Drawing.Point(384, 56);
            this.btnHighApplyLimit.Name = "btnHighApplyLimit";
            this.btnHighApplyLimit.Size = new System.Drawing.Size(128, 32);
            this.btnHighApplyLimit.TabIndex = 3;
            this.btnHighApplyLimit.Text = "Apply limit";
            this.btnHighApplyLimit.Click += new System.EventHandler(this.btnHighApplyLimit_Click);
            // 
            // btnHighApplyMode
            // 
            this.btnHighApplyMode.Location = new System.Drawing.Point(384, 16);
            this.btnHighApplyMode.Name = "btnHighApplyMode";
            this.btnHighApplyMode.Size = new System.Drawing.Size(128, 32);
            this.btnHighApplyMode.TabIndex = 4;
            this.btnHighApplyMode.Text = "Apply mode";
            this.btnHighApplyMode.Click += new System.EventHandler(this.btnHighApplyMode_Click);
            // 
            // btnHighClearLatch
            // 
            this.btnHighClearLatch.Location = new System.Drawing.Point(384, 96);
            this.btnHighClearLatch.Name = "btnHighClearLatch";
            this.btnHighClearLatch.Size = new System.Drawing.Size(128, 32);
            this.btnHighClearLatch.TabIndex = 5;
            this.btnHighClearLatch.Text = "Clear latch";
            this.btnHighClearLatch.Click += new System.EventHandler(this.btnHighClearLatch_Click);
            // 
            // txtHighLimit
            // 
            this.txtHighLimit.Location = new System.Drawing.Point(128, 64);
            this.txtHighLimit.MaxLength = 10;
            this.txtHighLimit.Name = "txtHighLimit";
            this.txtHighLimit.Size = new System.Drawing.Size(96, 20);
            this.txtHighLimit.TabIndex = 6;
            this.txtHighLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFloat_KeyPress);
            // 
            // cbxHighMode
            // 
            this.cbxHighMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighMode.Location = new System.Drawing.Point(128, 24);
            this.cbxHighMode.Name = "cbxHighMode";
            this.cbxHighMode.Size = new System.Drawing.Size(144, 22);
            this.cbxHighMode.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 24);
            this.label6.TabIndex = 8;
            this.label6.Text = "Alarm status:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 24);
            this.label5.TabIndex = 9;
            this.label5.Text = "Alarm limit:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 24);
            this.label4.TabIndex = 10;
            this.label4.Text = "Alarm mode:";
            // 
            // panelHighMappingLocal
            // 
            this.panelHighMappingLocal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelHighMappingLocal.Controls.Add(this.btnHighApplyMappingLocal);
            this.panelHighMappingLocal.Controls.Add(this.cbxHighChannelLocal);
            this.panelHighMappingLocal.Controls.Add(this.label2);
            this.panelHighMappingLocal.Controls.Add(this.label7);
            this.panelHighMappingLocal.Location = new System.Drawing.Point(288, 136);
            this.panelHighMappingLocal.Name = "panelHighMappingLocal";
            this.panelHighMappingLocal.Size = new System.Drawing.Size(256, 112);
            this.panelHighMappingLocal.TabIndex = 2;
            this.panelHighMappingLocal.Visible = false;
            // 
            // btnHighApplyMappingLocal
            // 
            this.btnHighApplyMappingLocal.BackColor = System.Drawing.SystemColors.Control;
            this.btnHighApplyMappingLocal.Location = new System.Drawing.Point(192, 72);
            this.btnHighApplyMappingLocal.Name = "btnHighApplyMappingLocal";
            this.btnHighApplyMappingLocal.Size = new System.Drawing.Size(56, 32);
            this.btnHighApplyMappingLocal.TabIndex = 0;
            this.btnHighApplyMappingLocal.Text = "Apply";
            this.btnHighApplyMappingLocal.UseVisualStyleBackColor = false;
            this.btnHighApplyMappingLocal.Click += new System.EventHandler(this.btnHighApplyMappingLocal_Click);
            // 
            // cbxHighChannelLocal
            // 
            this.cbxHighChannelLocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighChannelLocal.Location = new System.Drawing.Point(72, 80);
            this.cbxHighChannelLocal.Name = "cbxHighChannelLocal";
            this.cbxHighChannelLocal.Size = new System.Drawing.Size(114, 22);
            this.cbxHighChannelLocal.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "Channel:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 24);
            this.label7.TabIndex = 5;
            this.label7.Text = "Local alarm DO mapping:";
            // 
            // tabPageLowAlarm
            // 
            this.tabPageLowAlarm.Controls.Add(this.panelLowMappingLocal);
            this.tabPageLowAlarm.Controls.Add(this.adamLightLow);
            this.tabPageLowAlarm.Controls.Add(this.lblLowUnit);
            this.tabPageLowAlarm.Controls.Add(this.panelLowMapping);
            this.tabPageLowAlarm.Controls.Add(this.btnLowApplyLimit);
            this.tabPageLowAlarm.Controls.Add(this.btnLowApplyMode);
            this.tabPageLowAlarm.Controls.Add(this.btnLowClearLatch);
            this.tabPageLowAlarm.Controls.Add(this.txtLowLimit);
            this.tabPageLowAlarm.Controls.Add(this.cbxLowMode);
            this.tabPageLowAlarm.Controls.Add(this.label15);
            this.tabPageLowAlarm.Controls.Add(this.label16);
            this.tabPageLowAlarm.Controls.Add(this.label17);
            this.tabPageLowAlarm.Location = new System.Drawing.Point(4, 22);
            this.tabPageLowAlarm.Name = "tabPageLowAlarm";
            this.tabPageLowAlarm.Size = new System.Drawing.Size(552, 262);
            this.tabPageLowAlarm.TabIndex = 1;
            this.tabPageLowAlarm.Text = "Low alarm";
            this.tabPageLowAlarm.Visible = false;
            // 
            // panelLowMappingLocal
            // 
            this.panelLowMappingLocal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLowMappingLocal.Controls.Add(this.btnLowApplyMappingLocal);
            this.panelLowMappingLocal.Controls.Add(this.cbxLowChannelLocal);
            this.panelLowMappingLocal.Controls.Add(this.label3);
            this.panelLowMappingLocal.Controls.Add(this.label9);
            this.panelLowMappingLocal.Location = new System.Drawing.Point(288, 136);
            this.panelLowMappingLocal.Name = "panelLowMappingLocal";
            this.panelLowMappingLocal.Size = new System.Drawing.Size(256, 112);
            this.panelLowMappingLocal.TabIndex = 11;
            this.panelLowMappingLocal.Visible = false;
            // 
            // btnLowApplyMappingLocal
            // 
            this.btnLowApplyMappingLocal.BackColor = System.Drawing.SystemColors.Control;
            this.btnLowApplyMappingLocal.Location = new System.Drawing.Point(192, 72);
            this.btnLowApplyMappingLocal.Name = "btnLowApplyMappingLocal";
            this.btnLowApplyMappingLocal.Size = new System.Drawing.Size(56, 32);
            this.btnLowApplyMappingLocal.TabIndex = 0;
            this.btnLowApplyMappingLocal.Text = "Apply";
            this.btnLowApplyMappingLocal.UseVisualStyleBackColor = false;
            this.btnLowApplyMappingLocal.Click += new System.EventHandler(this.btnLowApplyMappingLocal_Click);
            // 
            // cbxLowChannelLocal
            // 
            this.cbxLowChannelLocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowChannelLocal.Location = new System.Drawing.Point(72, 80);
            this.cbxLowChannelLocal.Name = "cbxLowChannelLocal";
            this.cbxLowChannelLocal.Size = new System.Drawing.Size(114, 22);
            this.cbxLowChannelLocal.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "Channel:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(160, 24);
            this.label9.TabIndex = 5;
            this.label9.Text = "Local alarm DO mapping:";
            // 
            // adamLightLow
            // 
            this.adamLightLow.BackColor = System.Drawing.SystemColors.Control;
            this.adamLightLow.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightLow.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightLow.Location = new System.Drawing.Point(128, 104);
            this.adamLightLow.Name = "adamLightLow";
            this.adamLightLow.Registration = "";
            this.adamLightLow.Size = new System.Drawing.Size(24, 24);
            this.adamLightLow.Style = Advantech.Graph.LightStyle.Round;
            this.adamLightLow.TabIndex = 0;
            this.adamLightLow.Value = false;
            // 
            // lblLowUnit
            // 
            this.lblLowUnit.Location = new System.Drawing.Point(232, 64);
            this.lblLowUnit.Name = "lblLowUnit";
            this.lblLowUnit.Size = new System.Drawing.Size(56, 24);
            this.lblLowUnit.TabIndex = 1;
            // 
            // panelLowMapping
            // 
            this.panelLowMapping.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLowMapping.Controls.Add(this.btnLowApplyMapping);
            this.panelLowMapping.Controls.Add(this.cbxLowChannel);
            this.panelLowMapping.Controls.Add(this.cbxLowSlot);
            this.panelLowMapping.Controls.Add(this.lblLowChannel);
            this.panelLowMapping.Controls.Add(this.lblLowSlot);
            this.panelLowMapping.Controls.Add(this.label14);
            this.panelLowMapping.Location = new System.Drawing.Point(16, 136);
            this.panelLowMapping.Name = "panelLowMapping";
            this.panelLowMapping.Size = new System.Drawing.Size(256, 112);
            this.panelLowMapping.TabIndex = 2;
            // 
            // btnLowApplyMapping
            // 
            this.btnLowApplyMapping.BackColor = System.Drawing.SystemColors.Control;
            this.btnLowApplyMapping.Location = new System.Drawing.Point(192, 72);
            this.btnLowApplyMapping.Name = "btnLowApplyMapping";
            this.btnLowApplyMapping.Size = new System.Drawing.Size(56, 32);
            this.btnLowApplyMapping.TabIndex = 0;
            this.btnLowApplyMapping.Text = "Apply";
            this.btnLowApplyMapping.UseVisualStyleBackColor = false;
            this.btnLowApplyMapping.Click += new System.EventHandler(this.btnLowApplyMapping_Click);
            // 
            // cbxLowChannel
            // 
            this.cbxLowChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowChannel.Location = new System.Drawing.Point(96, 80);
            this.cbxLowChannel.Name = "cbxLowChannel";
            this.cbxLowChannel.Size = new System.Drawing.Size(80, 22);
            this.cbxLowChannel.TabIndex = 1;
            // 
            // cbxLowSlot
            // 
            this.cbxLowSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowSlot.Location = new System.Drawing.Point(96, 44);
            this.cbxLowSlot.Name = "cbxLowSlot";
            this.cbxLowSlot.Size = new System.Drawing.Size(80, 22);
            this.cbxLowSlot.TabIndex = 2;
            // 
            // lblLowChannel
            // 
            this.lblLowChannel.Location = new System.Drawing.Point(24, 80);
            this.lblLowChannel.Name = "lblLowChannel";
            this.lblLowChannel.Size = new System.Drawing.Size(64, 24);
            this.lblLowChannel.TabIndex = 3;
            this.lblLowChannel.Text = "Channel:";
            // 
            // lblLowSlot
            // 
            this.lblLowSlot.Location = new System.Drawing.Point(24, 44);
            this.lblLowSlot.Name = "lblLowSlot";
            this.lblLowSlot.Size = new System.Drawing.Size(64, 24);
            this.lblLowSlot.TabIndex = 4;
            this.lblLowSlot.Text = "Slot:";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 24);
            this.label14.TabIndex = 5;
            this.label14.Text = "DO mapping:";
            // 
            // btnLowApplyLimit
            // 
            this.btnLowApplyLimit.Location = new System.Drawing.Point(384, 56);
            this.btnLowApplyLimit.Name = "btnLowApplyLimit";
            this.btnLowApplyLimit.Size = new System.Drawing.Size(128, 32);
            this.btnLowApplyLimit.TabIndex = 3;
            this.btnLowApplyLimit.Text = "Apply limit";
            this.btnLowApplyLimit.Click += new System.EventHandler(this.btnLowApplyLimit_Click);
            // 
            // btnLowApplyMode
            // 
            this.btnLowApplyMode.Location = new System.Drawing.Point(384, 16);
            this.btnLowApplyMode.Name = "btnLowApplyMode";
            this.btnLowApplyMode.Size = new System.Drawing.Size(128, 32);
            this.btnLowApplyMode.TabIndex = 4;
            this.btnLowApplyMode.Text = "Apply mode";
            this.btnLowApplyMode.Click += new System.EventHandler(this.btnLowApplyMode_Click);
            // 
            // btnLowClearLatch
            // 
            this.btnLowClearLatch.Location = new System.Drawing.Point(384, 96);
            this.btnLowClearLatch.Name = "btnLowClearLatch";
            this.btnLowClearLatch.Size = new System.Drawing.Size(128, 32);
            this.btnLowClearLatch.TabIndex = 5;
            this.btnLowClearLatch.Text = "Clear latch";
            this.btnLowClearLatch.Click += new System.EventHandler(this.btnLowClearLatch_Click);
            // 
            // txtLowLimit
            // 
            this.txtLowLimit.Location = new System.Drawing.Point(128, 64);
            this.txtLowLimit.MaxLength = 10;
            this.txtLowLimit.Name = "txtLowLimit";
            this.txtLowLimit.Size = new System.Drawing.Size(96, 20);
            this.txtLowLimit.TabIndex = 6;
            this.txtLowLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFloat_KeyPress);
            // 
            // cbxLowMode
            // 
            this.cbxLowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowMode.Location = new System.Drawing.Point(128, 24);
            this.cbxLowMode.Name = "cbxLowMode";
            this.cbxLowMode.Size = new System.Drawing.Size(144, 22);
            this.cbxLowMode.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 104);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 24);
            this.label15.TabIndex = 8;
            this.label15.Text = "Alarm status:";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(16, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 24);
            this.label16.TabIndex = 9;
            this.label16.Text = "Alarm limit:";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(16, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 24);
            this.label17.TabIndex = 10;
            this.label17.Text = "Alarm mode:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.txtIntegration);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtInputRange);
            this.panel1.Controls.Add(this.txtInputValue);
            this.panel1.Controls.Add(this.lblIntegration);
            this.panel1.Controls.Add(this.labelRangeMode);
            this.panel1.Location = new System.Drawing.Point(8, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(552, 88);
            this.panel1.TabIndex = 5;
            // 
            // txtIntegration
            // 
            this.txtIntegration.Location = new System.Drawing.Point(400, 48);
            this.txtIntegration.Name = "txtIntegration";
            this.txtIntegration.ReadOnly = true;
            this.txtIntegration.Size = new System.Drawing.Size(136, 20);
            this.txtIntegration.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Input value:";
            // 
            // txtInputRange
            // 
            this.txtInputRange.Location = new System.Drawing.Point(160, 48);
            this.txtInputRange.Name = "txtInputRange";
            this.txtInputRange.ReadOnly = true;
            this.txtInputRange.Size = new System.Drawing.Size(208, 20);
            this.txtInputRange.TabIndex = 2;
            // 
            // txtInputValue
            // 
            this.txtInputValue.Location = new System.Drawing.Point(16, 48);
            this.txtInputValue.Name = "txtInputValue";
            this.txtInputValue.ReadOnly = true;
            this.txtInputValue.Size = new System.Drawing.Size(112, 20);
            this.txtInputValue.TabIndex = 3;
            // 
            // lblIntegration
            // 
            this.lblIntegration.Location = new System.Drawing.Point(400, 16);
            this.lblIntegration.Name = "lblIntegration";
            this.lblIntegration.Size = new System.Drawing.Size(104, 24);
            this.lblIntegration.TabIndex = 4;
            this.lblIntegration.Text = "Integration time:";
            // 
            // labelRangeMode
            // 
            this.labelRangeMode.Location = new System.Drawing.Point(160, 16);
            this.labelRangeMode.Name = "labelRangeMode";
            this.labelRangeMode.Size = new System.Drawing.Size(104, 24);
            this.labelRangeMode.TabIndex = 5;
            this.labelRangeMode.Text = "Input range:";
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FormAlarmSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControlAlarm);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAlarmSetting";
            this.Text = "FormAlarmSetting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAlarmSetting_Closing);
            this.Load += new System.EventHandler(this.FormAlarmSetting_Load);
            this.tabControlAlarm.ResumeLayout(false);
            this.tabPageHighAlarm.ResumeLayout(false);
            this.tabPageHighAlarm.PerformLayout();
            this.panelHighMapping.ResumeLayout(false);
            this.panelHighMappingLocal.ResumeLayout(false);
            this.tabPageLowAlarm.ResumeLayout(false);
            this.tabPageLowAlarm.PerformLayout();
            this.panelLowMappingLocal.ResumeLayout(false);
            this.panelLowMapping.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Load runs the full configuration read first, because the value scaling, unit text and
        /// limit bounds all depend on m_byRange. Only the high tab is filled here, since it is
        /// selected on open. The low tab is read when the user switches to it.
        /// </summary>
        private void FormAlarmSetting_Load(object sender, System.EventArgs e)
        {
            // RefreshConfiguration shows its own message box on each failure, so this method only
            // chooses between starting polling and closing.
            if (RefreshConfiguration())
            {
                // First value read. Its result is not checked here, and a failure first shows up
                // as a failed tick.
                RefreshChannelValue();

                // Both counters restart so the status strip counts from this load.
                m_iFailCount = 0;
                m_iScanCount = 0;
                // The poll period is the scan interval supplied by the caller.
                timer1.Interval = this.m_iInterval;

                // Mode, limit, status and mapping are read in turn. A failed read only appends its
                // name to status item 2 and does not stop the rest.
                RefreshHighAlarmMode();
                RefreshHighAlarmLimit();
                RefreshHighAlarmStatus();
                RefreshHighAlarmMapping();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // Polling starts only after the high tab has been filled, so the first tick cannot
                // overlap these reads.
                timer1.Enabled = true;
            }
            else
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // Closing goes through timer2's tick instead of happening inside the Load handler.
                timer2.Enabled = true;
            }
        }

        /// <summary>
        /// Stops polling so no tick touches the device or the controls while the form is closing.
        /// </summary>
        private void FormAlarmSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // timer2 is not touched here, since it only runs after a failed load.
            timer1.Enabled = false;
        }

        private void txtFloat_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits, '.', ',', '-' and backspace (8) are let through. Pasted text bypasses
            // this filter, and the order of characters is not checked here.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || 
                e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '-' || 
                e.KeyChar == 8)
            {
                // Leaving Handled false lets the text box accept the character.
                e.Handled = false;
            }
            else
            {
                // Setting Handled to true discards the character, so it never reaches the text
                // box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns true when the channel is enabled and its range or counter mode was read. It sets
        /// m_byRange, the range text, both unit labels and, where shown, the integration text. Load
        /// closes the form on false.
        /// </summary>
        private bool RefreshConfiguration()
        {
            // ret starts false. If neither type field is set, no branch runs and the "Failed to
            // get channel status!" message below is shown.
            bool ret = false;
            byte rangeCode;
            byte integrationCode;
            int iTotal;
            bool[] bOn;

            // check if channel enabled
            if (this.m_Adam5000Type != 0)
            {
                // Counter modules have no analog enable list, so the enable check is treated as
                // passed.
                if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
                {
                    // 5080/5081 counter module
                    ret = true;
                }
                else
                {
                    // 5000 series
                    iTotal = Advantech.Adam.AnalogInput.GetChannelTotal(m_Adam5000Type);
                    // The serial and network calls take the same slot, channel count and output
                    // array. They differ only in how the analog interface is reached.
                    if (this.adamCom != null)
                    {
                        ret = this.adamCom.AnalogInput(m_iAddr).GetChannelEnabled(this.m_iSlot, iTotal, out bOn);
                    }
                    else
                    {
                        ret = this.adamUDP.AnalogInput().GetChannelEnabled(this.m_iSlot, iTotal, out bOn);
                    }
                    // A failed enable read leaves ret false and falls through to the "Failed to
                    // get channel status!" message below.
                    if (ret)
                    {
                        // bOn is indexed by channel number. A disabled channel stops loading and
                        // closes the form, with no error box.
                        if (!bOn[this.m_iCh])
                        {
                            System.Windows.Forms.MessageBox.Show("This channel is disabled!", "Information");
                            return false;
                        }
                    } 
                }
            }
            else if (this.m_Adam6000Type != 0)
            {
                // 6000 series
               	iTotal = Advantech.Adam.AnalogInput.GetChannelTotal(m_Adam6000Type);
                // The 6000 enable read takes only the channel count, with no slot.
                ret = this.adamUDP.AnalogInput().GetChannelEnabled(iTotal, out bOn);
                // The channel is checked against the returned array length before indexing. If the
                // channel is out of range, a successful read still passes and loading continues.
                if (this.m_iCh < bOn.Length )
                {
                    if (ret)
                    {
                        if (!bOn[this.m_iCh])
                        {
                            System.Windows.Forms.MessageBox.Show("This channel is disabled!", "Information");
                            return false;
                        }
                    } 
                }
            }
            // Reached when the enable-state read failed. For 5080/5081 modules it is never reached
            // here, because their enable check is skipped.
            if (!ret)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get channel status!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }

            // From here on ret is overwritten by the range read of the matching family, so the
            // enable result no longer counts.
            if (m_Adam5000Type == Adam5000Type.Adam15017 || m_Adam5000Type == Adam5000Type.Adam25017)
            {
                // Adam5017H, 5017UH, do not support integration time
                this.lblIntegration.Visible = false;
                this.txtIntegration.Visible = false;

                if (this.adamCom != null)
                {
                    ret = this.adamCom.AnalogInput(this.m_iAddr).GetInputRange(this.m_iSlot, this.m_iCh, out rangeCode);
                }
                else
                {
                    ret = this.adamUDP.AnalogInput().GetInputRange(this.m_iSlot, m_iCh, out rangeCode);
                }
                if (ret)
                {
                    // m_byRange is set only on success. On failure it stays 0xFF, and the false
                    // result stops loading.
                    m_byRange = rangeCode;
                    txtInputRange.Text = Advantech.Adam.AnalogInput.GetRangeName(this.m_Adam5000Type, m_byRange);
                    lblHighUnit.Text = Advantech.Adam.AnalogInput.GetUnitName(m_Adam5000Type, m_byRange);
                    // Both tabs show the same unit, taken from the one range code.
                    lblLowUnit.Text = lblHighUnit.Text;
                }
                else
                {
                    // The failed call's name is appended to status item 2, and ret stays false for
                    // the final message.
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetConfiguration() failed;";
                }
            }
            else if (m_Adam5000Type == Adam5000Type.Adam15018 || m_Adam5000Type == Adam5000Type.Adam35017)
            {
                // Adam5018+ or 5017+, do not support integration time
                this.lblIntegration.Visible = false;
                this.txtIntegration.Visible = false;

                if (this.adamCom != null)
                {
                    ret = this.adamCom.AnalogInput(this.m_iAddr).GetInputRange(this.m_iSlot, this.m_iCh, out rangeCode);
                }
                else
                {
                    ret = this.adamUDP.AnalogInput().GetInputRange(this.m_iSlot, m_iCh, out rangeCode);
                }

                // On the 5017+, range code 6 is treated as code 13 for every later name, unit,
                // limit and scaling lookup. The remap happens before the success check, so
                // m_byRange receives the mapped code.
                if (m_Adam5000Type == Adam5000Type.Adam35017 && rangeCode == 6)
                {
                    rangeCode = 13;
                }

                if (ret)
                {
                    m_byRange = rangeCode;
                    if (m_Adam5000Type == Adam5000Type.Adam35017)
                    {
                        // Adam5017+ input range differs from Adam5018+
                        txtInputRange.Text = Advantech.Adam.AnalogInput.GetRangeName(this.m_Adam5000Type, m_byRange);
                        lblHighUnit.Text = Advantech.Adam.AnalogInput.GetUnitName(m_Adam5000Type, m_byRange);
                        lblLowUnit.Text = lblHighUnit.Text;
                    }
                    else
                    {
                        // Adam5018+
                        txtInputRange.Text = Advantech.Adam.AnalogInput.GetRangeName(m_byRange);
                        lblHighUnit.Text = Advantech.Adam.AnalogInput.GetUnitName(m_byRange);
                        lblLowUnit.Text = lblHighUnit.Text;
                    }
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetConfiguration() failed;";
                }
            }
            else if (m_Adam5000Type == Adam5000Type.Adam5013 || m_Adam5000Type == Adam5000Type.Adam5017 || m_Adam5000Type == Adam5000Type.Adam5018)
            {
                // standard Adam5000 series
                if (this.adamCom != null)
                {
                    // Only the slot is passed. The range and the integration code are read for the
                    // slot as a whole.
                    ret = this.adamCom.AnalogInput(this.m_iAddr).GetRangeIntegration(this.m_iSlot, out rangeCode, out integrationCode);
                }
                else
                {
                    ret = this.adamUDP.AnalogInput().GetRangeIntegration(this.m_iSlot, out rangeCode, out integrationCode);
                }

                if (ret)
                {
                    // Range and integration come from a single reply, so both are shown only when
                    // that read succeeds.
                    m_byRange = rangeCode;
                    txtInputRange.Text = Advantech.Adam.AnalogInput.GetRangeName(this.m_Adam5000Type, m_byRange);
                    // The integration name is looked up with the Adam5000TCP table on both the
                    // serial and the network paths.
                    txtIntegration.Text = Advantech.Adam.AnalogInput.GetIntegrationName(AdamType.Adam5000TCP, integrationCode);
                    lblHighUnit.Text = Advantech.Adam.AnalogInput.GetUnitName(m_Adam5000Type, m_byRange);
                    lblLowUnit.Text = lblHighUnit.Text;
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetConfiguration() failed;";
                }
            }
            else if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
            {
                // 5080/5081 counter module
                this.lblIntegration.Visible = false;
                this.txtIntegration.Visible = false;
                // The counter mode code is stored in m_byRange, so later counter lookups receive
                // the mode as their range argument.
                this.labelRangeMode.Text = "Counter mode:";
                // The 5080 reads its counter mode per slot. The 5081 reads it per slot and
                // channel.
                if (this.adamCom != null)
                {
                    if (m_Adam5000Type == Adam5000Type.Adam5080)
                    {
                        // Adam5080, 1 parameter
                        ret = this.adamCom.Counter(this.m_iAddr).GetMode(this.m_iSlot, out rangeCode);
                    }
                    else
                    {
                        // Adam5081, 2 parameters
                        ret = this.adamCom.Counter(this.m_iAddr).GetMode(this.m_iSlot, this.m_iCh, out rangeCode);
                    }
                }
                else if (this.m_Adam5000Type == Adam5000Type.Adam5080)
                {
                    // Adam5080, 1 parameter
                    ret = this.adamUDP.Counter().GetMode(this.m_iSlot, out rangeCode);
                }
                else
                {
                    // Adam5081, 2 parameters
                    ret = this.adamUDP.Counter().GetMode(this.m_iSlot, this.m_iCh, out rangeCode);
                }

                if (ret)
                {
                    m_byRange = rangeCode;
                    // Counter modules show the mode name in the range box and a counter unit on
                    // both tabs.
                    txtInputRange.Text = Advantech.Adam.Counter.GetModeName(this.m_Adam5000Type, m_byRange);
                    lblHighUnit.Text = Advantech.Adam.Counter.GetUnitName(m_Adam5000Type, m_byRange);
                    lblLowUnit.Text = lblHighUnit.Text;

                    // The check uses the displayed unit text. A frequency-mode counter sets ret to
                    // false, so polling never starts and the form closes.
                    if (lblHighUnit.Text == "Hz")
                    {
                        System.Windows.Forms.MessageBox.Show("Frequency mode does not support alarm setting!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        ret = false;
                    }

                    // On the 5081 in these counter modes, channels work in even/odd pairs. An odd
                    // channel belongs to the even channel before it, so the form refuses it. This
                    // path returns before the generic "Failed to get configuration" message, and
                    // the form then closes through timer2.
                    if (m_Adam5000Type == Adam5000Type.Adam5081 && 
                        (m_byRange == 0x04 || m_byRange == 0x05 || m_byRange == 0x06 || m_byRange == 0x00 || m_byRange == 0x01 ))
                    {
                        // For example, channel 3 in one of these modes is refused with a message
                        // naming Ch-2.
                        if( (m_iCh % 2 ) == 1 )
                        {
                            int chNo = m_iCh - 1 ;
                            System.Windows.Forms.MessageBox.Show("This channel is the appendant channel of Ch-" + chNo.ToString() + " !", "Information");
                            return false;
                        }
                    }
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetConfiguration() failed;";
                }
            }
            else if (this.m_Adam6000Type == Adam6000Type.Adam6015)
            {
                // 6015
                if (this.adamUDP.AnalogInput().GetInputRange(this.m_iCh, out rangeCode) && 
                    this.adamUDP.AnalogInput().GetIntegration(out integrationCode))
                {
                    // Stored only after both reads succeed, so a partial failure leaves m_byRange
                    // at 0xFF.
                    m_byRange = rangeCode;
                    txtInputRange.Text = Advantech.Adam.AnalogInput.GetRangeName(this.m_Adam6000Type, m_byRange);
                    txtIntegration.Text = Advantech.Adam.AnalogInput.GetIntegrationName(AdamType.Adam6000, integrationCode);
                    lblHighUnit.Text = Advantech.Adam.AnalogInput.GetUnitName(m_Adam6000Type, m_byRange);
                    lblLowUnit.Text = lblHighUnit.Text;
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetConfiguration() failed;";
                }
            }
            else if (this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
            {
                // 6017, 6018
                if (this.adamUDP.AnalogInput().GetInputRange(this.m_iCh, out rangeCode) && 
                    this.adamUDP.AnalogInput().GetIntegration(out integrationCode))
                {
                    m_byRange = rangeCode;
                    txtInputRange.Text = Advantech.Adam.AnalogInput.GetRangeName(this.m_Adam6000Type, m_byRange);
                    txtIntegration.Text = Advantech.Adam.AnalogInput.GetIntegrationName(AdamType.Adam6000, integrationCode);
                    lblHighUnit.Text = Advantech.Adam.AnalogInput.GetUnitName(m_Adam6000Type, m_byRange);
                    lblLowUnit.Text = lblHighUnit.Text;
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetConfiguration() failed;";
                }
            }

            // Every configuration failure except the disabled-channel, paired-channel and
            // frequency cases ends up here. Returning false makes Load close the form.
            if (!ret)
            {
                // A frequency-mode counter also reaches this message right after its own frequency
                // warning, unless the paired-channel check has already returned.
                System.Windows.Forms.MessageBox.Show("Failed to get configuration!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            return ret;
        }

        /// <summary>
        /// Returns true only after a successful read has rewritten txtInputValue. On false the
        /// previous text stays. Serial analog reads return a finished float, while network reads
        /// fetch raw Modbus registers and scale them here with m_byRange.
        /// </summary>
        private bool RefreshChannelValue()
        {
            // Set first to the slot-based default register and replaced by the module-reported
            // block when the firmware supports it.
            int i_Addr;
            int i_LowWordVal;
            int i_HighWordVal;
            int[] arrVal;
            float fVal;
            double dVal;
            string strFmt;

            if (m_Adam5000Type == Adam5000Type.Adam5013 || m_Adam5000Type == Adam5000Type.Adam5017 || m_Adam5000Type == Adam5000Type.Adam15017
                || m_Adam5000Type == Adam5000Type.Adam25017 || m_Adam5000Type == Adam5000Type.Adam15018 || m_Adam5000Type == Adam5000Type.Adam35017
                || m_Adam5000Type == Adam5000Type.Adam5018)
            {
                // standard Adam5000, 1 param
                i_Addr = this.m_iSlot * 8 + 1 + this.m_iCh;
                // The default register is 1-based: slot * 8 + 1 + channel. For example, slot 2
                // channel 3 reads register 20.
                if (this.adamCom != null)
                {
                    // The serial library call returns the value already scaled, so only the format
                    // and unit are applied.
                    if (this.adamCom.AnalogInput(this.m_iAddr).GetValue(this.m_iSlot, this.m_iCh, out fVal))
                    {
                        // The format string depends on the type and range, so digit counts can
                        // differ between ranges.
                        strFmt = Advantech.Adam.AnalogInput.GetFloatFormat(m_Adam5000Type, m_byRange);
                        txtInputValue.Text = fVal.ToString(strFmt) + " " + Advantech.Adam.AnalogInput.GetUnitName(m_Adam5000Type, m_byRange);
                        return true;
                    }
                }
                else
                {
                    if (this.m_bIsFW_SupportModbus)
                    {
                        // When the firmware reports its own block, the leading register-type digit
                        // is removed by % 10000 before the channel offset is added. For example, a
                        // start of 40009 with channel 3 reads register 12.
                        i_Addr = m_StarAddr %10000 + this.m_iCh;
                    }
                    // One input register holds each analog channel. arrVal[0] is the raw count
                    // passed to the scaler.
                    if (this.adamModbus.Modbus().ReadInputRegs(i_Addr, 1, out arrVal))
                    {
                        // The same raw count scales differently per range, which is why m_byRange
                        // must be read before the first value.
                        fVal = Advantech.Adam.AnalogInput.GetScaledValue(m_Adam5000Type, m_byRange, arrVal[0]);
                        strFmt = Advantech.Adam.AnalogInput.GetFloatFormat(m_Adam5000Type, m_byRange);
                        txtInputValue.Text = fVal.ToString(strFmt) + " " + Advantech.Adam.AnalogInput.GetUnitName(m_Adam5000Type, m_byRange);
                        return true;
                    }
                }
            }
            else if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
            {
                // 5080/5081 counter module
                i_Addr = this.m_iSlot * 8 + 1 + this.m_iCh * 2;
                // Counter channels take two registers. Slot 2 channel 3 starts at register 2 * 8 +
                // 1 + 3 * 2 = 23.
                if (this.adamCom != null)
                {
                    if (m_Adam5000Type == Adam5000Type.Adam5080)
                    {
                        // Adam5080
                        if (this.adamCom.Counter(this.m_iAddr).GetValue(this.m_iSlot, this.m_iCh, this.m_byRange, out dVal))
                        {
                            strFmt = Advantech.Adam.Counter.GetFormat(m_Adam5000Type, m_byRange);
                            txtInputValue.Text = dVal.ToString(strFmt) + " " + Advantech.Adam.Counter.GetUnitName(m_Adam5000Type, m_byRange);
                            return true;
                        }
                    }
                    else
                    {
                        // Adam5081
                        long result;
                        // The 5081 serial read returns a whole-number count as a long.
                        if (this.adamCom.Counter(this.m_iAddr).GetValue(this.m_iSlot, this.m_iCh, this.m_byRange, out result))
                        {
                            strFmt = Advantech.Adam.Counter.GetFormat(m_Adam5000Type, m_byRange);
                            txtInputValue.Text = result.ToString(strFmt) + " " + Advantech.Adam.Counter.GetUnitName(m_Adam5000Type, m_byRange);
                            return true;
                        }
                    }
                }
                else
                {
                    if (this.m_bIsFW_SupportModbus)
                    {
                        // Counter channels take two registers each, so the offset from the
                        // module's reported start is twice the channel index.
                        i_Addr = m_StarAddr % 10000 + this.m_iCh * 2;
                    }
                    // Two consecutive registers are read, and arrVal[0] is the lower address.
                    if (this.adamModbus.Modbus().ReadInputRegs(i_Addr, 2, out arrVal))
                    {
                        i_LowWordVal = arrVal[0];
                        i_HighWordVal = arrVal[1];
                        // The two words are passed high first. The library combines them and
                        // scales the result according to the counter mode in m_byRange.
                        dVal = Advantech.Adam.Counter.GetScaledValue(m_Adam5000Type, m_byRange, i_HighWordVal, i_LowWordVal);
                        // Unlike the serial branch, no mode-specific format string is applied
                        // here.
                        txtInputValue.Text = dVal.ToString() + " " + Advantech.Adam.Counter.GetUnitName(m_Adam5000Type, m_byRange);
                        return true;
                    }
                }
            }
            else if (m_Adam6000Type == Adam6000Type.Adam6015 || m_Adam6000Type == Adam6000Type.Adam6017 || m_Adam6000Type == Adam6000Type.Adam6018)
            {
                // Adam6015, 6017, 6018
                i_Addr = this.m_iCh + 1;
                // 6000 modules have no slot term. Channel 0 reads register 1 and channel 5 reads
                // register 6.
                if (this.adamModbus.Modbus().ReadInputRegs(i_Addr, 1, out arrVal))
                {
                    fVal = Advantech.Adam.AnalogInput.GetScaledValue(m_Adam6000Type, m_byRange, arrVal[0]);
                    strFmt = Advantech.Adam.AnalogInput.GetFloatFormat(m_Adam6000Type, m_byRange);
                    txtInputValue.Text = fVal.ToString(strFmt) + " " + Advantech.Adam.AnalogInput.GetUnitName(m_Adam6000Type, m_byRange);
                    return true;
                }
            }

            // Reached when the read fails or the type matches no branch. timer1_Tick counts this
            // as a failure.
            return false;
        }

        /// <summary>
        /// Reads the high alarm mode and selects its combo entry. On failure the selection is left
        /// as it was and the call name goes to status item 2.
        /// </summary>
        private void RefreshHighAlarmMode()
        {
            // Analog and counter modules report modes with different enum types. Both are cast to
            // byte for the index lookup.
            Advantech.Adam.Adam_AIAlarmMode alarmMode;
            Advantech.Adam.Adam5000_CounterAlarmMode counterAlarmMode;
            bool ret;

            if (m_Adam5000Type == Adam5000Type.Adam5013 || m_Adam5000Type == Adam5000Type.Adam5017 || m_Adam5000Type == Adam5000Type.Adam15017
                || m_Adam5000Type == Adam5000Type.Adam25017 || m_Adam5000Type == Adam5000Type.Adam15018 || m_Adam5000Type == Adam5000Type.Adam35017
                || m_Adam5000Type == Adam5000Type.Adam5018)
            {
                // 5000 serie standard
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).GetHighMode(this.m_iSlot, this.m_iCh, out alarmMode);
                }
                else
                {
                    ret = this.adamUDP.Alarm().GetHighMode(this.m_iSlot, this.m_iCh, out alarmMode);
                }
                if (ret)
                {
                    // GetModeIndex performs the reverse lookup from a device mode code to the
                    // combo box position.
                    cbxHighMode.SelectedIndex = Advantech.Adam.Alarm.GetModeIndex(m_Adam5000Type, (byte)alarmMode);
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetHighMode() failed;";
                }
            }
            else if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
            {
                // 5080/5081 counter module
                if (this.adamCom != null)
                {
                    // The out argument's type selects the counter overload of GetHighMode.
                    ret = this.adamCom.Alarm(this.m_iAddr).GetHighMode(this.m_iSlot, this.m_iCh, out counterAlarmMode);
                }
                else
                {
                    ret = this.adamUDP.Alarm().GetHighMode(this.m_iSlot, this.m_iCh, out counterAlarmMode);
                }
                if (ret)
                {
                    cbxHighMode.SelectedIndex = Advantech.Adam.Alarm.GetModeIndex(m_Adam5000Type, (byte)counterAlarmMode);
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetHighMode() failed;";
                }
            }
            else if (this.m_Adam6000Type == Adam6000Type.Adam6015 || this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
            {
                // 6015, 6017, 6018
                if (this.adamUDP.Alarm().GetHighMode(this.m_iCh, out alarmMode))
                {
                    cbxHighMode.SelectedIndex = Advantech.Adam.Alarm.GetModeIndex(m_Adam6000Type, (byte)alarmMode);
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetHighMode() failed;";
                }
            }
        }

        /// <summary>
        /// Low-alarm version of RefreshHighAlarmMode, with the same dispatch and index lookup.
        /// </summary>
        private void RefreshLowAlarmMode()
        {
            Advantech.Adam.Adam_AIAlarmMode alarmMode;
            Advantech.Adam.Adam5000_CounterAlarmMode counterAlarmMode;
            bool ret;

            if (m_Adam5000Type == Adam5000Type.Adam5013 || m_Adam5000Type == Adam5000Type.Adam5017 || m_Adam5000Type == Adam5000Type.Adam15017
                || m_Adam5000Type == Adam5000Type.Adam25017 || m_Adam5000Type == Adam5000Type.Adam15018 || m_Adam5000Type == Adam5000Type.Adam35017
                || m_Adam5000Type == Adam5000Type.Adam5018)
            {
                // 5000 standard serie
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).GetLowMode(this.m_iSlot, this.m_iCh, out alarmMode);
                }
                else
                {
                    ret = this.adamUDP.Alarm().GetLowMode(this.m_iSlot, this.m_iCh, out alarmMode);
                }

                if (ret)
                {
                    cbxLowMode.SelectedIndex = Advantech.Adam.Alarm.GetModeIndex(m_Adam5000Type, (byte)alarmMode);
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetLowMode() failed;";
                }
            }
            else if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
            {
                // 5080/5081 counter module
                if (this.adamCom != null)
                {
                    // Counter modules return their low mode as the counter enum.
                    ret = this.adamCom.Alarm(this.m_iAddr).GetLowMode(this.m_iSlot, this.m_iCh, out counterAlarmMode);
                }
                else
                {
                    ret = this.adamUDP.Alarm().GetLowMode(this.m_iSlot, this.m_iCh, out counterAlarmMode);
                }

                if (ret)
                {
                    cbxLowMode.SelectedIndex = Advantech.Adam.Alarm.GetModeIndex(m_Adam5000Type, (byte)counterAlarmMode);
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetLowMode() failed;";
                }
            }
            else if (this.m_Adam6000Type == Adam6000Type.Adam6015 || this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
            {
                // 6015, 6017, 6018
                if (this.adamUDP.Alarm().GetLowMode(this.m_iCh, out alarmMode))
                {
                    cbxLowMode.SelectedIndex = Advantech.Adam.Alarm.GetModeIndex(m_Adam6000Type, (byte)alarmMode);
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetLowMode() failed;";
                }
            }
        }

        /// <summary>
        /// Reads the high limit into txtHighLimit: a float for analog channels, a long for
        /// counters. Default ToString uses the current culture, the same culture the apply handlers
        /// parse with.
        /// </summary>
        private void RefreshHighAlarmLimit()
        {
            float fVal;
            long lVal;
            bool ret;

            if (m_Adam5000Type == Adam5000Type.Adam5013 || m_Adam5000Type == Adam5000Type.Adam5017 || m_Adam5000Type == Adam5000Type.Adam15017
                || m_Adam5000Type == Adam5000Type.Adam25017 || m_Adam5000Type == Adam5000Type.Adam15018 || m_Adam5000Type == Adam5000Type.Adam35017
                || m_Adam5000Type == Adam5000Type.Adam5018)
            {
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).GetHighLimit(this.m_iSlot, this.m_iCh, out fVal);
                }
                else
                {
                    ret = this.adamUDP.Alarm().GetHighLimit(this.m_iSlot, this.m_iCh, out fVal);
                }

                if (ret)
                {
                    // An analog limit is shown unrounded, not with the range's float format.
                    txtHighLimit.Text = fVal.ToString();
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetHighLimit() failed;";
                }
            }
            else if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
            {
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).GetHighLimit(this.m_iSlot, this.m_iCh, out lVal);
                }
                else
                {
                    ret = this.adamUDP.Alarm().GetHighLimit(this.m_iSlot, this.m_iCh, out lVal);
                }

                if (ret)
                {
                    // Counter limits are whole numbers and are shown with no decimal part.
                    txtHighLimit.Text = lVal.ToString();
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetHighLimit() failed;";
                }
            }
            else if (this.m_Adam6000Type == Adam6000Type.Adam6015 || this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
            {
                // 6000 limits are floats read by channel.
                if (this.adamUDP.Alarm().GetHighLimit(this.m_iCh, out fVal))
                {
                    txtHighLimit.Text = fVal.ToString();
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetHighLimit() failed;";
                }
            }
        }

        /// <summary>
        /// Low-limit version of RefreshHighAlarmLimit, filling txtLowLimit by the same rules.
        /// </summary>
        private void RefreshLowAlarmLimit()
        {
            float fVal;
            long lVal;
            bool ret;

            if (m_Adam5000Type == Adam5000Type.Adam5013 || m_Adam5000Type == Adam5000Type.Adam5017 || m_Adam5000Type == Adam5000Type.Adam15017
                || m_Adam5000Type == Adam5000Type.Adam25017 || m_Adam5000Type == Adam5000Type.Adam15018 || m_Adam5000Type == Adam5000Type.Adam35017
                || m_Adam5000Type == Adam5000Type.Adam5018)
            {
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).GetLowLimit(this.m_iSlot, this.m_iCh, out fVal);
                }
                else
                {
                    ret = this.adamUDP.Alarm().GetLowLimit(this.m_iSlot, this.m_iCh, out fVal);
                }

                if (ret)
                {
                    // Shown with the same default formatting as the high limit.
                    txtLowLimit.Text = fVal.ToString();
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetLowLimit() failed;";
                }
            }
            else if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
            {
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).GetLowLimit(this.m_iSlot, this.m_iCh, out lVal);
                }
                else
                {
                    ret = this.adamUDP.Alarm().GetLowLimit(this.m_iSlot, this.m_iCh, out lVal);
                }

                if (ret)
                {
                    // Counter low limits are shown as whole numbers.
                    txtLowLimit.Text = lVal.ToString();
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetLowLimit() failed;";
                }
            }
            else if (this.m_Adam6000Type == Adam6000Type.Adam6015 || this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
            {
                if (this.adamUDP.Alarm().GetLowLimit(this.m_iCh, out fVal))
                {
                    txtLowLimit.Text = fVal.ToString();
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetLowLimit() failed;";
                }
            }
        }

        /// <summary>
        /// Returns whether the status read succeeded, not whether the alarm is active. timer1_Tick
        /// counts ticks by this result.
        /// </summary>
        private bool RefreshHighAlarmStatus()
        {
            bool bHigh, bLow;

            if (this.m_Adam5000Type != 0)
            {
                // _bHigh holds the success of the read call. The alarm flag itself arrives in
                // bHigh.
                bool _bHigh;
                if (this.adamCom != null)
                {
                    // One status read returns both the high and low flags. Only the high flag is
                    // shown here.
                    _bHigh = this.adamCom.Alarm(this.m_iAddr).GetStatus(this.m_iSlot, this.m_iCh, out bHigh, out bLow);
                }
                else
                {
                    _bHigh = this.adamUDP.Alarm().GetStatus(this.m_iSlot, this.m_iCh, out bHigh, out bLow);
                }
                // The light changes only on a successful read. After a failure it keeps its last
                // value.
                if (_bHigh)
                {
                    adamLightHigh.Value = bHigh;
                    return true;
                }
            }
            else if (this.m_Adam6000Type != 0)
            {
                // 6000 status read by channel, again returning both flags at once.
                if (this.adamUDP.Alarm().GetStatus(this.m_iCh, out bHigh, out bLow))
                {
                    adamLightHigh.Value = bHigh;
                    return true;
                }
            }

            // Reached on a failed read or when neither type field is set.
            return false;
        }

        /// <summary>
        /// Returns read success, like RefreshHighAlarmStatus, and drives the low light.
        /// </summary>
        private bool RefreshLowAlarmStatus()
        {
            bool bHigh, bLow;

            if (this.m_Adam5000Type != 0)
            {
                bool _bHigh;
                if (this.adamCom != null)
                {
                    // The same combined read as the high status, sent for the low tab.
                    _bHigh = this.adamCom.Alarm(this.m_iAddr).GetStatus(this.m_iSlot, this.m_iCh, out bHigh, out bLow);
                }
                else
                {
                    _bHigh = this.adamUDP.Alarm().GetStatus(this.m_iSlot, this.m_iCh, out bHigh, out bLow);
                }
                if (_bHigh)
                {
                    // Same combined read as the high status. Only the low flag is shown.
                    adamLightLow.Value = bLow;
                    return true;
                }
            }
            else if (this.m_Adam6000Type != 0)
            {
                // 6000 combined status read by channel.
                if (this.adamUDP.Alarm().GetStatus(this.m_iCh, out bHigh, out bLow))
                {
                    adamLightLow.Value = bLow;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads where the high alarm drives a DO and selects that slot and channel in the lists.
        /// For example, device slot 1 channel 5 selects indices 2 and 6.
        /// </summary>
        private void RefreshHighAlarmMapping()
        {
            bool ret;
            int iSlot;
            int iCh;

            if (this.m_Adam5000Type != 0)
            {
                if (this.adamCom != null)
                {
                    // 5000 mappings return both a slot and a channel.
                    ret = this.adamCom.Alarm(this.m_iAddr).GetHighMapping(this.m_iSlot, this.m_iCh, out iSlot, out iCh);
                }
                else
                {
                    ret = this.adamUDP.Alarm().GetHighMapping(this.m_iSlot, this.m_iCh, out iSlot, out iCh);
                }
                if (ret)
                {
                    // Both combo boxes start with a "Disable" entry at index 0, so a device slot
                    // or channel n is shown at index n + 1, and -1 shows as "Disable".
                    this.cbxHighSlot.SelectedIndex = iSlot + 1;
                    this.cbxHighChannel.SelectedIndex = iCh + 1;
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetHighMapping() failed;";
                }
            }
            else if (this.m_Adam6000Type != 0)
            {
                // The 6015 branch is empty, so nothing is read or shown for it.
                if (this.m_Adam6000Type == Adam6000Type.Adam6015)
                {
                }
                else if (this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
                {
                    if (this.adamUDP.Alarm().GetHighMapping(this.m_iCh, out iCh))
                    {
                        // The 6000 modules map only to a channel. The 6015 has no mapping, and its
                        // panels are hidden in the constructor.
                        this.cbxHighChannel.SelectedIndex = iCh + 1;
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetHighMapping() failed;";
                    }
                }
            }
        }

        /// <summary>
        /// Low-alarm version of RefreshHighAlarmMapping, using the same plus-one index offset.
        /// </summary>
        private void RefreshLowAlarmMapping()
        {
            bool ret;
            int iSlot;
            int iCh;

            if (this.m_Adam5000Type != 0)
            {
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).GetLowMapping(this.m_iSlot, this.m_iCh, out iSlot, out iCh);
                }
                else
                {
                    ret = this.adamUDP.Alarm().GetLowMapping(this.m_iSlot, this.m_iCh, out iSlot, out iCh);
                }
                if (ret)
                {
                    // A device value of -1 selects index 0, "Disable", in the same way.
                    this.cbxLowSlot.SelectedIndex = iSlot + 1;
                    this.cbxLowChannel.SelectedIndex = iCh + 1;
                }
                else
                {
                    m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetLowMapping() failed;";
                }
            }
            else if (this.m_Adam6000Type != 0)
            {
                // Nothing is read for the 6015.
                if (this.m_Adam6000Type == Adam6000Type.Adam6015)
                {
                }
                else if (this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
                {
                    if (this.adamUDP.Alarm().GetLowMapping(this.m_iCh, out iCh))
                    {
                        // Only the channel list is set for 6017 and 6018 modules.
                        this.cbxLowChannel.SelectedIndex = iCh + 1;
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text = m_statusBarMain.Items[2].Text + "GetLowMapping() failed;";
                    }
                }
            }
        }

        /// <summary>
        /// Each tick reads the channel value and then only the status of the visible tab. Both
        /// reads must succeed for the tick to count as a scan.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The colors and prefix are reset at the start of each tick, so the red suspended
            // state is replaced once polling runs again.
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + this.timer1.Interval.ToString() + "ms): ";
            // Status is not read when the value read fails, and that tick counts as one failure.
            if (RefreshChannelValue())
            {
                // The short-circuit makes sure only one status read is sent per tick, matching the
                // selected tab.
                if ((tabControlAlarm.SelectedIndex == 0 && RefreshHighAlarmStatus()) || 
                    (tabControlAlarm.SelectedIndex == 1 && RefreshLowAlarmStatus()) )
                {
                    // The count only grows and is shown after the interval prefix, for example
                    // "Polling (Interval=500ms): 12 times...".
                    m_iScanCount++;
                    // Any successful tick resets the failure run, so only consecutive failures
                    // count toward suspension.
                    this.m_iFailCount = 0;
                    m_statusBarMain.Items[1].BackColor = Color.Lime;
                    m_statusBarMain.Items[1].Text = m_statusBarMain.Items[1].Text + m_iScanCount.ToString() + " times...";
                }
                else
                {
                    // A failed status read counts the same as a failed value read.
                    this.m_iFailCount++;
                    m_statusBarMain.Items[1].BackColor = Color.Yellow;
                    m_statusBarMain.Items[1].Text = m_statusBarMain.Items[1].Text + this.m_iFailCount.ToString() + " failures...";
                }
            }
            else
            {
                // A value read failure is counted and shown the same way as a status failure.
                this.m_iFailCount++;
                m_statusBarMain.Items[1].BackColor = Color.Yellow;
                m_statusBarMain.Items[1].Text = m_statusBarMain.Items[1].Text + this.m_iFailCount.ToString() + " failures...";
            }

            // check fail count
            if (this.m_iFailCount > 5)
            {
                // Polling stops on the sixth failure in a row, because 6 is the first count above
                // 5.
                this.timer1.Enabled = false;
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text = m_statusBarMain.Items[1].Text + " polling suspended!!";
                // The timer is already disabled here, since a Windows Forms timer keeps ticking
                // while a modal message box runs its own message loop.
                System.Windows.Forms.MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Rereads all four settings of the tab just selected. Only the selected tab is kept
        /// current, because the other tab's values are not polled.
        /// </summary>
        private void tabControlAlarm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The timer is stopped while the tab's values are reread, so a tick cannot interleave
            // its device requests with these.
            this.timer1.Enabled = false;
            // Index 0 is the high tab. Any other index is treated as the low tab.
            if (tabControlAlarm.SelectedIndex == 0)
            {
                RefreshHighAlarmMode();
                RefreshHighAlarmLimit();
                RefreshHighAlarmStatus();
                RefreshHighAlarmMapping();
            }
            else
            {
                RefreshLowAlarmMode();
                RefreshLowAlarmLimit();
                RefreshLowAlarmStatus();
                RefreshLowAlarmMapping();
            }  
            // Re-enables polling even if it was suspended after repeated failures.
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the selected high alarm mode. On success it rereads the mode, so the list shows
        /// what the device now reports.
        /// </summary>
        private void btnHighApplyMode_Click(object sender, System.EventArgs e)
        {
            // ret stays false if the type matches no branch, which shows the failure message.
            bool ret = false ;
            this.timer1.Enabled = false;

            if (m_Adam5000Type == Adam5000Type.Adam5013 || m_Adam5000Type == Adam5000Type.Adam5017 || m_Adam5000Type == Adam5000Type.Adam15017 || m_Adam5000Type == Adam5000Type.Adam25017
                || m_Adam5000Type == Adam5000Type.Adam15018 || m_Adam5000Type == Adam5000Type.Adam35017 || m_Adam5000Type == Adam5000Type.Adam5018)
            {
                // Combo box positions line up with the library's mode order, so GetModeCode turns
                // the selected index back into the device mode code.
                Advantech.Adam.Adam_AIAlarmMode mode = (Advantech.Adam.Adam_AIAlarmMode)Advantech.Adam.Alarm.GetModeCode(m_Adam5000Type, cbxHighMode.SelectedIndex);
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).SetHighMode(m_iSlot, m_iCh, mode);
                }
                else
                {
                    ret = this.adamUDP.Alarm().SetHighMode(m_iSlot, m_iCh, mode);
                }
            }
            else if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
            {
                // Counter modules take the counter enum, converted from the same index-to-code
                // lookup.
                Advantech.Adam.Adam5000_CounterAlarmMode mode = (Advantech.Adam.Adam5000_CounterAlarmMode)Advantech.Adam.Alarm.GetModeCode(m_Adam5000Type, cbxHighMode.SelectedIndex);
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).SetHighMode(m_iSlot, m_iCh, mode);
                }
                else
                {
                    ret = this.adamUDP.Alarm().SetHighMode(m_iSlot, m_iCh, mode);
                }
            }
            else if (this.m_Adam6000Type == Adam6000Type.Adam6015 || this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
            {
                // 6000 modes are written by channel with the analog enum.
                Advantech.Adam.Adam_AIAlarmMode mode = (Advantech.Adam.Adam_AIAlarmMode)Advantech.Adam.Alarm.GetModeCode(m_Adam6000Type, cbxHighMode.SelectedIndex);
                ret = this.adamUDP.Alarm().SetHighMode(m_iCh, mode);
            }

            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("Change alarm mode done!", "Information");
                // Rereading confirms the stored mode and moves the selection if the device chose
                // another one.
                RefreshHighAlarmMode();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Change alarm mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            // Polling resumes on both outcomes.
            this.timer1.Enabled = true;
        }
        /// <summary>
        /// Writes the high limit. Analog 5000 values are checked against the current range, 6000
        /// values are clamped to plus or minus 9999, and counter values get no bound check.
        /// </summary>
        private void btnHighApplyLimit_Click(object sender, System.EventArgs e)
        {
            bool ret = false;
            // fUpperBound and fLowerBound are used only by the 6000 clamp.
            float fVal, fMin, fMax, fUpperBound, fLowerBound;
            long lVal;

            this.timer1.Enabled = false;

            // The range check applies only to analog 5000 modules. Counters and 6000 modules skip
            // it.
            if (m_Adam5000Type != 0 &&
                m_Adam5000Type != Adam5000Type.Adam5080 &&
                m_Adam5000Type != Adam5000Type.Adam5081)
            {
                // The 5018+ uses its own range table. See the matching choice in
                // RefreshConfiguration.
                if (m_Adam5000Type == Adam5000Type.Adam15018)
                {
                    // Adam5018+, input range differs from Adam5013, Adam5017,...
                    Advantech.Adam.AnalogInput.GetRangeHighLow(m_byRange, out fMax, out fMin);
                }
                else
                {
                    // Bounds are looked up with the module type and the range code read at load.
                    Advantech.Adam.AnalogInput.GetRangeHighLow(m_Adam5000Type, m_byRange, out fMax, out fMin);
                }

                // Bounds come from the current input range, so the earlier configuration read must
                // have set m_byRange. Text that fails to parse skips this check and is rejected by
                // the conversion below.
                if (System.Single.TryParse(txtHighLimit.Text, out fVal) && (fVal > fMax || fVal < fMin))
                {
                    // For example, a range of minus 10 to 10 with input 12 reports "The value is
                    // out of boundaries[-10,10]." and sends nothing.
                    System.Windows.Forms.MessageBox.Show("The value is out of boundaries[" + fMin.ToString() + "," + fMax.ToString() + "].");
                    this.timer1.Enabled = true;
                    // timer1 was stopped on entry, so it must be restarted on this early return.
                    return;
                }
            }
            
            try
            {
                // Reached for valid in-range numbers and for text that does not parse. Empty text
                // fails TryParse above and throws on the conversion here.
                if (m_Adam5000Type == Adam5000Type.Adam5013 || m_Adam5000Type == Adam5000Type.Adam5017 || m_Adam5000Type == Adam5000Type.Adam15017
                    || m_Adam5000Type == Adam5000Type.Adam25017 || m_Adam5000Type == Adam5000Type.Adam15018 || m_Adam5000Type == Adam5000Type.Adam35017
                    || m_Adam5000Type == Adam5000Type.Adam5018)
                {
                    // Any conversion failure, for this or the integer parse, lands in the catch
                    // below as "Invalid alarm limit".
                    fVal = System.Convert.ToSingle(txtHighLimit.Text);
                    if (this.adamCom != null)
                    {
                        // Serial and network writes take the same slot, channel and float value.
                        ret = this.adamCom.Alarm(this.m_iAddr).SetHighLimit(m_iSlot, m_iCh, fVal);
                    }
                    else
                    {
                        ret = this.adamUDP.Alarm().SetHighLimit(m_iSlot, m_iCh, fVal);
                    }
                }
                else if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
                {
                    // Counter limits are whole numbers. Text with a fraction, or the ',' and '.'
                    // allowed by the key filter, fails conversion here.
                    lVal = System.Convert.ToInt64(txtHighLimit.Text);
                    if (this.adamCom != null)
                    {
                        // The counter overload takes the limit as a long.
                        ret = this.adamCom.Alarm(this.m_iAddr).SetHighLimit(m_iSlot, m_iCh, lVal);
                    }
                    else
                    {
                        ret = this.adamUDP.Alarm().SetHighLimit(m_iSlot, m_iCh, lVal);
                    }
                }
                else if (this.m_Adam6000Type == Adam6000Type.Adam6015 || this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
                {
                    // 6000 modules skip the range check above and use the fixed clamp below
                    // instead.
                    fVal = System.Convert.ToSingle(txtHighLimit.Text);
                    // limit boundaries
                    fUpperBound = (float)9999.0;
                    fLowerBound = (float)-9999.0;
                    if (fVal > fUpperBound || fVal < fLowerBound)
                    {
                        // For example, 12000 becomes 9999 and minus 20000 becomes minus 9999. The
                        // box shows the clamped value before it is sent.
                        if( fVal > fUpperBound )
                        {
                            fVal = fUpperBound ;
                        }
                        else
                        {
                            fVal = fLowerBound ;
                        }
                        txtHighLimit.Text = fVal.ToString() ;
                    }
                    // 6000 limits are written by channel only.
                    ret = this.adamUDP.Alarm().SetHighLimit(m_iCh, fVal);
                }

                // ret is still false if the type matched no branch.
                if (ret)
                {
                    System.Windows.Forms.MessageBox.Show("Change alarm limit done!", "Information");
                    // Rereads the limit from the device, so the box shows the value the device
                    // actually stored.
                    RefreshHighAlarmLimit();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Change alarm limit failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                // Shown for any exception in the block above, including a failure thrown by the
                // device call itself.
                System.Windows.Forms.MessageBox.Show("Invalid alarm limit!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            // Reached after both success and failure, so polling always resumes here.
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Clears the high alarm latch. Only a failure is reported, and the status light picks up
        /// the new state on the next poll.
        /// </summary>
        private void btnHighClearLatch_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;
            
            // 5000 latches are cleared per slot and channel, over serial or network.
            if (this.m_Adam5000Type != 0)
	        {
                if (this.adamCom != null)
                {
                    // Clears only the high latch for this slot and channel. Success shows no
                    // message, and the status light updates on the next poll.
                    if (!this.adamCom.Alarm(this.m_iAddr).SetHighLatchClear(this.m_iSlot, this.m_iCh))
                    {
                        System.Windows.Forms.MessageBox.Show("Clear alarm latch failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    if (!this.adamUDP.Alarm().SetHighLatchClear(this.m_iSlot, this.m_iCh))
                    {
                        System.Windows.Forms.MessageBox.Show("Clear alarm latch failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
	        }
	        else if (this.m_Adam6000Type != 0)
	        {
		        // The 6000 latch is cleared by channel through adamUDP.
		        if (!this.adamUDP.Alarm().SetHighLatchClear(this.m_iCh))
		        {
			        System.Windows.Forms.MessageBox.Show("Clear alarm latch failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
		        }
	        }
            // Polling resumes on both outcomes.
            this.timer1.Enabled = true;
        }
        /// <summary>
        /// Writes the DO mapping for the high alarm. For 5000 modules the slot and channel are sent
        /// as list index minus one, so slot index 3 with channel index 5 sends slot 2 channel 4.
        /// </summary>
        private void btnHighApplyMapping_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;

            // 5000 modules send a slot and a channel. 6000 modules send only a channel.
            if (this.m_Adam5000Type != 0)
            {  
                // Slot and channel must be either both set or both "Disable". SelectedIndex - 1
                // turns "Disable" into -1, which is sent as the disabled mapping.
                if( ( this.cbxHighSlot.SelectedIndex > 0 && this.cbxHighChannel.SelectedIndex > 0 ) ||
                   ( this.cbxHighSlot.SelectedIndex == 0 && this.cbxHighChannel.SelectedIndex == 0 ) )
                {
                    bool ret;

                    // Both transports take the same four arguments: this channel's slot and
                    // channel, then the target slot and channel.
                    if (this.adamCom != null)
                    {
                        ret = this.adamCom.Alarm(this.m_iAddr).SetHighMapping(this.m_iSlot, this.m_iCh, this.cbxHighSlot.SelectedIndex - 1, this.cbxHighChannel.SelectedIndex - 1);
                    }
                    else
                    {
                        ret = this.adamUDP.Alarm().SetHighMapping(this.m_iSlot, this.m_iCh, this.cbxHighSlot.SelectedIndex - 1, this.cbxHighChannel.SelectedIndex - 1);
                    }
                    if (ret)
                    {
                        // The success and failure boxes reuse the alarm-mode wording, and the
                        // reread shows the mapping the device stored.
                        System.Windows.Forms.MessageBox.Show("Change alarm mode done!", "Information");
                        RefreshHighAlarmMapping();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Change alarm mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // A mix such as slot 1 with channel "Disable" is refused and nothing is sent.
                    System.Windows.Forms.MessageBox.Show("Slot and Channel must both be 'Disable' if you want to disable mapping!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            else if (this.m_Adam6000Type != 0)
            {
                // The 6015 branch does nothing, and the handler just resumes polling.
                if (this.m_Adam6000Type == Adam6000Type.Adam6015)
                {
                }
                else if (this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
                {
                    // Sends SelectedIndex - 1, so "Disable" is sent as -1. If nothing is selected
                    // the index is -1, so -2 is sent.
                    if (this.adamUDP.Alarm().SetHighMapping(this.m_iCh, this.cbxHighChannel.SelectedIndex - 1))
                    {
                        // On success the mapping is reread into the channel list.
                        System.Windows.Forms.MessageBox.Show("Change alarm mode done!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        RefreshHighAlarmMapping();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Change alarm mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
            }
            // Polling resumes on every path, including the refused mix.
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the selected low alarm mode, mirroring btnHighApplyMode_Click.
        /// </summary>
        private void btnLowApplyMode_Click(object sender, System.EventArgs e)
        {
            bool ret = false;
            this.timer1.Enabled = false;

            if (m_Adam5000Type == Adam5000Type.Adam5013 || m_Adam5000Type == Adam5000Type.Adam5017 || m_Adam5000Type == Adam5000Type.Adam15017 || m_Adam5000Type == Adam5000Type.Adam25017
                || m_Adam5000Type == Adam5000Type.Adam15018 || m_Adam5000Type == Adam5000Type.Adam35017 || m_Adam5000Type == Adam5000Type.Adam5018)
            {
                // The selected index is turned into the analog mode code for this 5000 type.
                Advantech.Adam.Adam_AIAlarmMode mode = (Advantech.Adam.Adam_AIAlarmMode)Advantech.Adam.Alarm.GetModeCode(m_Adam5000Type, cbxLowMode.SelectedIndex);
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).SetLowMode(m_iSlot, m_iCh, mode);
                }
                else
                {
                    ret = this.adamUDP.Alarm().SetLowMode(m_iSlot, m_iCh, mode);
                }
            }
            else if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
            {
                // Counter modules take the counter enum for the low mode.
                Advantech.Adam.Adam5000_CounterAlarmMode mode = (Advantech.Adam.Adam5000_CounterAlarmMode)Advantech.Adam.Alarm.GetModeCode(m_Adam5000Type, cbxLowMode.SelectedIndex);
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).SetLowMode(m_iSlot, m_iCh, mode);
                }
                else
                {
                    ret = this.adamUDP.Alarm().SetLowMode(m_iSlot, m_iCh, mode);
                }
            }
            else if (this.m_Adam6000Type == Adam6000Type.Adam6015 || this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
            {
                // 6000 low mode is written by channel.
                Advantech.Adam.Adam_AIAlarmMode mode = (Advantech.Adam.Adam_AIAlarmMode)Advantech.Adam.Alarm.GetModeCode(m_Adam6000Type, cbxLowMode.SelectedIndex);
                ret = this.adamUDP.Alarm().SetLowMode(m_iCh, mode);
            }

            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("Change alarm mode done!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // Rereading shows the mode the device actually stored.
                RefreshLowAlarmMode();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Change alarm mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            // Polling resumes on both outcomes.
            this.timer1.Enabled = true;
        }
        /// <summary>
        /// Writes the low limit with the same checks as the high handler: range bounds for analog
        /// 5000 modules, none for counters, and a plus or minus 9999 clamp for 6000 modules.
        /// </summary>
        private void btnLowApplyLimit_Click(object sender, System.EventArgs e)
        {
            bool ret = false;
            float fVal, fMin, fMax, fUpperBound, fLowerBound;
            long lVal;

            this.timer1.Enabled = false;
            
            // The bound check covers analog 5000 modules only.
            if (m_Adam5000Type != 0 &&
                m_Adam5000Type != Adam5000Type.Adam5080 &&
                m_Adam5000Type != Adam5000Type.Adam5081)
            {
                if (m_Adam5000Type == Adam5000Type.Adam15018)
                {
                    // Adam5018+, input range differs from Adam5013, Adam5017,...
                    Advantech.Adam.AnalogInput.GetRangeHighLow(m_byRange, out fMax, out fMin);
                }
                else
                {
                    // Bounds come from the type-specific table and the range code read at load.
                    Advantech.Adam.AnalogInput.GetRangeHighLow(m_Adam5000Type, m_byRange, out fMax, out fMin);
                }

                if (System.Single.TryParse(txtLowLimit.Text, out fVal) && (fVal > fMax || fVal < fMin))
                {
                    // An out-of-range value is reported with both bounds and nothing is written.
                    System.Windows.Forms.MessageBox.Show("The value is out of boundaries[" + fMin.ToString() + "," + fMax.ToString() + "].");
                    // timer1 was stopped on entry, so it must be restarted before this early
                    // return.
                    this.timer1.Enabled = true;
                    return;
                }
            }
            

            try
            {
                if (m_Adam5000Type == Adam5000Type.Adam5013 || m_Adam5000Type == Adam5000Type.Adam5017 || m_Adam5000Type == Adam5000Type.Adam15017
                    || m_Adam5000Type == Adam5000Type.Adam25017 || m_Adam5000Type == Adam5000Type.Adam15018 || m_Adam5000Type == Adam5000Type.Adam35017
                    || m_Adam5000Type == Adam5000Type.Adam5018)
                {
                    // A conversion failure jumps to the catch and shows "Invalid alarm limit!".
                    fVal = System.Convert.ToSingle(txtLowLimit.Text);
                    if (this.adamCom != null)
                    {
                        ret = this.adamCom.Alarm(this.m_iAddr).SetLowLimit(m_iSlot, m_iCh, fVal);
                    }
                    else
                    {
                        ret = this.adamUDP.Alarm().SetLowLimit(m_iSlot, m_iCh, fVal);
                    }
                }
                else if (m_Adam5000Type == Adam5000Type.Adam5080 || m_Adam5000Type == Adam5000Type.Adam5081)
                {
                    // Counter low limits must parse as whole numbers.
                    lVal = System.Convert.ToInt64(txtLowLimit.Text);
                    if (this.adamCom != null)
                    {
                        ret = this.adamCom.Alarm(this.m_iAddr).SetLowLimit(m_iSlot, m_iCh, lVal);
                    }
                    else
                    {
                        ret = this.adamUDP.Alarm().SetLowLimit(m_iSlot, m_iCh, lVal);
                    }
                }
                else if (this.m_Adam6000Type == Adam6000Type.Adam6015 || this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
                {
                    // 6000 low limit, clamped below before it is sent.
                    fVal = System.Convert.ToSingle(txtLowLimit.Text);

                    // limit boundaries
                    fUpperBound = (float)9999.0;
                    fLowerBound = (float)-9999.0;
                    if (fVal > fUpperBound || fVal < fLowerBound)
                    {
                        // Out-of-range input is replaced by the nearer bound and written back to
                        // the box.
                        if( fVal > fUpperBound )
                        {
                            fVal = fUpperBound ;
                        }
                        else
                        {
                            fVal = fLowerBound ;
                        }
                        txtLowLimit.Text = fVal.ToString() ;
                    }
                    // 6000 low limits are written by channel.
                    ret = this.adamUDP.Alarm().SetLowLimit(m_iCh, fVal);
                }


                // ret is false here if the type matched no branch.
                if (ret)
                {
                    System.Windows.Forms.MessageBox.Show("Change alarm limit done!", "Information");
                    // Rereading shows the limit as stored by the device.
                    RefreshLowAlarmLimit();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Change alarm limit failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                // Any exception in the block above lands here, including one thrown by the device
                // call.
                System.Windows.Forms.MessageBox.Show("Invalid alarm limit!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            // Reached after success, failure or the caught exception.
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Clears the low alarm latch. Only a failure is reported, and the light updates on the
        /// next poll.
        /// </summary>
        private void btnLowClearLatch_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;
            
            // 5000 low latches are cleared per slot and channel.
            if (this.m_Adam5000Type != 0)
	        {
                if (this.adamCom != null)
                {
                    if (!this.adamCom.Alarm(this.m_iAddr).SetLowLatchClear(this.m_iSlot, this.m_iCh))
                    {
                        System.Windows.Forms.MessageBox.Show("Clear alarm latch failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    if (!this.adamUDP.Alarm().SetLowLatchClear(this.m_iSlot, this.m_iCh))
                    {
                        System.Windows.Forms.MessageBox.Show("Clear alarm latch failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
	        }
	        else if (this.m_Adam6000Type != 0)
	        {
		        // The 6000 low latch is cleared by channel.
		        if (!this.adamUDP.Alarm().SetLowLatchClear(this.m_iCh))
		        {
			        System.Windows.Forms.MessageBox.Show("Clear alarm latch failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
		        }
	        }
            // Polling resumes on both outcomes.
            this.timer1.Enabled = true;
        }
        /// <summary>
        /// Writes the low-alarm DO mapping by the same rules as btnHighApplyMapping_Click.
        /// </summary>
        private void btnLowApplyMapping_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;

             if (this.m_Adam5000Type != 0)
            {   
                // Both entries set, or both "Disable", are the only combinations sent.
                if ((this.cbxLowSlot.SelectedIndex > 0 && this.cbxLowChannel.SelectedIndex > 0) ||
                   (this.cbxLowSlot.SelectedIndex == 0 && this.cbxLowChannel.SelectedIndex == 0))
                {
                    bool ret;

                    if (this.adamCom != null)
                    {
                        // Index minus one turns "Disable" into -1 for both slot and channel.
                        ret = this.adamCom.Alarm(this.m_iAddr).SetLowMapping(this.m_iSlot, this.m_iCh, this.cbxLowSlot.SelectedIndex - 1, this.cbxLowChannel.SelectedIndex - 1);
                    }
                    else
                    {
                        ret = this.adamUDP.Alarm().SetLowMapping(this.m_iSlot, this.m_iCh, this.cbxLowSlot.SelectedIndex - 1, this.cbxLowChannel.SelectedIndex - 1);
                    }
                    if (ret)
                    {
                        System.Windows.Forms.MessageBox.Show("Change alarm mode done!", "Information");
                        // Rereading shows the mapping the device now holds.
                        RefreshLowAlarmMapping();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Change alarm mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // A mixed choice is refused and nothing is sent.
                    System.Windows.Forms.MessageBox.Show("Slot and Channel must both be 'Disable' if you want to disable mapping!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            else if (this.m_Adam6000Type != 0)
            {
                // Nothing happens for the 6015.
                if (this.m_Adam6000Type == Adam6000Type.Adam6015)
                {
                }
                else if (this.m_Adam6000Type == Adam6000Type.Adam6017 || this.m_Adam6000Type == Adam6000Type.Adam6018)
                {
                    // Index minus one sends -1 for "Disable".
                    if (this.adamUDP.Alarm().SetLowMapping(this.m_iCh, this.cbxLowChannel.SelectedIndex - 1))
                    {
                        System.Windows.Forms.MessageBox.Show("Change alarm mode done!", "Information");
                        RefreshLowAlarmMapping();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Change alarm mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
            }
            // Polling resumes on every path.
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Runs only when Load has enabled timer2 after RefreshConfiguration returned false.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            // timer2 is one-shot. Its only job is to close the form after a failed load.
            this.timer2.Enabled = false;
            // Close also raises Closing, which disables timer1. timer1 never started on this path.
            this.Close();
        }

        /// <summary>
        /// The slot number is formatted into the command. iFourDigits receives the start address
        /// and iLen receives the length code.
        /// </summary>
        private bool ReadModAddr(int iSlot, ref int iFourDigits, ref int iLen, ref Advantech.Adam.AdamSocket i_adamUDP)
        {
            string str = "";
            string szRecv = "";
            string hex = "";

            // Queries the module's Modbus address block for this slot. The slot is sent as two
            // uppercase hex digits.
            str = "$01PN" + iSlot.ToString("X02") + "FF" + "\r";
            // AdamTransaction sends the command and returns the reply text. A failed transaction
            // leaves both references unchanged.
            if (i_adamUDP.AdamTransaction(str, out szRecv))
            {
                // A reply is accepted only if it contains '>'. Otherwise the caller keeps its
                // default addresses.
                if (szRecv.IndexOf(">") != -1)
                {
                    // Parsing uses fixed positions. Characters 3 to 6 hold the start address as
                    // hex, and everything after character 6 holds the length code as hex. A
                    // shorter reply makes Substring throw. The constructor's empty catch absorbs
                    // that exception.
                    hex = szRecv.Substring(3, 4);
                    // The four characters are read as hexadecimal. For example, "0011" gives 17.
                    iFourDigits = System.Int32.Parse(hex, System.Globalization.NumberStyles.HexNumber);
                    hex = szRecv.Substring(7);
                    // The length code is also hexadecimal. For example, "4" gives 4, which
                    // GetModStartAndEndAddress turns into an 8-register block.
                    iLen = System.Int32.Parse(hex, System.Globalization.NumberStyles.HexNumber);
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
        /// Fills the start and end of the slot's Modbus block from the module's reply. It returns
        /// false only when ReadModAddr fails, and then the addresses passed in stay as they were.
        /// </summary>
        private bool GetModStartAndEndAddress(ref Advantech.Adam.AdamSocket i_adamUDP, ref int i_StartAddr, ref int i_EndAddr)
        {
            int i_iLen = 0;
            // The reply gives a start address and a length code. Code n means a block of 2^(n-1)
            // registers, so the end is start + 2^(n-1) - 1. For example, code 4 with start 9 gives
            // end 16, which is 8 registers. Code 0, or any code above 7, sets both addresses to
            // zero. Even then the method returns true, because the read itself worked.
            if (ReadModAddr(m_iSlot, ref i_StartAddr, ref i_iLen, ref i_adamUDP))
            {
                // Code 1 gives a one-register block whose end equals its start. Code 7 with start
                // 100 gives end 163, a block of 64.
                if (i_iLen == 0)
                {
                    i_StartAddr = 0;
                    i_EndAddr = 0;
                }
                else if (i_iLen == 1)
                    i_EndAddr = i_StartAddr;
                else if (i_iLen == 2)
                    i_EndAddr = i_StartAddr + 1;
                else if (i_iLen == 3)
                    i_EndAddr = i_StartAddr + 3;
                else if (i_iLen == 4)
                    i_EndAddr = i_StartAddr + 7;
                else if (i_iLen == 5)
                    i_EndAddr = i_StartAddr + 15;
                else if (i_iLen == 6)
                    i_EndAddr = i_StartAddr + 31;
                else if (i_iLen == 7)
                    i_EndAddr = i_StartAddr + 63;
                else
                {
                    i_StartAddr = 0;
                    i_EndAddr = 0;
                }
                // Returns true for every code, including those that zero both addresses.
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Writes the 5081 local alarm for the high limit to the chosen DO channel. Unlike the
        /// other apply handlers, it does not pause timer1 and does not reread anything.
        /// </summary>
        private void btnHighApplyMappingLocal_Click(object sender, System.EventArgs e)
        {
            bool ret = false;
            // Index 0 is "<Not Assigned>", so a real DO channel must be chosen first.
            if (cbxHighChannelLocal.SelectedIndex > 0)
            {
                // Uses the limit text currently in the box, not the stored device limit. The text
                // must hold a 32-bit integer for Convert.ToInt32 to succeed.
                long limit;
                try
                {
                    // Text with a fraction, empty text or a value outside the 32-bit range throws.
                    // The result is widened into a long.
                    limit = System.Convert.ToInt32(txtHighLimit.Text);
                }
                catch
                {
                    // An invalid limit returns before any device call.
                    System.Windows.Forms.MessageBox.Show("Invalid alarm limit!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                // The counter mode sent is UpperLimitAlarmAndAlarmLatching and the alarm type is
                // UpperLimit, for this slot and this channel m_iCh.
                if (this.adamCom != null)
                {
                    // The local alarm is written to the selected DO channel minus the "<Not
                    // Assigned>" entry. Index 1 maps to DO 0.
                    ret = this.adamCom.Alarm(this.m_iAddr).SetLocalAlarmConfiguration(m_iSlot, cbxHighChannelLocal.SelectedIndex - 1, Advantech.Adam.Adam5000_CounterAlarmMode.UpperLimitAlarmAndAlarmLatching, Advantech.Adam.Adam_LocalAlarmType.UpperLimit, m_iCh, limit);
                }
                else
                {
                    // Same arguments over the network transport.
                    ret = this.adamUDP.Alarm().SetLocalAlarmConfiguration(m_iSlot, cbxHighChannelLocal.SelectedIndex - 1, Advantech.Adam.Adam5000_CounterAlarmMode.UpperLimitAlarmAndAlarmLatching, Advantech.Adam.Adam_LocalAlarmType.UpperLimit, m_iCh, limit);
                }
                if (ret)
                {
                    // Success is only reported. No device values are reread afterwards.
                    System.Windows.Forms.MessageBox.Show("Apply local alarm configuration successfully!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("SetLocalAlarmConfiguration() failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                // Shown while "<Not Assigned>" is still selected.
                System.Windows.Forms.MessageBox.Show("Please select local alarm DO mapping channel!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Low-limit counterpart of btnHighApplyMappingLocal_Click. It also runs without pausing
        /// timer1.
        /// </summary>
        private void btnLowApplyMappingLocal_Click(object sender, System.EventArgs e)
        {
            bool ret = false;
            if (cbxLowChannelLocal.SelectedIndex > 0)
            {
                // Uses the low-limit text as an integer and sends it with the LowerLimit alarm
                // type.
                long limit;
                try
                {
                    // The same 32-bit integer conversion as the high handler, applied to the
                    // low-limit text.
                    limit = System.Convert.ToInt32(txtLowLimit.Text);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Invalid alarm limit!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                // The counter mode argument is UpperLimitAlarmAndAlarmLatching here too, while the
                // alarm type is LowerLimit.
                if (this.adamCom != null)
                {
                    ret = this.adamCom.Alarm(this.m_iAddr).SetLocalAlarmConfiguration(m_iSlot, cbxLowChannelLocal.SelectedIndex - 1, Advantech.Adam.Adam5000_CounterAlarmMode.UpperLimitAlarmAndAlarmLatching, Advantech.Adam.Adam_LocalAlarmType.LowerLimit, m_iCh, limit);
                }
                else
                {
                    // Same arguments over the network transport.
                    ret = this.adamUDP.Alarm().SetLocalAlarmConfiguration(m_iSlot, cbxLowChannelLocal.SelectedIndex - 1, Advantech.Adam.Adam5000_CounterAlarmMode.UpperLimitAlarmAndAlarmLatching, Advantech.Adam.Adam_LocalAlarmType.LowerLimit, m_iCh, limit);
                }
                if (ret)
                {
                    System.Windows.Forms.MessageBox.Show("Apply local alarm configuration successfully!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("SetLocalAlarmConfiguration() failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                // Shown while "<Not Assigned>" is still selected.
                System.Windows.Forms.MessageBox.Show("Please select local alarm DO mapping channel!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

	}
}

/*
 * Shows and edits one ADAM-4018M analog input module at address m_iAddr, with every read and write
 * going through the shared AdamCom object. The three tabs cover module settings, the data area
 * (live channel values, alarm limits, calibration) and standalone memory recording. Changing tab
 * stops timer1 and re-reads that tab's data. For the data and memory tabs it then restarts the
 * timer, whose ticks poll channel values or recording status. Each handler that writes to the
 * module disables timer1 first and re-enables it afterwards, so polling never runs during a
 * command. Read failures add text to status bar item 2, and module and channel settings can be
 * saved to or loaded from an XML DataSet named after the module type.
 */
using Advantech.Adam;using Advantech.IOUserCtl;
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Advantech.Graph;
namespace Advantech.AdamForm
{
    public partial class FormAdam4018M : System.Windows.Forms.Form
    {
        /// <summary>
        /// Drives polling on the data and memory tabs. Its Interval is set in Load from
        /// m_iInterval. It is only switched on when the user selects tab 1 or 2.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabControl tabControlChannel;
        private System.Windows.Forms.TabPage tabPageModule;
        private System.Windows.Forms.Button btnApplyModule;
        private System.Windows.Forms.ComboBox cbxIntegration;
        private System.Windows.Forms.ComboBox cbxInputRange;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Holds the new decimal address used by ApplyModule. The designer caps it at 255, and
        /// ApplyModule rejects 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numAddrDec;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Read-only display of the current address in hex, with a leading "*" when the form runs
        /// in initial mode (address 0).
        /// </summary>
        private System.Windows.Forms.TextBox txtAddrHex;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxBaud;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkboxChecksum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageDataArea;
        private System.Windows.Forms.Button btnApplyAlarm7;
        private System.Windows.Forms.Button btnApplyAlarm6;
        private System.Windows.Forms.Button btnApplyAlarm5;
        private System.Windows.Forms.Button btnApplyAlarm4;
        private System.Windows.Forms.Button btnApplyAlarm3;
        private System.Windows.Forms.Button btnApplyAlarm2;
        private System.Windows.Forms.Button btnApplyAlarm1;
        private System.Windows.Forms.Button btnApplyAlarm0;
        private System.Windows.Forms.TextBox txtAILowAlarm4;
        private System.Windows.Forms.TextBox txtAILowAlarm3;
        private System.Windows.Forms.TextBox txtAILowAlarm2;
        private System.Windows.Forms.TextBox txtAILowAlarm1;
        private System.Windows.Forms.TextBox txtAILowAlarm0;
        private System.Windows.Forms.TextBox txtAILowAlarm7;
        private System.Windows.Forms.TextBox txtAILowAlarm6;
        private System.Windows.Forms.TextBox txtAILowAlarm5;
        private System.Windows.Forms.TextBox txtAIHighAlarm4;
        private System.Windows.Forms.TextBox txtAIHighAlarm3;
        private System.Windows.Forms.TextBox txtAIHighAlarm2;
        private System.Windows.Forms.TextBox txtAIHighAlarm1;
        private System.Windows.Forms.TextBox txtAIHighAlarm0;
        private System.Windows.Forms.TextBox txtAIHighAlarm7;
        private System.Windows.Forms.TextBox txtAIHighAlarm6;
        private System.Windows.Forms.TextBox txtAIHighAlarm5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Contains the zero, span and CJC calibration buttons. Disabling the panel disables all
        /// three, whatever their own Enabled values are.
        /// </summary>
        private System.Windows.Forms.Panel panelCalibration;
        private System.Windows.Forms.Button btnCjcCalib;
        private System.Windows.Forms.Button btnSpanCalib;
        private System.Windows.Forms.Button btnZeroCalib;
        private System.Windows.Forms.Button btnApplyCh;
        private System.Windows.Forms.CheckBox chkboxCh4;
        private System.Windows.Forms.TextBox txtAIValue4;
        private System.Windows.Forms.CheckBox chkboxCh3;
        private System.Windows.Forms.TextBox txtAIValue3;
        private System.Windows.Forms.CheckBox chkboxCh2;
        private System.Windows.Forms.TextBox txtAIValue2;
        private System.Windows.Forms.CheckBox chkboxCh1;
        private System.Windows.Forms.TextBox txtAIValue1;
        private System.Windows.Forms.CheckBox chkboxCh0;
        private System.Windows.Forms.TextBox txtAIValue0;
        private System.Windows.Forms.CheckBox chkboxCh7;
        private System.Windows.Forms.TextBox txtAIValue7;
        private System.Windows.Forms.CheckBox chkboxCh6;
        private System.Windows.Forms.TextBox txtAIValue6;
        private System.Windows.Forms.CheckBox chkboxCh5;
        private System.Windows.Forms.TextBox txtAIValue5;
        private System.Windows.Forms.TabPage tabPageMemory;
        private System.Windows.Forms.TextBox txtMemEventCount;
        private System.Windows.Forms.TextBox txtMemStandardCount;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Passed by reference to FormMemoryRecord so the records it fetches appear in this list.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button btnGetMem;
        private System.Windows.Forms.Button btnStopMem;
        private System.Windows.Forms.Button btnStartMem;
        /// <summary>
        /// Lit when the last RefreshMemInfo reported that the module is recording.
        /// </summary>
        private AdamLight adamLight1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnApplyMem;
        private System.Windows.Forms.ComboBox cbxMemBufferMode;
        private System.Windows.Forms.ComboBox cbxMemRecordMode;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtMemInterval;
        private System.Windows.Forms.CheckBox chkboxMemCh7;
        private System.Windows.Forms.CheckBox chkboxMemCh6;
        private System.Windows.Forms.CheckBox chkboxMemCh5;
        private System.Windows.Forms.CheckBox chkboxMemCh4;
        private System.Windows.Forms.CheckBox chkboxMemCh3;
        private System.Windows.Forms.CheckBox chkboxMemCh2;
        private System.Windows.Forms.CheckBox chkboxMemCh1;
        private System.Windows.Forms.CheckBox chkboxMemCh0;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkboxMemStandalone;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label lblTitle;
        //
        TreeView m_ComTree;                     // Treeview of Com port
        /// <summary>
        /// Item 0 holds the module title, item 1 the polling status with its colour, and item 2
        /// collects failure messages. Item 2 is cleared only when the tab changes.
        /// </summary>
        StatusStrip m_statusBarMain;            // The status bar at the bottom of form
        /// <summary>
        /// Shared connection object supplied by the caller. Every module command on this form goes
        /// through it, together with m_iAddr.
        /// </summary>
        private AdamCom adamCom;
		/// <summary>
		/// Selects the input range table, number format and unit names used for this module.
		/// </summary>
		private Adam4000Type			m_Adam4000Type;
		/// <summary>
		/// Module configuration read by RefreshConfiguration. It stays null until GetModuleConfig
		/// succeeds. ApplyModule overwrites its fields and writes it back, and the calibration
		/// handlers read its TypeCode.
		/// </summary>
		private Adam4000Config			m_adamConfig;           // adam-4000 module configuration
		/// <summary>
		/// Address that commands are sent to. 0 is treated as initial mode, which unlocks extra
		/// settings. It is replaced by the new address after ApplyModule changes it successfully.
		/// </summary>
		private int						m_iAddr;
        /// <summary>
        /// Polling period passed by the caller and copied into timer1.Interval on load.
        /// </summary>
        private int m_iInterval;
        /// <summary>
        /// Consecutive failed polls. A successful poll or a tab change resets it to 0, and a value
        /// above 5 suspends polling.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Total successful polls, shown in the status bar. It is set to 0 only on load and also
        /// paces the periodic GC.Collect.
        /// </summary>
        private int m_iScanCount;
        /// <summary>
        /// Cached enable flags for the 8 channels as last read from the module. RefreshValue skips
        /// disabled channels, and Save writes these flags rather than the checkboxes.
        /// </summary>
        private bool[]					m_bCh;
        private FormWait wait;
        /// <summary>
        /// Record counts from the last successful RefreshMemInfo, passed to FormMemoryRecord when
        /// records are fetched.
        /// </summary>
        private int m_iStdCount, m_iEvtCount;
		private System.Windows.Forms.GroupBox gbxConfig;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnLoad;
		/// <summary>
		/// Recording state from the last RefreshMemInfo. It guards the start and stop buttons and
		/// is not changed by them directly.
		/// </summary>
		private bool m_bRecording;
        /// <summary>
        /// Adiditional constructor imitates to load configuration for each module
        /// </summary>
        public FormAdam4018M(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom,
            int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
        {
            // The wait cursor stays on until FormAdam4018M_Load resets it, after the first module
            // reads.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // load designer defined components
            InitializeComponent();
            m_ComTree = tree;
            m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;
            m_iAddr = i_iAddr;
            m_Adam4000Type = i_Adam4000Type;
            // Stays null until Load reads the configuration from the module.
            m_adamConfig = null;
            m_iInterval = i_iInterval;

            // config module
            int i, total;

            // Items are added in index order, so a combo index i matches GetBaudrateCode(i).
            // RefreshConfiguration and ApplyModule convert between code and index on that basis.
            total = Configuration.GetBaudrateTotal();
            for (i = 0; i < total; i++)
            {
                cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));
            }

            // The range list depends on the module type. Item i corresponds to
            // GetRangeCode(m_Adam4000Type, i), which is how ApplyModule turns the selected index
            // back into a type code.
            total = AnalogInput.GetRangeTotal(m_Adam4000Type);
            for (i = 0; i < total; i++)
            {
                cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type,AnalogInput.GetRangeCode(m_Adam4000Type,i)));
            }
            // Integration choices come from the generic Adam4000 table rather than the specific
            // module type, and index and code are converted the same way.
            for (i = 0; i < AnalogInput.GetIntegrationTotal(AdamType.Adam4000); i++)
            {
                cbxIntegration.Items.Add(AnalogInput.GetIntegrationName(AdamType.Adam4000,AnalogInput.GetIntegrationCode(AdamType.Adam4000,i)));
            }
			// Holds one flag per channel, 0 to 7, filled by RefreshChannelEnable.
			m_bCh = new bool[8];
            // The order of these items matters. The selected index is sent to the module as the
            // mode byte (Standard 0, Event 1, Mixed 2; Linear 0, Cycle 1), and the byte read back
            // is used directly as the index.
            cbxMemRecordMode.Items.Add("Standard");
            cbxMemRecordMode.Items.Add("Event");
            cbxMemRecordMode.Items.Add("Mixed");
            cbxMemBufferMode.Items.Add("Linear");
            cbxMemBufferMode.Items.Add("Cycle");
            lblTitle.Text = "ADAM-4018M";
            m_statusBarMain.Items[0].Text = "ADAM-4018M:";
            m_iStdCount = 0;
            m_iEvtCount = 0;
        }

        /// <summary>
        /// Called on load with the calibration key, and callable from outside. It only toggles the
        /// panel, leaving the buttons' own states alone.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            panelCalibration.Enabled = bEnable;
        }

		/// <summary>
		/// Reads configuration and channel enables once before any tab change. The timer is
		/// configured here but not started, so no polling happens until tab 1 or 2 is selected.
		/// </summary>
		private void FormAdam4018M_Load(object sender, System.EventArgs e)
		{
			RefreshConfiguration();
			RefreshChannelEnable();
			m_iFailCount = 0;
            m_iScanCount = 0;
            timer1.Interval = m_iInterval;
            EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
        /// <summary>
        /// Stops polling so that no tick talks to the module while the form is closing.
        /// </summary>
        private void FormAdam4018M_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            timer1.Enabled = false;
        }
		#region Refresh configuration
		/// <summary>
		/// Re-reads configuration and firmware version into the Module tab. Each failure adds its
		/// own message to status bar item 2.
		/// </summary>
		private void RefreshConfiguration()
		{
			// In initial mode the settings that can only change there are unlocked. The zero and
			// span buttons still sit inside panelCalibration, which may be disabled.
			if (m_iAddr == 0)		// if in initial mode
			{
				cbxBaud.Enabled = true;
				chkboxChecksum.Enabled = true;
                cbxIntegration.Enabled = true;
                btnZeroCalib.Enabled = true;
                btnSpanCalib.Enabled = true;
			}

			// On success every Module tab control is filled from m_adamConfig, for example address
			// 26 shows "1A", or "*1A" in initial mode. On failure Apply is disabled because
			// m_adamConfig cannot be trusted for ApplyModule.
			if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
			{
				btnApplyModule.Enabled = true;
				if (m_iAddr == 0)
					txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
				else
					txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
				numAddrDec.Value = m_adamConfig.Address;
				cbxBaud.SelectedIndex = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
				chkboxChecksum.Checked = (m_adamConfig.Checksum == Adam_Checksum.Enable);
				cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam4000Type,m_adamConfig.TypeCode);
				cbxIntegration.SelectedIndex = AnalogInput.GetIntegrationIndex(AdamType.Adam4000,(byte)m_adamConfig.Integration);
			}
			else
			{
				btnApplyModule.Enabled = false;
				m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
			}

			string strFirmwarever;
			// Only the first 10 characters of the firmware string are shown, and shorter strings
			// are shown whole.
			if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out strFirmwarever))
			{
				if (strFirmwarever.Length >= 10)
					txtVersion.Text = strFirmwarever.Substring(0,10);
				else
					txtVersion.Text = strFirmwarever;
			}
			else
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
		}
		#endregion
		#region Refresh AI values
		/// <summary>
		/// Polls channels 0 to 7 in order and stops at the first failed read. Later boxes keep
		/// their previous text, and the false result counts as one failed poll in timer1_Tick.
		/// </summary>
		private bool RefreshAIValues()
        {
            if (!RefreshValue(0, ref txtAIValue0))
            	return false;
            if (!RefreshValue(1, ref txtAIValue1))
                return false;
            if (!RefreshValue(2, ref txtAIValue2))
                return false;
            if (!RefreshValue(3, ref txtAIValue3))
                return false;
            if (!RefreshValue(4, ref txtAIValue4))
                return false;
            if (!RefreshValue(5, ref txtAIValue5))
                return false;
            if (!RefreshValue(6, ref txtAIValue6))
                return false;
            if (!RefreshValue(7, ref txtAIValue7))
                return false;

        	return true;
        }
        /// <summary>
        /// Updates one value box. A disabled channel is cleared and counted as success without any
        /// module traffic.
        /// </summary>
        private bool RefreshValue(int i_iCh, ref TextBox i_txtCh)
        {
			if (!m_bCh[i_iCh])
			{
				i_txtCh.Text = "";
                return true;
			}

            float fValue;
			Adam4000_ChannelStatus chStatus;

            if (adamCom.AnalogInput(m_iAddr).GetValue(i_iCh, out fValue, out chStatus))
            {
                // With Normal status and a known configuration, the value uses the format and unit
                // of the current type code. Any other status, or no configuration, shows the bare
                // float with no unit.
                if (chStatus == Adam4000_ChannelStatus.Normal && m_adamConfig != null)
                    i_txtCh.Text = fValue.ToString(AnalogInput.GetFloatFormat(m_Adam4000Type,m_adamConfig.TypeCode)) + " " + AnalogInput.GetUnitName(m_Adam4000Type,m_adamConfig.TypeCode);
				else
					i_txtCh.Text = fValue.ToString();

                return true;
            }
            else
                return false;
        }

		/// <summary>
		/// Reads the enable flags of all 8 channels, then updates both the m_bCh cache used for
		/// polling and the checkboxes. On failure both keep their old values.
		/// </summary>
		private bool RefreshChannelEnable()
		{
			bool [] bChs;

			if (adamCom.AnalogInput(m_iAddr).GetChannelEnabled(8,out bChs))
			{
				for (int i = 0; i < 8; i++)
					m_bCh[i] = bChs[i];
				chkboxCh0.Checked = bChs[0];
				chkboxCh1.Checked = bChs[1];
				chkboxCh2.Checked = bChs[2];
				chkboxCh3.Checked = bChs[3];
				chkboxCh4.Checked = bChs[4];
				chkboxCh5.Checked = bChs[5];
				chkboxCh6.Checked = bChs[6];
				chkboxCh7.Checked = bChs[7];
				return true;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
				return false;
			}
		}
        #endregion
        #region Refresh Alarms
        /// <summary>
        /// Result flags are ignored, so each failing channel adds its own "GetLimit() failed;" to
        /// the status bar, up to 8 times.
        /// </summary>
        private void RefreshAlarms()
        {
            RefreshAlarm(0, ref txtAIHighAlarm0, ref txtAILowAlarm0);
            RefreshAlarm(1, ref txtAIHighAlarm1, ref txtAILowAlarm1);
            RefreshAlarm(2, ref txtAIHighAlarm2, ref txtAILowAlarm2);
            RefreshAlarm(3, ref txtAIHighAlarm3, ref txtAILowAlarm3);
            RefreshAlarm(4, ref txtAIHighAlarm4, ref txtAILowAlarm4);
            RefreshAlarm(5, ref txtAIHighAlarm5, ref txtAILowAlarm5);
            RefreshAlarm(6, ref txtAIHighAlarm6, ref txtAILowAlarm6);
            RefreshAlarm(7, ref txtAIHighAlarm7, ref txtAILowAlarm7);
        }
        /// <summary>
        /// Reads one channel's high and low limits into its two text boxes. Boxes are left
        /// unchanged if the read fails.
        /// </summary>
        private bool RefreshAlarm(int i_iCh, ref TextBox txtHigh, ref TextBox txtLow)
        {
            float fHigh, fLow;

            if (adamCom.Alarm(m_iAddr).GetLimit(i_iCh, out fHigh, out fLow))
            {
                txtHigh.Text = fHigh.ToString();
                txtLow.Text = fLow.ToString();
                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetLimit() failed;";
                return false;
            }
        }
         #endregion
        #region Refresh Memory function
        /// <summary>
        /// Loads the memory configuration into the Memory tab controls. The mode bytes become combo
        /// indices directly, so they must lie within the item lists built in the constructor.
        /// </summary>
        private bool RefreshMemSetting()
        {
            bool [] bEnableMemCh;
            bool bIsStandAlone;
            byte bRecMode, bBufMode;
            int iInterval;            

            if (adamCom.AnalogInput(m_iAddr).GetMemConfig(out bEnableMemCh, out bIsStandAlone, out bRecMode, out bBufMode, out iInterval))
            {
                chkboxMemStandalone.Checked = bIsStandAlone;
                cbxMemRecordMode.SelectedIndex = bRecMode;
                cbxMemBufferMode.SelectedIndex = bBufMode;
                txtMemInterval.Text = iInterval.ToString();

                chkboxMemCh0.Checked = bEnableMemCh[0];
                chkboxMemCh1.Checked = bEnableMemCh[1];
                chkboxMemCh2.Checked = bEnableMemCh[2];
                chkboxMemCh3.Checked = bEnableMemCh[3];
                chkboxMemCh4.Checked = bEnableMemCh[4];
                chkboxMemCh5.Checked = bEnableMemCh[5];
                chkboxMemCh6.Checked = bEnableMemCh[6];
                chkboxMemCh7.Checked = bEnableMemCh[7];

                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetMemConfig() failed;";
                return false;
            }
        }
        /// <summary>
        /// All three reads must succeed, and they run left to right with short-circuiting. Any
        /// failure leaves the light, counts and m_bRecording unchanged and adds the same message.
        /// </summary>
        private bool RefreshMemInfo()
        {
            bool bIsRecording;
            int iStdCount, iEvtCount;

            if (adamCom.AnalogInput(m_iAddr).GetMemOperation(out bIsRecording) &&
                adamCom.AnalogInput(m_iAddr).GetMemStandardRecordCount(out iStdCount) &&
                adamCom.AnalogInput(m_iAddr).GetMemEventRecordCount(out iEvtCount))
            {
                adamLight1.Value = bIsRecording;
                txtMemStandardCount.Text = iStdCount.ToString();
                txtMemEventCount.Text = iEvtCount.ToString();
                m_bRecording = bIsRecording;
                m_iStdCount = iStdCount;
                m_iEvtCount = iEvtCount;
                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetMemOperation() failed;";
                return false;
            }
        }
        #endregion

        #region tabControlChannel_SelectedIndexChanged
        /// <summary>
        /// Status item 1 is reset to white and emptied, and item 2 loses the failure messages
        /// collected so far.
        /// </summary>
        private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            timer1.Enabled = false;

			// clear text in status bar
			m_statusBarMain.Items[1].BackColor = Color.White;
			m_statusBarMain.Items[1].Text = "";
			m_statusBarMain.Items[2].Text = "";

			// refresh value
			if (tabControlChannel.SelectedIndex == 0)
				RefreshConfiguration();
			else if (tabControlChannel.SelectedIndex == 1)
			{
				RefreshChannelEnable();
				RefreshAlarms();
                // The fail counter restarts so failures from a previous tab do not count toward
                // the suspend limit.
                m_iFailCount = 0;
                timer1.Enabled = true;
            }
            else
            {
                RefreshMemSetting();
                RefreshMemInfo();

                m_iFailCount = 0;
                timer1.Enabled = true;
            }
		}
										
        /// <summary>
        /// Accepts only digits and backspace (code 8) while typing. Other keys are swallowed by
        /// setting Handled.
        /// </summary>
        private void int_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')			// number
                e.Handled = false;
            else if (e.KeyChar == 8)							// back space
                e.Handled = false;
            else							
                e.Handled = true;

        }

        /// <summary>
        /// Accepts digits, '.', '-' and backspace in any position. The finished text is checked
        /// only when btnApplyAlarm parses it, and that method's catch reports invalid input.
        /// </summary>
        private void float_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')			// number
                e.Handled = false;
            else if (e.KeyChar == '.' || e.KeyChar == '-')		// negative and floating point
                e.Handled = false;
            else if (e.KeyChar == 8)							// back space
                e.Handled = false;
            else							
                e.Handled = true;
        }
        #endregion

        /// <summary>
        /// Polls only on the data and memory tabs, and the status text shows the interval and the
        /// running scan or failure count. For example, with a 1000 ms interval the third success
        /// reads "Polling (Interval=1000ms): 3 times...".
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (tabControlChannel.SelectedIndex == 1 || tabControlChannel.SelectedIndex == 2)
            {
                m_statusBarMain.Items[1].ForeColor = Color.Black;
                m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
                bool flag;

                if (tabControlChannel.SelectedIndex == 1)
                    flag = RefreshAIValues();
                else
                    flag = RefreshMemInfo();

                if (flag == true)
                {
                    m_iScanCount++;
                    m_iFailCount = 0;
                    m_statusBarMain.Items[1].BackColor = Color.Lime;
                    m_statusBarMain.Items[1].Text += (m_iScanCount.ToString() + " times...");
                }
                else
                {
                    m_iFailCount++;
                    m_statusBarMain.Items[1].BackColor = Color.Yellow;
                    m_statusBarMain.Items[1].Text += (m_iFailCount.ToString() + " failures...");
                }

                // The sixth failure in a row stops the timer, turns the status red and shows a
                // message. Polling resumes only when something re-enables the timer, such as a tab
                // change.
                if (m_iFailCount > 5)
                {
                    timer1.Enabled = false;
                    m_statusBarMain.Items[1].BackColor = Color.Red;
                    m_statusBarMain.Items[1].ForeColor = Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                // m_iScanCount does not change on a failure. While it sits on a multiple of 50,
                // including 0 before any success, every tick collects.
                if (m_iScanCount % 50 == 0)
                    GC.Collect();
            }
        }

        #region Apply Module
        /// <summary>
        /// Writes baud, checksum, range and integration, given as indices into the combo lists,
        /// plus the address from numAddrDec. The command goes to the current m_iAddr. A failed
        /// write leaves m_iAddr unchanged.
        /// </summary>
        private void ApplyModule(int idxIntegration, int idxBaud, bool bChecksum, int idxInputRange)
        {
			// Address 0 is refused and the control is reset to 1. NumericUpDown's maximum of 255
			// keeps the upper end within a byte for Convert.ToByte.
			if (numAddrDec.Value < 1)
			{
                MessageBox.Show("Please input decimal address between 1 ~ 255!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				numAddrDec.Value = 1;
				return;
			}

			// m_adamConfig is modified in place, so it must already hold a configuration read from
			// the module.
			m_adamConfig.Address = Convert.ToByte(numAddrDec.Value);
			m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
			if (bChecksum)
				m_adamConfig.Checksum = Adam_Checksum.Enable;
			else
				m_adamConfig.Checksum = Adam_Checksum.Disable;
			m_adamConfig.TypeCode = AnalogInput.GetRangeCode(m_Adam4000Type,idxInputRange);
			m_adamConfig.Integration = (Adam4000_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam4000,idxIntegration);

			if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
			{
				// Show tree view  if it is address commands
				if (m_iAddr != 0)
				{
					// After the module moves to a new address, the selected tree node is renamed
					// and re-tagged, for example address 26 becomes "4018M(1A)". m_iAddr then
					// follows so later commands reach the module.
					if (m_iAddr != Convert.ToInt32(numAddrDec.Value))
					{
						string strTemp="4018M";
						int iAddr;

						m_ComTree.BeginUpdate();
						TreeNode tNode = m_ComTree.SelectedNode;
						iAddr = Convert.ToInt32(numAddrDec.Value);
						tNode.Tag = iAddr;
						tNode.Text = strTemp + "(" + iAddr.ToString("X02") + ")";
						m_ComTree.EndUpdate();
						m_ComTree.Refresh();

						m_iAddr = Convert.ToInt32(numAddrDec.Value);
					}
				}

				// Modal pause before the configuration is read back.
				wait = new FormWait(4000);
                wait.ShowDialog();
                wait.Dispose();
                wait = null;

				MessageBox.Show("Change configuration done!", "Information");
				// Re-reading shows what the module actually accepted and refreshes the hex address
				// display.
				RefreshConfiguration();
			}
			else
                MessageBox.Show("Change configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Applies the values currently selected on the Module tab.
		/// </summary>
		private void btnApplyModule_Click(object sender, System.EventArgs e)
		{
            ApplyModule(cbxIntegration.SelectedIndex,
                cbxBaud.SelectedIndex, 
                chkboxChecksum.Checked, 
                cbxInputRange.SelectedIndex);
		}
        #endregion
        #region Calibration
        /// <summary>
        /// Polling is paused while the modal calibration dialog runs. The dialog's text comes from
        /// the current type code, so m_adamConfig must be set.
        /// </summary>
        private void btnZeroCalib_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
			string strTitle;
			string strCalibration = AnalogInput.GetZeroCalibrationName(m_Adam4000Type,m_adamConfig.TypeCode);
			strTitle = "ADAM-4018M zero calibration";

			FormAICalibration f = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Zero, m_iAddr, 
				-1, strTitle, strCalibration);
            f.ShowDialog();
            f.Dispose();
            f = null;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Same flow as zero calibration, but with the span calibration type and name.
        /// </summary>
        private void btnSpanCalib_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
			string strTitle;
			string strCalibration = AnalogInput.GetSpanCalibrationName(m_Adam4000Type,m_adamConfig.TypeCode);
			strTitle = "ADAM-4018M span calibration";

			FormAICalibration f = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Span, m_iAddr, 
				-1, strTitle, strCalibration);
            f.ShowDialog();
            f.Dispose();
            f = null;
            timer1.Enabled = true;
        }

        /// <summary>
        /// The current CJC value is read first and passed to the dialog as text. If the read fails
        /// only an error is shown, and polling restarts either way.
        /// </summary>
        private void btnCjcCalib_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            string strTitle = "ADAM-4018M CJC calibration";
            float fValue;

            if (adamCom.AnalogInput(m_iAddr).GetCJCValue(out fValue))
            {
                FormCJCCalibration f = new FormCJCCalibration(ref adamCom, m_iAddr, -1, strTitle, fValue.ToString());
                f.ShowDialog();
                f.Dispose();
                f = null;
            }
            else
                MessageBox.Show("Get CJC calibration value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            
            timer1.Enabled = true;
        }
        #endregion

        #region Apply Channel
        /// <summary>
        /// On success the flags are read back from the module, which updates m_bCh and so changes
        /// which channels the timer polls.
        /// </summary>
        private void ApplyCh(bool [] bEnable)
        {
            if (adamCom.AnalogInput(m_iAddr).SetChannelEnabled(bEnable))
            {
                MessageBox.Show("Set channels done!", "Information");
                RefreshChannelEnable();
            }
            else
                MessageBox.Show("Set channels failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Sends the checkbox states of all 8 channels as one enable mask.
        /// </summary>
        private void btnApplyCh_Click(object sender, System.EventArgs e)
        {
			bool [] chEnable = new bool[8];

            timer1.Enabled = false;
			chEnable[0] = chkboxCh0.Checked;
			chEnable[1] = chkboxCh1.Checked;
			chEnable[2] = chkboxCh2.Checked;
			chEnable[3] = chkboxCh3.Checked;
			chEnable[4] = chkboxCh4.Checked;
			chEnable[5] = chkboxCh5.Checked;
			chEnable[6] = chkboxCh6.Checked;
			chEnable[7] = chkboxCh7.Checked;
			ApplyCh(chEnable);
            timer1.Enabled = true;
        }
        #endregion
        #region Apply Alarm
        /// <summary>
        /// Both limits are parsed with ConvertUSSingle before anything is sent. A parse error, or
        /// any exception from SetLimit, ends up in the catch and shows the invalid-value message.
        /// </summary>
        private void btnApplyAlarm(int i_iCh, ref TextBox txtHigh, ref TextBox txtLow)
        {
            timer1.Enabled = false;
            try
            {
                float fHigh = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtHigh.Text);
                float fLow = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtLow.Text);

                if (adamCom.Alarm(m_iAddr).SetLimit(i_iCh, fHigh, fLow))
                {
                    wait = new FormWait(2000);
                    wait.ShowDialog();
                    wait.Dispose();
                    wait = null;

                    MessageBox.Show("Set alarm limit done!", "Information");
                    // After the pause only this channel's limits are read back, showing the values
                    // the module stored.
                    RefreshAlarm(i_iCh, ref txtHigh, ref txtLow);
                }
                else
                    MessageBox.Show("Set alarm limit failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                MessageBox.Show("The alarm value is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Each per-channel button passes its channel number and its own pair of limit boxes.
        /// </summary>
        private void btnApplyAlarm0_Click(object sender, System.EventArgs e)
        {
            btnApplyAlarm(0, ref txtAIHighAlarm0, ref txtAILowAlarm0);
        }

        private void btnApplyAlarm1_Click(object sender, System.EventArgs e)
        {
            btnApplyAlarm(1, ref txtAIHighAlarm1, ref txtAILowAlarm1);
        }

        private void btnApplyAlarm2_Click(object sender, System.EventArgs e)
        {
            btnApplyAlarm(2, ref txtAIHighAlarm2, ref txtAILowAlarm2);
        }

        private void btnApplyAlarm3_Click(object sender, System.EventArgs e)
        {
            btnApplyAlarm(3, ref txtAIHighAlarm3, ref txtAILowAlarm3);
        }

        private void btnApplyAlarm4_Click(object sender, System.EventArgs e)
        {
            btnApplyAlarm(4, ref txtAIHighAlarm4, ref txtAILowAlarm4);
        }

        private void btnApplyAlarm5_Click(object sender, System.EventArgs e)
        {
            btnApplyAlarm(5, ref txtAIHighAlarm5, ref txtAILowAlarm5);
        }

        private void btnApplyAlarm6_Click(object sender, System.EventArgs e)
        {
            btnApplyAlarm(6, ref txtAIHighAlarm6, ref txtAILowAlarm6);
        }

        private void btnApplyAlarm7_Click(object sender, System.EventArgs e)
        {
            btnApplyAlarm(7, ref txtAIHighAlarm7, ref txtAILowAlarm7);
        }
        #endregion
        #region Apply Mem
        /// <summary>
        /// The interval must parse as an integer from 2 to 65535. Empty or too-large text throws in
        /// Convert and gives the same message. The early return happens before the timer is
        /// touched.
        /// </summary>
        private void btnApplyMem_Click(object sender, System.EventArgs e)
        {
            bool [] bEnableCh = new bool[8];
            int iInterval;

            try
            {
                iInterval = Convert.ToInt32(txtMemInterval.Text);
                if (iInterval < 2 || iInterval > 65535)
                    throw new Exception();
            }
            catch
            {
                MessageBox.Show("The interval must be between 2~65535!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            timer1.Enabled = false;
			bEnableCh[0] = chkboxMemCh0.Checked;
			bEnableCh[1] = chkboxMemCh1.Checked;
			bEnableCh[2] = chkboxMemCh2.Checked;
			bEnableCh[3] = chkboxMemCh3.Checked;
			bEnableCh[4] = chkboxMemCh4.Checked;
			bEnableCh[5] = chkboxMemCh5.Checked;
			bEnableCh[6] = chkboxMemCh6.Checked;
			bEnableCh[7] = chkboxMemCh7.Checked;

            // The checkbox states, standalone flag, both combo indices as mode bytes, and the
            // interval are sent in one command. On success the settings are read back after a
            // pause.
            if (adamCom.AnalogInput(m_iAddr).SetMemConfig(bEnableCh, chkboxMemStandalone.Checked, (byte)cbxMemRecordMode.SelectedIndex, 
                (byte)cbxMemBufferMode.SelectedIndex, iInterval))
            {
                wait = new FormWait(2000);
                wait.ShowDialog();
                wait.Dispose();
                wait = null;

                MessageBox.Show("Set memory configuration done!", "Information");
                RefreshMemSetting();
            }
            else
                MessageBox.Show("Set memory configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            timer1.Enabled = true;
        }

        /// <summary>
        /// The guard uses the state from the last poll. The light and m_bRecording change only when
        /// the next RefreshMemInfo reads the new state.
        /// </summary>
        private void btnStartMem_Click(object sender, System.EventArgs e)
        {
            if (m_bRecording)
                return;

            timer1.Enabled = false;
            if (adamCom.AnalogInput(m_iAddr).SetMemOperation(true))
            {
                // Blocks the UI thread for half a second before polling resumes.
                Thread.Sleep(500);
            }
            else
                MessageBox.Show("Start recording failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Mirror of start: it sends only when the last poll saw recording on.
        /// </summary>
        private void btnStopMem_Click(object sender, System.EventArgs e)
        {
            if (!m_bRecording)
                return;

            timer1.Enabled = false;
            if (adamCom.AnalogInput(m_iAddr).SetMemOperation(false))
                Thread.Sleep(500);
            else
                MessageBox.Show("Stop recording failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);            
            timer1.Enabled = true;
        }

        /// <summary>
        /// Hands the record mode index and the last polled record counts to the dialog, which fills
        /// listView1.
        /// </summary>
        private void btnGetMem_Click(object sender, System.EventArgs e)
        {
            FormMemoryRecord form;
            string strTitle;

            timer1.Enabled = false;
            strTitle = "ADAM-4018M memory records";
            form = new FormMemoryRecord(ref adamCom, ref listView1, m_iAddr, strTitle, cbxMemRecordMode.SelectedIndex, m_iStdCount, m_iEvtCount);
            form.ShowDialog();
            form.Dispose();
            form = null;
            timer1.Enabled = true;
        }
        #endregion
        #region Save/Load Configure
        /// <summary>
        /// Writes a DataSet named "CFG_" plus the module type, which btnLoad_Click requires. It
        /// holds a Module table with the four combo and checkbox values, saved as index strings,
        /// and an AiMask table with one column per channel.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog SDialog = new SaveFileDialog();

            SDialog.Filter = "xml files (*.xml)|*.xml";
            SDialog.FilterIndex = 2;
            SDialog.RestoreDirectory = true;
            SDialog.FileName = "CFG_"+m_Adam4000Type.ToString();

            if(SDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet dsXml;
                    DataTable myTable;
                    DataRow myRow;
                
                    dsXml = new DataSet("CFG_"+m_Adam4000Type.ToString());


                    // Module 
                    myTable = new DataTable("Module");
                    myTable.Columns.Add("IntegrationTime");
                    myTable.Columns.Add("Baudrate");
                    myTable.Columns.Add("Checksum");
                    myTable.Columns.Add("InputRange");
                    myRow = myTable.NewRow();
                    myRow["IntegrationTime"] = cbxIntegration.SelectedIndex.ToString();
                    myRow["Baudrate"] = cbxBaud.SelectedIndex.ToString();
                    myRow["Checksum"] = chkboxChecksum.Checked.ToString();
                    myRow["InputRange"] = cbxInputRange.SelectedIndex.ToString();
                    myTable.Rows.Add(myRow);
                    dsXml.Tables.Add(myTable);

                    // AiMask
                    myTable = new DataTable("AiMask");
                    // The mask comes from m_bCh, the flags last read from the module, not from the
                    // checkboxes, which may hold unapplied edits.
                    for (int i = 0; i < m_bCh.Length; i++)
                        myTable.Columns.Add("Ch" + i.ToString());
                    myRow = myTable.NewRow();
                    for (int i = 0; i < myTable.Columns.Count; i++)
                        myRow[i] = m_bCh[i].ToString();
                    myTable.Rows.Add(myRow);
                    dsXml.Tables.Add(myTable);

                
                    Cursor.Current = Cursors.WaitCursor;
                    ClassBasicFcn.SaveXmlDataset(SDialog.FileName, ref dsXml);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception exp)
                {
                    string sMsg = exp.Message;
                    string sTitle = "Exception";
                    MessageBox.Show(sMsg, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }                
            }
        }

        /// <summary>
        /// Loads a file written by btnSave_Click and applies it to the module. A wrong DataSet
        /// name, missing rows or unparsable values end with an error message, through the name
        /// check or the outer catch.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog ODialog = new OpenFileDialog();
            ODialog.Filter = "xml files (*.xml)|*.xml";
            ODialog.FilterIndex = 0;
            ODialog.RestoreDirectory = true;

            if (ODialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet oDs;
                    
                    if (ClassBasicFcn.GetXmlDataset(ODialog.FileName, out oDs))
                    {
                        // Rejects files saved for a different module type, because the DataSet
                        // name includes the type.
                        if (oDs.DataSetName != "CFG_"+m_Adam4000Type.ToString())
                        {
                            MessageBox.Show("The file is illegal!\nPlease select the configuration file of "+m_Adam4000Type.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        
                        // Module
                        DataTable oTable;
                        oTable = oDs.Tables["Module"];
                        
                        if (oTable != null)
                        {
                            // In initial mode all four module settings come from the file.
                            // Otherwise only the input range is taken from it, and the rest keeps
                            // the current control values.
                            if (m_iAddr == 0)		// Apply module
                            {

                                ApplyModule(
                                    Convert.ToInt32(oTable.Rows[0]["IntegrationTime"].ToString()),
                                    Convert.ToInt32(oTable.Rows[0]["Baudrate"].ToString()),
                                    Convert.ToBoolean(oTable.Rows[0]["Checksum"].ToString()),
                                    Convert.ToInt32(oTable.Rows[0]["InputRange"].ToString()) );
                            }
                            else					// Change IO range
                            {
                                MessageBox.Show("Basic module setting can only be set at initial mode.\nEx: Baudrate, Checksum, Protocol, Dataformat", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                ApplyModule(
                                    cbxIntegration.SelectedIndex,
                                    cbxBaud.SelectedIndex,
                                    chkboxChecksum.Checked,
                                    Convert.ToInt32(oTable.Rows[0]["InputRange"].ToString()) );
                            }
                        }

                        // Repaints the form before the channel mask is written, since ApplyModule
                        // may have shown dialogs.
                        this.Update();
                        // AiMask
                        oTable = oDs.Tables["AiMask"];
                        if (oTable != null)
                        {
                            DataRow oRow;
                            // The mask array is as long as the file's column count, so Save's file
                            // gives 8 entries, Ch0 to Ch7 in column order.
                            bool[] iCh = new bool[oTable.Columns.Count];

                            oRow = oTable.Rows[0];        
                            for (int i = 0; i < oTable.Columns.Count; i++)
                                iCh[i] = Convert.ToBoolean(oRow[i]);
                            
                            ApplyCh(iCh);  
                        }
                    }
                }
                catch (Exception exp)
                {

                    string sMsg = exp.Message;
                    string sTitle = "Exception";
                    MessageBox.Show(sMsg, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }
        #endregion
    }
}

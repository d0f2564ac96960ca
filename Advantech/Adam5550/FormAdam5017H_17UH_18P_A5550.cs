/*
 * Shows and configures one analog-input module in one slot through the shared AdamControl. The
 * constructor sizes the combo boxes, list rows and caches from the module type. Load reads each
 * channel's range into m_byRange and the enabled flags into m_bChEnabled, then starts timer1,
 * whose ticks call RefreshChannelValue to read every channel at once. Each handler that writes to
 * the device or opens a modal dialog turns timer1 off first and back on at the end. Status item 0
 * holds the title, item 1 the polling state, and item 2 collects error notes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.AdamForm;

namespace Advantech.Adam5550
{
	/// <summary>
	/// The per-channel caches, the list rows and cbxChannel entries all use the same channel
	/// number, 0 to m_iChTotal - 1, as their index.
	/// </summary>
	public class FormAdam5017H_17UH_18P_A5550 : System.Windows.Forms.Form
	{
		#region Data members

		/// <summary>
		/// The same control object is passed by ref to the calibration dialogs, so they talk to the
		/// device through it too.
		/// </summary>
		private Advantech.Adam.AdamControl	adamCtl;
		/// <summary>
		/// Supplied by the caller. The code writes items 0, 1 and 2, so the strip needs at least
		/// three items.
		/// </summary>
		private StatusStrip					m_statusBarMain;

		private Advantech.Adam.Adam5000Type	m_Adam5000Type;
		/// <summary>
		/// Passed with every device read and write this form makes.
		/// </summary>
		private int							m_iSlot;
		/// <summary>
		/// Set from AnalogInput.GetChannelTotal. It sizes both caches and the list, and is the
		/// count passed to GetChannelEnabled and GetValues.
		/// </summary>
		private int							m_iChTotal;
		/// <summary>
		/// Poll period in milliseconds, applied in Load and re-applied after the trend log closes.
		/// </summary>
		private int							m_iInterval;
		/// <summary>
		/// Counts failed ticks in a row; the tick handler resets it on any success.
		/// </summary>
		private int							m_iFailCount;
		/// <summary>
		/// Counts successful ticks, shown in status item 1 and also used to space GC.Collect calls.
		/// </summary>
		private int							m_iScanCount;
		/// <summary>
		/// Enabled flag per channel, filled only by RefreshChannelEnabled. It is handed to
		/// FormWaveScan by ref, so that dialog works on this same array.
		/// </summary>
		private bool[]						m_bChEnabled;
		/// <summary>
		/// Range code per channel, filled only by RefreshConfiguration. Entries stay 0 until a read
		/// succeeds, and display format, calibration prompts, clamping and graph scales all read
		/// from here.
		/// </summary>
		private byte[]						m_byRange;

		/// <summary>
		/// Set only while the trend log dialog is open. RefreshChannelValue pushes each new reading
		/// to it when it is not null.
		/// </summary>
		private Advantech.IOUserCtl.FormWaveScan				frmWaveScan = null;

		private System.Windows.Forms.Timer timer1;
        private IContainer components;
		private System.Windows.Forms.Panel Adam5017H_17UH_18P_Panel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		protected System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageChannel;
		private System.Windows.Forms.Button btnWaveScan;
		private System.Windows.Forms.ListView listViewChannel;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button btnApplyCh;
		private System.Windows.Forms.TabPage tabPageModbus;
		private System.Windows.Forms.ListView listViewModbus;
		private System.Windows.Forms.ColumnHeader columnHeaderLocation;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ColumnHeader columnHeaderValDec;
		private System.Windows.Forms.ColumnHeader columnHeaderValHex;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnApplyFormat;
		private System.Windows.Forms.ComboBox cbxDataformat;
		private System.Windows.Forms.Label labelDataFormat;
		private System.Windows.Forms.Button btnApplyConfig;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.ComboBox cbxInputRange;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnApplyConfigAll;
		private System.Windows.Forms.Panel panel2;
		protected System.Windows.Forms.Button btnCjcCalib;
		private System.Windows.Forms.Button btnSpanCalib;
		private System.Windows.Forms.Button btnZeroCalib;

		#endregion

        public FormAdam5017H_17UH_18P_A5550(ref StatusStrip i_statusBarMain, ref AdamControl i_adamCtl, int i_iSlot,
                                            Adam5000Type i_Adam5000Type, int i_iInterval)
		{           
			// Must come first, because every line below uses controls it creates.
			InitializeComponent();

            adamCtl = i_adamCtl;
			m_statusBarMain = i_statusBarMain;
			m_iSlot = i_iSlot;
			m_Adam5000Type = i_Adam5000Type;
			m_iInterval = i_iInterval;
            
            // Input range combobox
            int iRangeCnt = AnalogInput.GetRangeTotal(m_Adam5000Type);
            for (int i = 0; i < iRangeCnt; i++)
            {
                // Index i holds the name of GetRangeCode(i), so an index in this combo box maps
                // back to a range code through GetRangeCode.
                cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam5000Type, AnalogInput.GetRangeCode(m_Adam5000Type, i)));
            }
            // Form title
            if (m_Adam5000Type == Adam5000Type.ADAM_5017H)
            {
                lblTitle.Text = "ADAM-5017H";
            }
            else if (m_Adam5000Type == Adam5000Type.ADAM_5017UH)
            {
                lblTitle.Text = "ADAM-5017UH";
            }
            else if (m_Adam5000Type == Adam5000Type.ADAM_5017_PLUS)
            {
                lblTitle.Text = "ADAM-5017+";
                // The designer hides the CJC button, so only the two plus types show it.
                btnCjcCalib.Visible = true;
            }
            else // ADAM_5018_PLUS
            {
                lblTitle.Text = "ADAM-5018+";
                btnCjcCalib.Visible = true;
            }
            // Status item 0 shows the module title followed by a colon.
            m_statusBarMain.Items[0].Text = lblTitle.Text + ":";
            // Data format tabpage
            tabControlChannel.Controls.Remove(tabPageModbus);			

            // Channel setting tabpage
            //   Channels combobox
            m_iChTotal = AnalogInput.GetChannelTotal(m_Adam5000Type);
            for (int i = 0; i < m_iChTotal; i++)
            {                
                // Entries are added in order, so an entry's SelectedIndex equals its channel
                // number.
                cbxChannel.Items.Add(i.ToString());
            }
            //   Create and insert channel array and ListView
            m_bChEnabled = new bool[m_iChTotal];
            m_byRange = new byte[m_iChTotal];
            for (int i = 0; i < m_iChTotal; i++)
            {
                // Adds one row per channel, with sub item 1 for the value and sub item 2 for the
                // range name. Both start as "*****" until a read fills them.
                listViewChannel.Items.Add(new ListViewItem(i.ToString()));
                listViewChannel.Items[i].SubItems.Add("*****");
                listViewChannel.Items[i].SubItems.Add("*****");
            }            
		}

		/// <summary>
		/// Reads the module's setup into the list, then starts polling. The timer stays off until
		/// the end so no tick reads the device while this is running.
		/// </summary>
		private void FormAdam5017H_17UH_18P_A5550_Load(object sender, System.EventArgs e)
		{
			// Cleared first so that setting index 0 below counts as a change and raises
			// SelectedIndexChanged, which reads channel 0's range and selects it in cbxInputRange.
			cbxChannel.SelectedIndex = -1;
            // Channel 7 is read only for these three types. Channel 0 is left to the combobox
            // event below.
            if ((m_Adam5000Type == Adam5000Type.ADAM_5017H) || (m_Adam5000Type == Adam5000Type.ADAM_5017UH)
             || (m_Adam5000Type == Adam5000Type.ADAM_5017_PLUS))
			{
                RefreshConfiguration(7, false);
			}
			// Each call reads one channel. A failed read appends to status item 2 and the
			// remaining calls still run.
			RefreshConfiguration(6, false);
			RefreshConfiguration(5, false);
            RefreshConfiguration(4, false);
            RefreshConfiguration(3, false);
            RefreshConfiguration(2, false);
            RefreshConfiguration(1, false);

			// Get enabled, value	
			cbxChannel.SelectedIndex = 0;
			// Must run before the first RefreshChannelValue, which shows "*****" for every channel
			// whose m_bChEnabled entry is false.
			RefreshChannelEnabled();

			m_iFailCount = 0;
			m_iScanCount = 0;
			// The interval is set before the timer is first enabled below.
			timer1.Interval = m_iInterval;
		
			RefreshChannelValue();

			Cursor.Current = Cursors.Default;

			timer1.Enabled = true;
		}

		private void FormAdam5017H_17UH_18P_A5550_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops polling so no tick touches the device or the list once closing begins.
			timer1.Enabled = false;
		}

		#region DataFormat

		private void RefreshFormat()
		{

		}

		#endregion

		#region Channel setting

		/// <summary>
		/// Reads one channel's range into m_byRange and the list. If the read fails, the cached
		/// value stays as it was (0 after construction) and a note is appended to status item 2.
		/// Repeated failures keep appending.
		/// </summary>
		private void RefreshConfiguration(int i_iChannel, bool i_bRefresh)
		{
            byte byRange;
            
			// Input range
			if (adamCtl.AnalogInput().GetInputRange(m_iSlot, i_iChannel, out byRange))
            {
                m_byRange[i_iChannel] = byRange;
                string InputRange = AnalogInput.GetRangeName(m_Adam5000Type, byRange);
				listViewChannel.Items[i_iChannel].SubItems[2].Text = InputRange;
				// Only the combobox path passes true, so applying a range does not move the user's
				// current choice in cbxInputRange.
				if (i_bRefresh)
				{
					cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam5000Type, byRange);
				}
			}
			else
            {
                m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
			}
		}
        
		/// <summary>
		/// Reads the enabled flags of all channels in one call, copies them into m_bChEnabled,
		/// mirrors them in the row checkboxes and blanks the value of each disabled channel. On
		/// failure the cache and the checkboxes keep their old state.
		/// </summary>
		private void RefreshChannelEnabled()
		{
			bool[] bryEnabled;

			// Channel enabled
            if (adamCtl.AnalogInput().GetChannelEnabled(m_iSlot, m_iChTotal, out bryEnabled))
            {
                // The list indexes and m_bChEnabled share the same channel numbering, 0 to
                // m_iChTotal - 1.
                Array.Copy(bryEnabled, 0, m_bChEnabled, 0, m_iChTotal);
				for (int i = 0; i < m_iChTotal; i++)
				{
					// Overwrites any checkbox the user ticked but has not applied yet, so the list
					// shows what the device reports.
					listViewChannel.Items[i].Checked = m_bChEnabled[i];

                    if (m_bChEnabled[i] != true)
                    {
                        listViewChannel.Items[i].SubItems[1].Text = "*****";
                    }
				}
			}
			else
			{
                m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
			}
		}

		/// <summary>
		/// Returns false, leaving the list untouched, if the read fails. The tick handler counts
		/// that as a failure.
		/// </summary>
		private bool RefreshChannelValue()
		{
		    float[] fValue;

            // One call returns a value for each of the m_iChTotal channels, indexed by channel
            // number.
            if (adamCtl.AnalogInput().GetValues(m_iSlot, m_iChTotal, out fValue))
            {
                string     format;
                int        i;

                if (m_Adam5000Type == Adam5000Type.ADAM_5017UH)
                {
                    for (i = 0; i < m_iChTotal; i++)
                    {
                        // On the 5017UH with range code 7, readings under 4 are shown and graphed
                        // as 4.
                        if (m_byRange[i] == 7)
						{
                            if (fValue[i] < 4)
							{
                                fValue[i] = 4;
							}
						}
                    }

                }
                // FormWaveScan
                if (frmWaveScan != null)
                {
                    int n;
					// The graph gets every channel's value, enabled or not, after the 5017UH clamp
					// above.
					double [] dValue = new double [fValue.Length];
					for( n = 0 ; n < fValue.Length ; n++ ) {
						dValue[n] = fValue[n] ;
					}
                    frmWaveScan.RefreshWaveScanGraph(dValue);
                }
                // Update listViewChannel
                format = AnalogInput.GetFloatFormat(m_Adam5000Type, m_byRange[0]);
                for (i = 0; i < m_iChTotal; i++)
                {
                    if (m_bChEnabled[i] == true)
                    {
                        listViewChannel.Items[i].SubItems[1].Text = fValue[i].ToString(format);
                    }
                    else
                    {
                        listViewChannel.Items[i].SubItems[1].Text = "*****";
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
		}

		/// <summary>
		/// Runs each poll period: refreshes the values, updates status item 1 with the success or
		/// failure count, and suspends polling after repeated failures.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            // The text is rebuilt on every tick, and a count is appended below.
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

			// A success resets the failure count, so only consecutive failures lead to suspension.
			if (RefreshChannelValue() == true)
			{
				m_iScanCount++;
                m_iFailCount = 0;
                m_statusBarMain.Items[1].BackColor = Color.Lime;
                m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
			}
			else
			{
				m_iFailCount++;
                m_statusBarMain.Items[1].BackColor = Color.Yellow;
                m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
			}

			// Polling stops on the sixth failure in a row. The message box blocks until dismissed.
			if (m_iFailCount > 5)
			{
				// The timer stays off until another handler turns it back on, and each button
				// handler does so at its end. m_iFailCount is not reset here. If the next tick
				// after a restart fails, the count becomes 7 and polling stops again at once; a
				// success resets it to 0.
				timer1.Enabled = false;
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";
				MessageBox.Show(
					"Failed more than 5 times! Please check the physical connection!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			// m_iScanCount does not change on a failed tick. While it sits on a multiple of 50
			// (including 0 before the first success), every failing tick also collects.
			if ((m_iScanCount % 50) == 0)
			{
				GC.Collect();				
			}
		}
        
		private void btnApplyConfig_Click(object sender, System.EventArgs e)
		{
            // Polling is paused around every device write or modal dialog and resumed afterwards,
            // whatever the outcome.
            timer1.Enabled = false;

			// The channel comes from cbxChannel, which Load sets to 0, so it matches a list row.
			int      iChannel = cbxChannel.SelectedIndex;
			// cbxInputRange was filled in GetRangeCode order, so its index maps straight back to a
			// range code.
			byte byRange = AnalogInput.GetRangeCode(m_Adam5000Type, cbxInputRange.SelectedIndex);
            if (adamCtl.AnalogInput().SetInputRange(m_iSlot, iChannel, byRange))
			{
				MessageBox.Show("Change slot configuration done!", "Information");
                // Reads the range back from the device rather than trusting the written value.
                RefreshConfiguration(iChannel, false);
			}
			else
			{
				MessageBox.Show("Change slot configuration failed!", "Error", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);				
			}

            timer1.Enabled = true;           
		}
        
		/// <summary>
		/// Collects the checkbox state of every row and writes all enabled flags in one call. On
		/// success it reads them back so the cache, checkboxes and blanked values follow the
		/// device.
		/// </summary>
		private void btnApplyCh_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			bool[] bryChEnabled = new bool[m_iChTotal];

            for (int i = 0; i < m_iChTotal; i++)
			{
				bryChEnabled[i] = listViewChannel.Items[i].Checked;
			}
            if (adamCtl.AnalogInput().SetChannelEnabled(m_iSlot, bryChEnabled))
			{
				MessageBox.Show("Change channel setting done!", "Information");
				RefreshChannelEnabled();
			}
			else
			{
				MessageBox.Show("Change channel setting failed!", "Error", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);				
			}
			timer1.Enabled = true; 
		}

		/// <summary>
		/// Opens the zero calibration dialog for this slot while polling is paused.
		/// </summary>
		private void btnZeroCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

            string sTitle;
            // Any type other than 5017H and 5017UH gets the 5018P title, including ADAM_5017_PLUS.
            if (m_Adam5000Type == Adam5000Type.ADAM_5017H)
            {
                sTitle = "ADAM-5017H zero calibration";
            }
            else if (m_Adam5000Type == Adam5000Type.ADAM_5017UH)
            {
                sTitle = "ADAM-5017UH zero calibration";
            }
            else
            {
                sTitle = "ADAM-5018P zero calibration";
            }
            
            // The prompt follows channel 0's cached range, whatever channel is selected.
            string sPrompt = AnalogInput.GetZeroCalibrationName(m_Adam5000Type, m_byRange[0]);
			// 0 selects zero calibration here; the span handler passes 1.
			FormAICalibration_A5550 form = new FormAICalibration_A5550(ref adamCtl, 0, m_iSlot, sTitle, sPrompt);
			// ShowDialog blocks until the dialog closes. A form shown this way is not disposed on
			// close, hence the explicit Dispose.
			form.ShowDialog();
			form.Dispose();
			
			timer1.Enabled = true; 
		}

		/// <summary>
		/// Works like the zero handler but passes 1 and takes its prompt from the span calibration
		/// name for channel 0's cached range.
		/// </summary>
		private void btnSpanCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

            string sTitle;
            if (m_Adam5000Type == Adam5000Type.ADAM_5017H)
            {
                sTitle = "ADAM-5017H Span calibration";
            }
            else if (m_Adam5000Type == Adam5000Type.ADAM_5017UH)
            {
                sTitle = "ADAM-5017UH Span calibration";
            }
            else
            {
                sTitle = "ADAM-5018P Span calibration";
            }
            
            string sPrompt = AnalogInput.GetSpanCalibrationName(m_Adam5000Type, m_byRange[0]);
			FormAICalibration_A5550 form = new FormAICalibration_A5550(ref adamCtl, 1, m_iSlot, sTitle, sPrompt);
			form.ShowDialog();
			form.Dispose();
			
			timer1.Enabled = true; 
		}


		/// <summary>
		/// Reads the newly selected channel's range with polling paused. Passing true makes
		/// cbxInputRange jump to that channel's range.
		/// </summary>
		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			RefreshConfiguration(cbxChannel.SelectedIndex, true);
			// This also runs when Load sets index 0, so timer1 is enabled before Load finishes. A
			// Windows Forms timer raises Tick on the UI thread, so no tick can run until Load
			// returns.
			timer1.Enabled = true; 
		}

		/// <summary>
		/// Reads the CJC value for the slot and, if the read works, opens the CJC calibration
		/// dialog with polling paused.
		/// </summary>
		private void btnCjcCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

            // The 5018P title is used for every type that shows this button.
            string sTitle = "ADAM-5018P CJC calibration";
            float fValue ;
            // The calibration dialog opens only if the current CJC value could be read. That value
            // is passed to it as text.
            if (adamCtl.AnalogInput().GetCJCValue(m_iSlot, out fValue))
            {
                FormCJCCalibration_A5550 form = new FormCJCCalibration_A5550(ref adamCtl, m_iSlot, sTitle, fValue.ToString());
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                MessageBox.Show("Get CJC calibration value failed!", "Error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }
			
			timer1.Enabled = true; 
		}
        
		private void btnApplyConfigAll_Click(object sender, System.EventArgs e)
		{
            int i;
            bool bRtn = false;

			timer1.Enabled = false;
            
            // Turns the selected list index back into a range code, as in btnApplyConfig_Click.
            byte byRange = AnalogInput.GetRangeCode(m_Adam5000Type, cbxInputRange.SelectedIndex);
				
			// The prompt is shown modeless. The loop blocks the UI thread with Sleep, so each
			// Update call forces it to repaint.
			FormPrompt formPrompt = new FormPrompt();
			formPrompt.label1.Text = "Set InputRange.....";
			formPrompt.Show();
			// Starts the bar at 5 before the first channel is handled.
			formPrompt.IncreaseBar(5);
            formPrompt.Update();
            for (i = 0; i < m_iChTotal; i++)
            {
                // Channels whose cached range already matches are skipped and counted as success.
                // A stale cache from a failed read can therefore skip a needed write.
                if (byRange != m_byRange[i])
                {
                    bRtn = adamCtl.AnalogInput().SetInputRange(m_iSlot, i, byRange);
                }
                else
                {
                    bRtn = true;
                }
                // The 500 ms pause applies to every channel, written or skipped. Eight channels
                // take at least four seconds.
                System.Threading.Thread.Sleep(500);
                // The progress bar rises 10 per channel, so 8 channels reach 80 before the final
                // 100.
                formPrompt.IncreaseBar(10 + 10 * i);
                formPrompt.Update();

                if (bRtn == false)
                {
                    // Stops at the first failed write. Channels already written are not reverted.
                    break;
                }
            }
            // Both branches close the prompt. Only a full success first moves the bar to 100.
            if (bRtn == true)
            {
                formPrompt.IncreaseBar(100);
                formPrompt.Update();
                formPrompt.Close();
                formPrompt = null;
            }
            else
            {
                formPrompt.Close();
                formPrompt = null;
            }
            if (bRtn == true)
			{
				MessageBox.Show("Change all slot configuration done!", "Information");
                // The ranges are read back only after full success.
                for (i = 0; i < m_iChTotal; i++)
                {
                    RefreshConfiguration(i, false);
                }
            }
			else
			{
				MessageBox.Show("Change slot configuration failed!", "Error", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);				
			}

			timer1.Enabled = true;
		}

		/// <summary>
		/// Builds per-channel scale limits and units, then shows the trend log modally while this
		/// form's polling is paused.
		/// </summary>
		private void btnWaveScan_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			// Per-channel scale limits and units are taken from the cached ranges, so they reflect
			// the last successful range reads.
			float [] LowRange = new float [m_iChTotal];
			float [] HighRange = new float [m_iChTotal];
			string [] Units = new string [m_iChTotal];
			for(int intCh = 0 ; intCh < m_iChTotal ; intCh++ )
			{
                // Writes the low and high limits for the channel's cached range into the two
                // arrays at that channel's index.
                AnalogInput.GetRangeHighLow(m_Adam5000Type, m_byRange[intCh], out LowRange[intCh], out HighRange[intCh]);
				// The unit name follows the same cached range code.
				Units[intCh] = AnalogInput.GetUnitName(m_Adam5000Type, m_byRange[intCh]);
			}

			if(frmWaveScan != null) {
				// Drops any earlier instance before a new one is created.
				frmWaveScan=null;
			}
			// The title is the module type's enum name. The timer, enabled flags, limits and units
			// are all passed by ref.
			frmWaveScan = new Advantech.IOUserCtl.FormWaveScan(m_Adam5000Type.ToString(), ref timer1, ref m_bChEnabled, m_iChTotal, ref LowRange, ref HighRange, ref Units, m_iInterval);
			// ShowDialog blocks until the chart closes. It gets the shared timer and m_bChEnabled
			// by reference, and frmWaveScan is cleared again as soon as it returns.
			frmWaveScan.ShowDialog();
			frmWaveScan.Dispose();
			frmWaveScan = null;

			// Restores the form's own poll interval in case it was changed through the shared
			// timer.
			timer1.Interval = m_iInterval;
			
			timer1.Enabled = true; 
		}

		#endregion

		#region Windows Form Designer generated code
        
		/// <summary>
		/// Disposes the designer container, which owns timer1, then the form's own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
            {
				if (components != null)
                {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
        }
        
		/// <summary>
		/// Builds the layout and wires Load, FormClosing, the timer Tick, cbxChannel's selection
		/// change and the button clicks. The designer creates panel2, which holds the calibration
		/// buttons, with Enabled set to false, and the data-format controls disabled.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Adam5017H_17UH_18P_Panel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnApplyFormat = new System.Windows.Forms.Button();
            this.cbxDataformat = new System.Windows.Forms.ComboBox();
            this.labelDataFormat = new System.Windows.Forms.Label();
            this.btnApplyConfig = new System.Windows.Forms.Button();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnApplyConfigAll = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCjcCalib = new System.Windows.Forms.Button();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.btnWaveScan = new System.Windows.Forms.Button();
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbus = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValHex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.Adam5017H_17UH_18P_Panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControlChannel.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.tabPageModbus.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Adam5017H_17UH_18P_Panel
            // 
            this.Adam5017H_17UH_18P_Panel.Controls.Add(this.tableLayoutPanel1);
            this.Adam5017H_17UH_18P_Panel.Location = new System.Drawing.Point(2, 1);
            this.Adam5017H_17UH_18P_Panel.Name = "Adam5017H_17UH_18P_Panel";
            this.Adam5017H_17UH_18P_Panel.Size = new System.Drawing.Size(572, 455);
            this.Adam5017H_17UH_18P_Panel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControlChannel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(572, 455);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "ADAM-50XX (MODBUS)";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 360F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 33);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(566, 174);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.btnApplyFormat);
            this.panel1.Controls.Add(this.cbxDataformat);
            this.panel1.Controls.Add(this.labelDataFormat);
            this.panel1.Controls.Add(this.btnApplyConfig);
            this.panel1.Controls.Add(this.cbxChannel);
            this.panel1.Controls.Add(this.cbxInputRange);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnApplyConfigAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(354, 168);
            this.panel1.TabIndex = 1;
            // 
            // btnApplyFormat
            // 
            this.btnApplyFormat.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyFormat.Enabled = false;
            this.btnApplyFormat.Location = new System.Drawing.Point(256, 104);
            this.btnApplyFormat.Name = "btnApplyFormat";
            this.btnApplyFormat.Size = new System.Drawing.Size(88, 32);
            this.btnApplyFormat.TabIndex = 0;
            this.btnApplyFormat.Text = "Apply";
            this.btnApplyFormat.UseVisualStyleBackColor = false;
            // 
            // cbxDataformat
            // 
            this.cbxDataformat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataformat.Enabled = false;
            this.cbxDataformat.Location = new System.Drawing.Point(16, 112);
            this.cbxDataformat.Name = "cbxDataformat";
            this.cbxDataformat.Size = new System.Drawing.Size(232, 20);
            this.cbxDataformat.TabIndex = 1;
            // 
            // labelDataFormat
            // 
            this.labelDataFormat.Enabled = false;
            this.labelDataFormat.Location = new System.Drawing.Point(16, 80);
            this.labelDataFormat.Name = "labelDataFormat";
            this.labelDataFormat.Size = new System.Drawing.Size(112, 24);
            this.labelDataFormat.TabIndex = 2;
            this.labelDataFormat.Text = "Data format:";
            // 
            // btnApplyConfig
            // 
            this.btnApplyConfig.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyConfig.Location = new System.Drawing.Point(256, 40);
            this.btnApplyConfig.Name = "btnApplyConfig";
            this.btnApplyConfig.Size = new System.Drawing.Size(88, 32);
            this.btnApplyConfig.TabIndex = 3;
            this.btnApplyConfig.Text = "Apply";
            this.btnApplyConfig.UseVisualStyleBackColor = false;
            this.btnApplyConfig.Click += new System.EventHandler(this.btnApplyConfig_Click);
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(16, 48);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(56, 20);
            this.cbxChannel.TabIndex = 4;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(168, 20);
            this.cbxInputRange.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 24);
            this.label3.TabIndex = 6;
            this.label3.Text = "Channel:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(80, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 24);
            this.label2.TabIndex = 7;
            this.label2.Text = "Input range:";
            // 
            // btnApplyConfigAll
            // 
            this.btnApplyConfigAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyConfigAll.Location = new System.Drawing.Point(256, 72);
            this.btnApplyConfigAll.Name = "btnApplyConfigAll";
            this.btnApplyConfigAll.Size = new System.Drawing.Size(88, 32);
            this.btnApplyConfigAll.TabIndex = 8;
            this.btnApplyConfigAll.Text = "Apply all";
            this.btnApplyConfigAll.UseVisualStyleBackColor = false;
            this.btnApplyConfigAll.Click += new System.EventHandler(this.btnApplyConfigAll_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SkyBlue;
            this.panel2.Controls.Add(this.btnCjcCalib);
            this.panel2.Controls.Add(this.btnSpanCalib);
            this.panel2.Controls.Add(this.btnZeroCalib);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(379, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(184, 168);
            this.panel2.TabIndex = 3;
            // 
            // btnCjcCalib
            // 
            this.btnCjcCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnCjcCalib.Location = new System.Drawing.Point(16, 104);
            this.btnCjcCalib.Name = "btnCjcCalib";
            this.btnCjcCalib.Size = new System.Drawing.Size(160, 32);
            this.btnCjcCalib.TabIndex = 0;
            this.btnCjcCalib.Text = "CJC calibration";
            this.btnCjcCalib.UseVisualStyleBackColor = false;
            this.btnCjcCalib.Visible = false;
            this.btnCjcCalib.Click += new System.EventHandler(this.btnCjcCalib_Click);
            // 
            // btnSpanCalib
            // 
            this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnSpanCalib.Location = new System.Drawing.Point(16, 60);
            this.btnSpanCalib.Name = "btnSpanCalib";
            this.btnSpanCalib.Size = new System.Drawing.Size(160, 32);
            this.btnSpanCalib.TabIndex = 1;
            this.btnSpanCalib.Text = "Span calibration";
            this.btnSpanCalib.UseVisualStyleBackColor = false;
            this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
            // 
            // btnZeroCalib
            // 
            this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnZeroCalib.Location = new System.Drawing.Point(16, 16);
            this.btnZeroCalib.Name = "btnZeroCalib";
            this.btnZeroCalib.Size = new System.Drawing.Size(160, 32);
            this.btnZeroCalib.TabIndex = 2;
            this.btnZeroCalib.Text = "Zero calibration";
            this.btnZeroCalib.UseVisualStyleBackColor = false;
            this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageChannel);
            this.tabControlChannel.Controls.Add(this.tabPageModbus);
            this.tabControlChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlChannel.Location = new System.Drawing.Point(3, 213);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(566, 229);
            this.tabControlChannel.TabIndex = 3;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.btnWaveScan);
            this.tabPageChannel.Controls.Add(this.listViewChannel);
            this.tabPageChannel.Controls.Add(this.btnApplyCh);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(558, 203);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(432, 160);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(96, 32);
            this.btnWaveScan.TabIndex = 0;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // listViewChannel
            // 
            this.listViewChannel.CheckBoxes = true;
            this.listViewChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewChannel.Location = new System.Drawing.Point(8, 8);
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(416, 192);
            this.listViewChannel.TabIndex = 1;
            this.listViewChannel.UseCompatibleStateImageBehavior = false;
            this.listViewChannel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 102;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "IntputRange";
            this.columnHeader3.Width = 187;
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(432, 16);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(96, 32);
            this.btnApplyCh.TabIndex = 2;
            this.btnApplyCh.Text = "Apply";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.listViewModbus);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 22);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(544, 206);
            this.tabPageModbus.TabIndex = 1;
            this.tabPageModbus.Text = "Modbus";
            // 
            // listViewModbus
            // 
            this.listViewModbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLocation,
            this.columnHeaderType,
            this.columnHeaderValDec,
            this.columnHeaderValHex,
            this.columnHeaderDescription});
            this.listViewModbus.Location = new System.Drawing.Point(8, 8);
            this.listViewModbus.Name = "listViewModbus";
            this.listViewModbus.Size = new System.Drawing.Size(528, 176);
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
            this.columnHeaderValDec.Text = "Value[Dec]";
            this.columnHeaderValDec.Width = 90;
            // 
            // columnHeaderValHex
            // 
            this.columnHeaderValHex.Text = "Value[Hex]";
            this.columnHeaderValHex.Width = 90;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 200;
            // 
            // FormAdam5017H_17UH_18P_A5550
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 466);
            this.Controls.Add(this.Adam5017H_17UH_18P_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAdam5017H_17UH_18P_A5550";
            this.Text = "FormAdam5017H_17UH_18P_A5550";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormAdam5017H_17UH_18P_A5550_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdam5017H_17UH_18P_A5550_FormClosing);
            this.Adam5017H_17UH_18P_Panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}

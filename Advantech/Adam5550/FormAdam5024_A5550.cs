/*
 * Shows and drives one analog-output card in slot m_iSlot through adamCtl, with a channel list, a
 * range selector and a 0..4095 slider. Load reads each channel's range code into m_byRange, and
 * then a UI-thread timer reads all channel values on every tick and shows the selected one. The
 * channel-change and apply handlers turn the timer off while they work and back on at the end, so
 * no tick fires during their modal message boxes. The cached range sets value formats, slider
 * scaling and the limits for an output write, so it is refreshed before a channel is shown and
 * after its range is changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;

namespace Advantech.Adam5550
{
    /// <summary>
    /// Screen for one ADAM-5024 card in slot m_iSlot. m_byRange caches each channel's range code,
    /// and the value formats, slider scaling and range checks all read from that cache.
    /// </summary>
    public class FormAdam5024_A5550 : Form
    {
        //Advantech Adam Control
        private AdamControl adamCtl;
        /// <summary>
        /// Shared with the caller. Item 0 gets the title, item 1 the polling state and item 2 the
        /// accumulated failure notes.
        /// </summary>
        private StatusStrip m_statusBarMain;
        //-------------------------------------
        private Adam5000Type m_Adam5000Type;
        private int m_iSlot;
        /// <summary>
        /// Channel count from AnalogOutput.GetChannelTotal. It sizes m_byRange, the list rows and
        /// the channel combo.
        /// </summary>
        private int m_iChTotal;
        /// <summary>
        /// Timer interval in ms, applied in Load.
        /// </summary>
        private int m_iInterval;
        /// <summary>
        /// Consecutive failed polls. It is reset on any successful poll and on Load.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Successful polls since Load. Nothing in this form resets it after Load.
        /// </summary>
        private int m_iScanCount;
        /// <summary>
        /// Indexed by channel number. Entries are 0 until a range read for that channel succeeds.
        /// </summary>
        private byte[] m_byRange;

        /// <summary>
        /// Owns timer1, because the timer is created with this container, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A Windows Forms timer, so ticks run on the UI thread between other messages, including
        /// while a modal MessageBox is open.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTitle;
        private TabControl tabControlChannel;
        private TabPage tabPageChannel;
        private CheckBox cbRangeFollowCH0;
        private ListView listViewChannel;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Panel panel2;
        private Button btnSetAsStartup;
        private Button btnApplyOutput;
        private TextBox txtOutputValue;
        private Label label1;
        private Label lblHigh;
        private Label lblLow;
        /// <summary>
        /// Range 0..4095 as set in the designer (Minimum is left at its default of 0). Each output
        /// range is scaled onto this span.
        /// </summary>
        private TrackBar trackBar1;
        private Panel panel1;
        private Button btnTrim4mA;
        private Button btnTrim20mA;
        private Button btnApplyConfig;
        /// <summary>
        /// Item i is range index i for the card type, so its index maps to a code through
        /// AnalogOutput.GetRangeCode.
        /// </summary>
        private ComboBox cbxOutputRange;
        private Label label5;
        private ComboBox cbxChannel;
        private Label label4;
        private TextBox txtStartupValue;
        private Label label8;
        private TextBox txtCurrentValue;
        private Label label3;
        private ComboBox cbxSlewrate;
        private Label labelSlew;
        private TabPage tabPageModbus;
        private ListView listViewModbus;
        private Panel Adam5024_A5550_Panel;
        private ColumnHeader columnHeaderLocation;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderValDec;
        private ColumnHeader columnHeaderValHex;
        private ColumnHeader columnHeaderDescription;

        /// <summary>
        /// The status strip must have at least three items, because items 0, 1 and 2 are written.
        /// i_iInterval becomes the Windows Forms timer interval in ms, so it must be at least 1.
        /// </summary>
        public FormAdam5024_A5550(ref StatusStrip i_statusBarMain, ref AdamControl i_adamCtl, int i_iSlot, Adam5000Type i_Adam5000Type, int i_iInterval)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            adamCtl = i_adamCtl;
            m_statusBarMain = i_statusBarMain;
            m_iSlot = i_iSlot;
            m_Adam5000Type = i_Adam5000Type;
            m_iInterval = i_iInterval;

            // Replaces the placeholder title set in the designer.
            lblTitle.Text = "ADAM-5024";

            //------Add all available range into the range combobox---------
            int iTotal = AnalogOutput.GetRangeTotal(m_Adam5000Type);
            for (int i = 0; i < iTotal; i++)
            {
                // Items are added in range-index order, so a combo SelectedIndex i maps to
                // GetRangeCode(type, i), and GetRangeIndex maps back.
                cbxOutputRange.Items.Add(AnalogOutput.GetRangeName(m_Adam5000Type, AnalogOutput.GetRangeCode(m_Adam5000Type, i)));
            }

            // For example, the status text becomes "ADAM-5024:".
            m_statusBarMain.Items[0].Text = lblTitle.Text + ":";

            // The Modbus tab is taken off at runtime, and listViewModbus is never filled here.
            tabControlChannel.Controls.Remove(tabPageModbus);

            //------Add channel index into the channel combobox---------
            m_iChTotal = AnalogOutput.GetChannelTotal(m_Adam5000Type);
            // Item text is the channel number, so SelectedIndex equals the channel number.
            for (int i = 0; i < m_iChTotal; i++)
            {
                cbxChannel.Items.Add(i.ToString());
            }

            //------Arrange ListViewChannel-----------------------------
            m_byRange = new byte[m_iChTotal];
            // Row i is channel i. "*****" stays until the first successful read of all channels.
            for (int i = 0; i < m_iChTotal; i++)
            {
                // Column 0 is the channel number, column 1 the value and column 2 the range name,
                // matching the designer headers.
                listViewChannel.Items.Add(new ListViewItem(i.ToString()));
                listViewChannel.Items[i].SubItems.Add("*****");
                listViewChannel.Items[i].SubItems.Add("*****");
            }
        }

        /// <summary>
        /// Steps run in this order: cache the ranges, select channel 0, reset the counters, set the
        /// interval, refresh, then enable polling. The designer leaves timer1 disabled, so nothing
        /// polls before this.
        /// </summary>
        private void FormAdam5024_A5550_Load(object sender, EventArgs e)
        {
            // The later assignment of 0 fires cbxChannel_SelectedIndexChanged, which refreshes
            // channel 0 and enables timer1.
            cbxChannel.SelectedIndex = -1;
            //------Refresh configurations in advance so that the program
            //known how to read the current value
            RefreshConfiguration(3, true);
            // Channels 3, 2 and 1 are cached here, and channel 0 is cached by the selection
            // handler fired below. Because each call with refresh set rewrites the range combo and
            // trim buttons, the last call (channel 0) decides what they show.
            RefreshConfiguration(2, true);
            RefreshConfiguration(1, true);

            cbxChannel.SelectedIndex = 0;
            m_iFailCount = 0;
            m_iScanCount = 0;
            //-------Start polling------------
            timer1.Interval = m_iInterval;
            // These reads repeat what the selection handler just did.
            RefreshChannelValue(0);
            RefreshOutputValue(0);
            // Puts the cursor back to the normal arrow once the initial reads are done.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            timer1.Enabled = true;
        }

        private void FormAdam5024_A5550_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops polling so that no tick touches the card or controls once the form is closing.
            timer1.Enabled = false;
        }

        /// <summary>
        /// Reads one channel's range into the cache. With i_bRefresh set, it also updates the
        /// combo, the list row and the trim buttons. On failure the cache keeps its old code (0
        /// before any read), and a note is appended to status item 2, which this form never clears.
        /// </summary>
        private void RefreshConfiguration(int i_iChannel, bool i_bRefresh)
        {
            //------Get output range------------
            byte byRange;
            // The API reports success through its return value and gives the code through the out
            // parameter.
            if (adamCtl.AnalogOutput().GetOutputRange(m_iSlot, i_iChannel, out byRange))
            {
                m_byRange[i_iChannel] = byRange;

                if (i_bRefresh)
                {
                    // GetRangeIndex maps the code back to the combo's item order that the
                    // constructor built.
                    cbxOutputRange.SelectedIndex = AnalogOutput.GetRangeIndex(m_Adam5000Type, byRange);
                    //----Refresh output range on the screen
                    string strUnit = AnalogOutput.GetRangeName(m_Adam5000Type, byRange);
                    listViewChannel.Items[i_iChannel].SubItems[2].Text = strUnit;

                    // The trim buttons are enabled only when the range unit is mA.
                    if (AnalogOutput.GetUnitName(m_Adam5000Type, byRange) == "mA")
                    {
                        btnTrim4mA.Enabled = true;
                        btnTrim20mA.Enabled = true;
                    }
                    else
                    {
                        btnTrim4mA.Enabled = false;
                        btnTrim20mA.Enabled = false;
                    }
                }
            }
            else
            {
                // The note is appended, so repeated failures make the text longer, for example
                // "GetOutputRange() failed;GetOutputRange() failed;".
                m_statusBarMain.Items[2].Text += "GetOutputRange() failed;";
            }
        }

        /// <summary>
        /// Reads every channel and returns true only if all reads succeed. If any read fails,
        /// nothing on screen is updated. With zero channels it returns false. i_iChannel only picks
        /// which value fills txtCurrentValue.
        /// </summary>
        private bool RefreshChannelValue(int i_iChannel)
        {
            // Values are buffered first so that the list is written only once every read has
            // succeeded.
            float[] fs = new float[m_iChTotal];

            int i = 0;
            bool bResult = false;
            //-------Read each channel on the module----------
            for (i = 0; i < m_iChTotal; i++)
            {
                float f;
                // The loop breaks at the first failed read, and later channels are not read on
                // that pass.
                bResult = adamCtl.AnalogOutput().GetCurrentValue(m_iSlot, i, out f);
                if (!bResult)
                {
                    break;
                }
                fs[i] = f;
            }
            if (bResult)
            {
                for (i = 0; i < m_iChTotal; i++)
                {
                    // The format comes from the cached range code, so a stale cache formats with
                    // the old range's digits.
                    string strFormat = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i]);

                    // SubItems[1] is the Value column.
                    listViewChannel.Items[i].SubItems[1].Text = fs[i].ToString(strFormat);
                }

                string strChannelFormat = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i_iChannel]);

                // The text is the value in the range's format, then a space, then the unit name
                // from GetUnitName.
                txtCurrentValue.Text = fs[i_iChannel].ToString(strChannelFormat) + " " + AnalogOutput.GetUnitName(m_Adam5000Type, m_byRange[i_iChannel]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads one channel and places the slider on 0..Maximum (4095) for its range. Any code
        /// other than the two mA ranges is treated as 0-10 V.
        /// </summary>
        private void RefreshOutputValue(int i_iChannel)
        {
            int iSlot = m_iSlot;

            float fAnalogOut;

            if (adamCtl.AnalogOutput().GetCurrentValue(m_iSlot, i_iChannel, out fAnalogOut))
            {
                string strFormat = AnalogOutput.GetFloatFormat(m_Adam5000Type, m_byRange[i_iChannel]);
                // The byte is cast straight to the enum, so any code that is not one of the two mA
                // members falls to the voltage branch.
                Adam5024_OutputRange OutputRange = (Adam5024_OutputRange)m_byRange[i_iChannel];
                // A reading outside the range puts the slider value outside Minimum..Maximum,
                // which throws ArgumentOutOfRangeException. For example, 3.9 mA on 4-20 mA gives a
                // negative value. The catch reports this as a failed read and leaves
                // txtOutputValue unchanged.
                try
                {
                    if (OutputRange == Adam5024_OutputRange.ImA_0_20mA)
                    {
                        lblLow.Text = "0 mA";
                        lblHigh.Text = "20 mA";
                        // For example, 10 mA gives 10*4095/20 = 2047.5, which rounds half to even
                        // to 2048, and 20 mA gives 4095.
                        trackBar1.Value = Convert.ToInt32(fAnalogOut * trackBar1.Maximum / 20f);
                    }
                    else if (OutputRange == Adam5024_OutputRange.ImA_4_20mA)
                    {
                        lblLow.Text = "4 mA";
                        lblHigh.Text = "20 mA";
                        // For example, 12 mA gives (12-4)*4095/16 = 2047.5, and Convert.ToInt32
                        // rounds half to even, giving 2048.
                        trackBar1.Value = Convert.ToInt32((fAnalogOut - 4d) * trackBar1.Maximum / 16d);
                    }
                    else
                    {
                        lblLow.Text = "0 V";
                        lblHigh.Text = "10 V";
                        // For example, 2.5 V gives 2.5*4095/10 = 1023.75, which rounds to 1024.
                        trackBar1.Value = Convert.ToInt32(fAnalogOut * trackBar1.Maximum / 10f);
                    }

                    // This is written after the slider, because setting trackBar1.Value raises
                    // ValueChanged, which writes a slider-quantized "0.000" text. This line
                    // replaces it with the value actually read.
                    txtOutputValue.Text = fAnalogOut.ToString(strFormat);
                }
                catch
                {
                    // Out-of-range slider values are reported with the same text as a failed read.
                    m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
            }
        }

        /// <summary>
        /// This also fires from Load and from follow mode, whenever SelectedIndex changes.
        /// </summary>
        private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            //-----------Stop timer first-------------
            timer1.Enabled = false;
            //----------------------------------------
            int iChannel = cbxChannel.SelectedIndex;

            // The range is refreshed first, because the value formats and slider scaling below
            // read this channel's entry in m_byRange.
            RefreshConfiguration(iChannel, true);

            RefreshChannelValue(iChannel);

            RefreshOutputValue(iChannel);
            //-----------Enable timer again-------------
            timer1.Enabled = true;
        }

        /// <summary>
        /// This is the inverse of the scaling in RefreshOutputValue. It only fills the text box;
        /// nothing is sent until Apply output. Code that sets trackBar1.Value also lands here.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, System.EventArgs e)
        {
            //------------Stop timer first-------------
            timer1.Enabled = false;
            //-----------------------------------------
            int iChannel = cbxChannel.SelectedIndex;

            // The slider's integer position becomes a float so that the scaling below keeps its
            // fraction.
            float fAnalogOut = Convert.ToSingle(trackBar1.Value);
            Adam5024_OutputRange OutputRange = (Adam5024_OutputRange)m_byRange[iChannel];
            if (OutputRange == Adam5024_OutputRange.ImA_0_20mA)
            {
                // For example, 4095 gives 20.000 and 2048 gives about 10.002.
                fAnalogOut = fAnalogOut * 20f / trackBar1.Maximum;
            }
            else if (OutputRange == Adam5024_OutputRange.ImA_4_20mA)
            {
                // For example, slider 2048 gives 4 + 2048*16/4095 ≈ 12.002 mA.
                fAnalogOut = 4 + (fAnalogOut * 16f / trackBar1.Maximum);
            }
            else
            {
                // For example, 1024 gives about 2.501 V.
                fAnalogOut = fAnalogOut * 10f / trackBar1.Maximum;
            }

            // Always three decimals here, whatever format the range uses elsewhere.
            txtOutputValue.Text = fAnalogOut.ToString("0.000");
            //-----------Enable timer again-------------
            timer1.Enabled = true;
        }

        /// <summary>
        /// Each tick refreshes the channel list and current value only; the slider is not re-read.
        /// The status item 1 text is rebuilt every tick.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Colours are reset each tick because the suspended state below sets red and white.
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
            int iChannel = cbxChannel.SelectedIndex;

            bool bResult = RefreshChannelValue(iChannel);
            if (bResult)
            {
                // Only a full read of all channels counts as a successful scan.
                m_iScanCount++;
                // A success resets the count, so only consecutive failures count toward
                // suspension.
                m_iFailCount = 0;
                m_statusBarMain.Items[1].BackColor = Color.Lime;
                m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
            }
            else
            {
                // With the 5-failure limit below, failures 1 to 5 show yellow and the sixth
                // suspends polling.
                m_iFailCount++;
                m_statusBarMain.Items[1].BackColor = Color.Yellow;
                m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
            }
            // The sixth consecutive failure suspends polling. Any handler that re-enables timer1,
            // such as changing the channel or applying, resumes it.
            if (m_iFailCount > 5)
            {
                // The timer is stopped before the modal box, so ticks can't keep stacking error
                // boxes while it is open.
                timer1.Enabled = false;

                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";

                // The box is modal. The timer was stopped just before it, so ticks don't pile up
                // while it is open.
                MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            // m_iScanCount only grows on success. While it sits at a multiple of 50, including 0
            // before the first success, every tick collects.
            if (m_iScanCount % 50 == 0)
            {
                // This forces a full garbage collection on the UI thread.
                GC.Collect();
            }
        }

        /// <summary>
        /// In "All follow CH0" mode, the chosen range is written to every channel. Channels whose
        /// cached code already matches are skipped and count as success. The first failed write
        /// stops the loop, so earlier channels keep the new range.
        /// </summary>
        private void btnApplyConfig_Click(object sender, System.EventArgs e)
        {
            int iCh;
            byte byRange;
            // Starts false, so with zero channels the follow-mode loop never runs and the failure
            // box is shown.
            bool bResult = false;
            //-----------Stop timer first-------------
            timer1.Enabled = false;
            //----------------------------------------
            if (cbRangeFollowCH0.Checked)
            {
                // The combo's current index is mapped back to a range code, and every channel gets
                // that same code.
                byRange = AnalogOutput.GetRangeCode(m_Adam5000Type, cbxOutputRange.SelectedIndex);

                // The progress prompt is shown without being modal, and this handler keeps the UI
                // thread until the loop ends.
                FormPrompt pormpt = new FormPrompt();
                pormpt.label1.Text = "Set OutputRange.....";
                pormpt.Show();
                pormpt.IncreaseBar(5);
                pormpt.Update();

                for (iCh = 0; iCh < m_iChTotal; iCh++)
                {
                    // A write is skipped when the cached code already matches, so the card is only
                    // written for channels whose cache differs.
                    if (byRange != m_byRange[iCh])
                    {
                        bResult = adamCtl.AnalogOutput().SetOutputRange(m_iSlot, iCh, byRange);
                    }
                    else
                    {
                        bResult = true;
                    }
                    // With four channels, the bar is called with 5, then 10, 30, 50, 70, then 100
                    // on success.
                    pormpt.IncreaseBar(10 + (20 * iCh));
                    // Update is called after each step, because the loop runs on the UI thread
                    // without returning to the message loop.
                    pormpt.Update();

                    if (!bResult)
                    {
                        break;
                    }
                }
                // Both branches close the prompt. Only success sets the bar to 100 first.
                if (bResult)
                {
                    pormpt.IncreaseBar(100);
                    pormpt.Update();
                    pormpt.Close();
                    pormpt = null;
                }
                else
                {
                    pormpt.Close();
                    pormpt = null;
                }

                if (bResult)
                {
                    MessageBox.Show("Change all output range done!", "Information");

                    // Each pass refreshes one channel's cache entry and list row. The shared
                    // combo, current-value box and slider are rewritten on each pass, so they end
                    // showing the last channel.
                    for (iCh = 0; iCh < m_iChTotal; iCh++)
                    {
                        RefreshConfiguration(iCh, true);

                        RefreshChannelValue(iCh);

                        RefreshOutputValue(iCh);
                    }
                }
                else
                {
                    MessageBox.Show("Change output range failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK,
                       System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // Without follow mode, only the channel selected in the channel combo is changed.
                iCh = cbxChannel.SelectedIndex;

                byRange = AnalogOutput.GetRangeCode(m_Adam5000Type, cbxOutputRange.SelectedIndex);

                if (byRange != m_byRange[iCh])
                {
                    bResult = adamCtl.AnalogOutput().SetOutputRange(m_iSlot, iCh, byRange);
                }
                else
                {
                    bResult = true;
                }
                if (bResult)
                {
                    MessageBox.Show("Change output range done!", "Information");

                    // The range is re-read from the card after the write, so the cache holds what
                    // the card reports rather than what was sent.
                    RefreshConfiguration(iCh, true);

                    RefreshChannelValue(iCh);

                    RefreshOutputValue(iCh);
                }
                else
                {
                    MessageBox.Show("Change output range failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK,
                       System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            //-----------Enable timer again-------------
            timer1.Enabled = true;
        }

        /// <summary>
        /// The text is parsed with the current culture. Text that can't be parsed writes nothing. Values
        /// are clamped to the range's limits before the write.
        /// </summary>
        private void btnApplyOutput_Click(object sender, System.EventArgs e)
        {
            //-----------Stop timer first-------------
            timer1.Enabled = false;
            //----------------------------------------

            int iChannel = cbxChannel.SelectedIndex;

            float fSetValue;
            // KeyPress accepts both '.' and ','. Which one parses as a decimal point depends on
            // the current culture.
            if (!float.TryParse(txtOutputValue.Text, out fSetValue))
            {
                MessageBox.Show("Output value is not a valid number.", "Information");
                // The common re-enable at the end is skipped by this return, so it is done here.
                timer1.Enabled = true;
                return;
            }

            //range checking:
            float fMax, fMin;

            // The limits come from the cached range, the same source the slider scaling uses.
            Adam5024_OutputRange outputRange = (Adam5024_OutputRange)m_byRange[cbxChannel.SelectedIndex];

            if (outputRange == Adam5024_OutputRange.ImA_0_20mA)
            {
                // These limits match the slider scaling in RefreshOutputValue and
                // trackBar1_ValueChanged.
                fMax = 20;
                fMin = 0;
            }
            else if (outputRange == Adam5024_OutputRange.ImA_4_20mA)
            {
                fMax = 20;
                fMin = 4;
            }
            else
            {
                fMax = 10;
                fMin = 0;
            }

            if (fSetValue > fMax)
            {
                MessageBox.Show("Output value must be between " + fMin.ToString() + " and " + fMax.ToString() + ".", "Information");
                // Setting trackBar1.Value raises ValueChanged, which rewrites txtOutputValue in
                // "0.000" form.
                txtOutputValue.Text = fMax.ToString();
                // The clamped value is what gets written. For example, 25 on 0-20 mA writes 20,
                // and the slider goes to 4095 and shows "20.000".
                fSetValue = fMax;
                trackBar1.Value = trackBar1.Maximum;
            }
            else if (fSetValue < fMin)
            {
                MessageBox.Show("Output value must be between " + fMin.ToString() + " and " + fMax.ToString() + ".", "Information");
                txtOutputValue.Text = fMin.ToString();
                fSetValue = fMin;
                // Because '-' can't be typed, only 4-20 mA can normally go below its limit. For
                // example, 2 becomes 4, the slider goes to 0 and the box shows "4.000".
                trackBar1.Value = trackBar1.Minimum;
            }

            //write output value
            if (adamCtl.AnalogOutput().SetCurrentValue(m_iSlot, iChannel, fSetValue))
            {
                // This waits 500 ms on the UI thread before reading the values back, so the form
                // does not respond during that time.
                System.Threading.Thread.Sleep(500);
                // Only the list and current value are refreshed here; the slider keeps the
                // position set by the user or by the clamp.
                RefreshChannelValue(iChannel);
            }
            else
            {
                MessageBox.Show("Change current value failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            //-----------Enable timer again-------------
            timer1.Enabled = true;
        }

        private void btnTrim4mA_Click(object sender, System.EventArgs e)
        {
        }

        private void btnTrim20mA_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Follow mode forces channel 0, which fires the selection handler if the index changes,
        /// and locks the channel combo.
        /// </summary>
        private void cbRangeFollowCH0_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (cbRangeFollowCH0.Checked)
            {
                // Setting 0 when channel 0 is already selected does not raise
                // SelectedIndexChanged, so no refresh happens in that case.
                cbxChannel.SelectedIndex = 0;
                cbxChannel.Enabled = false;
            }
            else
            {
                cbxChannel.Enabled = true;
            }
        }

        /// <summary>
        /// Only digits, '.', ',' and backspace (8) are accepted. '-' is refused, so a negative
        /// value can't be typed.
        /// </summary>
        private void txtOutputValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only the ASCII digits '0' to '9' pass this check.
            if ((e.KeyChar.CompareTo('0') >= 0) && (e.KeyChar.CompareTo('9') <= 0))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar.CompareTo('.') == 0) || (e.KeyChar.CompareTo(',') == 0))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                // Handled = true drops the key. Pasted text does not go through KeyPress, which is
                // why btnApplyOutput_Click still checks the parse.
                e.Handled = true;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposing components also disposes timer1, which was created inside it.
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
        /// Builds the layout, sets the slider span to 0..4095, and wires Load, FormClosing, the
        /// timer tick, the selection, KeyPress, ValueChanged and the button handlers to the methods
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Adam5024_A5550_Panel = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSetAsStartup = new System.Windows.Forms.Button();
            this.btnApplyOutput = new System.Windows.Forms.Button();
            this.txtOutputValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTrim4mA = new System.Windows.Forms.Button();
            this.btnTrim20mA = new System.Windows.Forms.Button();
            this.btnApplyConfig = new System.Windows.Forms.Button();
            this.cbxOutputRange = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStartupValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCurrentValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxSlewrate = new System.Windows.Forms.ComboBox();
            this.labelSlew = new System.Windows.Forms.Label();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbus = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new ColumnHeader();
            this.columnHeaderType = new ColumnHeader();
            this.columnHeaderValDec = new ColumnHeader();
            this.columnHeaderValHex = new ColumnHeader();
            this.columnHeaderDescription = new ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.Adam5024_A5550_Panel.SuspendLayout();
            this.tabControlChannel.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPageModbus.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControlChannel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 390F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(574, 433);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Adam5024_A5550_Panel
            // 
            this.Adam5024_A5550_Panel.Controls.Add(this.tableLayoutPanel1);
            this.Adam5024_A5550_Panel.Location = new System.Drawing.Point(1, 1);
            this.Adam5024_A5550_Panel.Name = "Adam5024_A5550_Panel";
            this.Adam5024_A5550_Panel.Size = new System.Drawing.Size(574, 433);
            this.Adam5024_A5550_Panel.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "ADAM-50XX (MODBUS)";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageChannel);
            this.tabControlChannel.Controls.Add(this.tabPageModbus);
            this.tabControlChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlChannel.Location = new System.Drawing.Point(3, 38);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(568, 384);
            this.tabControlChannel.TabIndex = 2;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.cbRangeFollowCH0);
            this.tabPageChannel.Controls.Add(this.listViewChannel);
            this.tabPageChannel.Controls.Add(this.panel2);
            this.tabPageChannel.Controls.Add(this.panel1);
            this.tabPageChannel.Controls.Add(this.btnApplyConfig);
            this.tabPageChannel.Controls.Add(this.cbxOutputRange);
            this.tabPageChannel.Controls.Add(this.label5);
            this.tabPageChannel.Controls.Add(this.cbxChannel);
            this.tabPageChannel.Controls.Add(this.label4);
            this.tabPageChannel.Controls.Add(this.txtStartupValue);
            this.tabPageChannel.Controls.Add(this.label8);
            this.tabPageChannel.Controls.Add(this.txtCurrentValue);
            this.tabPageChannel.Controls.Add(this.label3);
            this.tabPageChannel.Controls.Add(this.cbxSlewrate);
            this.tabPageChannel.Controls.Add(this.labelSlew);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(560, 358);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // cbRangeFollowCH0
            // 
            this.cbRangeFollowCH0.Location = new System.Drawing.Point(304, 24);
            this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
            this.cbRangeFollowCH0.Size = new System.Drawing.Size(104, 24);
            this.cbRangeFollowCH0.TabIndex = 0;
            this.cbRangeFollowCH0.Text = "All follow CH0";
            this.cbRangeFollowCH0.CheckStateChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckStateChanged);
            // 
            // listViewChannel
            // 
            this.listViewChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewChannel.Location = new System.Drawing.Point(8, 176);
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(368, 176);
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
            this.columnHeader3.Text = "OutputRange";
            this.columnHeader3.Width = 187;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SkyBlue;
            this.panel2.Controls.Add(this.btnSetAsStartup);
            this.panel2.Controls.Add(this.btnApplyOutput);
            this.panel2.Controls.Add(this.txtOutputValue);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblHigh);
            this.panel2.Controls.Add(this.lblLow);
            this.panel2.Controls.Add(this.trackBar1);
            this.panel2.Location = new System.Drawing.Point(248, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(288, 112);
            this.panel2.TabIndex = 2;
            // 
            // btnSetAsStartup
            // 
            this.btnSetAsStartup.Enabled = false;
            this.btnSetAsStartup.Location = new System.Drawing.Point(192, 112);
            this.btnSetAsStartup.Name = "btnSetAsStartup";
            this.btnSetAsStartup.Size = new System.Drawing.Size(96, 32);
            this.btnSetAsStartup.TabIndex = 0;
            this.btnSetAsStartup.Text = "Set as startup";
            this.btnSetAsStartup.Visible = false;
            // 
            // btnApplyOutput
            // 
            this.btnApplyOutput.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyOutput.Location = new System.Drawing.Point(176, 72);
            this.btnApplyOutput.Name = "btnApplyOutput";
            this.btnApplyOutput.Size = new System.Drawing.Size(96, 32);
            this.btnApplyOutput.TabIndex = 1;
            this.btnApplyOutput.Text = "Apply output";
            this.btnApplyOutput.UseVisualStyleBackColor = false;
            this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
            // 
            // txtOutputValue
            // 
            this.txtOutputValue.Location = new System.Drawing.Point(80, 80);
            this.txtOutputValue.Name = "txtOutputValue";
            this.txtOutputValue.Size = new System.Drawing.Size(88, 22);
            this.txtOutputValue.TabIndex = 2;
            this.txtOutputValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputValue_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Value:";
            // 
            // lblHigh
            // 
            this.lblHigh.Location = new System.Drawing.Point(224, 48);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(64, 24);
            this.lblHigh.TabIndex = 4;
            this.lblHigh.Text = "high";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblLow
            // 
            this.lblLow.Location = new System.Drawing.Point(8, 48);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(56, 24);
            this.lblLow.TabIndex = 5;
            this.lblLow.Text = "low";
            this.lblLow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 16;
            this.trackBar1.Location = new System.Drawing.Point(8, 16);
            this.trackBar1.Maximum = 4095;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(264, 45);
            this.trackBar1.TabIndex = 6;
            this.trackBar1.TickFrequency = 256;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.btnTrim4mA);
            this.panel1.Controls.Add(this.btnTrim20mA);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(384, 176);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(152, 176);
            this.panel1.TabIndex = 3;
            // 
            // btnTrim4mA
            // 
            this.btnTrim4mA.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrim4mA.Location = new System.Drawing.Point(16, 16);
            this.btnTrim4mA.Name = "btnTrim4mA";
            this.btnTrim4mA.Size = new System.Drawing.Size(112, 32);
            this.btnTrim4mA.TabIndex = 0;
            this.btnTrim4mA.Text = "Trim for 4 mA";
            this.btnTrim4mA.UseVisualStyleBackColor = false;
            this.btnTrim4mA.Click += new System.EventHandler(this.btnTrim4mA_Click);
            // 
            // btnTrim20mA
            // 
            this.btnTrim20mA.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrim20mA.Location = new System.Drawing.Point(16, 56);
            this.btnTrim20mA.Name = "btnTrim20mA";
            this.btnTrim20mA.Size = new System.Drawing.Size(112, 32);
            this.btnTrim20mA.TabIndex = 1;
            this.btnTrim20mA.Text = "Trim for 20 mA";
            this.btnTrim20mA.UseVisualStyleBackColor = false;
            this.btnTrim20mA.Click += new System.EventHandler(this.btnTrim20mA_Click);
            // 
            // btnApplyConfig
            // 
            this.btnApplyConfig.Location = new System.Drawing.Point(416, 16);
            this.btnApplyConfig.Name = "btnApplyConfig";
            this.btnApplyConfig.Size = new System.Drawing.Size(112, 32);
            this.btnApplyConfig.TabIndex = 4;
            this.btnApplyConfig.Text = "Apply";
            this.btnApplyConfig.Click += new System.EventHandler(this.btnApplyConfig_Click);
            // 
            // cbxOutputRange
            // 
            this.cbxOutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOutputRange.Location = new System.Drawing.Point(128, 48);
            this.cbxOutputRange.Name = "cbxOutputRange";
            this.cbxOutputRange.Size = new System.Drawing.Size(112, 20);
            this.cbxOutputRange.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 24);
            this.label5.TabIndex = 6;
            this.label5.Text = "Output range:";
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(128, 16);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(112, 20);
            this.cbxChannel.TabIndex = 7;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 24);
            this.label4.TabIndex = 8;
            this.label4.Text = "Channel index:";
            // 
            // txtStartupValue
            // 
            this.txtStartupValue.Enabled = false;
            this.txtStartupValue.Location = new System.Drawing.Point(128, 112);
            this.txtStartupValue.Name = "txtStartupValue";
            this.txtStartupValue.ReadOnly = true;
            this.txtStartupValue.Size = new System.Drawing.Size(112, 22);
            this.txtStartupValue.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Enabled = false;
            this.label8.Location = new System.Drawing.Point(16, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 24);
            this.label8.TabIndex = 10;
            this.label8.Text = "Startup value:";
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(128, 80);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.ReadOnly = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(112, 22);
            this.txtCurrentValue.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 24);
            this.label3.TabIndex = 12;
            this.label3.Text = "Current value:";
            // 
            // cbxSlewrate
            // 
            this.cbxSlewrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSlewrate.Enabled = false;
            this.cbxSlewrate.Location = new System.Drawing.Point(128, 144);
            this.cbxSlewrate.Name = "cbxSlewrate";
            this.cbxSlewrate.Size = new System.Drawing.Size(112, 20);
            this.cbxSlewrate.TabIndex = 13;
            // 
            // labelSlew
            // 
            this.labelSlew.Enabled = false;
            this.labelSlew.Location = new System.Drawing.Point(16, 144);
            this.labelSlew.Name = "labelSlew";
            this.labelSlew.Size = new System.Drawing.Size(104, 24);
            this.labelSlew.TabIndex = 14;
            this.labelSlew.Text = "Slew rate:";
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.listViewModbus);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 22);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(560, 358);
            this.tabPageModbus.TabIndex = 1;
            this.tabPageModbus.Text = "Modbus";
            // 
            // listViewModbus
            // 
            this.listViewModbus.Columns.AddRange(new ColumnHeader[] {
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

            this.columnHeaderLocation.Text = "Location";
            this.columnHeaderLocation.Width = 80;

            this.columnHeaderType.Text = "Type";

            this.columnHeaderValDec.Text = "Value[Dec]";
            this.columnHeaderValDec.Width = 90;

            this.columnHeaderValHex.Text = "Value[Hex]";
            this.columnHeaderValHex.Width = 90;

            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 200;

            // 
            // FormAdam5024_A5550
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 439);
            this.Controls.Add(this.Adam5024_A5550_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAdam5024_A5550";
            this.Text = "FormAdam5024_A5550";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormAdam5024_A5550_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdam5024_A5550_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.Adam5024_A5550_Panel.ResumeLayout(false);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageChannel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

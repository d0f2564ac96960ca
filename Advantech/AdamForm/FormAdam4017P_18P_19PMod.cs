/*
 * Builds a Modbus panel for several ADAM analog-input module types that polls one device address
 * through the shared AdamCom link. The constructor sizes the channel, range and register lists
 * from the module type and its firmware check. Load reads the module settings. Polling starts only
 * when the "Data area" tab is selected, which enables timer1. Each tick fills either the channel
 * list or the raw Modbus register list, counts successes and failures, and stops after repeated
 * failures. Handlers that write ranges or the channel-enable mask stop the timer first and restart
 * it when they finish.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    public partial class FormAdam4017P_18P_19PMod : System.Windows.Forms.Form
    {
        /// <summary>
        /// The cursor set here stays a wait cursor until the Load handler restores it, so the
        /// firmware queries below run with a busy cursor showing.
        /// </summary>
        public FormAdam4017P_18P_19PMod(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iBaud, int i_iInterval)
        {
            Cursor.Current = Cursors.WaitCursor;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_ComTree = tree;
            m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;
            m_iAddr = i_iAddr;
            m_Adam4000Type = i_Adam4000Type;
            m_iBaud = i_iBaud;
            m_iInterval = i_iInterval;

            // These fields are display-only. The protocol text is fixed to Modbus ASCII and is
            // never read from the device.
            txtBaudrate.Text = i_iBaud.ToString() + " bps";
            txtProtocol.Text = Adam_Protocol.Modbus_ASCII.ToString();
            // Sets the title and the first status-bar item per module type. A type not listed here
            // keeps the designer title "ADAM-40XX".
            if (m_Adam4000Type == Adam4000Type.ADAM_4017P)
            {
                lblTitle.Text = "ADAM-4017P (MODBUS)";
				m_statusBarMain.Items[0].Text = "ADAM-4017P:";
            }
            else if (m_Adam4000Type == Adam4000Type.ADAM_4018P)
            {
                lblTitle.Text = "ADAM-4018P (MODBUS)";
                m_statusBarMain.Items[0].Text = "ADAM-4018P:";
            }
            else if (m_Adam4000Type == Adam4000Type.ADAM_4019P)
            {
                lblTitle.Text = "ADAM-4019P (MODBUS)";
                m_statusBarMain.Items[0].Text = "ADAM-4019P:";
            }
            else if (m_Adam4000Type == Adam4000Type.ADAM_4117)
            {
                lblTitle.Text = "ADAM-4117 (MODBUS)";
				m_statusBarMain.Items[0].Text = "ADAM-4117:";
            }
            else if (m_Adam4000Type == Adam4000Type.ADAM_4118)
            {
                lblTitle.Text = "ADAM-4118 (MODBUS)";
				m_statusBarMain.Items[0].Text = "ADAM-4118:";
            }

            // The channel count sizes every per-channel array and list on this form. The same
            // count is used as the register count in each bulk read.
            m_iChTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);
            for (int i = 0; i < m_iChTotal; i++)
            {
                cbxChannel.Items.Add(i.ToString());
            }
            int iRangeTotal;
            // The size of the range table depends on firmware support as reported by
            // UtClass.ModbusChkFwSup, where a return of 1 means supported. For example, an
            // ADAM-4118 that returns 1 for 4.1 uses GetRangeTotalEx2. If it returns 1 only for
            // 4.0, it uses GetRangeTotalEx. Otherwise it uses GetRangeTotal. The other types use
            // the base table only.
            if (m_Adam4000Type == Adam4000Type.ADAM_4017P || m_Adam4000Type == Adam4000Type.ADAM_4019P)
            {
                if (UtClass.ModbusChkFwSup(ref adamCom, m_iAddr, 4.0F) == 1)
                {
                    iRangeTotal = AnalogInput.GetRangeTotalEx(m_Adam4000Type);
                }
                else
                {
                    iRangeTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
                }
            }
            else if (m_Adam4000Type == Adam4000Type.ADAM_4118)
            {
                if (UtClass.ModbusChkFwSup(ref adamCom, m_iAddr, 4.1F) == 1)
                {
                    iRangeTotal = AnalogInput.GetRangeTotalEx2(m_Adam4000Type);
                }
                else if (UtClass.ModbusChkFwSup(ref adamCom, m_iAddr, 4.0F) == 1)
                {
                    iRangeTotal = AnalogInput.GetRangeTotalEx(m_Adam4000Type);
                }
                else
                {
                    iRangeTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
                }
            }
            else
            {
                iRangeTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
            }

            // The combo box index equals the range table index. btnApplyRange_Click and
            // RefreshChannelRange depend on this when they convert between the index and the
            // device range code.
            for (int i = 0; i < iRangeTotal; i++)
            {
                cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type, AnalogInput.GetRangeCode(m_Adam4000Type, i)));
            }

            // The address is pre-incremented, so channel i shows as 40001 + i. For example, with 8
            // channels the rows run from 40001 to 40008. This matches input register 1 + i, which
            // RefreshModbusValue reads. The placeholder sub-items fill the Dec, Hex and
            // Description columns.
            int iAddr = 40000;
            for (int i = 0; i < m_iChTotal; i++)
            {
                iAddr++;
                listViewModbus.Items.Add(new ListViewItem(iAddr.ToString()));
                listViewModbus.Items[i].SubItems.Add("Word");
                listViewModbus.Items[i].SubItems.Add("*****");
                listViewModbus.Items[i].SubItems.Add("****");
                listViewModbus.Items[i].SubItems.Add("----");
            }

            // Initialize m_byRange
            m_byRange = new byte[m_iChTotal];

            // Initialize m_bEnable
            m_bEnable = new bool[m_iChTotal];
            // Add ListView items
            for (int i = 0; i < m_iChTotal; i++)
            {
                // Each row gets two placeholder sub-items, so that SubItems[1] (value) and
                // SubItems[2] (range) exist before any refresh writes to them.
                listViewChannel.Items.Add(new ListViewItem(i.ToString()));
                listViewChannel.Items[i].SubItems.Add("*****");
                listViewChannel.Items[i].SubItems.Add("*****");
            }
        }
        /// <summary>
        /// Only the module configuration is read here. timer1 gets its interval but is not enabled,
        /// because polling starts from tabControlChannel_SelectedIndexChanged.
        /// </summary>
        private void FormAdam4017P_18P_19PMod_Load(object sender, EventArgs e)
        {
            RefreshConfiguration();
            m_iFailCount = 0;
            m_iScanCount = 0;
            timer1.Interval = m_iInterval;
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Stops polling so that no tick touches the device or the controls after the form starts
        /// closing.
        /// </summary>
        private void FormAdam4017P_18P_19PMod_Closing(object sender, CancelEventArgs e)
        {
            timer1.Enabled = false;
        }
        /// <summary>
        /// Reads four input registers from address 211 as raw bytes. Bytes 4 and 5 form the first
        /// version string. When byte 6 is nonzero, bytes 6 and 7 are appended straight after it,
        /// with no separator. On failure the address fields are left unchanged.
        /// </summary>
        private void RefreshConfiguration()
        {
            byte[] iTemp;

            if (adamCom.Modbus(m_iAddr).ReadInputRegs(211, 4, out iTemp))
            {
                txtAddrHex.Text = m_iAddr.ToString("X02");
                txtAddrDec.Text = m_iAddr.ToString();
                txtVersion.Text = iTemp[4].ToString("X") + "." + iTemp[5].ToString("X02");

                if (iTemp[6] != 0x0000)
                {
                    txtVersion.Text += iTemp[6].ToString("X") + "." + iTemp[7].ToString("X02");
                }
            }
            else
            {
                // Failures are appended to status item 2 instead of replacing it.
                // tabControlChannel_SelectedIndexChanged clears it when the tab changes.
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
            }
        }
        /// <summary>
        /// Reads the range code for one channel from input register 201 + channel. It caches the
        /// code in m_byRange, shows the range name in the channel list, and moves cbxInputRange to
        /// that range's table index. cbxInputRange has no change handler, so this assignment
        /// triggers nothing further.
        /// </summary>
        private void RefreshChannelRange(int i_iChannel)
        {
            int[] iTemp;
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(201 + i_iChannel, 1, out iTemp))
            {
                m_byRange[i_iChannel] = Convert.ToByte(iTemp[0]);
                string sRangeName = AnalogInput.GetRangeName(m_Adam4000Type, m_byRange[i_iChannel]);
                listViewChannel.Items[i_iChannel].SubItems[2].Text = sRangeName;
                cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam4000Type, m_byRange[i_iChannel]);
            }
            else
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
            }
        }
        /// <summary>
        /// Bulk version of RefreshChannelRange for all channels in a single read from register 201.
        /// It does not touch cbxInputRange.
        /// </summary>
        private void RefreshAllRange()
        {
            int[] iTemp;
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(201, m_iChTotal, out iTemp))
            {
                for (int i = 0; i < m_iChTotal; i++)
                {
                    m_byRange[i] = Convert.ToByte(iTemp[i]);
                    string sRangeName = AnalogInput.GetRangeName(m_Adam4000Type, m_byRange[i]);
                    listViewChannel.Items[i].SubItems[2].Text = sRangeName;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
            }
        }
        /// <summary>
        /// Reads raw values from input registers starting at 1. It returns true only when the list
        /// was updated. For ADAM-4017P it formats the values directly, with the status flag false.
        /// The other listed types also read coils from 201, one per channel, and a set coil shows
        /// as over/under range. A type outside both branches returns false even after a successful
        /// register read.
        /// </summary>
        private bool RefreshAIValues()
        {
            int[] iValue;
            int i;
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(1, m_iChTotal, out iValue))
            {
                // When the trend dialog is open, it receives scaled values for every channel,
                // including disabled ones. Each value is scaled with the cached range code of its
                // channel.
                if (frmWaveScan != null)
                {
                    double[] dValue = new double[iValue.Length];
                    for (i = 0; i < iValue.Length; i++)
                    {
                        dValue[i] = AnalogInput.GetScaledValue(m_Adam4000Type, m_byRange[i], iValue[i]);
                    }
                    frmWaveScan.RefreshWaveScanGraph(dValue);
                }

                if (m_Adam4000Type == Adam4000Type.ADAM_4017P)
                {
                    string sCh = "";
                    for (i = 0; i < m_iChTotal; i++)
                    {
                        if (m_bEnable[i])
                        {
                            RefreshValue(i, out sCh, false, iValue[i]);
                            listViewChannel.Items[i].SubItems[1].Text = sCh;
                        }
                        else
                        {
                            listViewChannel.Items[i].SubItems[1].Text = "*****";
                        }
                    }
                    return true;
                }
                else if (m_Adam4000Type == Adam4000Type.ADAM_4018P ||
                    m_Adam4000Type == Adam4000Type.ADAM_4019P || m_Adam4000Type == Adam4000Type.ADAM_4118 || m_Adam4000Type == Adam4000Type.ADAM_4117)
                {
                    bool[] bStatus;
                    if (adamCom.Modbus(m_iAddr).ReadCoilStatus(201, m_iChTotal, out bStatus))
                    {
                        string sCh = "";
                        for (i = 0; i < m_iChTotal; i++)
                        {
                            if (m_bEnable[i])
                            {
                                RefreshValue(i, out sCh, bStatus[i], iValue[i]);
                                listViewChannel.Items[i].SubItems[1].Text = sCh;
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
                        m_statusBarMain.Items[2].Text += "ReadCoilStatus() failed;";
                    }
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
            }
            return false;
        }
        /// <summary>
        /// The enable flag is checked again here, so a direct call for a disabled channel yields
        /// the Disable status text instead of a value. The number format and unit come from the
        /// channel's cached range code. A stale m_byRange entry therefore scales a value with the
        /// wrong range.
        /// </summary>
        private void RefreshValue(int i_iCh, out string i_txtCh, bool i_bStatus, int i_iValue)
        {
            if (m_bEnable[i_iCh] == true)
            {
                if (i_bStatus == true)
                {
                    i_txtCh = Adam4000_ChannelStatus.OverUnderRange.ToString();
                }
                else
                {
                    float fValue = AnalogInput.GetScaledValue(m_Adam4000Type, m_byRange[i_iCh], i_iValue);
                    i_txtCh = fValue.ToString(AnalogInput.GetFloatFormat(m_Adam4000Type, m_byRange[i_iCh])) + " "
                        + AnalogInput.GetUnitName(m_Adam4000Type, m_byRange[i_iCh]);
                }
            }
            else
            {
                i_txtCh = Adam4000_ChannelStatus.Disable.ToString();
            }
        }
        /// <summary>
        /// Reads the enable mask from input register 221 as bytes. Channel i is enabled when bit i
        /// of byte 1 is set. For example, byte 1 = 0x05 enables channels 0 and 2. The list
        /// checkboxes are then synced, and value cells of disabled channels are reset to
        /// placeholders.
        /// </summary>
        private bool RefreshChannelEnable()
        {
            int i;
            byte[] iChState;
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(221, 1, out iChState))
            {
                for (i = 0; i < m_iChTotal; i++)
                {
                    m_bEnable[i] = ((iChState[1] & (1 << i)) > 0);
                }

                for (i = 0; i < m_iChTotal; i++)
                {
                    listViewChannel.Items[i].Checked = m_bEnable[i];
                    if (!m_bEnable[i])
                    {
                        listViewChannel.Items[i].SubItems[1].Text = "*****";
                    }
                }
                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
            }
            return false;
        }
        /// <summary>
        /// Fills the Modbus tab from the same registers as RefreshAIValues, showing raw decimal and
        /// four-digit hex values. The description uses the cached range, so it reflects the last
        /// range refresh rather than this read. A failed read adds no status text; timer1_Tick
        /// counts it as a failure.
        /// </summary>
        private bool RefreshModbusValue()
        {
            int iReadStart = 1;
            int iReadTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);
            int iTemp, i;
            string sRange;

            int[] iValue;
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(iReadStart, iReadTotal, out iValue))
            {
                for (i = 0; i < iReadTotal; i++)
                {
                    sRange = AnalogInput.GetRangeName(m_Adam4000Type, m_byRange[i]);
                    if (m_bEnable[i] == true)
                    {
                        iTemp = iValue[i];
                        listViewModbus.Items[i].SubItems[2].Text = iTemp.ToString();
                        listViewModbus.Items[i].SubItems[3].Text = iTemp.ToString("X04");
                        listViewModbus.Items[i].SubItems[4].Text = "Ch-" + i.ToString() + " : " + sRange;
                    }
                    else
                    {
                        listViewModbus.Items[i].SubItems[2].Text = "*****";
                        listViewModbus.Items[i].SubItems[3].Text = "****";
                        listViewModbus.Items[i].SubItems[4].Text = "Ch-" + i.ToString() + " : " + sRange;
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Polling is suspended while status items are cleared and the configuration is re-read. On
        /// the "Module setting" tab the handler returns early, so the timer stays off there.
        /// </summary>
        private void tabControlChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            m_statusBarMain.Items[1].BackColor = Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";

            // Module setting
            if (tabControlChannel.SelectedIndex == 0)
            {
                RefreshConfiguration();
                return;
            }

            // Data area
            if (cbxChannel.SelectedIndex >= 0)
            {
                RefreshChannelRange(cbxChannel.SelectedIndex);
            }
            else
            {
                // With no channel selected yet, all ranges are read first. Setting index 0 then
                // raises cbxChannel_SelectedIndexChanged, which reads channel 0 again and
                // re-enables the timer before this method does.
                RefreshAllRange();
                cbxChannel.SelectedIndex = 0;
            }
            if (tabControlModbus.SelectedIndex == 0)
            {
                RefreshChannelEnable();
            }

            // The fail counter is reset so that failures from an earlier session on this tab
            // cannot push it past the disconnect limit.
            m_iFailCount = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Ticks do nothing unless the "Data area" tab is selected. The inner tab decides which
        /// refresh runs.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (tabControlChannel.SelectedIndex == 1)
            {
                m_statusBarMain.Items[1].ForeColor = Color.Black;
                m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

                bool bSuccess;
                if (tabControlModbus.SelectedIndex == 0)
                {
                    bSuccess = RefreshAIValues();
                }
                else
                {
                    bSuccess = RefreshModbusValue();
                }

                if (bSuccess)
                {
                    m_iScanCount++;
                    m_iFailCount = 0;
                    m_statusBarMain.Items[1].BackColor = Color.Lime;
                    m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
                }
                else
                {
                    // Failures must be consecutive to count, because any success resets the count
                    // to 0. The sixth failure in a row triggers the block below.
                    m_iFailCount++;
                    m_statusBarMain.Items[1].BackColor = Color.Yellow;
                    m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
                }

                // Disconnect
                if (m_iFailCount > 5)
                {
                    timer1.Enabled = false;
                    m_statusBarMain.Items[1].BackColor = Color.Red;
                    m_statusBarMain.Items[1].ForeColor = Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";
                    // The timer is disabled before the modal box opens. The box runs a message
                    // loop, and otherwise further ticks would keep failing and open more boxes.
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!"
                        , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                // The scan count only rises on success. While it is 0, each failing tick also
                // meets this test.
                if (m_iScanCount % 50 == 0)
                {
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Builds the enable mask from the list checkboxes, with bit i set for each checked row,
        /// and writes it to register 221. On success it re-reads the mask, so the list shows what
        /// the device accepted. The timer is off throughout, so no tick polls while the message
        /// boxes are open.
        /// </summary>
        private void btnApplyCh_Click(object sender, EventArgs e)
        {
            byte byCh = 0;
            timer1.Enabled = false;
            for (int i = 0; i < m_iChTotal; i++)
            {
                if (listViewChannel.Items[i].Checked)
                {
                    byCh += Convert.ToByte(1 << i);
                }
            }
            if (adamCom.Modbus(m_iAddr).PresetSingleReg(221, byCh))
            {
                MessageBox.Show("Set channels done!", "Information");
                RefreshChannelEnable();
            }
            else
            {
                MessageBox.Show("Set channels failed!", "Error"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Shows the selected channel's current device range in cbxInputRange. The timer is paused
        /// so that the read does not interleave with polling.
        /// </summary>
        private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            RefreshChannelRange(cbxChannel.SelectedIndex);
            timer1.Enabled = true;
        }

        /// <summary>
        /// In "All follow CH0" mode, the range chosen in cbxInputRange is written to register 201 +
        /// i for every channel. There is a 50 ms pause between writes, and the loop stops at the
        /// first failed write. Otherwise only the selected channel's register is written, and only
        /// that channel is then read back.
        /// </summary>
        private void btnApplyRange_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            if (cbRangeFollowCH0.Checked == true)
            {
                cbxChannel.SelectedIndex = 0;

                byte i_byForce;
                bool bSuccess = false;
                i_byForce = AnalogInput.GetRangeCode(m_Adam4000Type, cbxInputRange.SelectedIndex);

                FormPrompt dlg = new FormPrompt();
                dlg.label1.Text = "Set InputRange.....";
                dlg.Show();
                dlg.IncreaseBar(5);
                dlg.Update();
                // The progress bar goes to 5 before the loop, to 10 + 10*i after each write, and
                // to 100 on success. For example, with 8 channels the last in-loop step sets it to
                // 80.
                i_byForce = AnalogInput.GetRangeCode(m_Adam4000Type, cbxInputRange.SelectedIndex);

                for (int i = 0; i < m_iChTotal; i++)
                {
                    {
                        bSuccess = adamCom.Modbus(m_iAddr).PresetSingleReg(201 + i, i_byForce);

                        dlg.IncreaseBar(10 + 10 * i);
                        dlg.Update();

                        if (false == bSuccess)
                            break;
                    }
                    System.Threading.Thread.Sleep(50);
                }

                // bSuccess holds the result of the last write attempted. With zero channels the
                // loop never runs and the failure branch is taken.
                if (true == bSuccess)
                {
                    dlg.IncreaseBar(100);
                    dlg.Update();
                    dlg.Close();
                    dlg = null;

                    MessageBox.Show("Change all slot configuration done!", "Information");
                    RefreshAllRange();
                }
                else
                {
                    dlg.Close();
                    dlg = null;
                    MessageBox.Show("Change slot configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

            }
            else
            {
                int iSlot = cbxChannel.SelectedIndex;
                byte byForce = AnalogInput.GetRangeCode(m_Adam4000Type, cbxInputRange.SelectedIndex);
                if (adamCom.Modbus(m_iAddr).PresetSingleReg(201 + iSlot, byForce))
                {
                    MessageBox.Show("Change input range done!", "Information");
                    RefreshChannelRange(iSlot);
                }
                else
                {
                    MessageBox.Show("Change input range failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }

            timer1.Enabled = true;
        }

        /// <summary>
        /// Only the list checkboxes change here. Nothing is sent to the device until
        /// btnApplyCh_Click.
        /// </summary>
        private void cbEnableAll_CheckedChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (cbEnableAll.Checked)
            {

                for (i = 0; i < this.m_iChTotal; i++)
                {
                    listViewChannel.Items[i].Checked = true;
                }
            }
            else
            {
                for (i = 0; i < this.m_iChTotal; i++)
                {
                    listViewChannel.Items[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// While checked, the channel selector is locked to channel 0. This matches the apply path,
        /// which uses channel 0's selection for all channels.
        /// </summary>
        private void cbRangeFollowCH0_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRangeFollowCH0.Checked == true)
            {
                cbxChannel.SelectedIndex = 0;
                cbxChannel.Enabled = false;
            }
            else
            {
                cbxChannel.Enabled = true;
            }
        }

        /// <summary>
        /// Passes each channel's range limits and unit, taken from the cached m_byRange, to a modal
        /// trend dialog. The dialog also receives timer1 and the enable flags by reference. While
        /// it is open, RefreshAIValues feeds it through frmWaveScan.
        /// </summary>
        private void btnWaveScan_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            float[] fHigh = new float[m_iChTotal];
            float[] fLow = new float[m_iChTotal];
            string[] sUnit = new string[m_iChTotal];
            for (int ch = 0; ch < m_iChTotal; ch++)
            {
                AnalogInput.GetRangeHighLow(this.m_Adam4000Type, this.m_byRange[ch], out fHigh[ch], out fLow[ch]);
                sUnit[ch] = AnalogInput.GetUnitName(m_Adam4000Type, this.m_byRange[ch]);
            }
            if (frmWaveScan != null)
            {
                frmWaveScan = null;
            }
            frmWaveScan = new Advantech.IOUserCtl.FormWaveScan(this.m_Adam4000Type.ToString(), ref timer1, ref m_bEnable,
                m_iChTotal, ref fHigh, ref fLow, ref sUnit, this.m_iInterval);
            frmWaveScan.ShowDialog();
            frmWaveScan.Dispose();
            frmWaveScan = null;
            // Because the dialog was given timer1, the interval is restored to the form's own
            // value before polling resumes.
            timer1.Interval = m_iInterval;
            timer1.Enabled = true;
        }
    }
}

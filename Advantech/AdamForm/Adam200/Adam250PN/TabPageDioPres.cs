/*
 * Presents and edits the digital channels of an Adam250PN module over Modbus. On construction it
 * fills the settings combos from enum descriptions, wires the view events and builds one tree row
 * per channel. It then reads operation mode, diagnostic settings, input delay, fail-safe reaction
 * and DO value into per-channel arrays. Those arrays are a shared cache: the settings panel is
 * refreshed from them, and each Apply handler copies them so that only the selected channel
 * changes before writing. Apply handlers pause the timer through SetTimerEnable, write, re-read
 * the affected registers and resume; RefreshData reads the live values and fault status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Advantech.AdamForm.Adam200.Common;
using Advantech.Common;
using Advantech.Adam;
using Advantech.IOUserCtl;
using System.ComponentModel;
using System.Reflection;

namespace Advantech.AdamForm.Adam200.Adam250PN
{
    internal class TabPageDioPres : TabPageBase
    {
        #region var.

        private IAdamModuleInfoData m_infoDataView;
        private ISettingDIO m_settingDio;

        private AdamSocket m_adamModbus;

        /// <summary>
        /// Per-channel caches filled by the Refresh methods, indexed by channel number. m_opMode
        /// holds 0 for DO and 1 for DI; the other int arrays hold the raw register values.
        /// </summary>
        private int[] m_opMode;
        private int[] m_diagnosticSetting;
        private int[] m_inputDelay;
        private int[] m_reactionToCpuStop;
        /// <summary>
        /// Last DO states read back from the device. A single-channel DO write starts from this
        /// copy so the other outputs keep their state.
        /// </summary>
        private bool[] m_doValue;
        /// <summary>
        /// Fixed channel count for the Adam250PN; it sizes every array and bounds every channel
        /// loop.
        /// </summary>
        private int m_channelTotal;

        /// <summary>
        /// Column identifiers used as keys in m_fieldIndexMap and m_fieldNameMap; NUM_DATACOLUMN
        /// equals their count of ten.
        /// </summary>
        public static int IDX_COLUMN_TYPE = 0;
        public static int IDX_COLUMN_VALUE = 1;
        public static int IDX_COLUMN_MODE = 2;
        public static int IDX_COLUMN_LOW_VOLT = 3;
        public static int IDX_COLUMN_MISS_VOLT = 4;
        public static int IDX_COLUMN_SHORT_CIRCUIT = 5;
        public static int IDX_COLUMN_WIRE_BREAK = 6;
        public static int IDX_COLUMN_REACTION_TO_CPU_STOP = 7;
        public static int IDX_COLUMN_INPUT_DELAY = 8;
        public static int IDX_COLUMN_DIAG_STATUS = 9;
        public static int NUM_DATACOLUMN = 10;

        /// <summary>
        /// Maps a column identifier to its position within a tree row. InitialPage fills it in
        /// identifier order, so each position equals its identifier.
        /// </summary>
        private Dictionary<int, int> m_fieldIndexMap = new Dictionary<int, int>();

        /// <summary>
        /// Header text for each column identifier, looked up when the rows are created.
        /// </summary>
        private Dictionary<int, string> m_fieldNameMap = new Dictionary<int, string>()
        {
            { IDX_COLUMN_TYPE, "Type" },
            { IDX_COLUMN_VALUE, "Value" },
            { IDX_COLUMN_MODE, "Mode" },
            { IDX_COLUMN_LOW_VOLT, "Low Voltage 1L+" },
            { IDX_COLUMN_MISS_VOLT, "Missing Voltage 2L+" },
            { IDX_COLUMN_SHORT_CIRCUIT, "Short Circuit" },
            { IDX_COLUMN_WIRE_BREAK, "Wire Break detection" },
            { IDX_COLUMN_REACTION_TO_CPU_STOP, "Fail-safe value" },
            { IDX_COLUMN_INPUT_DELAY, "Input Delay" },
            { IDX_COLUMN_DIAG_STATUS, "Diagnostic Status" }
        };

        // Event process to StartConnect/StopConnect(Timer)
        public event EventHandler_SetTimerEnable SetTimerEnable;

        public event EventHandler_AppendErrorMessage AppendErrorMessage;
        public event EventHandler_ShowErrorMessage ShowErrorMessage;

        #endregion var.

        #region function

        /// <summary>
        /// The arrays must exist before InitialPage runs, because InitialPage reads the device into
        /// them and refreshes the view from them.
        /// </summary>
        public TabPageDioPres(IAdamModuleInfoData infoDataView, ISettingDIO settingAoView, AdamSocket adamModbus)
        {
            m_infoDataView = infoDataView;
            m_settingDio = settingAoView;
            m_adamModbus = adamModbus;

            m_channelTotal = DigitalOutput.GetChannelTotal(Adam200Type.Adam250PN);
            m_opMode = new int[m_channelTotal];
            m_diagnosticSetting = new int[m_channelTotal];
            m_inputDelay = new int[m_channelTotal];
            m_reactionToCpuStop = new int[m_channelTotal];
            m_doValue = new bool[m_channelTotal];

            InitialPage();
        }

        /// <summary>
        /// Combo entries are the enum Description texts in the order Enum.GetValues returns them.
        /// The Apply handlers receive the chosen combo index and write it to the device or compare
        /// it with register values as is.
        /// </summary>
        private void InitialPage()
        {
            List<string> strings = new List<string>();

            // create dio mode
            foreach (DioOperationMode item in Enum.GetValues(typeof(DioOperationMode)))
            {
                strings.Add(GetDescription(item));
            }
            m_settingDio.InitOperationModeCombo(strings.ToArray());

            // create input delay
            strings = new List<string>();
            foreach (InputDelay item in Enum.GetValues(typeof(InputDelay)))
            {
                strings.Add(GetDescription(item));
            }
            m_settingDio.InitInputDelayCombo(strings.ToArray());

            // create reaction to cpu stop
            strings = new List<string>();
            foreach (ReactionToCpuStop item in Enum.GetValues(typeof(ReactionToCpuStop)))
            {
                strings.Add(GetDescription(item));
            }
            m_settingDio.InitReactionToCpuStopCombo(strings.ToArray());

            // Handlers are attached here once, before the first read, so every later Apply click
            // writes to the device and re-reads the affected registers.
            m_settingDio.ApplySetOpModeClick += OnViewApplySetOpModeClick;
            m_settingDio.ApplyDiagnosticsSettingClick += OnViewApplyDiagnosticsSettingClick;
            m_settingDio.ApplySetInputDelayClick += OnViewApplySetInputDelayClick;
            m_settingDio.ApplySetReactionToCpuStopClick += OnViewApplySetReactionToCpuStopClick;
            m_settingDio.ApplySetDoStatusClick += OnViewApplySetDoStatusClick;

            m_infoDataView.CboTreeViewChInfo_SelectedIndexChanged += AdamModuleInfoData_LvChInfo_SelectedIndexChanged;

            int s = 0;
            // create list view channel
            ArrayList namesList = new ArrayList();
            // Positions are handed out consecutively from s, starting at 0.
            m_fieldIndexMap.Add(IDX_COLUMN_TYPE,s++);
            m_fieldIndexMap.Add(IDX_COLUMN_VALUE, s++);
            m_fieldIndexMap.Add(IDX_COLUMN_MODE, s++);
            m_fieldIndexMap.Add(IDX_COLUMN_LOW_VOLT, s++);
            m_fieldIndexMap.Add(IDX_COLUMN_MISS_VOLT, s++);
            m_fieldIndexMap.Add(IDX_COLUMN_SHORT_CIRCUIT, s++);
            m_fieldIndexMap.Add(IDX_COLUMN_WIRE_BREAK, s++);
            m_fieldIndexMap.Add(IDX_COLUMN_REACTION_TO_CPU_STOP, s++);
            m_fieldIndexMap.Add(IDX_COLUMN_INPUT_DELAY, s++);
            m_fieldIndexMap.Add(IDX_COLUMN_DIAG_STATUS, s++);

            // Header names are collected by walking the index map, then one row per channel is
            // created with the same headers.
            foreach (KeyValuePair<int, int> item in m_fieldIndexMap)
            {
                namesList.Add(m_fieldNameMap[item.Key]);
            }

            string[] names = (string[])namesList.ToArray(typeof(string));
            TreeListView toplist = (TreeListView)m_infoDataView.DataListTreeView;
            toplist.BeginUpdate();
            for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
            {
                m_infoDataView.InitColumnTreeViewNode("Ch" + idxCh.ToString(), names);
            }

            int idxFieldDioType = m_fieldIndexMap[IDX_COLUMN_TYPE];
            for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
            {
                // Every channel row shows the type "DIO".
                m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, idxFieldDioType, "DIO");
            }
            toplist.EndUpdate();
            m_infoDataView.AdjustListViewColumns();
            m_infoDataView.SetDockingModeFill();
            //// select first channel
            if (m_infoDataView.SelectedRootNodeIndex == -1)
            {
                m_infoDataView.SelectedRootNodeIndex = 0;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Operation mode is read first because the DO value, input delay and fail-safe
            // refreshes consult m_opMode to decide what each row shows.
            RefreshOperationMode();
            RefreshDiagnosticSettings();
            RefreshInputDelay();
            RefreshReactionToCpuStop();
            RefreshDoValue();
            SettingDIO_ReflashSettings(m_infoDataView.SelectedRootNodeIndex);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads one register holding one bit per channel, where bit n is channel n; for example,
        /// 0x5 makes channels 0 and 2 true. It updates m_doValue for every channel but writes the
        /// Value column only for DO-mode channels, leaving DI rows to RefreshDiValue. Returns false
        /// only when the read fails; an empty result still counts as success.
        /// </summary>
        private bool RefreshDoValue()
        {
            int[] regData;

            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xDoValue, 1, out regData))
            {
                if (regData.Length > 0)
                {
                    TreeListView toplist = (TreeListView)m_infoDataView.DataListTreeView;
                    toplist.BeginUpdate();
                    string doValue = "False";
                    for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                    {
                        m_doValue[idxCh] = (regData[0] & (1 << idxCh)) != 0;
                        if (m_opMode[idxCh] == 0)
                        {
                            doValue = m_doValue[idxCh] == true ? "True" : "False";
                            m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_VALUE], doValue);
                            m_infoDataView.UpdateColumnTreeViewNodeMainData(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_VALUE], doValue);
                        }
                    }
                    toplist.EndUpdate();
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        private void OnViewApplySetDoStatusClick(bool doStatus, bool i_bApplyAll)
        {
            // Stops the subscriber's timer while this write and read-back run; the timer is
            // restarted at the end whether or not the write succeeded.
            if (null != this.SetTimerEnable)
                this.SetTimerEnable(false);
            bool[] doValue = new bool[m_channelTotal];
            // Apply-all sets every output to doStatus. Otherwise the cached states are copied and
            // only the selected channel changes.
            if (i_bApplyAll)
            {
                for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                {
                    doValue[idxCh] = doStatus;
                }
            }
            else
            {
                Array.Copy(m_doValue, doValue, m_channelTotal);
                int selectedCh = m_infoDataView.SelectedRootNodeIndex;
                doValue[selectedCh] = doStatus;
            }

            // Packs the states into one mask, bit n for channel n: {true,false,true} gives 1|4 =
            // 5, written as a single register.
            int value = 0;
            for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
            {
                value |= doValue[idxCh] == true ? 1 << idxCh : 0;
            }

            // On success the states are read back so that the cache and the view match the device
            // rather than the requested values.
            if (m_adamModbus.Modbus().PresetMultiRegs(A250PnMbAddr.Addr4xDoValue, new int[] { value }))
            {
                RefreshDoValue();
                SettingDIO_ReflashSettings(m_infoDataView.SelectedRootNodeIndex);
            }
            else
            {
                // On failure the cache and view keep their previous values.
                MessageBox.Show("Failed to set DO status.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }


            if (null != this.SetTimerEnable)
                this.SetTimerEnable(true);
        }

        /// <summary>
        /// Writes one register per channel starting at the fail-safe address, each holding a combo
        /// index. In single-channel mode the cached values are copied, so the other channels are
        /// rewritten unchanged.
        /// </summary>
        void OnViewApplySetReactionToCpuStopClick(int reactionIndex, bool i_bApplyAll)
        {
            if (null != this.SetTimerEnable)
                this.SetTimerEnable(false);

            Cursor.Current = Cursors.WaitCursor;

            int[] reactionMode = new int[m_channelTotal];
            if (i_bApplyAll)
            {
                for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                {
                    reactionMode[idxCh] = reactionIndex;
                }
            }
            else
            {
                // Relies on m_reactionToCpuStop holding the last read, or other channels would be
                // overwritten with stale values.
                Array.Copy(m_reactionToCpuStop, reactionMode, m_channelTotal);
                int selectedCh = m_infoDataView.SelectedRootNodeIndex;
                reactionMode[selectedCh] = reactionIndex;
            }

            if (m_adamModbus.Modbus().PresetMultiRegs(A250PnMbAddr.Addr4xFailSafeValue, reactionMode))
            {
                // Re-reading after the write refreshes both the cache and the column, including
                // N/A for DI channels.
                ShowErrorMessage(false, "Information", "Set Reaction to CPU Stop done!");
                RefreshReactionToCpuStop();
                SettingDIO_ReflashSettings(m_infoDataView.SelectedRootNodeIndex);
            }
            else
            {
                MessageBox.Show("Failed to set reaction to CPU stop.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            Cursor.Current = Cursors.Default;

            if (null != this.SetTimerEnable)
                this.SetTimerEnable(true);
        }

        /// <summary>
        /// Writes one input-delay register per channel starting at the input-filter address.
        /// Single-channel mode rewrites the other channels with their cached values and replaces
        /// only the selected one.
        /// </summary>
        void OnViewApplySetInputDelayClick(int delayIndex, bool i_bApplyAll)
        {
            if (null != this.SetTimerEnable)
                this.SetTimerEnable(false);

            Cursor.Current = Cursors.WaitCursor;

            int[] inputDelayVal = new int[m_channelTotal];
            if (i_bApplyAll)
            {
                for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                {
                    inputDelayVal[idxCh] = delayIndex;
                }
            }
            else
            {
                Array.Copy(m_inputDelay, inputDelayVal, m_channelTotal);
                int selectedCh = m_infoDataView.SelectedRootNodeIndex;
                inputDelayVal[selectedCh] = delayIndex;
            }

            if (m_adamModbus.Modbus().PresetMultiRegs(A250PnMbAddr.Addr4xInputFilter, inputDelayVal))
            {
                ShowErrorMessage(false, "Information", "Set Input Delay done!");
                // The re-read keeps m_inputDelay in step with the device, because the next
                // single-channel write copies from it.
                RefreshInputDelay();
                SettingDIO_ReflashSettings(m_infoDataView.SelectedRootNodeIndex);
            }
            else
            {
                MessageBox.Show("Failed to set input delay.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            Cursor.Current = Cursors.Default;

            if (null != this.SetTimerEnable)
                this.SetTimerEnable(true);
        }

        /// <summary>
        /// A selection change only reloads the settings panel from the cache, with no Modbus
        /// traffic. Any exception is reported through ShowErrorMessage instead of escaping the view
        /// event.
        /// </summary>
        private void AdamModuleInfoData_LvChInfo_SelectedIndexChanged(int idxSel)
        {
            try
            {
                SettingDIO_ReflashSettings(idxSel);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(true, "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Encodes the four flags in the layout GetDiagnosticSettingDetail decodes: lowVoltage 0x8,
        /// missVoltage 0x4, wireBreak 0x2, shortCircuit 0x1. For example, low voltage plus wire
        /// break gives 0xA. The result is written as one register per channel.
        /// </summary>
        void OnViewApplyDiagnosticsSettingClick(bool lowVoltage, bool missVoltage, bool shortCircuit, bool wireBreak, bool i_bApplyAll)
        {
            if (null != this.SetTimerEnable)
                this.SetTimerEnable(false);

            Cursor.Current = Cursors.WaitCursor;

            int enDiagGlb = 0;
            int[] enableDiag = new int[m_channelTotal];
            if (lowVoltage)
                enDiagGlb |= 0x8;
            if (missVoltage)
                enDiagGlb |= 0x4;
            if (wireBreak)
                enDiagGlb |= 0x2;
            if (shortCircuit)
                enDiagGlb |= 0x1;

            if (i_bApplyAll)
            {
                for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                    enableDiag[idxCh] = enDiagGlb;
            }
            else
            {
                // Single-channel mode keeps the other channels' cached words, so their diagnostics
                // stay as last read.
                Array.Copy(m_diagnosticSetting, enableDiag, m_channelTotal);
                int selectedCh = m_infoDataView.SelectedRootNodeIndex;
                enableDiag[selectedCh] = enDiagGlb;
            }

            if (m_adamModbus.Modbus().PresetMultiRegs(A250PnMbAddr.Addr4xEnableDiag, enableDiag))
            {
                // Waits on a modal FormWait before reading the settings back, then disposes it.
                FormWait fw = new FormWait(1500);
                fw.ShowDialog();
                fw.Dispose();

                ShowErrorMessage(false, "Information", "Set Diagnostic setting done!");
                RefreshDiagnosticSettings();
                SettingDIO_ReflashSettings(m_infoDataView.SelectedRootNodeIndex);
            }
            else
            {
                MessageBox.Show("Failed to set diagnostic settings.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }


            Cursor.Current = Cursors.Default;

            if (null != this.SetTimerEnable)
                this.SetTimerEnable(true);
        }

        /// <summary>
        /// Builds the whole mode register at once, bit n set when channel n is DI, because it is
        /// written with a single PresetSingleReg. In single-channel mode the other bits come from
        /// m_opMode: with m_opMode {1,0,0,1}, setting channel 1 to DI gives 0b1011 = 11. Any
        /// modeIndex other than 1 means DO.
        /// </summary>
        void OnViewApplySetOpModeClick(int modeIndex, bool i_bApplyAll)
        {
            // UI controller
            if (null != this.SetTimerEnable)
                this.SetTimerEnable(false);

            Cursor.Current = Cursors.WaitCursor;

            int ioMode = 0;
            if (i_bApplyAll)
            {
                // 0:DO, 1:DI
                for (int i = 0; i < m_channelTotal; i++)
                {
                    if (modeIndex == 1)
                        ioMode |= 1 << i;
                }
            }
            else
            {
                int selectedCh = m_infoDataView.SelectedRootNodeIndex;

                for (int i = 0; i < m_channelTotal; i++)
                {
                    if (i == selectedCh)
                    {
                        // 0:DO, 1:DI
                        if (modeIndex == 1)
                            ioMode |= 1 << i;
                    }
                    else
                    {
                        if (m_opMode[i] == 1)
                            ioMode |= 1 << i;
                    }
                }
            }

            // Input delay and fail-safe are re-read as well because whether each shows a value or
            // N/A depends on the new mode. The DO value column is not re-read here.
            if (m_adamModbus.Modbus().PresetSingleReg(A250PnMbAddr.Addr4xIoMode, ioMode))
            {
                ShowErrorMessage(false, "Information", "Set Operation mode done!");
                RefreshOperationMode();
                RefreshInputDelay();
                RefreshReactionToCpuStop();
                SettingDIO_ReflashSettings(m_infoDataView.SelectedRootNodeIndex);
            }
            else
            {
                MessageBox.Show("Failed to set operation mode.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            Cursor.Current = Cursors.Default;

            if (null != this.SetTimerEnable)
                this.SetTimerEnable(true);
        }

        /// <summary>
        /// Looks up the enum field by name and returns its Description attribute text, or the name
        /// when the attribute is absent. A value with no matching field, such as an undefined
        /// number read from a register and cast to the enum, makes GetField return null, so its
        /// ToString, the number, is returned.
        /// </summary>
        private string GetDescription(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (null != fi)
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                return attributes.Length > 0 ? attributes[0].Description : value.ToString();
            }
            else
            {
                return value.ToString();
            }
        }

        #endregion function

        #region UI Event

        /// <summary>
        /// Pushes one channel's cached values to the settings panel without any Modbus access. The
        /// channel must be a valid index into the cache arrays.
        /// </summary>
        private void SettingDIO_ReflashSettings(int channel)
        {
            m_settingDio.RefreshDioOperationMode(m_opMode[channel]);

            bool lowVoltage, missVoltage, shortCircuit, wireBreak;
            A250PnMbAddr.GetDiagnosticSettingDetail(
                m_diagnosticSetting[channel],
                out lowVoltage, out missVoltage, out shortCircuit, out wireBreak
            );
            // True for channels whose bit is set in MissVoltChSupportMask.
            // RefreshDiagnosticSettings uses the same test to choose between the flag and N/A.
            bool missVoltChReadOnly = (A250PnMbAddr.MissVoltChSupportMask & (1 << channel)) != 0;
            m_settingDio.RefreshDiagnosticSetting(lowVoltage, missVoltage, shortCircuit, wireBreak, missVoltChReadOnly);

            m_settingDio.RefreshInputDelay(m_inputDelay[channel]);
            m_settingDio.RefreshReactionToCpuStop(m_reactionToCpuStop[channel]);
        }

        /// <summary>
        /// Reads one register in which bit n set means channel n is DI and clear means DO. It fills
        /// m_opMode and the Mode column with the matching enum description. Returns false only when
        /// the read fails.
        /// </summary>
        private bool RefreshOperationMode()
        {
            int[] regData;

            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xIoMode, 1, out regData))
            {
                if (regData.Length > 0)
                {
                    TreeListView toplist = (TreeListView)m_infoDataView.DataListTreeView;
                    toplist.BeginUpdate();
                    int ioMode = regData[0];
                    for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                    {
                        // 0:DO, 1:DI
                        m_opMode[idxCh] = (ioMode & (1 << idxCh)) != 0 ? 1 : 0;

                        m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_MODE],
                            GetDescription((DioOperationMode)m_opMode[idxCh]));
                    }
                    toplist.EndUpdate();
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads m_channelTotal registers starting at the enable-diagnostic address, register n for
        /// channel n. Each word is cached and its four flags are shown as True or False.
        /// </summary>
        private bool RefreshDiagnosticSettings()
        {
            int[] regData;
            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xEnableDiag, m_channelTotal, out regData))
            {
                if (regData.Length > 0)
                {
                    TreeListView toplist = (TreeListView)m_infoDataView.DataListTreeView;
                    toplist.BeginUpdate();

                    // get global diagnostics setting
                    int enDiagGlb = regData[0];

                    for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                    {
                        // This cached word is what the single-channel diagnostics write copies for
                        // the other channels.
                        m_diagnosticSetting[idxCh] = regData[idxCh];

                        bool lowVoltage, missVoltage, shortCircuit, wireBreak;
                        A250PnMbAddr.GetDiagnosticSettingDetail(
                            m_diagnosticSetting[idxCh],
                            out lowVoltage, out missVoltage, out shortCircuit, out wireBreak
                        );

                        bool missVoltChReadOnly = (A250PnMbAddr.MissVoltChSupportMask & (1 << idxCh)) != 0;

                        m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_LOW_VOLT],
                            lowVoltage ? "True" : "False");
                        // Channels with their mask bit set show the missing-voltage flag; all
                        // other channels show N/A.
                        if (missVoltChReadOnly)
                            m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_MISS_VOLT],
                                missVoltage ? "True" : "False");
                        else
                            m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_MISS_VOLT],
                                "N/A");

                        m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_SHORT_CIRCUIT],
                            shortCircuit ? "True" : "False");
                        m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_WIRE_BREAK],
                            wireBreak ? "True" : "False");
                    }

                    toplist.EndUpdate();
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one status register per channel and shows the decoded faults joined by ";", or "No
        /// Fault" when the list is empty. The alarm flags are reset for each channel because
        /// GetDiagnosticStatusDetail only ever sets them.
        /// </summary>
        private bool RefreshDiagnosticStatus()
        {
            int[] regData;
            bool set_errAlarm, set_maintainAlarm;

            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xChannelDiagInfo, m_channelTotal, out regData))
            {
                if (regData.Length > 0)
                {
                    TreeListView toplist = (TreeListView)m_infoDataView.DataListTreeView;
                    toplist.BeginUpdate();

                    for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                    {
                        set_errAlarm = false;
                        set_maintainAlarm = false;
                        List<string> diagStatus = A250PnMbAddr.GetDiagnosticStatusDetail(
                            regData[idxCh], ref set_errAlarm, ref set_maintainAlarm);

                        string strStatusText;
                        if (diagStatus.Count == 0)
                        {
                            strStatusText = "No Fault";
                        }
                        else
                        {
                            // Example: a status of 0x21 shows "Over current;Short-Circuit(DI/DO)
                            // Fault".
                            strStatusText = string.Join(";", diagStatus);
                        }

                        m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_DIAG_STATUS],
                            strStatusText);
                    }

                    toplist.EndUpdate();
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one fail-safe register per channel. Every channel's value is cached, but only DO
        /// channels show its description; DI channels show N/A. It relies on m_opMode already being
        /// current.
        /// </summary>
        private bool RefreshReactionToCpuStop()
        {
            int[] regData;

            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xFailSafeValue, m_channelTotal, out regData))
            {
                if (regData.Length > 0)
                {
                    TreeListView toplist = (TreeListView)m_infoDataView.DataListTreeView;
                    toplist.BeginUpdate();
                    for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                    {
                        m_reactionToCpuStop[idxCh] = regData[idxCh];
                        if (m_opMode[idxCh] == 0)
                        {
                            m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_REACTION_TO_CPU_STOP],
                                GetDescription((ReactionToCpuStop)m_reactionToCpuStop[idxCh]));
                        }
                        else
                        {
                            m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_REACTION_TO_CPU_STOP],
                                "N/A");
                        }

                    }
                    toplist.EndUpdate();
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one input-delay register per channel and caches them all. Only DI channels show
        /// the description; DO channels show N/A, the reverse of the fail-safe column. It relies on
        /// m_opMode already being current.
        /// </summary>
        private bool RefreshInputDelay()
        {
            int[] regData;

            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xInputFilter, m_channelTotal, out regData))
            {
                if (regData.Length > 0)
                {
                    TreeListView toplist = (TreeListView)m_infoDataView.DataListTreeView;
                    toplist.BeginUpdate();
                    for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                    {
                        m_inputDelay[idxCh] = regData[idxCh];
                        if (m_opMode[idxCh] == 1)
                        {
                            m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_INPUT_DELAY],
                                GetDescription((InputDelay)m_inputDelay[idxCh]));
                        }
                        else
                        {
                            m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_INPUT_DELAY],
                                "N/A");
                        }
                        

                    }
                    toplist.EndUpdate();
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Global Function

        /// <summary>
        /// Reads the live data in order: DO values, DI values, then diagnostic status. It stops at
        /// the first failed read and returns false, leaving the later columns as they were.
        /// </summary>
        public bool RefreshData()
        {
            bool success = RefreshDoValue();
            if (success)
                success = RefreshDiValue();
            if (success)
                success = RefreshDiagnosticStatus();
            return success;
        }

        /// <summary>
        /// Counterpart of RefreshDoValue: reads one register with bit n for channel n and updates
        /// the Value column only for DI-mode channels. The settings panel receives the DI value
        /// only for the channel that equals SelectedListIndex.
        /// </summary>
        public bool RefreshDiValue()
        {
            int[] regData;

            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xDiValue, 1, out regData))
            {
                if (regData.Length > 0)
                {
                    TreeListView toplist = (TreeListView)m_infoDataView.DataListTreeView;
                    toplist.BeginUpdate();

                    for (int idxCh = 0; idxCh < m_channelTotal; idxCh++)
                    {
                        bool[] diValue = new bool[1];
                        diValue[0] = (regData[0] & (1 << idxCh)) != 0;
                        // 0:DO, 1:DI
                        if (m_opMode[idxCh] == 1)
                        {
                            if (idxCh == m_infoDataView.SelectedListIndex)
                            {
                                m_settingDio.RefreshDiValue(diValue[0]);

                            }
                            string strValue = diValue[0] == true ? "True" : "False";
                            m_infoDataView.UpdateColumnTreeViewNode(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_VALUE], strValue);
                            m_infoDataView.UpdateColumnTreeViewNodeMainData(idxCh, 1, m_fieldIndexMap[IDX_COLUMN_VALUE], strValue);
                        }
                    }
                    toplist.EndUpdate();
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        #endregion Global Function
        public void TabSelectedIndexChanged()
        {

        }
    }
}

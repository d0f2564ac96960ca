/*
 * Controls the counter tab of one EtherCAT slave, linking a counter module to an info view (a tree
 * plus a channel list) and a settings view. At construction the module is probed for optional
 * features, and the result decides which display columns exist in m_fieldIndexMap and which Modbus
 * or EtherNet/IP address cells are filled. Each settings handler pauses polling through
 * SetTimerEnable, writes to the selected channel or to all channels, re-reads the device into
 * per-channel cache arrays and redraws the matching columns. RefreshData polls live input and
 * output process data, and TabSelectedIndexChanged refreshes every cache before the settings panel
 * is filled from them. GetConfigFromDevice and SetConfigToDevice move a whole configuration
 * between the device and a ModuleIOConfig model.
 */
using Advantech.Adam;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Advantech.IOUserCtl;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// Settings tab for one counter slave. Every handler writes through m_brilatiaCntModule, then reads
    /// the device back into the per-channel arrays and shows what the device reports.
    /// </summary>
    class TabBrilatiaCntPage : TabBrilatiaPageBase
    {
        #region Private Variable
        /// <summary>
        /// System object that every device-level lookup goes through: the module instances, the
        /// per-slave EtherCAT modules and their PDO sizes, the Modbus tables and the EtherNet/IP
        /// mapping mode.
        /// </summary>
        private ECatSys m_eCatSys;
        /// <summary>
        /// Index of the slave this page serves. It is matched against SubDeviceId in the Modbus
        /// tables, and it is also the number of lower slaves whose PDO sizes are summed for the
        /// EtherNet/IP offsets.
        /// </summary>
        private int m_slaveId;
        /// <summary>
        /// Every read and write in this class goes through this module. The page never replaces it
        /// after the constructor.
        /// </summary>
        private BrilatiaCntModule m_brilatiaCntModule;
        /// <summary>
        /// Filled through the out parameter of GetGeneralModule in the constructor.
        /// </summary>
        private BrilatiaGeneralModule m_brilatiaGeneralModule;
        /// <summary>
        /// Target of all display output: the per-channel tree, the channel list columns and the
        /// current selection (SelectedRootNodeIndex, -1 when nothing is selected).
        /// </summary>
        private IBrilatiaModuleInfoData m_infoDataView;
        /// <summary>
        /// Settings panel whose button events are handled below and whose controls are refilled
        /// from the caches.
        /// </summary>
        private ISettingBrilatiaCNT m_settingCntView;
        /// <summary>
        /// Set once during construction by InitLatchResetSettingPannel. It adds the Z latch
        /// columns, and the shared LATCH_VALUE column together with the L pin flag.
        /// </summary>
        private bool m_isZPinLatchSupported;
        /// <summary>
        /// L pin counterpart of the Z pin latch flag. It adds the external latch columns and shares
        /// LATCH_VALUE with the Z pin flag.
        /// </summary>
        private bool m_isLPinLatchSupported;
        /// <summary>
        /// Reset support for the Z pin adds a RESET entry to the Z pin function list. Together with
        /// the latch flag it decides whether the Z pin settings are refreshed and saved.
        /// </summary>
        private bool m_isZPinResetSupported;
        /// <summary>
        /// Reset support for the L pin adds a RESET entry to the L pin function list. Together with
        /// the L latch flag it decides whether the L pin settings are refreshed and saved.
        /// </summary>
        private bool m_isLPinResetSupported;
        /// <summary>
        /// Set only when reading channel 0's boundary enable returns OK in InitBasicSettingPannel.
        /// </summary>
        private bool m_isCntBoundarySupported;
        /// <summary>
        /// Guards the counter value group of columns (value, done flags, A/B/Z/L status, set value
        /// and set counter) and their refreshes.
        /// </summary>
        private bool m_isCounterValueSupported;
        /// <summary>
        /// Guards the frequency value column, and it must be true before the frequency input source
        /// is probed at all.
        /// </summary>
        private bool m_isFrequencyValueSupported;
        /// <summary>
        /// True only when frequency values are supported and GetFreqMeasureInputEnum also returns
        /// true.
        /// </summary>
        private bool m_isFreqInputSrcSupported;
        /// <summary>
        /// True when GetReversionOfRotationEnum returns true. It adds the rotation column and
        /// enables its refresh and save.
        /// </summary>
        private bool m_isReversionOfRotationSupported;
        /// <summary>
        /// True when IsPositionCompareSupported returns true. It adds the largest group of columns,
        /// from compare enable through the compare done flags.
        /// </summary>
        private bool m_isPositionCompareSupported;
        /// <summary>
        /// True when IsPulseTrainSupported returns true. It adds the pulse width, number and enable
        /// columns.
        /// </summary>
        private bool m_isPulseTrainOutputSupported;
        /// <summary>
        /// Can only become true when the Z pin has no latch or reset function and the module
        /// reports pulse gate support.
        /// </summary>
        private bool m_isPulseGateSupported;
        /// <summary>
        /// Channel 0 accepts the full 32-bit range (4294967295), but only channel 1 is checked
        /// against a limit before writing a boundary.
        /// </summary>
        private uint Counter0BoundaryMax = uint.MaxValue;
        /// <summary>
        /// 65535 is the largest 16-bit value. It is checked when channel 1 is selected or when the
        /// value is applied to all channels.
        /// </summary>
        private uint Counter1BoundaryMax = 65535;

        /// <summary>
        /// Maps a FieldDefine value to its display column. Values are handed out from 0 upwards, in
        /// the order the constructor adds the fields.
        /// </summary>
        private Dictionary<int, int> m_fieldIndexMap = new Dictionary<int, int>();
        /// <summary>
        /// The names must match the names the module uses for its PDO entries, because
        /// GetInputPdoEntryName and GetOutputPdoEntryName look entries up by these strings.
        /// </summary>
        private Dictionary<int, string> m_fieldNameMap = new Dictionary<int, string>() { { (int)FieldDefine.TYPE, "Type" },
                                                                                        { (int)FieldDefine.VALUE, "Counter_Value" },
                                                                                        { (int)FieldDefine.SET_CNT_DONE, "Set_Counter_Done" },
                                                                                        { (int)FieldDefine.OVERFLOW, "Over_Flow" },
                                                                                        { (int)FieldDefine.UNDERFLOW, "Under_Flow" },
                                                                                        { (int)FieldDefine.LATCH_Z_VALID, "Latch_Z_Valid" },
                                                                                        { (int)FieldDefine.LATCH_EXTERNAL_VALID,"Latch_External_Valid" },
                                                                                        { (int)FieldDefine.A_STSTUS, "Status_of_Input_A" },
                                                                                        { (int)FieldDefine.B_STATUS, "Status_of_Input_B" },
                                                                                        { (int)FieldDefine.Z_STATUS, "Status_of_Input_Z" },
                                                                                        { (int)FieldDefine.L_STATUS, "Status_of_external_Latch" },
                                                                                        { (int)FieldDefine.LATCH_VALUE, "Latch_Value" },
                                                                                        { (int)FieldDefine.FREQUENCY, "Frequency_Value" },
                                                                                        { (int)FieldDefine.COMPARE_OFFSET_DONE, "Set_Position_Compare_Offset_Done" },
                                                                                        { (int)FieldDefine.COMPARE_ENABLE_DONE, "Enable_Position_Compare_Done" },
                                                                                        { (int)FieldDefine.ENABLE_PULSE_TRAIN_OUTPUT_DONE, "Enable_Pulse_Train_Output_Done" },
                                                                                        { (int)FieldDefine.RESET_LATCH_VALUE_VALID, "Reset_Latch_Value_Valid" },
                                                                                        { (int)FieldDefine.SET_CNT_VALUE, "Set_Counter_Value" },
                                                                                        { (int)FieldDefine.SET_CNT, "Set_Counter" },
                                                                                        { (int)FieldDefine.Z_PIN_ENABLE, "Enable_Z_Pin" },
                                                                                        { (int)FieldDefine.L_PIN_ENABLE, "Enable_L_Pin" },
                                                                                        { (int)FieldDefine.Z_PIN_FUNCTION, "Z_Pin_Function" },
                                                                                        { (int)FieldDefine.L_PIN_FUNCTION, "L_Pin_Function" },
                                                                                        { (int)FieldDefine.ENABLE_LATCH_Z, "Enable_Latch_Z" },
                                                                                        { (int)FieldDefine.ENABLE_LATCH_EXTERNAL, "Enable_Latch_External" },
                                                                                        { (int)FieldDefine.ENABLE_POSITION_COMPARE, "Compare_Enabled" },
                                                                                        { (int)FieldDefine.SET_COMPARE_DIRECTION,"Set_Compare_Direction"},
                                                                                        { (int)FieldDefine.SET_COMPARE_OFFSET, "Set_Compare_Offset" },
                                                                                        { (int)FieldDefine.SET_COMPARE_OFFSET_VALUE, "Set_Compare_Offset_Value" },
                                                                                        { (int)FieldDefine.ENABLE_RESET_LATCH_VALUE, "Enable_Reset_Latch_Value" },
                                                                                        { (int)FieldDefine.Z_LATCH_POLARITY,    "Z_Latch_Polarity"      },
                                                                                        { (int)FieldDefine.L_LATCH_POLARITY,    "L_Latch_Polarity"      },
                                                                                        { (int)FieldDefine.ENABLE_PULSE_TRAIN_OUTPUT, "Pulse_Train_Output_Enable" },
                                                                                        { (int)FieldDefine.MODE, "Mode" },
                                                                                        { (int)FieldDefine.BOUNDARY_ENABLED, "Boundary_Enabled" },
                                                                                        { (int)FieldDefine.BOUNDARY_VALUE, "Boundary_Value" },
                                                                                        { (int)FieldDefine.DIGITAL_FILTER, "Digital_Filter" },
                                                                                        { (int)FieldDefine.FREQ_INPUT, "Frequency_Input" },
                                                                                        { (int)FieldDefine.REVERSION_OF_ROTATION, "Reversion_of_Rotation" },
                                                                                        { (int)FieldDefine.COMPARE_SOURCE, "Compare_Source" },
                                                                                        { (int)FieldDefine.COMPARE_LATCH_POLARITY, "Compare_Latch_Polarity" },
                                                                                        { (int)FieldDefine.COMPARE_OUTPUT_POLARITY, "Compare_Output_Polarity" },
                                                                                        { (int)FieldDefine.COMPARE_OUTPUT_WIDTH, "Compare_Output_Width" },
                                                                                        { (int)FieldDefine.COMPARE_DIRECTION, "Compare_Direction" },
                                                                                        { (int)FieldDefine.PULSE_TRAIN_POS_WIDTH, "Pulse_Train_Positive_Width" },
                                                                                        { (int)FieldDefine.PULSE_TRAIN_NEG_WIDTH, "Pulse_Train_Negative_Width" },
                                                                                        { (int)FieldDefine.PULSE_TRAIN_NUMBER, "Pulse_Train_Number" },
                                                                                        { (int)FieldDefine.PULSE_GATE_POLARITY,"Pulse_Gate_Polarity"} };

        /// <summary>
        /// Order matters. Values up to INPUT_FIELD_MAX_INDEX are treated as input PDO fields, and
        /// values between the two *_MAX_INDEX markers as output PDO fields when Modbus addresses
        /// are resolved. A field added or moved across a marker changes which table it is looked up
        /// in.
        /// </summary>
        private enum FieldDefine
        {
            /// <summary>
            /// Enum values double as keys in both m_fieldIndexMap and m_fieldNameMap, so every real
            /// field needs an entry in the name map. TYPE is 0, and each later member is one higher
            /// than the one before it.
            /// </summary>
            TYPE = 0,
            VALUE,
            SET_CNT_DONE,
            OVERFLOW,
            UNDERFLOW,
            LATCH_Z_VALID,
            LATCH_EXTERNAL_VALID,
            A_STSTUS,
            B_STATUS,
            Z_STATUS,
            L_STATUS,
            LATCH_VALUE,
            FREQUENCY,
            COMPARE_OFFSET_DONE,
            COMPARE_ENABLE_DONE,
            ENABLE_PULSE_TRAIN_OUTPUT_DONE,
            /// <summary>
            /// Last input field: everything from TYPE up to here is read from the input PDO on the
            /// Modbus path.
            /// </summary>
            RESET_LATCH_VALUE_VALID,
            /// <summary>
            /// Range marker only. It has no name in m_fieldNameMap and must never be added to
            /// m_fieldIndexMap.
            /// </summary>
            INPUT_FIELD_MAX_INDEX,
            SET_CNT_VALUE,
            SET_CNT,
            Z_PIN_ENABLE,
            L_PIN_ENABLE,
            Z_PIN_FUNCTION,
            L_PIN_FUNCTION,
            ENABLE_LATCH_Z,
            ENABLE_LATCH_EXTERNAL,
            Z_LATCH_POLARITY,
            L_LATCH_POLARITY,
            ENABLE_POSITION_COMPARE,
            SET_COMPARE_DIRECTION,
            SET_COMPARE_OFFSET,
            SET_COMPARE_OFFSET_VALUE,
            ENABLE_PULSE_TRAIN_OUTPUT,
            ENABLE_RESET_LATCH_VALUE,
            /// <summary>
            /// Second range marker. Like INPUT_FIELD_MAX_INDEX it has no name in m_fieldNameMap, so
            /// adding it to m_fieldIndexMap would make the header loop throw KeyNotFoundException.
            /// </summary>
            OUTPUT_FIELD_MAX_INDEX,
            /// <summary>
            /// Configuration fields from MODE on are read through module getters rather than PDO
            /// entries.
            /// </summary>
            MODE,
            BOUNDARY_ENABLED,
            BOUNDARY_VALUE,
            DIGITAL_FILTER,
            /// <summary>
            /// Any field from here on is neither input nor output for address lookup, so it never
            /// gets a Modbus or EtherNet/IP address.
            /// </summary>
            FREQ_INPUT,
            REVERSION_OF_ROTATION,
            COMPARE_SOURCE,
            COMPARE_LATCH_POLARITY,
            COMPARE_OUTPUT_POLARITY,
            COMPARE_OUTPUT_WIDTH,
            COMPARE_DIRECTION,
            PULSE_TRAIN_POS_WIDTH,
            PULSE_TRAIN_NEG_WIDTH,
            PULSE_TRAIN_NUMBER,
            PULSE_GATE_POLARITY,
            /// <summary>
            /// Counts the members before it. It has no name either and is not a column.
            /// </summary>
            NUM_DATACOLUMN
        }
        /// <summary>
        /// Index 0 is Forward and index 1 is Reverse. The device flag for direction is true for
        /// Reverse, and the combo box index is converted on that basis.
        /// </summary>
        private enum CompareDirection
        {
            /// <summary>
            /// Value 0, so it equals combo box index 0. Enum.GetNames lists Forward before Reverse
            /// because names come back in value order.
            /// </summary>
            Forward,
            /// <summary>
            /// Value 1, the only value that SetPositionCompareSetting turns into a true direction
            /// flag.
            /// </summary>
            Reverse
        }
        /// <summary>
        /// Holds raw device mode ids, not combo indexes. Readers convert them through the idValue
        /// array of GetCntModeEnum with Array.IndexOf.
        /// </summary>
        private int[] m_iCntMode;
        /// <summary>
        /// Raw frequency input source ids per channel, as read by GetFreqMeasureInput.
        /// </summary>
        private int[] m_iFreqInput;
        /// <summary>
        /// Raw input filter ids per channel. They are converted to names through
        /// GetInputFilterEnum.
        /// </summary>
        private int[] m_iFilter;
        /// <summary>
        /// Raw polarity ids per channel for the Z pin and L pin, as returned by GetZpinFunction and
        /// GetLpinFunction.
        /// </summary>
        private int[] m_iCntZpinPolarity, m_iCntLpinPolarity;
        /// <summary>
        /// Pin enable flags per channel, filled together with the function and polarity of the same
        /// pin in one getter call.
        /// </summary>
        private bool[] m_bCntZpinEnable, m_bCntLpinEnable;
        /// <summary>
        /// Pin function per channel. ToString gives the name shown in the list and passed back to
        /// the function combo box.
        /// </summary>
        private ExternalPinFunction[] m_CntZpinFunction, m_CntLpinFunction;
        /// <summary>
        /// Counter set value per channel from GetCntValue. It also feeds the value argument of
        /// RefreshCNTInfo.
        /// </summary>
        private uint[] m_uiCntSetValue;
        /// <summary>
        /// Boundary value per channel. It is filled only by RefreshCntBoundarySetting, so it stays
        /// zero while boundary is unsupported.
        /// </summary>
        private uint[] m_uiCntBoundary;
        /// <summary>
        /// Boundary enable flag per channel, read in the same loop as the boundary value.
        /// </summary>
        private bool[] m_bCntBoundaryEnable;
        /// <summary>
        /// Raw rotation direction ids per channel from GetReversionOfRotation.
        /// </summary>
        private int[] m_iCntReverseRotation;
        /// <summary>
        /// Raw compare source ids. They are converted through GetPositionCompareSourceSelectEnum.
        /// </summary>
        private int[] m_iCompareSource;
        /// <summary>
        /// Raw compare latch polarity ids from GetPositionCompareLatchPolarity.
        /// </summary>
        private int[] m_iCompareLPinPolarity;
        /// <summary>
        /// Raw compare output polarity ids from GetPositionCompareOutputPolarity.
        /// </summary>
        private int[] m_iCompareOutputPolarity;
        /// <summary>
        /// Compare output width per channel, shown and saved as a plain number.
        /// </summary>
        private uint[] m_uiCompareOutputWidth;
        /// <summary>
        /// Compare offset per channel from GetPositionCompareValue. It is written back together
        /// with the direction through SetCompareOffsetValue.
        /// </summary>
        private uint[] m_uiCompareOffsetValue;
        /// <summary>
        /// Compare direction flag per channel. true displays as Reverse and false as Forward.
        /// </summary>
        private bool[] m_bCompareDirection;
        /// <summary>
        /// Whether position compare is enabled on each channel, as last read from the device.
        /// </summary>
        private bool[] m_bCompareEnabled;
        /// <summary>
        /// Pulse train output enable per channel from GetPulseTrainOutputEnable.
        /// </summary>
        private bool[] m_bPulseTrainOutputEnable;
        /// <summary>
        /// Positive pulse width per channel, read by GetPulseTrainOutputPosWidth into a uint.
        /// </summary>
        private uint[] m_iPulseTrainPosWidth;
        /// <summary>
        /// Negative pulse width per channel, read by GetPulseTrainOutputNegWidth into a uint.
        /// </summary>
        private uint[] m_iPulseTrainNegWidth;
        /// <summary>
        /// Number of pulses per channel, read by GetPulseTrainOutputNumber.
        /// </summary>
        private uint[] m_iPulseTrainNumber;
        /// <summary>
        /// Raw pulse gate polarity ids. They are converted through the Z pin polarity enum, because
        /// the gate is configured on the Z pin.
        /// </summary>
        private int[] m_iPulseGatePolarity;
        /// <summary>
        /// Compared with the display name from GetCntModeEnum, so it must match that string exactly
        /// for the visibility rules to work.
        /// </summary>
        private const string Brilatia5081CntModePositionEncoderX4 = "Position Measure - Encoder x4";
        /// <summary>
        /// When this mode is chosen, the digital filter panel is hidden and the pulse gate panel is
        /// shown if the gate is supported.
        /// </summary>
        private const string Brilatia5081CntModePulseTrainOut = "Pulse Train Output";
        #endregion



        #region Contructor

        /// <summary>
        /// The channel count, the support flags and the column layout are all fixed here, once. The
        /// arrays below are sized by GetChannelCount at this point.
        /// </summary>
        public TabBrilatiaCntPage(ref ECatSys ecatSys, int slaveId, IBrilatiaModuleInfoData infoDataView, ISettingBrilatiaCNT settingCntView)
        {
            // Stored before anything else, because every later step in the constructor reaches the
            // device through this system object.
            m_eCatSys = ecatSys;
            m_slaveId = slaveId;
            // A direct cast: if GetModule returns a module of another type, an
            // InvalidCastException is thrown here and the page is not built.
            m_brilatiaCntModule = (BrilatiaCntModule)m_eCatSys.GetModule(m_slaveId, FunctionBitMap.CntModule);

            // The general module arrives through an out parameter, so this call always assigns the
            // field.
            m_eCatSys.GetGeneralModule(slaveId,out m_brilatiaGeneralModule);


            // Both views must be stored before InitialPage runs, because it fills combo boxes and
            // columns in them.
            m_infoDataView = infoDataView;
            m_settingCntView = settingCntView;

            // Must run after the view fields are set, because InitialPage pushes combo lists and
            // visibility into both views.
            InitialPage(ref m_brilatiaCntModule);
        }

        /// <summary>
        /// Runs once from the constructor. It sizes the caches, probes features, subscribes to view
        /// events, builds the column layout and writes the static type and address cells.
        /// </summary>
        private void InitialPage(ref BrilatiaCntModule brilatiaCntModule)
        {

            // Every per-channel array is sized to this count. Later loops index them by channel,
            // so the count has to stay the same for the life of the page.
            uint ch_cnt=brilatiaCntModule.GetChannelCount();

            // Arrays are zero-filled when created, so a channel that was never read shows mode id
            // 0, filter id 0 and so on.
            m_iCntMode = new int[ch_cnt];
            m_iFreqInput = new int[ch_cnt];
            m_iFilter = new int[ch_cnt];

            //ZLatch
            m_bCntZpinEnable = new bool[ch_cnt];
            // L pin caches, parallel to the Z pin ones above.
            m_bCntLpinEnable = new bool[ch_cnt];
            m_CntZpinFunction = new ExternalPinFunction[ch_cnt];
            m_CntLpinFunction = new ExternalPinFunction[ch_cnt];
            m_iCntZpinPolarity = new int[ch_cnt];
            m_iCntLpinPolarity = new int[ch_cnt];
            

            // Value and boundary caches. They are always allocated even when the feature is
            // unsupported, so indexing by channel never fails on a null array.
            m_uiCntSetValue = new uint[ch_cnt];
            m_uiCntBoundary = new uint[ch_cnt];
            m_bCntBoundaryEnable = new bool[ch_cnt];

            m_iCntReverseRotation = new int[ch_cnt];

            // Compare caches, indexed by channel like the others.
            m_iCompareSource = new int[ch_cnt];
            m_iCompareLPinPolarity = new int[ch_cnt];
            m_iCompareOutputPolarity = new int[ch_cnt];
            m_uiCompareOutputWidth = new uint[ch_cnt];
            m_uiCompareOffsetValue = new uint[ch_cnt];
            m_bCompareDirection = new bool[ch_cnt];
            m_bCompareEnabled = new bool[ch_cnt];

            // Pulse train caches, read back by RefreshPulseTrainOutputSetting.
            m_bPulseTrainOutputEnable = new bool[ch_cnt];
            m_iPulseTrainPosWidth = new uint[ch_cnt];
            m_iPulseTrainNegWidth = new uint[ch_cnt];
            m_iPulseTrainNumber = new uint[ch_cnt];

            // Pulse gate polarity cache, read back by RefreshPulseGateSetting.
            m_iPulseGatePolarity = new int[ch_cnt];

            #region BasicPanel
            // The Init* calls set the m_is*Supported flags. They must run before the column map
            // below, which decides which columns exist from those flags.
            InitBasicSettingPannel(brilatiaCntModule);
            #endregion

            #region Latch/Reset setting panel
            // Sets the four Z/L pin flags and possibly m_isPulseGateSupported, and fills the pin
            // and gate combo boxes.
            InitLatchResetSettingPannel(brilatiaCntModule);
            #endregion

            #region Compare Panel
            // Sets m_isPositionCompareSupported and passes the compare combo lists to the view.
            InitCompareSettingGroupBox(brilatiaCntModule);
            #endregion

            #region PulseOut Panel
            // Sets m_isPulseTrainOutputSupported, which the compare block below checks to avoid
            // adding ENABLE_PULSE_TRAIN_OUTPUT twice.
            InitPulseTrainOutputSettingGroupBox(brilatiaCntModule);
            #endregion

            #region Setting Event
            // Each settings button is routed to one handler below. The handlers share one pattern:
            // check the selection, pause polling, write, refresh the matching cache, then resume.
            m_settingCntView.ApplyFilterClick += new SettingBrilatiaCNT.EventHandler_ApplyFilterClick(m_settingCntView_ApplyFilterClick);
            m_settingCntView.ApplySetCntModeClick += new SettingBrilatiaCNT.EventHandler_ApplySetRangeClick(m_settingCntView_ApplySetCntModeClick);
            m_settingCntView.ApplySetCntValueClick += new SettingBrilatiaCNT.EventHandler_ApplyCntSetValueClick(m_settingCntView_ApplySetCntValueClick);
            m_settingCntView.ApplyCntBoundaryClick += new SettingBrilatiaCNT.EventHandler_ApplyCntBoundaryClick(m_settingCntView_ApplyCntBoundaryClick);
            m_settingCntView.ApplyZPinSettingClick += new SettingBrilatiaCNT.EventHandler_ApplyZPinSettingClick(m_settingCntView_ApplyZPinSettingClick);
            m_settingCntView.ApplyLPinSettingClick += new SettingBrilatiaCNT.EventHandler_ApplyLPinSettingClick(m_settingCntView_ApplyLPinSettingClick);
            m_settingCntView.ApplyPulseOutSettingClick += new SettingBrilatiaCNT.EventHandler_ApplyPulseOutSettingClick(m_settingCntView_ApplyPulseOutSettingClick);
            m_settingCntView.ClearPulseOutSettingClick += new SettingBrilatiaCNT.EventHandler_ClearPulseOutSettingClick(m_settingCntView_ClearPulseOutSettingClick);
            m_settingCntView.ApplyPulseGatePolarityClick += new SettingBrilatiaCNT.EventHandler_ApplyPulseGatePolarityClick(m_settingCntView_ApplyPulseGatePolarityClick);
            m_settingCntView.ClearLatchClick += new SettingBrilatiaCNT.EventHandler_ClearLatchClick(m_settingCntView_ClearLatchClick);
            m_settingCntView.ApplyFreqInputClick += new SettingBrilatiaCNT.EventHandler_ApplyFreqInputClick(m_settingCntView_ApplyFreqInputClick);
            m_settingCntView.ApplyReverseRotationClick += new SettingBrilatiaCNT.EventHandler_ApplyReverseRotationClick(m_settingCntView_ApplyReverseRotationClick);
            m_settingCntView.ApplyCompareSettingClick += new SettingBrilatiaCNT.EventHandler_ApplyCompareSettingClick(m_settingCntView_ApplyCompareSettingClick);
            m_settingCntView.CompareClearClick += new SettingBrilatiaCNT.EventHandler_CompareClearClick(m_settingCntView_CompareClearClick);
            // Choosing a channel in the info view refills the settings panel for that channel from
            // the cached arrays.
            m_infoDataView.CboTreeViewChInfo_SelectedIndexChanged += new BrilatiaModuleInfoData.EventHandler_CboTreeViewChInfo_SelectedIndexChanged(BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged);
            #endregion

            #region Update view

            // A field is added only when its feature is supported. Any later m_fieldIndexMap[...]
            // lookup for an unsupported field would throw KeyNotFoundException, which is why every
            // refresh and update is guarded by the same flag.
            int idxCol=0;
            // Header names are collected here in column order and handed to every channel node as
            // one string array.
            ArrayList NameList = new ArrayList();
            // TYPE always gets column 0. For example, with only counter values supported, VALUE
            // through SET_CNT take columns 1 to 10, MODE takes 11 and DIGITAL_FILTER takes 12,
            // giving 13 headers.
            m_fieldIndexMap.Add((int)FieldDefine.TYPE, idxCol++);
            // Counter value support adds both input fields (value, done and status flags) and the
            // two output fields SET_CNT_VALUE and SET_CNT.
            if (m_isCounterValueSupported)
            {
                m_fieldIndexMap.Add((int)FieldDefine.VALUE, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.SET_CNT_DONE, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.OVERFLOW, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.UNDERFLOW, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.A_STSTUS, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.B_STATUS, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.Z_STATUS, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.L_STATUS, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.SET_CNT_VALUE, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.SET_CNT, idxCol++);
            }
            if (m_isFrequencyValueSupported)
            {
                // The frequency column is filled by RefreshInputData from the same input read as
                // the counter values.
                m_fieldIndexMap.Add((int)FieldDefine.FREQUENCY, idxCol++);
            }
            if(m_isFreqInputSrcSupported)
            {
                // Only present when the source list could be read. RefreshFreqInputSetting writes
                // into it.
                m_fieldIndexMap.Add((int)FieldDefine.FREQ_INPUT, idxCol++);
            }
            if (m_isZPinLatchSupported)
            {
                // Z latch group: the live valid flag, the output enable bit, and the three
                // configuration columns written by RefreshCntZPinSetting.
                m_fieldIndexMap.Add((int)FieldDefine.LATCH_Z_VALID, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.ENABLE_LATCH_Z, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.Z_PIN_ENABLE, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.Z_PIN_FUNCTION, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.Z_LATCH_POLARITY,idxCol++);
            }
            if (m_isLPinLatchSupported)
            {
                // L latch group, the same layout as the Z group, filled by RefreshCntLPinSetting
                // and the input and output refreshes.
                m_fieldIndexMap.Add((int)FieldDefine.LATCH_EXTERNAL_VALID, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.ENABLE_LATCH_EXTERNAL, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.L_PIN_ENABLE, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.L_PIN_FUNCTION, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.L_LATCH_POLARITY,idxCol++);
            }
            if(m_isZPinLatchSupported||m_isLPinLatchSupported)
            {
                // Added once even when both pins latch, because Dictionary.Add would throw
                // ArgumentException on a second add of the same key.
                m_fieldIndexMap.Add((int)FieldDefine.LATCH_VALUE, idxCol++);
            }
            // Mode and digital filter are always added. These are the columns the unguarded
            // refreshes write to.
            m_fieldIndexMap.Add((int)FieldDefine.MODE, idxCol++);

            if(m_isCntBoundarySupported)
            {
                // Value comes before the enabled flag, so the boundary value column precedes the
                // enable column.
                m_fieldIndexMap.Add((int)FieldDefine.BOUNDARY_VALUE, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.BOUNDARY_ENABLED, idxCol++);
            }

            if(m_isPulseGateSupported)
            {
                // One column holding the gate polarity name per channel.
                m_fieldIndexMap.Add((int)FieldDefine.PULSE_GATE_POLARITY, idxCol++);
            }

            if(m_isPulseTrainOutputSupported)
            {
                // The pulse train group includes both the output enable bit and its done flag from
                // the input data.
                m_fieldIndexMap.Add((int)FieldDefine.PULSE_TRAIN_POS_WIDTH, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.PULSE_TRAIN_NEG_WIDTH, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.PULSE_TRAIN_NUMBER, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.ENABLE_PULSE_TRAIN_OUTPUT, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.ENABLE_PULSE_TRAIN_OUTPUT_DONE, idxCol++);
            }

            if (m_isPositionCompareSupported)
            {
                // The compare group mixes configuration columns (source, polarities, width,
                // direction) with output bits and input done flags.
                m_fieldIndexMap.Add((int)FieldDefine.ENABLE_POSITION_COMPARE, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.COMPARE_SOURCE, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.COMPARE_LATCH_POLARITY, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.COMPARE_OUTPUT_POLARITY, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.COMPARE_OUTPUT_WIDTH, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.COMPARE_DIRECTION, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.SET_COMPARE_OFFSET, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.SET_COMPARE_DIRECTION, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.SET_COMPARE_OFFSET_VALUE, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.RESET_LATCH_VALUE_VALID, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.COMPARE_OFFSET_DONE, idxCol++);
                m_fieldIndexMap.Add((int)FieldDefine.COMPARE_ENABLE_DONE, idxCol++);
                // ENABLE_PULSE_TRAIN_OUTPUT is already present when pulse train is supported.
                // Adding it again would throw ArgumentException, yet RefreshOutputData writes this
                // column under compare support, so it must exist in either case.
                if (!m_isPulseTrainOutputSupported)
                    m_fieldIndexMap.Add((int)FieldDefine.ENABLE_PULSE_TRAIN_OUTPUT, idxCol++);
            }
            if(m_isReversionOfRotationSupported)
            {
                // The rotation column is filled by RefreshReversionOfRotation.
                m_fieldIndexMap.Add((int)FieldDefine.REVERSION_OF_ROTATION, idxCol++);
            }

            // Added last, so the digital filter is always the rightmost column.
            m_fieldIndexMap.Add((int)FieldDefine.DIGITAL_FILTER, idxCol++);

            // Header names follow the order in which the map is enumerated, so they line up with
            // the column indexes handed out above.
            foreach (KeyValuePair<int, int> pc in m_fieldIndexMap)
            {
                // Throws KeyNotFoundException for any key without a name, which is why the range
                // markers must stay out of m_fieldIndexMap.
                NameList.Add(m_fieldNameMap[pc.Key]);
            }
            // ArrayList.ToArray with a type argument builds a real string array, so the cast to
            // string[] succeeds.
            string[] list = (string[])NameList.ToArray(typeof(string));



            // Paired with EndUpdate further down, so the many cell updates below are drawn once.
            m_infoDataView.DataListTreeView.BeginUpdate();

            // One root node per channel, named Ch0, Ch1 and so on. The node index equals the
            // channel index, which the handlers rely on when they use SelectedRootNodeIndex as a
            // channel number.
            for (int i = 0; i < brilatiaCntModule.GetChannelCount(); ++i)
            {
                // Every node gets the same header list, so column indexes from m_fieldIndexMap
                // mean the same thing on every channel.
                m_infoDataView.InitColumnTreeViewNode("Ch" + i.ToString(), list);
            }

            // Column 1 holds the main data. Address columns are 2 for input and 3 for output in
            // Brilatia5070 mode, and 2 in ModuleData mode.
            int tmpSubColumnId = 1;
            for (int ch_id = 0; ch_id < ch_cnt; ch_id++)
            {
                // The TYPE column gets the name of the CntModule function bit on every channel.
                m_infoDataView.UpdateColumnTreeViewNode(ch_id, tmpSubColumnId, m_fieldIndexMap[(int)FieldDefine.TYPE], FunctionBitMap.CntModule.ToString());
            }

            // On Brilatia5070 the tree shows Modbus addresses. Otherwise it shows EtherNet/IP byte and
            // bit offsets, but only in ModuleData mapping mode.
            if (m_eCatSys.m_adamType == AdamType.Brilatia5070)
            {
                // Filled by the out parameter of each GetModbusTable call, then reused for the
                // output table.
                List<SlaveModbusTable> modbusTableList;
                //Input(4x)
                m_eCatSys.GetModbusTable4x(out modbusTableList);
                // The 4x table feeds the input address column 2.
                AddModbusAddressToColumnTree(brilatiaCntModule, modbusTableList, 2, (int)ch_cnt);
                //Output
                m_eCatSys.GetModbusTable0x(out modbusTableList);
                // The 0x table feeds the output address column 3. Each field is looked up by PDO
                // name, so the same field can get an address in both columns.
                AddModbusAddressToColumnTree(brilatiaCntModule, modbusTableList, 3, (int)ch_cnt);
            }
            else
            {
                // Receives the mapping mode from Brilatia5072GetMappingMode. Addresses are shown
                // only when the call returns true and the mode is FixedMode; otherwise the address
                // cells stay empty.
                int index = 0;
                if (m_eCatSys.Brilatia5072GetMappingMode(ref index) == true && index == (int)(EthernetIpMappingMode.FixedMode)) //ModuleData Mode
                {
                    // In this mode a single address column (2) holds both input and output
                    // offsets, marked by the title string that is passed in.
                    tmpSubColumnId = 2;
                    // In this branch keys up to FREQUENCY are looked up by input name, and keys up
                    // to ENABLE_LATCH_EXTERNAL by output name. This uses different bounds from the
                    // Modbus path.
                    int firstInputPdoIdx = (int)FieldDefine.FREQUENCY;
                    int firstOutputPdoIdx= (int)FieldDefine.ENABLE_LATCH_EXTERNAL;

                    //Ecat
                    ECatModule ecatModule = m_eCatSys.GetEcatModule(m_slaveId);

                    // This slave's offset is the local header size plus the PDO sizes of all
                    // lower-numbered slaves. For example, a 16-byte header plus slaves of 8 and 4
                    // bytes puts slave 2 at byte 28.
                    int inputOffset = 0;
                    // Marshal.SizeOf gives the unmanaged size in bytes of the local header struct
                    // that comes before all slave input data.
                    inputOffset += Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalInput));
                    for (int i = 0; i < m_slaveId; ++i)
                    {
                        // Slave indexes below this one are visited in order, so each adds its
                        // whole input PDO size.
                        inputOffset += m_eCatSys.GetEcatModule(i).GetInputPdoSize();
                    }

                    int outputOffset = 0;
                    // Output offsets start after the local output header, in the same way as the
                    // input side.
                    outputOffset += Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalOutput));
                    for (int i = 0; i < m_slaveId; ++i)
                    {
                        outputOffset += m_eCatSys.GetEcatModule(i).GetOutputPdoSize();
                    }

                    // For each channel every displayed field is visited. Fields past
                    // ENABLE_LATCH_EXTERNAL get no PDO name and are skipped.
                    for (int i = 0; i < ch_cnt; ++i)
                    {
                        foreach (KeyValuePair<int, int> pc in m_fieldIndexMap)
                        {
                            // null marks a field that has no PDO entry in this mapping. Such a
                            // field is left blank.
                            string pdoName = null;
                            if (pc.Key <= firstInputPdoIdx)
                            {
                                // The module turns the shared field name and a channel index into
                                // that channel's PDO entry name.
                                pdoName = brilatiaCntModule.GetInputPdoEntryName(m_fieldNameMap[pc.Key], i);
                            }
                            else if(pc.Key <= firstOutputPdoIdx)
                            {
                                pdoName = brilatiaCntModule.GetOutputPdoEntryName(m_fieldNameMap[pc.Key], i);
                            }

                            if (pdoName != null)
                            {
                                // The entry is tried as an input PDO first, then as an output PDO,
                                // and each is matched with its own base offset. A name found in
                                // neither table leaves the cell empty.
                                EcatOdEntry odEntry = ecatModule.GetEcatInPdoOdEntry(pdoName);
                                if (odEntry != null)
                                {
                                    // The address string combines the slave's byte base with the
                                    // entry's bit offset and bit size, labelled with the input
                                    // title.
                                    string ethernetIpStr = Brilatia5072HelperFunc.BuildEthernetIpAddressOffsetString(
                                    inputOffset, odEntry.BitOffs, odEntry.BitSize, Brilatia5072HelperFunc.EthernetIpInputTitle);
                                    // The cell goes into the column that m_fieldIndexMap gave this
                                    // field, on the tree node of channel i.
                                    m_infoDataView.UpdateColumnTreeViewNode(i, tmpSubColumnId, m_fieldIndexMap[pc.Key],
                                        ethernetIpStr);
                                }
                                else
                                {
                                    // A name not found among the input entries is retried as an
                                    // output entry, with the output base offset.
                                    odEntry = ecatModule.GetEcatOutPdoOdEntry(pdoName);
                                    if (odEntry != null)
                                    {
                                        string ethernetIpStr = Brilatia5072HelperFunc.BuildEthernetIpAddressOffsetString(
                                        outputOffset, odEntry.BitOffs, odEntry.BitSize, Brilatia5072HelperFunc.EthernetIpOutputTitle);
                                        m_infoDataView.UpdateColumnTreeViewNode(i, tmpSubColumnId, m_fieldIndexMap[pc.Key],
                                            ethernetIpStr);
                                    }
                                }

                            }
                        }
                    }
                }

            }

            // Closes the BeginUpdate above, so the tree is redrawn once with all type and address
            // cells.
            m_infoDataView.DataListTreeView.EndUpdate();

            // Column widths are adjusted after all cells are filled, so they fit the final text.
            m_infoDataView.AdjustListViewColumns();


            // The info view is docked to fill its container after its content is ready.
            m_infoDataView.SetDockingModeFill();
            #endregion
        }


        #region Event process fuction
        /// <summary>
        /// The pulse gate uses the Z pin polarity enum. The combo box index is converted to the
        /// device value through idValue.
        /// </summary>
        private void m_settingCntView_ApplyPulseGatePolarityClick(int pulseGatePolarityIdx, bool i_bApplyAll)
        {
            // Starts as OK, so if no write runs, the refresh branch is taken.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;
            // -1 means no channel node is selected. Apply-to-all needs no selection.
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }

            // Polling is paused while settings are written, so a refresh does not interleave with
            // the writes. The early return above happens before polling is paused, so it needs no
            // resume.
            if (SetTimerEnable != null)
            {
                // Paused only after the selection check passes. Every later path reaches the
                // resume at the end of the method, because the catch does not return.
                SetTimerEnable(false);
            }
            // The catch covers an out-of-range combo index into idValue and any exception from the
            // module calls.
            try
            {
                // Re-read on each click rather than cached, so the loop bound always matches the
                // module.
                uint ch_cnt = m_brilatiaCntModule.GetChannelCount();


                //set cfg
                String[] name;
                int[] idValue;
                // Converts a combo index to a device value. For example, index 1 sends idValue[1],
                // whatever number the module uses for that polarity.
                m_brilatiaCntModule.GetZPinPolarityEnum(out name, out idValue);
                if (i_bApplyAll == true)
                {
                    // Apply-to-all stops at the first failing channel. Channels already written
                    // keep the new value.
                    for (int i = 0; i < ch_cnt; i++)
                    {
                        // Each channel gets the same device value. The loop runs channels in
                        // ascending order.
                        err = m_brilatiaCntModule.SetZPinAsGatePolarity(i, idValue[pulseGatePolarityIdx]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                }
                else
                {
                    // The selected node index is used directly as the channel number.
                    err = m_brilatiaCntModule.SetZPinAsGatePolarity(m_infoDataView.SelectedRootNodeIndex, idValue[pulseGatePolarityIdx]);
                }

                if (BrilatiaErr.BRILATIA_ERR_OK == err)
                {
                    // Redraws only the gate polarity column, from a fresh read of every channel.
                    RefreshPulseGateSetting();
                }
                else
                {
                    // The failing step name and the error code are combined into one message for
                    // the dialog.
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Set Pulse Output Gate Setting", err);
                    ShowMesageByMessageBox(true, "Error", tmp);
                }
            }
            catch
            {
                // Reached only through an exception. No refresh runs in this case.
                ShowMesageByMessageBox(true, "Error", "Invalid Pulse Output Gate Setting!");
            }

            // Polling resumes on every path that paused it.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Polling is paused before the selection check here, so every path falls through to the
        /// resume at the end rather than returning early.
        /// </summary>
        private void m_settingCntView_ClearPulseOutSettingClick(bool i_bApplyAll)
        {
            // Polling is paused before any check here, unlike most handlers.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            // Doubles as the selection result and the clear result, so one flag decides both the
            // skip and the error message.
            bool bResult = true;
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                bResult = false;
            }

            if (bResult)
            {
                // Only reached when a channel is selected or apply-to-all is set.
                uint ch_cnt = m_brilatiaCntModule.GetChannelCount();

                //set cfg
                if (i_bApplyAll == true)
                {
                    for (int i = 0; i < ch_cnt; i++)
                    {
                        // ClearPulseTrainOutput reports only success or failure, so the error
                        // message cannot name a code.
                        bResult = m_brilatiaCntModule.ClearPulseTrainOutput(i);
                        if (!bResult)
                            break;
                    }
                }
                else
                {
                    // The selected node index is used as the channel number.
                    int ch = m_infoDataView.SelectedRootNodeIndex;
                    bResult = m_brilatiaCntModule.ClearPulseTrainOutput(ch);
                }

                if (bResult == true)
                {
                    // Re-reads the pulse train configuration of all channels so the cleared values
                    // appear.
                    RefreshPulseTrainOutputSetting();
                }
                else
                {
                    // One message covers both single and apply-to-all failures. With apply-to-all,
                    // channels before the failing one stay cleared.
                    ShowMesageByMessageBox(true, "Error", "Clear Pulse Train Output Setting Failed!");
                }
            }

            // Resumes polling on every path, including a missing selection.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Widths and count arrive as int and are cast to uint. A negative value wraps, for example
        /// -1 becomes 4294967295.
        /// </summary>
        private void m_settingCntView_ApplyPulseOutSettingClick(bool isEnable, int pulseTrainPosiWidth, int pulseTrainNegaWidth, int pulseTrainNumber, bool i_bApplyAll)
        {
            // The selection check comes before the pause, so this early return leaves polling
            // untouched.
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }
            // Stays OK when no channel write runs, and otherwise holds the result of the last
            // channel attempted.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;
            try
            {
                // Loop bound for apply-to-all.
                uint ch_cnt = m_brilatiaCntModule.GetChannelCount();

                if (i_bApplyAll == true)
                {
                    for (int i = 0; i < ch_cnt; i++)
                    {
                        // Each channel goes through the full disable, write, re-enable sequence of
                        // the helper.
                        err = SetPulseTrainOutputSettings(i, isEnable, pulseTrainPosiWidth, pulseTrainNegaWidth, pulseTrainNumber);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                }
                else
                {
                    // Only the selected channel is changed.
                    err = SetPulseTrainOutputSettings(m_infoDataView.SelectedRootNodeIndex, isEnable, pulseTrainPosiWidth, pulseTrainNegaWidth, pulseTrainNumber);
                }

                if (BrilatiaErr.BRILATIA_ERR_OK == err)
                {
                    // Refreshes the enable, widths and number columns from the device, not from
                    // the submitted values.
                    RefreshPulseTrainOutputSetting();
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Set Pulse Train Output Setting", err);
                    ShowMesageByMessageBox(true, "Error", tmp);
                }

            }
            catch
            {
                // Any exception from the helper or the module ends up here with one generic
                // message.
                ShowMesageByMessageBox(true, "Error", "Invalid Pulse Train Output Setting!");
            }

            // Resumes polling whether the writes succeeded, failed or threw.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// The output is disabled before its parameters change, and enabled again only if isEnable
        /// is set. If any step fails, the channel is left disabled with the parameters written so
        /// far.
        /// </summary>
        private BrilatiaErr SetPulseTrainOutputSettings(int ch, bool isEnable, int pulseTrainPosiWidth, int pulseTrainNegaWidth, int pulseTrainNumber)
        {
            // Overwritten by the first call, so the returned value always comes from the module.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;
            
            // Disabling first means the new widths and number never take effect while an older
            // train is running.
            err = m_brilatiaCntModule.SetPulseTrainOutputEnable(ch, false);
            if (err == BrilatiaErr.BRILATIA_ERR_OK)
            {
                // Negative input wraps on this cast, as noted above, and is sent as a large width.
                err = m_brilatiaCntModule.SetPulseTrainOutputPosWidth(ch, (uint)pulseTrainPosiWidth);
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    err = m_brilatiaCntModule.SetPulseTrainOutputNegWidth(ch, (uint)pulseTrainNegaWidth);
                    if (err == BrilatiaErr.BRILATIA_ERR_OK)
                    {
                        // The number of pulses is written last before the optional re-enable.
                        err = m_brilatiaCntModule.SetPulseTrainOutputNumber(ch, (uint)pulseTrainNumber);
                        if (err == BrilatiaErr.BRILATIA_ERR_OK)
                        {
                            // With isEnable false the channel stays disabled after a fully
                            // successful write.
                            if (isEnable == true)
                            {
                                // Re-enabling is the final step, so the output starts with all
                                // three new parameters in place.
                                err = m_brilatiaCntModule.SetPulseTrainOutputEnable(ch, true);
                            }
                        }
                    }
                }
            }
            // Returns OK only when every step ran without error.
            return err;
        }

        /// <summary>
        /// Same flow as the pulse train clear: pause first, a bool result, a generic message and a
        /// resume on all paths.
        /// </summary>
        private void m_settingCntView_CompareClearClick(bool i_bApplyAll)
        {
            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            bool bResult = true;
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                bResult = false;
            }

            if (bResult)
            {
                uint ch_cnt = m_brilatiaCntModule.GetChannelCount();

                //set cfg
                if (i_bApplyAll == true)
                {
                    for (int i = 0; i < ch_cnt; i++)
                    {
                        // ClearCompare returns a bool. The first failing channel stops the loop.
                        bResult = m_brilatiaCntModule.ClearCompare(i);
                        if (!bResult)
                            break;
                    }
                }
                else
                {
                    int ch = m_infoDataView.SelectedRootNodeIndex;
                    // Clears only the selected channel.
                    bResult = m_brilatiaCntModule.ClearCompare(ch);
                }

                if (bResult == true)
                {
                    // Re-reads all compare settings so the cleared state shows in the list.
                    RefreshCompareSetting();
                }
                else
                {
                    ShowMesageByMessageBox(true, "Error", "Clear Compare Setting Failed!");
                }
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// All int parameters except the channel are combo indexes that are converted to device
        /// values in the helper. iWidth and iOffset are sent as given.
        /// </summary>
        private void m_settingCntView_ApplyCompareSettingClick(bool isEnable, int iSrcIdx, int iLatchPolarityIdx, int outPolarityIdx, uint iWidth, int iDirIdx, uint iOffset, bool i_bApplyAll)
        {
            // The early return happens before the pause, so nothing needs resuming here.
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }
            // Holds the last helper result, and OK when no write ran.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;
            try
            {
                // Channel count for the apply-to-all loop.
                uint ch_cnt = m_brilatiaCntModule.GetChannelCount();

                if (i_bApplyAll == true)
                {
                    for (int i = 0; i < ch_cnt; i++)
                    {
                        // The direction index is cast to CompareDirection. An index other than 0
                        // or 1 gives an unnamed value that is not Reverse, so it is written as
                        // forward.
                        err = SetPositionCompareSetting(isEnable, i, iSrcIdx, iLatchPolarityIdx, outPolarityIdx, iWidth, (CompareDirection)iDirIdx, iOffset);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                }
                else
                {
                    // The selected node index is the channel.
                    err = SetPositionCompareSetting(isEnable, m_infoDataView.SelectedRootNodeIndex, iSrcIdx, iLatchPolarityIdx, outPolarityIdx, iWidth, (CompareDirection)iDirIdx, iOffset);
                }

                if (BrilatiaErr.BRILATIA_ERR_OK == err)
                {
                    // Reads all seven compare values of every channel back and redraws the compare
                    // columns.
                    RefreshCompareSetting();
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Set Compare Setting", err);
                    ShowMesageByMessageBox(true, "Error", tmp);
                }


            }
            catch
            {
                // Catches, among others, an out-of-range index into one of the enum idValue
                // arrays.
                ShowMesageByMessageBox(true, "Error", "Invalid Compare Setting!");
            }

            // Resumes polling on every path past the selection check.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Same pattern as the pulse train. Compare is disabled first, every setting is written,
        /// and compare is enabled last and only on request. The combo box indexes are converted to
        /// device values through each enum's idValue.
        /// </summary>
        private BrilatiaErr SetPositionCompareSetting(bool enable, int ch, int iSrcIdx, int iLatchPolarityIdx, int outPolarityIdx, uint iWidth, CompareDirection iDirIdx, uint iOffset)
        {
            // name and idValue are reused by each enum lookup below. Only idValue is used for the
            // conversion.
            string[] name;
            int[] idValue;
            // Compare is switched off before any parameter changes. A failure here skips every
            // other write.
            BrilatiaErr err = m_brilatiaCntModule.SetPositionCompareEnable(ch, false);
            if (err == BrilatiaErr.BRILATIA_ERR_OK)
            {
                //Source
                m_brilatiaCntModule.GetPositionCompareSourceSelectEnum(out name, out idValue);
                // Converts the source combo index to the device id. For example, index 0 sends
                // idValue[0].
                err = m_brilatiaCntModule.SetPositionCompareSourceSelect(ch, idValue[iSrcIdx]);
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    //Latch Polarity
                    m_brilatiaCntModule.GetPositionCompareLatchPolarityEnum(out name, out idValue);
                    // Latch polarity, converted by its own enum.
                    err = m_brilatiaCntModule.SetPositionCompareLatchPolarity(ch, idValue[iLatchPolarityIdx]);
                    if (err == BrilatiaErr.BRILATIA_ERR_OK)
                    {
                        //Output Polarity
                        m_brilatiaCntModule.GetPositionCompareOutputPolarityEnum(out name, out idValue);
                        // Output polarity, converted by its own enum.
                        err = m_brilatiaCntModule.SetPositionCompareOutputPolarity(ch, idValue[outPolarityIdx]);
                        if (err == BrilatiaErr.BRILATIA_ERR_OK)
                        {
                            //Output width
                            err = m_brilatiaCntModule.SetPositionCompareOutputWidth(ch, iWidth);
                            if (err == BrilatiaErr.BRILATIA_ERR_OK)
                            {
                                //Dir && Offset
                                bool bIsReverse = (iDirIdx == CompareDirection.Reverse ? true : false);
                                // Offset and direction go to the device in one call, so they
                                // cannot be set separately here.
                                err = m_brilatiaCntModule.SetCompareOffsetValue(ch, iOffset, bIsReverse);
                                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                                {
                                    //Enable
                                    if (enable)
                                    {
                                        // Enabled only after every setting succeeded and only when
                                        // requested. Otherwise compare stays disabled from the
                                        // first step.
                                        err = m_brilatiaCntModule.SetPositionCompareEnable(ch, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The first failing step's error, or OK.
            return err;
        }

        /// <summary>
        /// Same flow as the filter handler, for the rotation direction.
        /// </summary>
        private void m_settingCntView_ApplyReverseRotationClick(int iReverseRotationIdx, bool i_bApplyAll)
        {
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }
            // OK unless a write fails.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;
            try
            {
                uint ch_cnt = m_brilatiaCntModule.GetChannelCount();

                //set cfg
                String[] name;
                int[] idValue;
                // idValue maps the rotation combo index to the device id.
                m_brilatiaCntModule.GetReversionOfRotationEnum(out name, out idValue);
                if (i_bApplyAll == true)
                {
                    for (int i = 0; i < ch_cnt; i++)
                    {
                        // The first failing channel stops the loop and its error is shown.
                        err = m_brilatiaCntModule.SetReversionOfRotation(i, idValue[iReverseRotationIdx]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                }
                else
                {
                    // Only the selected channel changes.
                    err = m_brilatiaCntModule.SetReversionOfRotation(m_infoDataView.SelectedRootNodeIndex, idValue[iReverseRotationIdx]);
                }

                if (BrilatiaErr.BRILATIA_ERR_OK == err)
                {
                    // Re-reads the rotation direction of all channels and redraws that column.
                    RefreshReversionOfRotation();
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Set Reversion Of Rotation Setting", err);
                    ShowMesageByMessageBox(true, "Error", tmp);
                }


            }
            catch
            {
                // Reached on any exception, for example an index beyond idValue.
                ShowMesageByMessageBox(true, "Error", "Invalid Reversion Of Rotation Setting!");
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Same flow as the filter handler, for the frequency measurement source.
        /// </summary>
        private void m_settingCntView_ApplyFreqInputClick(int freqInputIdx, bool i_bApplyAll)
        {
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }
            // OK unless a write fails.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;
            try
            {
                uint ch_cnt = m_brilatiaCntModule.GetChannelCount();

                //set cfg
                String[] name;
                int[] idValue;
                // The source list is fetched again here, and its idValue converts the combo index.
                m_brilatiaCntModule.GetFreqMeasureInputEnum(out name, out idValue);
                if (i_bApplyAll == true)
                {
                    for (int i = 0; i < ch_cnt; i++)
                    {
                        // Every channel gets the same source id.
                        err = m_brilatiaCntModule.SetFreqMeasureInput(i, idValue[freqInputIdx]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                }
                else
                {
                    // Only the selected channel changes.
                    err = m_brilatiaCntModule.SetFreqMeasureInput(m_infoDataView.SelectedRootNodeIndex, idValue[freqInputIdx]);
                }

                if (BrilatiaErr.BRILATIA_ERR_OK == err)
                {
                    // Reads every channel's source back and shows the names.
                    RefreshFreqInputSetting();
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Set Frequency Input Setting", err);
                    ShowMesageByMessageBox(true, "Error", tmp);
                }


            }
            catch
            {
                // Reached on any exception from the conversion or the module.
                ShowMesageByMessageBox(true, "Error", "Invalid Frequency Input Setting!");
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Boundary support is probed by reading channel 0. Any non-OK result hides the feature.
        /// </summary>
        private void InitBasicSettingPannel(BrilatiaCntModule brilatiaCntModule)
        {
            #region CheckSupportForVisualControl
            // Reused for every enum lookup in this method. Only the names reach the view here.
            string[] name; 
            int[] idValue;
            //Counter mode
            brilatiaCntModule.GetCntModeEnum(out name, out idValue);
            // The combo items keep the enum order, so a selected index can later be converted
            // through the same idValue array.
            m_settingCntView.SetCntModeComboBox(name);

            //Input filter
            brilatiaCntModule.GetInputFilterEnum(out name, out idValue);
            // Filter names in enum order, the same order the filter handler converts through.
            m_settingCntView.SetDigitalFilterComboBox(name);


            //Counter Boundary
            bool enable = false;
            // Channel 0 is assumed to exist. Its result decides support for every channel.
            if(brilatiaCntModule.GetCntBoundaryEnable(0, ref enable)==BrilatiaErr.BRILATIA_ERR_OK)
            {
                m_isCntBoundarySupported=true;
                // Any non-OK result leaves m_isCntBoundarySupported at its default false.
                m_settingCntView.SetCounterBoundaryVisable(true);
            }
            else
            {
                m_settingCntView.SetCounterBoundaryVisable(false);
            }

            // Taken from the module as is. No further probe.
            m_isCounterValueSupported = brilatiaCntModule.IsCounterValueSupported();
            if(m_isCounterValueSupported)
            {
                // There is no else branch, so without support the counter value controls keep
                // whatever visibility the view starts with.
                m_settingCntView.SetCounterValueVisable(true);
            }

            //Frequency Input source 
            m_isFrequencyValueSupported = brilatiaCntModule.IsFrequencyValueSupported();
            if(m_isFrequencyValueSupported)
            {
                // The bool result of the enum call doubles as the support test for the frequency
                // source, and on success its names fill the combo box.
                if(brilatiaCntModule.GetFreqMeasureInputEnum(out name,out idValue)==true)
                {
                    m_isFreqInputSrcSupported=true;
                    m_settingCntView.SetFrequencyInputVisable(true,name);
                }
            }

            //Reverse of rotation
            if(brilatiaCntModule.GetReversionOfRotationEnum(out name,out idValue)==true)
            {
                m_isReversionOfRotationSupported=true;
                m_settingCntView.SetReverionOfRotationVisable(true);
                m_settingCntView.SetReverionOfRotationComboBox(name);
            }
        
        #endregion CheckSupportForVisualControl

        }

         /// <summary>
         /// The name arrays stay null when compare is unsupported and are passed to the view as
         /// null together with a false flag.
         /// </summary>
         private void InitCompareSettingGroupBox(BrilatiaCntModule brilatiaCntModule)
        {
            #region CheckSupportForVisualControl
            string[] triggerName = null; 
            string[] polarName = null;
            string[] outPolarName = null;
            string[] DirName = null;
            int[] idValue;

            // Only when compare is supported are the three enums read and the direction list
            // built.
            if(brilatiaCntModule.IsPositionCompareSupported()==true)
            {
                m_isPositionCompareSupported=true;
                brilatiaCntModule.GetPositionCompareSourceSelectEnum(out triggerName, out idValue);
                brilatiaCntModule.GetPositionCompareLatchPolarityEnum(out polarName, out idValue);
                brilatiaCntModule.GetPositionCompareOutputPolarityEnum(out outPolarName, out idValue);
                // Direction names come from the local enum, so combo index 0 is Forward and 1 is
                // Reverse.
                DirName =Enum.GetNames(typeof(CompareDirection));
            }

            // Always called, so the compare panel is hidden explicitly when unsupported.
            m_settingCntView.SetCompareOutSettingVisable(m_isPositionCompareSupported, triggerName, polarName, outPolarName, DirName);
        #endregion CheckSupportForVisualControl

        }

        /// <summary>
        /// Sets the pulse train flag and the panel visibility from a single query.
        /// </summary>
        private void InitPulseTrainOutputSettingGroupBox(BrilatiaCntModule brilatiaCntModule)
        {
            #region CheckSupportForVisualControl
            if(brilatiaCntModule.IsPulseTrainSupported()==true)
            {
                // The flag stays false otherwise, which keeps the pulse train columns and
                // refreshes out.
                m_isPulseTrainOutputSupported=true;
            }
            // Always called, so the panel is shown or hidden explicitly.
            m_settingCntView.SetPulseTrainOutputVisable(m_isPulseTrainOutputSupported);
            #endregion CheckSupportForVisualControl

        }

        /// <summary>
        /// The Z pin and L pin function lists contain only the functions the module reports. An
        /// empty list hides that pin's controls.
        /// </summary>
        private void InitLatchResetSettingPannel(BrilatiaCntModule brilatiaCntModule)
        {
            #region CheckSupportForVisualControl
            // The Z pin polarity names fill the Z pin, L pin and pulse gate polarity combo boxes.
            string[] name; int[] idVal;
            brilatiaCntModule.GetZPinPolarityEnum(out name, out idVal);

            // Function names are built from what the module reports. A pin that neither latches
            // nor resets gets an empty list.
            ArrayList zpinFuncNameList = new ArrayList();
            ArrayList lpinFuncNameList = new ArrayList();

            m_isZPinLatchSupported = brilatiaCntModule.IsZPinLatchSupported();
            if(m_isZPinLatchSupported)
            {
                // Stored as enum names, so ApplyZPinFunction and ApplyLPinFunction can parse the
                // combo text back into ExternalPinFunction.
                zpinFuncNameList.Add(ExternalPinFunction.LATCH.ToString());
            }
            m_isZPinResetSupported = brilatiaCntModule.IsZPinResetSupported();
            if(m_isZPinResetSupported)
            {
                zpinFuncNameList.Add(ExternalPinFunction.RESET.ToString());
            }
            m_isLPinLatchSupported = brilatiaCntModule.IsLPinLatchSupported();
            if(m_isLPinLatchSupported)
            {
                lpinFuncNameList.Add(ExternalPinFunction.LATCH.ToString());
            }
            m_isLPinResetSupported = brilatiaCntModule.IsLPinResetSupported();
            if(m_isLPinResetSupported)
            {
                lpinFuncNameList.Add(ExternalPinFunction.RESET.ToString());
            }

            // When the Z pin has a function, the pulse gate panel starts hidden.
            // m_isPulseGateSupported stays false, so the gate column and refresh are skipped.
            bool externalPinSettingVisible = false;
            // At least one Z function means the Z pin controls are shown. This branch also decides
            // the pulse gate case.
            if(zpinFuncNameList.Count>0)
            {
                string[] szZpinFuncNameArray = (string[])zpinFuncNameList.ToArray(typeof(string));
                m_settingCntView.SetZpinPolarityComboBox(name);
                m_settingCntView.SetZpinFunctionComboBox(szZpinFuncNameArray);
                m_settingCntView.SetZpinFunctionVisable(true);
                // Marks that the shared external pin panel must be shown.
                externalPinSettingVisible = true;

                //Pulse Gate
                m_settingCntView.SetPulseGatePanelVisable(false);
                // The gate combo box is still filled, so it holds items even while its panel is
                // hidden.
                m_settingCntView.SetPulseGateComboBox(name);
            }
            else
            {
                //Pulse Gate
                if(brilatiaCntModule.IsPulseGateSupported())
                {
                    m_isPulseGateSupported=true;
                    m_settingCntView.SetPulseGatePanelVisable(true);
                    m_settingCntView.SetPulseGateComboBox(name);
                }
            }
        

            // The L pin is handled independently of the Z pin and of the pulse gate.
            if(lpinFuncNameList.Count>0)
            {
                string[] szLpinFuncNameArray = (string[])lpinFuncNameList.ToArray(typeof(string));
                m_settingCntView.SetLpinPolarityComboBox(name);
                m_settingCntView.SetLpinFunctionComboBox(szLpinFuncNameArray);
                m_settingCntView.SetLpinFunctionVisable(true);
                externalPinSettingVisible = true;
            }

            // Shown when either pin has a function, and hidden otherwise.
            m_settingCntView.SetExternalPinSettingVisable(externalPinSettingVisible);

        #endregion CheckSupportForVisualControl

        }

        /// <summary>
        /// Uses the table entry whose SubDeviceId equals this slave. If no entry matches, the table
        /// stays default with a null ModbusInfoArray and nothing is written.
        /// </summary>
        private void AddModbusAddressToColumnTree(BrilatiaCntModule brilatiaCntModule, List<SlaveModbusTable> modbusTableList, int dataColumnIdx, int channelCnt)
        {
            // Uses the enum range markers: fields up to INPUT_FIELD_MAX_INDEX are input PDO names
            // and fields up to OUTPUT_FIELD_MAX_INDEX are output PDO names. Configuration fields
            // get no address.
            int firstInputPdoIdx = (int)FieldDefine.INPUT_FIELD_MAX_INDEX;
            int firstOutputPdoIdx = (int)FieldDefine.OUTPUT_FIELD_MAX_INDEX;
            // Starts as a new table, so it stays in that state when no entry belongs to this
            // slave.
            SlaveModbusTable mbTable = new SlaveModbusTable();
            // Every entry is scanned, so if several share this SubDeviceId the last one wins.
            foreach (SlaveModbusTable item in modbusTableList)
            {
                if (item.SubDeviceId == m_slaveId)
                    mbTable = item;
            }
            // A table without a ModbusInfoArray writes no address cells at all.
            if (mbTable.ModbusInfoArray != null)
            {
                // channelCnt comes from the caller as the module's channel count.
                for (int i = 0; i < channelCnt; ++i)
                {
                    foreach (KeyValuePair<int, int> pc in m_fieldIndexMap)
                    {
                        string pdoName = null;
                        // The range check uses the enum order, so moving a FieldDefine member
                        // changes which table a field is looked up in.
                        if (pc.Key <= firstInputPdoIdx)
                        {
                            pdoName = brilatiaCntModule.GetInputPdoEntryName(m_fieldNameMap[pc.Key], i);
                        }
                        else if (pc.Key <= firstOutputPdoIdx)
                        {
                            pdoName = brilatiaCntModule.GetOutputPdoEntryName(m_fieldNameMap[pc.Key], i);
                        }

                        // Fields past the output marker reach here with null and are skipped.
                        if (pdoName != null)
                        {
                            // The address text is whatever GetModbusAddress returns for that PDO
                            // name in this slave's table.
                            string tmpAddrHex = BrilatiaModbusTableGen.GetModbusAddress(ref mbTable, pdoName);
                            // Written into dataColumnIdx, 2 for the input table and 3 for the
                            // output table.
                            m_infoDataView.UpdateColumnTreeViewNode(i, dataColumnIdx, m_fieldIndexMap[pc.Key], tmpAddrHex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dialogs are raised through the ShowErrorMessage event. With no subscriber the message is
        /// dropped.
        /// </summary>
        private void ShowMesageByMessageBox(bool isError, string title, string szMsg)
        {
            if (ShowErrorMessage != null)
                ShowErrorMessage(isError, title, szMsg);
        }

        /// <summary>
        /// Raised with false before device writes and with true afterwards. Handlers check for a
        /// subscriber before each raise.
        /// </summary>
        public event EventHandler_SetTimerEnable SetTimerEnable;
        /// <summary>
        /// Carries status bar text from AppendStatusBarMesage. Most refresh errors go here rather
        /// than to a dialog.
        /// </summary>
        public event EventHandler_AppendErrorMessage AppendErrorMessage;
        /// <summary>
        /// Carries dialog requests with an error flag, a title and a message, raised by
        /// ShowMesageByMessageBox.
        /// </summary>
        public event EventHandler_ShowErrorMessage ShowErrorMessage;

        /// <summary>
        /// No refresh follows a successful clear. The latch valid flags come from the input data
        /// shown by RefreshInputData on a later poll.
        /// </summary>
        void m_settingCntView_ClearLatchClick(bool i_bApplyAll)
        {
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll==false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }
            // Holds the last ClearLatch result.
            bool bResult = true;

            // Channel count for the apply-to-all loop.
            uint ch_cnt = m_brilatiaCntModule.GetChannelCount();
            if (i_bApplyAll == true)
            {
                for (int i = 0; i < ch_cnt; i++)
                {
                    // The first channel whose clear fails stops the loop.
                    bResult = m_brilatiaCntModule.ClearLatch(i);
                    if (!bResult)
                        break;
                }
            }
            else
            {
                int ch = m_infoDataView.SelectedRootNodeIndex;
                // The selected node index is the channel.
                bResult = m_brilatiaCntModule.ClearLatch(ch);
            }

            if (!bResult)
            {
                // One message covers single and apply-to-all failures.
                ShowMesageByMessageBox(true, "Error", "Failed to Clear Latch Vaild State");
            }

            // Resumes polling on every path past the selection check.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// polarityId is already a device value. The caller converts the combo index before
        /// calling.
        /// </summary>
        BrilatiaErr ApplyZPinFunction(int channel, bool Enable, int polarityId, String function)
        {
            // Enum.Parse throws ArgumentException for a name that is not an ExternalPinFunction
            // member. The name comes from the combo box, which is filled from the same enum.
            ExternalPinFunction functionEnum = (ExternalPinFunction)Enum.Parse(typeof(ExternalPinFunction), function);
            // Enable, function and polarity go to the device in a single call for this pin.
            return m_brilatiaCntModule.SetZpinFunction(channel, Enable, functionEnum, polarityId);
        }
        /// <summary>
        /// L pin twin of ApplyZPinFunction, with the same parsing of the function name.
        /// </summary>
        BrilatiaErr ApplyLPinFunction(int channel, bool Enable, int polarityId, String function)
        {
            // Throws ArgumentException for a name that is not an ExternalPinFunction member,
            // exactly as on the Z pin.
            ExternalPinFunction functionEnum = (ExternalPinFunction)Enum.Parse(typeof(ExternalPinFunction), function);
            return m_brilatiaCntModule.SetLpinFunction(channel, Enable, functionEnum, polarityId);
        }

        /// <summary>
        /// The polarity arrives as a combo index and the function as its display name.
        /// </summary>
        private void m_settingCntView_ApplyZPinSettingClick(bool bZpinEnable, int iZpinLatchPolarityIdx, string iZpinFunctionStr, bool i_bApplyAll)
        {
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }
            // Holds the last pin write result.
            BrilatiaErr Err = BrilatiaErr.BRILATIA_ERR_OK;
            // Channel count for the apply-to-all loop.
            uint ch_cnt = m_brilatiaCntModule.GetChannelCount();

            string[] name;
            int[] idVal;
            // idVal converts the polarity combo index here, and converts the read-back polarity
            // back to an index after the refresh.
            m_brilatiaCntModule.GetZPinPolarityEnum(out name, out idVal);
            if (i_bApplyAll == true)
            {
                for (int i = 0; i < ch_cnt; i++)
                {
                    // Every channel gets the same enable, polarity and function.
                    Err = ApplyZPinFunction(i , bZpinEnable, idVal[iZpinLatchPolarityIdx], iZpinFunctionStr);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
            }
            else
            {
                int ch = m_infoDataView.SelectedRootNodeIndex;
                // Only the selected channel changes.
                Err = ApplyZPinFunction(ch, bZpinEnable, idVal[iZpinLatchPolarityIdx], iZpinFunctionStr);
            }

            // After the read-back, the selected channel's device values are pushed back into the
            // settings view, so it shows what the device accepted.
            if (Err==BrilatiaErr.BRILATIA_ERR_OK)
            {
                // Reads every channel's Z pin setting into the caches and redraws the three Z pin
                // columns.
                RefreshCntZPinSetting();
                // After apply-to-all, the panel still shows the channel that is selected, if any.
                int ch = m_infoDataView.SelectedRootNodeIndex;
                if (ch != -1)
                {
                    // A device polarity missing from idVal gives -1, which is passed to the view
                    // unchanged.
                    int idx = System.Array.IndexOf(idVal, m_iCntZpinPolarity[ch]);
                    bool bEnable = m_bCntZpinEnable[ch];
                    string szFunc = m_CntZpinFunction[ch].ToString();
                    m_settingCntView.RefreshZPinSetting(bEnable, idx, szFunc);
                }
            }
            else
            {
                // On failure the caches are left as they were and only the error is shown.
                String strMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Z Pin Setting", Err);
                ShowMesageByMessageBox(true, "Error", strMsg);
            }

            // Resumes polling on every path past the selection check.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// L pin counterpart of the Z pin handler. Unlike it, the polarity is converted through the
        /// L pin polarity enum.
        /// </summary>
        private void m_settingCntView_ApplyLPinSettingClick(bool bLpinEnable, int iLpinLatchPolarityIdx, string iLpinFunctionStr, bool i_bApplyAll)
        {
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }
            // Holds the last L pin write result.
            BrilatiaErr Err = BrilatiaErr.BRILATIA_ERR_OK;
            // Channel count for the apply-to-all loop.
            uint ch_cnt = m_brilatiaCntModule.GetChannelCount();

            string[] name;
            int[] idVal;
            // The L pin polarity enum is used both to convert the index and to map the read-back
            // value.
            m_brilatiaCntModule.GetLPinPolarityEnum(out name, out idVal);
            if (i_bApplyAll == true)
            {
                for (int i = 0; i < ch_cnt; i++)
                {
                    // Every channel gets the same L pin settings.
                    Err = ApplyLPinFunction(i , bLpinEnable, idVal[iLpinLatchPolarityIdx], iLpinFunctionStr);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
            }
            else
            {
                int ch = m_infoDataView.SelectedRootNodeIndex;
                // Only the selected channel changes.
                Err = ApplyLPinFunction(ch, bLpinEnable, idVal[iLpinLatchPolarityIdx], iLpinFunctionStr);
            }

            if (Err == BrilatiaErr.BRILATIA_ERR_OK)
            {
                // Re-reads all channels' L pin settings and redraws the L pin columns.
                RefreshCntLPinSetting();
                int ch = m_infoDataView.SelectedRootNodeIndex;
                if (ch != -1)
                {
                    // Converts the read-back polarity to a combo index, which is -1 if it is not
                    // in the list.
                    int idx = System.Array.IndexOf(idVal, m_iCntLpinPolarity[ch]);
                    bool bEnable = m_bCntLpinEnable[ch];
                    string szFunc = m_CntLpinFunction[ch].ToString();
                    m_settingCntView.RefreshLPinSetting(bEnable, idx, szFunc);
                }
            }
            else
            {
                // The caches stay unchanged when a write fails.
                String strMsg = BrilatiaHelperFunc.BuildErrorMessage("Set L Pin Setting", Err);
                ShowMesageByMessageBox(true, "Error", strMsg);
            }

            // Resumes polling on every path past the selection check.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        #endregion Event process fuction

        #region Update the Display
        
        /// <summary>
        /// Reads every channel first. A single failure skips the display update entirely and is
        /// reported on the status bar only.
        /// </summary>
        private void RefreshCntZPinSetting()
        {
            // One display string per channel for each of the three Z pin columns.
            String[] sz_Enable;
            String[] sz_Polar;
            String[] sz_Func;
            // Set inside the try, so the loop bound always comes from the module.
            uint ch_cnt = 0;

            // Starts OK, so with zero channels the display branch runs with empty arrays.
            BrilatiaErr Err = BrilatiaErr.BRILATIA_ERR_OK;
            try
            {
                // Read inside the try, so a failure here is swallowed by the empty catch.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();

                for (int i = 0; i < ch_cnt; ++i)
                {
                    // All three values are written straight into the cache array elements through
                    // ref.
                    Err = m_brilatiaCntModule.GetZpinFunction(i, ref m_bCntZpinEnable[i], ref m_CntZpinFunction[i], ref m_iCntZpinPolarity[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (Err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    // Returning here leaves the caches updated but nothing drawn.
                    if (m_infoDataView == null)
                        return;

                    String[] polarName; int[] idVal;
                    // Needed to turn each raw polarity id into its name.
                    m_brilatiaCntModule.GetZPinPolarityEnum(out polarName, out idVal);

                    sz_Enable = new String[ch_cnt];
                    sz_Polar = new String[ch_cnt];
                    sz_Func = new String[ch_cnt];
                    for (int ch = 0; ch < sz_Enable.Length; ch++)
                    {
                        // Enum names, such as LATCH or RESET, are what the list shows.
                        sz_Func[ch] = m_CntZpinFunction[ch].ToString();
                        // The enable flag is shown as True or False.
                        sz_Enable[ch] = m_bCntZpinEnable[ch].ToString();
                        int nIdx = Array.IndexOf(idVal, m_iCntZpinPolarity[ch]);
                        // A device value missing from the enum is reported and then shown as the
                        // first entry, so the row still fills.
                        if (nIdx == -1)
                        {
                            ShowMesageByMessageBox(true, "Error", "The value of Z Pin Polarity is incorrect");
                            nIdx = 0;
                        }
                        // With the fallback to index 0 this never reads outside polarName,
                        // provided the enum returns at least one name.
                        sz_Polar[ch] = polarName[nIdx];
                    }
                    // Each column update takes one string per channel, in channel order.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.Z_PIN_ENABLE], sz_Enable);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.Z_LATCH_POLARITY], sz_Polar);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.Z_PIN_FUNCTION], sz_Func);
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Get Counter Z Pin setting", Err);
                    // The first channel error is reported on the status bar, and the three columns
                    // keep their previous text.
                    AppendStatusBarMesage(tmp);
                }

            }
            catch
            {

            }

        }

        /// <summary>
        /// Same flow as RefreshCntZPinSetting, but for the L pin getter, the L pin polarity enum
        /// and the L pin columns.
        /// </summary>
        private void RefreshCntLPinSetting()
        {
            String[] sz_Enable;
            String[] sz_Polar;
            String[] sz_Func;
            // Assigned from the module inside the try.
            uint ch_cnt = 0;
            BrilatiaErr Err = BrilatiaErr.BRILATIA_ERR_OK;



            try
            {

                // A failure here is swallowed by the empty catch below.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();

                for (int i = 0; i < ch_cnt; ++i)
                {
                    // Enable, function and polarity for channel i are written straight into the
                    // caches.
                    Err = m_brilatiaCntModule.GetLpinFunction(i, ref m_bCntLpinEnable[i], ref m_CntLpinFunction[i], ref m_iCntLpinPolarity[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (Err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    // The caches stay updated even when there is no view to draw into.
                    if (m_infoDataView == null)
                        return;

                    String[] polarName; int[] idVal;
                    // The L pin polarity enum supplies the names for the polarity column.
                    m_brilatiaCntModule.GetLPinPolarityEnum(out polarName, out idVal);
                    sz_Enable = new String[ch_cnt];
                    sz_Polar = new String[ch_cnt];
                    sz_Func = new String[ch_cnt];
                    for (int ch = 0; ch < sz_Enable.Length; ch++)
                    {
                        sz_Func[ch] = m_CntLpinFunction[ch].ToString();
                        sz_Enable[ch] = m_bCntLpinEnable[ch].ToString();
                        int nIdx = Array.IndexOf(idVal, m_iCntLpinPolarity[ch]);
                        if (nIdx == -1)
                        {
                            // A value missing from the enum is reported, then shown as the first
                            // name.
                            ShowMesageByMessageBox(true, "Error", "The value of L Pin Polarity is incorrect");
                            nIdx = 0;
                        }
                        sz_Polar[ch] = polarName[nIdx];
                    }
                    // Each of the three L pin columns is redrawn from the caches.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.L_PIN_ENABLE], sz_Enable);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.L_LATCH_POLARITY], sz_Polar);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.L_PIN_FUNCTION], sz_Func);
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Get Counter L Pin setting", Err);
                    // Errors go to the status bar and no column is redrawn.
                    AppendStatusBarMesage(tmp);
                }
            }
            catch
            {

            }



        }

        /// <summary>
        /// Reads seven compare values per channel into the caches, then redraws seven compare
        /// columns.
        /// </summary>
        private void RefreshCompareSetting()
        {
            String[]    sz_Enable, sz_triggerGate,
                        sz_DirSign, sz_OffsetValue, 
                        sz_OutPeriod, sz_LatchingPolarity, 
                        sz_GenPolar;
            // Assigned from the module inside the try.
            uint ch_cnt = 0;
            // Starts OK, so the display branch runs when nothing fails.
            BrilatiaErr Err = BrilatiaErr.BRILATIA_ERR_OK;



            try
            {
                // A failure here is swallowed by the empty catch below.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();
                for (int i = 0; i < ch_cnt; ++i)
                {
                    // Each getter is checked on its own. The first failure leaves the remaining
                    // values of that channel and of all later channels as they were.
                    Err = m_brilatiaCntModule.GetPositionCompareSourceSelect(i, ref m_iCompareSource[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                    Err = m_brilatiaCntModule.GetPositionCompareLatchPolarity(i, ref m_iCompareLPinPolarity[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                    Err = m_brilatiaCntModule.GetPositionCompareOutputPolarity(i, ref m_iCompareOutputPolarity[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                    Err = m_brilatiaCntModule.GetPositionCompareOutputWidth(i, ref m_uiCompareOutputWidth[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;

                    // The direction is read as the raw flag, true for Reverse.
                    Err = m_brilatiaCntModule.GetPositionCompareDirection(i, ref m_bCompareDirection[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;

                    // The compare offset goes into the offset cache.
                    Err = m_brilatiaCntModule.GetPositionCompareValue(i, ref m_uiCompareOffsetValue[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;

                    // The enable flag is read last for each channel.
                    Err = m_brilatiaCntModule.GetPositionCompareEnable(i, ref m_bCompareEnabled[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (BrilatiaErr.BRILATIA_ERR_OK == Err)
                {
                    // Returns with the caches filled but nothing drawn when there is no view.
                    if (m_infoDataView == null)
                        return;

                    String[] srcName; int[] idVal;
                    // Latch polarity enum, whose names fill the latch polarity column.
                    m_brilatiaCntModule.GetPositionCompareLatchPolarityEnum(out srcName, out idVal);

                    String[] polarName; int[] polarIdVal;
                    // Output polarity names for the output polarity column.
                    m_brilatiaCntModule.GetPositionCompareOutputPolarityEnum(out polarName, out polarIdVal);

                    String[] triName; int[] triIdVal;
                    // Source names for the source column, converted through their own ids.
                    m_brilatiaCntModule.GetPositionCompareSourceSelectEnum(out triName, out triIdVal);


                    // One string per channel for each compare column.
                    sz_Enable = new String[ch_cnt];
                    sz_triggerGate = new String[ch_cnt];
                    sz_DirSign = new String[ch_cnt];
                    sz_OffsetValue = new String[ch_cnt];
                    sz_LatchingPolarity = new String[ch_cnt];
                    sz_GenPolar = new String[ch_cnt];
                    sz_OutPeriod = new String[ch_cnt];

                    for (int ch = 0; ch < sz_Enable.Length; ch++)
                    {
                        // The enable flag is shown as True or False.
                        sz_Enable[ch] = m_bCompareEnabled[ch].ToString();

                        // A true direction flag means Reverse, matching the bool passed to
                        // SetCompareOffsetValue.
                        sz_DirSign[ch] =    (m_bCompareDirection[ch]==true) ? 
                                            CompareDirection.Reverse.ToString() : 
                                            CompareDirection.Forward.ToString();
                        // Offset and width are shown as plain unsigned numbers.
                        sz_OffsetValue[ch] = m_uiCompareOffsetValue[ch].ToString();
                        sz_OutPeriod[ch] = m_uiCompareOutputWidth[ch].ToString();
                   
                        // Maps the raw latch polarity id to its name index, falling back to 0 when
                        // the id is unknown.
                        int nIdx = Array.IndexOf(idVal, m_iCompareLPinPolarity[ch]);
                        if (nIdx == -1)
                        {
                            ShowMesageByMessageBox(true, "Error", "The value of GetCompareLPinPolarity is incorrect");
                            nIdx = 0;
                        }
                        // srcName holds the latch polarity names.
                        sz_LatchingPolarity[ch] = srcName[nIdx];

                        nIdx = Array.IndexOf(idVal, m_iCompareOutputPolarity[ch]);
                        if (nIdx == -1)
                        {
                            ShowMesageByMessageBox(true, "Error", "The value of GetCompareOutputPolarity is incorrect");
                            nIdx = 0;
                        }
                        sz_GenPolar[ch] = polarName[nIdx];

                        // The source id is converted through the source enum's own id array.
                        nIdx = Array.IndexOf(triIdVal, m_iCompareSource[ch]);
                        if (nIdx == -1)
                        {
                            ShowMesageByMessageBox(true, "Error", "The value of GetCompareSource is incorrect");
                            nIdx = 0;
                        }
                        sz_triggerGate[ch] = triName[nIdx];


                    }
                    // Seven column updates, one per compare setting shown in the channel list.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.COMPARE_SOURCE], sz_triggerGate);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.ENABLE_POSITION_COMPARE], sz_Enable);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.COMPARE_DIRECTION], sz_DirSign);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.SET_COMPARE_OFFSET], sz_OffsetValue);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.COMPARE_OUTPUT_WIDTH], sz_OutPeriod);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.COMPARE_LATCH_POLARITY], sz_LatchingPolarity);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.COMPARE_OUTPUT_POLARITY], sz_GenPolar);

                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Get Counter Compare setting", Err);
                    // A failed read is shown on the status bar only, and the compare columns keep
                    // their previous text.
                    AppendStatusBarMesage(tmp);
                }
            }
            catch
            {

            }



        }

        /// <summary>
        /// Reads enable, widths and number of every channel into the caches, then redraws the four
        /// pulse train columns.
        /// </summary>
        private void RefreshPulseTrainOutputSetting()
        {
            String[] sz_Enable, sz_PosWidth; String[] sz_NegWidth; String[] sz_Number;
            // Assigned from the module inside the try.
            uint ch_cnt = 0;
            BrilatiaErr Err = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // A failure here is swallowed by the empty catch below.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();
                for (int i = 0; i < ch_cnt; ++i)
                {
                    // The enable flag is read first for each channel.
                    Err = m_brilatiaCntModule.GetPulseTrainOutputEnable(i, ref m_bPulseTrainOutputEnable[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                    Err = m_brilatiaCntModule.GetPulseTrainOutputPosWidth(i, ref m_iPulseTrainPosWidth[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                    Err = m_brilatiaCntModule.GetPulseTrainOutputNegWidth(i, ref m_iPulseTrainNegWidth[i]);
                    if (Err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                    // Read last for each channel.
                    Err = m_brilatiaCntModule.GetPulseTrainOutputNumber(i, ref m_iPulseTrainNumber[i]);
                }
                if (Err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    // Returns with the caches filled but nothing drawn when there is no view.
                    if (m_infoDataView == null)
                        return;

                    sz_Enable = new String[ch_cnt];
                    sz_PosWidth = new String[ch_cnt];
                    sz_NegWidth = new String[ch_cnt];
                    sz_Number = new String[ch_cnt];
                    // Every value is shown as plain text, with no enum conversion.
                    for (int ch = 0; ch < sz_Enable.Length; ch++)
                    {
                        sz_Enable[ch] = m_bPulseTrainOutputEnable[ch].ToString();
                        sz_PosWidth[ch] = m_iPulseTrainPosWidth[ch].ToString();
                        sz_NegWidth[ch] = m_iPulseTrainNegWidth[ch].ToString();
                        sz_Number[ch] = m_iPulseTrainNumber[ch].ToString();
                    }

                    // Four column updates, one per pulse train value.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.ENABLE_PULSE_TRAIN_OUTPUT], sz_Enable);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.PULSE_TRAIN_POS_WIDTH], sz_PosWidth);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.PULSE_TRAIN_NEG_WIDTH], sz_NegWidth);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.PULSE_TRAIN_NUMBER], sz_Number);
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Get Pulse train output setting", Err);
                    // A failed read goes to the status bar only.
                    AppendStatusBarMesage(tmp);
                }

            }
            catch
            {

            }

        }

        /// <summary>
        /// The selection check and value check set bResult instead of returning, so polling is
        /// always resumed at the end.
        /// </summary>
        void m_settingCntView_ApplyCntBoundaryClick(string i_szCntBoundaryVal, bool bCntBoundaryEnable, bool i_bApplyAll)
        {

            //Any way, ensure timer be enable at the end of this function
            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            // Stays 0 when the text cannot be converted. Convert.ToUInt32 also returns 0 for a
            // null string.
            uint newValue = 0;
            // false after a failed selection or value check, which skips the writes but not the
            // resume.
            bool bResult = true;
            // OK unless a boundary write fails.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;

            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                bResult = false;
            }
            else
            {
                // Set when conversion throws or the channel 1 limit is exceeded.
                bool bMessage = false;
                try
                {
                    // Convert.ToUInt32 throws on text that is not numeric, is negative or is above
                    // 4294967295. That sets bMessage, and nothing is written.
                    newValue = Convert.ToUInt32(i_szCntBoundaryVal);
                }
                catch
                {
                    bMessage = true;

                }
                // Only the upper limit of channel 1 (65535) is enforced here. A value over that
                // with apply-all is rejected for both channels.
                if ((((m_infoDataView.SelectedRootNodeIndex == 1) | i_bApplyAll) && (newValue > Counter1BoundaryMax)))
                {
                    bMessage = true;
                }

                if (bMessage)
                {
                    string strErrMsg;
                    // The message names the limits that apply to the selected target.
                    if (i_bApplyAll)
                    {
                        strErrMsg = string.Format("Please check the configuration values for Counter Boundary. The upper limit for Channel 0 is {0}, and the upper limit for Channel 1 is {1}.", Counter0BoundaryMax, Counter1BoundaryMax);
                    }
                    else if (m_infoDataView.SelectedRootNodeIndex == 0)
                    {
                        strErrMsg = string.Format("Please check the configuration values for Counter Boundary. The upper limit for Channel 0 is {0}.", Counter0BoundaryMax);
                    }
                    else
                    {
                        strErrMsg = string.Format("Please check the configuration values for Counter Boundary. The upper limit for Channel 1 is {0}.", Counter1BoundaryMax);
                    }

                    // Shown as an error dialog, and nothing is written to the device.
                    ShowMesageByMessageBox(true, "Error", strErrMsg);
                    bResult = false;
                }
            }


            if (bResult)
            {
                // Channel count for the apply-to-all loop.
                uint ch_cnt = m_brilatiaCntModule.GetChannelCount();

                if (i_bApplyAll == true)
                {
                    for (int i = 0; i < ch_cnt; i++)
                    {
                        // Value and enable are written in pairs per channel, so a failure stops
                        // after whatever was already written.
                        err = m_brilatiaCntModule.SetCntBoundaryValue(i, newValue);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                        err = m_brilatiaCntModule.SetCntBoundaryEnable(i, bCntBoundaryEnable);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                }
                else
                {
                    // The value is written first, and the enable flag only if that succeeds.
                    err = m_brilatiaCntModule.SetCntBoundaryValue(m_infoDataView.SelectedRootNodeIndex, newValue);
                    if (err == BrilatiaErr.BRILATIA_ERR_OK)
                    {
                        err = m_brilatiaCntModule.SetCntBoundaryEnable(m_infoDataView.SelectedRootNodeIndex, bCntBoundaryEnable);
                    }
                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    // Re-reads the boundary value and enable of every channel and redraws both
                    // columns.
                    RefreshCntBoundarySetting();
                    // The view is updated with the value just entered, not the read-back value.
                    m_settingCntView.RefreshCNTBoundary(bCntBoundaryEnable, newValue);
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Set counter values", err);
                    // The step name given to the error message is "Set counter values", the same
                    // as the counter value handler uses.
                    ShowMesageByMessageBox(true, "Error", tmp);
                }

            }

            // Resumes polling on every path.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Reads boundary value and enable of every channel, then redraws the two boundary columns.
        /// </summary>
        private void RefreshCntBoundarySetting()
        {

            string[] sz_Values;
            string[] sz_Enable;
            uint ch_cnt = 0;
            // Starts OK so the display branch runs when nothing fails.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;
            try
            {
                // A failure here is swallowed by the empty catch below.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();


                for (int i = 0; i < ch_cnt; i++)
                {
                    // Value and enable of one channel are read before moving to the next channel.
                    err = m_brilatiaCntModule.GetCntBoundaryValue(i, ref m_uiCntBoundary[i]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                    err = m_brilatiaCntModule.GetCntBoundaryEnable(i, ref m_bCntBoundaryEnable[i]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    // Returns with the caches filled but nothing drawn when there is no view.
                    if (m_infoDataView == null)
                        return;

                    sz_Values = new String[ch_cnt];
                    sz_Enable = new String[ch_cnt];

                    for (int ch = 0; ch < sz_Values.Length; ch++)
                    {
                        // Both values are shown as plain text.
                        sz_Values[ch] = m_uiCntBoundary[ch].ToString();
                        sz_Enable[ch] = m_bCntBoundaryEnable[ch].ToString();

                    }
                    // m_fieldIndexMap has these keys only when boundary is supported. Callers
                    // check that flag before calling.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.BOUNDARY_VALUE], sz_Values);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.BOUNDARY_ENABLED], sz_Enable);
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Get CntBoundary setting", err);
                    // A failed read goes to the status bar only.
                    AppendStatusBarMesage(tmp);
                }
            }
            catch
            {

            }


        }

        /// <summary>
        /// Reads the gate polarity of every channel and shows its name in the gate column.
        /// </summary>
        private void RefreshPulseGateSetting()
        {

            String[] sz_GatePolarity;

            uint ch_cnt = 0;


            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // A failure here is swallowed by the empty catch below.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();
                for (int i = 0; i < ch_cnt; i++)
                {
                    // Each raw gate polarity id goes into the cache.
                    err = m_brilatiaCntModule.GetZPinAsGatePolarity(i, ref m_iPulseGatePolarity[i]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    // Returns with the cache filled but nothing drawn when there is no view.
                    if (m_infoDataView == null)
                        return;

                    String[] polarName; int[] idValue;
                    // The gate shares the Z pin polarity enum, the same one the gate handler
                    // converts through.
                    m_brilatiaCntModule.GetZPinPolarityEnum(out polarName, out idValue);

                    sz_GatePolarity = new String[ch_cnt];

                    for (int ch = 0; ch < sz_GatePolarity.Length; ch++)
                    {
                        int nIdx = Array.IndexOf(idValue, m_iPulseGatePolarity[ch]);
                        if (nIdx == -1)
                        {
                            ShowMesageByMessageBox(true, "Error", "The value of Get Zpin Polarity is incorrect");
                            nIdx = 0;
                        }
                        // An unknown id has already fallen back to index 0, so every channel gets
                        // a name.
                        sz_GatePolarity[ch] = polarName[nIdx];
                    }

                    // Only present when the pulse gate is supported. TabSelectedIndexChanged and
                    // GetConfigFromDevice check the flag before calling.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.PULSE_GATE_POLARITY], sz_GatePolarity);
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Get Gate setting", err);
                    // A failed read goes to the status bar only.
                    AppendStatusBarMesage(tmp);
                }

            }
            catch
            {

            }


        }

        /// <summary>
        /// The value is already a uint from the view, so no parsing happens here.
        /// </summary>
        void m_settingCntView_ApplySetCntValueClick(uint ui_CurrentCntVal, bool i_bApplyAll)
        {
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }
            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }
            // OK unless a write fails.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;

            // Channel count for the apply-to-all loop.
            uint ch_cnt = m_brilatiaCntModule.GetChannelCount();

            if (i_bApplyAll == true)
            {
                for (int i = 0; i < ch_cnt; i++)
                {
                    // Every channel receives the same counter value.
                    err = m_brilatiaCntModule.SetCntValue(i, ui_CurrentCntVal);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
            }
            else
            {
                // Only the selected channel changes.
                err = m_brilatiaCntModule.SetCntValue(m_infoDataView.SelectedRootNodeIndex, ui_CurrentCntVal);
            }
            if (err == BrilatiaErr.BRILATIA_ERR_OK)
            {
                // Re-reads the counter values of all channels into the set value column.
                RefreshCntSetValues();
            }
            else
            {
                string tmp = BrilatiaHelperFunc.BuildErrorMessage("Set counter values", err);
                // On failure the set value column is not refreshed.
                ShowMesageByMessageBox(true, "Error", tmp);
            }

            // Resumes polling on every path past the selection check.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Reads GetCntValue for every channel into m_uiCntSetValue and shows the values in the
        /// SET_CNT_VALUE column.
        /// </summary>
        private void RefreshCntSetValues()
        {
            String[] SetCntValueArray;
            uint ch_cnt = 0;


            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // A failure here is swallowed by the empty catch below.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();

                for (int i = 0; i < ch_cnt; i++)
                {
                    // The read value lands straight in the cache through ref.
                    err = m_brilatiaCntModule.GetCntValue(i, ref m_uiCntSetValue[i]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {

                    // Returns with the cache filled but nothing drawn when there is no view.
                    if (m_infoDataView == null)
                        return;

                    SetCntValueArray = new String[ch_cnt];

                    for (int ch = 0; ch < SetCntValueArray.Length; ch++)
                    {
                        SetCntValueArray[ch] = m_uiCntSetValue[ch].ToString();
                    }

                    // Throws KeyNotFoundException when counter values are unsupported, since
                    // SET_CNT_VALUE is then not a column. The empty catch absorbs it after the
                    // cache has been filled.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.SET_CNT_VALUE], SetCntValueArray);
                }
                else
                {
                    // A fixed status bar text, without an error code.
                    AppendStatusBarMesage("GetCntValue Failed! ");
                }

            }
            catch
            {

            }


        }

        /// <summary>
        /// Public, so the owner can also post status text through this page. With no subscriber the
        /// text is dropped.
        /// </summary>
        public void AppendStatusBarMesage(string szMsg)
        {
            if (AppendErrorMessage != null)
                AppendErrorMessage(szMsg);
        }


        /// <summary>
        /// Converts the filter combo index to a device id and writes it to the selected channel or
        /// to all channels.
        /// </summary>
        void m_settingCntView_ApplyFilterClick(int filterIdx, bool i_bApplyAll)
        {
            // OK unless a write fails.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }
            try
            {
                // Channel count for the apply-to-all loop.
                uint ch_cnt = m_brilatiaCntModule.GetChannelCount();


                //set cfg
                String[] name;
                int[] idValue;
                // Filter ids in the same order as the combo box filled in InitBasicSettingPannel.
                m_brilatiaCntModule.GetInputFilterEnum(out name, out idValue);
                if (i_bApplyAll == true)
                {
                    for (int i = 0; i < ch_cnt; i++)
                    {
                        // Every channel gets the same filter id.
                        err = m_brilatiaCntModule.SetInputFilter(i, idValue[filterIdx]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                }
                else
                {
                    // Only the selected channel changes.
                    err = m_brilatiaCntModule.SetInputFilter(m_infoDataView.SelectedRootNodeIndex, idValue[filterIdx]);
                }

                if (BrilatiaErr.BRILATIA_ERR_OK == err)
                {
                    // Re-reads the filter of all channels and redraws the filter column.
                    RefreshDigitalFilter();
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Set Input Filter Setting", err);
                    ShowMesageByMessageBox(true, "Error", tmp);
                }
            }
            catch
            {
                // Reached on any exception, for example an index beyond idValue.
                ShowMesageByMessageBox(true, "Error", "Invalid digital filter value!");
            }

            // Resumes polling on every path past the selection check.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Receives the combo box itself. Its SelectedIndex selects both the device value and the
        /// display name.
        /// </summary>
        void m_settingCntView_ApplySetCntModeClick(ref ComboBox i_cbxRange, bool i_bApplyAll)
        {
            if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
            {
                ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
                return;
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            // Channel count for the apply-to-all loop.
            uint ch_cnt = m_brilatiaCntModule.GetChannelCount();
            // OK unless a write fails.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;
            String[] cntModeName; int[] idValue;
            // Mode names and ids share indexes with the combo box items.
            m_brilatiaCntModule.GetCntModeEnum(out cntModeName, out idValue);
            // The selected index is converted to the device's mode value through idValue. The
            // display name for the visibility check uses the same index.
            int cntModeVal = idValue[i_cbxRange.SelectedIndex];
            if (i_bApplyAll == true)
            {
                for (int i = 0; i < ch_cnt; i++)
                {
                    // Every channel gets the same mode value.
                    err = m_brilatiaCntModule.SetCntMode(i, cntModeVal);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
            }
            else
            {
                // Only the selected channel changes.
                err = m_brilatiaCntModule.SetCntMode(m_infoDataView.SelectedRootNodeIndex, cntModeVal);
            }

            if (err == BrilatiaErr.BRILATIA_ERR_OK)
            {
                // Reads every channel's mode back and shows the names.
                RefreshCntMode();
                string szCntMode = cntModeName[i_cbxRange.SelectedIndex];
                // Visibility follows the requested mode's name, not the read-back value.
                SetFunctionVisableByCounterMode(szCntMode);
            }
            else
            {
                string tmp = BrilatiaHelperFunc.BuildErrorMessage("Set modes", err);
                // No visibility change when the write fails.
                ShowMesageByMessageBox(true, "Error", tmp);
            }


            // Resumes polling on every path past the selection check.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        /// <summary>
        /// Reads every channel's mode id and shows its name. Unlike most refreshes, a read failure
        /// opens a dialog.
        /// </summary>
        private void RefreshCntMode()
        {
            String[] sz_Ranges;
            uint ch_cnt = 0;
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // A failure here is swallowed by the empty catch below.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();

                for (int i = 0; i < ch_cnt; ++i)
                {
                    // Raw mode ids go into m_iCntMode for later display and saving.
                    err = m_brilatiaCntModule.GetCntMode(i, ref m_iCntMode[i]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    // Returns with the cache filled but nothing drawn when there is no view.
                    if (m_infoDataView == null)
                        return;

                    String[] cntModeName; int[] idValue;
                    // Needed to map raw ids to names.
                    m_brilatiaCntModule.GetCntModeEnum(out cntModeName, out idValue);

                    sz_Ranges = new String[ch_cnt];
                    for (int ch = 0; ch < sz_Ranges.Length; ch++)
                    {
                        // Unknown ids are reported and shown as the first mode name.
                        int nIdx = Array.IndexOf(idValue, m_iCntMode[ch]);
                        if (nIdx == -1)
                        {
                            ShowMesageByMessageBox(true, "Error", "The value of GetCntMode is incorrect");
                            nIdx = 0;
                        }
                        sz_Ranges[ch] = cntModeName[nIdx];
                    }
                    // MODE is always a column, so this lookup cannot miss.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.MODE], sz_Ranges);
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Get Cnt Mode", err);
                    // A failed mode read opens an error dialog.
                    ShowMesageByMessageBox(true, "Error", tmp);
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads every channel's filter id and shows its name. A read failure opens a dialog.
        /// </summary>
        private void RefreshDigitalFilter()
        {
            String[] sz_Ranges;
         
            uint ch_cnt = 0;

            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // A failure here is swallowed by the empty catch below.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();

                for (int i = 0; i < ch_cnt; ++i)
                {
                    // Raw filter ids go into m_iFilter.
                    err = m_brilatiaCntModule.GetInputFilter(i, ref m_iFilter[i]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;

                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    // Returns with the cache filled but nothing drawn when there is no view.
                    if (m_infoDataView == null)
                        return;

                    String[] cntModeName; int[] idValue;
                    // Despite the variable names, these are the filter enum names and ids.
                    m_brilatiaCntModule.GetInputFilterEnum(out cntModeName, out idValue);

                    sz_Ranges = new String[ch_cnt];
                    for (int ch = 0; ch < sz_Ranges.Length; ch++)
                    {
                        // Unknown filter ids fall back to the first name after an error dialog.
                        int nIdx = Array.IndexOf(idValue, m_iFilter[ch]);
                        if (nIdx == -1)
                        {
                            ShowMesageByMessageBox(true, "Error", "The value of GetInputFilter is incorrect");
                            nIdx = 0;
                        }

                        sz_Ranges[ch] = cntModeName[nIdx];
                    }
                    // DIGITAL_FILTER is always a column, so this lookup cannot miss.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.DIGITAL_FILTER], sz_Ranges);
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Get input filter setting", err);
                    // A failed filter read opens an error dialog.
                    ShowMesageByMessageBox(true, "Error", tmp);
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads every channel's frequency input source and shows its name. A read failure opens a
        /// dialog.
        /// </summary>
        private void RefreshFreqInputSetting()
        {
            String[] sz_Ranges;

            uint ch_cnt = 0;

            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // A failure here is swallowed by the empty catch below.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();

                for (int i = 0; i < ch_cnt; ++i)
                {
                    // Raw source ids go into m_iFreqInput.
                    err = m_brilatiaCntModule.GetFreqMeasureInput(i, ref m_iFreqInput[i]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;

                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    // Returns with the cache filled but nothing drawn when there is no view.
                    if (m_infoDataView == null)
                        return;

                    String[] cntModeName; int[] idValue;
                    // The source enum whose names fill the column.
                    m_brilatiaCntModule.GetFreqMeasureInputEnum(out cntModeName, out idValue);

                    sz_Ranges = new String[ch_cnt];
                    for (int ch = 0; ch < sz_Ranges.Length; ch++)
                    {
                        // Unknown ids fall back to the first name after an error dialog.
                        int nIdx = Array.IndexOf(idValue, m_iFreqInput[ch]);
                        if (nIdx == -1)
                        {
                            ShowMesageByMessageBox(true, "Error", "The value of GetFreqMeasureInput is incorrect");
                            nIdx = 0;
                        }

                        sz_Ranges[ch] = cntModeName[nIdx];
                    }
                    // FREQ_INPUT exists only with source support. Callers check
                    // m_isFreqInputSrcSupported before calling.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.FREQ_INPUT], sz_Ranges);
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Get Frequency Input setting", err);
                    // A failed read opens an error dialog.
                    ShowMesageByMessageBox(true, "Error", tmp);
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads every channel's rotation direction id and shows its name. A read failure opens a
        /// dialog.
        /// </summary>
        private void RefreshReversionOfRotation()
        {
            String[] sz_Ranges;

            uint ch_cnt = 0;

            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // A failure here is swallowed by the empty catch below.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();

                for (int i = 0; i < ch_cnt; ++i)
                {
                    // Raw rotation ids go into m_iCntReverseRotation.
                    err = m_brilatiaCntModule.GetReversionOfRotation(i, ref m_iCntReverseRotation[i]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;

                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    // Returns with the cache filled but nothing drawn when there is no view.
                    if (m_infoDataView == null)
                        return;
                    sz_Ranges = new String[ch_cnt];
                    String[] modeName; int[] idValue;
                    // The rotation enum maps the raw ids to names.
                    m_brilatiaCntModule.GetReversionOfRotationEnum(out modeName, out idValue);

                    for (int ch = 0; ch < sz_Ranges.Length; ch++)
                    {
                        // There is no fallback here. An id missing from the enum makes
                        // modeName[-1] throw, and the empty catch leaves the column unchanged.
                        int nIdx = Array.IndexOf(idValue, m_iCntReverseRotation[ch]);
                        sz_Ranges[ch] = modeName[nIdx];
                    }
                    // REVERSION_OF_ROTATION exists only when rotation is supported. Callers check
                    // that flag.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.REVERSION_OF_ROTATION], sz_Ranges);
                }
                else
                {
                    string tmp = BrilatiaHelperFunc.BuildErrorMessage("Get Reversion Of Rotation setting", err);
                    // A failed read opens an error dialog.
                    ShowMesageByMessageBox(true, "Error", tmp);
                }

            }
            catch
            {

            }
        }
        #endregion Update the Display

        /// <summary>
        /// idxSel is the selected channel node. Any exception while filling the panel is shown as a
        /// dialog titled Exception.
        /// </summary>
        private void BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged(int idxSel)
        {
            try
            {
                // Fills from the caches only. Nothing is read from the device here.
                SettingBrilatiaCnt_ReflashSetting(m_brilatiaCntModule, m_settingCntView, idxSel);
            }
            catch (Exception ex)
            {

                ShowMesageByMessageBox(true, "Exception", ex.Message);
            }

        }

        /// <summary>
        /// Visibility depends on the mode's display name. Any other mode hides reversion of
        /// rotation and the pulse gate panel, and shows the digital filter.
        /// </summary>
        private void SetFunctionVisableByCounterMode(string counterMode)
        {
            #region Reverion Of Rotation
            // An exact string match, so a mode name that differs in case or spacing from
            // GetCntModeEnum's text hides the rotation controls.
            if (counterMode == Brilatia5081CntModePositionEncoderX4)
            {
                // Shown for this one mode only.
                m_settingCntView.SetReverionOfRotationVisable(true);
            }
            else
            {
                m_settingCntView.SetReverionOfRotationVisable(false);
            }
            #endregion Reverion Of Rotation

            #region Pulse Train Output
            // Pulse train output mode hides the filter, and the gate panel appears only when the
            // gate is supported.
            if (counterMode == Brilatia5081CntModePulseTrainOut)
            {
                m_settingCntView.SetDigitalFilterVisable(false);
                if(m_isPulseGateSupported)
                {
                    // Without gate support the panel keeps its previous visibility in this mode.
                    m_settingCntView.SetPulseGatePanelVisable(true);
                }
            }
            else
            {
                // Every other mode shows the filter and hides the gate panel, whatever the gate
                // support.
                m_settingCntView.SetDigitalFilterVisable(true);
                m_settingCntView.SetPulseGatePanelVisable(false);
            }
            #endregion Pulse Train Output   
             

        }

        /// <summary>
        /// Fills the settings panel for one channel from the cached arrays, not from the device.
        /// The caches must have been refreshed, as TabSelectedIndexChanged does, or the values are
        /// stale or zero.
        /// </summary>
        private void SettingBrilatiaCnt_ReflashSetting(BrilatiaCntModule brilatiaCntModule, ISettingBrilatiaCNT m_settingCntView, int channel)
        {
            // Get information
            String[] name;
            // Reused for several enums below, so each lookup refetches it just before use.
            int[] idVal;
            // Z pin polarity ids, shared by the Z pin, L pin and pulse gate index conversions
            // below.
            int[] polarIdVal;

            // The counter set value is passed as the value argument of RefreshCNTInfo.
            uint tempMaxValue = m_uiCntSetValue[channel];
            brilatiaCntModule.GetInputFilterEnum(out name, out idVal);
            // -1 when the cached filter id is not in the enum, and passed on unchanged.
            int Filter_SelectedIndex = Array.IndexOf(idVal, m_iFilter[channel]);

            brilatiaCntModule.GetZPinPolarityEnum(out name, out polarIdVal);

            //Counter Mode
            brilatiaCntModule.GetCntModeEnum(out name, out idVal);
            // -1 for an unknown mode id. In that case name[cntMode_inx] below throws, and the
            // caller shows it as an exception dialog.
            int cntMode_inx = Array.IndexOf(idVal, m_iCntMode[channel]);

            // Basic panel: mode index, value and filter index in one call.
            m_settingCntView.RefreshCNTInfo(cntMode_inx, tempMaxValue, Filter_SelectedIndex);

            //Function items which are set according to the Counter Mode
            SetFunctionVisableByCounterMode(name[cntMode_inx]);

            //Counter Boundary
            if(m_isCntBoundarySupported)
            {
                // Boundary values come from the cache filled by RefreshCntBoundarySetting.
                bool cntBoundaryEnable = m_bCntBoundaryEnable[channel];
                uint cntBoundaryValue = m_uiCntBoundary[channel];
                m_settingCntView.RefreshCNTBoundary(cntBoundaryEnable, cntBoundaryValue);
            }

            //Latch / Reset
            if(m_isZPinLatchSupported||m_isZPinResetSupported)
            {
                // IndexOf returns -1 for a value not in the enum. The view receives -1 unchanged.
                int zpin_idx = Array.IndexOf(polarIdVal, m_iCntZpinPolarity[channel]);
                // The enable flag and the function name go to the panel together with the polarity
                // index.
                bool Enable = m_bCntZpinEnable[channel];
                string func = m_CntZpinFunction[channel].ToString();
                m_settingCntView.RefreshZPinSetting(Enable, zpin_idx, func);
            }
            if(m_isLPinLatchSupported||m_isLPinResetSupported)
            {
                // Converted through the Z pin polarity ids, the same list that fills the L pin
                // combo box.
                int lpin_idx = Array.IndexOf(polarIdVal, m_iCntLpinPolarity[channel]);
                bool Enable = m_bCntLpinEnable[channel];
                string func = m_CntLpinFunction[channel].ToString();
                m_settingCntView.RefreshLPinSetting(Enable, lpin_idx, func);
            }

            //Frequency Input
            if(m_isFreqInputSrcSupported)
            {
                brilatiaCntModule.GetFreqMeasureInputEnum(out name, out idVal);
                // -1 for an unknown source id, and passed on unchanged.
                int freqSrc_inx = Array.IndexOf(idVal, m_iFreqInput[channel]);
                m_settingCntView.RefreshFreqInputSetting(freqSrc_inx);
            }

            //Position Compare
            if(m_isPositionCompareSupported)
            {
                // Compare values come from the cache filled by RefreshCompareSetting.
                bool cmpEnable = m_bCompareEnabled[channel];

                int idx = 0;
                brilatiaCntModule.GetPositionCompareSourceSelectEnum(out name, out idVal);
                // Each compare id is converted through its own enum, giving -1 when it is absent.
                idx = Array.IndexOf(idVal, m_iCompareSource[channel]);

                brilatiaCntModule.GetPositionCompareLatchPolarityEnum(out name, out idVal);
                int srcPolarIdx = Array.IndexOf(idVal, m_iCompareLPinPolarity[channel]);

                uint cmpOutLength = m_uiCompareOutputWidth[channel];

                brilatiaCntModule.GetPositionCompareOutputPolarityEnum(out name, out idVal);
                int outLevelStateIdx = Array.IndexOf(idVal, m_iCompareOutputPolarity[channel]);

                uint cmpOffset = m_uiCompareOffsetValue[channel];

                // false maps to index 0 (Forward) and true to index 1 (Reverse), matching the
                // combo box built from CompareDirection.
                int cmpDirIdx = (m_bCompareDirection[channel] == false) ? 0 : 1;

                m_settingCntView.RefreshPositionCompareSetting(cmpEnable, idx, srcPolarIdx, outLevelStateIdx, cmpOutLength, cmpDirIdx, cmpOffset);
            }

            //Pulse Train
            if(m_isPulseGateSupported)
            {
                // The gate polarity index uses the Z pin polarity ids, the same ones the gate
                // handler writes through.
                int polarityIdx = Array.IndexOf(polarIdVal, m_iPulseGatePolarity[channel]);
                m_settingCntView.RefreshPulseGateSetting(polarityIdx);
            }

            //Counter Value
            if(m_isCounterValueSupported)
            {
                // The cached counter value is shown in the set value control.
                uint ctrVal = m_uiCntSetValue[channel];
                m_settingCntView.RefreshSetCntValueSetting(ctrVal);
            }

            //Reverion Of Rotation
            if(m_isReversionOfRotationSupported)
            {
                int rollOrRevert = m_iCntReverseRotation[channel];
                brilatiaCntModule.GetReversionOfRotationEnum(out name, out idVal);
                // -1 for an unknown rotation id, and passed on unchanged.
                int idx = Array.IndexOf(idVal, rollOrRevert);
                m_settingCntView.RefreshReversionOfRotationSetting(idx);
            }

            //Pulse Train Output
            if(m_isPulseTrainOutputSupported)
            {
                // Pulse train values come straight from the caches, without conversion.
                bool isEnable = m_bPulseTrainOutputEnable[channel];
                uint posWidth = m_iPulseTrainPosWidth[channel];
                uint negWidth = m_iPulseTrainNegWidth[channel];
                uint number = m_iPulseTrainNumber[channel];
                m_settingCntView.RefreshPulseTrainOutputSetting(isEnable, posWidth, negWidth, number);
            }
        }
        #endregion Private function

        #region Public function
        /// <summary>
        /// Refreshes every supported cache before the selected channel's panel is filled from them.
        /// The order lets SettingBrilatiaCnt_ReflashSetting read current values.
        /// </summary>
        public void TabSelectedIndexChanged()
        {
            //bind data to view and sub view
            RefreshCntMode();
            // Mode and filter are refreshed without a flag check because their columns always
            // exist.
            RefreshDigitalFilter();

            if(m_isCounterValueSupported)
            {
                // Each remaining refresh runs only when its columns exist, so no m_fieldIndexMap
                // lookup misses.
                RefreshCntSetValues();
            }

            if(m_isCntBoundarySupported)
            {
                RefreshCntBoundarySetting();
            }

            if(m_isPulseGateSupported)
            {
                RefreshPulseGateSetting();
            }

            if(m_isPulseTrainOutputSupported)
            {
                RefreshPulseTrainOutputSetting();
            }

            if(m_isZPinLatchSupported||m_isZPinResetSupported)
            {
                RefreshCntZPinSetting();
            }

            if(m_isLPinLatchSupported||m_isLPinResetSupported)
            {
                RefreshCntLPinSetting();
            }

            if(m_isFreqInputSrcSupported)
            {
                RefreshFreqInputSetting();
            }

            if(m_isReversionOfRotationSupported)
            {
                RefreshReversionOfRotation();
            }

            if(m_isPositionCompareSupported)
            {
                RefreshCompareSetting();
            }

            //We should reset  the cnt ctrl panel while the selected channel can't provied the function (eg. Set cnt value)
            //So, start to set the selected index(others, we had dealed with)
            if (m_infoDataView.SelectedRootNodeIndex == -1)
            {
                // With nothing selected, channel 0 is selected instead.
                m_infoDataView.SelectedRootNodeIndex = 0;     //reset the seting status                      

            }
            else
            {
                //Force the code to display the control state
                BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged(m_infoDataView.SelectedRootNodeIndex);
            }

        }
        /// <summary>
        /// Live values from one ReadInputData call. Arrays are sized by the returned length, and
        /// the loop runs to the channel count, so the two must agree.
        /// </summary>
        private bool RefreshInputData()
        {
            uint ch_cnt = 0;

            
            try
            {
                // The loop bound for filling the strings.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();
                string[] value,setCounterDone,
                    overflow, underflow,
                    a_Status, b_Status, z_Status, l_status,
                    latchVal, freqVal, 
                    latchZValid,latchExternalValid,
                    resetLatchValueValid,
                    compareOffsetSetDone,
                    compareEnableDone,
                    pulseTrainOutEnabled;

                CntInputData[] inputDatas;
                // All channels arrive from one call. A false result is reported on the status bar
                // and nothing is redrawn.
                if(m_brilatiaCntModule.ReadInputData(out inputDatas)==false)
                {
                    AppendStatusBarMesage("Read Counter Input Data Error");
                    return false;
                }

                // Sized by the returned array, while the loop below runs to ch_cnt. If ch_cnt is
                // larger, indexing throws and the method returns false.
                value = new string[inputDatas.Length];
                overflow = new string[inputDatas.Length];
                underflow = new string[inputDatas.Length];
                a_Status = new string[inputDatas.Length];
                b_Status = new string[inputDatas.Length];
                z_Status = new string[inputDatas.Length];
                l_status = new string[inputDatas.Length];
                latchVal = new string[inputDatas.Length];
                freqVal = new string[inputDatas.Length];
                latchZValid = new string[inputDatas.Length];
                latchExternalValid = new string[inputDatas.Length];
                setCounterDone = new string[inputDatas.Length];
                resetLatchValueValid = new string[inputDatas.Length];
                compareOffsetSetDone = new string[inputDatas.Length];
                compareEnableDone = new string[inputDatas.Length];
                pulseTrainOutEnabled = new string[inputDatas.Length];

               
                // Every field is converted to text with ToString, whatever its type.
                for (int ch = 0; ch < ch_cnt; ++ch)
                {
                    value[ch] = inputDatas[ch].counterValue.ToString();
                    overflow[ch] = inputDatas[ch].overFlow.ToString();
                    underflow[ch] = inputDatas[ch].underFlow.ToString();
                    a_Status[ch] = inputDatas[ch].statusOfInputA.ToString();
                    b_Status[ch] = inputDatas[ch].statusOfInputB.ToString();
                    z_Status[ch] = inputDatas[ch].statusOfInputZ.ToString();
                    l_status[ch] = inputDatas[ch].statusOfInputL.ToString();
                    latchVal[ch] = inputDatas[ch].latchValue.ToString();
                    freqVal[ch] = inputDatas[ch].frequencyValue.ToString();
                    latchZValid[ch] = inputDatas[ch].latchZValid.ToString();
                    latchExternalValid[ch] = inputDatas[ch].latchExternalValid.ToString();
                    setCounterDone[ch] = inputDatas[ch].setCounterDone.ToString();
                    resetLatchValueValid[ch] = inputDatas[ch].resetLatchValueValid.ToString();
                    compareOffsetSetDone[ch] = inputDatas[ch].setPositionCompareOffsetDone.ToString();
                    compareEnableDone[ch] = inputDatas[ch].enablePositionCompareDone.ToString();
                    pulseTrainOutEnabled[ch] = inputDatas[ch].enablePulseTrainOutputDone.ToString();
                }


                // Suppresses redraws while several columns change. Closed by EndUpdate after the
                // last column.
                m_infoDataView.DataListTreeView.BeginUpdate();
                if(m_isCounterValueSupported)
                {
                    // The counter value also goes into main data column 1 of each channel's tree
                    // node.
                    int tmpSubColumnId = 1;
                    for (int i = 0; i < ch_cnt; ++i)
                        m_infoDataView.UpdateColumnTreeViewNodeMainData(i, tmpSubColumnId, m_fieldIndexMap[(int)FieldDefine.VALUE]    , value[i]        );

                    //Update the list view of the channel Information
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.VALUE]                    , value             );
                    // Input flags and statuses that exist only with counter value support.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.SET_CNT_DONE]             , setCounterDone    );
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.OVERFLOW]                 , overflow          );
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.UNDERFLOW]                , underflow         );
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.A_STSTUS]                 , a_Status          );
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.B_STATUS]                 , b_Status          );
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.Z_STATUS]                 , z_Status          );
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.L_STATUS]                 , l_status          );
                }
                if(m_isFrequencyValueSupported)
                {
                    // Only when frequency values are supported.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.FREQUENCY]                , freqVal         );
                }
                if(m_isLPinLatchSupported)
                {
                    // External latch valid flag, only with L pin latch support.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.LATCH_EXTERNAL_VALID]  , latchExternalValid);
                }
                if(m_isZPinLatchSupported)
                {
                    // Z latch valid flag, only with Z pin latch support.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.LATCH_Z_VALID]           , latchZValid);
                }
                if(m_isZPinLatchSupported||m_isLPinLatchSupported)
                {
                    // Shared latch value column for either pin.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.LATCH_VALUE]             , latchVal);
                }
                if(m_isPulseTrainOutputSupported)
                {
                    // The done flag for the pulse train enable, only with pulse train support.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.ENABLE_PULSE_TRAIN_OUTPUT_DONE], pulseTrainOutEnabled);
                }
                if(m_isPositionCompareSupported)
                {
                    // Compare related input flags, only with compare support.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.RESET_LATCH_VALUE_VALID]  , resetLatchValueValid);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.COMPARE_OFFSET_DONE]      , compareOffsetSetDone);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.COMPARE_ENABLE_DONE]      , compareEnableDone);
                }

                // Reached only when nothing threw. An exception skips it and returns false.
                m_infoDataView.DataListTreeView.EndUpdate();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the output data currently held for the slave and shows the output bits in their
        /// columns. It returns false on a failed read or any exception.
        /// </summary>
        public bool RefreshOutputData()
        {
            uint ch_cnt = 0;


            try
            {
                // The loop bound for the string arrays.
                ch_cnt = m_brilatiaCntModule.GetChannelCount();
                string[] setCnt, latchZEnable, 
                    latchExternalEnable,latchExternalRising,
                    latchExternalFalling, enableResetLatchValue,
                    setCompareOffsetValue, setCompareDirection,
                    enablePositionCompare, setPositionCompareOffsetValue,
                    enablePulseTrainOutput;

                CntOutputData[] outputDatas;
                // A false result is reported on the status bar and nothing is redrawn.
                if(m_brilatiaCntModule.ReadOutputData(out outputDatas)==false)
                {
                    AppendStatusBarMesage("Read back Counter output Data Error");                  
                    return false;
                }
                // Sized by the returned array. The loop below runs to ch_cnt, so a shorter array
                // makes it throw and return false.
                setCnt = new string[outputDatas.Length];
                latchZEnable = new string[outputDatas.Length];
                latchExternalEnable = new string[outputDatas.Length];
                latchExternalRising = new string[outputDatas.Length];
                latchExternalFalling = new string[outputDatas.Length];
                enableResetLatchValue = new string[outputDatas.Length];
                setCompareOffsetValue = new string[outputDatas.Length];
                setCompareDirection = new string[outputDatas.Length];
                enablePositionCompare = new string[outputDatas.Length];
                setPositionCompareOffsetValue = new string[outputDatas.Length];
                enablePulseTrainOutput = new string[outputDatas.Length];
                
                // Each output field of each channel becomes display text.
                for(int ch=0;ch<ch_cnt;++ch)
                {
                    setCnt[ch] = outputDatas[ch].setCounter.ToString();
                    latchZEnable[ch] = outputDatas[ch].latchZEnable.ToString();
                    latchExternalEnable[ch] = outputDatas[ch].latchExternalEnable.ToString();
                    latchExternalRising[ch] = outputDatas[ch].enableLatchExternalRising.ToString();
                    latchExternalFalling[ch] = outputDatas[ch].enableLatchExternalFalling.ToString();
                    enableResetLatchValue[ch] = outputDatas[ch].enableResetLatchValue.ToString();
                    setCompareOffsetValue[ch] = outputDatas[ch].setCompareOffsetValue.ToString();
                    setCompareDirection[ch] = outputDatas[ch].setCompareDirection.ToString();
                    enablePositionCompare[ch] = outputDatas[ch].enablePositionCompare.ToString();
                    setPositionCompareOffsetValue[ch] = outputDatas[ch].setPositionCompareOffsetValue.ToString();
                    enablePulseTrainOutput[ch] = outputDatas[ch].enablePulseTrainOutput.ToString();
                }

                // Closed by EndUpdate after the last column.
                m_infoDataView.DataListTreeView.BeginUpdate();
                if(m_isCounterValueSupported)
                {
                    // The set counter bit, only with counter value support.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.SET_CNT]                  , setCnt);
                }

                if(m_isLPinLatchSupported)
                {
                    // External latch enable bit, only with L pin latch support.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.ENABLE_LATCH_EXTERNAL]    , latchExternalEnable);
                }
                if(m_isZPinLatchSupported)
                {
                    // Z latch enable bit, only with Z pin latch support.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.ENABLE_LATCH_Z]           , latchZEnable);
                }
                if(m_isPositionCompareSupported)
                {
                    // SET_COMPARE_OFFSET receives the output bit here, and the configured offset
                    // in RefreshCompareSetting, so the two refreshes write the same column.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.SET_COMPARE_OFFSET]       , setCompareOffsetValue);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.SET_COMPARE_DIRECTION]    , setCompareDirection);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.ENABLE_POSITION_COMPARE]  , enablePositionCompare);
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.SET_COMPARE_OFFSET_VALUE] , setPositionCompareOffsetValue);
                    // Written under compare support. The column exists in that case whether or not
                    // pulse train is supported.
                    m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[(int)FieldDefine.ENABLE_PULSE_TRAIN_OUTPUT], enablePulseTrainOutput);
                }

                // Reached only when nothing threw.
                m_infoDataView.DataListTreeView.EndUpdate();

            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Output data is read only when the input read succeeded. Either failure returns false.
        /// </summary>
        public bool RefreshData()
        {

            // Input is read first. A failure stops here.
            if (RefreshInputData() == false)
                return false;

            // Runs only after a successful input refresh.
            if (RefreshOutputData() == false)
                return false;

            return true;
        }

        /// <summary>
        /// Refreshes the caches from the device, then copies them into a new CNT model. Fields of
        /// unsupported features keep the defaults of CntChannelStatus.
        /// </summary>
        public bool GetConfigFromDevice(ref ModuleIOConfig moduleIOConfig)
        {
            // Marks the model as carrying counter data.
            moduleIOConfig.IsCntModule = true;
            // A new CNT replaces whatever the model held before.
            moduleIOConfig.Cnt = new CNT();

            // The channel count comes from the module, and every loop below runs to it.
            moduleIOConfig.Cnt.CntTotal = (int)m_brilatiaCntModule.GetChannelCount();

            // Each guarded refresh fills its caches from the device before they are copied.
            if (m_isCntBoundarySupported)
            {
                RefreshCntBoundarySetting();
            }

            if(m_isLPinLatchSupported||m_isLPinResetSupported)
            {
                RefreshCntLPinSetting();
            }

            if(m_isZPinLatchSupported||m_isZPinResetSupported)
            {
                RefreshCntZPinSetting();
            }

            if(m_isFreqInputSrcSupported)
            {
                RefreshFreqInputSetting();
            }

            if(m_isReversionOfRotationSupported)
            {
                RefreshReversionOfRotation();
            }

            if(m_isPositionCompareSupported)
            {
                RefreshCompareSetting();
            }

            if(m_isPulseTrainOutputSupported)
            {
                RefreshPulseTrainOutputSetting();
            }

            if(m_isPulseGateSupported)
            {
                RefreshPulseGateSetting();
            }

            // The counter value is refreshed without a flag check, because SetValue is copied for
            // every channel below.
            RefreshCntSetValues();
            RefreshCntSetValues();
            // Mode and filter are refreshed last and copied for every channel.
            RefreshCntMode();
            RefreshDigitalFilter();


            // One status object per channel, indexed by channel number.
            moduleIOConfig.Cnt.ChannelStatus = new CntChannelStatus[moduleIOConfig.Cnt.CntTotal];
            for (int i = 0; i < moduleIOConfig.Cnt.CntTotal; ++i)
            {
                moduleIOConfig.Cnt.ChannelStatus[i] = new CntChannelStatus();
                //All supported
                moduleIOConfig.Cnt.ChannelStatus[i].ChannelNum = i;
                // Raw device ids are stored, not combo indexes, so SetConfigToDevice can write
                // them back directly.
                moduleIOConfig.Cnt.ChannelStatus[i].Mode = m_iCntMode[i];
                moduleIOConfig.Cnt.ChannelStatus[i].Filter = m_iFilter[i];
                // The counter value read by RefreshCntSetValues.
                moduleIOConfig.Cnt.ChannelStatus[i].SetValue = m_uiCntSetValue[i];

                if(m_isCntBoundarySupported)
                {
                    // Boundary value and enable, from the boundary cache.
                    moduleIOConfig.Cnt.ChannelStatus[i].Boundary = m_uiCntBoundary[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].BoundaryEnable = m_bCntBoundaryEnable[i];
                }

                if(m_isLPinLatchSupported||m_isLPinResetSupported)
                {
                    moduleIOConfig.Cnt.ChannelStatus[i].LpinLatchPolarity = m_iCntLpinPolarity[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].LpinEnable = m_bCntLpinEnable[i];
                    // The enum is stored as its integer value and cast back on load.
                    moduleIOConfig.Cnt.ChannelStatus[i].LpinFunction = (int)(m_CntLpinFunction[i]);
                }

                if(m_isZPinLatchSupported||m_isZPinResetSupported)
                {
                    moduleIOConfig.Cnt.ChannelStatus[i].ZpinLatchPolarity = m_iCntZpinPolarity[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].ZpinEnable = m_bCntZpinEnable[i];
                    // The Z pin function is stored as an int, like the L pin.
                    moduleIOConfig.Cnt.ChannelStatus[i].ZpinFunction = (int)(m_CntZpinFunction[i]);
                }

                if(m_isFreqInputSrcSupported)
                {
                    // Raw source id.
                    moduleIOConfig.Cnt.ChannelStatus[i].FrequencyInput = m_iFreqInput[i];
                }

                if(m_isReversionOfRotationSupported)
                {
                    // Raw rotation id.
                    moduleIOConfig.Cnt.ChannelStatus[i].ReversionOfRotation = m_iCntReverseRotation[i];
                }

                if(m_isPositionCompareSupported)
                {
                    // Seven compare values, stored as read from the device.
                    moduleIOConfig.Cnt.ChannelStatus[i].CompareEnabled = m_bCompareEnabled[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].CompareSource = m_iCompareSource[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].CompareLPinPolarity = m_iCompareLPinPolarity[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].CompareOutputPolarity = m_iCompareOutputPolarity[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].CompareOutputWidth = m_uiCompareOutputWidth[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].CompareOffsetValue = m_uiCompareOffsetValue[i];
                    // Direction flag, true for Reverse.
                    moduleIOConfig.Cnt.ChannelStatus[i].CompareDirection = m_bCompareDirection[i];
                }

                if(m_isPulseTrainOutputSupported)
                {
                    // Enable, both widths and the number are copied together.
                    moduleIOConfig.Cnt.ChannelStatus[i].PulseTrainOutputEnabled = m_bPulseTrainOutputEnable[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].PulseTrainNegWidth = m_iPulseTrainNegWidth[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].PulseTrainPosWidth = m_iPulseTrainPosWidth[i];
                    moduleIOConfig.Cnt.ChannelStatus[i].PulseTrainNumber = m_iPulseTrainNumber[i];
                }

                if(m_isPulseGateSupported)
                {
                    // Raw gate polarity id from the Z pin polarity enum.
                    moduleIOConfig.Cnt.ChannelStatus[i].PulseGatePolarity = m_iPulseGatePolarity[i];
                }
            }
            // Always true. A failed refresh only leaves stale cache values in the model.
            return true;
        }

        /// <summary>
        /// Writes the model in a fixed order: mode, filter, Z pin, L pin, value, boundary value
        /// then boundary enable, gate, frequency input, rotation, then compare with enable last.
        /// After the first error every later stage is skipped, and only that error is posted. The
        /// result is true only if no write failed.
        /// </summary>
        public bool SetConfigToDevice(ref ModuleIOConfig moduleIOConfig)
        {
            //All supported
            int[] Cnt_Mode;
            // Local copies of the model's values, one entry per model channel.
            int[] Cnt_Filter;
            int[] Cnt_ZpinPolarity;
            int[] Cnt_LpinPolarity;
            bool[] Cnt_ZpinEnable;
            bool[] Cnt_LpinEnable;
            int[] Cnt_ZpinFunction;
            int[] Cnt_LpinFunction;

            uint[] Cnt_Setvalue;

            uint[] Cnt_Boundary;
            bool[] Cnt_BoundaryEnable;

            int[] Cnt_FreqInput;

            int[] Cnt_ReverseRotation;

            int[] Cnt_CompareSource;
            int[] Cnt_CompareLPolarity;
            int[] Cnt_CompareOutPolarity;
            uint[] Cnt_CompareOutWidth;
            uint[] Cnt_CompareOffset;
            bool[] Cnt_CompareDirection;
            bool[] Cnt_CompareEnable;

            int[] Cnt_PulseGatePolarity;




            // Shared across every stage. Once a stage fails, every later stage checks this and is
            // skipped.
            BrilatiaErr err = BrilatiaErr.BRILATIA_ERR_OK;

            // Holds the most recent error text for the status bar.
            String szMsg = "";




            #region get data from model
            // Sized by the model's CntTotal, not by the module's channel count, so a model saved
            // from a device with fewer or more channels drives the loop bounds.
            Cnt_Mode = new int[moduleIOConfig.Cnt.CntTotal];
            Cnt_Filter = new int[moduleIOConfig.Cnt.CntTotal];
            Cnt_ZpinPolarity = new int[moduleIOConfig.Cnt.CntTotal];
            Cnt_LpinPolarity = new int[moduleIOConfig.Cnt.CntTotal];
            Cnt_ZpinEnable = new bool[moduleIOConfig.Cnt.CntTotal];
            Cnt_LpinEnable = new bool[moduleIOConfig.Cnt.CntTotal];
            Cnt_ZpinFunction = new int[moduleIOConfig.Cnt.CntTotal];
            Cnt_LpinFunction = new int[moduleIOConfig.Cnt.CntTotal];

            Cnt_Setvalue = new uint[moduleIOConfig.Cnt.CntTotal];

            Cnt_Boundary = new uint[moduleIOConfig.Cnt.CntTotal];
            Cnt_BoundaryEnable = new bool[moduleIOConfig.Cnt.CntTotal];

            Cnt_FreqInput = new int[moduleIOConfig.Cnt.CntTotal];

            Cnt_ReverseRotation = new int[moduleIOConfig.Cnt.CntTotal];

            Cnt_CompareSource = new int[moduleIOConfig.Cnt.CntTotal];
            Cnt_CompareLPolarity = new int[moduleIOConfig.Cnt.CntTotal];
            Cnt_CompareOutPolarity = new int[moduleIOConfig.Cnt.CntTotal];
            Cnt_CompareOutWidth = new uint[moduleIOConfig.Cnt.CntTotal];
            Cnt_CompareOffset = new uint[moduleIOConfig.Cnt.CntTotal];
            Cnt_CompareDirection = new bool[moduleIOConfig.Cnt.CntTotal];
            Cnt_CompareEnable = new bool[moduleIOConfig.Cnt.CntTotal];

            Cnt_PulseGatePolarity = new int[moduleIOConfig.Cnt.CntTotal];

            // ChannelStatus must hold at least CntTotal entries. Values of unsupported features
            // stay 0 or false and are never written.
            for (int i = 0; i < moduleIOConfig.Cnt.CntTotal; ++i)
            {
                // Mode, filter and value are taken for every channel.
                Cnt_Mode[i] = moduleIOConfig.Cnt.ChannelStatus[i].Mode;
                Cnt_Filter[i] = moduleIOConfig.Cnt.ChannelStatus[i].Filter;
                Cnt_Setvalue[i] = moduleIOConfig.Cnt.ChannelStatus[i].SetValue;

                // Pin values are taken only when that pin has a function, and stay zero otherwise.
                if(m_isZPinLatchSupported||m_isZPinResetSupported)
                {
                    Cnt_ZpinPolarity[i] = moduleIOConfig.Cnt.ChannelStatus[i].ZpinLatchPolarity;
                    Cnt_ZpinEnable[i] = moduleIOConfig.Cnt.ChannelStatus[i].ZpinEnable;
                    Cnt_ZpinFunction[i] = moduleIOConfig.Cnt.ChannelStatus[i].ZpinFunction;
                }
                if(m_isLPinLatchSupported||m_isLPinResetSupported)
                {
                    Cnt_LpinPolarity[i] = moduleIOConfig.Cnt.ChannelStatus[i].LpinLatchPolarity;
                    Cnt_LpinEnable[i] = moduleIOConfig.Cnt.ChannelStatus[i].LpinEnable;
                    Cnt_LpinFunction[i] = moduleIOConfig.Cnt.ChannelStatus[i].LpinFunction;
                }
                // Boundary values, only with boundary support.
                if(m_isCntBoundarySupported)
                {
                    Cnt_Boundary[i] = moduleIOConfig.Cnt.ChannelStatus[i].Boundary;
                    Cnt_BoundaryEnable[i] = moduleIOConfig.Cnt.ChannelStatus[i].BoundaryEnable;
                }
                if(m_isFreqInputSrcSupported)
                {
                    // Frequency source, only with source support.
                    Cnt_FreqInput[i] = moduleIOConfig.Cnt.ChannelStatus[i].FrequencyInput;
                }
                if(m_isReversionOfRotationSupported)
                {
                    // Rotation id, only with rotation support.
                    Cnt_ReverseRotation[i] = moduleIOConfig.Cnt.ChannelStatus[i].ReversionOfRotation;
                }
                if(m_isPositionCompareSupported)
                {
                    // All compare values, only with compare support.
                    Cnt_CompareEnable[i] = moduleIOConfig.Cnt.ChannelStatus[i].CompareEnabled;
                    Cnt_CompareSource[i] = moduleIOConfig.Cnt.ChannelStatus[i].CompareSource;
                    Cnt_CompareLPolarity[i] = moduleIOConfig.Cnt.ChannelStatus[i].CompareLPinPolarity;
                    Cnt_CompareOutPolarity[i] = moduleIOConfig.Cnt.ChannelStatus[i].CompareOutputPolarity;
                    Cnt_CompareOutWidth[i] = moduleIOConfig.Cnt.ChannelStatus[i].CompareOutputWidth;
                    Cnt_CompareOffset[i] = moduleIOConfig.Cnt.ChannelStatus[i].CompareOffsetValue;
                    Cnt_CompareDirection[i] = moduleIOConfig.Cnt.ChannelStatus[i].CompareDirection;
                }
                if(m_isPulseGateSupported)
                {
                    // Gate polarity, only with gate support.
                    Cnt_PulseGatePolarity[i] = moduleIOConfig.Cnt.ChannelStatus[i].PulseGatePolarity;
                }
            }
            #endregion get data from model

            #region Apply Settings to device
            /**************************************Set Cnt Mode*************************************/
            for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
            {
                // Mode is written first because the later settings follow it in the list above.
                err = m_brilatiaCntModule.SetCntMode(ch, Cnt_Mode[ch]);
                // The first failing channel stops the mode loop, and the failure skips every later
                // stage.
                if (err != BrilatiaErr.BRILATIA_ERR_OK)
                    break;
            }
            if (BrilatiaErr.BRILATIA_ERR_OK != err)
            {
                // Only the failing stage posts a message.
                szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set modes", err);
                AppendStatusBarMesage(szMsg);
            }

            /**************************************Set Filter Value*********************************/
            if (err == BrilatiaErr.BRILATIA_ERR_OK)
            {
                for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                {
                    // Filter ids are written as stored, with no enum conversion.
                    err = m_brilatiaCntModule.SetInputFilter(ch, Cnt_Filter[ch]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (BrilatiaErr.BRILATIA_ERR_OK != err)
                {
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Filter", err);
                    AppendStatusBarMesage(szMsg);
                }
            }

            /****************************Set Z Pin settings*****************************************/
            if(m_isZPinLatchSupported||m_isZPinResetSupported)
            {
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                    {
                        // The stored int is cast back to ExternalPinFunction.
                        err = m_brilatiaCntModule.SetZpinFunction(ch, Cnt_ZpinEnable[ch], (ExternalPinFunction)Cnt_ZpinFunction[ch], Cnt_ZpinPolarity[ch]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                    if (BrilatiaErr.BRILATIA_ERR_OK != err)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Z pin setting", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
            }

            /****************************Set L Pin settings******************************************/
            if(m_isLPinLatchSupported||m_isLPinResetSupported)
            {
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                    {
                        // L pin values are written as stored, like the Z pin.
                        err = m_brilatiaCntModule.SetLpinFunction(ch, Cnt_LpinEnable[ch], (ExternalPinFunction)Cnt_LpinFunction[ch], Cnt_LpinPolarity[ch]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                    if (BrilatiaErr.BRILATIA_ERR_OK != err)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set L pin setting", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
            }

            /********************************* Set CNT value*************************************/
            if (err == BrilatiaErr.BRILATIA_ERR_OK)
            {
                for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                {
                    // Counter values are written after mode, filter and pins.
                    err = m_brilatiaCntModule.SetCntValue(ch, Cnt_Setvalue[ch]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (BrilatiaErr.BRILATIA_ERR_OK != err)
                {
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Counter Value", err);
                    AppendStatusBarMesage(szMsg);
                }
            }

            /****************************Counter boundary settings***********************************/
            if(m_isCntBoundarySupported)
            {
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                    {
                        // All boundary values are written before any boundary enable.
                        err = m_brilatiaCntModule.SetCntBoundaryValue(ch, Cnt_Boundary[ch]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                    if (BrilatiaErr.BRILATIA_ERR_OK != err)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Boundary Value", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                    {
                        // Enables are written in a separate pass after every value has succeeded.
                        err = m_brilatiaCntModule.SetCntBoundaryEnable(ch, Cnt_BoundaryEnable[ch]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                    if (BrilatiaErr.BRILATIA_ERR_OK != err)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Boundary Enable setting", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
            }


            /**************************************Set Pulse Gate Polarity***************************/
            if((m_isPulseGateSupported)&&(err == BrilatiaErr.BRILATIA_ERR_OK))
            {
                for(int ch=0;ch<moduleIOConfig.Cnt.CntTotal; ++ch)
                {
                    // Gate polarity ids are written as stored.
                    err = m_brilatiaCntModule.SetZPinAsGatePolarity(ch,Cnt_PulseGatePolarity[ch]);
                    if(err!=BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if(BrilatiaErr.BRILATIA_ERR_OK!=err)
                {
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Pulse Gate Polarity setting", err);
                    AppendStatusBarMesage(szMsg);
                }
            }

            /****************************Frequency Input Source settings*************************/
            if((m_isFreqInputSrcSupported) && (err == BrilatiaErr.BRILATIA_ERR_OK))
            {
                for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                {
                    // Frequency source ids are written as stored.
                    err = m_brilatiaCntModule.SetFreqMeasureInput(ch, Cnt_FreqInput[ch]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (BrilatiaErr.BRILATIA_ERR_OK != err)
                {
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Frequency Input setting", err);
                    AppendStatusBarMesage(szMsg);
                }
            }


            /****************************Reversion Of Rotation******************************/
            if(m_isReversionOfRotationSupported && (err == BrilatiaErr.BRILATIA_ERR_OK))
            {
                for(int ch=0;ch<moduleIOConfig.Cnt.CntTotal; ++ch)
                {
                    // Rotation ids are written as stored.
                    err = m_brilatiaCntModule.SetReversionOfRotation(ch, Cnt_ReverseRotation[ch]);
                    if (err != BrilatiaErr.BRILATIA_ERR_OK)
                        break;
                }
                if (BrilatiaErr.BRILATIA_ERR_OK != err)
                {
                    szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Reversion Of Rotation setting", err);
                    AppendStatusBarMesage(szMsg);
                }
            }

            /****************************Position Compare settings******************************/
            if(m_isPositionCompareSupported)
            {
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                    {
                        // Source first among the compare settings.
                        err = m_brilatiaCntModule.SetPositionCompareSourceSelect(ch, Cnt_CompareSource[ch]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                    if (BrilatiaErr.BRILATIA_ERR_OK != err)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Compare Source setting", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                    {
                        // Compare latch polarity ids.
                        err = m_brilatiaCntModule.SetPositionCompareLatchPolarity(ch, Cnt_CompareLPolarity[ch]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                    if (BrilatiaErr.BRILATIA_ERR_OK != err)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Compare Latch Polarity setting", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                    {
                        // Compare output polarity ids.
                        err = m_brilatiaCntModule.SetPositionCompareOutputPolarity(ch, Cnt_CompareOutPolarity[ch]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                    if (BrilatiaErr.BRILATIA_ERR_OK != err)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Compare Output Polarity setting", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                    {
                        // Compare output widths.
                        err = m_brilatiaCntModule.SetPositionCompareOutputWidth(ch, Cnt_CompareOutWidth[ch]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                    if (BrilatiaErr.BRILATIA_ERR_OK != err)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Compare Output Width setting", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                    {
                        // Offset and direction are written together, with direction true meaning
                        // Reverse.
                        err = m_brilatiaCntModule.SetCompareOffsetValue(ch, Cnt_CompareOffset[ch], Cnt_CompareDirection[ch]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                    if (BrilatiaErr.BRILATIA_ERR_OK != err)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Compare Offset Value setting", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
                // Compare is enabled only after source, polarities, width and offset have been
                // written.
                if (err == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    for (int ch = 0; ch < moduleIOConfig.Cnt.CntTotal; ++ch)
                    {
                        // The stored enable flag decides per channel whether compare ends up on or
                        // off.
                        err = m_brilatiaCntModule.SetPositionCompareEnable(ch, Cnt_CompareEnable[ch]);
                        if (err != BrilatiaErr.BRILATIA_ERR_OK)
                            break;
                    }
                    if (BrilatiaErr.BRILATIA_ERR_OK != err)
                    {
                        szMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Compare enable setting", err);
                        AppendStatusBarMesage(szMsg);
                    }
                }
            }
            #endregion Apply Settings to device

            // true only when err is still OK after every stage that ran.
            return (BrilatiaErr.BRILATIA_ERR_OK==err);
        }

        public bool IsSupportLoadSaveConfig()
        {
            // Always true: this page supports saving and loading its configuration.
            return true;
        }
        #endregion Public function

    }

}

using System;




namespace Advantech.ValvaVia
{
    // Counter module control
    public class BrilatiaCntModule : IBrilatiaModule
    {
        // BRILATIA-5081 is a known old product that has different TPDO and RPDO settings. It has to be treated specially in some functions
        private const string Brilatia5081ProductType = "BRILATIA-5081";
        // Counter input PDO object column
        public static readonly string CounterChanInputPdoPrefix = "CI{0}_";
        // Counter output PDO object column
        private static readonly string CounterChanOutputPdoPrefix = "CO{0}_";
        // Counter settings object column
        private static readonly string CounterChanCfgPrefix = "C{0}_";
        // BRILATIA-5081 counter input PDO object column
        private static readonly string Brilatia5081CounterInputPdoBitDataPrefix = "Status__";
        // BRILATIA-5081 counter output PDO object column
        private static readonly string Brilatia5081CounterOutputBitDataPdoPrefix = "Control__";
        // APS input PDO table column names
        public static readonly string InputPdoFieldCounterValueColumnName = "Counter_Value";
        private static readonly string InputPdoFieldStatusOfInputAColumnName = "Status_of_Input_A";
        private static readonly string InputPdoFieldStatusOfInputBColumnName = "Status_of_Input_B";
        private static readonly string InputPdoFieldStatusOfInputZColumnName = "Status_of_Input_Z";
        private static readonly string InputPdoFieldStatusOfInputLColumnName = "Status_of_external_Latch";
        private static readonly string InputPdoFieldFrequencyValueColumnName = "Frequency_Value";
        private static readonly string InputPdoFieldUnderFlow = "Under_Flow";
        private static readonly string InputPdoFieldOverFlow = "Over_Flow";
        private static readonly string InputPdoFieldLatchValueColumnName = "Latch_Value";
        private static readonly string InputPdoFieldLatchZValidColumnName = "Latch_Z_Valid";
        private static readonly string InputPdoFieldLatchExternalValidColumnName = "Latch_External_Valid";
        // UI control names
        private static readonly string UiControlSetCounterMode = "Mode_Select";
        private static readonly string UiControlSetReversionOfRotation = "Reversion_of_Rotation";
        private static readonly string UiControlSetZPulseActivePolarity = "Z_Pulse_Active_Polarity";
        private static readonly string UiControl5081SetZPulseActivePolarity = "Z_And_Gate_Active_Polarity";
        private static readonly string UiControlSetExternalLatchActivePolarity = "External_Latch_Active_Polarity";
        private static readonly string OutputPdoEnableLatchZ = "Enable_Latch_Z";
        private static readonly string OutputPdoEnableLatchExternal = "Enable_Latch_External";
        private static readonly string OutputPdoEnableLatchExternalRising = "Enable_Latch_External_Rising";
        private static readonly string OutputPdoEnableLatchExternalFalling = "Enable_Latch_External_Falling";
        private static readonly string OutputPdoEnableResetLatchValue = "Enable_Reset_Latch_Value";
        private static readonly string UiControlSetInputFilterTime = "Input_Filter_Time";
        private static readonly string OutputPdoFieldSetCounterValue = "Set_Counter_Value";
        private static readonly string OutputPdoFieldSetCounter = "Set_Counter";
        private static readonly string InputPdoFieldSetCounterDoneColumnName = "Set_Counter_Done";
        private static readonly string UiControlEnableZPulseReset = "Enable_Z_Pulse_Reset";
        private static readonly string UiControlEnableExternalReset = "Enable_External_Reset";
        private static readonly string UiControlEnableReloadCounterValues = "Enable_Register_Reload";
        private static readonly string UiControlSetReloadCounterValues = "Reload_Counter_Values";
        private static readonly string CfgFieldLocateModule = "LocateModule";
        private static readonly string UiControlFrequencyMeasureInput = "Frequency_Measure_Input_Select";
        private static readonly string UiControlCompareSourceSelect = "Position_Compare_Source_Select";
        private static readonly string UiControlCompareLatchPolarity = "Position_Comapre_Latch_Polarity";
        private static readonly string UiControlCompareLatchPolarity_Corrected = "Position_Compare_Latch_Polarity";     // corrected name,to be compatible with 5096
        private static readonly string UiControlCompareOutputPolarity = "Position_Compare_Output_Polarity";
        private static readonly string UiControlCompareOutputWidth = "Position_Compare_Output_Width";
        private static readonly string OutputPdoFieldSetPositionCompareOffset = "Set_Position_Compare_Offset";
        private static readonly string OutputPdoFieldSetCompareOffsetValue = "Set_Position_Compare_Offset_Value";
        private static readonly string OutputPdoFieldSetPositionCompareDirection = "Set_Position_Compare_Direction";
        private static readonly string OutputPdoFieldEnablePositionCompare = "Enable_Position_Compare";
        private static readonly string InputPdoFieldSetPositionCompareOffsetDone = "Set_Position_Compare_Offset_Done";
        private static readonly string InputPdoFieldEnablePositionCompareDone = "Enable_Position_Compare_Done";
        private static readonly string InputPdoFieldResetLatchValueValid = "Reset_Latch_Value_Valid";
        private static readonly string UiControlPulseTrainPos_Width = "Pulse_Train_Pos_Width";
        private static readonly string UiControlPulseTrainNeg_Width = "Pulse_Train_Neg_Width";
        private static readonly string UiControlPulseTrainNumber = "Pulse_Train_Number";
        private static readonly string OutputPdoFieldPulseTrainOutput = "Enable_Pulse_Train_Output";
        private static readonly string InputPdoFielEnablePulseTrainOutputDone = "Enable_Pulse_Train_Output_Done";
        // For BRILATIA-5081 the polarity fo LPin is not same as 5080 as model design changed
        private enum Brilatia5081LPinPolarity : int
        {
            RisingEdge = 0,
            FallingEdge = 1
        }

        /// <summary>
        /// Every call goes through this one module object; the class keeps no other state.
        /// </summary>
        private ECatModule m_ecatModule;
        // Some key values are retry to get as it needs some time to make it take effect
        private const int ReadBackStatusRetryTimes = 10;

        /// <summary>
        /// The argument is cast to ECatModule, so any other type throws InvalidCastException. The
        /// channel count is queried here as required after the module is created; the value is not
        /// kept.
        /// </summary>
        public BrilatiaCntModule(Object eCatModule)
        {
            // APS should be inited after it is created in order to retrive some necessary information
            m_ecatModule = (Advantech.ValvaVia.ECatModule)eCatModule;
            m_ecatModule.GetCntChannelCount();
        }

        public string GetModuleName()
        {
            return m_ecatModule.GetDeviceInfo().ProductType;
        }

        public UInt32 GetChannelCount()
        {
            return m_ecatModule.GetCntChannelCount();
        }

        // Functions refered to counter input mode
        /// <summary>
        /// Counter input mode availability check.
        /// </summary>
        /// <param name="enableInput">True if counter mode selectable. Otherwise false</param>
        /// <returns>A value defined in BrilatiaErr if succeeded. Otherwise false</returns>
        /// Note on availability check: Counter input mode is a configurable option in this module.
        public bool GetCntModeEnum(out string[] enumItems, out int[] ids)
        {
            // Counter input mode is common to all channels. Just take channel 0's name to look up in enum
            return m_ecatModule.GetEnumItems(GetCfgEntryName(UiControlSetCounterMode, 0), out enumItems, out ids);
        }

        /// <summary>
        /// An id that is not in the list yields the first entry and still returns true. Only a
        /// failed enum lookup returns false, and name is then unchanged.
        /// </summary>
        public bool GetCntModeName(int id, ref string name)
        {
            string[] enumList;
            int[] enumIds;
            int enumItemIdx = 0;
            bool result = GetCntModeEnum(out enumList, out enumIds);
            if (result)
            {
                // IndexOf returns -1 when the id is absent, which leads to the first-entry
                // fallback below.
                enumItemIdx = Array.IndexOf(enumIds, id);
                if (enumItemIdx == -1)
                {
                    name = enumList[0];
                    return result;
                }

                name = enumList[enumItemIdx];
            }

            return result;
        }

        /// <summary>
        /// Get Counter input mode of module.
        /// </summary>
        /// <param name="index">Parameter of type id.Channel number</param>
        /// <param name="id">Enumerated value of break assertion status in id.</param>
        /// <returns>A value defined in BrilatiaErr if succeeded. Otherwise false</returns>
        public BrilatiaErr GetCntMode(int channel, ref int id)
        {
            string configField = GetCfgEntryName(UiControlSetCounterMode, channel);
            Object fieldValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// Set Counter input mode of module.
        /// </summary>
        /// <param name="index">Parameter of type id.Channel number</param>
        /// <param name="id">Enumerated value of break assertion status in id.</param>
        /// <returns>A value defined in BrilatiaErr if succeeded. Otherwise false</returns>
        /// Note on operation: This function will do actual set (to hardware, not via command API)
        /// operation regardless of availability. It is caller's duty to make sure this functionality
        /// is supported by hardware, otherwise unknown error could take place.
        ///
        /// This function will not take effect immediately. It needs a LOCAL RESET to make the setting take effect.
        ///
        public BrilatiaErr SetCntMode(int channel, int id)
        {
            string configField = GetCfgEntryName(UiControlSetCounterMode, channel);
            // The id must be one of the ids from GetCntModeEnum; it is passed through without
            // checking.
            return m_ecatModule.SetConfigByName(configField, id);
        }

        /// <summary>
        /// The module checks whether the device support reading back counter value.
        /// </summary>
        /// <returns>
        /// True if supported.
        /// </returns>
        public bool IsCounterValueSupported()
        {
            object counterValue;

            return m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldCounterValueColumnName, 0), out counterValue);
        }

        /// <summary>
        /// The module checks whether the device support reading back frequency value.
        /// </summary>
        /// <returns>
        /// True if supported.
        /// </returns>
        public bool IsFrequencyValueSupported()
        {
            object counterValue;

            return m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldFrequencyValueColumnName, 0), out counterValue);
        }

        /// <summary>
        /// The module checks whether the device support Z Pulse latch function in PDO.
        /// </summary>
        /// <returns>
        /// True if supported.
        /// </returns>
        public bool IsZPinLatchSupported()
        {
            object configField;
            bool result = m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldLatchZValidColumnName, 0), out configField);
            if (m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                // BRILATIA-5081's latch and reset control is exclusive
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The 5081 polarity list is found under its own module-wide name without a channel prefix.
        /// Other models use channel 0's list, which the code treats as the same for every channel.
        /// </summary>
        public bool GetZPinPolarityEnum(out string[] enumItems, out int[] ids)
        {
            if (m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                return m_ecatModule.GetEnumItems(UiControl5081SetZPulseActivePolarity, out enumItems, out ids);
            }
            else
            {
                return m_ecatModule.GetEnumItems(string.Format(CounterChanCfgPrefix, 0) + UiControlSetZPulseActivePolarity, out enumItems, out ids);
            }
        }

        public bool IsLPinLatchSupported()
        {
            object configField;
            return m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldLatchExternalValidColumnName, 0), out configField);
        }

        /// <summary>
        /// The 5081 has no polarity config entry for the L pin; the list is built here from the two
        /// edge values so callers get the same form as other models.
        /// </summary>
        public bool GetLPinPolarityEnum(out string[] enumItems, out int[] ids)
        {
            if (m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                // The ids here are the enum values that Set5081LpinFunction and Get5081LpinSetting
                // compare against.
                enumItems = new string[2] { "Rising Edge", "Falling Edge" };
                ids = new int[2] { (int)Brilatia5081LPinPolarity.RisingEdge, (int)Brilatia5081LPinPolarity.FallingEdge };
                return true;
            }
            else
            {
                return m_ecatModule.GetEnumItems(GetCfgEntryName(UiControlSetExternalLatchActivePolarity, 0), out enumItems, out ids);
            }
        }

        /// <summary>
        /// Re-arms the Z latch and then the external latch. On the 5081 the external latch has
        /// separate rising and falling bits, so the bit is chosen from the current edge setting.
        /// Returns false at the first step that fails.
        /// </summary>
        public bool ClearLatch(int channel)
        {
            //  OD at PDO data mapping of <0x7010> <0x7110> <0x7210> <0x7310>
            bool result = ClearProcedure(channel, OutputPdoEnableLatchZ, InputPdoFieldLatchZValidColumnName);
            if (!result) return false;

            // OD at PDO data mapping of <0x7011> <0x7111> <0x7211> <0x7311>
            if (m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                int polarity = 0;
                bool enabled = false;
                // The edge is read back from the output bits so that the bit cleared is the one
                // that is actually armed.
                if (Get5081LpinSetting(channel, ref enabled, ref polarity) != BrilatiaErr.BrilatiaSuccess) return false;
                if (polarity == (int)Brilatia5081LPinPolarity.RisingEdge)
                {
                    result = ClearProcedure(channel, OutputPdoEnableLatchExternalRising, InputPdoFieldLatchExternalValidColumnName);
                }
                else
                {
                    result = ClearProcedure(channel, OutputPdoEnableLatchExternalFalling, InputPdoFieldLatchExternalValidColumnName);
                }
            }
            else
            {
                result = ClearProcedure(channel, OutputPdoEnableLatchExternal, InputPdoFieldLatchExternalValidColumnName);
            }

            if (!result) return false;

            return true;
        }

        /// <summary>
        /// Re-arms pulse train output the same way; returns true without writing if output is off
        /// or not yet done.
        /// </summary>
        public bool ClearPulseTrainOutput(int channel)
        {
            //  OD at PDO data mapping of <0x7030> <0x7130> <0x7230> <0x7330>
            if (!ClearProcedure(channel, OutputPdoFieldPulseTrainOutput, InputPdoFielEnablePulseTrainOutputDone)) return false;
            return true;
        }

        /// <summary>
        /// Toggles an enable bit off and back on so the module re-arms the function and drops its
        /// status bit. Returns true without writing when the output bit or the status bit already
        /// reads false. Returns false when the output entry is missing, a read fails, or the status
        /// bit is still set after every poll.
        /// </summary>
        private bool ClearProcedure(int channelIdx, string EnableKeyName, string statusKeyName)
        {
            // read back the status and clear the field of output PDO to zero
            EcatOdEntry eOutDE = m_ecatModule.GetEcatOutPdoOdEntry(GetOutputPdoEntryName(EnableKeyName, channelIdx));
            EcatOdEntry eInDE = m_ecatModule.GetEcatInPdoOdEntry(GetInputPdoEntryName(statusKeyName, channelIdx));

            if (eOutDE == null)
            {
                return false;
            }

            object clearBitOp;
            //Read Output data and confirm
            if (m_ecatModule.GetPdoPartical(eOutDE, out clearBitOp) != BrilatiaErr.BrilatiaSuccess) return false;

            object bitStatus;
            //Read Status
            if (m_ecatModule.GetPdoPartical(eInDE, out bitStatus) != BrilatiaErr.BrilatiaSuccess) return false;

            // Both bits must be set before anything is written; if either is already false there
            // is nothing to re-arm.
            if (Convert.ToBoolean(clearBitOp) == false || Convert.ToBoolean(bitStatus) == false)
            {
                // it is already cleared
                return true;
            }

            // Dropping the enable bit first lets the module clear the matching status bit; the
            // loop below waits for that.
            if (m_ecatModule.SetOutPdoPartical(eOutDE, false) != BrilatiaErr.BrilatiaSuccess) return false;

            // Polls up to 10 times and sleeps 10 ms after each failed read, so the wait is about
            // 100 ms at most. The counter only reaches 0 when every poll still saw the status bit
            // set.
            int readbackTimeoutTimer = ReadBackStatusRetryTimes;
            do
            {
                m_ecatModule.GetPdoPartical(eInDE, out bitStatus);

                if (!Convert.ToBoolean(bitStatus)) break;
                readbackTimeoutTimer--;
                System.Threading.Thread.Sleep(ReadBackStatusRetryTimes);

            } while (readbackTimeoutTimer > 0);

            // A nonzero counter means the status bit dropped. The enable bit is written back to
            // true so the function stays armed after the clear.
            if (readbackTimeoutTimer != 0)
            {
                if (m_ecatModule.SetOutPdoPartical(eOutDE, true) != BrilatiaErr.BrilatiaSuccess) return false;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counter input mode availability check.
        /// </summary>
        /// <param name="enableInput">True if counter mode selectable. Otherwise false</param>
        /// <returns>A value defined in BrilatiaErr if succeeded. Otherwise false</returns>
        /// Note on availability check: Counter input mode is a configurable option in this module.
        public bool GetInputFilterEnum(out string[] enumItems, out int[] ids)
        {
            // Counter input mode is common to all channels. Just take channel 0's name to look up in enum
            return m_ecatModule.GetEnumItems(GetCfgEntryName(UiControlSetInputFilterTime, 0), out enumItems, out ids);
        }

        /// <summary>
        /// Get Counter input mode of module.
        /// </summary>
        /// <param name="index">Parameter of type id.Channel number</param>
        /// <param name="id">Enumerated value of break assertion status in id.</param>
        /// <returns>A value defined in BrilatiaErr if succeeded. Otherwise false</returns>
        public BrilatiaErr GetInputFilter(int channel, ref int id)
        {
            string configField = GetCfgEntryName(UiControlSetInputFilterTime, channel);
            Object fieldValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// Set Counter input mode of module.
        /// </summary>
        /// <param name="index">Parameter of type id.Channel number</param>
        /// <param name="id">Enumerated value of break assertion status in id.</param>
        /// <returns>A value defined in BrilatiaErr if succeeded. Otherwise false</returns>
        /// Note on operation: This function will do actual set (to hardware, not via command API)
        /// operation regardless of availability. It is caller's duty to make sure this functionality
        /// is supported by hardware, otherwise unknown error could take place.
        ///
        /// This function will not take effect immediately. It needs a LOCAL RESET to make the setting take effect.
        ///
        public BrilatiaErr SetInputFilter(int channel, int id)
        {
            string configField = GetCfgEntryName(UiControlSetInputFilterTime, channel);
            // The id must come from GetInputFilterEnum; it is not checked here.
            return m_ecatModule.SetConfigByName(configField, id);
        }

        /// <summary>
        /// Set the counter value
        /// </summary>
        /// <param name="value">Counter value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        /// Note:
        /// <see cref="IsCounterValueSupported()"/>
        public BrilatiaErr SetCntValue(int channel, UInt32 value)
        {
            // Returns BrilatiaCommandFailed if the module does not confirm the load within about 100
            // ms.
            return SetCounterValueApplyingProcedure(channel, value);
        }

        /// <summary>
        /// Get the counter value
        /// </summary>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaErr.BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        /// Note:
        /// <see cref="IsCounterValueSupported()"/>
        public BrilatiaErr GetCntValue(int channel, ref UInt32 value)
        {
            string inputName;
            inputName = string.Format(CounterChanOutputPdoPrefix, channel) + OutputPdoFieldSetCounterValue;
            Object fieldValue;
            BrilatiaErr result;
            result = m_ecatModule.GetOutputPdoByName(GetOutputPdoEntryName(OutputPdoFieldSetCounterValue, channel), out fieldValue);
            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                value = Convert.ToUInt32(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// The module checks whether the device support Z Pulse latch function in Control.
        /// </summary>
        /// <remarks>
        /// This function check availability in both PDO and revelant configuration
        /// </remarks>
        /// <returns>
        /// True if supported.
        /// </returns>
        public bool IsZPinResetSupported()
        {
            Object field;
            bool pdoResult = m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoEnableLatchZ, 0), out field);
            if (pdoResult)
            {
                bool onRandom = false;
                if (GetZpinResetEnable(0, ref onRandom) != BrilatiaErr.BrilatiaSuccess)
                {
                    pdoResult = false;
                }
            }

            return pdoResult;
        }

        /// <summary>
        /// Turn on/off the reset upon Z Pulse function
        /// </summary>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaErr.BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        /// Note:
        /// <see cref="IsZPinResetSupported()"/>
        /// This function will not take effect immediately. It needs a LOCAL RESET to make the setting take effect.
        public BrilatiaErr SetZpinResetEnable(int channel, bool enabled)
        {
            string configField = GetCfgEntryName(UiControlEnableZPulseReset, channel);
            return m_ecatModule.SetConfigByName(configField, enabled);
        }

        /// <summary>
        /// Is the reset upon Z Pulse function on/off
        /// </summary>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaErr.BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        /// Note:
        /// <see cref="IsZPinResetSupported()"/>
        public BrilatiaErr GetZpinResetEnable(int channel, ref bool enabled)
        {
            string configField = GetCfgEntryName(UiControlEnableZPulseReset, channel);
            Object fieldValue;
            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out fieldValue);
            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// The module checks whether the device support LPin latch function in Control.
        /// </summary>
        /// <remarks>
        /// This function check availability in both PDO and revelant configuration
        /// </remarks>
        /// <returns>
        /// True if supported.
        /// </returns>
        public bool IsLPinResetSupported()
        {
            Object field;
            bool pdoResult = m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoEnableLatchExternal, 0), out field);
            if (pdoResult)
            {
                bool onRandon = false;
                if (GetLpinResetEnable(0, ref onRandon) != BrilatiaErr.BrilatiaSuccess)
                {
                    pdoResult = false;
                }
            }

            return pdoResult;
        }

        /// <summary>
        /// Set ZPIN's function to be reset, latch or gate, and polarity
        /// </summary>
        /// <param name="enabled">ZPIN's function enabled or not</param>
        /// <param name="function">0: latch; 1:reset</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        /// <note>
        /// The polarity value for BRILATIA-5081 is 1(Rising),0(Falling)
        /// and BRILATIA-5080 1(High), 2(Low).
        /// </note>
        public BrilatiaErr SetZpinFunction(int channel, bool enabled, ExternalPinFunction function, int polarity)
        {
            BrilatiaErr result = BrilatiaErr.BrilatiaSuccess;
            if( m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                result = Set5081ZpinFunction(channel, enabled, function, polarity);
            }
            else
            {
                result = Set5080ZpinFunction(channel, enabled, function, polarity);
            }
            return result;
        }

        public BrilatiaErr SetLpinFunction(int channel, bool enabled, ExternalPinFunction function, int polarity)
        {
            BrilatiaErr result = BrilatiaErr.BrilatiaSuccess;
            if (m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                result = Set5081LpinFunction(channel, enabled, function, polarity);
            }
            else
            {
                result = Set5080LpinFunction(channel, enabled, function, polarity);
            }
            return result;
        }

        /// <summary>
        /// On the 5081 the Z pin can only reset, so function is fixed to Reset_Counter. Only the
        /// polarity read result is returned; errors from reading the enable state are ignored and
        /// leave enabled as read.
        /// </summary>
        public BrilatiaErr GetZpinFunction(int channel, ref bool enabled, ref ExternalPinFunction function, ref int polarity)
        {
            BrilatiaErr result = BrilatiaErr.BrilatiaSuccess;
            if (m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                function = ExternalPinFunction.Reset_Counter;
                Get5081ZpinFunction(channel, ref enabled);
                result = GetZPinPolarity(channel, ref polarity);
            }
            else
            {
                Get5080ZpinFunction(channel, ref function, ref enabled);
                result = GetZPinPolarity(channel, ref polarity);
            }

            return result;
        }

        /// <summary>
        /// On the 5081 the L pin can only latch, so function is fixed to Latch_Counter. Enable
        /// state and polarity both come from the rising and falling output bits.
        /// </summary>
        public BrilatiaErr GetLpinFunction(int channel, ref bool enabled, ref ExternalPinFunction function, ref int polarity)
        {
            BrilatiaErr result = BrilatiaErr.BrilatiaSuccess;
            if (m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                function = ExternalPinFunction.Latch_Counter;
                result = Get5081LpinSetting(channel, ref enabled, ref polarity);
            }
            else
            {
                // Errors while reading the enable state are not passed on; only the polarity read
                // result is returned.
                Get5080LpinFunction(channel, ref function, ref enabled);
                result = GetLPinPolarity(channel, ref polarity);
            }

            return result;

        }

        /// <summary>
        /// Turn on/off the reset upon L Pulse function
        /// </summary>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaErr.BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        /// Note:
        /// <see cref="IsLPinResetSupported()"/>
        /// This function will not take effect immediately. It needs a LOCAL RESET to make the setting take effect.
        public BrilatiaErr SetLpinResetEnable(int channel, bool enabled)
        {
            string configField = GetCfgEntryName(UiControlEnableExternalReset, channel);
            return m_ecatModule.SetConfigByName(configField, enabled);
        }

        /// <summary>
        /// Is the reset upon L Pulse function on/off
        /// </summary>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaErr.BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        /// Note:
        /// <see cref="IsLPinResetSupported()"/>
        public BrilatiaErr GetLpinResetEnable(int channel, ref bool enabled)
        {
            string configField = GetCfgEntryName(UiControlEnableExternalReset, channel);
            Object fieldValue;
            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out fieldValue);
            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// Setting the reload counter values.
        /// </summary>
        /// <param name="value">reload counter value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaErr.BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        public BrilatiaErr SetCntBoundaryValue(int channel, UInt32 value)
        {
            string configField = GetCfgEntryName(UiControlSetReloadCounterValues, channel);
            // The value is written as is with no range check.
            return m_ecatModule.SetConfigByName(configField, value);
        }

        /// <summary>
        /// Get the reload counter value.
        /// </summary>
        /// <param name="value">reload counter value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        public BrilatiaErr GetCntBoundaryValue(int channel, ref UInt32 value)
        {
            string configField = GetCfgEntryName(UiControlSetReloadCounterValues, channel);
            Object configValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out configValue);
            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                value = Convert.ToUInt32(configValue);
            }

            return result;
        }

        /// <summary>
        /// Turn on/off the reload counter function.
        /// </summary>
        /// <param name="enabled">turn on/off the reload counter function</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaErr.BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        public BrilatiaErr SetCntBoundaryEnable(int channel, bool enabled)
        {
            string configField = GetCfgEntryName(UiControlEnableReloadCounterValues, channel);
            return m_ecatModule.SetConfigByName(configField, enabled);
        }

        /// <summary>
        /// Is the reload counter function on/off.
        /// </summary>
        /// <param name="enabled">is the reload counter function on/off</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaErr.BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        public BrilatiaErr GetCntBoundaryEnable(int channel, ref bool enabled)
        {
            string configField = GetCfgEntryName(UiControlEnableReloadCounterValues, channel);
            Object configValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out configValue);
            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(configValue);
            }

            return result;
        }

        /// <summary>
        /// The module checks whether the ZPIN as gate error function is supported .
        /// </summary>
        /// <returns>
        /// True if supported.
        /// False if not supported.
        /// </returns>
        public bool IsPulseGateSupported()
        {
            Object configField;
            return m_ecatModule.GetConfigByName(GetCfgEntryName(UiControl5081SetZPulseActivePolarity, 0), out configField) == BrilatiaErr.BrilatiaSuccess;
        }

        public UInt32 GetChannelInputDataSize()
        {
            return m_ecatModule.GetCntChannelInputDataSize();
        }
        public UInt32 GetChannelOutputDataSize()
        {
            return m_ecatModule.GetCntChannelOutputDataSize();
        }
        public UInt32 GetChannelInputIndexOffset()
        {
            return m_ecatModule.GetCntChannelInputIndexOffset();
        }
        public UInt32 GetChannelOutputIndexOffset()
        {
            return m_ecatModule.GetCntChannelOutputIndexOffset();
        }
        /// <summary>
        /// Access the TxPDO for all channel data.
        /// </summary>
        /// <param name="cntInputData">input data for all channel</param>
        /// <returns>
        /// True for success. False for failed
        /// </returns>
        public bool ReadInputData(out CntInputData[] cntInputData)
        {
            // Set to null first, so a failed read leaves the caller with null, not a partial
            // array.
            cntInputData = null;
            if (m_ecatModule.RetriveInputPdo())
            {
                UInt32 numOfChannels = m_ecatModule.GetCntChannelCount();
                cntInputData = new CntInputData[numOfChannels];
                // Channel count is read again here, so the array length follows the current
                // module.
                for (int i = 0; i < numOfChannels; ++i)
                {
                    object fieldValue;
                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldCounterValueColumnName, i), out fieldValue))
                    {
                        cntInputData[i].counterValue = Convert.ToUInt32(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldStatusOfInputAColumnName, i), out fieldValue))
                    {
                        cntInputData[i].statusOfInputA = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldStatusOfInputBColumnName, i), out fieldValue))
                    {
                        cntInputData[i].statusOfInputB = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldStatusOfInputZColumnName, i), out fieldValue))
                    {
                        cntInputData[i].statusOfInputZ = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldStatusOfInputLColumnName, i), out fieldValue))
                    {
                        cntInputData[i].statusOfInputL = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldFrequencyValueColumnName, i), out fieldValue))
                    {
                        cntInputData[i].frequencyValue = Convert.ToUInt32(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldUnderFlow, i), out fieldValue))
                    {
                        cntInputData[i].underFlow = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldOverFlow, i), out fieldValue))
                    {
                        cntInputData[i].overFlow = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldLatchValueColumnName, i), out fieldValue))
                    {
                        cntInputData[i].latchValue = Convert.ToUInt32(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldLatchZValidColumnName, i), out fieldValue))
                    {
                        cntInputData[i].latchZValid = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldLatchExternalValidColumnName, i), out fieldValue))
                    {
                        cntInputData[i].latchExternalValid = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldSetCounterDoneColumnName, i), out fieldValue))
                    {
                        cntInputData[i].setCounterDone = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldResetLatchValueValid, i), out fieldValue))
                    {
                        cntInputData[i].resetLatchValueValid = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldSetPositionCompareOffsetDone, i), out fieldValue))
                    {
                        cntInputData[i].setPositionCompareOffsetDone = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldEnablePositionCompareDone, i), out fieldValue))
                    {
                        cntInputData[i].enablePositionCompareDone = Convert.ToBoolean(fieldValue);
                    }

                    if (m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFielEnablePulseTrainOutputDone, i), out fieldValue))
                    {
                        cntInputData[i].enablePulseTrainOutputDone = Convert.ToBoolean(fieldValue);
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
        /// Access the RxPDO for all channel data.
        /// </summary>
        /// <param name="cntOutputData">output data for all channel</param>
        /// <returns>
        /// True for success. False for failed
        /// </returns>
        public bool ReadOutputData(out CntOutputData[] cntOutputData)
        {
            cntOutputData = null;
            if (m_ecatModule.RetriveOutputPdo())
            {
                UInt32 numOfChannel = m_ecatModule.GetCntChannelCount();
                cntOutputData = new CntOutputData[numOfChannel];
                for (int idx = 0; idx < numOfChannel; ++idx)
                {
                    Object outputData;

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoFieldSetCounter, idx), out outputData))
                    {
                        cntOutputData[idx].setCounter = Convert.ToBoolean(outputData);
                    }

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoFieldSetCounterValue, idx), out outputData))
                    {
                        cntOutputData[idx].setCounterValue = Convert.ToUInt32(outputData);
                    }

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoEnableLatchZ, idx), out outputData))
                    {
                        cntOutputData[idx].latchZEnable = Convert.ToBoolean(outputData);
                    }

                    // On the 5081 this field does not exist and stays false; its edge bits are
                    // filled from the two fields that follow.
                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoEnableLatchExternal, idx), out outputData))
                    {
                        cntOutputData[idx].latchExternalEnable = Convert.ToBoolean(outputData);
                    }

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoEnableLatchExternalRising, idx), out outputData))
                    {
                        cntOutputData[idx].enableLatchExternalRising = Convert.ToBoolean(outputData);
                    }

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoEnableLatchExternalFalling, idx), out outputData))
                    {
                        cntOutputData[idx].enableLatchExternalFalling = Convert.ToBoolean(outputData);
                    }

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoEnableResetLatchValue, idx), out outputData))
                    {
                        cntOutputData[idx].enableResetLatchValue = Convert.ToBoolean(outputData);
                    }

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoFieldSetCompareOffsetValue, idx), out outputData))
                    {
                        cntOutputData[idx].setCompareOffsetValue = Convert.ToUInt32(outputData);
                    }

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoFieldSetPositionCompareDirection, idx), out outputData))
                    {
                        cntOutputData[idx].setCompareDirection = Convert.ToBoolean(outputData);
                    }

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoFieldEnablePositionCompare, idx), out outputData))
                    {
                        cntOutputData[idx].enablePositionCompare = Convert.ToBoolean(outputData);
                    }

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoFieldSetPositionCompareOffset, idx), out outputData))
                    {
                        cntOutputData[idx].setPositionCompareOffsetValue = Convert.ToBoolean(outputData);
                    }

                    if (m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoFieldPulseTrainOutput, idx), out outputData))
                    {
                        cntOutputData[idx].enablePulseTrainOutput = Convert.ToBoolean(outputData);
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
        /// Is the on-board LED blinking function on/off.
        /// </summary>
        /// <param name="enabled">locate module</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaErr.BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        public BrilatiaErr GetLocateModuleEnable(ref bool enabled)
        {
            // enabled is reset to false so that a failed read never leaves a stale true.
            string configField = CfgFieldLocateModule;
            enabled = false;

            Object configValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out configValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(configValue);
            }

            return result;
        }

        /// <summary>
        /// Turn on/off the on-board LED blinking function.
        /// </summary>
        /// <param name="enabled">locate module</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        public BrilatiaErr SetLocateModuleEnable(bool enabled)
        {
            string configField = CfgFieldLocateModule;
            return m_ecatModule.SetConfigByName(configField, enabled);
        }

        /// <summary>
        /// The module checks whether the device support frequency measure function in PDO.
        /// </summary>
        /// <remarks>
        /// This function check availability in both PDO and revelant configuration
        /// </remarks>
        /// <returns>
        /// True if supported.
        /// </returns>
        public bool IsFreqMeasureSupported()
        {
            object configField;
            return m_ecatModule.GetInputPdoField(GetInputPdoEntryName(InputPdoFieldFrequencyValueColumnName, 0), out configField);
        }

        /// <summary>
        /// Get the enum list of Frequency measure input
        /// </summary>
        /// <param name="enumItems">enumerated items</param>
        /// <param name="ids">enumerated ids</param>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public bool GetFreqMeasureInputEnum(out string[] enumItems, out int[] ids)
        {
            // The 5081 keeps this list under the bare name. Other models use channel 0's prefixed
            // name, even on a single-channel module where GetCfgEntryName would add no prefix.
            if( m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                return m_ecatModule.GetEnumItems(UiControlFrequencyMeasureInput, out enumItems, out ids);
            }
            else
            {
                return m_ecatModule.GetEnumItems(string.Format(CounterChanCfgPrefix, 0) + UiControlFrequencyMeasureInput, out enumItems, out ids);
            }
        }

        /// <summary>
        /// Get the frequency measure input
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="id">enumerated value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetFreqMeasureInput(int channel, ref int id)
        {
            string configField = GetCfgEntryName(UiControlFrequencyMeasureInput, channel);
            Object fieldValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// Set the frequency measure input
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="id">enumerated value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetFreqMeasureInput(int channel, Int32 id)
        {
            string configField = GetCfgEntryName(UiControlFrequencyMeasureInput, channel);
            return m_ecatModule.SetConfigByName(configField, id);
        }

        /// <summary>
        /// Get the enum list of the reversion of rotation
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="enumItems">enumerated items</param>
        /// <param name="enumValues">enumerated ids</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public bool GetReversionOfRotationEnum(out string[] enumItems, out int[] ids)
        {
            // Counter input mode is common to all channels. Just take channel 0's name to look up in enum
            return m_ecatModule.GetEnumItems(GetCfgEntryName(UiControlSetReversionOfRotation, 0), out enumItems, out ids);
        }

        /// <summary>
        /// Get the reversion of rotation
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="id">enumerated value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetReversionOfRotation(int channel, ref int id)
        {
            string configField = GetCfgEntryName(UiControlSetReversionOfRotation, channel);
            Object fieldValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// Set the reversion of rotation
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="id">enumerated value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetReversionOfRotation(int channel, Int32 id)
        {
            string configField = GetCfgEntryName(UiControlSetReversionOfRotation, channel);
            return m_ecatModule.SetConfigByName(configField, id);
        }

        /// <summary>
        /// The module checks whether the device support compare function in PDO.
        /// </summary>
        /// <remarks>
        /// This function check availability in both PDO and revelant configuration
        /// </remarks>
        /// <returns>
        /// True if supported.
        /// </returns>
        public bool IsPositionCompareSupported()
        {
            object field;
            return m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoFieldEnablePositionCompare, 0), out field);
        }

        /// <summary>
        /// Position compare source select
        /// </summary>
        /// <param name="enumItems">enumerated items</param>
        /// <param name="ids">enumerated values</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public bool GetPositionCompareSourceSelectEnum(out string[] enumItems, out int[] ids)
        {
            // Looked up by bare name without a channel prefix, unlike the per-channel get and set.
            return m_ecatModule.GetEnumItems(UiControlCompareSourceSelect, out enumItems, out ids);
        }

        /// <summary>
        /// Position compare source select
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="id">enumerated value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPositionCompareSourceSelect(int channel, ref int id)
        {
            string configField = GetCfgEntryName(UiControlCompareSourceSelect, channel);
            Object fieldValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// Position compare source select
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="id">enumerated value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetPositionCompareSourceSelect(int channel, Int32 id)
        {
            string configField = GetCfgEntryName(UiControlCompareSourceSelect, channel);
            return m_ecatModule.SetConfigByName(configField, id);
        }

        /// <summary>
        /// Position compare latch polarity enumrate items
        /// </summary>
        /// <param name="enumItems">enumerated items</param>
        /// <param name="ids">enumerated values</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public bool GetPositionCompareLatchPolarityEnum(out string[] enumItems, out int[] ids)
        {
            // Only the misspelled name is looked up here; the 5096 fallback for this list is in
            // GetPositionCompareOutputPolarityEnum.
            return m_ecatModule.GetEnumItems(UiControlCompareLatchPolarity, out enumItems, out ids);
        }

        /// <summary>
        /// Position compare latch polarity
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="id">enumerated value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPositionCompareLatchPolarity(int channel, ref int id)
        {
            string configField = GetCfgEntryName(UiControlCompareLatchPolarity, channel);
            Object fieldValue;
            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out fieldValue);
            // When the misspelled field name is not in the device description, the correctly
            // spelled name is tried, which the 5096 uses. Any other error is returned without
            // retrying.
            if (result == BrilatiaErr.BrilatiaEsiInfoNotMatch)
            {
                // Compatibility with BRILATIA-5096.
                configField = GetCfgEntryName(UiControlCompareLatchPolarity_Corrected, channel);
                result = m_ecatModule.GetConfigByName(configField, out fieldValue);
            }

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// Position compare latch polarity
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="id">enumerated value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetPositionCompareLatchPolarity(int channel, Int32 id)
        {
            string configField = GetCfgEntryName(UiControlCompareLatchPolarity, channel);
            BrilatiaErr result = m_ecatModule.SetConfigByName(configField, id);
            // Same fallback as the getter: the correctly spelled name is tried only when the first
            // name is reported as missing.
            if (result == BrilatiaErr.BrilatiaEsiInfoNotMatch)
            {
                // Compatibility with BRILATIA-5096.
                configField = GetCfgEntryName(UiControlCompareLatchPolarity_Corrected, channel);
                result = m_ecatModule.SetConfigByName(configField, id);
            }

            return result;
        }

        /// <summary>
        /// Get the output polarity option select
        /// </summary>
        /// <param name="enumItems">enumerated items</param>
        /// <param name="ids">enumerated ids</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public bool GetPositionCompareOutputPolarityEnum(out string[] enumItems, out int[] ids)
        {
            bool result = m_ecatModule.GetEnumItems(UiControlCompareOutputPolarity, out enumItems, out ids);

            // When the output polarity list is not found, the enum list of the correctly spelled
            // latch polarity field is returned instead, for the 5096.
            if (!result)
            {
                //compatible with BRILATIA5096 for wrong config name
                result = m_ecatModule.GetEnumItems(UiControlCompareLatchPolarity_Corrected, out enumItems, out ids);
            }

            return result;
        }

        /// <summary>
        /// Get the polarity of position compare output signal
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="id">enumerated value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPositionCompareOutputPolarity(int channel, ref int id)
        {
            string configField = GetCfgEntryName(UiControlCompareOutputPolarity, channel);
            Object fieldValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// Set the polarity of position compare output signal
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="id">enumerated value</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetPositionCompareOutputPolarity(int channel, Int32 id)
        {
            string configField = GetCfgEntryName(UiControlCompareOutputPolarity, channel);
            return m_ecatModule.SetConfigByName(configField, id);
        }

        /// <summary>
        /// Set the output width of position compare output signal
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="value">output width</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetPositionCompareOutputWidth(int channel, UInt32 value)
        {
            string configField = GetCfgEntryName(UiControlCompareOutputWidth, channel);
            // The width is written as is; any limit is applied by the module.
            return m_ecatModule.SetConfigByName(configField, value);
        }

        /// <summary>
        /// Get the output width of position compare output signal
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="value">output width</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPositionCompareOutputWidth(int channel, ref UInt32 value)
        {
            string configField = GetCfgEntryName(UiControlCompareOutputWidth, channel);

            Object configValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out configValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                value = Convert.ToUInt32(configValue);
            }

            return result;
        }
        /// <summary>
        ///Set the offset value of position compare
        /// </summary>
        /// <param name="channel">channel</param>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetCompareOffsetValue(int channel, UInt32 offsetValue, bool direction)
        {
            // Returns BrilatiaCommandFailed if the done bit does not follow the trigger bit within
            // about 100 ms.
            return SetCompareOffsetValueProcedure(channel, offsetValue, direction);
        }

        /// <summary>
        /// Compare the offset value procedure
        /// </summary>
        /// <param name="channelIdx">Constant BrilatiaCounterChan0 or BrilatiaCounterChan1</param>
        /// <param name="offsetValue">Value to set</param>
        /// <param name="direction">1 encoder minus 0 encoder plus</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// BrilatiaEsiInfoNotMatch if ESI does not has
        /// BrilatiaFail if fail
        /// OtherErr Defined by slave
        /// </returns>
        private BrilatiaErr SetCompareOffsetValueProcedure(int channelIdx, object offsetValue, object direction)
        {
            // Offset value
            string fieldName;
            fieldName = GetOutputPdoEntryName(OutputPdoFieldSetCompareOffsetValue, channelIdx);
            BrilatiaErr result = m_ecatModule.SetOutputPdoByName(fieldName, offsetValue);
            if (result != BrilatiaErr.BrilatiaSuccess)
            {
                return result;
            }

            // Direction
            fieldName = GetOutputPdoEntryName(OutputPdoFieldSetPositionCompareDirection, channelIdx);
            result = m_ecatModule.SetOutputPdoByName(fieldName, direction);

            if (result != BrilatiaErr.BrilatiaSuccess)
            {
                return result;
            }

            // Rising trigger
            string outputBitPdoName = GetOutputPdoEntryName(OutputPdoFieldSetPositionCompareOffset, channelIdx);
            EcatOdEntry eOutputBitOdEntry = m_ecatModule.GetEcatOutPdoOdEntry(outputBitPdoName);

            string inputBitPdoName = GetInputPdoEntryName(InputPdoFieldSetPositionCompareOffsetDone, channelIdx);
            EcatOdEntry eInputBitOdEntry = m_ecatModule.GetEcatInPdoOdEntry(inputBitPdoName);

            Object clearBitOp;
            // With no output entry for the trigger bit, the value and direction are still written
            // and the last success result is returned without a handshake.
            if (eOutputBitOdEntry != null)
            {
                if (m_ecatModule.GetPdoPartical(eOutputBitOdEntry, out clearBitOp) == BrilatiaErr.BrilatiaSuccess)
                {

                    object bitStatus;
                    int readbackTimeoutTimer;
                    // A trigger bit still high from an earlier call is cleared first, and the done
                    // bit must fall, so the next write makes a new rising edge.
                    if (Convert.ToBoolean(clearBitOp) == true)
                    {
                        result = m_ecatModule.SetOutPdoPartical(eOutputBitOdEntry, false);
                        if (result != BrilatiaErr.BrilatiaSuccess)
                        {
                            return result;
                        }

                        readbackTimeoutTimer = ReadBackStatusRetryTimes;
                        do
                        {
                            m_ecatModule.GetPdoPartical(eInputBitOdEntry, out bitStatus);

                            if (!Convert.ToBoolean(bitStatus)) break;
                            readbackTimeoutTimer--;
                            System.Threading.Thread.Sleep(ReadBackStatusRetryTimes);

                        } while (readbackTimeoutTimer > 0);

                        if (readbackTimeoutTimer == 0)
                        {
                            return BrilatiaErr.BrilatiaCommandFailed;
                        }
                    }

                    // The rising edge asks the module to apply the offset;
                    // Set_Position_Compare_Offset_Done is then awaited.
                    result = m_ecatModule.SetOutPdoPartical(eOutputBitOdEntry, true);
                    if (result != BrilatiaErr.BrilatiaSuccess)
                    {
                        return result;
                    }

                    //Wait to set done
                    readbackTimeoutTimer = ReadBackStatusRetryTimes;
                    do
                    {
                        m_ecatModule.GetPdoPartical(eInputBitOdEntry, out bitStatus);

                        if (Convert.ToBoolean(bitStatus)) break;
                        readbackTimeoutTimer--;
                        System.Threading.Thread.Sleep(ReadBackStatusRetryTimes);

                    } while (readbackTimeoutTimer > 0);

                    if (readbackTimeoutTimer == 0)
                    {
                        return BrilatiaErr.BrilatiaCommandFailed;
                    }

                    // The trigger bit is returned low so the next offset change can make its own
                    // edge.
                    result = m_ecatModule.SetOutPdoPartical(eOutputBitOdEntry, false);
                }
            }

            return result;
        }

        /// <summary>
        /// Enable to compare the offset
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="enabled">enable</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetPositionCompareEnable(int channel, bool enabled)
        {
            // Written straight to the output PDO with no done-bit handshake. Use ClearCompare to
            // re-arm it.
            string inputBitPdoName = GetOutputPdoEntryName(OutputPdoFieldEnablePositionCompare, channel);
            return m_ecatModule.SetOutputPdoByName(inputBitPdoName, enabled);
        }

        /// <summary>
        /// Get whether to enable to compare the offset
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="enabled">is enable</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPositionCompareEnable(int channel, ref bool enabled)
        {
            string inputBitPdoName = GetOutputPdoEntryName(OutputPdoFieldEnablePositionCompare, channel);
            Object fieldValue;
            BrilatiaErr result = m_ecatModule.GetOutputPdoByName(inputBitPdoName, out fieldValue);
            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(fieldValue);
            }

            return result;
        }

        /// <summary>
        ///Get the direction of position compare
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="value">compare direction</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPositionCompareDirection(int channel, ref bool value)
        {
            string fieldName = GetOutputPdoEntryName(OutputPdoFieldSetPositionCompareDirection, channel);
            Object fieldValue;
            BrilatiaErr result = m_ecatModule.GetOutputPdoByName(fieldName, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                value = Convert.ToBoolean(fieldValue);
            }

            return result;
        }

        /// <summary>
        ///Get the value of position compare which is setted offset value
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="value">value of position compare</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPositionCompareValue(int channel, ref UInt32 value)
        {
            string fieldName = GetOutputPdoEntryName(OutputPdoFieldSetCompareOffsetValue, channel);
            Object fieldValue;
            BrilatiaErr result = m_ecatModule.GetOutputPdoByName(fieldName, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                value = Convert.ToUInt32(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// The module checks whether the device support pulse train output function in PDO.
        /// </summary>
        /// <remarks>
        /// This function check availability in both PDO and revelant configuration
        /// </remarks>
        /// <returns>
        /// True if supported.
        /// </returns>
        public bool IsPulseTrainSupported()
        {
            object configField;
            return m_ecatModule.GetOutputPdoField(GetOutputPdoEntryName(OutputPdoFieldPulseTrainOutput, 0), out configField);
        }

        /// <summary>
        /// Get the positive width of pulse train output signal
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="value">positive width</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPulseTrainOutputPosWidth(int channel, ref UInt32 value)
        {
            string configField = GetCfgEntryName(UiControlPulseTrainPos_Width, channel);
            Object configValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out configValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                value = Convert.ToUInt32(configValue);
            }

            return result;
        }

        /// <summary>
        /// Set the positive width of pulse train output signal
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="value">positive width</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetPulseTrainOutputPosWidth(int channel, UInt32 value)
        {
            string configField = GetCfgEntryName(UiControlPulseTrainPos_Width, channel);
            // The value is written unchanged; no check against the negative width or the pulse
            // count.
            return m_ecatModule.SetConfigByName(configField, value);
        }

        /// <summary>
        /// Get the negative width of pulse train output signal
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="value">negative width</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPulseTrainOutputNegWidth(int channel, ref UInt32 value)
        {
            string configField = GetCfgEntryName(UiControlPulseTrainNeg_Width, channel);

            Object configValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out configValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                value = Convert.ToUInt32(configValue);
            }

            return result;
        }

        /// <summary>
        /// Set the negative width of pulse train output signal
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="value">negative width</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetPulseTrainOutputNegWidth(int channel, UInt32 value)
        {
            string configField = GetCfgEntryName(UiControlPulseTrainNeg_Width, channel);
            return m_ecatModule.SetConfigByName(configField, value);
        }

        /// <summary>
        /// Get the number of pulse train output
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="value">number of pulse train output</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPulseTrainOutputNumber(int channel, ref UInt32 value)
        {
            string configField = GetCfgEntryName(UiControlPulseTrainNumber, channel);

            Object configValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out configValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                value = Convert.ToUInt32(configValue);
            }

            return result;
        }

        /// <summary>
        /// Set the number of pulse train output
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="value">number of pulse train output</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetPulseTrainOutputNumber(int channel, UInt32 value)
        {
            string configField = GetCfgEntryName(UiControlPulseTrainNumber, channel);
            // Written without a range check; zero is passed on as given.
            return m_ecatModule.SetConfigByName(configField, value);
        }

        /// <summary>
        /// Enable to pulse train output
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="enabled">enable</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr SetPulseTrainOutputEnable(int channel, bool enabled)
        {
            // Written straight to the output PDO without waiting for
            // Enable_Pulse_Train_Output_Done.
            string inputBitPdoName = GetOutputPdoEntryName(OutputPdoFieldPulseTrainOutput, channel);
            return m_ecatModule.SetOutputPdoByName(inputBitPdoName, enabled);
        }

        /// <summary>
        /// Get whether to enable to pulse train output
        /// </summary>
        /// <param name="channel">channel</param>
        /// <param name="enabled">is enabled</param>
        /// <returns>
        /// BrilatiaErr.BrilatiaSuccess if succeeded.
        /// otherwise BrilatiaErr.XXXXX
        /// </returns>
        /// <remarks>
        /// Refer to Counter functions
        /// </remarks>
        public BrilatiaErr GetPulseTrainOutputEnable(int channel, ref bool enabled)
        {
            string outputPdoName = GetOutputPdoEntryName(OutputPdoFieldPulseTrainOutput, channel);
            Object fieldValue;
            BrilatiaErr result = m_ecatModule.GetOutputPdoByName(outputPdoName, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// Builds the input PDO entry name for a channel. With more than one channel the name is
        /// prefixed, for example channel 2 gives "CI2_Latch_Z_Valid". A single-channel module has
        /// no channel prefix. Values wider than a bit keep their bare name, for example
        /// "Latch_Value", and bit fields get "Status__", for example "Status__Latch_Z_Valid". The
        /// channel argument is ignored in that case.
        /// </summary>
        public string GetInputPdoEntryName(string featureName, int channel)
        {
            string entryName;
            // GetChannelCount calls into the module on every name lookup, so each name costs one
            // extra call.
            if (GetChannelCount() > 1)
            {
                entryName = string.Format(CounterChanInputPdoPrefix, channel) + featureName;
            }
            else
            {
                // For the APS Counter Module, there are two single channel cases:
                // The First case is BRILATIA_5080 and BRILATIA_5086, which use  COunter_value as index
                // And PDO variable is virtual channel style.
                // The Second case is BRILATIA_5081, which use  BRILATIA_5081 as index. Which is virtual channel style. 
                // By PDO: Status_of_External_Latch  Status_of_external_Latch
                if (featureName == "Status_of_external_Latch")
                {
                    featureName = "Status_of_External_Latch";
                }

                if ((featureName == "Counter_Value") ||
                    (featureName == "Frequency_Value") ||
                    (featureName == "Enable_Pulse_Train_Output_Done") ||
                    (featureName == "Latch_Value"))
                {
                    entryName = featureName;
                }
                else
                {
                    entryName = Brilatia5081CounterInputPdoBitDataPrefix + featureName;
                }

            }
            return entryName;
        }

        /// <summary>
        /// Output counterpart of GetInputPdoEntryName. With multiple channels, channel 0 gives
        /// "CO0_Set_Counter". With a single channel, the value fields keep their bare name and the
        /// bit fields become "Control__Set_Counter".
        /// </summary>
        public string GetOutputPdoEntryName(string featureName, int channel)
        {
            string entryName;
            if (GetChannelCount() > 1)
            {
                entryName = string.Format(CounterChanOutputPdoPrefix, channel) + featureName;
            }
            else
            {
                if ((featureName == "Set_Counter_Value") ||
                (featureName == "Enable_Pulse_Train_Output") ||
                (featureName == "Set_Position_Compare_Offset_Value"))
                {
                    entryName = featureName;
                }
                else
                {
                    entryName = Brilatia5081CounterOutputBitDataPdoPrefix + featureName;
                }
            }
            return entryName;
        }

        /// <summary>
        /// Config names only get a prefix on multi-channel modules: channel 1 gives
        /// "C1_Mode_Select", and a single-channel module gives "Mode_Select".
        /// </summary>
        public string GetCfgEntryName(string featureName, int channel)
        {
            string entryName = featureName;

            if (GetChannelCount() > 1)
            {
                entryName = string.Format(CounterChanCfgPrefix, channel) + entryName;
            }

            return entryName;
        }

        /// <summary>
        /// Shares the Z polarity setting with the reset and latch functions, so changing the gate
        /// polarity also changes theirs.
        /// </summary>
        public BrilatiaErr SetZPinAsGatePolarity(int channel, int polarityId)
        {
            return SetZPinPolarity(channel, polarityId);
        }

        public BrilatiaErr GetZPinAsGatePolarity(int channel, ref int polarityId)
        {
            return GetZPinPolarity(channel, ref polarityId);
        }

        /// <summary>
        /// Writes the new value into Set_Counter_Value, then pulses Set_Counter and waits for
        /// Set_Counter_Done. A pulse is a false-then-true edge, which the module needs to take the
        /// value. The value is written first so it is already in place when the edge arrives.
        /// </summary>
        private BrilatiaErr SetCounterValueApplyingProcedure(int channelIdx, object newCounterValue)
        {
            string fieldName = GetOutputPdoEntryName(OutputPdoFieldSetCounterValue, channelIdx);
            BrilatiaErr result = m_ecatModule.SetOutputPdoByName(fieldName, newCounterValue);
            if (result != BrilatiaErr.BrilatiaSuccess)
            {
                return result;
            }

            string outputBitPdoName = GetOutputPdoEntryName(OutputPdoFieldSetCounter, channelIdx);
            EcatOdEntry eOutputBitOdEntry = m_ecatModule.GetEcatOutPdoOdEntry(outputBitPdoName);

            string inputBitPdoName = GetInputPdoEntryName(InputPdoFieldSetCounterDoneColumnName, channelIdx); ;
            EcatOdEntry eInputBitOdEntry = m_ecatModule.GetEcatInPdoOdEntry(inputBitPdoName);

            Object clearBitOp;
            // If the Set_Counter bit has no entry or cannot be read, the handshake is skipped. The
            // result of the value write is returned as is.
            if ((eOutputBitOdEntry != null) && (m_ecatModule.GetPdoPartical(eOutputBitOdEntry, out clearBitOp) == BrilatiaErr.BrilatiaSuccess))
            {

                object bitStatus;
                int readbackTimeoutTimer;
                // A trigger bit left high from an earlier call gives no new edge. It is cleared
                // first, and the method waits for Set_Counter_Done to fall before raising the bit
                // again.
                if (Convert.ToBoolean(clearBitOp) == true)
                {
                    result = m_ecatModule.SetOutPdoPartical(eOutputBitOdEntry, false);
                    if (result != BrilatiaErr.BrilatiaSuccess)
                    {
                        return result;
                    }

                    // Same wait as the others: up to 10 polls with 10 ms sleeps, about 100 ms in
                    // all. The status read result is not checked inside the loop.
                    readbackTimeoutTimer = ReadBackStatusRetryTimes;
                    do
                    {
                        m_ecatModule.GetPdoPartical(eInputBitOdEntry, out bitStatus);

                        if (!Convert.ToBoolean(bitStatus)) break;
                        readbackTimeoutTimer--;
                        System.Threading.Thread.Sleep(ReadBackStatusRetryTimes);

                    } while (readbackTimeoutTimer > 0);

                    if (readbackTimeoutTimer == 0)
                    {
                        return BrilatiaErr.BrilatiaCommandFailed;
                    }
                }

                // This rising edge asks the module to load Set_Counter_Value into the counter.
                result = m_ecatModule.SetOutPdoPartical(eOutputBitOdEntry, true);
                if (result != BrilatiaErr.BrilatiaSuccess)
                {
                    return result;
                }

                //Wait to set done
                readbackTimeoutTimer = ReadBackStatusRetryTimes;
                do
                {
                    m_ecatModule.GetPdoPartical(eInputBitOdEntry, out bitStatus);

                    if (Convert.ToBoolean(bitStatus)) break;
                    readbackTimeoutTimer--;
                    System.Threading.Thread.Sleep(ReadBackStatusRetryTimes);

                } while (readbackTimeoutTimer > 0);

                if (readbackTimeoutTimer == 0)
                {
                    return BrilatiaErr.BrilatiaCommandFailed;
                }

                // The bit is dropped after the confirmation so the next call starts from a low
                // level and can make a fresh edge.
                result = m_ecatModule.SetOutPdoPartical(eOutputBitOdEntry, false);
            }

            return result;
        }

        /// <summary>
        /// Re-arms position compare by pulsing its enable bit through ClearProcedure. Does nothing
        /// and returns true if compare is not enabled or not yet done.
        /// </summary>
        public bool ClearCompare(int channel)
        {
            // clear position compare BIT
            if (!ClearProcedure(channel, OutputPdoFieldEnablePositionCompare, InputPdoFieldEnablePositionCompareDone)) return false;
            return true;
        }

        /// <summary>
        /// The 5081 has separate rising and falling latch enable bits instead of a polarity
        /// setting. The bit for the other edge is cleared before the chosen one is written, so at
        /// most one edge is armed. Reset is not available on this pin and returns
        /// BrilatiaEsiInfoNotMatch.
        /// </summary>
        private BrilatiaErr Set5081LpinFunction(int channel, bool enabled, ExternalPinFunction function, int polarityId)
        {
            // Z or L or A/B polarity settings
            BrilatiaErr result = BrilatiaErr.BrilatiaSuccess;
            switch (function)
            {
                case ExternalPinFunction.Latch_Counter:
                    if (polarityId == (int)Brilatia5081LPinPolarity.RisingEdge)
                    {
                        result = m_ecatModule.SetOutputPdoByName(GetOutputPdoEntryName(OutputPdoEnableLatchExternalFalling, channel), false);
                        if (result == BrilatiaErr.BrilatiaSuccess)
                        {
                            result = m_ecatModule.SetOutputPdoByName(GetOutputPdoEntryName(OutputPdoEnableLatchExternalRising, channel), enabled);
                        }
                    }
                    else
                    {
                        result = m_ecatModule.SetOutputPdoByName(GetOutputPdoEntryName(OutputPdoEnableLatchExternalRising, channel), false);
                        if (result == BrilatiaErr.BrilatiaSuccess)
                        {
                            result = m_ecatModule.SetOutputPdoByName(GetOutputPdoEntryName(OutputPdoEnableLatchExternalFalling, channel), enabled);
                        }
                    }

                    break;
                case ExternalPinFunction.Reset_Counter:
                    result = BrilatiaErr.BrilatiaEsiInfoNotMatch;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same order as Set5080ZpinFunction, applied to the external L pin: reset is turned off
        /// for latch, and reset and latch are both set for reset.
        /// </summary>
        private BrilatiaErr Set5080LpinFunction(int channel, bool enabled, ExternalPinFunction function, int polarity)
        {
            // Z or L or A/B polarity settings
            BrilatiaErr result = BrilatiaErr.BrilatiaSuccess;
            switch (function)
            {
                case ExternalPinFunction.Latch_Counter:
                    result = SetLpinResetEnable(channel, false);
                    if (result == BrilatiaErr.BrilatiaSuccess)
                    {
                        result = SetLPinPolarity(channel, polarity);
                        if (result == BrilatiaErr.BrilatiaSuccess)
                        {
                            result = SetLPinLatchEnable(channel, enabled);
                        }
                    }
                    break;
                case ExternalPinFunction.Reset_Counter:
                    result = SetLPinPolarity(channel, polarity);
                    if (result == BrilatiaErr.BrilatiaSuccess)
                    {
                        result = SetLpinResetEnable(channel, enabled);
                        if (result == BrilatiaErr.BrilatiaSuccess)
                        {
                            result = SetLPinLatchEnable(channel, enabled);
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// The reset setting is read only after the latch bit reads successfully; otherwise both
        /// stay false and the pin reports disabled.
        /// </summary>
        private void Get5080ZpinFunction(int channel, ref ExternalPinFunction function, ref bool pinEnable)
        {
            bool latchEnable = false, resetEnable = false;
            if (GetZPinLatchEnable(channel, ref latchEnable) == BrilatiaErr.BrilatiaSuccess)
            {
                GetZpinResetEnable(channel, ref resetEnable);
            }

            Get5080ExternalPinFunctionHelper(latchEnable, resetEnable, ref function, ref pinEnable);
        }

        /// <summary>
        /// Reports enabled only when both the Z latch bit and the reset setting are on, matching
        /// the order used by Set5081ZpinFunction. If the latch read fails, both stay false.
        /// </summary>
        private void Get5081ZpinFunction(int channel, ref bool pinEnable)
        {
            bool latchEnable = false, resetEnable = false;
            if (GetZPinLatchEnable(channel, ref latchEnable) == BrilatiaErr.BrilatiaSuccess)
            {
                GetZpinResetEnable(channel, ref resetEnable);
            }

            pinEnable = (latchEnable && resetEnable);           
        }

        private void Get5080LpinFunction(int channel, ref ExternalPinFunction function, ref bool pinEnable)
        {
            bool latchEnable = false, resetEnable = false;
            if (GetLpinLatchEnable(channel, ref latchEnable) == BrilatiaErr.BrilatiaSuccess)
            {
                GetLpinResetEnable(channel, ref resetEnable);
            }

            Get5080ExternalPinFunctionHelper(latchEnable, resetEnable, ref function, ref pinEnable);
        }

        /// <summary>
        /// Only latchEnable decides whether the pin is enabled: the two-part condition reduces to
        /// latchEnable being true. resetEnable then picks the function. Examples: latch=true,
        /// reset=true gives Reset_Counter, enabled. latch=true, reset=false gives Latch_Counter,
        /// enabled. latch=false gives Latch_Counter, disabled, whatever reset is.
        /// </summary>
        private static void Get5080ExternalPinFunctionHelper(bool latchEnable, bool resetEnable, ref ExternalPinFunction function, ref bool pinEnable)
        {
            function = ExternalPinFunction.Reset_Counter;
            if ((resetEnable && latchEnable == true) || (!resetEnable && latchEnable == true))
            {
                pinEnable = true;
                if (resetEnable)
                {
                    function = ExternalPinFunction.Reset_Counter;
                }
                else
                {
                    function = ExternalPinFunction.Latch_Counter;
                }
            }
            else
            {
                pinEnable = false;
                function = ExternalPinFunction.Latch_Counter;
            }
        }

        /// <summary>
        /// Works out the enable state and polarity from the two edge bits. Rising is checked first,
        /// so if both bits are set the result is rising edge. Example: rising=false, falling=true
        /// gives enabled=true, polarity=FallingEdge. Both false gives enabled=false,
        /// polarity=RisingEdge.
        /// </summary>
        private BrilatiaErr Get5081LpinSetting(int channel, ref bool enabled, ref int polarity)
        {
            BrilatiaErr result = BrilatiaErr.BrilatiaSuccess;
            // enabled starts false so that a failed or null read reports the pin as disabled.
            // polarity is left unchanged when the first read fails.
            enabled = false;

            //Get Enable by Rising;
            object enable;
            result = m_ecatModule.GetOutputPdoByName(GetOutputPdoEntryName(OutputPdoEnableLatchExternalRising, channel), out enable);
            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                // Select rising first;
                if (enable != null && Convert.ToBoolean(enable))
                {
                    polarity = (int)Brilatia5081LPinPolarity.RisingEdge;
                    enabled = true;
                }
                else
                {
                    // This is a provisional falling polarity for when the falling read below fails
                    // or returns null. If that read succeeds, the value is overwritten.
                    if (enable != null)
                    {
                        polarity = (int)Brilatia5081LPinPolarity.FallingEdge;
                    }

                    // Get Falling
                    result = m_ecatModule.GetOutputPdoByName(GetOutputPdoEntryName(OutputPdoEnableLatchExternalFalling, channel), out enable);
                    if ((result == BrilatiaErr.BrilatiaSuccess)&&(enable != null))
                    {
                        if (Convert.ToBoolean(enable))
                        {
                            polarity = (int)Brilatia5081LPinPolarity.FallingEdge;
                            enabled = true;
                        }
                        else
                        {
                            // Both are disabled
                            polarity = (int)Brilatia5081LPinPolarity.RisingEdge;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// For latch, reset is turned off before the polarity and latch enable are written, so the
        /// pin does not keep resetting the counter. For reset, both the reset setting and the Z
        /// latch bit follow enabled, because the getter treats a pin as active only while its latch
        /// bit is set.
        /// </summary>
        private BrilatiaErr Set5080ZpinFunction(int channel, bool enabled, ExternalPinFunction function, int polarityId)
        {
            BrilatiaErr result = BrilatiaErr.BrilatiaSuccess;
            switch (function)
            {
                case ExternalPinFunction.Latch_Counter:
                    result = SetZpinResetEnable(channel, false);
                    if (result == BrilatiaErr.BrilatiaSuccess)
                    {
                        result = SetZPinPolarity(channel, polarityId);
                        if (result == BrilatiaErr.BrilatiaSuccess)
                        {
                            result = SetZPinLatchEnable(channel, enabled);
                        }
                    }
                    break;
                case ExternalPinFunction.Reset_Counter:
                    result = SetZPinPolarity(channel, polarityId);
                    if (result == BrilatiaErr.BrilatiaSuccess)
                    {
                        result = SetZpinResetEnable(channel, enabled);
                        if (result == BrilatiaErr.BrilatiaSuccess)
                        {
                            result = SetZPinLatchEnable(channel, enabled);
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Only the reset function is accepted on this model; a latch request returns
        /// BrilatiaEsiInfoNotMatch. Reset and Z latch are both cleared before the polarity is written,
        /// so the polarity never changes while the pin is active.
        /// </summary>
        private BrilatiaErr Set5081ZpinFunction(int channel, bool enabled, ExternalPinFunction function, int polarityId)
        {
            // For the latch function, should select rising or falling to enable the latch function if the ESI is too old to supports the options
            BrilatiaErr result = BrilatiaErr.BrilatiaSuccess;
           
            switch (function)
            {
                case ExternalPinFunction.Latch_Counter:
                    result = BrilatiaErr.BrilatiaEsiInfoNotMatch;
                    break;
                case ExternalPinFunction.Reset_Counter:
                    result = SetZpinResetEnable(channel, false);
                    if (result == BrilatiaErr.BrilatiaSuccess)
                    {
                        result = SetZPinLatchEnable(channel, false);
                        if (result == BrilatiaErr.BrilatiaSuccess)
                        {
                            result = SetZPinPolarity(channel, polarityId);
                            if (result == BrilatiaErr.BrilatiaSuccess)
                            {
                                // When enabled is false, the pin is left with reset and latch both
                                // off, which is the disabled state.
                                if (enabled)
                                {
                                    result = SetZpinResetEnable(channel, enabled);
                                    if (result == BrilatiaErr.BrilatiaSuccess)
                                    {
                                        // Wait 150ms after setting the reset bit,
                                        // then enable the latch bit
                                        System.Threading.Thread.Sleep(150);
                                        result = SetZPinLatchEnable(channel, enabled);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            return result;
        }

        private BrilatiaErr GetLPinPolarity(int channel, ref int id)
        {
            string configField = GetCfgEntryName(UiControlSetExternalLatchActivePolarity, channel);
            Object fieldValue;

            BrilatiaErr result = m_ecatModule.GetConfigByName(configField, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(fieldValue);
            }

            return result;
        }

        private BrilatiaErr SetLPinPolarity(int channel, int id)
        {
            string configField = GetCfgEntryName(UiControlSetExternalLatchActivePolarity, channel);
            return m_ecatModule.SetConfigByName(configField, id);
        }
        /// <summary>
        /// After a successful enable, ClearLatch is called to re-arm the latch status. Its result
        /// is not passed back to the caller.
        /// </summary>
        private BrilatiaErr SetLPinLatchEnable(int channel, bool enabled)
        {
            // The name follows the channel count, for example
            // "CO1_Enable_Latch_External" for channel 1 on a multi-channel module.
            string fieldName = GetOutputPdoEntryName(OutputPdoEnableLatchExternal, channel);
            BrilatiaErr result = m_ecatModule.SetOutputPdoByName(fieldName, enabled);
            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                if (enabled)
                {
                    ClearLatch(channel);
                }
            }
            return result;
        }
        private BrilatiaErr GetLpinLatchEnable(int channel, ref bool enabled)
        {
            // Uses the same name as SetLPinLatchEnable.
            string fieldName = GetOutputPdoEntryName(OutputPdoEnableLatchExternal, channel);

            Object fieldValue;
            BrilatiaErr result = m_ecatModule.GetOutputPdoByName(fieldName, out fieldValue);
            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(fieldValue);
            }
            return result;
        }

        /// <summary>
        /// The 5081 has one Z polarity setting with no channel prefix, so the channel argument is
        /// ignored for it.
        /// </summary>
        private BrilatiaErr GetZPinPolarity(int channel, ref int id)
        {
            string configField;
            Object fieldValue;
            BrilatiaErr result;
            if (m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                configField = UiControl5081SetZPulseActivePolarity;
                result = m_ecatModule.GetConfigByName(configField, out fieldValue);
            }
            else
            {
                configField = GetCfgEntryName(UiControlSetZPulseActivePolarity, channel);
                result = m_ecatModule.GetConfigByName(configField, out fieldValue);
            }


            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(fieldValue);
            }

            return result;
        }

        /// <summary>
        /// Same split as GetZPinPolarity: the 5081 writes its single, module-wide setting whatever
        /// the channel.
        /// </summary>
        private BrilatiaErr SetZPinPolarity(int channel, int id)
        {
            string configField;
            if (m_ecatModule.GetDeviceInfo().ProductType == Brilatia5081ProductType)
            {
                configField = UiControl5081SetZPulseActivePolarity;
                return m_ecatModule.SetConfigByName(configField, id);
            }
            else
            {
                configField = GetCfgEntryName(UiControlSetZPulseActivePolarity, channel);
                return m_ecatModule.SetConfigByName(configField, id);
            }
        }

        private BrilatiaErr SetZPinLatchEnable(int channel, bool enabled)
        {
            string fieldName = GetOutputPdoEntryName(OutputPdoEnableLatchZ, channel);

            return m_ecatModule.SetOutputPdoByName(fieldName, enabled);
        }

        private BrilatiaErr GetZPinLatchEnable(int channel, ref bool enabled)
        {
            string fieldName = GetOutputPdoEntryName(OutputPdoEnableLatchZ, channel);

            Object fieldValue;
            BrilatiaErr result = m_ecatModule.GetOutputPdoByName(fieldName, out fieldValue);

            if (result == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(fieldValue);
            }

            return result;
        }

    }
}

/*
 * Exposes one counter module, held as an ECatModule, through per-channel get and set calls for
 * mode, latch, filter, reset, reload and preset settings, plus a snapshot of its inputs. Each call
 * builds an entry name from a channel prefix and a suffix and passes it to the matching module
 * call: "C{n}_" names go to the configuration calls, "CO{n}_" names to the output PDO calls and
 * "CI{n}_" names to the input PDO calls. Getters with a ref argument return false and leave it
 * untouched on failure. Counter presetting and latch re-arming toggle an output bit and poll an
 * input bit, so the caller blocks until the awaited input state appears.
 */
using System;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// 類似於Plcopen之function block，存取PDO值下SDO命令
    /// </summary>
    class BrilatiaCntModule
    {
        /// <summary>
        /// Set once in the constructor; every method reads or writes the device through this
        /// module.
        /// </summary>
        private ECatModule m_ecatModule;

        //Pdo Input Mapping Entry名稱
        private static readonly string UiControlFieldChannel = "Channel";
        /// <summary>
        /// Prefix for per-channel input PDO entries; with channel 1 and the Counter_Value suffix it
        /// forms "CI1_Counter_Value".
        /// </summary>
        private static readonly string CounterChanInputPdoPrefix = "CI{0}_";
        /// <summary>
        /// Prefix for per-channel output PDO entries; channel 0 with the Set_Counter suffix gives
        /// "CO0_Set_Counter".
        /// </summary>
        private static readonly string CounterChanOutputPdoPrefix = "CO{0}_";
        /// <summary>
        /// Prefix for per-channel configuration items; channel 2 with Mode_Select gives
        /// "C2_Mode_Select".
        /// </summary>
        private static readonly string CounterChanCfgPrefix = "C{0}_";

        /// <summary>
        /// Suffixes of the input PDO entries that ReadInputData copies into CntInputData, each
        /// appended to the CI prefix.
        /// </summary>
        private static readonly string InputPdoFieldCounterValueColumnName = "Counter_Value";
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

        /// <summary>
        /// This name is the same entry as OutputPdoEnableLatchZ below.
        /// </summary>
        private static readonly string OutputPdoFieldResetLatch = "Enable_Latch_Z";
        /// <summary>
        /// Suffixes used with the C prefix for configuration items or with the CO prefix for output
        /// PDO bits, depending on the method that uses them.
        /// </summary>
        private static readonly string UiControlSetCounterMode = "Mode_Select";
        private static readonly string UiControlSetZPulseActivePolarity = "Z_Pulse_Active_Polarity";
        private static readonly string UiControlSetExternalLatchActivePolarity = "External_Latch_Active_Polarity";
        private static readonly string OutputPdoEnableLatchZ = "Enable_Latch_Z";
        private static readonly string OutputPdoEnableLatchExternal = "Enable_Latch_External";
        private static readonly string UiControlSetInputFilterTime = "Input_Filter_Time";
        private static readonly string OutputPdoFieldSetCounterValue = "Set_Counter_Value";
        private static readonly string OutputPdoFieldSetCounter = "Set_Counter";
        /// <summary>
        /// Input bit read back during the preset handshake to see whether the device has answered
        /// the Set_Counter output bit.
        /// </summary>
        private static readonly string InputPdoFieldSetCounterDoneColumnName = "Set_Counter_Done";
        private static readonly string UiControlEnableZPulseReset = "Enable_Z_Pulse_Reset";
        private static readonly string UiControlEnableExternalReset = "Enable_External_Reset";
        private static readonly string UiControlEnableReloadCounterValues = "Enable_Register_Reload";
        private static readonly string UiControlSetReloadCounterValues = "Reload_Counter_Values";
        
        //attached setup
        private static readonly string CfgFieldLocateModule = "LocateModule";        

        /// <summary>
        /// 類似於plcopen function block 的constructor來初始化count模組
        /// </summary>
        /// <param name="eCatModule"></param>
        public BrilatiaCntModule(ref ECatModule eCatModule)
        {
            m_ecatModule = eCatModule;
            uint channelCount = eCatModule.GetChannelCount();
        }
        #region 基本要素
        /// <summary>
        /// 取得count模組名稱
        /// </summary>
        /// <returns>count模組名稱</returns>
        public string GetModuleName()
        {
            // The product type from the device information serves as the module name.
            return m_ecatModule.GetDeviceInfo().ProductType;
        }
        /// <summary>
        /// 取得count模組頻道數
        /// </summary>
        /// <returns>count模組頻道數</returns>
        public uint GetChannelCount()
        {
            // Comes straight from the module on every call; ReadInputData uses the same call to
            // size its array.
            return m_ecatModule.GetChannelCount();            
        }
        #endregion
        #region 基本操作

        /// <summary>
        ///  取得計數模式清單
        /// </summary>
        /// <param name="enumItems"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool GetCntModeEnum(out string[] enumItems, out int[] ids)
        {
            //強迫使用通道0的計數模式作為列舉代表
            return m_ecatModule.GetEnumItems(string.Format(CounterChanCfgPrefix,0) + UiControlSetCounterMode, out enumItems, out ids);            
        }
        /// <summary>
        /// 取得計數模式之名稱
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool GetCntModeName(int id,ref string name)
        {
            string[] enumNames;
            int[] enumIds;
            int IdxFound = 0;
            // The names and ids arrive as parallel arrays, so the position of id in enumIds picks
            // the name; with ids {0,1,2} and id 1 the name at position 1 is returned.
            bool retval = GetCntModeEnum(out enumNames, out enumIds);
            if (retval)
            {
                IdxFound = Array.IndexOf(enumIds, id);
                // An id missing from the list still gives true and yields the first name, so id 7
                // against {0,1,2} returns enumNames[0].
                if (IdxFound == -1)
                {
                    name = enumNames[0]; return retval;
                }
                else
                {
                    name = enumNames[IdxFound];
                }
            }
            // When the enumeration cannot be read, name keeps the caller's value and false is
            // returned.
            return retval;
        }
        /// <summary>
        /// 取得某頻道之計數模式
        /// </summary>
        /// <param name="channel">頻道數</param>
        /// <param name="id"></param>
        /// <returns>成功/失敗</returns>
        public bool GetCntMode(int channel,ref int id)
        {
            // Channel 3 gives "C3_Mode_Select"; the stored object goes through Convert.ToInt32,
            // and id is only assigned after a successful read.
            string pdoFieldName = string.Format(CounterChanCfgPrefix,channel) + UiControlSetCounterMode;
            object objValue;
            if (m_ecatModule.GetConfigByName(pdoFieldName, out objValue))
            {
                id = System.Convert.ToInt32(objValue);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 設置某頻道之計數模式
        /// </summary>
        /// <param name="channel">頻道數</param>
        /// <param name="id">計數模式 id</param>
        /// <returns>成功/失敗</returns>
        public bool SetCntMode(int channel,int id)
        {
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlSetCounterMode;
            // The id is written as given, without checking it against the list from
            // GetCntModeEnum.
            if( m_ecatModule.SetConfigByName(pdoFieldName,id)){
                return true;
            }
            return false;
        }
        #endregion //基本操作
        #region Latch操作
        /// <summary>
        /// enumItems[i] is the display name for ids[i]; the list comes from the channel 0 item.
        /// </summary>
        public bool GetLatchZPolarityEnum(out string[] enumItems, out int[] ids)
        {
            //強迫使用通道0的設定作為列舉代表
            return m_ecatModule.GetEnumItems(string.Format(CounterChanCfgPrefix, 0) + UiControlSetZPulseActivePolarity, out enumItems, out ids);            
        }
        /// <summary>
        /// 取得某頻道之Latch Z Polarity
        /// </summary>
        /// <param name="channel">頻道數</param>
        /// <param name="id"></param>
        /// <returns>成功/失敗</returns>
        public bool GetLatchZPolarity(int channel, ref int id)
        {
            // Same pattern as GetCntMode, on the "C{n}_Z_Pulse_Active_Polarity" configuration
            // item.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlSetZPulseActivePolarity;
            object objValue;
            if (m_ecatModule.GetConfigByName(pdoFieldName, out objValue))
            {
                id = System.Convert.ToInt32(objValue);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 設置某頻道之Latch Z Polarity
        /// </summary>
        /// <param name="channel">頻道數</param>
        /// <param name="id">Polarity id</param>
        /// <returns>成功/失敗</returns>
        public bool SetLatchZPolarity(int channel, int id)
        {
            // Writes the polarity id without checking it against GetLatchZPolarityEnum.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlSetZPulseActivePolarity;
            return m_ecatModule.SetConfigByName(pdoFieldName, id);            
        }
        public bool SetLatchZPinEnable(int channel, bool enabled)
        {
            // Writes the Z latch enable bit "CO{n}_Enable_Latch_Z" to the output PDO; unlike
            // SetLatchLPinEnable it does not run ReArmLatch afterwards.
            string pdoFieldName = string.Format(CounterChanOutputPdoPrefix, channel) + OutputPdoEnableLatchZ;
            return m_ecatModule.SetOutputPdoByName(pdoFieldName, enabled);
        }
        public bool GetLatchZPinEnable(int channel, ref bool enabled)
        {
            // Reads the enable bit from the output PDO side, not from any input entry, and
            // converts it with Convert.ToBoolean.
            string pdoFieldName = string.Format(CounterChanOutputPdoPrefix, channel) + OutputPdoEnableLatchZ;
            object objValue;
            if (m_ecatModule.GetOutputPdoByName(pdoFieldName, out objValue))
            {
                enabled = System.Convert.ToBoolean(objValue);
                return true;
            }
            return false;
        }
        public bool GetLatchLPolarityEnum(out string[] enumItems, out int[] ids)
        {
            //強迫使用通道0的設定作為列舉代表
            return m_ecatModule.GetEnumItems(string.Format(CounterChanCfgPrefix, 0) + UiControlSetExternalLatchActivePolarity, out enumItems, out ids);            
        }
        /// <summary>
        /// 取得某頻道之Latch L Polarity
        /// </summary>
        /// <param name="channel">頻道數</param>
        /// <param name="id"></param>
        /// <returns>成功/失敗</returns>
        public bool GetLatchLPolarity(int channel, ref int id)
        {
            // Same pattern as GetCntMode, on the "C{n}_External_Latch_Active_Polarity" item.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlSetExternalLatchActivePolarity;
            object objValue;
            if (m_ecatModule.GetConfigByName(pdoFieldName, out objValue))
            {
                id = System.Convert.ToInt32(objValue);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 設置某頻道之Latch L Polarity
        /// </summary>
        /// <param name="channel">頻道數</param>
        /// <param name="id">Polarity id</param>
        /// <returns>成功/失敗</returns>
        public bool SetLatchLPolarity(int channel, int id)
        {
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlSetExternalLatchActivePolarity;
            return m_ecatModule.SetConfigByName(pdoFieldName, id);
        }
        public bool SetLatchLPinEnable(int channel, bool enabled)
        {
            string pdoFieldName = string.Format(CounterChanOutputPdoPrefix, channel) + OutputPdoEnableLatchExternal;
            // After a successful enable, ReArmLatch runs for both the Z and the external latch of
            // this channel, so this call can block while a valid bit clears; a failed write or a
            // disable skips it.
            bool retval = m_ecatModule.SetOutputPdoByName(pdoFieldName, enabled);

            if (retval)
            {
                if (enabled)
                {
                    ReArmLatch(channel);
                }
            }
            return retval;
         }
        public bool GetLatchLPinEnable(int channel, ref bool enabled)
        {
            // Reads the external latch enable bit from the output PDO side.
            string pdoFieldName = string.Format(CounterChanOutputPdoPrefix, channel) + OutputPdoEnableLatchExternal;
            object objValue;
            if (m_ecatModule.GetOutputPdoByName(pdoFieldName, out objValue))
            {
                enabled = System.Convert.ToBoolean(objValue);
                return true;
            }
            return false;
        }
        public void ReArmLatch(int channel)
        {
            // The Z latch is re-armed first, then the external latch; each step does nothing
            // unless that latch is enabled and currently reports a valid capture.
            ReArmLatchProcedure(channel, OutputPdoEnableLatchZ, InputPdoFieldLatchZValidColumnName);
            ReArmLatchProcedure(channel, OutputPdoEnableLatchExternal, InputPdoFieldLatchExternalValidColumnName);            
        }
        private void ReArmLatchProcedure(int channelIdx,string EnableLatchKeyName,string LatchValidKeyName)
        {
            
            // Pairs the latch's enable output bit with its valid input bit for the same channel,
            // e.g. "CO0_Enable_Latch_Z" with "CI0_Latch_Z_Valid".
            string fullname1 = string.Format(CounterChanOutputPdoPrefix,channelIdx) + EnableLatchKeyName;
            EcatOdEntry pdoOd1 = m_ecatModule.GetEcatOutPdoOdEntry(fullname1);
            string fullname2 = string.Format(CounterChanInputPdoPrefix,channelIdx) + LatchValidKeyName; 
            EcatOdEntry pdoOd2 = m_ecatModule.GetEcatInPdoOdEntry(fullname2);
            object objValue;
            // A missing enable entry or a failed read of it returns without writing anything.
            if (pdoOd1 != null)
            {
                if (m_ecatModule.GetPdoPartical(pdoOd1, out objValue))
                {
                    // A disabled latch has nothing to re-arm.
                    if (!System.Convert.ToBoolean(objValue)) { return; }
                    m_ecatModule.GetPdoPartical(pdoOd2, out objValue);
                    // The valid bit is already false, so no capture is pending and the latch is
                    // left as it is.
                    if (!System.Convert.ToBoolean(objValue)) { return; }
                    // Clearing the enable bit comes before the wait for the valid bit to fall; if
                    // this write fails the method returns with the latch as found.
                    if (!m_ecatModule.SetOutPdoPartical(pdoOd1, false)) { return; }
                    // Polls every 10 ms until the valid bit reads false; there is no time limit,
                    // so the calling thread waits for as long as the device keeps it set.
                    while (true)
                    {
                        m_ecatModule.GetPdoPartical(pdoOd2, out objValue);
                        if (!System.Convert.ToBoolean(objValue)) { break; }
                        System.Threading.Thread.Sleep(10);
                    }
                    // Sets the enable bit again; the method returns void, so the result of this
                    // write is not passed on.
                    m_ecatModule.SetOutPdoPartical(pdoOd1, true);

                }
            }            
        }
        #endregion //Latch操作
        #region Input Filter
        public bool GetInputFilterEnum(out string[] enumItems, out int[] ids)
        {
            //強迫使用通道0的設定作為列舉代表
            return m_ecatModule.GetEnumItems(string.Format(CounterChanCfgPrefix, 0) + UiControlSetInputFilterTime, out enumItems, out ids);            
        }
        /// <summary>
        /// 取得某頻道之InputFilter
        /// </summary>
        /// <param name="channel">頻道數</param>
        /// <param name="id"></param>
        /// <returns>成功/失敗</returns>
        public bool GetInputFilter(int channel, ref int id)
        {
            // Same pattern as GetCntMode, on the "C{n}_Input_Filter_Time" item.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlSetInputFilterTime;
            object objValue;
            if (m_ecatModule.GetConfigByName(pdoFieldName, out objValue))
            {
                id = System.Convert.ToInt32(objValue);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 設置某頻道之InputFilter
        /// </summary>
        /// <param name="channel">頻道數</param>
        /// <param name="id">InputFilter id</param>
        /// <returns>成功/失敗</returns>
        public bool SetInputFilter(int channel, int id)
        {
            // Writes the filter id without checking it against GetInputFilterEnum.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlSetInputFilterTime;
            return m_ecatModule.SetConfigByName(pdoFieldName, id);            
        }
        #endregion //InputFilter
        #region Specific Information
        /// <summary>
        /// 設置特殊計數
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="value">設置值</param>
        /// <returns></returns>
        public bool SetCntValue(int channel, uint value)
        {
            // The uint is boxed to object for the handshake, which passes it on to
            // SetOutputPdoByName.
            return SetCounterValueApplyingProcedure(channel, value);
        }

        /// <summary>
        /// 設定某channel之counter value
        /// </summary>
        /// <param name="channelIdx"></param>
        /// <param name="newCounterValue"></param>
        /// <returns></returns>
        private bool SetCounterValueApplyingProcedure(int channelIdx, object newCounterValue)
        {
            // First the new value goes to "CO{n}_Set_Counter_Value"; if that write fails, false is
            // returned before any handshake.
            string fullname = string.Format(CounterChanOutputPdoPrefix, channelIdx) + OutputPdoFieldSetCounterValue ;
            bool retval = m_ecatModule.SetOutputPdoByName(fullname, newCounterValue);
            if (!retval) { return retval; }
            // Sequence when Set_Counter is already true: clear Set_Counter, wait for
            // Set_Counter_Done false, set Set_Counter true, wait for Set_Counter_Done true, set
            // Set_Counter true again.
            string fullname1 = string.Format(CounterChanOutputPdoPrefix, channelIdx) + OutputPdoFieldSetCounter;
            EcatOdEntry pdoOd1 = m_ecatModule.GetEcatOutPdoOdEntry(fullname1);
            string fullname2 = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldSetCounterDoneColumnName;
            EcatOdEntry pdoOd2 = m_ecatModule.GetEcatInPdoOdEntry(fullname2);
            object objValue;
            // If the Set_Counter entry is missing or cannot be read, the result of the value write
            // alone is returned.
            if (pdoOd1 != null)
            {
                if (m_ecatModule.GetPdoPartical(pdoOd1, out objValue))
                {
                    // A Set_Counter bit still high from an earlier preset is cleared first and
                    // Set_Counter_Done is awaited low, so setting it true below is a change from
                    // false.
                    if (System.Convert.ToBoolean(objValue))
                    {
                        retval = m_ecatModule.SetOutPdoPartical(pdoOd1, false);
                        if (!retval) { return retval; }
                        while (true)
                        {
                            m_ecatModule.GetPdoPartical(pdoOd2, out objValue);
                            if (!System.Convert.ToBoolean(objValue)) { break; }
                            // Polls every 10 ms with no time limit; the caller stays blocked while
                            // Set_Counter_Done remains true.
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                    // Raising Set_Counter starts the load; the loop then polls Set_Counter_Done
                    // every 10 ms, with no time limit, until it reads true.
                    retval = m_ecatModule.SetOutPdoPartical(pdoOd1, true);
                    if (!retval) { return retval; }
                    while (true)
                    {
                        m_ecatModule.GetPdoPartical(pdoOd2, out objValue);
                        if (System.Convert.ToBoolean(objValue)) { break; }
                        System.Threading.Thread.Sleep(10);
                    }
                    // Set_Counter is written true once more after Set_Counter_Done reads true and
                    // is left high; the next preset clears it in the branch above.
                    retval = m_ecatModule.SetOutPdoPartical(pdoOd1, true);
                }
            }
            return retval;
        }

        /// <summary>
        /// 取得特殊計數
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="value">輸出</param>
        /// <returns></returns>
        public bool GetCntValue(int channel, ref uint value)
        {
            // Reads "CO{n}_Set_Counter_Value" from the output side, which holds the preset value;
            // the live count is Counter_Value, read by ReadInputData.
            string pdoFieldName = string.Format(CounterChanOutputPdoPrefix, channel) + OutputPdoFieldSetCounterValue; 
            object objValue;
            if (m_ecatModule.GetOutputPdoByName(pdoFieldName, out objValue))
            {
                value = System.Convert.ToUInt32(objValue);
                return true;
            }
            return false;
        }
        /// <summary>
        ///  寫入Zpin Reset Enable
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool SetZpinResetEnable(int channel, bool enabled)
        {
            // Writes the bool to the "C{n}_Enable_Z_Pulse_Reset" configuration item as given.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlEnableZPulseReset; 
            return m_ecatModule.SetConfigByName(pdoFieldName, enabled);            
        }
        /// <summary>
        /// 讀取Zpin Reset Enable
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool GetZpinResetEnable(int channel, ref bool enabled)
        {
            // Reads "C{n}_Enable_Z_Pulse_Reset" and converts it with Convert.ToBoolean; enabled
            // changes only on success.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlEnableZPulseReset; 
            object objValue;
            if (m_ecatModule.GetConfigByName(pdoFieldName, out objValue))
            {
                enabled = System.Convert.ToBoolean(objValue);
                return true;
            }
            return false;
        }
        /// <summary>
        ///  寫入Lpin Reset Enable
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool SetLpinResetEnable(int channel, bool enabled)
        {
            // Writes the bool to the "C{n}_Enable_External_Reset" configuration item as given.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlEnableExternalReset; 
            return m_ecatModule.SetConfigByName(pdoFieldName, enabled);            
        }
        /// <summary>
        /// 讀取Lpin Reset Enable
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool GetLpinResetEnable(int channel, ref bool enabled)
        {
            // Reads "C{n}_Enable_External_Reset"; enabled changes only on success.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlEnableExternalReset; 
            object objValue;
            if (m_ecatModule.GetConfigByName(pdoFieldName, out objValue))
            {
                enabled = System.Convert.ToBoolean(objValue);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 設置計數器週期值
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetCntBoundaryValue(int channel, uint value)
        {
            
            // Writes the value to "C{n}_Reload_Counter_Values"; the separate
            // "C{n}_Enable_Register_Reload" item is set by SetCntBoundaryEnable.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlSetReloadCounterValues; 
            return m_ecatModule.SetConfigByName(pdoFieldName, value);            
        }
        /// <summary>
        /// 讀取計數器週期值
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool GetCntBoundaryValue(int channel,ref uint value)
        {
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlSetReloadCounterValues;             
            object objValue;
            if (m_ecatModule.GetConfigByName(pdoFieldName, out objValue))
            {
                // Convert.ToUInt32 throws OverflowException for a negative stored value rather
                // than returning false.
                value = System.Convert.ToUInt32(objValue);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 設置計數器週期
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool SetCntBoundaryEnable(int channel, bool enabled)
        {
            // Writes "C{n}_Enable_Register_Reload"; SetCntBoundaryValue writes the reload value
            // itself.
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlEnableReloadCounterValues; 
            return m_ecatModule.SetConfigByName(pdoFieldName, enabled);                        
        }
        /// <summary>
        /// 取得計數器週期
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public bool GetCntBoundaryEnable(int channel, ref bool enabled)
        {
            string pdoFieldName = string.Format(CounterChanCfgPrefix, channel) + UiControlEnableReloadCounterValues; 
            object objValue;
            if (m_ecatModule.GetConfigByName(pdoFieldName, out objValue))
            {
                enabled = System.Convert.ToBoolean(objValue);
                return true;
            }
            return false;
        }
        public bool ReadInputData(out CntInputData[] cntInputData)
        {
            cntInputData = null;
            // Refreshes the input PDO image once, then reads all channels from it; if the refresh
            // fails, cntInputData stays null and false is returned.
            if ((m_ecatModule.RetriveInputPdo()))
            {
                uint channelCount = m_ecatModule.GetChannelCount();
                // One element per channel, so element i holds channel i; the count is read again
                // here, not taken from the constructor.
                cntInputData = new CntInputData[channelCount];
                for (int channelIdx = 0; channelIdx < channelCount; channelIdx++)
                {
                    string fullname; object objValue;

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldCounterValueColumnName;
                    // Twelve entries are read per channel; any lookup that fails leaves that field
                    // as it was when the array was allocated, and the method still returns true.
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        // The counter, frequency and latch values go through Convert.ToUInt32 and
                        // the status and valid flags through Convert.ToBoolean.
                        cntInputData[channelIdx].counterValue = System.Convert.ToUInt32(objValue);
                    }
                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldStatusOfInputAColumnName;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].statusOfInputA = System.Convert.ToBoolean(objValue);
                    }

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldStatusOfInputBColumnName;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].statusOfInputB = System.Convert.ToBoolean(objValue);
                    }

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldStatusOfInputZColumnName;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].statusOfInputZ = System.Convert.ToBoolean(objValue);
                    }

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldStatusOfInputLColumnName;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].statusOfInputL = System.Convert.ToBoolean(objValue);
                    }

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldFrequencyValueColumnName;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].frequencyValue = System.Convert.ToUInt32(objValue);
                    }

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldUnderFlow;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].underFlow = System.Convert.ToBoolean(objValue);
                    }

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldOverFlow;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].overFlow = System.Convert.ToBoolean(objValue);
                    }

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldLatchValueColumnName;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].latchValue = System.Convert.ToUInt32(objValue);
                    }

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldLatchZValidColumnName;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].latchZValid = System.Convert.ToBoolean(objValue);
                    }

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldLatchExternalValidColumnName;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].latchExternalValid = System.Convert.ToBoolean(objValue);
                    }

                    fullname = string.Format(CounterChanInputPdoPrefix, channelIdx) + InputPdoFieldSetCounterDoneColumnName;
                    if (m_ecatModule.GetInputPdoField(fullname, out objValue))
                    {
                        cntInputData[channelIdx].setCounterDone = System.Convert.ToBoolean(objValue);
                    }
                }
                return true;
            }
            return false;
        }
        public bool GetLocateModuleEnable(out bool enabled)
        {
            string pdoFieldName = CfgFieldLocateModule;
            // enabled is set to false up front so it has a defined value when the read fails.
            enabled = false;
            object objValue;
            if (m_ecatModule.GetConfigByName(pdoFieldName, out objValue))
            {
                enabled = System.Convert.ToBoolean(objValue);
                return true;
            }
            return false;
        }
        public bool SetLocateModuleEnable(bool enabled)
        {
            string pdoFieldName = CfgFieldLocateModule;
            // Writes the module-wide LocateModule item, not a per-channel one.
            return m_ecatModule.SetConfigByName(pdoFieldName, enabled);            
        }
        #endregion //Specific Information
    }
}

/*
 * Pushes one module's I/O settings, held in a ModuleIOConfig, to a device over AdamSocket
 * connections, and loads or saves that configuration as an XML file. Each Set...ConfigLoad method
 * first calls CheckControllable, then writes one group of settings after another. Each write runs
 * only if every earlier one succeeded, so the first failure stops the chain and is reported once
 * through ErrorMsgCallback, tagged with MsgDisplayIndex. Most writes use the TCP socket given to
 * the constructor; the serial-port method uses AdamUDP, which callers must assign first. Static
 * helpers map a module name to Apax5000Type and round-trip ModuleIOConfig through XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using Advantech.Common;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.ApaxForm;

namespace Advantech.ApaxForm
{
    /// <summary>
    /// Holds no per-module state between calls: every Set method reads what it needs from the
    /// ModuleIOConfig passed in, so one instance can configure any number of modules on the same
    /// socket in sequence.
    /// </summary>
    public class ApaxModuleIOConfig
    {
         /// <summary>
         /// Inclusive bounds for the DI filter width checked in SetDIConfigLoad. They are copied
         /// from FormApax5000 constants when the object is created.
         /// </summary>
         private int m_iDiFilterMin = FormApax5000.DI_FILTER_WIDTH_MIN;
         private int m_iDiFilterMax = FormApax5000.DI_FILTER_WIDTH_MAX;

         /// <summary>
         /// Passed unchanged as the index argument of every callback this class raises.
         /// </summary>
         private int intMsgDisplayIndex;
         public delegate void ErrorMsgCallbackFun(string strType, string strVal, int intIndex);
         /// <summary>
         /// Receives every warning and error raised through PrintErrorMsg as (type "Warning" or
         /// "Error", message text, MsgDisplayIndex). SetSERIALConfigLoad reports through a
         /// MessageBox instead and never uses this.
         /// </summary>
         public ErrorMsgCallbackFun ErrorMsgCallback;

         /// <summary>
         /// Socket used for every device read and write except the serial-port settings.
         /// </summary>
         private AdamSocket adamTCP;
         /// <summary>
         /// Only SetSERIALConfigLoad uses this socket, and it stays null until the AdamUDP property
         /// is set.
         /// </summary>
         private AdamSocket adamUDP = null;

         public int MsgDisplayIndex
         {
             get { return intMsgDisplayIndex; }
             set { intMsgDisplayIndex = value; }
         }

         public AdamSocket AdamUDP
         {
             get { return adamUDP; }
             set { adamUDP = value; }
         }

         /// <summary>
         /// Although the parameter is passed by ref, only the reference it holds now is stored.
         /// Reassigning the caller's variable later does not change the socket this object uses.
         /// </summary>
         public ApaxModuleIOConfig(ref AdamSocket adamTCP)
         {
             this.adamTCP = adamTCP;
         }
         private void PrintErrorMsg(string strType, string strVal, int intIndex)
         {
             // With no callback attached the message is silently dropped, so every Set method
             // still returns its bool result correctly.
             ErrorMsgCallback?.Invoke(strType, strVal, intIndex);
         }

        /// <summary>
        /// Returns true only when SYS_GetGlobalActive succeeds and reports 1. Any other value, or a
        /// failed read, raises a warning and returns false. Every Set method calls this first and
        /// skips all device writes when it returns false.
        /// </summary>
        private bool CheckControllable()
        {
            ushort active;
            bool blnRetVal;

            blnRetVal = adamTCP.Configuration().SYS_GetGlobalActive(out active);
            if (blnRetVal)
            {
                if (active == 1)
                {
                    return true;
                }
                else
                {
                    PrintErrorMsg("Warning", "There is another controller taking control, so you only can monitor IO data.", intMsgDisplayIndex);
                }
            }
            else
            {
                // A failed read is split on the Modbus LastError code. One specific code gets a
                // short message; every other code gets the generic monitor-only warning.
                if ((int)adamTCP.Modbus().LastError == 0x40010005)
                {
                    PrintErrorMsg("Warning", "SYS_GetGlobalActive failed.", intMsgDisplayIndex);
                }
                else
                {
                    PrintErrorMsg("Warning", "Checking controllable failed, utility only could monitor io data now.", intMsgDisplayIndex);
                }
            }
            return false;
        }

        #region set Apax module config functions (AI)
        /// <summary>
        /// Writes AI settings in a fixed order: range codes, integration time, channel enable mask,
        /// burnout enable, burnout value, then sample rate. Each step after range codes runs only
        /// if its Visible... flag is set and everything before it succeeded. The method returns
        /// false on the first failure, or at once when CheckControllable fails.
        /// </summary>
        public bool SetAIConfigLoad(Apax5000Config apax5000Conf, int i_SwitchId, ref ModuleIOConfig moduleIOConfig)
        {
            int tempIntegrationValue = 0;
            int integrationCode = 0;
            // Stays 0 unless the module-name branch below sets it, and it is only sent when
            // VisibleSampleRate is true.
            uint CustomSampleRate = 0;
            // Base pause in milliseconds after a successful write. Burnout writes use three times
            // this value.
            int intMsDelayTime = 200;
            bool blnRetVal;
            ushort[] rangeCodeValues;

            blnRetVal = true;
            // The array is sized from AiTotal, so ChannelStatus must hold at least that many
            // entries or the copy loop throws.
            rangeCodeValues = new ushort[moduleIOConfig.Ai.AiTotal];

            //資訊安檢，檢查是否其他Controller正在被控制中
            if (!CheckControllable()) blnRetVal = false;
            
            if (blnRetVal == true)
            {
                //取得每個Channel的Range code
                for (int i = 0; i < moduleIOConfig.Ai.AiTotal; i++)
                {
                    // One range code per channel, in channel order, sent together in a single
                    // SetRanges call for the whole module.
                    rangeCodeValues[i] = moduleIOConfig.Ai.ChannelStatus[i].RangeCode;
                }

                //Set whole module range code
                if (adamTCP.AnalogInput().SetRanges(i_SwitchId, moduleIOConfig.Ai.AiTotal, rangeCodeValues))
                {
                    blnRetVal = true;
                    // A 200 ms pause after a successful range write, before the next write is
                    // attempted.
                    Thread.Sleep(intMsDelayTime);
                }
                else
                {
                    PrintErrorMsg("Error", "Set ranges failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }
            //暫時轉換IntegrationValue code
            if (moduleIOConfig.Name == "5013")
            {
                // The name branches run even after an earlier failure. Their results matter only
                // if the chain is still successful. A module name not listed here leaves
                // integrationCode and CustomSampleRate at 0.
                if (moduleIOConfig.Ai.IntegrationValue == 0) tempIntegrationValue = 2;
                integrationCode = (int)AnalogInput.GetIntegrationCode(AdamType.Apax5000, tempIntegrationValue);
            }
            else if (moduleIOConfig.Name == "5018")
            {
                tempIntegrationValue = moduleIOConfig.Ai.IntegrationValue;
                integrationCode = (int)AnalogInput.GetIntegrationCode(AdamType.Apax5000, tempIntegrationValue);
            }
            else if ((moduleIOConfig.Name == "5017") || (moduleIOConfig.Name == "5017V"))
            {
                tempIntegrationValue = moduleIOConfig.Ai.IntegrationValue;
                integrationCode = (int)AnalogInput.GetIntegrationCode(AdamType.Apax5000, tempIntegrationValue);

                //取得CustomSampleRate
                if (moduleIOConfig.Ai.SampleRateValue == 0)
                {
                    // For 5017 and 5017V, SampleRateValue 0 selects 1 and any other value selects
                    // 10. For example, SampleRateValue 2 sends 10.
                    CustomSampleRate = 1;
                }
                else
                {
                    CustomSampleRate = 10;
                }
            }
            else if (moduleIOConfig.Name == "5017PE")
            {
                tempIntegrationValue = moduleIOConfig.Ai.IntegrationValue;
                integrationCode = (int)AnalogInput.GetIntegrationCode(AdamType.Apax5000, tempIntegrationValue);
            }
            else if (moduleIOConfig.Name == "5017H")
            {
                if (moduleIOConfig.Ai.SampleRateValue == 0)
                {
                    // 5017H uses its own pair: 0 gives 100 and any other value gives 1000. Its
                    // integrationCode stays 0.
                    CustomSampleRate = 100;
                }
                else
                {
                    CustomSampleRate = 1000;
                }
            }

            // Modules whose configuration clears a Visible... flag skip that step entirely and
            // leave the chain's result unchanged.
            if (blnRetVal && moduleIOConfig.Ai.VisibleIntegration)
            {
                //set whole module integration time
                if (adamTCP.AnalogInput().SetIntegration(i_SwitchId, (uint)integrationCode))
                {
                    blnRetVal = true;
                    Thread.Sleep(intMsDelayTime);
                }
                else
                {
                    PrintErrorMsg("Error", "Set integration time failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            // A ChannelMaskValue of 0 is treated as not set, so no enable mask is written at all.
            if (blnRetVal && moduleIOConfig.Ai.VisibleChannelMask && moduleIOConfig.Ai.ChannelMaskValue != 0)
            {
                if (adamTCP.AnalogInput().SetChannelEnabled(i_SwitchId, moduleIOConfig.Ai.ChannelMaskValue))
                {
                    blnRetVal = true;
                    Thread.Sleep(intMsDelayTime);
                }
                else
                {
                    PrintErrorMsg("Error", "Set ChannelEnabled failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            if (blnRetVal && moduleIOConfig.Ai.VisibleBurnoutFcn)
            {
                if (adamTCP.AnalogInput().SetBurnoutFunEnable(i_SwitchId, moduleIOConfig.Ai.BurnoutMaskValue))
                {
                    blnRetVal = true;
                    // Burnout writes pause 600 ms (3 × 200) instead of 200 ms.
                    Thread.Sleep(intMsDelayTime * 3);
                }
                else
                {
                    PrintErrorMsg("Error", "Set burnout enable function failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            if (blnRetVal && moduleIOConfig.Ai.VisibleBurnoutVal)
            {
                if (adamTCP.AnalogInput().SetBurnoutValue(i_SwitchId, moduleIOConfig.Ai.BurnoutSettingValue))
                {
                    blnRetVal = true;
                    Thread.Sleep(intMsDelayTime * 3);
                }
                else
                {
                    PrintErrorMsg("Error", "Set burnout value failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            // This is the last step, so no pause follows it.
            if (blnRetVal && moduleIOConfig.Ai.VisibleSampleRate)
            {
                //set whole module custom sample rate
                if (adamTCP.AnalogInput().SetSampleRate(i_SwitchId, CustomSampleRate))
                {
                    blnRetVal = true;
                }
                else
                {
                    PrintErrorMsg("Error", "Set sampling rate failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }
            return blnRetVal;
        }
        #endregion

        #region set Apax module config functions (AO)
        /// <summary>
        /// Writes AO range codes, then startup values, then the safety-function enable flag, then
        /// the safety values. Each step runs only if all earlier steps succeeded. Unlike the AI
        /// path, there are no pauses between writes.
        /// </summary>
        public bool SetAOConfigLoad(Apax5000Config apax5000Conf, int i_SwitchId, ref ModuleIOConfig moduleIOConfig)
        {
            ushort[] rangeCodeValues;
            ushort[] startupValues;
            ushort[] safetyValues;
            bool blnRetVal;

            blnRetVal = true;
            // All three arrays are sized from AoTotal. They stay zero-filled if CheckControllable
            // fails, but then nothing is sent.
            rangeCodeValues = new ushort[moduleIOConfig.Ao.AoTotal];
            startupValues = new ushort[moduleIOConfig.Ao.AoTotal];
            safetyValues = new ushort[moduleIOConfig.Ao.AoTotal];

            //資訊安檢，檢查是否其他Controller正在被控制中
            if (!CheckControllable()) blnRetVal = false;

            //set Range
            if (blnRetVal)
            {
                //取得每個Channel的Range code
                for (int i = 0; i < moduleIOConfig.Ao.AoTotal; i++)
                {
                    // All three per-channel values are gathered in one pass, before any write, so
                    // the later steps send what was read here.
                    rangeCodeValues[i] = moduleIOConfig.Ao.ChannelStatus[i].RangeCode;
                    startupValues[i] = moduleIOConfig.Ao.ChannelStatus[i].StartUpValue;
                    safetyValues[i] = moduleIOConfig.Ao.ChannelStatus[i].SafetyValue;
                }

                //Set whole module range code
                if (adamTCP.AnalogOutput().SetRanges(i_SwitchId, moduleIOConfig.Ao.AoTotal, rangeCodeValues))
                {
                    blnRetVal = true;
                }
                else
                {
                    PrintErrorMsg("Error", "Set ranges failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            //set StartupValues
            if (blnRetVal)
            {
                //set StartupValues to Module AO
                if (adamTCP.AnalogOutput().SetStartupValues(i_SwitchId, startupValues))
                {
                    blnRetVal = true;
                }
                else
                {
                    PrintErrorMsg("Error", "Set AO startup values failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            //set SafetyValues
            if (blnRetVal == true)
            {
                //set SafetyFunctionEnable
                if (adamTCP.Configuration().OUT_SetSafetyEnable(i_SwitchId, moduleIOConfig.Ao.SafetyFunctionEnable))
                {
                    blnRetVal = true;
                }
                else
                {
                    PrintErrorMsg("Error", "Set safety function failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            // Safety values are sent whenever the enable write succeeded, including when
            // SafetyFunctionEnable is false.
            if (blnRetVal)
            {
                //set SafetyValues to Module AO
                if (adamTCP.AnalogOutput().SetSafetyValues(i_SwitchId, moduleIOConfig.Ao.AoTotal, safetyValues))
                {
                    blnRetVal = true;
                }
                else
                {
                    PrintErrorMsg("Error", "Set safety value failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            return blnRetVal;
        }  
        #endregion

        #region set Apax module config functions (DI)
        /// <summary>
        /// Validates DigitalFilterMiniSignalWidth against the inclusive range from m_iDiFilterMin
        /// to m_iDiFilterMax. It then sends the width and DiFilterEnable together in one call. An
        /// out-of-range width, or any exception while reading it, reports "Illegal DI filter width
        /// value!" and sends nothing.
        /// </summary>
        public bool SetDIConfigLoad(Apax5000Config apax5000Conf, int i_SwitchId, ref ModuleIOConfig moduleIOConfig)
        {
            bool blnRetVal;
            uint intMiniSignalWidth = 10;

            blnRetVal = true;

            if (!CheckControllable()) blnRetVal = false;
            if (blnRetVal)
            {
                try
                {
                    intMiniSignalWidth = moduleIOConfig.Di.DigitalFilterMiniSignalWidth;
                    // The uint width and the int bounds are both widened to long for these
                    // comparisons, so a bound is compared by its numeric value rather than
                    // wrapping.
                    if ((intMiniSignalWidth > m_iDiFilterMax) || (intMiniSignalWidth < m_iDiFilterMin))
                        blnRetVal = false;
                }
                catch
                {
                    // Any exception while reading the Di section, such as a null Di, is treated
                    // the same as an illegal width.
                    blnRetVal = false;
                }
                // Reached with false only through the range check or the catch, because
                // CheckControllable failure skips this whole block.
                if (!blnRetVal)
                {
                    PrintErrorMsg("Error", "Illegal DI filter width value!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
                else if (adamTCP.DigitalInput().SetDigitalFilterMiniSignalWidth(i_SwitchId, intMiniSignalWidth, moduleIOConfig.Di.DiFilterEnable))
                {
                    blnRetVal = true;
                }
                else
                {
                    PrintErrorMsg("Error", "Set digital filter width failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }
            return blnRetVal;
        }
        #endregion

        #region set Apax module config functions (DO)
        /// <summary>
        /// Writes the on/off state of every DO channel, then the safety enable flag, and, for two
        /// device types only, the per-channel safety states.
        /// </summary>
        public bool SetDOConfigLoad(Apax5000Config apax5000Conf, int i_SwitchId, ref ModuleIOConfig moduleIOConfig)
        {
            bool blnRetVal;
            bool[] onOffChannelValues = new bool[moduleIOConfig.Do.DoTotal];
            bool[] onOffSafetyValues = new bool[moduleIOConfig.Do.DoTotal];

            blnRetVal = true;

            //資訊安檢，檢查是否其他Controller正在被控制中
            if (!CheckControllable()) blnRetVal = false;

            if (blnRetVal)
            {
                //取得DO channel值及safety值
                for (int i = 0; i < moduleIOConfig.Do.DoTotal; i++)
                {
                    // Channel states and safety states are read in one pass. The safety array is
                    // used only in the wDevType branch below.
                    onOffChannelValues[i] = moduleIOConfig.Do.ChannelStatus[i].OnOffChannelValue;
                    onOffSafetyValues[i] = moduleIOConfig.Do.ChannelStatus[i].OnOffSafetyValue;
                }

                //set DO channel value
                if (adamTCP.DigitalOutput().SetValues(i_SwitchId, onOffChannelValues))
                {
                    blnRetVal = true;
                }
                else
                {
                    PrintErrorMsg("Error", "Set digital output failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            if (blnRetVal)
            {
                //set safety function
                if (adamTCP.Configuration().OUT_SetSafetyEnable(i_SwitchId, moduleIOConfig.Do.SafetyFunctionEnable))
                {
                    // Safety values are written only when wDevType is 2 or 13. For any other type
                    // the method returns true once the enable flag is accepted.
                    if (apax5000Conf.wDevType == 2 || apax5000Conf.wDevType == 13)
                    {
                        //set safety value
                        if (adamTCP.DigitalOutput().SetSafetyValues(i_SwitchId, onOffSafetyValues))
                        {
                            blnRetVal = true;
                        }
                        else
                        {
                            PrintErrorMsg("Error", "Set safety value failed!", intMsgDisplayIndex);
                            blnRetVal = false;
                        }
                    }
                }
                else
                {
                    PrintErrorMsg("Error", "Set safety function failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            return blnRetVal;
        }
        #endregion

        #region set Apax module config functions (DO Alarm)
        /// <summary>
        /// For each DO channel, sends its local alarm settings; once all of them succeed, writes
        /// the DO on/off states for the whole module in one call.
        /// </summary>
        public bool SetDoAlarmConfigLoad(Apax5000Config apax5000Conf, int i_SwitchId, ref ModuleIOConfig moduleIOConfig)
        {
            bool blnRetVal;
            bool[] onOffChannelValues = new bool[moduleIOConfig.DoAlarm.DoTotal];
            blnRetVal = true;

            //資訊安檢，檢查是否其他Controller正在被控制中
            if (!CheckControllable()) blnRetVal = false;

            if (blnRetVal)
            {
                int alarmChannelNum;
                bool alarmEnable;
                bool autoReloadEnable;
                byte alarmType;
                int mappingChannelNum;
                uint limitValue;
                byte doBehavior;
                uint doPulseWidth;

                //set DO alarm setting configration
                for (int i = 0; i < moduleIOConfig.DoAlarm.DoTotal; i++)
                {
                    // All eight alarm fields come from the same ChannelStatus entry. AlarmType and
                    // DoBehavior are narrowed to byte for the call.
                    alarmChannelNum = moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.ChannelNum;
                    alarmEnable = moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.AlarmEnable;
                    autoReloadEnable = moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.AutoReloadEnable;
                    alarmType = (byte)moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.AlarmType;
                    mappingChannelNum = moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.MappingChannelNum;
                    limitValue = moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.LimitValue;
                    doBehavior = (byte)moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.DoBehavior;
                    doPulseWidth = moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.DoPulseWidth;
                    // DO states are collected in the same pass, but they are written only if every
                    // alarm call succeeded.
                    onOffChannelValues[i] = moduleIOConfig.DoAlarm.ChannelStatus[i].DoChannelStatus.OnOffChannelValue;
                    
                    // Every channel is attempted even after one fails. Any single failure fails
                    // the whole step, and one generic message is shown without naming the channel.
                    if (!adamTCP.Alarm().SetLocalAlarmConfiguration(i_SwitchId, alarmChannelNum, alarmEnable, autoReloadEnable,
                                                                    alarmType, mappingChannelNum, limitValue, doBehavior, doPulseWidth))
                    {
                        blnRetVal = false;
                    }
                }

                if (blnRetVal)
                {
                    //set DO channel value
                    if (adamTCP.DigitalOutput().SetValues(i_SwitchId, onOffChannelValues))
                    {
                        blnRetVal = true;
                    }
                    else
                    {
                        PrintErrorMsg("Error", "Set digital output failed!", intMsgDisplayIndex);
                        blnRetVal = false;
                    }
                }
                else
                {
                    PrintErrorMsg("Error", "Set alarm configuration failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            return blnRetVal;
        }
        #endregion

        #region set Apax module config functions (COUNTER)
        /// <summary>
        /// Configures a counter module in this order: modes, per-channel count type, per-channel
        /// gate settings, startup values, module-wide digital filter, then frequency acquisition
        /// time. Each stage runs only if all earlier stages succeeded. Per-channel stages try every
        /// channel before reporting one failure message for the stage.
        /// </summary>
        public bool SetCNTConfigLoad(Apax5000Config apax5000Conf, int i_SwitchId, ref ModuleIOConfig moduleIOConfig)
        {
            ushort[] rangeCodeValues;
            uint[] startupValues;
            bool blnRetVal;

            blnRetVal = true;
            //資訊安檢，檢查是否其他Controller正在被控制中
            if (!CheckControllable()) blnRetVal = false;

            if (blnRetVal)
            {
                #region counter type
                // Range codes here are counter modes, sent to SetModes with CntTotal as the count.
                rangeCodeValues = new ushort[moduleIOConfig.Cnt.CntTotal];
                startupValues = new uint[moduleIOConfig.Cnt.CntTotal];

                //get range code and startup value each channel.
                for (int i = 0; i < moduleIOConfig.Cnt.CntTotal; i++)
                {
                    rangeCodeValues[i] = moduleIOConfig.Cnt.ChannelStatus[i].RangeCode;
                    startupValues[i] = moduleIOConfig.Cnt.ChannelStatus[i].StartUpValue;
                }

                //Set whole module mode.
                if (adamTCP.Counter().SetModes(i_SwitchId, moduleIOConfig.Cnt.CntTotal, rangeCodeValues))
                {
                    blnRetVal = true;
                }
                else
                {
                    PrintErrorMsg("Error", "Set modes failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
                #endregion

                #region count type configuration
                if (blnRetVal)
                {
                    //Set OnceRepeatEnable and ReloadToStartupEnable with AMS_CNT
                    for (int i = 0; i < moduleIOConfig.Cnt.CntTotal; i++)
                    {
                        // Count type is addressed by the loop index i, while the gate loop below
                        // addresses channels by each entry's ChannelNum.
                        if (!adamTCP.Counter().SetCntTypeConfiguration(i_SwitchId, i, moduleIOConfig.Cnt.ChannelStatus[i].OnceRepeatEnable,
                                                     moduleIOConfig.Cnt.ChannelStatus[i].ReloadToStartupEnable))
                        {
                            blnRetVal = false;
                        }
                    }

                    if (!blnRetVal)
                    {
                        PrintErrorMsg("Error", "Set count type configuration failed!", intMsgDisplayIndex);
                        blnRetVal = false;
                    }
                }
                #endregion

                #region set gate configuration
                if (blnRetVal)
                {
                    //set Gate configuration with AMS_CNT
                    for (int i = 0; i < moduleIOConfig.Cnt.CntTotal; i++)
                    {
                        int channelNum;
                        bool cntGateSettingEnable;
                        byte gateActiveTrigger;
                        byte triggerMode;
                        int mappingGateChannel;

                        // GateActiveType and TriggerMode are narrowed to byte. Note that the call
                        // takes triggerMode before gateActiveTrigger.
                        channelNum = moduleIOConfig.Cnt.ChannelStatus[i].ChannelNum;
                        cntGateSettingEnable = moduleIOConfig.Cnt.ChannelStatus[i].CntGateSettingEnable;
                        gateActiveTrigger = (byte)moduleIOConfig.Cnt.ChannelStatus[i].GateActiveType;
                        triggerMode = (byte)moduleIOConfig.Cnt.ChannelStatus[i].TriggerMode;
                        mappingGateChannel = moduleIOConfig.Cnt.ChannelStatus[i].MappingGateChannel;
   
                        if (!adamTCP.Counter().SetLocalGateConfiguration(i_SwitchId, channelNum, cntGateSettingEnable,
                                                          triggerMode, gateActiveTrigger, mappingGateChannel))
                        {
                            // A failure is recorded, but the loop goes on, so later channels still
                            // receive their gate settings.
                            blnRetVal = false;
                        }
                    }

                    if (!blnRetVal)
                    {
                        PrintErrorMsg("Error", "Set gate configuration failed!", intMsgDisplayIndex);
                        blnRetVal = false;
                    }
                }
                #endregion

                #region set startup value
                if (blnRetVal)
                {
                    //set StartupValues to Module with AMS_CNT 
                    if (adamTCP.Counter().SetStartupValues(i_SwitchId, startupValues))
                    {
                        blnRetVal = true;
                    }
                    else
                    {
                        PrintErrorMsg("Error", "Set startup values failed!", intMsgDisplayIndex);
                        blnRetVal = false;
                    }
                }
                #endregion

                #region set digital filter
                if (blnRetVal)
                {
                    //set whole module digital filter with AMS_CNT
                    if (adamTCP.Counter().SetDigitalFilter(i_SwitchId, moduleIOConfig.Cnt.DigitalFilter))
                    {
                        blnRetVal = true;
                    }
                    else
                    {
                        PrintErrorMsg("Error", "Set digital filter failed!", intMsgDisplayIndex);
                        blnRetVal = false;
                    }
                }
                #endregion

                #region set frequency acquisition time
                // DigitalFilter and FreqAcqTime are single values for the whole module, not per
                // channel.
                if (blnRetVal)
                {
                    //set whole module frequency acquisition time with AMS_CNT
                    if (adamTCP.Counter().SetFreqAcqTime(i_SwitchId, moduleIOConfig.Cnt.FreqAcqTime))
                    {
                        blnRetVal = true;
                    }
                    else
                    {
                        PrintErrorMsg("Error", "Set frequency acquisition time failed!", intMsgDisplayIndex);
                        blnRetVal = false;
                    }
                }
                #endregion

            }
            return blnRetVal;
        }
        #endregion

        #region set Apax module config functions (COM Port)
        /// <summary>
        /// Sends every COM port's parameters through the UDP socket, one call per port. Instead of
        /// stopping at a failure, it collects the numbers of the ports that fail. Failures are
        /// shown in a modal MessageBox, not through ErrorMsgCallback. When CheckControllable fails,
        /// nothing is sent and the list stays empty, so the method returns false with only the
        /// controllability warning.
        /// </summary>
        public bool SetSERIALConfigLoad(Apax5000Config apax5000Conf, int i_SwitchId, ref ModuleIOConfig moduleIOConfig)
        {
            List<string> lstComFailedList = new List<string>();
            bool blnRetVal = true;

            if (!CheckControllable()) blnRetVal = false;
            if (blnRetVal)
            {
                int intComNum;
                int intBaudRate;
                int intDataBit;
                int intStopBit;
                int intParity;
                int intFlowControl;

                for (int i = 0; i < moduleIOConfig.Serial.ComPortNumTotal; i++)
                {
                    //取得port number
                    intComNum = moduleIOConfig.Serial.ComPortParameters[i].ComPortNum;
                    //取得user input的值
                    intBaudRate = moduleIOConfig.Serial.ComPortParameters[i].BaudRate;
                    // Data bits, stop bits, parity and flow control are passed as the integers
                    // stored in the configuration, with no checks made here.
                    intDataBit = moduleIOConfig.Serial.ComPortParameters[i].DataBit;
                    intStopBit = moduleIOConfig.Serial.ComPortParameters[i].StopBit;
                    intParity = moduleIOConfig.Serial.ComPortParameters[i].Parity;
                    intFlowControl = moduleIOConfig.Serial.ComPortParameters[i].FlowControl;

                    //call UDP api
                    if (!adamUDP.Configuration().SetModuleCOMConfig(i_SwitchId, intComNum, intBaudRate, intDataBit, intStopBit, intParity, intFlowControl))
                    {
                        // Port numbers are kept as text for the joined message. For example, ports
                        // 1 and 3 failing gives "Set COM port [ 1, 3 ] parameters failed!".
                        lstComFailedList.Add(intComNum.ToString());
                    }
                }
            }

            if (lstComFailedList.Count > 0)
            {
                // Any single port failure makes the whole method return false, even if the other
                // ports were set.
                blnRetVal = false;
                string str = string.Join(", ", lstComFailedList.ToArray());
                System.Windows.Forms.MessageBox.Show("Set COM port [ " + str + " ] parameters failed!", "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            return blnRetVal;
        }
        #endregion 

        #region set Apax module config functions (PWM)
        /// <summary>
        /// Sends frequency and duty cycle for each PWM channel, then the channel enable mask. The
        /// mask is written only if every channel sent succeeded.
        /// </summary>
        public bool SetPWMConfigLoad(Apax5000Config apax5000Conf, int i_SwitchId, ref ModuleIOConfig moduleIOConfig)
        {
            bool blnRetVal = true;

            //資訊安檢，檢查是否其他Controller正在被控制中
            if (!CheckControllable()) blnRetVal = false;

            if (blnRetVal)
            {
                int channelNum;
                uint frequency;
                float dutyCycle;

                //ChannelMask value
                uint intChannelMask = moduleIOConfig.Pwm.ChannelMaskValue;

                //Set Channel Config
                for (int i = 0; i < moduleIOConfig.Pwm.PwmTotal; i++)
                {
                    channelNum = moduleIOConfig.Pwm.ChannelStatus[i].ChannelNum;
                    frequency = moduleIOConfig.Pwm.ChannelStatus[i].Frequency;
                    dutyCycle = moduleIOConfig.Pwm.ChannelStatus[i].DutyCycle;

                    // Only channels with frequency from 1 to 30000 and duty cycle from 0.1 to
                    // 99.9, both inclusive, are sent. Other channels are skipped without affecting
                    // the result. For example, 50000 Hz at 50 is skipped, while 1000 Hz at 99.9 is
                    // sent.
                    if ((frequency >= 1) && (frequency <= 30000) && !(dutyCycle < 0.1f) && !(dutyCycle > 99.9f))
                    {
                        // The channel number is narrowed to ushort for the call.
                        if (!adamTCP.Counter().SetChannelConfig(i_SwitchId, (ushort)channelNum, frequency, dutyCycle))
                        {
                            blnRetVal = false;
                        }
                    }
                }

                if (blnRetVal)
                {
                    //Set Channel status
                    if (adamTCP.Counter().SetChannelEnabled(i_SwitchId, intChannelMask))
                    {
                        blnRetVal = true;
                    }
                    else
                    {
                        PrintErrorMsg("Error", "Set Channel Status failed!", intMsgDisplayIndex);
                        blnRetVal = false;
                    }
                }
                else
                {
                    // Reported when any sent channel config failed. The enable mask is then left
                    // unwritten.
                    PrintErrorMsg("Error", "Set Channel Config failed!", intMsgDisplayIndex);
                    blnRetVal = false;
                }
            }

            return blnRetVal;
        }
        #endregion

        /// <summary>
        /// Maps a module name to Apax5000Type by exact, case-sensitive string match. 5017V shares
        /// the _5017 value. Any unlisted name, including null, returns 0.
        /// </summary>
        public static Apax5000Type GetApax5000Type(string i_strModuleName)
        {
            Apax5000Type module = 0;

            if (i_strModuleName == "5013")
                module = Apax5000Type._5013;
            else if (i_strModuleName == "5017")
                module = Apax5000Type._5017;
            else if (i_strModuleName == "5017H")
                module = Apax5000Type._5017H;
            else if (i_strModuleName == "5017PE")
                module = Apax5000Type._5017PE;
            else if (i_strModuleName == "5017PG")
                module = Apax5000Type._5017PG;
            else if (i_strModuleName == "5017UH")
                module = Apax5000Type._5017UH;
            else if (i_strModuleName == "5017V")
                module = Apax5000Type._5017;
            else if (i_strModuleName == "5018")
                module = Apax5000Type._5018;
            else if (i_strModuleName == "5028")
                module = Apax5000Type._5028;
            else if (i_strModuleName == "5040")
                module = Apax5000Type._5040;
            else if (i_strModuleName == "5040PE")
                module = Apax5000Type._5040PE;
            else if (i_strModuleName == "5045")
                module = Apax5000Type._5045;
            else if (i_strModuleName == "5046")
                module = Apax5000Type._5046;
            else if (i_strModuleName == "5046SO")
                module = Apax5000Type._5046SO;
            else if (i_strModuleName == "5060")
                module = Apax5000Type._5060;
            else if (i_strModuleName == "5060PE")
                module = Apax5000Type._5060PE;
            else if (i_strModuleName == "5080")
                module = Apax5000Type._5080;
            else if (i_strModuleName == "5082")
                module = Apax5000Type._5082;
            else if (i_strModuleName == "5090")
                module = Apax5000Type._5090;

            return module;
        }

        /// <summary>
        /// Deserializes ModuleIOConfig from the XML file at the given path. Any exception, such as
        /// a missing file or XML that does not match the type, returns false and leaves
        /// moduleIOConfig null.
        /// </summary>
        public static bool GetApaxIoModuleCfgInfo(out ModuleIOConfig moduleIOConfig, string strSourceFilePath)
        {
            bool blnRetVal = true;
            moduleIOConfig = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ModuleIOConfig));
                // The using block closes the reader whether deserialization succeeds or throws.
                using (XmlReader r = XmlReader.Create(strSourceFilePath))
                {
                    moduleIOConfig = (ModuleIOConfig)serializer.Deserialize(r);
                }
            }
            catch
            {
                blnRetVal = false;
            }
            return blnRetVal;
        }

        /// <summary>
        /// Serializes moduleIOConfig as XML to the path, creating the file or overwriting an
        /// existing one. A serializer exception returns false. The stream is opened before the try,
        /// so an exception while opening the file reaches the caller instead.
        /// </summary>
        public static bool GenApaxIoModuleCfgFile(ModuleIOConfig moduleIOConfig, string strTargetFilePath)
        {
            bool blnRetVal = true;
            FileStream fs = new FileStream(strTargetFilePath, FileMode.Create);

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ModuleIOConfig));
                serializer.Serialize(fs, moduleIOConfig);
                fs.Flush();
            }
            catch
            {
                blnRetVal = false;
            }
            finally
            {
                // Runs on both success and failure, so a failed serialization still releases the
                // file. The file may then be left empty or only partly written.
                fs.Close();
                fs.Dispose();
            }
            return blnRetVal;
        }
    }
}

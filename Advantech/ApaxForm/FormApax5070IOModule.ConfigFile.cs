/*
 * Saves the connected APAX I/O module's settings to an XML file and loads such a file back onto
 * the module. On save, the user picks a file and a wait form starts on its own thread. Repainting
 * of the tab control is locked, and for each entry in m_aConf.HwIoType a per-type helper calls the
 * form's Refresh methods and then copies the form fields they feed, plus live DO states, into one
 * ModuleIOConfig, which ApaxModuleIOConfig.GenApaxIoModuleCfgFile writes out. On load, the file is
 * parsed and rejected if its Name differs from m_strModuleName. Otherwise it is handed type by
 * type to an ApaxModuleIOConfig instance bound to m_adamSocket.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.ApaxForm
{
    public partial class FormApax5070IOModule : Form
    {
        #region Config File Save

        /// <summary>
        /// Fills the AI section for the I/O type at idxType, with the channel count taken from
        /// aConf.HwIoTotal[idxType]. Which settings are refreshed and which UI parts are marked
        /// visible depends on the exact model name: 5013, 5018, 5017, 5017PE and 5017H each get
        /// their own branch, and any other name hides everything.
        /// </summary>
        private void SetAIConfigSave(Apax5000Config aConf, int idxType, ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsAiModule = true;
            moduleIOConfig.Ai = new AI();
            moduleIOConfig.Ai.AiTotal = aConf.HwIoTotal[idxType];

            // These refreshes must come before the model branches and the channel loop, because
            // those read m_usRanges, m_uiChMask, m_iIntegrationIndex and the other fields
            // afterwards; m_usRanges must hold at least AiTotal entries or the loop throws.
            RefreshRanges(idxType);
            RefreshAiSetting();
            // 5013 and 5018 refresh burnout with both flags true, while the 5017 family below
            // passes false for the first flag.
            if (moduleIOConfig.Name == "5013" || moduleIOConfig.Name == "5018")
            {
                RefreshBurnoutSetting(true, true);
            }

            if (moduleIOConfig.Name == "5017" || moduleIOConfig.Name == "5017PE" || moduleIOConfig.Name == "5017H")
            {
                RefreshBurnoutSetting(false, true);
            }

            // Only the 5017 family refreshes the sample rate, and only their branches copy
            // m_iSampleRateIndex into SampleRateValue.
            if (moduleIOConfig.Name == "5017" || moduleIOConfig.Name == "5017PE" || moduleIOConfig.Name == "5017H")
            {
                RefreshAiSampleRate();
            }

            //UI
            if (moduleIOConfig.Name == "5013")
            {
                // The 5013 and 5018 branches are identical: channel mask, integration, burnout
                // function and burnout value are shown and copied, and the sample rate is hidden.
                moduleIOConfig.Ai.VisibleChannelMask = true;
                moduleIOConfig.Ai.ChannelMaskValue = m_uiChMask;
                moduleIOConfig.Ai.VisibleIntegration = true;
                moduleIOConfig.Ai.IntegrationValue = m_iIntegrationIndex;
                moduleIOConfig.Ai.VisibleBurnoutFcn = true;
                moduleIOConfig.Ai.BurnoutMaskValue = m_uiBurnoutMask;
                moduleIOConfig.Ai.VisibleBurnoutVal = true;
                moduleIOConfig.Ai.BurnoutSettingValue = m_uiBurnoutVal;
                moduleIOConfig.Ai.VisibleSampleRate = false;
            }
            else if (moduleIOConfig.Name == "5018")
            {
                moduleIOConfig.Ai.VisibleChannelMask = true;
                moduleIOConfig.Ai.ChannelMaskValue = m_uiChMask;
                moduleIOConfig.Ai.VisibleIntegration = true;
                moduleIOConfig.Ai.IntegrationValue = m_iIntegrationIndex;
                moduleIOConfig.Ai.VisibleBurnoutFcn = true;
                moduleIOConfig.Ai.BurnoutMaskValue = m_uiBurnoutMask;
                moduleIOConfig.Ai.VisibleBurnoutVal = true;
                moduleIOConfig.Ai.BurnoutSettingValue = m_uiBurnoutVal;
                moduleIOConfig.Ai.VisibleSampleRate = false;
            }
            else if (moduleIOConfig.Name == "5017")
            {
                // 5017 and 5017PE hide the burnout function but still store the burnout mask, and
                // show the sample rate only when m_bIsSupportSampleRate is set.
                moduleIOConfig.Ai.VisibleChannelMask = true;
                moduleIOConfig.Ai.ChannelMaskValue = m_uiChMask;
                moduleIOConfig.Ai.VisibleIntegration = true;
                moduleIOConfig.Ai.IntegrationValue = m_iIntegrationIndex;
                moduleIOConfig.Ai.VisibleBurnoutFcn = false;
                moduleIOConfig.Ai.BurnoutMaskValue = m_uiBurnoutMask;
                moduleIOConfig.Ai.VisibleBurnoutVal = true;
                moduleIOConfig.Ai.BurnoutSettingValue = m_uiBurnoutVal;
                moduleIOConfig.Ai.VisibleSampleRate = m_bIsSupportSampleRate;
                moduleIOConfig.Ai.SampleRateValue = m_iSampleRateIndex;
            }
            else if (moduleIOConfig.Name == "5017PE")
            {
                moduleIOConfig.Ai.VisibleChannelMask = true;
                moduleIOConfig.Ai.ChannelMaskValue = m_uiChMask;
                moduleIOConfig.Ai.VisibleIntegration = true;
                moduleIOConfig.Ai.IntegrationValue = m_iIntegrationIndex;
                moduleIOConfig.Ai.VisibleBurnoutFcn = false;
                moduleIOConfig.Ai.BurnoutMaskValue = m_uiBurnoutMask;
                moduleIOConfig.Ai.VisibleBurnoutVal = true;
                moduleIOConfig.Ai.BurnoutSettingValue = m_uiBurnoutVal;
                moduleIOConfig.Ai.VisibleSampleRate = m_bIsSupportSampleRate;
                moduleIOConfig.Ai.SampleRateValue = m_iSampleRateIndex;
            }
            else if (moduleIOConfig.Name == "5017H")
            {
                // 5017H hides the channel mask and integration; IntegrationValue is not assigned
                // here, so it keeps whatever the new AI object holds.
                moduleIOConfig.Ai.VisibleChannelMask = false;
                moduleIOConfig.Ai.ChannelMaskValue = m_uiChMask;
                moduleIOConfig.Ai.VisibleIntegration = false;
                moduleIOConfig.Ai.VisibleBurnoutFcn = false;
                moduleIOConfig.Ai.BurnoutMaskValue = m_uiBurnoutMask;
                moduleIOConfig.Ai.VisibleBurnoutVal = true;
                moduleIOConfig.Ai.BurnoutSettingValue = m_uiBurnoutVal;
                moduleIOConfig.Ai.VisibleSampleRate = m_bIsSupportSampleRate;
                moduleIOConfig.Ai.SampleRateValue = m_iSampleRateIndex;
            }
            else
            {
                // Unlisted models get every optional UI part hidden and no mask, integration,
                // burnout or sample-rate values copied.
                moduleIOConfig.Ai.VisibleChannelMask = false;
                moduleIOConfig.Ai.VisibleIntegration = false;
                moduleIOConfig.Ai.VisibleBurnoutFcn = false;
                moduleIOConfig.Ai.VisibleBurnoutVal = false;
                moduleIOConfig.Ai.VisibleSampleRate = false;
            }

            // One status entry per channel, numbered from zero; with AiTotal 8, entries 0 to 7
            // take range codes m_usRanges[0] to m_usRanges[7].
            moduleIOConfig.Ai.ChannelStatus = new AiChannelStatus[moduleIOConfig.Ai.AiTotal];

            for (int i = 0; i < moduleIOConfig.Ai.AiTotal; i++)
            {
                moduleIOConfig.Ai.ChannelStatus[i] = new AiChannelStatus();
                moduleIOConfig.Ai.ChannelStatus[i].ChannelNum = i;
                moduleIOConfig.Ai.ChannelStatus[i].RangeCode = m_usRanges[i];
            }
        }

        /// <summary>
        /// Fills the AO section with one entry per channel, each carrying its range, startup value
        /// and, when the safety function is on, its safety value.
        /// </summary>
        private void SetAOConfigSave(Apax5000Config aConf, int idxType, ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsAoModule = true;

            moduleIOConfig.Ao = new AO();
            moduleIOConfig.Ao.AoTotal = aConf.HwIoTotal[idxType];

            RefreshRanges(idxType);
            // Startup values are refreshed for exactly AoTotal channels, so m_usStartupAO is read
            // in the loop only up to that count.
            RefreshAoStartupValues((int)moduleIOConfig.Ao.AoTotal);
            RefreshSafetySetting(idxType);

            // SafetyFunctionEnable is written only for model 5028, yet the per-channel safety
            // values below follow m_bIsEnableSafetyFcn for any model.
            if (moduleIOConfig.Name == "5028")
            {
                moduleIOConfig.Ao.SafetyFunctionEnable = m_bIsEnableSafetyFcn;
            }
            moduleIOConfig.Ao.ChannelStatus = new AoChannelStatus[moduleIOConfig.Ao.AoTotal];
            for (int i = 0; i < moduleIOConfig.Ao.AoTotal; i++)
            {
                moduleIOConfig.Ao.ChannelStatus[i] = new AoChannelStatus();
                moduleIOConfig.Ao.ChannelStatus[i].ChannelNum = i;


                // Safety values are copied only while the safety function is enabled; otherwise
                // SafetyValue keeps the AoChannelStatus default.
                if (m_bIsEnableSafetyFcn)
                {
                    moduleIOConfig.Ao.ChannelStatus[i].SafetyValue = m_usAOSafetyVals[i];
                }
                moduleIOConfig.Ao.ChannelStatus[i].StartUpValue = m_usStartupAO[i];
                moduleIOConfig.Ao.ChannelStatus[i].RangeCode = m_usRanges[i];
            }
        }

        /// <summary>
        /// Fills the DI section with the channel count, plus the input filter settings for every
        /// model except 5080.
        /// </summary>
        private void SetDIConfigSave(Apax5000Config aConf, int idxType, ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsDiModule = true;

            moduleIOConfig.Di = new DI();
            moduleIOConfig.Di.DiTotal = aConf.HwIoTotal[idxType];


            //UI
            if (moduleIOConfig.Name != "5080")
            {
                uint uiFilterIgnoreTime;
                bool bFilterEnable;

                // The filter enable flag and minimum signal width come back as out values instead
                // of form fields, and are stored at module level rather than per channel.
                RefreshDiSetting(out uiFilterIgnoreTime, out bFilterEnable);
                moduleIOConfig.Di.DiFilterEnable = bFilterEnable;
                moduleIOConfig.Di.DigitalFilterMiniSignalWidth = uiFilterIgnoreTime;
            }
        }

        /// <summary>
        /// Fills the DO-with-alarm section used by model 5080, pairing each channel's current
        /// on/off state with its alarm settings.
        /// </summary>
        private void SetDoAlarmConfigSave(Apax5000Config aConf, int idxType, ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsDoModule = true;

            moduleIOConfig.DoAlarm = new DoAlarm();

            moduleIOConfig.DoAlarm.DoTotal = aConf.HwIoTotal[idxType];

            bool[] bAlarmEnable, bAutoReloadEnable;
            byte[] ucAlarmType;
            int[] iMappingChannel;
            uint[] uiAlarmLimit;
            byte[] ucDoBehavior;
            uint[] uiDoPulseWidth;

            // Every out array is indexed by channel number in the loop, so each must have at least
            // DoTotal entries.
            RefreshDoAlarmSetting(idxType, out bAlarmEnable, out bAutoReloadEnable, out ucAlarmType, out iMappingChannel, out uiAlarmLimit, out ucDoBehavior, out uiDoPulseWidth);

            //get do values
            bool[] data = new bool[moduleIOConfig.DoAlarm.DoTotal];

            // Requests m_iDoOffset + DoTotal values so that this module's channels sit at
            // data[m_iDoOffset + i]; with offset 4 and 8 channels, 12 values are read and channel
            // 0 is data[4]. On failure the Modbus error is shown in the status bar and saving
            // continues.
            if (!m_adamSocket.DigitalOutput().GetValues(m_idxID, m_iDoOffset + moduleIOConfig.DoAlarm.DoTotal, out data))
            {
                AppendStatusBarMesage("Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
            }

            moduleIOConfig.DoAlarm.ChannelStatus = new DoAlarmChannelStatus[moduleIOConfig.DoAlarm.DoTotal];

            for (int i = 0; i < moduleIOConfig.DoAlarm.DoTotal; i++)
            {
                moduleIOConfig.DoAlarm.ChannelStatus[i] = new DoAlarmChannelStatus();
                moduleIOConfig.DoAlarm.ChannelStatus[i].ChannelNum = i;
                // IsAlarm mirrors the same AlarmEnable flag that is stored in the nested alarm
                // status.
                moduleIOConfig.DoAlarm.ChannelStatus[i].IsAlarm = bAlarmEnable[i];

                moduleIOConfig.DoAlarm.ChannelStatus[i].DoChannelStatus = new DoChannelStatus();
                moduleIOConfig.DoAlarm.ChannelStatus[i].DoChannelStatus.ChannelNum = i;
                moduleIOConfig.DoAlarm.ChannelStatus[i].DoChannelStatus.OnOffChannelValue = data[m_iDoOffset + i];

                moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus = new AlarmChannelStatus();
                moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.ChannelNum = i;
                moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.AlarmEnable = bAlarmEnable[i];
                moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.AutoReloadEnable = bAutoReloadEnable[i];
                moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.AlarmType = ucAlarmType[i];
                moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.MappingChannelNum = iMappingChannel[i];
                moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.LimitValue = uiAlarmLimit[i];
                moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.DoBehavior = ucDoBehavior[i];
                moduleIOConfig.DoAlarm.ChannelStatus[i].AlarmChannelStatus.DoPulseWidth = uiDoPulseWidth[i];
            }
        }

        /// <summary>
        /// Fills the plain DO section with each channel's current on/off state and, when the safety
        /// function is on, its safety state.
        /// </summary>
        private void SetDOConfigSave(Apax5000Config aConf, int idxType, ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsDoModule = true;

            moduleIOConfig.Do = new DO();
            moduleIOConfig.Do.DoTotal = aConf.HwIoTotal[idxType];

            //UI
            RefreshSafetySetting(idxType);
            //get do values
            bool[] data = new bool[moduleIOConfig.Do.DoTotal];

            // Uses the same offset scheme as the alarm variant: m_iDoOffset + DoTotal values are
            // read and channel i is found at data[m_iDoOffset + i].
            if (!m_adamSocket.DigitalOutput().GetValues(m_idxID, m_iDoOffset + moduleIOConfig.Do.DoTotal, out data))
            {
                AppendStatusBarMesage("Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
            }

            moduleIOConfig.Do.ChannelStatus = new DoChannelStatus[moduleIOConfig.Do.DoTotal];
            // Unlike AO, the safety enable flag is stored for every DO model, as refreshed by
            // RefreshSafetySetting just above.
            moduleIOConfig.Do.SafetyFunctionEnable = m_bIsEnableSafetyFcn;
            //from UI

            for (int i = 0; i < moduleIOConfig.Do.DoTotal; i++)
            {
                moduleIOConfig.Do.ChannelStatus[i] = new DoChannelStatus();
                moduleIOConfig.Do.ChannelStatus[i].ChannelNum = i;
                moduleIOConfig.Do.ChannelStatus[i].OnOffChannelValue = data[m_iDoOffset + i];

                // m_bDOSafetyVals is read only when safety is enabled, so OnOffSafetyValue keeps
                // its default otherwise.
                if (m_bIsEnableSafetyFcn)
                {
                    moduleIOConfig.Do.ChannelStatus[i].OnOffSafetyValue = m_bDOSafetyVals[i];
                }
            }
        }

        /// <summary>
        /// Fills the counter section: shared digital filter and frequency acquisition time, then
        /// per-channel range, startup value, count modes and gate settings.
        /// </summary>
        private void SetCNTConfigSave(Apax5000Config aConf, int idxType, ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsCntModule = true;

            moduleIOConfig.Cnt = new CNT();
            moduleIOConfig.Cnt.CntTotal = aConf.HwIoTotal[idxType];

            RefreshRanges(idxType);

            bool[] bOVECountMode, bStartupReloadMode;

            // Both mode arrays are indexed per channel in the loop below.
            RefreshCntCountMode(idxType, out bOVECountMode, out bStartupReloadMode);

            bool[] bEnable;
            byte[] ucActiveType, ucGateTrigger;
            int[] iMappingGate;

            // Gate enable, active type, trigger and mapped gate channel come back as parallel
            // arrays indexed by channel.
            RefreshCntGateSetting(idxType, out bEnable, out ucActiveType, out ucGateTrigger, out iMappingGate);

            // m_uiStartupCNT, read in the loop, is used after this call.
            RefreshCntStartupValues(idxType);

            // m_iCntDigitalFilter and m_iCntFreqAcqTime are copied right after this refresh.
            RefreshCntSetting();

            moduleIOConfig.Cnt.DigitalFilter = m_iCntDigitalFilter;
            moduleIOConfig.Cnt.FreqAcqTime = m_iCntFreqAcqTime;

            moduleIOConfig.Cnt.ChannelStatus = new CntChannelStatus[moduleIOConfig.Cnt.CntTotal];

            for (int i = 0; i < moduleIOConfig.Cnt.CntTotal; i++)
            {
                moduleIOConfig.Cnt.ChannelStatus[i] = new CntChannelStatus();
                moduleIOConfig.Cnt.ChannelStatus[i].ChannelNum = i;
                moduleIOConfig.Cnt.ChannelStatus[i].RangeCode = m_usRanges[i];
                moduleIOConfig.Cnt.ChannelStatus[i].StartUpValue = m_uiStartupCNT[i];
                moduleIOConfig.Cnt.ChannelStatus[i].OnceRepeatEnable = bOVECountMode[i];
                moduleIOConfig.Cnt.ChannelStatus[i].ReloadToStartupEnable = bStartupReloadMode[i];
                moduleIOConfig.Cnt.ChannelStatus[i].CntGateSettingEnable = bEnable[i];
                moduleIOConfig.Cnt.ChannelStatus[i].MappingGateChannel = iMappingGate[i];
                moduleIOConfig.Cnt.ChannelStatus[i].GateActiveType = ucActiveType[i];
                moduleIOConfig.Cnt.ChannelStatus[i].TriggerMode = ucGateTrigger[i];
            }
        }

        /// <summary>
        /// Fills the serial section by copying port number, baud rate, data bits, stop bits, parity
        /// and flow control from moduleInfoData_ComPort after refreshing it.
        /// </summary>
        private void SetSERIALConfigSave(Apax5000Config aConf, int idxType, ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsSerialModule = true;

            moduleIOConfig.Serial = new SERIAL();
            moduleIOConfig.Serial.ComPortNumTotal = aConf.HwIoTotal[idxType];

            RefreshSerialComPortSetting();
            // ComPortParametersCollection must hold at least ComPortNumTotal entries, because
            // index i runs up to that count.
            moduleIOConfig.Serial.ComPortParameters = new SerialComPortParameters[moduleIOConfig.Serial.ComPortNumTotal];

            for (int i = 0; i < (int)moduleIOConfig.Serial.ComPortNumTotal; i++)
            {
                moduleIOConfig.Serial.ComPortParameters[i] = new SerialComPortParameters();
                moduleIOConfig.Serial.ComPortParameters[i].ComPortNum = moduleInfoData_ComPort.ComPortParametersCollection[i].ComPortNum;
                moduleIOConfig.Serial.ComPortParameters[i].BaudRate = moduleInfoData_ComPort.ComPortParametersCollection[i].BaudRate;
                moduleIOConfig.Serial.ComPortParameters[i].DataBit = moduleInfoData_ComPort.ComPortParametersCollection[i].DataBit;
                moduleIOConfig.Serial.ComPortParameters[i].StopBit = moduleInfoData_ComPort.ComPortParametersCollection[i].StopBit;
                moduleIOConfig.Serial.ComPortParameters[i].Parity = moduleInfoData_ComPort.ComPortParametersCollection[i].Parity;
                moduleIOConfig.Serial.ComPortParameters[i].FlowControl = moduleInfoData_ComPort.ComPortParametersCollection[i].FlowControl;
            }
        }

        /// <summary>
        /// Fills the PWM section with a shared channel mask and each channel's frequency and duty
        /// cycle.
        /// </summary>
        private void SetPWMConfigSave(Apax5000Config aConf, int idxType, ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsPwmModule = true;

            moduleIOConfig.Pwm = new PWM();
            moduleIOConfig.Pwm.PwmTotal = aConf.HwIoTotal[idxType];

            //UI
            uint[] uiFrequency;
            float[] fDutyCycle;
            // Frequency and duty-cycle arrays are indexed per channel, so they must cover PwmTotal
            // entries.
            RefreshPwmSetting(idxType, out uiFrequency, out fDutyCycle);
            uint uiChannelMask;
            RefreshPwmChannelMask(idxType, out uiChannelMask);

            moduleIOConfig.Pwm.ChannelMaskValue = uiChannelMask;
            moduleIOConfig.Pwm.ChannelStatus = new PwmChannelStatus[moduleIOConfig.Pwm.PwmTotal];
            for (int i = 0; i < moduleIOConfig.Pwm.PwmTotal; i++)
            {
                moduleIOConfig.Pwm.ChannelStatus[i] = new PwmChannelStatus();
                moduleIOConfig.Pwm.ChannelStatus[i].ChannelNum = i;
                moduleIOConfig.Pwm.ChannelStatus[i].Frequency = uiFrequency[i];
                moduleIOConfig.Pwm.ChannelStatus[i].DutyCycle = fDutyCycle[i];
            }
        }

        /// <summary>
        /// Handles the save action: builds one ModuleIOConfig from the form's state for every
        /// recognised I/O type of the module and writes it to the chosen XML file.
        /// </summary>
        private void moduleInfoSetting_SetConfigSaveClick()
        {
            int idx = 0;
            int ThreadWaitingMaxSec = 200;
            SaveFileDialog FD = new SaveFileDialog();
            ModuleIOConfig moduleIOConfig = new ModuleIOConfig();
            moduleIOConfig.Name = m_strModuleName;
            moduleIOConfig.Description = m_strDescription;
            // The type stays at its default until a recognised I/O type sets it from the module
            // name.
            moduleIOConfig.Apax5kType = default(Apax5000Type);
            FD.Filter = "xml files (*.xml)|*.xml";
            FD.FilterIndex = 2;
            FD.RestoreDirectory = true;
            // Default file name is built from the module name, so module 5017 suggests
            // APAX_5017_CFG.
            FD.FileName = "APAX_" + moduleIOConfig.Name + "_CFG";   //default filename
            if (FD.ShowDialog() != DialogResult.OK) return;

            // The wait form runs on a separate thread so it can appear while this UI thread does
            // the refreshing, with ThreadWaitingMaxSec (200) passed as its limit.
            var NewThread = new System.Threading.Thread(new System.Threading.ThreadStart(new ThreadFormWait("Waiting", "Waiting refresh IO modules information", ThreadWaitingMaxSec, false).InvockFormWait));
            NewThread.Start();


            // Freezes repainting of tabControlMain while the Refresh calls update the controls;
            // LockWindowUpdate(0) after the loop releases it.
            ClassBasicFcn.LockWindowUpdate(tabControlMain.Handle.ToInt32());

            // Walks the module's I/O types in order, and each helper adds its own section to the
            // shared moduleIOConfig. An unrecognised type ends the loop, so any types after it are
            // not saved.
            for (idx = 0; idx < m_aConf.HwIoType.Length; idx++)
            {
                if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Di)  //Di
                {
                    moduleIOConfig.Apax5kType = ApaxModuleIOConfig.GetApax5000Type(moduleIOConfig.Name);
                    SetDIConfigSave(m_aConf, idx, ref moduleIOConfig);
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Do) //Do
                {
                    moduleIOConfig.Apax5kType = ApaxModuleIOConfig.GetApax5000Type(moduleIOConfig.Name);

                    // Model 5080 stores its DO part through the alarm helper in DoAlarm instead of
                    // Do; the load side makes the same split.
                    if (moduleIOConfig.Apax5kType == Apax5000Type.Apax5080)
                    {
                        SetDoAlarmConfigSave(m_aConf, idx, ref moduleIOConfig);
                    }
                    else
                    {
                        SetDOConfigSave(m_aConf, idx, ref moduleIOConfig);
                    }
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Ai) //AI
                {
                    moduleIOConfig.Apax5kType = ApaxModuleIOConfig.GetApax5000Type(moduleIOConfig.Name);
                    SetAIConfigSave(m_aConf, idx, ref moduleIOConfig);
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Ao) //AO
                {
                    moduleIOConfig.Apax5kType = ApaxModuleIOConfig.GetApax5000Type(moduleIOConfig.Name);
                    SetAOConfigSave(m_aConf, idx, ref moduleIOConfig);
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Cnt)//CNT
                {

                    moduleIOConfig.Apax5kType = ApaxModuleIOConfig.GetApax5000Type(moduleIOConfig.Name);
                    SetCNTConfigSave(m_aConf, idx, ref moduleIOConfig);
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Serial) //Serial COM
                {
                    moduleIOConfig.Apax5kType = ApaxModuleIOConfig.GetApax5000Type(moduleIOConfig.Name);
                    SetSERIALConfigSave(m_aConf, idx, ref moduleIOConfig);
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Pwm)//PWM
                {
                    moduleIOConfig.Apax5kType = ApaxModuleIOConfig.GetApax5000Type(moduleIOConfig.Name);
                    SetPWMConfigSave(m_aConf, idx, ref moduleIOConfig);
                }
                else
                {
                    break;
                }
            }

            ClassBasicFcn.LockWindowUpdate(0);

            // The success or failure message depends only on whether the file was written.
            if (ApaxModuleIOConfig.GenApaxIoModuleCfgFile(moduleIOConfig, FD.FileName))
            {
                MessageBox.Show("Upload configuration file (*.xml) done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Failed to upload configuration file (*.xml)!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        /// <summary>
        /// Used as the error callback of the loader: a strType of Warning gets a Warning caption
        /// and any other value an Error caption; strVal is the text shown.
        /// </summary>
        private void printErrorMsg(string strType, string strVal, int intIndex)
        {
            if (strType == "Warning")
            {
                MessageBox.Show(strVal, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                MessageBox.Show(strVal, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Handles the load action: reads the chosen XML file, checks it belongs to this model, and
        /// applies each I/O type's section to the module.
        /// </summary>
        private void moduleInfoSetting_SetConfigLoadClick()
        {
            bool Result = false;
            int idx = 0;
            int ThreadWaitingMaxSec = 200;
            // The loader is bound to m_adamSocket and reports its messages through printErrorMsg.
            ApaxModuleIOConfig IoCfgLoad = new ApaxModuleIOConfig(ref m_adamSocket);
            IoCfgLoad.ErrorMsgCallback = printErrorMsg;
            ModuleIOConfig moduleIOConfig;
            OpenFileDialog FD = new OpenFileDialog();
            FD.Filter = "xml files (*.xml)|*.xml";
            FD.FilterIndex = 0;
            FD.RestoreDirectory = true;

            if (FD.ShowDialog() != DialogResult.OK) return;

            //get config. file
            if (!ApaxModuleIOConfig.GetApaxIoModuleCfgInfo(out moduleIOConfig, FD.FileName))
            {
                // A file that cannot be parsed stops the load before anything is sent to the
                // module.
                MessageBox.Show("Failed to load configuration file (*.xml)!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //check
            if (moduleIOConfig.Name != m_strModuleName)
            {
                // Names must match exactly, so a file saved from a 5017 is rejected on a 5017H.
                MessageBox.Show("The configuration file (*.xml) is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            var NewThread = new System.Threading.Thread(new System.Threading.ThreadStart(new ThreadFormWait("Waiting", "Waiting refresh IO modules information", ThreadWaitingMaxSec, false).InvockFormWait));
            NewThread.Start();


            ClassBasicFcn.LockWindowUpdate(tabControlMain.Handle.ToInt32());

            // Result is overwritten for each I/O type handled, so the final message reflects the
            // value left after the loop; as in save, an unrecognised type ends the loop.
            for (idx = 0; idx < m_aConf.HwIoType.Length; idx++)
            {
                if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Di)  //DI
                {
                    // DI is applied only when the file marks the module as DI and it is not a
                    // 5080, matching save's skipping of DI filter settings for 5080.
                    if (moduleIOConfig.Apax5kType != Apax5000Type.Apax5080 && (moduleIOConfig.IsDiModule))
                        Result = IoCfgLoad.SetDIConfigLoad(m_aConf, m_idxID, ref moduleIOConfig);
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Do) //DO
                {
                    // The DO path is chosen from the type stored in the file, so 5080 files go
                    // through the alarm loader.
                    if (moduleIOConfig.Apax5kType == Apax5000Type.Apax5080)
                    {
                        Result = IoCfgLoad.SetDoAlarmConfigLoad(m_aConf, m_idxID, ref moduleIOConfig);
                    }
                    else
                    {
                        Result = IoCfgLoad.SetDOConfigLoad(m_aConf, m_idxID, ref moduleIOConfig);
                    }
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Ai) //AI
                {
                    Result = IoCfgLoad.SetAIConfigLoad(m_aConf, m_idxID, ref moduleIOConfig);
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Ao) //AO
                {
                    Result = IoCfgLoad.SetAOConfigLoad(m_aConf, m_idxID, ref moduleIOConfig);
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Cnt) //Cnt
                {
                    Result = IoCfgLoad.SetCNTConfigLoad(m_aConf, m_idxID, ref moduleIOConfig);
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Serial)
                {
                    // Serial settings go over a separate UDP connection to ASCII_CMD_UDP_PORT
                    // using the form's timeouts, which is handed to the loader; it is disconnected
                    // after either outcome.
                    if (adamUDP.Connect(m_IPAddress, System.Net.Sockets.ProtocolType.Udp, ASCII_CMD_UDP_PORT))
                    {
                        adamUDP.SetTimeout(m_iConnectTimeout, m_iSendTimeout, m_iRecvTimeout);

                        IoCfgLoad.AdamUDP = adamUDP;
                        Result = IoCfgLoad.SetSERIALConfigLoad(m_aConf, m_idxID, ref moduleIOConfig);
                    }
                    else
                    {
                        MessageBox.Show("Failed to connect module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        Result = false;
                    }
                    adamUDP.Disconnect();
                }
                else if (m_aConf.HwIoType[idx] == (int)Apax5000IoType.Pwm)
                {
                    Result = IoCfgLoad.SetPWMConfigLoad(m_aConf, m_idxID, ref moduleIOConfig);
                }
                else
                {
                    break;
                }
            }

            ClassBasicFcn.LockWindowUpdate(0);

            // Reports download success or failure based on Result after the loop has finished.
            if (Result)
            {
                MessageBox.Show("Download configuration file (*.xml) done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Failed to download configuration file (*.xml)!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}

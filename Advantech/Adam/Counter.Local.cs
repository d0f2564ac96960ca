using System;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>
    /// The counters (and PWM outputs) of a local controller's slot (AdamControl): an APAX slot's
    /// through ApaxAPI, an ADAM-5550 slot's channel by channel through AdsdioAPI.
    /// </summary>
    public partial class Counter
    {
        public Counter(AdamControl i_adamCtl)
            : base(i_adamCtl)
        {
        }

        #region APAX
        /// <summary>The counts of the slot's channels (as many as its configuration block gives).</summary>
        public bool GetValues(int i_iSlot, out uint[] o_uiValues)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return GetSocketValues(i_iSlot, out o_uiValues);
            o_uiValues = null;
            uint[] uiValues = new uint[AdamControl.APAX_MaxAIOCh];
            Apax5000Config config;
            if (!Api(h => ApaxAPI.CNT_GetValues(h, (ushort)i_iSlot, uiValues)) || !m_adamCtl.Configuration().GetModuleConfig(i_iSlot, out config))
                return false;
            o_uiValues = new uint[Math.Min((int)config.byChTotal, uiValues.Length)];
            Array.Copy(uiValues, o_uiValues, o_uiValues.Length);
            return true;
        }

        /// <summary>Clears the overflow flags of the channels in the mask (channel i as bit i).</summary>
        public bool ClearOverflows(int i_iSlot, uint i_uiMask)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_CLEAR_OVERFLOWS, i_uiMask);
            return Api(h => ApaxAPI.CNT_ClearOverflows(h, (ushort)i_iSlot, i_uiMask));
        }

        /// <summary>Sets the counters in the mask back to their startup values (CNT_ClearValues).</summary>
        public bool SetToStartup(int i_iSlot, uint i_uiMask)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_TO_STARTUP, i_uiMask);
            return Api(h => ApaxAPI.CNT_ClearValues(h, (ushort)i_iSlot, i_uiMask));
        }

        /// <summary>Starts the counters in the mask and stops the others (CNT_SetChannelMask).</summary>
        public bool SetChannelEnabled(int i_iSlot, uint i_uiMask)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_CHANNEL_MASK, i_uiMask);
            return Api(h => ApaxAPI.CNT_SetChannelMask(h, (ushort)i_iSlot, i_uiMask));
        }

        /// <summary>A PWM channel's frequency and duty cycle.</summary>
        public bool GetChannelConfig(int i_iSlot, ushort i_usChannel, out uint o_uiFrequency, out float o_fDutyCycle)
        {
            uint dw = 0;
            float f = 0;
            uint[] uiValues;
            if (m_adamCtl == null && m_adamSocket != null)
            {
                // the frequency and the duty cycle's float bits
                bool bOK = SocketGet(i_iSlot, CMD_GET_PWM_CONFIG, i_usChannel, out uiValues);
                o_uiFrequency = bOK ? uiValues[0] : 0;
                o_fDutyCycle = bOK ? BitConverter.ToSingle(BitConverter.GetBytes(uiValues[1]), 0) : 0;
                return bOK;
            }
            bool bRet = Api(h => ApaxAPI.PWM_GetConfig(h, (ushort)i_iSlot, i_usChannel, out dw, out f));
            o_uiFrequency = dw;
            o_fDutyCycle = f;
            return bRet;
        }

        public bool SetChannelConfig(int i_iSlot, ushort i_usChannel, uint i_uiFrequency, float i_fDutyCycle)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_PWM_CONFIG, i_usChannel, i_uiFrequency, BitConverter.ToUInt32(BitConverter.GetBytes(i_fDutyCycle), 0));
            return Api(h => ApaxAPI.PWM_SetConfig(h, (ushort)i_iSlot, i_usChannel, i_uiFrequency, i_fDutyCycle));
        }

        public bool GetChannelStatus(int i_iSlot, int i_iTotal, out Apax5000_ChannelStatus[] o_status)
        {
            if (m_adamCtl == null)
                return GetSocketChannelStatus(i_iSlot, i_iTotal, out o_status);
            o_status = null;
            byte[] byStatus = new byte[Math.Max(i_iTotal, AdamControl.APAX_MaxAIOCh)];
            if (!Api(h => ApaxAPI.CNT_GetChannelStatus(h, (ushort)i_iSlot, byStatus)))
                return false;
            o_status = new Apax5000_ChannelStatus[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
                o_status[i] = (Apax5000_ChannelStatus)byStatus[i];
            return true;
        }

        /// <summary>Whether a counter counts once or repeats, and whether it reloads its startup value.</summary>
        public bool GetCntTypeConfiguration(int i_iSlot, int i_iChannel, out bool o_bRepeat, out bool o_bReload)
        {
            bool bRepeat = false, bReload = false;
            uint[] uiValues;
            if (m_adamCtl == null && m_adamSocket != null)
            {
                bool bOK = SocketGet(i_iSlot, CMD_GET_CNT_TYPE, i_iChannel, out uiValues);
                o_bRepeat = bOK && uiValues[0] != 0;
                o_bReload = bOK && uiValues[1] != 0;
                return bOK;
            }
            bool bRet = Api(h => ApaxAPI.CNT_GetCntTypeConfig(h, (ushort)i_iSlot, (ushort)i_iChannel, out bRepeat, out bReload));
            o_bRepeat = bRepeat;
            o_bReload = bReload;
            return bRet;
        }

        public bool SetCntTypeConfiguration(int i_iSlot, int i_iChannel, bool i_bRepeat, bool i_bReload)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_CNT_TYPE, (uint)i_iChannel, i_bRepeat ? 1u : 0u, i_bReload ? 1u : 0u);
            return Api(h => ApaxAPI.CNT_SetCntTypeConfig(h, (ushort)i_iSlot, (ushort)i_iChannel, i_bRepeat, i_bReload));
        }

        /// <summary>A counter's gate: on or off, trigger mode, gate active type and the gate it maps to.</summary>
        public bool GetLocalGateConfiguration(int i_iSlot, int i_iChannel, out bool o_bEnable, out byte o_byTriggerMode, out byte o_byGateType, out int o_iMappingGate)
        {
            bool b = false;
            byte byTrigger = 0, byGate = 0, byMap = 0;
            uint[] uiValues = new uint[4];
            bool bRet = (m_adamCtl == null && m_adamSocket != null) ? SocketGet(i_iSlot, CMD_GET_GATE, i_iChannel, out uiValues) :
                Api(h => ApaxAPI.CNT_GetGateConfig(h, (ushort)i_iSlot, (ushort)i_iChannel, out b, out byTrigger, out byGate, out byMap));
            if (bRet && m_adamCtl == null)
            {
                b = uiValues[0] != 0;
                byTrigger = (byte)uiValues[1];
                byGate = (byte)uiValues[2];
                byMap = (byte)uiValues[3];
            }
            o_bEnable = b;
            o_byTriggerMode = byTrigger;
            o_byGateType = byGate;
            o_iMappingGate = byMap;
            return bRet;
        }

        public bool SetLocalGateConfiguration(int i_iSlot, int i_iChannel, bool i_bEnable, byte i_byTriggerMode, byte i_byGateType, int i_iMappingGate)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_GATE, (uint)i_iChannel, i_bEnable ? 1u : 0u, i_byTriggerMode, i_byGateType, (uint)i_iMappingGate);
            return Api(h => ApaxAPI.CNT_SetGateConfig(h, (ushort)i_iSlot, (ushort)i_iChannel, i_bEnable, i_byTriggerMode, i_byGateType, (byte)i_iMappingGate));
        }

        public bool SetDigitalFilter(int i_iSlot, int i_iFilter)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return m_adamSocket.DigitalInput().SetDigitalFilterMiniSignalWidth(i_iSlot, (uint)i_iFilter, i_iFilter != 0);
            return Api(h => ApaxAPI.CNT_SetFilter(h, (ushort)i_iSlot, (uint)i_iFilter));
        }

        public bool SetFreqAcqTime(int i_iSlot, int i_iTime)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_FREQ_ACQ_TIME, (uint)i_iTime);
            return Api(h => ApaxAPI.CNT_SetFreqAcqTime(h, (ushort)i_iSlot, (uint)i_iTime));
        }

        public bool GetStartupValues(int i_iSlot, int i_iTotal, out uint[] o_uiValues)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return GetSocketStartupValues(i_iSlot, i_iTotal, out o_uiValues);
            o_uiValues = null;
            uint[] uiValues = new uint[i_iTotal];
            if (!Api(h => ApaxAPI.CNT_GetStartupValues(h, (ushort)i_iSlot, (ushort)i_iTotal, uiValues)))
                return false;
            o_uiValues = uiValues;
            return true;
        }

        public bool SetStartupValues(int i_iSlot, uint[] i_uiValues)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SetSocketStartupValues(i_iSlot, i_uiValues);
            return Api(h => ApaxAPI.CNT_SetStartupValues(h, (ushort)i_iSlot, (ushort)i_uiValues.Length, i_uiValues));
        }

        /// <summary>The operating modes (range codes) of the first i_iTotal channels (CNT_SetRanges; over an APAX-5070 commands 208, SlotSetChannelValues).</summary>
        public bool SetModes(int i_iSlot, int i_iTotal, ushort[] i_usModes)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSetChannelValues(i_iSlot, CMD_SET_MODES, i_iTotal, i_usModes);
            return Api(h => ApaxAPI.CNT_SetRanges(h, (ushort)i_iSlot, (ushort)i_iTotal, i_usModes));
        }
        #endregion

        /// <summary>The slot's digital filter: CNT_GetFilter of the controller's driver; on an APAX-5070 the slot's filter function (0 when off); on an ADAM-5000 "$AASi4", "!AAhhhh".</summary>
        public bool GetDigitalFilter(int i_iSlot, out int o_iFilter)
        {
            if (m_adamSocket != null && m_adamSocket.IsApax)
            {
                uint uiWidth;
                bool bEnable;
                bool bOK = m_adamSocket.DigitalInput().GetDigitalFilterMiniSignalWidth(i_iSlot, out uiWidth, out bEnable);
                o_iFilter = bEnable ? (int)uiWidth : 0;
                return bOK;
            }
            if (m_adamCtl == null)
            {
                long lFilter;
                bool bOK = SlotHexValue("$", i_iSlot, -1, "4", out lFilter);
                o_iFilter = (int)lFilter;
                return bOK;
            }
            uint dw = 0;
            bool bRet = IsLocalApax ? Api(h => ApaxAPI.CNT_GetFilter(h, (ushort)i_iSlot, out dw)) :
                Api(h => AdsdioAPI.CNT_GetFilter(h, (ushort)i_iSlot, out dw));
            o_iFilter = (int)dw;
            return bRet;
        }

        #region ADAM-5550 (driver) and ADAM-5000 (ASCII)
        // The ADAM-5000 counter commands: the ADAM-4080 commands with the slot and channel
        // ("SiCj") after the address, as the other slot forms of this library; the tree shows
        // none of them.
        private bool SlotCommand(string i_szLead, int i_iSlot, int i_iChannel, string i_szBody, out string o_szData)
        {
            string szChannel = (i_iChannel >= 0) ? "C" + i_iChannel.ToString("X") : "";
            return AsciiCommand(Cmd(i_szLead, Slot(i_iSlot) + szChannel + i_szBody), true, out o_szData);
        }

        private bool SlotHexValue(string i_szLead, int i_iSlot, int i_iChannel, string i_szBody, out long o_lValue)
        {
            o_lValue = 0;
            string szData;
            if (!SlotCommand(i_szLead, i_iSlot, i_iChannel, i_szBody, out szData))
                return false;
            if (!long.TryParse(szData, System.Globalization.NumberStyles.HexNumber, null, out o_lValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>"$AASi4hhhh" on an ADAM-5000: the slot's input filter (hex), as "$AASi4" reads it.</summary>
        public bool SetDigitalFilter(Adam5000Type i_type, int i_iSlot, int i_iFilter)
        {
            if (m_adamCtl == null)
            {
                string szData;
                return SlotCommand("$", i_iSlot, -1, "4" + i_iFilter.ToString("X04"), out szData);
            }
            return Api(h => AdsdioAPI.CNT_SetFilter(h, (ushort)i_iSlot, (uint)i_iFilter));
        }

        /// <summary>The slot's frequency acquisition time in ms: CNT_GetFreqAcqTime of the controller's driver; on an ADAM-5000 "$AASiFT", "!AAhhhh".</summary>
        public bool GetFreqAcqTime(int i_iSlot, out int o_iTime)
        {
            if (m_adamCtl == null)
            {
                long lTime;
                bool bOK = SlotHexValue("$", i_iSlot, -1, "FT", out lTime);
                o_iTime = (int)lTime;
                return bOK;
            }
            uint dw = 0;
            bool bRet = Api(h => AdsdioAPI.CNT_GetFreqAcqTime(h, (ushort)i_iSlot, out dw));
            o_iTime = (int)dw;
            return bRet;
        }

        /// <summary>"$AASiFThhhh" on an ADAM-5000: the slot's frequency acquisition time (hex), as "$AASiFT" reads it.</summary>
        public bool SetFreqAcqTime(Adam5000Type i_type, int i_iSlot, int i_iTime)
        {
            if (m_adamCtl == null)
            {
                string szData;
                return SlotCommand("$", i_iSlot, -1, "FT" + i_iTime.ToString("X04"), out szData);
            }
            return Api(h => AdsdioAPI.CNT_SetFreqAcqTime(h, (ushort)i_iSlot, (uint)i_iTime));
        }

        /// <summary>A channel's mode (its range code, CNT_GetRange; on an ADAM-5000 "$AASiCj2", "!AAmm" (hex)).</summary>
        public bool GetMode(int i_iSlot, int i_iChannel, out byte o_byMode)
        {
            if (m_adamCtl == null)
            {
                long lMode;
                bool bOK = SlotHexValue("$", i_iSlot, i_iChannel, "2", out lMode);
                o_byMode = (byte)lMode;
                return bOK;
            }
            byte by = 0;
            bool bRet = Api(h => AdsdioAPI.CNT_GetRange(h, (ushort)i_iSlot, (ushort)i_iChannel, out by));
            o_byMode = by;
            return bRet;
        }

        /// <summary>Sets it (on an ADAM-5000 "%AASiCjmm", as "%AASimmff" a slot's).</summary>
        public bool SetMode(int i_iSlot, int i_iChannel, byte i_byMode)
        {
            if (m_adamCtl == null)
            {
                string szData;
                return SlotCommand("%", i_iSlot, i_iChannel, i_byMode.ToString("X02"), out szData);
            }
            return Api(h => AdsdioAPI.CNT_SetRange(h, (ushort)i_iSlot, (ushort)i_iChannel, i_byMode));
        }

        /// <summary>The overflow flag of every counter of the module type (on an ADAM-5000 "$AASiCj7", "!AAV").</summary>
        public bool GetOverflowFlag(Adam5000Type i_type, int i_iSlot, out bool[] o_bFlags)
        {
            o_bFlags = null;
            bool[] bFlags = new bool[GetChannelTotal(i_type)];
            for (int i = 0; i < bFlags.Length; i++)
            {
                bool b = false;
                ushort usCh = (ushort)i;
                long lFlag;
                if (m_adamCtl == null)
                {
                    if (!SlotHexValue("$", i_iSlot, i, "7", out lFlag))
                        return false;
                    b = lFlag != 0;
                }
                else if (!Api(h => AdsdioAPI.CNT_GetOverflow(h, (ushort)i_iSlot, usCh, out b)))
                    return false;
                bFlags[i] = b;
            }
            o_bFlags = bFlags;
            return true;
        }

        /// <summary>A counter's startup value (on an ADAM-5000 "@AASiCjG", "!AA" and eight hex digits).</summary>
        public bool GetStartupValue(int i_iSlot, int i_iChannel, out long o_lValue)
        {
            if (m_adamCtl == null)
                return SlotHexValue("@", i_iSlot, i_iChannel, "G", out o_lValue);
            uint dw = 0;
            bool bRet = Api(h => AdsdioAPI.CNT_GetStartup(h, (ushort)i_iSlot, (ushort)i_iChannel, out dw));
            o_lValue = dw;
            return bRet;
        }

        /// <summary>Sets a counter's startup value (on an ADAM-5000 "@AASiCjP" and eight hex digits).</summary>
        public bool SetStartupValue(int i_iSlot, int i_iChannel, long i_lValue)
        {
            if (m_adamCtl == null)
            {
                string szData;
                return SlotCommand("@", i_iSlot, i_iChannel, "P" + ((uint)i_lValue).ToString("X08"), out szData);
            }
            return Api(h => AdsdioAPI.CNT_SetStartup(h, (ushort)i_iSlot, (ushort)i_iChannel, (uint)i_lValue));
        }

        /// <summary>Whether a counter runs (CNT_GetState).</summary>
        public bool GetStatus(int i_iSlot, int i_iChannel, out bool o_bRun)
        {
            if (m_adamCtl == null)
            {
                // "$AASiCj5": "!AAS", 1 while the counter runs
                long lRun;
                bool bOK = SlotHexValue("$", i_iSlot, i_iChannel, "5", out lRun);
                o_bRun = lRun != 0;
                return bOK;
            }
            bool b = false;
            bool bRet = Api(h => AdsdioAPI.CNT_GetState(h, (ushort)i_iSlot, (ushort)i_iChannel, out b));
            o_bRun = b;
            return bRet;
        }

        public bool SetStatus(int i_iSlot, int i_iChannel, bool i_bRun)
        {
            if (m_adamCtl == null)
            {
                // "$AASiCj5S": start (1) or stop (0) the counter
                string szData;
                return SlotCommand("$", i_iSlot, i_iChannel, "5" + (i_bRun ? "1" : "0"), out szData);
            }
            return Api(h => AdsdioAPI.CNT_SetState(h, (ushort)i_iSlot, (ushort)i_iChannel, i_bRun));
        }

        /// <summary>
        /// A counter's value as the channel's mode counts it, so i_byMode does not change the
        /// call: the driver's CNT_GetValue, on an ADAM-5000 "#AASiCj", "!AA" and eight hex digits.
        /// </summary>
        public bool GetValue(int i_iSlot, int i_iChannel, byte i_byMode, out long o_lValue)
        {
            if (m_adamCtl == null)
                return SlotHexValue("#", i_iSlot, i_iChannel, "", out o_lValue);
            uint dw = 0;
            bool bRet = Api(h => AdsdioAPI.CNT_GetValue(h, (ushort)i_iSlot, (ushort)i_iChannel, out dw));
            o_lValue = dw;
            return bRet;
        }

        /// <summary>Sets a counter back to its startup value (CNT_ClearValue).</summary>
        public bool SetToStartup(int i_iSlot, int i_iChannel)
        {
            if (m_adamCtl == null)
            {
                // "$AASiCj6": the counter back to its startup value
                string szData;
                return SlotCommand("$", i_iSlot, i_iChannel, "6", out szData);
            }
            return Api(h => AdsdioAPI.CNT_ClearValue(h, (ushort)i_iSlot, (ushort)i_iChannel));
        }
        #endregion
    
        /// <summary>The startup values given as 16-bit values, channel 0 first.</summary>
        public bool SetStartupValues(int i_iSlot, ushort[] i_usValues)
        {
            return SetStartupValues(i_iSlot, Array.ConvertAll(i_usValues, us => (uint)us));
        }
    
        /// <summary>The overflow flags of the first i_iTotal counters.</summary>
        public bool GetOverflowFlag(Adam5000Type i_type, int i_iSlot, int i_iTotal, out bool[] o_bFlags)
        {
            bool bRet = GetOverflowFlag(i_type, i_iSlot, out o_bFlags);
            if (bRet && o_bFlags.Length != i_iTotal)
                Array.Resize(ref o_bFlags, i_iTotal);
            return bRet;
        }

        public bool GetValue(int i_iSlot, int i_iChannel, byte i_byMode, out double o_dValue)
        {
            long lValue;
            bool bRet = GetValue(i_iSlot, i_iChannel, i_byMode, out lValue);
            o_dValue = lValue;
            return bRet;
        }
    }
}

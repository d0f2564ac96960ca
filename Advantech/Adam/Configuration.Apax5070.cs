using System;
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// The APAX-5070 coupler's own settings. The tree shows neither registers nor commands for
    /// them: both are this library's own choice. Over Modbus (the pages connect to port 502 for
    /// them), in the coupler's own registers: the 16 alarms from 61001, eight registers an alarm
    /// (enabled 0/1, high 1 or low 0, the slot and channel watched, the limit, the slot and
    /// channel driven and the value written to it), 61201 the latched alarms (bit i alarm i) and
    /// 61202 the alarms whose latch is to be cleared (a write of the mask). Over the ASCII port,
    /// in the style of the "%AAGET..."/"%AASET..." commands: "%AAGETMODGRP" the module group
    /// setting ("!" and 00 or 01; "%AASETMODGRPxx" sets it) and "%AAGETCOMTPss" the TCP ports of
    /// slot ss's COM1-COM4 ("!" and four ports, four hex digits each; "%AASETCOMTPss" and the
    /// four ports sets them). A set command is answered ">AA".
    /// </summary>
    public partial class Configuration
    {
        internal const int APAX_ALARM_REG_START = 61001;
        internal const int APAX_ALARM_TOTAL = 16;
        internal const int APAX_ALARM_REGS = 8;
        internal const int APAX_ALARM_LATCH_REG = 61201;
        internal const int APAX_ALARM_CLEAR_REG = 61202;
        private const int APAX_ALARMS_A_REQUEST = 8;

        public bool GetAlarmInfoSetting(out bool[] o_bIsEnable, out bool[] o_bIsHighAlarm, out int[] o_iSlotID, out int[] o_iCh,
            out int[] o_iLimitValue, out int[] o_iTargetSlotID, out int[] o_iTargetCh, out int[] o_iTargetValue)
        {
            o_bIsEnable = new bool[APAX_ALARM_TOTAL];
            o_bIsHighAlarm = new bool[APAX_ALARM_TOTAL];
            o_iSlotID = new int[APAX_ALARM_TOTAL];
            o_iCh = new int[APAX_ALARM_TOTAL];
            o_iLimitValue = new int[APAX_ALARM_TOTAL];
            o_iTargetSlotID = new int[APAX_ALARM_TOTAL];
            o_iTargetCh = new int[APAX_ALARM_TOTAL];
            o_iTargetValue = new int[APAX_ALARM_TOTAL];
            Modbus modbus = SettingModbus();
            for (int iFirst = 0; iFirst < APAX_ALARM_TOTAL; iFirst += APAX_ALARMS_A_REQUEST)
            {
                int[] iData;
                if (modbus == null || !modbus.ReadAdvantechRegs(APAX_ALARM_REG_START + iFirst * APAX_ALARM_REGS, APAX_ALARMS_A_REQUEST * APAX_ALARM_REGS, out iData))
                    return false;
                for (int i = 0; i < APAX_ALARMS_A_REQUEST; i++)
                {
                    int iAt = i * APAX_ALARM_REGS;
                    o_bIsEnable[iFirst + i] = iData[iAt] != 0;
                    o_bIsHighAlarm[iFirst + i] = iData[iAt + 1] != 0;
                    o_iSlotID[iFirst + i] = iData[iAt + 2];
                    o_iCh[iFirst + i] = iData[iAt + 3];
                    o_iLimitValue[iFirst + i] = iData[iAt + 4];
                    o_iTargetSlotID[iFirst + i] = iData[iAt + 5];
                    o_iTargetCh[iFirst + i] = iData[iAt + 6];
                    o_iTargetValue[iFirst + i] = iData[iAt + 7];
                }
            }
            return true;
        }

        /// <summary>Writes the alarms that the arrays hold (at most 16), as GetAlarmInfoSetting reads them.</summary>
        public bool SetAlarmInfoSetting(bool[] i_bIsEnable, bool[] i_bIsHighAlarm, int[] i_iSlotID, int[] i_iCh,
            int[] i_iLimitValue, int[] i_iTargetSlotID, int[] i_iTargetCh, int[] i_iTargetValue)
        {
            Modbus modbus = SettingModbus();
            int iTotal = Math.Min(i_bIsEnable.Length, APAX_ALARM_TOTAL);
            for (int iFirst = 0; iFirst < iTotal; iFirst += APAX_ALARMS_A_REQUEST)
            {
                int iCount = Math.Min(APAX_ALARMS_A_REQUEST, iTotal - iFirst);
                int[] iData = new int[iCount * APAX_ALARM_REGS];
                for (int i = 0; i < iCount; i++)
                {
                    int j = iFirst + i;
                    int[] iAlarm = { i_bIsEnable[j] ? 1 : 0, i_bIsHighAlarm[j] ? 1 : 0, i_iSlotID[j], i_iCh[j],
                        i_iLimitValue[j], i_iTargetSlotID[j], i_iTargetCh[j], i_iTargetValue[j] };
                    iAlarm.CopyTo(iData, i * APAX_ALARM_REGS);
                }
                if (modbus == null || !modbus.WriteAdvantechRegs(APAX_ALARM_REG_START + iFirst * APAX_ALARM_REGS, iData))
                    return false;
            }
            return true;
        }

        /// <summary>Whether each of the 16 alarms is latched (it stays so until its latch is cleared).</summary>
        public bool GetAlarmLatchStatus(out bool[] o_bLatch)
        {
            o_bLatch = null;
            int[] iData;
            Modbus modbus = SettingModbus();
            if (modbus == null || !modbus.ReadAdvantechRegs(APAX_ALARM_LATCH_REG, 1, out iData))
                return false;
            o_bLatch = new bool[APAX_ALARM_TOTAL];
            for (int i = 0; i < APAX_ALARM_TOTAL; i++)
                o_bLatch[i] = (iData[0] & (1 << i)) != 0;
            return true;
        }

        /// <summary>Clears the latch of each alarm whose flag is true; the others stay as they are.</summary>
        public bool ClearAlarmLatch(bool[] i_bClear)
        {
            int iMask = 0;
            for (int i = 0; i < i_bClear.Length && i < APAX_ALARM_TOTAL; i++)
                if (i_bClear[i])
                    iMask |= 1 << i;
            Modbus modbus = SettingModbus();
            return modbus != null && modbus.PresetSingleReg(APAX_ALARM_CLEAR_REG, iMask);
        }

        /// <summary>"%AAGETMODGRP": whether the coupler's module group is on ("!01"). Not from the tree.</summary>
        public bool GetModuleGroupSetting(out bool o_bEnable)
        {
            o_bEnable = false;
            string szData;
            if (!AsciiCommand(Cmd("%", "GETMODGRP"), false, out szData))
                return false;
            if (szData != "00" && szData != "01")
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_bEnable = szData == "01";
            return true;
        }

        /// <summary>"%AASETMODGRPxx": turns the module group on (01) or off (00). Not from the tree.</summary>
        public bool SetModuleGroupSetting(bool i_bEnable)
        {
            string szData;
            return AsciiCommand(Cmd("%", "SETMODGRP" + (i_bEnable ? "01" : "00")), true, out szData);
        }

        /// <summary>"%AAGETCOMTPss": the TCP ports that COM1-COM4 of the serial module in slot ss are reached by. Not from the tree.</summary>
        public bool GetModuleCOMTcpPortMapping(int i_iSlot, out int[] o_iTcpPorts)
        {
            o_iTcpPorts = new int[4];
            string szData;
            if (!AsciiCommand(Cmd("%", "GETCOMTP" + i_iSlot.ToString("X02")), false, out szData))
                return false;
            for (int i = 0; i < 4; i++)
            {
                if (szData.Length < 4 * i + 4 ||
                    !int.TryParse(szData.Substring(4 * i, 4), NumberStyles.HexNumber, null, out o_iTcpPorts[i]))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
            }
            return true;
        }

        /// <summary>"%AASETCOMTPss" and four ports (four hex digits each): the TCP ports of slot ss's COM1-COM4. Not from the tree.</summary>
        public bool SetModuleCOMTcpPortMapping(int i_iSlot, int[] i_iTcpPorts)
        {
            string szPorts = "";
            for (int i = 0; i < 4; i++)
                szPorts += i_iTcpPorts[i].ToString("X04");
            string szData;
            return AsciiCommand(Cmd("%", "SETCOMTP" + i_iSlot.ToString("X02") + szPorts), true, out szData);
        }

        /// <summary>
        /// "%AAGETCOMCFGsscc": the settings of COM port cc (1-4) of the serial module in slot ss,
        /// "!AA" and the baud rate (eight hex digits), then data bits, stop bits, parity and flow
        /// control (two hex digits each). Not from the tree.
        /// </summary>
        public bool GetModuleCOMConfig(int i_iSlot, int i_iComPort, out int o_iBaudrate, out int o_iDatabits, out int o_iStopbits, out int o_iParity, out int o_iFlowControl)
        {
            o_iBaudrate = o_iDatabits = o_iStopbits = o_iParity = o_iFlowControl = 0;
            string szData;
            if (!AsciiCommand(Cmd("%", "GETCOMCFG" + i_iSlot.ToString("X02") + i_iComPort.ToString("X02")), true, out szData))
                return false;
            int[] iValues = new int[5];
            for (int i = 0; i < 5; i++)
            {
                int iStart = (i == 0) ? 0 : 6 + 2 * i, iLength = (i == 0) ? 8 : 2;
                if (szData.Length < iStart + iLength ||
                    !int.TryParse(szData.Substring(iStart, iLength), NumberStyles.HexNumber, null, out iValues[i]))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
            }
            o_iBaudrate = iValues[0];
            o_iDatabits = iValues[1];
            o_iStopbits = iValues[2];
            o_iParity = iValues[3];
            o_iFlowControl = iValues[4];
            return true;
        }

        /// <summary>"%AASETCOMCFGsscc" and the settings as GetModuleCOMConfig reads them. Not from the tree.</summary>
        public bool SetModuleCOMConfig(int i_iSlot, int i_iComPort, int i_iBaudrate, int i_iDatabits, int i_iStopbits, int i_iParity, int i_iFlowControl)
        {
            string szData;
            return AsciiCommand(Cmd("%", "SETCOMCFG" + i_iSlot.ToString("X02") + i_iComPort.ToString("X02") + i_iBaudrate.ToString("X08") +
                i_iDatabits.ToString("X02") + i_iStopbits.ToString("X02") + i_iParity.ToString("X02") + i_iFlowControl.ToString("X02")), true, out szData);
        }
    }
}

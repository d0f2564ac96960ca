using System;
using System.Collections.Generic;
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// The analog inputs of a module. Over Ethernet the raw channel values are the holding
    /// registers from 40001 (an APAX slot's block from slot x 32 + 1, an ADAM-5000/TCP slot's
    /// from slot x 8 + 1), scaled by the static range helpers; the range codes come with the
    /// ASCII command "$AA8Ci". Over a serial port "#AA" gives every channel in engineering units.
    /// </summary>
    public partial class AnalogInput : AdamBase
    {
        public AnalogInput(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public AnalogInput(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }

        private int GetRegStart(int i_iSlot)
        {
            if (m_adamSocket.IsApax)
                return i_iSlot * 32 + 1;
            if (m_adamSocket.AdamSeriesType == AdamType.Adam5000TCP)
                return i_iSlot * 8 + 1;
            return 1;
        }

        /// <summary>The raw values of i_iTotal channels of a slot (or of the module).</summary>
        public bool GetValues(int i_iSlot, int i_iTotal, out ushort[] o_usValues)
        {
            o_usValues = null;
            if (m_adamCtl != null)
                return GetLocalValues(i_iSlot, i_iTotal, out o_usValues);
            int[] iValues;
            if (m_adamSocket == null || !m_adamSocket.Modbus().ReadHoldingRegs(GetRegStart(i_iSlot), i_iTotal, out iValues))
                return false;
            o_usValues = new ushort[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
                o_usValues[i] = (ushort)iValues[i];
            return true;
        }

        /// <summary>"$AA8Ci": the range code of channel i; the module answers "!AACiRrrrr" (hex).</summary>
        public bool GetInputRange(int i_iChannel, out ushort o_usRange)
        {
            return GetInputRange("8C" + i_iChannel.ToString("X"), out o_usRange);
        }

        private bool GetInputRange(string i_szBody, out ushort o_usRange)
        {
            o_usRange = 0;
            string szData;
            if (!AsciiCommand(Cmd("$", i_szBody), true, out szData))
                return false;
            int iR = szData.IndexOf('R');
            if (iR < 0 || !ushort.TryParse(szData.Substring(iR + 1), NumberStyles.HexNumber, null, out o_usRange))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        public bool GetInputRange(int i_iChannel, out byte o_byRange)
        {
            ushort usRange;
            bool bRet = GetInputRange(i_iChannel, out usRange);
            o_byRange = (byte)usRange;
            return bRet;
        }

        /// <summary>
        /// "#AA" on a serial module: ">+01.234-00.500..." gives one signed value per channel. A
        /// channel past its range reads +9999.9 (over) or -9999.9 (under).
        /// </summary>
        public bool GetValues(int i_iTotal, out float[] o_fValues, out Adam4000_ChannelStatus[] o_status)
        {
            return GetValues("", i_iTotal, out o_fValues, out o_status);
        }

        private bool GetValues(string i_szSlot, int i_iTotal, out float[] o_fValues, out Adam4000_ChannelStatus[] o_status)
        {
            o_fValues = null;
            o_status = null;
            string szData;
            if (!AsciiCommand(Cmd("#", i_szSlot), false, out szData))
                return false;
            List<float> values = new List<float>();
            int iStart = 0;
            for (int i = 1; i <= szData.Length; i++)
            {
                if (i == szData.Length || szData[i] == '+' || szData[i] == '-')
                {
                    float fValue;
                    if (!float.TryParse(szData.Substring(iStart, i - iStart), NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                    {
                        SetError(ERR_INVALID_REPLY);
                        return false;
                    }
                    values.Add(fValue);
                    iStart = i;
                }
            }
            if (values.Count < i_iTotal)
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_fValues = new float[i_iTotal];
            o_status = new Adam4000_ChannelStatus[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
            {
                o_fValues[i] = values[i];
                if (values[i] >= 9999.9f)
                    o_status[i] = Adam4000_ChannelStatus.OverRange;
                else if (values[i] <= -9999.9f)
                    o_status[i] = Adam4000_ChannelStatus.UnderRange;
                else
                    o_status[i] = Adam4000_ChannelStatus.Normal;
            }
            return true;
        }

        /// <summary>"$AA6" on a serial module: the channel enable mask, "!AAmm" (hex), channel 0 in the lowest bit.</summary>
        public bool GetChannelEnabled(int i_iTotal, out bool[] o_bEnabled)
        {
            o_bEnabled = null;
            string szData;
            int iMask;
            if (!AsciiCommand(Cmd("$", "6"), true, out szData))
                return false;
            if (!int.TryParse(szData, NumberStyles.HexNumber, null, out iMask))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_bEnabled = new bool[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
                o_bEnabled[i] = (iMask & (1 << i)) != 0;
            return true;
        }

        /// <summary>"$AA5mm" on a serial module: enables the channels whose bits are set.</summary>
        public bool SetChannelEnabled(bool[] i_bEnabled)
        {
            int iMask = 0;
            for (int i = 0; i < i_bEnabled.Length; i++)
                if (i_bEnabled[i])
                    iMask |= 1 << i;
            string szData;
            return AsciiCommand(Cmd("$", "5" + iMask.ToString(i_bEnabled.Length > 8 ? "X04" : "X02")), true, out szData);
        }

        /// <summary>"$AA3" on a serial module: the cold junction temperature, ">+0025.5".</summary>
        public bool GetCJCValue(out float o_fValue)
        {
            o_fValue = 0;
            string szData;
            if (!AsciiCommand(Cmd("$", "3"), false, out szData))
                return false;
            if (!float.TryParse(szData, NumberStyles.Float, CultureInfo.InvariantCulture, out o_fValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>"$AA1": zero calibration of a serial module; "$AA0": span calibration. The module answers "!AA".</summary>
        public bool SetZeroCalibration()
        {
            string szData;
            return AsciiCommand(Cmd("$", "1"), true, out szData);
        }

        public bool SetSpanCalibration()
        {
            string szData;
            return AsciiCommand(Cmd("$", "0"), true, out szData);
        }

        /// <summary>"$AA7CiRrr": sets channel i to range code rr; the module answers "!AA".</summary>
        public bool SetInputRange(int i_iChannel, byte i_byRange)
        {
            string szData;
            return AsciiCommand(Cmd("$", "7C" + i_iChannel.ToString("X") + "R" + i_byRange.ToString("X02")), true, out szData);
        }
    
        /// <summary>
        /// "#AA" on a serial module set to the hex data format: ">" and four hex digits of raw
        /// counts per channel, e.g. ">7FFF0000" gives 32767 and 0.
        /// </summary>
        public bool GetValues(int i_iTotal, out int[] o_iValues)
        {
            o_iValues = null;
            string szData;
            if (!AsciiCommand(Cmd("#", ""), false, out szData))
                return false;
            int[] iValues = new int[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
            {
                if (szData.Length < 4 * i + 4 || !int.TryParse(szData.Substring(4 * i, 4), NumberStyles.HexNumber, null, out iValues[i]))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
            }
            o_iValues = iValues;
            return true;
        }
    }
}

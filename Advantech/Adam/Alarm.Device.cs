using System;
using System.Globalization;

namespace Advantech.Adam
{
    public partial class Alarm : AdamBase
    {
        public Alarm(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public Alarm(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }
    
        #region analog input alarm of an ADAM-4011/4012/4013/4016 ("@AA" commands)
        /// <summary>
        /// "@AAEAM" (momentary) or "@AAEAL" (latching) turns the alarm on; the module answers
        /// "!AA". The DO modes of the ADAM-4011/4012 go as "@AAEAS" (DOSafeValueUpperLower) and
        /// "@AAEAH" (DOUpperHolding). Not from the tree.
        /// </summary>
        public bool SetMode(Adam_AIAlarmMode i_mode)
        {
            string szData;
            return AsciiCommand(Cmd("@", "EA" + "MLSH"[(int)i_mode < 4 ? (int)i_mode : 0]), true, out szData);
        }

        /// <summary>"@AACA": clears a latched alarm.</summary>
        public bool SetLatchClear()
        {
            string szData;
            return AsciiCommand(Cmd("@", "CA"), true, out szData);
        }

        /// <summary>"@AAHI(data)": the high limit in engineering units, e.g. "@01HI+10.000".</summary>
        public bool SetHighLimit(float i_fValue)
        {
            return SetLimit("HI", i_fValue);
        }

        /// <summary>"@AALO(data)": the low limit.</summary>
        public bool SetLowLimit(float i_fValue)
        {
            return SetLimit("LO", i_fValue);
        }

        /// <summary>"@AARH": the high limit, "!AA(data)".</summary>
        public bool GetHighLimit(out float o_fValue)
        {
            return GetLimit("RH", out o_fValue);
        }

        /// <summary>"@AARL": the low limit, "!AA(data)".</summary>
        public bool GetLowLimit(out float o_fValue)
        {
            return GetLimit("RL", out o_fValue);
        }

        /// <summary>"@AADO0D": sets the alarm outputs (DO0 and DO1 as the bits of the hex digit D); the module answers "!AA".</summary>
        public bool SetAlarmDO(bool[] i_bValues)
        {
            int iValue = 0;
            for (int i = 0; i < i_bValues.Length && i < 4; i++)
                if (i_bValues[i])
                    iValue |= 1 << i;
            string szData;
            return AsciiCommand(Cmd("@", "DO0" + iValue.ToString("X")), true, out szData);
        }

        /// <summary>
        /// "@AADI": "!AASOOII", the alarm state S (2 latching, 3 and 4 the DO modes as
        /// SetMode's S and H, else momentary) and the i_iTotal alarm outputs in OO (hex, DO0 the
        /// lowest bit).
        /// </summary>
        public bool GetModeAlarmDO(int i_iTotal, out Adam_AIAlarmMode o_mode, out bool[] o_bDO)
        {
            o_mode = Adam_AIAlarmMode.Momentary;
            o_bDO = null;
            string szData;
            int iDO;
            if (!AsciiCommand(Cmd("@", "DI"), true, out szData))
                return false;
            if (szData.Length < 3 || !int.TryParse(szData.Substring(1, 2), NumberStyles.HexNumber, null, out iDO))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_mode = (szData[0] >= '2' && szData[0] <= '4') ? (Adam_AIAlarmMode)(szData[0] - '1') : Adam_AIAlarmMode.Momentary;
            o_bDO = DigitalInput.ToBits(0, (uint)iDO, i_iTotal);
            return true;
        }

        private bool SetLimit(string i_szCmd, float i_fValue)
        {
            string szData;
            return AsciiCommand(Cmd("@", i_szCmd + (i_fValue < 0 ? "-" : "+") + Math.Abs(i_fValue).ToString("00.000", CultureInfo.InvariantCulture)), true, out szData);
        }

        private bool GetLimit(string i_szCmd, out float o_fValue)
        {
            o_fValue = 0;
            string szData;
            if (!AsciiCommand(Cmd("@", i_szCmd), true, out szData))
                return false;
            if (!float.TryParse(szData, NumberStyles.Float, CultureInfo.InvariantCulture, out o_fValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }
        #endregion
    }
}

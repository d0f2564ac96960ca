/*
 * Holds the Modbus register addresses for an Adam250PN module and two decoders. One decoder turns
 * a channel's diagnostic-status word into fault texts and raises alarm flags passed by reference.
 * The other splits a diagnostic-enable word into four flags, using the same 0x8/0x4/0x2/0x1 layout
 * that the settings page encodes when it writes.
 */
using System.Collections.Generic;

namespace Advantech.AdamForm.Adam200.Adam250PN
{
    static class A250PnMbAddr
    {
        /// <summary>
        /// One bit per channel. Channels 4 to 7 and 12 to 15 have their bit set; for channel 4,
        /// 0x10 &amp; 0xF0F0 = 0x10. The settings page shows the missing-voltage value only for
        /// those channels.
        /// </summary>
        public const int MissVoltChSupportMask = 0xF0F0;
        public const int Addr0xDiValue = 0x01;
        public const int Addr0xDoValue = 0x11;
        public const int Addr0xIoMode = 0x97;

        public const int Addr4xDiValue = 0x012D;
        public const int Addr4xDoValue = 0x012F;
        public const int Addr4xModuleDiag = 0x0133;
        public const int Addr4xIoMode = 0x0135;
        public const int Addr4xChannelDiagInfo = 0x014B;
        public const int Addr4xEnableDiag = 0x015F;
        public const int Addr4xInputFilter = 0x0173;
        public const int Addr4xFailSafeValue = 0x0187;

        /// <summary>
        /// Tests each known bit and appends one text per set bit, highest bit first, so a word with
        /// no such bit yields an empty list. Bit 0x10 adds nothing. The alarm flags are only ORed
        /// to true and never cleared, so the caller must reset them first. Example: 0x22 gives
        /// "Over current" and "Wire-Break Fault" and sets errAlarm.
        /// </summary>
        public static List<string> GetDiagnosticStatusDetail(int diagnosticStatus, ref bool errAlarm, ref bool maintainAlarm)
        {
            bool set = true;
            List<string> liDiagResult = new List<string>();

            if ((diagnosticStatus & 0x80) != 0)
            {
                liDiagResult.Add("Overvoltage 2L+");
                maintainAlarm |= set;
            }
            if ((diagnosticStatus & 0x40) != 0)
            {
                liDiagResult.Add("Overvoltage 1L+");
                maintainAlarm |= set;
            }
            if ((diagnosticStatus & 0x20) != 0)
            {
                liDiagResult.Add("Over current");
                errAlarm |= set;
            }
            if ((diagnosticStatus & 0x08) != 0)
            {
                liDiagResult.Add("Low Voltage 1L+ Fault");
                maintainAlarm |= set;
            }
            if ((diagnosticStatus & 0x04) != 0)
            {
                liDiagResult.Add("Missing Voltage 2L+ Fault");
                errAlarm |= set;
            }

            // ErrAlarm
            if ((diagnosticStatus & 0x02) != 0)
            {
                liDiagResult.Add("Wire-Break Fault");
                errAlarm |= set;
            }
            if ((diagnosticStatus & 0x01) != 0)
            {
                liDiagResult.Add("Short-Circuit(DI/DO) Fault");
                errAlarm |= set;
            }

            return liDiagResult;
        }

        /// <summary>
        /// Inverse of the page's encoding: 0xA yields lowVoltage and wireBreak true and the other
        /// two false.
        /// </summary>
        public static void GetDiagnosticSettingDetail(int diagnosticSetting,
            out bool lowVoltage, out bool missVoltage, out bool shortCircuit, out bool wireBreak)
        {
            lowVoltage = (diagnosticSetting & 0x8) != 0;
            missVoltage = (diagnosticSetting & 0x4) != 0;
            wireBreak = (diagnosticSetting & 0x2) != 0;
            shortCircuit = (diagnosticSetting & 0x1) != 0;
        }
    }
}

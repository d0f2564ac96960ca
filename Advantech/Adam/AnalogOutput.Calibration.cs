namespace Advantech.Adam
{
    /// <summary>
    /// Calibration of the serial outputs, as the AO calibration dialog drives it: the output is
    /// set to the low (zero, 4 mA, 0 V) or high (span, 20 mA, 10 V) end, trimmed by signed counts
    /// until the meter reads that end, and the trimmed level is stored. The tree holds no command
    /// strings for these: "0" stores the low end, "1" the high end and "3hh" trims by hh counts
    /// (a signed byte in hex), after "$AA" (ADAM-4021), "$AA" and before "Cn" (ADAM-4024),
    /// "$AASiCj" (an ADAM-5000 slot) or "$AAEX" (the ADAM-4016's excitation). Not from the tree.
    /// </summary>
    public partial class AnalogOutput
    {
        private static string Trim(int i_iCounts)
        {
            return ((byte)(sbyte)i_iCounts).ToString("X02");
        }

        #region ADAM-4021
        /// <summary>"$AA3hh": trims the output by i_iCounts counts, e.g. -10 is "$013F6"; the module answers "!AA".</summary>
        public bool SetCalibrationCounts(int i_iCounts)
        {
            return AsciiSend("$", "3" + Trim(i_iCounts));
        }

        /// <summary>"$AA0": the trimmed output is stored as 4 mA.</summary>
        public bool Set4mACalibration()
        {
            return AsciiSend("$", "0");
        }

        /// <summary>"$AA1": the trimmed output is stored as 20 mA.</summary>
        public bool Set20mACalibration()
        {
            return AsciiSend("$", "1");
        }
        #endregion

        #region ADAM-4024
        /// <summary>"$AA3Cnhh": trims channel n by i_iCounts counts.</summary>
        public bool SetCalibrationCounts(int i_iChannel, int i_iCounts)
        {
            return AsciiSend("$", "3" + Ch(i_iChannel) + Trim(i_iCounts));
        }

        /// <summary>"$AA0Cn": channel n's trimmed output is stored as 4 mA.</summary>
        public bool Set4mACalibration(int i_iChannel)
        {
            return AsciiSend("$", "0" + Ch(i_iChannel));
        }

        /// <summary>"$AA1Cn": channel n's trimmed output is stored as 20 mA.</summary>
        public bool Set20mACalibration(int i_iChannel)
        {
            return AsciiSend("$", "1" + Ch(i_iChannel));
        }
        #endregion

        #region ADAM-5000 slot
        /// <summary>"$AASiCj3hh": trims channel j of slot i by i_iCounts counts (the APAX form takes a ushort raw count).</summary>
        public bool SetCalibrationCounts(int i_iSlot, int i_iChannel, int i_iCounts)
        {
            return AsciiSend("$", SlotCh(i_iSlot, i_iChannel) + "3" + Trim(i_iCounts));
        }

        /// <summary>"$AASiCj0": channel j's trimmed output is stored as the low end of its range.</summary>
        public bool SetZeroCalibration(int i_iSlot, int i_iChannel)
        {
            return AsciiSend("$", SlotCh(i_iSlot, i_iChannel) + "0");
        }

        /// <summary>"$AASiCj1": channel j's trimmed output is stored as the high end of its range.</summary>
        public bool SetSpanCalibration(int i_iSlot, int i_iChannel)
        {
            return AsciiSend("$", SlotCh(i_iSlot, i_iChannel) + "1");
        }
        #endregion

        #region ADAM-4016 excitation
        /// <summary>"$AAEX3hh": trims the excitation by i_iCounts counts.</summary>
        public bool SetExcitationCalibrationCounts(int i_iCounts)
        {
            return AsciiSend("$", "EX3" + Trim(i_iCounts));
        }

        /// <summary>"$AAEX0": the trimmed excitation is stored as 0 V.</summary>
        public bool SetExcitationZeroCalibration()
        {
            return AsciiSend("$", "EX0");
        }

        /// <summary>"$AAEX1": the trimmed excitation is stored as 10 V.</summary>
        public bool SetExcitationSpanCalibration()
        {
            return AsciiSend("$", "EX1");
        }
        #endregion

        #region raw counts (ADAM-4022T)
        // The output's 12-bit counts (0 to 4095) that its zero and span stand at: "$AARZCn" and
        // "$AARSCn" read them ("!AAhhh"), "$AARZCnhhh" and "$AARSCnhhh" store them, and
        // "$AAROCnhhh" drives channel n with a count while it is trimmed.

        public bool GetZeroCalibrationRaw(int i_iChannel, out int o_iRaw)
        {
            return AsciiHex("$", "RZ" + Ch(i_iChannel), out o_iRaw);
        }

        public bool GetSpanCalibrationRaw(int i_iChannel, out int o_iRaw)
        {
            return AsciiHex("$", "RS" + Ch(i_iChannel), out o_iRaw);
        }

        public bool SetZeroCalibrationRaw(int i_iChannel, int i_iRaw)
        {
            return AsciiSend("$", "RZ" + Ch(i_iChannel) + i_iRaw.ToString("X03"));
        }

        public bool SetSpanCalibrationRaw(int i_iChannel, int i_iRaw)
        {
            return AsciiSend("$", "RS" + Ch(i_iChannel) + i_iRaw.ToString("X03"));
        }

        public bool SetCalibrationRawOutput(int i_iChannel, int i_iRaw)
        {
            return AsciiSend("$", "RO" + Ch(i_iChannel) + i_iRaw.ToString("X03"));
        }
        #endregion
    }
}

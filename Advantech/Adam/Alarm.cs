/*
 * Maps each module type to its list of alarm-mode codes and converts between list positions, codes
 * and display names. Each public overload picks a list through Modes, or takes the analog list
 * directly for ADAM-6000 types. It then counts that list, reads a code by position through CodeAt,
 * or finds a position with Array.IndexOf. Names come from AiModeName, except for the two counter
 * types, which have their own switch. The lists are shared static arrays, so a position is only
 * meaningful against the list of the same module type.
 */
namespace Advantech.Adam
{
    /// <summary>
    /// Alarms: the alarm modes that each module offers and their names. Analog inputs alarm
    /// momentarily (Adam_AIAlarmMode.Momentary, 0) or latching (1); the ADAM-5000 counter
    /// modules clear their alarm by themselves (0), latch it (1) or drive a DO (2).
    /// The instance members (a device's alarm settings) are in Alarm.Device.cs.
    /// </summary>
    public partial class Alarm
    {
        /// <summary>
        /// A position in these arrays is the index callers pass around, and the value stored at it
        /// is the enum value cast to byte.
        /// </summary>
        private static readonly byte[] m_byAiModes = { (byte)Adam_AIAlarmMode.Momentary, (byte)Adam_AIAlarmMode.Latching };
        private static readonly byte[] m_byCounterModes = { (byte)Adam5000_CounterAlarmMode.AUTO_CLEAR, (byte)Adam5000_CounterAlarmMode.ALARM, (byte)Adam5000_CounterAlarmMode.DO };

        // The ADAM-4011/4012 (and 4011D) also drive their DO from the alarm.
        private static readonly byte[] m_byAiDoModes = { (byte)Adam_AIAlarmMode.Momentary, (byte)Adam_AIAlarmMode.Latching,
            (byte)Adam_AIAlarmMode.DOSafeValueUpperLower, (byte)Adam_AIAlarmMode.DOUpperHolding };

        /// <summary>
        /// Only the ADAM-4011, 4011D and 4012 get the four-mode list with the two DO modes. Every
        /// other 4000 type gets the two-mode list, so asking such a type for index 2 yields 0xFF.
        /// </summary>
        private static byte[] Modes(Adam4000Type i_type)
        {
            switch (i_type)
            {
                case Adam4000Type.Adam4011:
                case Adam4000Type.Adam4011D:
                case Adam4000Type.Adam4012:
                    return m_byAiDoModes;
                default:
                    return m_byAiModes;
            }
        }

        /// <summary>
        /// Only the 5080 and 5081 pass this test, and both the 5000 mode list and the 5000 naming
        /// depend on it.
        /// </summary>
        private static bool IsCounter(Adam5000Type i_type)
        {
            return i_type == Adam5000Type.Adam5080 || i_type == Adam5000Type.Adam5081;
        }

        private static byte[] Modes(Adam5000Type i_type) { return IsCounter(i_type) ? m_byCounterModes : m_byAiModes; }

        /// <summary>
        /// Any index outside the list gives 0xFF instead of throwing; for example -1, or 2 on the
        /// two-mode list.
        /// </summary>
        private static byte CodeAt(byte[] i_byModes, int i_iIndex)
        {
            return (i_iIndex >= 0 && i_iIndex < i_byModes.Length) ? i_byModes[i_iIndex] : (byte)0xFF;
        }

        /// <summary>
        /// Names every analog code, including the DO modes, whether or not the module's list offers
        /// them; any other code gives "Unknown".
        /// </summary>
        private static string AiModeName(byte i_byCode)
        {
            switch (i_byCode)
            {
                case (byte)Adam_AIAlarmMode.Momentary: return "Momentary";
                case (byte)Adam_AIAlarmMode.Latching: return "Latching";
                case (byte)Adam_AIAlarmMode.DOSafeValueUpperLower: return "DO safe value at upper/lower limit";
                case (byte)Adam_AIAlarmMode.DOUpperHolding: return "DO holding at upper limit";
                default: return "Unknown";
            }
        }

        public static int GetModeTotal(Adam4000Type i_type) { return Modes(i_type).Length; }
        public static int GetModeTotal(Adam5000Type i_type) { return Modes(i_type).Length; }
        public static int GetModeTotal(Adam6000Type i_type) { return m_byAiModes.Length; }

        public static byte GetModeCode(Adam4000Type i_type, int i_iIndex) { return CodeAt(Modes(i_type), i_iIndex); }
        public static byte GetModeCode(Adam5000Type i_type, int i_iIndex) { return CodeAt(Modes(i_type), i_iIndex); }
        public static byte GetModeCode(Adam6000Type i_type, int i_iIndex) { return CodeAt(m_byAiModes, i_iIndex); }

        /// <summary>
        /// Gives -1 when the code is not in the module's list, for example a DO mode code asked of
        /// a module that has the two-mode list.
        /// </summary>
        public static int GetModeIndex(Adam4000Type i_type, byte i_byCode) { return System.Array.IndexOf(Modes(i_type), i_byCode); }
        public static int GetModeIndex(Adam5000Type i_type, byte i_byCode) { return System.Array.IndexOf(Modes(i_type), i_byCode); }
        public static int GetModeIndex(Adam6000Type i_type, byte i_byCode) { return System.Array.IndexOf(m_byAiModes, i_byCode); }

        /// <summary>
        /// The module type is ignored here, so the 4000 and 6000 overloads give identical names for
        /// the same code.
        /// </summary>
        public static string GetModeName(Adam4000Type i_type, byte i_byCode) { return AiModeName(i_byCode); }
        public static string GetModeName(Adam6000Type i_type, byte i_byCode) { return AiModeName(i_byCode); }

        public static string GetModeName(Adam5000Type i_type, byte i_byCode)
        {
            // Non-counter 5000 modules fall back to the analog names. For counters, ALARM reads as
            // "Latching", the same word the analog list uses for its latching code.
            if (!IsCounter(i_type))
                return AiModeName(i_byCode);
            switch (i_byCode)
            {
                case (byte)Adam5000_CounterAlarmMode.AUTO_CLEAR: return "Auto clear";
                case (byte)Adam5000_CounterAlarmMode.ALARM: return "Latching";
                case (byte)Adam5000_CounterAlarmMode.DO: return "Digital output";
                default: return "Unknown";
            }
        }
    }
}

/*
 * Collects the byte and int codes for module settings and channel modes, plus display-name arrays
 * whose positions line up with those codes. Every member is static, so the empty constructor adds
 * nothing callers need.
 */
namespace Advantech.RFID
{
    public class AdamIoConstant
    {
        public AdamIoConstant()
        {

        }
        // setting mode
        public static byte SETTING_CHECKSUM_ENABLE     = 0x04;
        public static byte SETTING_CHECKSUM_DISABLE    = 0x00;

        public static byte SETTING_PROTOCOL_MODBUS     = 0x04;
        public static byte SETTING_PROTOCOL_ADVANTECH  = 0x00;

        public static byte SETTING_DATA_FORMAT_ENGINEER = 0x00;
        public static byte SETTING_DATA_FORMAT_FSR      = 0x01;
        public static byte SETTING_DATA_FORMAT_TWO_COMPL = 0x02;

        public static byte SETTING_INTEGRATION_50_60HZ      = 0x00;
        public static byte SETTING_INTEGRATION_USER_DEFINED = 0x08;

        public static byte SETTING_HIGH_SPEED_ENABLE = 0x02;
        public static byte SETTING_HIGH_SPEED_DISABLE = 0x00;

        // DI mode
        public static byte DI_MODE_DI = 0;
        public static byte DI_MODE_COUNTER = 1;
        public static byte DI_MODE_L2H_LATCH = 2;
        public static byte DI_MODE_H2L_LATCH = 3;
        public static byte DI_MODE_FREQUENCY = 4;

        /// <summary>
        /// Names are indexed by mode value, so DI_MODE_NAME[DI_MODE_COUNTER] is "Counter". A new
        /// mode needs its name at the matching position.
        /// </summary>
        public static string[] DI_MODE_NAME = { "DI", "Counter", "Low to High Latch", "High to Low Latch", "Frequency" };

        // DO mode 
        public static byte DO_MODE_DO = 0;
        public static byte DO_MODE_PULSE_OUTPUT = 1;
        public static byte DO_MODE_L2H_DELAY = 2;
        public static byte DO_MODE_H2L_DELAY = 3;

        /// <summary>
        /// The same rule holds here: DO_MODE_NAME[DO_MODE_H2L_DELAY], index 3, is "High to Low
        /// Delay".
        /// </summary>
        public static string[] DO_MODE_NAME = { "DO", "Pulse Output", "Low to High Delay", "High to Low Delay" };

        public static int DO_PULSE_OUTPUT_MODE_CONTINUE = 0;
        public static int DO_PULSE_OUTPUT_MODE_FIXED = 1;

        // DI/O digital value
        public static string[] DIGITAL_VALUE_STATUS = { "Low", "High" };

        // AI
        public static string[] AI_STATUS_NAME = { "Disable", "Enable" };

        public static byte AI_BURNOUT_DOWN_SCALE = 0x00;
        public static byte AI_BURNOUT_UP_SCALE = 0xFF;

        /// <summary>
        /// These integration-time codes run from 0 to 2, unlike the setting codes above, where
        /// user-defined integration is 0x08.
        /// </summary>
        public static byte AI_INTEGRATION_TIME_50_60_HZ = 0x00;
        public static byte AI_INTEGRATION_TIME_USER_DEFINED = 0x01;
        public static byte AI_INTEGRATION_TIME_HIGH_SPEED = 0x02;

    }
}

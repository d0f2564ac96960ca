/*
 * Holds module-wide settings such as address, baud rate, checksum, high speed, integration, data
 * format, protocol and the wdt value. All of them start at zero or false after construction.
 */
namespace Advantech.RFID
{
    public class AdamGeneralSetting
    {
        public int addressId { get; set; }
        public int baudRate { get; set; }
        public bool bCheckSumEnable { get; set; }
        public bool bHighSpeedEnable { get; set; }
        public int integration { get; set; }
        public int dataFormat { get; set; }
        public int protocol { get; set; }

        public float wdt { get; set; }

        public AdamGeneralSetting()
        {
            addressId = 0;
            baudRate = 0;
            bCheckSumEnable = false;
            bHighSpeedEnable = false;
            integration = 0;
            dataFormat = 0;
            protocol = 0;
            // wdt is the only float member, so its zero is written as a float literal.
            wdt = 0.0f;
        }
    }
}

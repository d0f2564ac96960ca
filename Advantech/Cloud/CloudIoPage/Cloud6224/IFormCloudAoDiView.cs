/*
 * Declares the view methods for an AO/DI page: AO range, slew rate, value and Modbus safety data,
 * and DI filter, mode and value. The AO range is passed as a ushort code.
 */
namespace Advantech.Cloud.CloudIoPage.Cloud6224
{
    public interface IFormCloudAoDiView
    {
        void RefreshAoChannelRange(int channel, ushort usRange);
        void RefreshAoChannelSlewRate(int channel, byte bySlewRate);
        /// <summary>
        /// Unlike the other members it returns a bool, and it also takes the high and low address
        /// status words.
        /// </summary>
        bool RefreshAoChannelValue(int channel, ushort range, float fValue, ushort iAoHighAddrStatus, ushort iAoLowAddrStatus);
        void RefreshAoModbusValue(int channel, ushort range, ushort startUpValue, byte slewRate);
        void RefreshAoModbusSettingSafetyInfo(bool enable, ushort[] range, ushort[] safetyValue);

        void RefreshDiChannelConfig(int channel, uint filterHigh, uint filterLow, bool digitalFilterEn, bool invertSignalEn);
        void RefreshDiChannelOpMode(byte byMode, int channel);
        void RefreshDiValue(int channel, bool value, byte diMode);
        void RefreshModbusInfo(string jsonPayload);

        void RefreshOutputPanel(ushort usRange);
        void SetAoChannelNotUpdatedState(int channel);
    }
}

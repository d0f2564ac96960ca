/*
 * Declares what a DIO page's presenter can update: DI, DO and counter values per channel, DO
 * fail-safe flags, and a Modbus address table from JSON. It also defines a three-stage state for
 * the first load of I/O values.
 */
namespace Advantech.Cloud.CloudIoPage.AdamDIO
{
    public interface IFormAdamDioView
    {
        void UpdateDiStatus(int channel, int mode, bool diValue);
        void UpdateDoCommFsv(bool communicationWdtEnable);
        void UpdateDoChFsv(int channel, bool failSafetyValueEnable);
        void UpdateDoStatus(int doChannelIdx, int mode, bool value);
        void UpdateCounterStatus(int channel, string channelValue);
        void RefreshModbusAddress(string jsonPayload);
    }

    public enum IoInitValueUpdateState
    {
        NotInited = 0,
        WaitingForUpdate = 1,
        Updated = 2
    }
}

/*
 * Declares the view methods for an AI/AO page: per-channel AI enable, range and value, AO range,
 * value, startup and Modbus raw data, integration time, and DI/DO states. Ranges travel as byte
 * codes here, except in RefreshModbusAoValue, which takes a ushort.
 */
namespace Advantech.Cloud.CloudIoPage.Cloud6024
{
    public interface IFormCloudAiAoView
    {
        void RefreshAiChannelEnabled(int channel, bool enable);
        void RefreshAiRange(int i_iChannel, byte range, bool i_bRefresh);
        void RefreshAoRange(int i_iChannel, byte range);
        void RefreshAoValue(int i_iChannel, byte range, float fValue);
        void RefreshModbusAoValue(int channel, ushort range, float i_fValue);
        void RefreshAoModbus(int i_iChannel, byte range, int iRawData);


        void RefreshIntegration(byte byIntegration);
        void RefreshOutputPannel(int i_iChannel, byte range, float fValue);
        /// <summary>
        /// Carries the scaled value together with the raw value and a status code.
        /// </summary>
        void RefreshAiValue(int channel, bool enable, byte range, float fValue,int iRawValue, int i_iStatus);

        void RefreshStartup(int i_iChannel, byte range, int startup);
        void RefreshDoValue(int channel, bool doStatus);
        void RefreshDiValue(int channel, bool diStatus);

        void SetAiChannelNotUpdatedState(int channel);
        void SetAoChannelNotUpdatedState(int channel);
        void RefreshModbusInfo(string jsonPayload);
    }
}

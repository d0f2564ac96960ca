/*
 * View contract that shows DI LEDs, current with an over-current flag, and per-channel voltage
 * with over and under voltage flags.
 */
namespace Advantech.BrilatiaForm
{
    public interface ISettingBrilatiaPower
    {
        void InitialDiLed(uint channelCount);
        void SetCurrentInfo(string current, bool overCurrent);
        void SetDiStatus(bool[] status);
        void SetVoltageInfo(int channel, string volt, bool overVoltage, bool underVoltage);
    }
}

namespace Advantech.Adam
{
    /// <summary>
    /// Integration time of an ADAM-4000 input as AnalogInput.GetIntegrationCode gives it: 0 for
    /// 60 Hz mains, 1 for 50 Hz.
    /// </summary>
    public enum Adam4000_Integration
    {
    }
}

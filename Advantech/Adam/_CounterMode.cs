namespace Advantech.Adam
{
    /// <summary>
    /// The counter modes of an APAX counter channel, as the 2-byte codes of the range table
    /// (0x01C0 Up/Down ... 0x01C6 AB-4X). Down and PulseWidth have no entry there: they take the
    /// next codes.
    /// </summary>
    public enum _CounterMode
    {
        UpDown = 0x01C0,
        PulseDir = 0x01C1,
        Up = 0x01C2,
        Frequency = 0x01C3,
        AbPhase1X = 0x01C4,
        AbPhase2X = 0x01C5,
        AbPhase4X = 0x01C6,
        Down = 0x01C7,
        PulseWidth = 0x01C8,
    }
}

namespace Advantech.Adam
{
    /// <summary>
    /// The mode of a configurable DIO channel, by the number in its name.
    /// </summary>
    public enum DOModeDefine
    {
        Mode_0_DigitalInput = 0,
        Mode_1_DigitalOutput = 1,
        Mode_2_DIFrequencyInput = 2,
        Mode_3_DITotalizer = 3,
    }
}

namespace Advantech.Adam
{
    public enum DOModeDefine
    {
        Mode_0_DigitalInput = 0,
        Mode_2_DIFrequencyInput = 1,
        Mode_3_DITotalizer = 2,
        Mode_1_DigitalOutput = 3,
    }
}

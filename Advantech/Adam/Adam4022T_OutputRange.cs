namespace Advantech.Adam
{
    /// <summary>
    /// Output range codes of the ADAM-4022T, as its pages read them.
    /// </summary>
    public enum Adam4022T_OutputRange
    {
        O_0mAto20mA = 0,
        mA020 = O_0mAto20mA,
        O_4mAto20mA = 1,
        mA420 = O_4mAto20mA,
        O_0Vto10V = 2,
    }
}

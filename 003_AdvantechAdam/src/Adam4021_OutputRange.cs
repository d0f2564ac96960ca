namespace Advantech.Adam
{
    public enum Adam4021_OutputRange
    {
        Milli_0_20 = 0,
        RangeCurrent_0_20 = Milli_0_20,
        Milli_4_20 = 1,
        RangeCurrent_4_20 = Milli_4_20,
        Volt_0_10 = 2,
    }
}

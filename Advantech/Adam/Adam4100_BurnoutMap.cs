namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    public enum Adam4100_BurnoutMap
    {
        DOWNSCALE = DownScale,
        Adam4100_Burnout_Downscale = DownScale,
        DownScale = 0,
        UPSCALE = UpScale,
        UpScale = 1,
        Adam4100_Burnout_Upscale = UpScale,
    }
}

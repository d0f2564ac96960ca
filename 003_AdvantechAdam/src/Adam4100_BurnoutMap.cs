namespace Advantech.Adam
{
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

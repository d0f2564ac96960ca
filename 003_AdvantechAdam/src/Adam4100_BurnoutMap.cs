namespace Advantech.Adam
{
    public enum Adam4100_BurnoutMap
    {
        DownScale = 0,
        DOWNSCALE = DownScale,
        Adam4100_Burnout_Downscale = DownScale,
        UpScale = 1,
        UPSCALE = UpScale,
        Adam4100_Burnout_Upscale = UpScale,
    }
}

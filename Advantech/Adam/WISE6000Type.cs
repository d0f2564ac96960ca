namespace Advantech.Adam
{
    /// <summary>A WISE module by its device ID's model byte (DeviceID[1]), as the pages compare it.</summary>
    public enum WISE6000Type
    {
        None = 0,
        ADAM_6017WDTU = 0x17,
        ADAM_6051MD = 0x51,
    }
}

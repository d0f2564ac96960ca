namespace Advantech.Adam
{
    public enum WISE6000Type
    {
        None = 0,
        ADAM_6017WDTU = 6017,
        ADAM_6051MD = 6051,
    }
}

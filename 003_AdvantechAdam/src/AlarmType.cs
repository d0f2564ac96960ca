namespace Advantech.Adam
{
    public enum AlarmType
    {

    }
}

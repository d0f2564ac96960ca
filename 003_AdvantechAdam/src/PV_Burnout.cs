namespace Advantech.Adam
{
    public enum PV_Burnout
    {
        ValidRange = 0,
    }
}

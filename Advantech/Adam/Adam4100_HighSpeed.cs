namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    public enum Adam4100_HighSpeed
    {
        Adam4100_Disable = Disable,
        Disable = 0,
        Enable = 1,
        Adam4100_Enable = Enable,
    }
}

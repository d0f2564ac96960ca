namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    public enum PID_Loop
    {
        LOOP_0 = Loop_0,
        Loop0 = Loop_0,
        Loop_0 = 0,
        Loop_1 = 1,
        LOOP_1 = Loop_1,
    }
}

namespace Advantech.Adam
{
    public enum PID_Loop
    {
        LOOP_0 = Loop_0,
        Loop0 = Loop_0,
        Loop_0 = 0,
        Loop_1 = 1,
        LOOP_1 = Loop_1,
    }
}

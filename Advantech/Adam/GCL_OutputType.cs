namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    /// <summary>
    /// The output type byte of a GCL rule: 0 none, 1 DO, 2 AO, 3 DI counter, 4 DO pulse, 5 remote message, 6 timer, 7 auxiliary flag, 8 counter.
    /// </summary>
    public enum GCL_OutputType
    {
        Disable = NoOperation,
        NoOperation = 0,
        DO = 1,
        AO = 2,
        DI_Counter = 3,
        DO_Pulse = 4,
        RemoteMessage = 5,
        Timer = 6,
        AuxFlag = 7,
        Counter = 8,
    }
}

namespace Advantech.Adam
{
    /// <summary>
    /// The output type byte of a GCL rule: 0 none, 1 DO, 2 AO, 3 DI counter, 4 DO pulse, 5 remote message, 6 timer, 7 auxiliary flag, 8 counter.
    /// </summary>
    public enum OUTPUT_TYPE
    {
        NOP = 0,
        DO = 1,
        AO = 2,
        DiCtr = 3,
        DO_Pulse = 4,
        Msg = 5,
        Timer = 6,
        AuxFlag = 7,
        Ctr = 8,
    }
}

namespace Advantech.Adam
{
    public enum GCL_OutputType
    {
        NoOperation = 0,
        RemoteMessage = 1,
        DO = 2,
        DO_Pulse = 3,
        DI_Counter = 4,
        Counter = 5,
        AO = 6,
        Timer = 7,
        AuxFlag = 8,
        Disable = 9,
    }
}

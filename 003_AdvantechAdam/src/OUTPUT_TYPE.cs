namespace Advantech.Adam
{
    public enum OUTPUT_TYPE
    {
        NOP = 0,
        DO = 1,
        AO = 2,
        DiCtr = 3,
        Ctr = 4,
        DO_Pulse = 5,
        Msg = 6,
        Timer = 7,
        AuxFlag = 8,
    }
}

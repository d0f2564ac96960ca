namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the first-named
    // one under Mono, which finds a name by a binary search over the values.
    /// <summary>
    /// The hardware I/O type of a module part (Apax5000Config.HwIoType): 1 DI, 2 DO, 3 AI, 4 AO,
    /// 5 counter, 6 serial port, 8 PWM; the pages name each by several spellings.
    /// </summary>
    public enum _HardwareIOType
    {
        Other = 0,
        DI = 1,
        Digital_Input = DI,
        Discrete_Output = DO,
        _DO = DO,
        _HARDWARE_DO = DO,
        IDX_HARDWARETYPE_DO = DO,
        DO = 2,
        Analog_Input = AI,
        _AI = AI,
        _HARDWARE_AI = AI,
        AI = 3,
        IDX_HARDWARETYPE_AI = AI,
        Analog_Output = AO,
        _AO = AO,
        AO = 4,
        _HARDWARE_AO = AO,
        IDX_HARDWARETYPE_AO = AO,
        COUNTER = CNT,
        Counter = CNT,
        _CNT = CNT,
        _HARDWARE_CNT = CNT,
        IDX_HARDWARETYPE_CNT = CNT,
        CNT = 5,
        serial = QSPI_COM,
        QSPI_COM = 6,
        DIO_ADAM = 7,
        PWM = 8,
        PWM_Output = PWM,
        PWM_32biDI = 9,
        HIOT_SUB_5081PG_COUNTER = 10,
    }
}

namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the first-named
    // one under Mono, which finds a name by a binary search over the values.
    public enum _HardwareIOType
    {
        Other = 0,
        Analog_Input = AI,
        _AI = AI,
        AI = 1,
        _HARDWARE_AI = AI,
        IDX_HARDWARETYPE_AI = AI,
        Analog_Output = AO,
        AO = 2,
        _AO = AO,
        _HARDWARE_AO = AO,
        IDX_HARDWARETYPE_AO = AO,
        DI = 3,
        Digital_Input = DI,
        Discrete_Output = DO,
        _DO = DO,
        DO = 4,
        _HARDWARE_DO = DO,
        IDX_HARDWARETYPE_DO = DO,
        COUNTER = CNT,
        Counter = CNT,
        _CNT = CNT,
        _HARDWARE_CNT = CNT,
        IDX_HARDWARETYPE_CNT = CNT,
        CNT = 5,
        PWM_Output = PWM,
        PWM = 6,
        QSPI_COM = serial,
        serial = 7,
        DIO_ADAM = 8,
        PWM_32biDI = 9,
        HIOT_SUB_5081PG_COUNTER = 10,
    }
}

namespace Advantech.Adam
{
    /// <summary>
    /// The hardware I/O type codes of an APAX module (Apax5000Config.HwIoType): 1 DI, 2 DO, 3 AI, 4 AO, 5 counter, 6 serial port, 8 PWM.
    /// </summary>
    public enum Apax5000IoType
    {
        Di = 1,
        Do = 2,
        Ai = 3,
        Ao = 4,
        Cnt = 5,
        Serial = 6,
        Pwm = 8,
    }
}

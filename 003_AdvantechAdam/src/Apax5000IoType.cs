namespace Advantech.Adam
{
    public enum Apax5000IoType
    {
        Di = 0,
        Do = 1,
        Ai = 2,
        Ao = 3,
        Cnt = 4,
        Serial = 5,
        Pwm = 6,
    }
}

namespace Advantech.Adam
{
    public enum Adam4015T_InputRange
    {
        Thermistor_3K_32_to_212_F = 0,
        Thermistor_10K_32_to_212_F = 1,
    }
}

namespace Advantech.Adam
{
    /// <summary>
    /// Input range codes of the ADAM-4015T in Fahrenheit.
    /// </summary>
    public enum Adam4015T_InputRange
    {
        Thermistor_3K_32_to_212_F = 0x32,
        Thermistor_10K_32_to_212_F = 0x33,
    }
}

namespace Advantech.Adam
{
    public enum Adam4000_DataFormat
    {
        Engineering = 0,
        engineering_units = Engineering,
        Decimal = Engineering,
        Percent = 1,
        Percentage = Percent,
        Hex = 2,
        Hexadecimal = Hex,
        TwosComplementPercent = Hex,
        Ohms = 3,
        Ohm = Ohms,
        ohms = Ohms,
    }
}

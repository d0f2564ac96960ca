namespace Advantech.Adam
{
    public enum Adam4000_DataFormat
    {
        engineering_units = Engineering,
        Decimal = Engineering,
        Engineering = 0,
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

namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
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

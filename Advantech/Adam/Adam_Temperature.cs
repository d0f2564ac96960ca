namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    public enum Adam_Temperature
    {
        CELSIUS = Celsius,
        Centigade = Celsius,
        Celsius = 0,
        Fahrenheit = 1,
        FAHRENHEIT = Fahrenheit,
    }
}

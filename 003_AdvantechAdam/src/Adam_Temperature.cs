namespace Advantech.Adam
{
    public enum Adam_Temperature
    {
        Celsius = 0,
        CELSIUS = Celsius,
        Centigade = Celsius,
        Fahrenheit = 1,
        FAHRENHEIT = Fahrenheit,
    }
}

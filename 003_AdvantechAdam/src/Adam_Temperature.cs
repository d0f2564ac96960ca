namespace Advantech.Adam
{
    public enum Adam_Temperature
    {
        CELSIUS = Celsius,
        Centigade = Celsius,
        Celsius = 0,
        Fahrenheit = 1,
        FAHRENHEIT = Fahrenheit,
    }
}

/*
 * Selector codes: inputs 0 to 2, Condition 3, outputs 4 to 6, ALL 7 and This 8.
 */
namespace Advantech.Adam
{
    public enum InputConditionOutput
    {
        This = 8,
        Input1 = 0,
        ALL = 7,
        Condition = 3,
        Output1 = 4,
        Input2 = 1,
        Input3 = 2,
        Output2 = 5,
        Output3 = 6,
    }
}

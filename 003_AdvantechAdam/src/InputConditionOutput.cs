namespace Advantech.Adam
{
    public enum InputConditionOutput
    {
        This = 0,
        Input1 = 1,
        ALL = 2,
        Condition = 3,
        Output1 = 4,
        Input2 = 5,
        Input3 = 6,
        Output2 = 7,
        Output3 = 8,
    }
}

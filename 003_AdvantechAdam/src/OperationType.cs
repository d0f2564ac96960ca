namespace Advantech.Adam
{
    public enum OperationType
    {
        Normal = 0,
        InverseDigital = 1,
    }
}

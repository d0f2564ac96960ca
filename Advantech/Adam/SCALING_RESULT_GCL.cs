/*
 * Its one member takes its value from GCL_OperationType.Deviation, so the two always stay equal.
 */
namespace Advantech.Adam
{
    public enum SCALING_RESULT_GCL
    {
        PERCENT_RESULT = GCL_OperationType.Deviation,
    }
}

/*
 * Numbers four AxisC range settings from 0 to 3, in the order declared.
 */
namespace Advantech.Adam
{
    public enum Apax5000_AI_RangeSet
    {
        AxisC_7_5_7_5 = 0,
        AxisC_Frequency_Up_To_20MHz = 1,
        AxisC_QD_24V_PNP_90 = 2,
        AxisC_QD_24V_PNP_360 = 3,
    }
}

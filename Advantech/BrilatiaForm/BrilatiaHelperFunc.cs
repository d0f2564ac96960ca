/*
 * Chooses a .NET custom numeric format string for showing a measured value, based on the value
 * range code of its channel. The code is cast to BrilatiaValueRange and matched in groups, and
 * each group shares one pattern of leading zeros and decimal places. The result only shapes how a
 * value is printed; it does not change the value.
 */
namespace Advantech.BrilatiaForm
{
    class BrilatiaHelperFunc
    {
        /// <summary>
        /// 依照某類型的value range 傳回對應的數值格式
        /// </summary>
        /// <param name="rangeCode"></param>
        /// <returns></returns>
        public static string GetValueFormatByRange(int rangeCode)
        {
            // Any range code not listed below, including one outside BrilatiaValueRange, keeps this
            // two-decimal format.
            string valFormat = "0.00";
            BrilatiaValueRange brilatiaValueRange = (BrilatiaValueRange)rangeCode;
            switch (brilatiaValueRange)
            {
                case BrilatiaValueRange.mA_4To20:
                case BrilatiaValueRange.mA_Neg20To20:
                case BrilatiaValueRange.mA_0To20:
                case BrilatiaValueRange.mV_Neg50To50:
                case BrilatiaValueRange.V_Neg10To10:
                case BrilatiaValueRange.V_0To10:
                case BrilatiaValueRange.V_0To30:
                    // Three decimals and at least two integer digits: 4.5 shows as "04.500" and
                    // 12.25 as "12.250".
                    valFormat = "00.000";
                    break;
                case BrilatiaValueRange.mV_Neg100To100:
                case BrilatiaValueRange.mV_Neg150To150:
                case BrilatiaValueRange.mV_Neg500To500:
                case BrilatiaValueRange.mV_0To150:
                case BrilatiaValueRange.mV_0To500:
                    // Two decimals and at least three integer digits: 12.3 shows as "012.30",
                    // while 450 shows as "450.00".
                    valFormat = "000.00";
                    break;
                case BrilatiaValueRange.V_Neg1To1:
                case BrilatiaValueRange.V_Neg2pt5To2pt5:
                case BrilatiaValueRange.V_Neg5To5:
                case BrilatiaValueRange.V_0To1:                
                case BrilatiaValueRange.V_0To5:
                case BrilatiaValueRange.A_0To3:
                    // Four decimals: 1.2 shows as "1.2000" and -2.5 as "-2.5000".
                    valFormat = "0.0000";
                    break;
                case BrilatiaValueRange.Balcon500_Neg30To120:
                case BrilatiaValueRange.Jtype_0To760C:
                case BrilatiaValueRange.Ktype_0To1370C:
                case BrilatiaValueRange.Ttype_Neg100To400C:
                case BrilatiaValueRange.Etype_0To1000C:
                case BrilatiaValueRange.Rtype_500To1750C:
                case BrilatiaValueRange.Stype_500To1750C:
                case BrilatiaValueRange.Btype_500To1800C:
                case BrilatiaValueRange.Ni518_Neg80To100:
                case BrilatiaValueRange.Ni518_0To100:
                case BrilatiaValueRange.Pt1000_Neg40To160:
                case BrilatiaValueRange.Pt100_Neg50To150:
                case BrilatiaValueRange.Pt100_0To100:
                case BrilatiaValueRange.Pt100_0To200:
                case BrilatiaValueRange.Pt100_0To400:
                case BrilatiaValueRange.Pt100_Neg200To200:
                case BrilatiaValueRange.Pt392_Neg50To150:
                case BrilatiaValueRange.Pt392_0To100:
                case BrilatiaValueRange.Pt392_0To200:
                case BrilatiaValueRange.Pt392_0To400:
                case BrilatiaValueRange.Pt392_Neg200To200:
                    // One decimal and at least four integer digits: 25.3 shows as "0025.3" and -40
                    // as "-0040.0"; values with more digits, such as 1370, print them all.
                    valFormat = "0000.0";
                    break;
            }
            return valFormat;
        }
    }
}

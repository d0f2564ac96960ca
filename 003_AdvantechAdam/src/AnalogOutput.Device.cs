using System;
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>The analog outputs of a module; over a serial port the ADAM-4021/4024 commands.</summary>
    public partial class AnalogOutput : AdamBase
    {
        public AnalogOutput(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public AnalogOutput(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }

        /// <summary>"#AA(data)": the output value in engineering units, e.g. 10.5 mA is "#0110.500"; the module answers ">".</summary>
        public bool SetCurrentValue(float i_fValue)
        {
            string szData;
            return AsciiCommand(Cmd("#", i_fValue.ToString("00.000", CultureInfo.InvariantCulture)), false, out szData);
        }

        /// <summary>"#AACn(data)" on a module with several outputs: channel n's value, e.g. "#01C1+05.000".</summary>
        public bool SetCurrentValue(int i_iChannel, float i_fValue)
        {
            string szData;
            return AsciiCommand(Cmd("#", "C" + i_iChannel.ToString("X") + (i_fValue < 0 ? "-" : "+") + Math.Abs(i_fValue).ToString("00.000", CultureInfo.InvariantCulture)), false, out szData);
        }
    }
}

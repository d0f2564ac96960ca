using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;

namespace Advantech.OpcUa
{
    /// <summary>
    /// Alarm page of an ADAM-6300 module's analog input channel (ADAM-6315, 6317): the ADAM-6000
    /// alarm page (high/low modes, limits, status) on the module's channel.
    /// </summary>
    public class Form63XXAlarmSetting : Form62XXAlarmSetting
    {
        public Form63XXAlarmSetting(ref StatusStrip statusBarMain, ref AdamSocket adamUDP, ref AdamSocket adamModbus, int i_iCh,
            Adam6000Type i_Adam6000Type, int i_iScanInterval, string i_szXmlContent)
            : base(ref statusBarMain, ref adamUDP, ref adamModbus, i_iCh, i_Adam6000Type, i_iScanInterval, i_szXmlContent)
        {
        }
    }
}

using System;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The download dialog of the ADAM-6000 and ADAM-5000/TCP page (FormAdamTCPLocal): the page
    /// first sends the module the init command of what the file is ("$01D" firmware, "$01D2" web
    /// pages, "$01D1" applet), then this dialog sends the file whole to the module's ROM monitor,
    /// as FormFwDownload does. i_fwType and i_iKind name the file for the page; the transfer is
    /// the same for all.
    /// </summary>
    public class FormDownload : FormFwDownload
    {
        public FormDownload(string i_szFileName, string i_szIP, Adam_FirmwareType i_fwType)
            : this(i_szFileName, i_szIP, i_fwType, 0)
        {
        }

        public FormDownload(string i_szFileName, string i_szIP, Adam_FirmwareType i_fwType, int i_iKind)
            : base(i_szFileName, i_szIP, true, 0)
        {
        }
    }

    /// <summary>
    /// FormFwDownload under the name FormAdamTCPLocal and the main window give it (the Modbus
    /// address table read from the module, the remote upgrade).
    /// </summary>
    public class FormDownload2 : FormFwDownload
    {
        public FormDownload2(string i_szIP, bool i_bUpgradeMode)
            : base(i_szIP, i_bUpgradeMode)
        {
        }

        public FormDownload2(string i_szFileName, string i_szIP, bool i_bUpgradeMode, ushort i_intStartIndex)
            : base(i_szFileName, i_szIP, i_bUpgradeMode, i_intStartIndex)
        {
        }
    }
}

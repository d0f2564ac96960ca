using Advantech.IOUserCtl;
using System;
using System.Windows.Forms;

namespace AdamNET
{
    static class Program
    {
        /// <summary>
        /// The font mode (DisplayMode) the user chose last, read from the registry value DisplayMode.
        /// </summary>
        public static int displayMode = 0;

        [STAThread]
        static void Main()
        {
            string strValue = string.Empty;
            if (ClassBasicFcn.GetRegistryKeyContext("SOFTWARE\\Advantech\\Adam.NET Utility", "DisplayMode", out strValue))
                int.TryParse(strValue, out displayMode);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}

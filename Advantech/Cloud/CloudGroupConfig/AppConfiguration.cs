/*
 * Holds a file option index, a file server IP and paths for X509, firmware and configuration files
 * as plain settable properties.
 */
using Advantech.Adam;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace Advantech.Cloud.CloudGroupConfig
{
    public class AppConfiguration
    {
        public int FileOptiondx { get; set; }

        public string FileServerIP { get; set; }

        public string X509Path { get; set; }

        public string FWPath { get; set; }

        public string ConfigPath { get; set; }
    }
}

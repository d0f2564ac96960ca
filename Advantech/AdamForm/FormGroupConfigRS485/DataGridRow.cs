/*
 * Holds one grid row. Every column is text except the Select flag, which the presenter always sets
 * to false when it builds rows from DeviceInfo.
 */
using System;

namespace Advantech.AdamForm.FormGroupConfigRS485
{
    public class DataGridRow
    {
        public bool Select = false;
        public string Address = string.Empty;
        public string Module = string.Empty;
        public string Protocol = string.Empty;
        public string Version = string.Empty;
        public string Supported = string.Empty;
        public string Status = string.Empty;
    }
}

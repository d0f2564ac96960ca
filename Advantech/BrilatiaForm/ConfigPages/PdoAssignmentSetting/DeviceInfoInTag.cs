namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting
{
    /// <summary>
    /// Per-device flags kept together, so one object can ride along with a device entry, as the
    /// class name implies.
    /// </summary>
    internal class DeviceInfoInTag
    {
        /// <summary>
        /// 拓撲中的 子設備 iid
        /// </summary>
        public int SubDeviceId { get; set; }

        /// <summary>
        /// 是否支援預先定義(例如, 是否支援 Pre-Defined PDO Assignment / Pre-Defined PDO Configuration)
        /// </summary>
        public bool IsSupportedPreDefine { get; set; }

        /// <summary>
        /// 是否支援 Slot
        /// </summary>
        public bool IsSupportedSlots { get; set; }
    }
}

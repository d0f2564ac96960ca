/*
 * Describes one device in the group. Series, protocol and checksum flag are fixed at construction
 * and can only be read afterwards. Address, names, version, multi-firmware-upgrade support and
 * status are settable properties that callers fill in later.
 */
using System.CodeDom;

namespace Advantech.AdamForm.FormGroupConfigRS485
{
    using Advantech.Adam;
    using System;
    using System.Dynamic;

    public class DeviceInfo
    {
        public DeviceInfo(AdamType serise, Adam_Protocol protocol, bool check_sum_enable)
        {
            m_adam_serise = serise;
            m_protocol = protocol;
            m_check_sum_enable = check_sum_enable;
        }

        /// <summary>
        /// The presenter uses Address as a dictionary key, so two devices with the same address in
        /// one list make its Dictionary.Add throw.
        /// </summary>
        public int Address { get; set; }
        public string ModuleName { get; set; }
        public string ModeName { get; set; }
        public string Version { get; set; }
        public bool MultiFwUpgrade { get; set; }
        public DeviceStatus Status { get; set; }

        public AdamType AdamSerise
        {
            get { return m_adam_serise; }
        }

        public Adam_Protocol Protocol
        {
            get { return m_protocol; }
        }

        public bool CheckSumEnable
        {
            get { return m_check_sum_enable; }
        }

        private AdamType m_adam_serise;
        private Adam_Protocol m_protocol;
        private bool m_check_sum_enable;
    }
}

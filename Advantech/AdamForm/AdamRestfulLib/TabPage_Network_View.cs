namespace Advantech.AdamForm.AdamRestfulLib
{
    using System.Windows.Forms;

    /// <summary>
    /// Network setting mode
    /// </summary>
    public enum NetworkMode
    {
        /// <summary>
        /// Static mode, use fixed IP address
        /// </summary>
        StaticMode,

        /// <summary>
        /// DHCP mode, configure IP via DHCP server
        /// </summary>
        DhcpMode
    }

    /// <summary>
    /// Returns true when the device accepted the network settings.
    /// </summary>
    public delegate bool EventHandler_TabNetwork_Apply();

    /// <summary>
    /// View contract for the network tab. IpMode holds a NetworkMode value as an int, and the
    /// addresses are plain text.
    /// </summary>
    public interface ITabNetworkView
    {
        string DefaultGateway { get; set; }

        int HostIdle { get; set; }

        string IpAddr { get; set; }

        int IpMode { get; set; }

        string MacAddr { get; set; }

        string SubnetAddr { get; set; }

        void ShowMessage(bool isError, string message);

        event EventHandler_TabNetwork_Apply Apply;
    }
}

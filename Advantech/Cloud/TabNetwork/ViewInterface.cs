/*
 * Declares the network view. IP, subnet, gateway, MAC, idle time and mode are exposed as
 * properties, and Apply is raised to send them.
 */
namespace Advantech.Cloud.TabNetwork
{
    public delegate bool EventHandler_TabNetwork_Apply();

    /// <summary>
    /// Values 0 and 1 match the int held in the view's IpMode property.
    /// </summary>
    public enum NetworkMode
    {
        StaticMode = 0,
        DhcpMode = 1
    }

    public interface INetworkView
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

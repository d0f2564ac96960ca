/*
 * Declares the device-information view. It is filled through InitPage, exposes the editable name,
 * description and firmware version as properties, and raises ApplyDeviceInfo to save them.
 */
namespace Advantech.Cloud.TabInformation
{
    public delegate bool EventHandler_TabAccessCtrl_ApplyDeviceInfo();

    public interface IInformationView
    {
        event EventHandler_TabAccessCtrl_ApplyDeviceInfo ApplyDeviceInfo;

        void InitPage(string ipAddr, string deviceName, string userDefinedName, string adam6kDesc, string fwVer, bool isEdgeHub);
        void ShowMessage(bool isError, string message);

        string userDefinedName { get; set; }
        string userDefinedDesc { get; set; }
        string fwVer { get; set; }
    }
}

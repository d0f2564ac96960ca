/*
 * Holds one firmware version string constant, named for enhanced AI value topic support.
 */
namespace Advantech.Cloud.CloudIoPage.Cloud6024
{
    public class FirmwareSupportList
    {
        public const string FwVerSupportEnhancedAiValueTopic = "6.04 B01";
    }
}

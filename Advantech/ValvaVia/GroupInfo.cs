/*
 * Plain data holder pairing a group id with first and last sub-device ids.
 */
namespace Advantech.ValvaVia
{
    public class GroupInfo
    {
        public int GroupId;
        public int FirstSubDeviceId;
        public int LastSubDeviceId;
        public GroupInfo()
        {
            // Starts at -1, below the default first id of 0, until set.
            this.LastSubDeviceId = -1;
        }
    }
}

/*
 * Result of a firmware download to a device, with Failed 0 and Finished 1.
 */
namespace Advantech.Adam
{
    public enum DeviceFwDownloadStatus
    {
        Failed = 0,
        Finished = 1,
    }
}

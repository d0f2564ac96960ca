/*
 * Builds the 32-bit device I/O control codes that Watchdog sends to the watchdog driver, packing
 * device type, access, function and method the same way the Windows CTL_CODE macro does.
 */
namespace Advantech.Adam
{
    internal class WDTCTL
    {
        const uint METHOD_BUFFERED = 0;
        const uint FILE_ANY_ACCESS = 0;
        const uint FILE_DEVICE_UNKNOW = 34;
        
        /// <summary>
        /// Device type goes in bits 16 and up, access in bits 14-15, function in bits 2-13 and
        /// method in bits 0-1; for example 34 &lt;&lt; 16 = 0x220000 and 0x900 &lt;&lt; 2 = 0x2400,
        /// so IOCTL_WDT_ENABLE is 0x222400.
        /// </summary>
        static uint CTL_CODE(uint DeviceType, uint Function, uint Method, uint Access)
	    {
		    return (((DeviceType) << 16) | ((Access) << 14) | ((Function) << 2) | (Method));
	    }
	
	    /// <summary>
	    /// Function numbers run from 0x900 to 0x908, so each code is 4 above the one before it; for
	    /// example IOCTL_WDT_DISABLE is 0x222404.
	    /// </summary>
	    public static uint IOCTL_WDT_ENABLE = CTL_CODE(FILE_DEVICE_UNKNOW, 0x900, METHOD_BUFFERED, FILE_ANY_ACCESS);
	    public static uint IOCTL_WDT_DISABLE = CTL_CODE(FILE_DEVICE_UNKNOW, 0x901, METHOD_BUFFERED, FILE_ANY_ACCESS);
	    public static uint IOCTL_WDT_STROBE = CTL_CODE(FILE_DEVICE_UNKNOW, 0x902, METHOD_BUFFERED, FILE_ANY_ACCESS);
	    public static uint IOCTL_WDT_GET_TIMEOUT = CTL_CODE(FILE_DEVICE_UNKNOW, 0x903, METHOD_BUFFERED, FILE_ANY_ACCESS);
	    public static uint IOCTL_WDT_SET_TIMEOUT = CTL_CODE(FILE_DEVICE_UNKNOW, 0x904, METHOD_BUFFERED, FILE_ANY_ACCESS);
	    public static uint IOCTL_WDT_REBOOT = CTL_CODE(FILE_DEVICE_UNKNOW, 0x905, METHOD_BUFFERED, FILE_ANY_ACCESS);
	    public static uint IOCTL_WDT_GET_CHIPSET_TYPE = CTL_CODE(FILE_DEVICE_UNKNOW, 0x906, METHOD_BUFFERED, FILE_ANY_ACCESS);
	    public static uint IOCTL_WDT_GET_ENABLE_STATUS = CTL_CODE(FILE_DEVICE_UNKNOW, 0x907, METHOD_BUFFERED, FILE_ANY_ACCESS);
	    public static uint IOCTL_WDT_GET_REBOOT_STATUS = CTL_CODE(FILE_DEVICE_UNKNOW, 0x908, METHOD_BUFFERED, FILE_ANY_ACCESS);
    }
}

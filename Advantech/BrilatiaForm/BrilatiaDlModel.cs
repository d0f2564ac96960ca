/*
 * Enums for download result codes and download targets.
 */
using Newtonsoft.Json;

using Advantech.ValvaVia;

using Color = System.Drawing.Color;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Advantech.BrilatiaForm
{
    #region public enum

    public enum BrilatiaDlErr
    {
        Success = 0,
        // the names the download pages give Success
        NoErr = Success,
        NoError = Success,
        /// <summary>
        /// Explicit numbers 1 to 6 let a raw result code cast to its named failure; ToString on 0
        /// may print any of Success's three names.
        /// </summary>
        CreateRemoteFolderFailed = 1,
        TransferFileToDeviceFailed = 2,
        EnableFtpFailed = 3,
        DisableFtpFailed = 4,
        IncorrectFileFormat = 5,
        IncorrectCheckSum = 6
    }

    public enum BrilatiaDlType
    {
        Image,
        DeviceFw,
        DeviceEeprom
    }

    #endregion public enum

}

/*
 * Numbers the stages of an APAX download from 0 to 9, from opening the file through sending
 * packets to finishing; Error is 8.
 */
namespace Advantech.Adam
{
    public enum ApaxDownloadStatus
    {
        OpeningFile = 0,
        SettingDownloadMode = 1,
        SettingDownloadStart_TOOL_SetCmdWriteReadRet = 2,
        SettingDownloadStart_SetDownloadStart = 3,
        SettingDownloadStart_CheckDevType_SetDownloadStart = 4,
        CheckReadyDownload = 5,
        StartDownloadPacket = 6,
        FinishDownloadLastPacket = 7,
        Error = 8,
        FinishDownloadProcedure = 9,
    }
}

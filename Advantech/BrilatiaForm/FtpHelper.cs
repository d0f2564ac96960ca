using System;
using System.IO;
using System.Net;
using System.Threading;

using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// Configuration files on the coupler, over its FTP service (which the coupler runs only while
    /// it is enabled, ECatSys.SetFtpState). Remote paths are folders from the FTP root, "/" when
    /// none is given; local files are read from and written to a local folder.
    /// </summary>
    public static class FtpHelper
    {
        /// <summary>
        /// The folder the pages keep their copies of the files in; ends with a separator.
        /// </summary>
        public static string GetTempPath()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// Enables the coupler's FTP service, copies remotePath/fileName into localPath and
        /// disables the service again. False with the reason when any step fails.
        /// </summary>
        public static bool ReadBackConfigFromDevice(ECatSys ecatSys, string localPath, string fileName, string remotePath, out string errorMessage)
        {
            errorMessage = "";
            if (!ecatSys.SetFtpState(true))
            {
                errorMessage = "Failed to enable the FTP service";
                return false;
            }
            // the service takes a moment to start
            Thread.Sleep(1000);
            bool ret = true;
            try
            {
                FtpWebRequest request = CreateRequest(ecatSys.IpAddress, remotePath, fileName, WebRequestMethods.Ftp.DownloadFile);
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream remote = response.GetResponseStream())
                using (FileStream local = File.Create(Path.Combine(localPath, fileName)))
                {
                    remote.CopyTo(local);
                }
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                ret = false;
            }
            if (!ecatSys.SetFtpState(false) && ret)
            {
                errorMessage = "Failed to disable the FTP service";
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Creates the folder; one that is there already counts as created.
        /// </summary>
        public static bool CreateRemoteFolder(string ip, string remotePath)
        {
            if (CheckFolderExisted(ip, remotePath))
                return true;
            return Execute(CreateRequest(ip, remotePath, "", WebRequestMethods.Ftp.MakeDirectory));
        }

        /// <summary>
        /// Sends localPath/fileName to remotePath/fileName, replacing the file there.
        /// </summary>
        public static bool TransferConfigFileToDevice(string ip, string localPath, string fileName, string remotePath = "/")
        {
            try
            {
                FtpWebRequest request = CreateRequest(ip, remotePath, fileName, WebRequestMethods.Ftp.UploadFile);
                byte[] content = File.ReadAllBytes(Path.Combine(localPath, fileName));
                request.ContentLength = content.Length;
                using (Stream remote = request.GetRequestStream())
                {
                    remote.Write(content, 0, content.Length);
                }
                using (request.GetResponse())
                {
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool CheckFileExisted(string ip, string fileName, string remotePath = "/")
        {
            return Execute(CreateRequest(ip, remotePath, fileName, WebRequestMethods.Ftp.GetFileSize));
        }

        public static bool DeleteFileFromDevice(string ip, string fileName, string remotePath = "/")
        {
            return Execute(CreateRequest(ip, remotePath, fileName, WebRequestMethods.Ftp.DeleteFile));
        }

        private static bool CheckFolderExisted(string ip, string remotePath)
        {
            return Execute(CreateRequest(ip, remotePath, "", WebRequestMethods.Ftp.ListDirectory));
        }

        private static bool Execute(FtpWebRequest request)
        {
            try
            {
                using (request.GetResponse())
                {
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        private static FtpWebRequest CreateRequest(string ip, string remotePath, string fileName, string method)
        {
            string path = (remotePath ?? "").Trim('/');
            string uri = "ftp://" + ip + "/" + (path.Length > 0 ? path + "/" : "") + fileName;
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.UseBinary = true;
            request.KeepAlive = false;
            request.Timeout = 10000;
            return request;
        }
    }
}

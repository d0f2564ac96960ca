/*
 * Builds the JSON payload and MQTT topic that ask a device to download a file over HTTP(S), and
 * supplies the file-source choices and tooltip text shown to the user. It also turns a OneDrive
 * share link into a direct download URL by following redirects, and checks or changes the Windows
 * HTTP URL reservation for a local file-server port through netsh or batch scripts. Every member
 * is static. The only process-wide setting touched outside this class is the ServicePointManager
 * certificate callback, which GetHttp301UrlFromFileUrl sets and then clears.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

namespace Advantech.AdamMqttClientHelper
{
    public class FileTransferHelper
    {
        /// <summary>
        /// Public and mutable, so callers can change the port at run time; nothing in this class
        /// reads it directly.
        /// </summary>
        public static int HttpFileServerPort = 44301;

        /// <summary>
        /// Returns compact JSON built from a JObject, so keys appear in the order they are
        /// assigned. EdgeHub payloads add a Cmd field: 0 for SystemOTA and 1000 for every other
        /// type. Non-EdgeHub payloads have no Cmd. Typ is the enum's integer value. For example,
        /// EdgeHub, SystemOTA, interval 5 gives CfgId, then "Cmd":0, "Url", "Typ", and "Itv":5.
        /// </summary>
        public static string SetupFileTransferJsonObj(FileTransferType filetransferType, string fileUrl, int reportInterval, string cfgId, bool isEdgeHub)
        {
            var data = new JObject();
            if (isEdgeHub)
            {
                data[JsonFieldDef.CfgId] = cfgId;
                if (filetransferType == FileTransferType.SystemOTA)
                {
                    data["Cmd"] = 0;
                    data["Url"] = fileUrl;
                    data["Typ"] = Convert.ToInt32(filetransferType);
                    data["Itv"] = reportInterval;
                }
                else
                {
                    data["Cmd"] = 1000;
                    data["Url"] = fileUrl;
                    data["Typ"] = Convert.ToInt32(filetransferType);
                    data["Itv"] = reportInterval;
                }
            }
            else
            {
                data[JsonFieldDef.CfgId] = cfgId;
                data["Url"] = fileUrl;
                data["Typ"] = Convert.ToInt32(filetransferType);
                data["Itv"] = reportInterval;
            }

            return Newtonsoft.Json.JsonConvert.SerializeObject(data);
        }

        /// <summary>
        /// Passes when either prefix appears anywhere in the text, leaving erroMsg empty; otherwise
        /// it fills erroMsg. A null location throws NullReferenceException.
        /// </summary>
        public static bool CheckUrlPrefix(string fileLocation, out string erroMsg)
        {
            string prefix1 = "http://";
            string prefix2 = "https://";
            erroMsg = "";

            if (fileLocation.Contains(prefix1) || fileLocation.Contains(prefix2) )
            {
                return true;
            }

            erroMsg = "Invalid url, the url should start with http:// or https://";
            return false;
        }

        /// <summary>
        /// The MAC is inserted exactly as given, with no reformatting, so it must match the form
        /// the device subscribes with.
        /// </summary>
        public static string GetFileTransferPublishTopic(string deviceMac)
        {
            return $"Advantech/{deviceMac}/ota";
        }

        /// <summary>
        /// Display name for the combo box; any enum value not listed here yields an empty string.
        /// </summary>
        public static string GetFileSourceOptionsName(FileSourceOption fileSourceOptions)
        {
            string ret = "";

            switch (fileSourceOptions)
            {
                case FileSourceOption.LocalFileServer:
                    ret = "Local File Server";
                    break;

                case FileSourceOption.BaiduCloud:
                    ret = "Baidu Cloud";
                    break;

                case FileSourceOption.OneDriver:
                    ret = "OneDrive";
                    break;

                case FileSourceOption.SlefHosted:
                    ret = "Self-hosted";
                    break;

                case FileSourceOption.EdgeHubBlob:
                    ret = "EdgeHub Cloud Storage";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Tooltip line for one source; unlisted values yield an empty string, which adds nothing
        /// when appended.
        /// </summary>
        private static string GetFileSourceOptionsToolTip(FileSourceOption fileSourceOptions)
        {
            string ret = "";

            switch (fileSourceOptions)
            {
                case FileSourceOption.LocalFileServer:
                    ret = "[LocalFileServer]  A local file server dynamically created by the utility to provide a file URL based on the file selected by the user.\r\n";
                    break;

                case FileSourceOption.BaiduCloud:
                    ret = "[Baidu Cloud]  A cloud storage provided by Baidu";
                    break;

                case FileSourceOption.OneDriver:
                    ret = "[OneDrive]  A cloud storage provided by Microsoft. Currently, we only support the personal version. \r\nPlease upload the file to OneDrive, share it, and enter the URL in the URL field.\r\n";
                    break;

                case FileSourceOption.SlefHosted:
                    ret = "[SlefHosted]  A self-established file server.\r\n";
                    break;

                case FileSourceOption.EdgeHubBlob:
                    ret = "[EdgeHub Cloud Storage]  A cloud storage provided by EdgeHub, containing currently released firmware of uploaded configuration file.\r\n";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Options are added in display order. The tooltip is appended to, not replaced, so the
        /// caller should pass an empty string to avoid text piling up across calls. EdgeHub offers
        /// EdgeHub storage then OneDrive. Otherwise the order is the local server (conditional),
        /// OneDrive, then self-hosted. BaiduCloud is never offered.
        /// </summary>
        public static void GetFileSrcOptions(bool isEdgeHub,out List<ComboOptions> comboOptions,ref string toolTipContent)
        {
            comboOptions = new List<ComboOptions>();
            if (isEdgeHub)
            {
                comboOptions.Add(ComboOptions.InitComboOptions(FileSourceOption.EdgeHubBlob));
                toolTipContent += GetFileSourceOptionsToolTip(FileSourceOption.EdgeHubBlob);
                comboOptions.Add(ComboOptions.InitComboOptions(FileSourceOption.OneDriver));
                toolTipContent += GetFileSourceOptionsToolTip(FileSourceOption.OneDriver);
            }
            else
            {

                // The local file server is offered only when the reported OS major version is 10
                // or higher.
                if (Environment.OSVersion.Version.Major >= 10)
                {
                    comboOptions.Add(ComboOptions.InitComboOptions(FileSourceOption.LocalFileServer));
                    toolTipContent += GetFileSourceOptionsToolTip(FileSourceOption.LocalFileServer);
                }
                comboOptions.Add(ComboOptions.InitComboOptions(FileSourceOption.OneDriver));
                toolTipContent += GetFileSourceOptionsToolTip(FileSourceOption.OneDriver);
                comboOptions.Add(ComboOptions.InitComboOptions(FileSourceOption.SlefHosted));
                toolTipContent += GetFileSourceOptionsToolTip(FileSourceOption.SlefHosted);
            }
        }

        /// <summary>
        /// the link returned from OneDrive has 302 redirect, 
        /// need to extract the redirect url before sending it to device
        /// </summary>
        static public bool GetHttp301UrlFromFileUrl(string orgUrl, out string http301Url)
        {
            bool retVal = false;
            http301Url = "";

            //validate the server certificate
            ServicePointManager.ServerCertificateValidationCallback +=
            (sender, cert, chain, sslPolicyErrors) => {
                // Accepts the server certificate only when the SSL policy check reports no errors.
                return sslPolicyErrors == SslPolicyErrors.None;
            };

            // WebRequest.Create throws for a malformed or unsupported URL, and that exception is
            // not caught here.
            HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(orgUrl);
            // Redirects are followed automatically, so the final response already sits at the
            // redirected address; the timeout is 10 seconds.
            webReq.AllowAutoRedirect = true;
            webReq.Timeout = 10000;
            HttpWebResponse webResp = null;
            try
            {
                // GetResponse throws WebException for error status codes and timeouts. The catch
                // below swallows it and leaves webResp null, so the method returns false.
                webResp = (HttpWebResponse)webReq.GetResponse();
                var test_hrefStatus = webResp.StatusCode;
            }
            catch (WebException e)
            {
                if (e.Response != null)
                {
                    var webResp1 = (HttpWebResponse)e.Response;
                    var test = webResp1.StatusCode;
                }
            }

            if (webResp != null)
            {
                // ResponseUri is the address after all redirects. If there was no redirect, it is
                // the requested URL itself, and the method still returns true.
                http301Url = webResp.ResponseUri.ToString();
                retVal = true;
                // Closing the response releases the connection; the body is never read.
                webResp.Close();
            }

            //unsubscribe the certificate validation callback
            ServicePointManager.ServerCertificateValidationCallback = null;
            return retVal;

        }
        
        public static bool GetUrlFromOneDriver(string fileLocation, out string url,out string errMsg)
        {
            url = errMsg = "";
            bool retVal = false;
            string exceptString = "https://1drv.ms/u/s!";
            if (fileLocation.Contains(exceptString))
            {
                fileLocation = fileLocation.Replace(exceptString, "");
                // Drops the query string, because the share id ends where the query begins.
                int queryIndex = fileLocation.IndexOf("?");
                if (queryIndex >= 0)
                {
                    fileLocation = fileLocation.Substring(0, queryIndex);
                }
                fileLocation = "https://api.onedrive.com/v1.0/shares/s!" + fileLocation + "/root/content";
                if (GetHttp301UrlFromFileUrl(fileLocation, out url))
                {
                    retVal = true;
                }
                else
                {
                    errMsg = "The Url link is incorrect!";
                }
            }
            else
            {
                errMsg = "The Url link is incorrect and should start with " + exceptString;
            }
            return retVal;
        }
        
        public static bool CheckFileServerPortSetting(int portNumber)
        {
            bool checkResult = false;

            try
            {
                ProcessStartInfo procStartInfo = new ProcessStartInfo();
                procStartInfo.FileName = "netsh";
                procStartInfo.Arguments = "http show urlacl";
                procStartInfo.RedirectStandardOutput = true;
                procStartInfo.UseShellExecute = false;
                procStartInfo.CreateNoWindow = true;

                using (Process process = Process.Start(procStartInfo))
                {
                    string uriToCheck = $"https://*:{portNumber}/";

                    if (process != null)
                    {
                        var aclResult = process.StandardOutput.ReadToEnd();

                        var matches = Regex.Matches(aclResult, @"https://\*:\d+/", RegexOptions.IgnoreCase, TimeSpan.FromSeconds(2));
                        if (matches.Count > 0)
                        {
                            bool hasTargetMatch = false;
                            foreach (var m in matches)
                            {
                                if (((Match)m).Value == uriToCheck)
                                {
                                    hasTargetMatch = true;
                                    break;
                                }
                            }
                            if (hasTargetMatch)
                            {
                                checkResult = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return checkResult;
        }

        public static bool EnableFileServerPortSetting()
        {
            return FileServerPortSettingHelper(true);
        }

        public static bool DisableFileServerPortSetting()
        {
            return FileServerPortSettingHelper(false);
        }

        /// <summary>
        /// Runs bin\cfg1.bat to enable or bin\cfg2.bat to disable, resolved against the current
        /// working directory rather than the executable's folder. The runas verb needs
        /// UseShellExecute and makes Windows ask for elevation. If the user declines, Start throws,
        /// the exception is caught, and the result is false. Otherwise the method waits for the
        /// script to exit and returns true whatever its exit code.
        /// </summary>
        private static bool FileServerPortSettingHelper(bool isEnable)
        {
            bool retVal = false;

            ProcessStartInfo procStartInfo = new ProcessStartInfo() { Verb = "runas", UseShellExecute = true };
            Process proc = new Process() { StartInfo = procStartInfo };

            if (isEnable)
            {
                procStartInfo.FileName = Path.Combine(Directory.GetCurrentDirectory(), "bin", "cfg1.bat");
            }
            else
            {
                procStartInfo.FileName = Path.Combine(Directory.GetCurrentDirectory(), "bin", "cfg2.bat");
            }
                       
            try
            {
                proc.Start();
                proc.WaitForExit();
                retVal = true;
            }
            catch (Exception)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Timeout in milliseconds: 600000 (10 minutes) for SystemOTA, and 100000 (100 seconds) for
        /// every other type.
        /// </summary>
        public static int GetMaxTimeout(FileTransferType type)
        {
            int timeOut = 0;
            if (type == FileTransferType.SystemOTA)
            {
                timeOut = 600000;
            }
            else
            {
                timeOut = 100000;
            }
            return timeOut;
        }
    }
}

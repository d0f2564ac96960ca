using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Advantech.IOUserCtl;
using UpdateServer;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// The updater against the update server stand-in on loopback (ADAM_UPDATE_SERVER). It reads
    /// the program's version from the entry assembly, which the test host lacks, so each check
    /// runs in a domain whose entry is an executable (the stand-in's, version 0.0.0.0).
    /// </summary>
    public class UpdateCheckTests : IDisposable
    {
        // a free port, so that a run right after another is not refused by its closing connections
        private static readonly int Port = FreePort();

        /// <summary>
        /// Asks the system for a free loopback port by binding to port 0, reads the number it
        /// assigned, and releases it so the server can take it.
        /// </summary>
        private static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
        /// <summary>
        /// The process id in the folder name keeps test processes running at the same time from
        /// sharing or deleting each other's files.
        /// </summary>
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "adamUpdateServer" + System.Diagnostics.Process.GetCurrentProcess().Id);
        /// <summary>
        /// The server serves files below Root, so this is the path where the updater finds its
        /// profile.
        /// </summary>
        private static readonly string ProfileFile = Path.Combine(Root, "ProductFile", "CUtility", "AdamApaxUtilityUpdateServiceProfile.xml");
        private readonly UpdateFileServer m_server;

        public UpdateCheckTests()
        {
            // Creating the folder first lets the server start on Root and lets
            // PublishUtilityProfile write without checking that the folder exists.
            Directory.CreateDirectory(Path.GetDirectoryName(ProfileFile));
            m_server = new UpdateFileServer(Port, Root);
            Environment.SetEnvironmentVariable("ADAM_UPDATE_SERVER", "http://127.0.0.1:" + Port);
        }

        public void Dispose()
        {
            m_server.Dispose();
            Environment.SetEnvironmentVariable("ADAM_UPDATE_SERVER", null);
            // Deleting Root recursively also removes any profile a test left behind.
            Directory.Delete(Root, true);
        }

        private static void PublishUtilityProfile(int major)
        {
            File.WriteAllText(ProfileFile,
                "<UpdateInformation><AdamApaxUtilityUpdateServiceProfile>" +
                "<CRevisionInfo><sDownloadURL>http://127.0.0.1:" + Port + "/setup.exe</sDownloadURL><sFileName>setup.exe</sFileName>" +
                "<lFileSize>3</lFileSize><sRevisionInfo><ArrayOfString><string>New pages</string></ArrayOfString></sRevisionInfo></CRevisionInfo>" +
                "<iMajor>" + major + "</iMajor><iMinor>0</iMinor><iBuild>0</iBuild><iRevision>0</iRevision>" +
                "</AdamApaxUtilityUpdateServiceProfile></UpdateInformation>");
        }

        private static AppDomain RunAsProgram(CrossAppDomainDelegate check)
        {
            AppDomain domain = AppDomain.CreateDomain("program", null, AppDomain.CurrentDomain.SetupInformation);
            domain.ExecuteAssembly(typeof(UpdateFileServer).Assembly.Location);
            domain.DoCallBack(check);
            return domain;
        }

        /// <summary>
        /// Waits up to 20 seconds while the label is still empty or still shows the checking text,
        /// pumping messages so the form's check can finish and update it. It then records the
        /// label, the release box and whether the download button is visible.
        /// </summary>
        private static void HelpMenuCheck()
        {
            using (FormCheckUpToDate form = new FormCheckUpToDate())
            {
                form.Show();
                Control status = form.Controls.Find("labConnectStatus", true)[0];
                DateTime until = DateTime.Now.AddSeconds(20);
                while (DateTime.Now < until && (status.Text == string.Empty || status.Text == "Check for updates..."))
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                AppDomain.CurrentDomain.SetData("status", status.Text);
                AppDomain.CurrentDomain.SetData("release", form.Controls.Find("txtRecentReleaseNo", true)[0].Text);
                AppDomain.CurrentDomain.SetData("download", form.Controls.Find("btnUpdateApp", true)[0].Visible);
            }
        }

        [Fact]
        public void HelpMenuCheckReportsTheNewerVersionOrTheServersError()
        {
            PublishUtilityProfile(999);
            AppDomain domain = RunAsProgram(HelpMenuCheck);
            Assert.StartsWith("Updates are available", (string)domain.GetData("status"));
            Assert.Equal("999.0.0.0", domain.GetData("release"));
            Assert.True((bool)domain.GetData("download"));
            AppDomain.Unload(domain);

            File.Delete(ProfileFile);
            domain = RunAsProgram(HelpMenuCheck);
            // With the profile deleted the server answers 404, which the form reports in its
            // status instead of a release, and no download button appears.
            Assert.Contains("404", (string)domain.GetData("status"));
            Assert.False((bool)domain.GetData("download"));
            AppDomain.Unload(domain);
        }

        /// <summary>
        /// The handler records what the form hands back and releases the wait. If no answer comes
        /// within 10 seconds, the data stays unset and the test's assertions fail.
        /// </summary>
        private static void AutomaticCheck()
        {
            ManualResetEvent done = new ManualResetEvent(false);
            using (FormCheckUpToDate form = new FormCheckUpToDate())
            {
                form.ReturnRevisionInfoSafe += info =>
                {
                    AppDomain.CurrentDomain.SetData("available", info.bUpdatesAvailable);
                    AppDomain.CurrentDomain.SetData("url", info.sDownloadURL);
                    done.Set();
                };
                form.CheckForUpdate();
                done.WaitOne(10000);
            }
        }

        [Fact]
        public void AutomaticCheckAtStartHandsTheNewerVersionToTheProgram()
        {
            PublishUtilityProfile(999);
            AppDomain domain = RunAsProgram(AutomaticCheck);
            Assert.Equal(true, domain.GetData("available"));
            Assert.Equal("http://127.0.0.1:" + Port + "/setup.exe", domain.GetData("url"));
            AppDomain.Unload(domain);

            // A release equal to the program's own version counts as no update.
            PublishUtilityProfile(0);
            domain = RunAsProgram(AutomaticCheck);
            Assert.Equal(false, domain.GetData("available"));
            AppDomain.Unload(domain);
        }
    }
}

/*
 * Starts an EthernetModule of type 6050 with firmware A5.02 on a loopback address of each test's
 * own. It drives the Ethernet device forms, the password utility and the firmware download dialog
 * against that module. Device lists come from AdamTCPLocalPageTests.Search, and the status strip
 * from AdamTCPLocalPageTests.MainStatus. Modal message boxes are answered by Answer, whose
 * WinForms timer ticks inside the modal loop, closes every box it finds and records its texts.
 * Each test checks both what the form shows and what the module then holds, and stops the module
 * in finally.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AdamEthernetModule;
using Advantech.Adam;
using Advantech.AdamForm;
using Xunit;

namespace AdamNET.Tests
{
    // The Ethernet device pages the main window opens, the password check and the firmware
    // download, against the Ethernet module stand-in (each test on an address of its own).
    public class EthernetDevicePageTests
    {
        private static EthernetModule StartModule(string i_szIP)
        {
            // The firmware string given here is what the WiseUdp page later shows as "A5.02 B00".
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", i_szIP, "--type", "6050", "--firmware", "A5.02" });
            module.Start();
            return module;
        }

        private static T Find<T>(Control i_parent, string i_szName) where T : Control
        {
            // Searches nested controls and takes the first match; a missing name throws
            // IndexOutOfRangeException rather than returning null.
            return (T)i_parent.Controls.Find(i_szName, true)[0];
        }

        // Runs i_do, closing the message boxes it opens; returns their texts (captions and messages).
        private static string Answer(Action i_do)
        {
            StringBuilder shown = new StringBuilder();
            // A System.Windows.Forms.Timer ticks on the UI thread and keeps ticking inside the
            // modal loop that MessageBox.Show or ShowDialog runs. That is what lets this handler
            // close boxes while i_do is still blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // ToArray copies OpenForms first, because closing a form while iterating the live
                // collection would change it under the loop.
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (frm.GetType().Name.Contains("MessageBox"))
                    {
                        // the message is drawn by the box, held in a field of its own
                        shown.Append(frm.Text).Append(':');
                        // Every private string field of the box is appended, so the result holds
                        // the message together with any other strings the box keeps; the tests
                        // therefore check it with Contains.
                        foreach (System.Reflection.FieldInfo field in frm.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
                            if (field.FieldType == typeof(string))
                                shown.Append(field.GetValue(frm)).Append(';');
                        frm.Close();
                    }
                }
            };
            timer.Start();
            i_do();
            timer.Stop();
            timer.Dispose();
            return shown.ToString();
        }

        [Fact]
        public void OtherPageAppliesANetworkSettingTheModuleThenHolds()
        {
            EthernetModule module = StartModule("127.0.14.11");
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            TreeView tree = new TreeView();
            AdamSocket adamUDP = new AdamSocket();
            FormAdamTCPOther2 form = new FormAdamTCPOther2();
            try
            {
                ArrayList adamList = AdamTCPLocalPageTests.Search("127.0.14.11");
                byte[] byMac = null;
                // Captures the MAC the form passes with its event, which is compared with the
                // module's own below.
                form.NetworkSettingChanged += delegate (byte[] mac) { byMac = mac; };
                form.ReInitialize(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 500, 500, 500 });
                form.Show();
                // The info list must name the searched module, showing the form read the device
                // list before any setting is changed.
                Assert.Contains(Find<ListView>(form, "listViewInfo").Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == "ADAM6050");
                Assert.Equal("127.0.14.11", Find<TextBox>(form, "txtIPAddress").Text);

                Find<TextBox>(form, "txtIPAddress").Text = "192.168.14.11";
                Find<TextBox>(form, "txtSubnetAddress").Text = "255.255.255.0";
                Find<TextBox>(form, "txtDefaultGateway").Text = "192.168.14.254";
                // PerformClick runs the apply handler synchronously inside Answer, so the success
                // box is closed and its text returned before the module's addresses are checked.
                Assert.Contains("Change network done!", Answer(Find<Button>(form, "btnApplyNetwork").PerformClick));
                Assert.Equal(new byte[] { 192, 168, 14, 11 }, module.NetworkIP);
                Assert.Equal(new byte[] { 255, 255, 255, 0 }, module.SubnetMask);
                Assert.Equal(new byte[] { 192, 168, 14, 254 }, module.Gateway);
                Assert.Equal(module.Mac, byMac);
                // Besides changing the module, the form rewrites the IP in the list entry it was
                // given by reference.
                Assert.Equal(new byte[] { 192, 168, 14, 11 }, ((AdamInformation)adamList[0]).IP);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                form.Dispose();
                module.Stop();
            }
        }

        [Fact]
        public void WiseUdpPageShowsTheSearchInformationAndKeepsItWhenTheModuleDoesNotAnswer()
        {
            EthernetModule module = StartModule("127.0.14.12");
            StatusStrip status = new StatusStrip();
            TreeView tree = new TreeView();
            FormWiseUDPOther form = null;
            try
            {
                ArrayList adamList = AdamTCPLocalPageTests.Search("127.0.14.12");
                // The module is stopped after the search but before the form is built, so
                // everything the form shows must come from adamList. Setting module to null keeps
                // finally from stopping it a second time.
                module.Stop();
                module = null;
                form = new FormWiseUDPOther(ref status, ref tree, 0, ref adamList, new int[] { 500, 500, 500 });
                form.Show();
                ListViewItem[] items = Find<ListView>(form, "listViewInfo").Items.Cast<ListViewItem>().ToArray();
                // The firmware given as A5.02 at start is listed with its build suffix.
                Assert.Contains(items, item => item.Text == "Firmware Version" && item.SubItems[1].Text == "A5.02 B00");
                Assert.Contains(items, item => item.Text == "IP Address" && item.SubItems[1].Text == "127.0.14.12");

                // the module is gone: the setting is refused and the list keeps the old one
                Find<TextBox>(form, "txtIPAddress").Text = "192.168.14.12";
                Find<TextBox>(form, "txtSubnetAddress").Text = "255.255.255.0";
                Find<TextBox>(form, "txtDefaultGateway").Text = "192.168.14.254";
                Assert.Contains("Change network failed!", Answer(Find<Button>(form, "btnApplyNetwork").PerformClick));
                Assert.Equal(new byte[] { 127, 0, 14, 12 }, ((AdamInformation)adamList[0]).IP);
                // and a value that is no address is not sent
                Find<TextBox>(form, "txtIPAddress").Text = "192.168.14";
                // The address check happens in the form, so the message differs from the failed
                // send above.
                Assert.Contains("The IP address is invalid!", Answer(Find<Button>(form, "btnApplyNetwork").PerformClick));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                if (form != null)
                    form.Dispose();
                if (module != null)
                    module.Stop();
            }
        }

        [Fact]
        public void PasswordIsCheckedByTheModule()
        {
            EthernetModule module = StartModule("127.0.14.13");
            // Set before any check; the utility is given a maximum length of 8 in each call below.
            module.Password = "adv1234";
            try
            {
                string szPassword = "guess";
                Assert.False(UtPasswordUtility.Tool_VerifyPassword(AdamType.Adam6000, "127.0.14.13", ref szPassword, 8, false));
                Assert.Equal("Invalid password!", UtPasswordUtility.GetLastErrorMessage());
                szPassword = "adv1234";
                Assert.True(UtPasswordUtility.Tool_VerifyPassword(AdamType.Adam6000, "127.0.14.13", ref szPassword, 8, false));
                // a password longer than the module takes is not sent
                szPassword = "adv1234567";
                // Ten characters against the limit of 8: the failure reads the same as a wrong
                // password.
                Assert.False(UtPasswordUtility.Tool_VerifyPassword(AdamType.Adam6000, "127.0.14.13", ref szPassword, 8, false));
                Assert.Equal("Invalid password!", UtPasswordUtility.GetLastErrorMessage());
            }
            finally
            {
                module.Stop();
            }
            // nothing answers there now
            string szAgain = "adv1234";
            // After Stop the address has no listener, so the failure is a communication error
            // rather than a password error; GetLastErrorMessage tells the two apart.
            Assert.False(UtPasswordUtility.Tool_VerifyPassword(AdamType.Adam6000, "127.0.14.13", ref szAgain, 8, false));
            Assert.Equal("Communication failed!", UtPasswordUtility.GetLastErrorMessage());
        }

        [Fact]
        public void SecureModePasswordIsCheckedOnlyWhileTheUtilitysTlsServerRuns()
        {
            EthernetModule module = StartModule("127.0.14.16");
            module.Password = "adv1234";
            // SecurityMode 1 is what GetTlsSecurityModeEnable reports as TlsSecurityMode.Enable
            // below.
            module.SecurityMode = 1;
            TlsServer tlsServer = new TlsServer();
            AdamSocket adamUDP = new AdamSocket();
            // The TLS port is taken from this variable; it is cleared in finally so that later
            // tests do not inherit it.
            Environment.SetEnvironmentVariable("ADAM_TLS_PORT", "21416");
            try
            {
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.14.16", System.Net.Sockets.ProtocolType.Udp));
                TlsSecurityMode mode;
                Assert.True(UtPasswordUtility.GetTlsSecurityModeEnable(ref adamUDP, out mode));
                Assert.Equal(TlsSecurityMode.Enable, mode);
                string szPassword = "adv1234";
                // In Enable mode, validation needs the utility's TLS server; before ServiceThread
                // runs, the call is refused with a security message even though the password is
                // right.
                Assert.False(UtPasswordUtility.ValidatePassword(ref tlsServer, "127.0.14.16", AdamType.Adam6000, mode, ref szPassword, 8, false));
                Assert.StartsWith("Because of security issues", UtPasswordUtility.GetLastErrorMessage());

                // ServiceThread blocks, so it runs on a background thread that cannot keep the
                // test process alive.
                System.Threading.Thread thread = new System.Threading.Thread(tlsServer.ServiceThread) { IsBackground = true };
                thread.Start();
                // Waits up to 50 × 20 ms = 1 s for IsStarted, since the validation below fails if
                // the server is not yet listening.
                for (int i = 0; i < 50 && !tlsServer.IsStarted; i++)
                    System.Threading.Thread.Sleep(20);
                Assert.True(UtPasswordUtility.ValidatePassword(ref tlsServer, "127.0.14.16", AdamType.Adam6000, mode, ref szPassword, 8, false));
                szPassword = "guess";
                Assert.False(UtPasswordUtility.ValidatePassword(ref tlsServer, "127.0.14.16", AdamType.Adam6000, mode, ref szPassword, 8, false));
                Assert.Equal("Invalid password!", UtPasswordUtility.GetLastErrorMessage());
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_TLS_PORT", null);
                // The server is stopped before the socket and the module, ending its service loop
                // first.
                tlsServer.Stop();
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        [Fact]
        public void FirmwareDownloadSendsTheFileTheModuleReceivesWhole()
        {
            EthernetModule module = StartModule("127.0.14.14");
            // A GUID in the name keeps repeated or parallel runs from sharing one file.
            string szFile = Path.Combine(Path.GetTempPath(), "adam-fw-" + Guid.NewGuid().ToString("N") + ".bin");
            byte[] byFirmware = new byte[5000];
            // Seed 14 makes the 5000 bytes the same on every run, so a mismatch can be reproduced.
            new Random(14).NextBytes(byFirmware);
            File.WriteAllBytes(szFile, byFirmware);
            try
            {
                // as the ADAM-6000 page's remote upgrade opens it
                using (FormDownload2 dlg = new FormDownload2(szFile, "127.0.14.14", true, 0))
                {
                    // ShowDialog runs the download inside its modal loop; Answer closes the
                    // completion box, after which Succeed tells whether the download worked.
                    Assert.Contains("Download file done!", Answer(() => dlg.ShowDialog()));
                    Assert.True(dlg.Succeed);
                }
                // Compared byte for byte, so a lost, repeated or reordered chunk fails here.
                Assert.Equal(byFirmware, module.ReceivedFile);

                // the main window's read of the module's Modbus address table
                module.FileToSend = Encoding.ASCII.GetBytes("<ModbusAddress><DI Start=\"1\" /></ModbusAddress>");
                FormDownload2 reader = new FormDownload2("127.0.14.14", false);
                Assert.Equal("<ModbusAddress><DI Start=\"1\" /></ModbusAddress>", reader.GetXmlModbusAddrTable());
                // Clear and Dispose release the reader, which was never shown.
                reader.Clear();
                reader.Dispose();
            }
            finally
            {
                module.Stop();
            }
            // no module: the download says so and does not succeed
            using (FormDownload2 dlg = new FormDownload2(szFile, "127.0.14.14", true, 0))
            {
                // With the module stopped, the dialog reports the connection failure in a box that
                // names the address.
                Assert.Contains("Failed to connect module at 127.0.14.14", Answer(() => dlg.ShowDialog()));
                Assert.False(dlg.Succeed);
            }
            File.Delete(szFile);
        }
        [Fact]
        public void WebPageTakesTheSettingsItsModulesPageReports()
        {
            EthernetModule module = StartModule("127.0.14.15");
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            TreeView tree = new TreeView();
            FormAdamRESTfulEmbedHtml form = null;
            try
            {
                ArrayList adamList = AdamTCPLocalPageTests.Search("127.0.14.15");
                ArrayList adamNetList = new ArrayList { new AdamNetInfo() };
                // The page takes the device list and a one-entry AdamNetInfo list; index 0 picks
                // the first device.
                form = new FormAdamRESTfulEmbedHtml(ref status, ref tree, ref adamList, ref adamNetList, 0, false);
                form.Show();
                // what the module's web page reports through the page's script object
                string szMac = BitConverter.ToString(module.Mac);
                // Calls the callback the page's script object would call, with the /net_config/
                // path and an XML fragment. Idl goes to HostIdleTime and PWeb to PortNumber of the
                // device whose MAC matches.
                form.UtSyncCallBackFun("/net_config/", "<MAC>" + szMac + "</MAC><Idl>30</Idl><PWeb>8080</PWeb><EnSNTP>0</EnSNTP>");
                Assert.Equal(30, ((AdamInformation)adamList[0]).HostIdleTime);
                Assert.Equal(8080, ((AdamInformation)adamList[0]).PortNumber);
                // another module's report is not taken
                form.UtSyncCallBackFun("/net_config/", "<MAC>00-11-22-33-44-55</MAC><Idl>60</Idl><PWeb>80</PWeb><EnSNTP>0</EnSNTP>");
                // The entry keeps 30 because the MAC in that report matches no device in the list.
                Assert.Equal(30, ((AdamInformation)adamList[0]).HostIdleTime);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                if (form != null)
                    form.Close();   // as the main window closes its page: the page's loading stops
                module.Stop();
            }
        }
    }
}

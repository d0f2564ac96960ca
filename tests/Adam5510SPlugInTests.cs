/*
 * Runs the ADAM-5510 plug-in page and its TCP configuration dialog, both loaded by reflection from
 * Plug\Adam5510S.dll, against a SerialModule that answers as an ADAM-5510 on a PtyPair's device.
 * xUnit builds a new instance for each test, so every test gets its own pair, controller and
 * message-box timer from the constructor, and Dispose tears them down again. OpenPage shows the
 * page and pumps the message loop until the page has listed the controller's root, so every page
 * test starts after that first exchange. Assertions then read the controller's Files map and the
 * caption the timer recorded.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// The ADAM-4500/5510 plug-in page (Adam5510S), loaded from Plug\Adam5510S.dll as FormMain loads it,
    /// against the serial stand-in answering as an ADAM-5510 controller on a pseudo-terminal.
    /// </summary>
    public class Adam5510SPlugInTests : IDisposable
    {
        /// <summary>
        /// The pseudo-terminal pair the controller answers on; its Dir also holds the local files
        /// that the tests copy to the controller.
        /// </summary>
        private readonly PtyPair m_pty;
        private readonly SerialModule m_controller;
        // closes a message box the page opens (so that a failing step fails the test, not hangs it)
        // and keeps its caption
        private readonly System.Windows.Forms.Timer m_guard = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Null until the guard closes a box, so a test that ends with Assert.Null has seen no
        /// message box at all.
        /// </summary>
        private string m_szMessageBox;

        /// <summary>
        /// Builds the controller, starts it, then starts the guard, so any box the page opens later
        /// is met by a running timer.
        /// </summary>
        public Adam5510SPlugInTests()
        {
            // The same 190 is later set as the page's PORT and passed to the TCP dialog.
            m_pty = new PtyPair(190);
            m_controller = SerialModule.FromArgs(new[] { "--device", m_pty.Device, "--name", "5510", "--firmware", "A2.10" });
            // One 300-byte file in the root gives the page's first listing a row, which is what
            // ends OpenPage's wait loop.
            m_controller.Files["\\AUTOEXEC.BAT"] = new byte[300];
            m_controller.Start();
            // A WinForms timer ticks on the UI thread, and a modal box runs its own message loop
            // on that thread, so this handler can fire while a test is blocked inside the page's
            // call to show the box. It closes at most one matching form per tick and keeps the
            // caption of the last one closed.
            m_guard.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                    if (frm.GetType().Name.Contains("MessageBox"))
                    {
                        m_szMessageBox = frm.Text;
                        frm.Close();
                        return;
                    }
            };
            m_guard.Start();
        }

        /// <summary>
        /// Stops the guard first so it cannot tick during teardown, then stops the controller
        /// before its pseudo-terminal is disposed.
        /// </summary>
        public void Dispose()
        {
            m_guard.Dispose();
            m_controller.Stop();
            m_pty.Dispose();
        }

        // As FormMain's AfterSelect_ADAM5510Series: the page from Plug\Adam5510S.dll beside the
        // program, its PORT set, shown; its timer then lists the controller's root.
        private Form OpenPage(int i_iPort)
        {
            // the tests' folder stands for the program's (Application.StartupPath is the test host's)
            string szStartupPath = Path.GetDirectoryName(typeof(Adam5510SPlugInTests).Assembly.Location);
            // Assembly.LoadFrom finds an assembly already loaded from the same path, so each
            // test's call reuses it rather than loading the file again.
            Assembly plugin = Assembly.LoadFrom(szStartupPath + "\\Plug\\Adam5510S.dll");
            Type pageType = plugin.GetType("Adam5510S.FormAdam5510S");
            Form page = (Form)Activator.CreateInstance(pageType);
            // PORT is set after construction and before Show, so whatever the page does when it is
            // shown already uses this port.
            pageType.GetProperty("PORT").SetValue(page, i_iPort, null);
            page.Show();
            ListView listAdam = (ListView)page.Controls.Find("listViewAdam", true)[0];
            // Waits up to 100 rounds of 50 ms, about five seconds, pumping messages so the page's
            // timer can run and fill the list. If the listing never arrives the loop simply ends,
            // the page is returned anyway, and the caller's asserts fail instead of hanging.
            for (int i = 0; i < 100 && listAdam.Items.Count == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return page;
        }

        /// <summary>
        /// Calls the page's non-public TransferFile on drive D: with a local folder and file name
        /// and returns its bool result. An exception thrown inside it reaches the test wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static bool TransferFile(Form i_page, string i_szLocalDir, string i_szName)
        {
            return (bool)i_page.GetType().GetMethod("TransferFile", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(i_page, new object[] { "D:", i_szLocalDir, i_szName });
        }

        [Fact]
        public void PageOpensOnTheControllersPortAndShowsItsNameAndFiles()
        {
            using (Form page = OpenPage(190))
            {
                // The controller was named "5510", and the page's command box shows it as
                // "ADAM-5510", so the name reached the page through the serial exchange.
                Assert.Contains("ADAM-5510", page.Controls.Find("rtbCmd", true)[0].Text);
                ListView listAdam = (ListView)page.Controls.Find("listViewAdam", true)[0];
                // The key "\\AUTOEXEC.BAT" is listed without its leading backslash.
                Assert.Equal("AUTOEXEC.BAT", listAdam.Items[0].Text);
            }
            Assert.Null(m_szMessageBox);
        }

        [Fact]
        public void FileCopiedToTheControllerArrivesWhole()
        {
            // 1000 bytes: fifteen whole packets and a padded last one
            byte[] byData = new byte[1000];
            // A fixed seed gives the same bytes in every run, so a mismatch in the copied file can
            // be reproduced.
            new Random(5510).NextBytes(byData);
            File.WriteAllBytes(Path.Combine(m_pty.Dir, "DATA.BIN"), byData);
            using (Form page = OpenPage(190))
            {
                // The copy runs while the page is open, through the same port its listing used.
                Assert.True(TransferFile(page, m_pty.Dir, "DATA.BIN"));
            }
            // Compares the whole array, so any lost, reordered or extra byte in the copy fails the
            // test, including padding kept from the last packet.
            Assert.Equal(byData, m_controller.Files["\\DATA.BIN"]);
            Assert.Null(m_szMessageBox);
        }

        // The page's TCP configuration dialog (toolbar button 4, given the free size the listing
        // read and the port) writes SOCKET.CFG and copies it to the controller's D:\CONF.
        [Fact]
        public void TcpConfigurationDialogSendsTheControllerItsAddress()
        {
            // The dialog copies into D:\CONF, so that folder must exist on the controller before
            // Update is clicked.
            m_controller.Folders.Add("\\CONF");
            Assembly plugin = Assembly.LoadFrom(Path.GetDirectoryName(typeof(Adam5510SPlugInTests).Assembly.Location) + "\\Plug\\Adam5510S.dll");
            Type dialogType = plugin.GetType("Adam5510S.FormAdamTCPConf");
            // Activator picks the dialog's four-parameter constructor from these values: no owner
            // object, a rich text box for its output, the free size and the port.
            object[] args = { null, new RichTextBox(), 1474260, 190 };
            using (Form dialog = (Form)Activator.CreateInstance(dialogType, args))
            {
                dialog.Show();
                // the tests' folder stands for the program's, where the file is written first
                dialogType.GetField("m_AppPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, m_pty.Dir + "/");
                ((RadioButton)dialog.Controls.Find("RBt_IP", true)[0]).Checked = true;
                ((CheckBox)dialog.Controls.Find("chk_DNS", true)[0]).Checked = true;
                string[] szIP = { "10", "0", "0", "5" }, szMask = { "255", "255", "255", "0" };
                for (int i = 0; i < 4; i++)
                {
                    dialog.Controls.Find("Edt_IP" + i, true)[0].Text = szIP[i];
                    dialog.Controls.Find("Edt_SN" + i, true)[0].Text = szMask[i];
                }
                ((Button)dialog.Controls.Find("Bt_IPUpdate", true)[0]).PerformClick();
            }
            Assert.Contains("ip address 10.0.0.5/24\n", System.Text.Encoding.ASCII.GetString(m_controller.Files["\\CONF\\SOCKET.CFG"]));
        }

        // DHCP chosen, with no static update before it: Update sends the DHCP address line.
        [Fact]
        public void TcpConfigurationDialogSendsTheControllerDhcp()
        {
            // The copy target D:\CONF must exist here as well.
            m_controller.Folders.Add("\\CONF");
            Assembly plugin = Assembly.LoadFrom(Path.GetDirectoryName(typeof(Adam5510SPlugInTests).Assembly.Location) + "\\Plug\\Adam5510S.dll");
            Type dialogType = plugin.GetType("Adam5510S.FormAdamTCPConf");
            object[] args = { null, new RichTextBox(), 1474260, 190 };
            using (Form dialog = (Form)Activator.CreateInstance(dialogType, args))
            {
                dialog.Show();
                dialogType.GetField("m_AppPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, m_pty.Dir + "/");
                ((RadioButton)dialog.Controls.Find("RBt_DHCP", true)[0]).Checked = true;
                ((Button)dialog.Controls.Find("Bt_IPUpdate", true)[0]).PerformClick();
            }
            Assert.Contains("ip address 0.0.0.1/0\n", System.Text.Encoding.ASCII.GetString(m_controller.Files["\\CONF\\SOCKET.CFG"]));
        }

        // A letter typed in a subnet box (those boxes take any key): Update says the subnet is
        // illegal and sends nothing.
        [Fact]
        public void TcpConfigurationDialogRefusesALetterInTheSubnet()
        {
            m_controller.Folders.Add("\\CONF");
            Assembly plugin = Assembly.LoadFrom(Path.GetDirectoryName(typeof(Adam5510SPlugInTests).Assembly.Location) + "\\Plug\\Adam5510S.dll");
            Type dialogType = plugin.GetType("Adam5510S.FormAdamTCPConf");
            object[] args = { null, new RichTextBox(), 1474260, 190 };
            using (Form dialog = (Form)Activator.CreateInstance(dialogType, args))
            {
                dialog.Show();
                dialogType.GetField("m_AppPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, m_pty.Dir + "/");
                ((RadioButton)dialog.Controls.Find("RBt_IP", true)[0]).Checked = true;
                // Only the third subnet box is wrong ("25a"); the address boxes hold the same
                // valid values as in the static-address test.
                string[] szIP = { "10", "0", "0", "5" }, szMask = { "255", "255", "25a", "0" };
                for (int i = 0; i < 4; i++)
                {
                    dialog.Controls.Find("Edt_IP" + i, true)[0].Text = szIP[i];
                    dialog.Controls.Find("Edt_SN" + i, true)[0].Text = szMask[i];
                }
                ((Button)dialog.Controls.Find("Bt_IPUpdate", true)[0]).PerformClick();
            }
            // The refusal is shown in a box captioned "Information", and since nothing is sent,
            // SOCKET.CFG never appears in the controller's files.
            Assert.Equal("Information", m_szMessageBox);
            Assert.False(m_controller.Files.ContainsKey("\\CONF\\SOCKET.CFG"));
        }

        [Fact]
        public void TransferFailsWithinTheTimeoutWhenTheControllerDoesNotAnswer()
        {
            // One hundred zero bytes are enough here, because only the failing path is timed.
            File.WriteAllBytes(Path.Combine(m_pty.Dir, "DATA.BIN"), new byte[100]);
            using (Form page = OpenPage(190))
            {
                // The controller stops only after OpenPage has returned, so the page is open and
                // has listed the root before its serial partner goes silent.
                m_controller.Stop();
                Stopwatch watch = Stopwatch.StartNew();
                // The transfer must report failure through its return value, not through an
                // exception or a message box.
                Assert.False(TransferFile(page, m_pty.Dir, "DATA.BIN"));
                // Five seconds is the bound on the failing transfer; the elapsed time is put in
                // the message so a slow failure shows how long it took.
                Assert.True(watch.ElapsedMilliseconds < 5000, watch.ElapsedMilliseconds + " ms");
            }
            Assert.Null(m_szMessageBox);
        }
    }
}

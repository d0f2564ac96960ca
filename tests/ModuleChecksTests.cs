using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.AdamForm.AdamRestfulLib;
using Advantech.WsnForm;
using AdamEthernetModule;
using AdamRestModule;
using AdamSerialModule;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// What a module checks and keeps, as the pages meet it: its web interface's account, its
    /// password, the network settings its setup commands set, a wireless node's settings mode.
    /// </summary>
    public class ModuleChecksTests
    {
        private static T Find<T>(Control i_parent, string i_szName) where T : Control
        {
            return (T)i_parent.Controls.Find(i_szName, true).Single();
        }

        // Secure-mode module page signed in with a password the module does not hold: the module
        // refuses it and the page says so as the module's status tells it; the information tab
        // then gets the module's refusal (401) and shows the firmware as unknown.
        [Fact]
        public void SecurePageWithAWrongAccountGetsTheModulesRefusal()
        {
            RestModule module = new RestModule { Prefix = "http://127.0.21.1:22001/" };
            module.Configs["sensor/profile"] = new JObject { ["FwVer"] = "B1.05" };
            module.Accounts["admin"] = "adv1234";
            module.Start();
            try
            {
                AdamRestfulClient client = new AdamRestfulClient("127.0.21.1:22001", "00D0C9000001", new AdvHttpClient(), false);
                StatusStrip status = AdamTCPLocalPageTests.MainStatus();
                TreeView tree = new TreeView();
                ArrayList adamList = new ArrayList { new AdamInformation { DeviceID = new byte[] { 0x60, 0x50 }, IP = new byte[] { 127, 0, 21, 1 } } };
                using (FormAdamTCPLocalSecure form = new FormAdamTCPLocalSecure(ref status, ref tree, 0, ref adamList, ref client, new[] { 1000, 1000, 1000 }))
                {
                    form.Show();
                    Find<TextBox>(form, "txtUserName").Text = "admin";
                    Find<TextBox>(form, "txtPassword").Text = "guess";
                    Assert.Equal("Password incorrect", BrilatiaMappingPageTests.CloseMessageBox(Find<Button>(form, "btnLogin").PerformClick));
                    Find<TabControl>(form, "tabControl1").SelectedIndex = 0;   // Information
                    Assert.Equal("Unknown", Find<TextBox>(form, "txtFwVer").Text);
                    Assert.Equal("GetFirmwareVer() failed;", status.Items[2].Text);
                    Assert.Equal(HttpStatusCode.Unauthorized, client.LastHttpStatusCode);
                }
            }
            finally
            {
                module.Stop();
            }
        }

        // Access control tab, one row applied (as its button sends it): the module takes it, and
        // the tab opened again shows the row as the module now holds it.
        [Fact]
        public void AccessControlRowAppliedIsWhatTheTabReadsBack()
        {
            RestModule module = new RestModule { Prefix = "http://127.0.21.2:22002/" };
            JObject cfg = new JObject { ["CtlMd"] = 0 };
            for (int i = 0; i < 8; i++)
            {
                cfg["EN" + i] = 0;
                cfg["IP" + i] = "0.0.0.0";
                cfg["MAC" + i] = "00-00-00-00-00-00";
            }
            module.Configs["AccessControl"] = cfg;
            module.Accounts["admin"] = "adv1234";
            module.Start();
            try
            {
                AdamRestfulClient client = new AdamRestfulClient("127.0.21.2:22002", "00D0C9000001", new AdvHttpClient(), false);
                client.UserAccount.SetHttpAuthorization("admin", "adv1234");
                using (Form host = new Form())
                {
                    TabAccessCtrlView view = new TabAccessCtrlView();
                    host.Controls.Add(view);
                    host.Show();
                    new TabAccessCtrlPres(view, ref client, 0, null).RefreshPage();
                    Find<CheckBox>(view, "chbxSec2").Checked = true;
                    string[] szIP = { "10", "0", "0", "8" };
                    for (int i = 0; i < 4; i++)
                        Find<TextBox>(view, "txtSec2" + i).Text = szIP[i];
                    Assert.Equal("Information", Adam5550Tests.ClickAndAnswer(Find<Button>(view, "btnSec2")));
                }
                using (TabAccessCtrlView view = new TabAccessCtrlView())
                {
                    new TabAccessCtrlPres(view, ref client, 0, null).RefreshPage();
                    Assert.True(view.GetSecrityEnableState(2));
                    Assert.Equal(new[] { "10", "0", "0", "8" }, Enumerable.Range(0, 4).Select(i => view.GetSecrityColumnValue(2, i)));
                }
            }
            finally
            {
                module.Stop();
            }
        }

        // A password change as the module page makes it (over its own TCP connection): refused
        // with a wrong old password; with the right one, the security page's password dialog
        // takes the new password and no longer the old one.
        [Fact]
        public void PasswordChangeNeedsTheOldPasswordAndTheNewOneOpensTheSecurityPage()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.21.3", "--type", "6050" });
            module.Password = "adv1234";
            module.Start();
            AdamSocket adamUDP = new AdamSocket();
            AdamSocket uc = new AdamSocket();
            StatusBar status = new StatusBar();
            TreeView tree = new TreeView();
            ArrayList adamList = new ArrayList { new AdamInformation { DeviceID = new byte[] { 0x60, 0x50 } } };
            FormAdamTCPLocal_Security form = new FormAdamTCPLocal_Security();
            try
            {
                int iMaxLength = ((AdamInformation)adamList[0]).PasswordMaxLength;
                uc.SetTimeout(1000, 1000, 1000);
                Assert.True(uc.Connect(AdamType.Adam6000, "127.0.21.3", ProtocolType.Tcp));
                Assert.False(uc.Configuration().ChangePasswordEx("guess", "new5678", iMaxLength));
                Assert.True(uc.Configuration().ChangePasswordEx("adv1234", "new5678", iMaxLength));
                uc.Disconnect();

                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.21.3", ProtocolType.Udp));
                form.SetReference(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 1000, 1000, 1000 }, 800, 600);
                form.Show();
                using (FormPassword passwordPanel = new FormPassword(ref adamUDP, null, 800, 600))
                {
                    passwordPanel.Show();
                    Find<TextBox>(passwordPanel, "txtPassword").Text = "adv1234";
                    Find<Button>(passwordPanel, "btnOK").PerformClick();
                    Assert.False(passwordPanel.IsCorrectPassword());
                    Find<TextBox>(passwordPanel, "txtPassword").Text = "new5678";
                    Find<Button>(passwordPanel, "btnOK").PerformClick();
                    Assert.True(passwordPanel.IsCorrectPassword());
                }
            }
            finally
            {
                form.Dispose();
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        // The network setup (Set: mode, address, mask, gateway) sent to the module found by the
        // search shows in the next search; one sent for another module's MAC is not taken.
        [Fact]
        public void NetworkSetupShowsInTheNextSearchAndOnlyForTheModulesMac()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.21.4", "--type", "6050", "--mac", "00:D0:C9:00:21:04" });
            module.Start();
            Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", "127.0.21.4");
            try
            {
                ArrayList adamList;
                Assert.True(AdamSocket.GetAdamDeviceList("255.255.255.255", 1500, out adamList));
                AdamInformation adamInfo = (AdamInformation)Assert.Single(adamList.ToArray());
                Assert.Equal(new byte[] { 255, 0, 0, 0 }, adamInfo.Subnet);
                adamInfo.IP = new byte[] { 10, 0, 0, 9 };
                adamInfo.Subnet = new byte[] { 255, 255, 255, 0 };
                adamInfo.Gateway = new byte[] { 10, 0, 0, 1 };
                Assert.True(AdamSocket.SetAdamInformation(AdamInfoType.Set, 500, adamInfo));

                AdamInformation other = new AdamInformation { Mac = new byte[] { 0x00, 0xD0, 0xC9, 0x00, 0x21, 0x05 },
                    IP = new byte[] { 10, 0, 0, 50 }, Subnet = new byte[] { 255, 255, 0, 0 }, Gateway = new byte[] { 10, 0, 0, 2 } };
                Assert.False(AdamSocket.SetAdamInformation(AdamInfoType.Set, 500, other));

                Assert.True(AdamSocket.GetAdamDeviceList("255.255.255.255", 1500, out adamList));
                AdamInformation found = (AdamInformation)Assert.Single(adamList.ToArray());
                Assert.Equal(new[] { new byte[] { 10, 0, 0, 9 }, new byte[] { 255, 255, 255, 0 }, new byte[] { 10, 0, 0, 1 } },
                    new[] { found.IP, found.Subnet, found.Gateway });
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                module.Stop();
            }
        }

        // Wireless settings of a battery-powered node (not in initial mode): Apply asks the node
        // into settings mode and writes once the node reports it ready; the node takes the new
        // data cycle.
        [Fact]
        public void WsnApplyWritesABatteryNodeOnceItIsInSettingsMode()
        {
            PtyPair pty = new PtyPair(200);
            // Node 1234h: ADAM-2017PZ end device, PAN ID 5, channel 11, slave 2, cycle 60 s; initialised, on battery, normal mode.
            WsnCoordinator coordinator = new WsnCoordinator { Device = pty.Device, Id = 1 };
            coordinator.SetWords(0x1234, 2, 0, 12017, 1, 0x1234, 5, 11, 2, 60, 0, 0x0123, 5);
            coordinator.SetWords(0x1234, 3, 0, 0x0001, 0);
            coordinator.Start();
            AdamCom adamCom = new AdamCom(200);
            try
            {
                adamCom.SetComPortTimeout(50, 300, 0, 300, 0);
                Assert.True(adamCom.OpenComPort());
                TreeView tree = new TreeView();
                TreeNode node = new TreeNode("ADAM-2017PZ(02h)") { Tag = "4660" };
                tree.Nodes.Add(new TreeNode("COM200", new[] { new TreeNode("End Devices", new[] { node }) }));
                tree.SelectedNode = tree.Nodes[0];
                ArrayList devices = new ArrayList { new Adam2000Config { wShortAddr = 0x1234 } };
                using (FormWsnGroupConfig form = new FormWsnGroupConfig(ref adamCom, ref tree, ref devices, 1, false))
                {
                    form.Show();
                    ((RadioButton)form.Controls.Find("rdoBtnWirelessSetting", true)[0]).Checked = true;
                    DataGridView grid = (DataGridView)form.Controls.Find("dgViewModuleList", true)[0];
                    Button apply = (Button)form.Controls.Find("btnApply", true)[0];
                    grid.CurrentCell = grid[8, 0];
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = "120";
                    grid.EndEdit();
                    grid[0, 0].Value = true;
                    apply.PerformClick();
                    // the node reports ready after the page's 5 s wait
                    for (DateTime dtEnd = DateTime.Now.AddSeconds(30); DateTime.Now < dtEnd && apply.Text != "Apply"; )
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    Assert.Equal("Setting Finish", grid[1, 0].Value);
                    Assert.Equal(120u, BitConverter.ToUInt32(coordinator.Block(0x1234, 2), 12));
                }
            }
            finally
            {
                adamCom.CloseComPort();
                coordinator.Stop();
                pty.Dispose();
            }
        }
    }
}

/*
 * Drives the hub pages of the main window and the hub library against a local EdgeHubService that
 * serves one account, its tenant and organization, and some device records. StartService points
 * the library's station list at that service through a process-wide environment variable, so every
 * test clears the variable in finally, and each test uses its own port. SignIn selects the tree's
 * root node to open the login page, fills in the credentials and clicks Login, answering the
 * tenant dialog with OK. The tree under the root then mirrors the organization and its devices
 * until logout. Other tests call the library or the create-device form directly and check the
 * service's records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.EdgeHub;
using Advantech.EdgeHub.Library;
using AdamEthernetModule;
using EdgeHubServer;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// The EdgeHub pages as FormMain opens them, against the EdgeHub stand-in on loopback
    /// (ADAM_EDGEHUB_STATIONS points EdgeHubLib's station list at it): account ann@example.com,
    /// tenant Plant with organization Line A.
    /// </summary>
    public class EdgeHubPageTests
    {
        private static EdgeHubService StartService(int i_iPort)
        {
            // The service listens on the given port. Its prefix is reused below to build the
            // station-list location.
            EdgeHubService service = new EdgeHubService { Prefix = "http://127.0.18.20:" + i_iPort + "/" };
            // A single account with its password. The wrong-password test signs in to this account
            // with a different password.
            service.Accounts["ann@example.com"] = new EdgeHubService.Account { Password = "s3cret" };
            // The devices carry OrgId 7, and the tests expect them to appear under the
            // organization node after sign-in.
            service.Devices.Add(new EdgeHubService.Device { OrgId = 7, Devid = 1, Name = "Boiler", Type = "ADAM-6050", Mac = "00D0C9000010" });
            service.Start();
            // The library reads this variable to find its station list. The variable is
            // process-wide, so each test resets it afterwards.
            Environment.SetEnvironmentVariable("ADAM_EDGEHUB_STATIONS", service.Prefix + "stationList");
            return service;
        }

        private static string[] DeviceNames(EdgeHubLib i_lib)
        {
            List<AdvDevice> devices;
            // HttpGetDeviceList fetches the list from the service, and GetDeviceList then returns
            // what that fetch stored, so the two calls must run in this order.
            Assert.True(i_lib.HttpGetDeviceList(0));
            i_lib.GetDeviceList(out devices);
            return devices.Select(d => d.Name).ToArray();
        }

        // Signs in on the EdgeHub root's page in the main window as a user does (the tenant dialog
        // takes its first tenant); the EdgeHub root, and the page's Login/Logout button.
        private static TreeNode SignIn(FormMain i_main, out Button o_login)
        {
            // The window is shown so that its controls exist and selecting a tree node opens
            // pages.
            i_main.Show();
            TreeView tree = FormMainTests.Field<TreeView>(i_main, "treeView1");
            TreeNode root = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "EdgeHub");
            // Selecting the root makes the login page the active form held in m_frmActive.
            tree.SelectedNode = root;
            Form page = FormMainTests.Field<Form>(i_main, "m_frmActive");
            // The station combo starts on its first entry, which comes from the list served by the
            // service.
            Assert.Equal(0, ((ComboBox)page.Controls.Find("cbxStation", true)[0]).SelectedIndex);
            page.Controls.Find("txtUserName", true)[0].Text = "ann@example.com";
            page.Controls.Find("txtPassword", true)[0].Text = "s3cret";
            o_login = (Button)page.Controls.Find("btnLogin", true)[0];
            // The click runs inside OnDialog, which closes the tenant dialog with OK so that the
            // first tenant is used.
            Assert.Null(GclPageTests.OnDialog<FormSelectTenant>(o_login.PerformClick, d => d.DialogResult = DialogResult.OK));
            return root;
        }

        [Fact]
        public void SignInOnTheEdgeHubPageListsTheOrganizationsDevicesInTheTreeAndLogoutClearsIt()
        {
            EdgeHubService service = StartService(21820);
            service.Devices.Add(new EdgeHubService.Device { OrgId = 7, Devid = 2, Name = "Tank", Type = "ADAM-6017", Mac = "00D0C9000011" });
            FormMain main = new FormMain();
            try
            {
                Button login;
                TreeNode root = SignIn(main, out login);
                // After sign-in the same button toggles to Logout.
                Assert.Equal("Logout", login.Text);
                Assert.Equal("Line A", root.Nodes.Cast<TreeNode>().Single().Text);
                // Device nodes are labelled "Name (Type)" and appear in the service's order.
                Assert.Equal(new[] { "Boiler (ADAM-6050)", "Tank (ADAM-6017)" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // A second click logs out and removes every node under the root.
                login.PerformClick();
                Assert.Empty(root.Nodes);
            }
            finally
            {
                main.Dispose();
                service.Stop();
                Environment.SetEnvironmentVariable("ADAM_EDGEHUB_STATIONS", null);
            }
        }

        // A device's I/O node opened right after sign-in has its channels from the profile; the
        // organisation's node opens the page listing its devices with the firmware of their
        // profiles, and its Refresh shows a firmware changed on the service; Remove Device on the
        // first device's node, answered Yes, takes it off the service and the tree, whose other
        // device opens its page.
        [Fact]
        public void TheOrganizationPageListsTheDevicesFirmwareAndRemoveDeviceTakesOneOff()
        {
            EdgeHubService service = StartService(21823);
            // Active 1 and the firmware string are what the organization page shows below as
            // Online and the firmware version.
            service.Devices[0].Active = 1;
            service.Devices[0].FwVer = "A1.02";
            // AIn 8 gives this device eight analog-input channels, which the I/O node shows after
            // sign-in.
            service.Devices.Add(new EdgeHubService.Device { OrgId = 7, Devid = 2, Name = "Tank", Type = "ADAM-6017", Mac = "00D0C9000011", Active = 1, FwVer = "6.14 B03", AIn = 8 });
            FormMain main = new FormMain();
            // A WinForms Timer ticks on the UI thread even inside a modal message box's loop, so
            // it can answer the boxes that Remove Device opens.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                // Boxes are found by type name. A Yes button is clicked, and any other box is
                // closed. ToArray copies the list first because closing forms changes it.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                {
                    Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (yes != null)
                        yes.PerformClick();
                    else
                        box.Close();
                }
            };
            try
            {
                Button login;
                TreeNode root = SignIn(main, out login);
                TreeView tree = root.TreeView;
                // The timer starts only now, so sign-in runs without it.
                answer.Start();
                // Nodes[1] is the second device. Selecting its first child opens the I/O node,
                // whose eight child nodes match AIn.
                tree.SelectedNode = root.Nodes[0].Nodes[1];
                tree.SelectedNode = root.Nodes[0].Nodes[1].Nodes[0];
                Assert.Equal(8, tree.SelectedNode.Nodes.Count);
                // Selecting the organization node opens its device page, and DoEvents lets the
                // grid fill before it is read.
                tree.SelectedNode = root.Nodes[0];
                Application.DoEvents();
                // Columns 0, 1 and 5 hold the name, status and firmware.
                Func<string[]> rows = () => ((DataGridView)FormMainTests.Field<Form>(main, "m_frmActive").Controls.Find("dgvDeviceStatus", true)[0]).Rows
                    .Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[5].Value).ToArray();
                Assert.Equal(new[] { "Boiler Online A1.02", "Tank Online 6.14 B03" }, rows());
                // The firmware is changed on the service only, so the grid shows the change only
                // after Refresh.
                service.Devices[0].FwVer = "A1.03";
                ((Button)FormMainTests.Field<Form>(main, "m_frmActive").Controls.Find("btnRefresh", true)[0]).PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "Boiler Online A1.03", "Tank Online 6.14 B03" }, rows());
                // Refresh leaves the tree's two device nodes as they were.
                Assert.Equal(2, root.Nodes[0].Nodes.Count);

                tree.SelectedNode = root.Nodes[0].Nodes[0];
                // The menu item removes the selected first device, and the timer answers the
                // confirmation with Yes.
                FormMainTests.Field<ToolStripMenuItem>(main, "removeFromEdgeHubToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Tank" }, service.Devices.Select(d => d.Name));
                Assert.Equal(new[] { "Tank (ADAM-6017)" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                tree.SelectedNode = root.Nodes[0].Nodes[0];
                // Selecting the remaining device opens its device setting page.
                Assert.IsType<Advantech.Cloud.FormCloudDeviceSetting>(FormMainTests.Field<Form>(main, "m_frmActive"));
            }
            finally
            {
                // The timer is disposed first so that it stops ticking before the window goes
                // away.
                answer.Dispose();
                main.Dispose();
                service.Stop();
                Environment.SetEnvironmentVariable("ADAM_EDGEHUB_STATIONS", null);
            }
        }

        [Fact]
        public void AWrongPasswordIsRefusedByTheService()
        {
            EdgeHubService service = StartService(21821);
            try
            {
                EdgeHubLib lib = new EdgeHubLib();
                // The station list must be fetched before any login.
                Assert.True(lib.HttpGetStationList());
                Assert.False(lib.HttpLogin("ann@example.com", "guess", 0));
                Assert.False(lib.IsLogin);
                // The refusal's code is carried in the last error content.
                Assert.Contains("4010", lib.GetLastErrorContent());
                // Without a login, the device list request fails too.
                Assert.False(lib.HttpGetDeviceList(0));
            }
            finally
            {
                service.Stop();
                Environment.SetEnvironmentVariable("ADAM_EDGEHUB_STATIONS", null);
            }
        }

        [Fact]
        public void ADeviceCreatedOnEdgeHubAppearsInTheList()
        {
            EdgeHubService service = StartService(21822);
            // A separate emulated module, at its own loopback address, is the device to be bound.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.18.21", "--type", "6050" });
            // The %GETSNTPTM setting is given the current local time as yyyyMMddHHmmss before the
            // module starts.
            module.Settings["%GETSNTPTM"] = DateTime.Now.ToString("yyyyMMddHHmmss");
            module.Start();
            try
            {
                EdgeHubLib lib = new EdgeHubLib();
                // The four calls must succeed in order, and && stops at the first failure.
                Assert.True(lib.HttpGetStationList() && lib.HttpLogin("ann@example.com", "s3cret", 0) && lib.HttpSetTenant(0) && lib.HttpGetAdamSupportList());
                Assert.Equal(new[] { "Boiler" }, DeviceNames(lib));
                // The IP and MAC bytes describe the module to bind. The service later stores the
                // MAC as twelve uppercase hex digits.
                AdamInformation info = new AdamInformation { IP = new byte[] { 127, 0, 18, 21 }, Mac = new byte[] { 0x00, 0xD0, 0xC9, 0x00, 0x00, 0x21 }, DeviceName = "Pump 2" };
                FormEdgeHubCreateDevice form = new FormEdgeHubCreateDevice(lib, info, "6050");
                form.Show();
                // The device-name field is filled in from info.DeviceName.
                Assert.Equal("Pump 2", form.Controls.Find("txtDeviceName", true)[0].Text);
                ((Button)form.Controls.Find("btnBind", true)[0]).PerformClick();
                // IsBindSuccessful reports the outcome of the Bind click.
                Assert.True(form.IsBindSuccessful);
                Assert.Equal(new[] { "Boiler", "Pump 2" }, DeviceNames(lib));
                // The new device is the second record, after the one StartService created.
                Assert.Equal("00D0C9000021", service.Devices[1].Mac);
                // The module was given the device's MQTT account and EdgeHub publishing.
                Assert.Contains("%SETMQTTUNdev2", module.Settings.Keys);
                Assert.Contains("%SETWPMPEN01", module.Settings.Keys);
                form.Dispose();
            }
            finally
            {
                module.Stop();
                service.Stop();
                Environment.SetEnvironmentVariable("ADAM_EDGEHUB_STATIONS", null);
            }
        }
    }
}

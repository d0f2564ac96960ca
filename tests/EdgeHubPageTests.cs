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
    /// 008's EdgeHub pages as FormMain opens them, against the EdgeHub stand-in on loopback
    /// (ADAM_EDGEHUB_STATIONS points EdgeHubLib's station list at it): account ann@example.com,
    /// tenant Plant with organization Line A.
    /// </summary>
    public class EdgeHubPageTests
    {
        private static EdgeHubService StartService(int i_iPort)
        {
            EdgeHubService service = new EdgeHubService { Prefix = "http://127.0.18.20:" + i_iPort + "/" };
            service.Accounts["ann@example.com"] = new EdgeHubService.Account { Password = "s3cret" };
            service.Devices.Add(new EdgeHubService.Device { OrgId = 7, Devid = 1, Name = "Boiler", Type = "ADAM-6050", Mac = "00D0C9000010" });
            service.Start();
            Environment.SetEnvironmentVariable("ADAM_EDGEHUB_STATIONS", service.Prefix + "stationList");
            return service;
        }

        private static string[] DeviceNames(EdgeHubLib i_lib)
        {
            List<AdvDevice> devices;
            Assert.True(i_lib.HttpGetDeviceList(0));
            i_lib.GetDeviceList(out devices);
            return devices.Select(d => d.Name).ToArray();
        }

        [Fact]
        public void SignInWithTheAccountListsTheOrganizationsDevices()
        {
            EdgeHubService service = StartService(21820);
            try
            {
                EdgeHubLib lib = new EdgeHubLib();
                string org = null;
                using (FormEdgeHubLogin form = new FormEdgeHubLogin(lib, false, DisplayMode.DefaultSetting, 1f))
                {
                    form.EdgeHubDeviceTreeNodeChanged += (o, expand) => org = o;
                    form.Show();
                    Assert.Equal(0, ((ComboBox)form.Controls.Find("cbxStation", true)[0]).SelectedIndex);
                    form.Controls.Find("txtUserName", true)[0].Text = "ann@example.com";
                    form.Controls.Find("txtPassword", true)[0].Text = "s3cret";
                    // The tenant dialog opens modally: a timer takes its first tenant.
                    Timer timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (FormSelectTenant dialog in Application.OpenForms.OfType<FormSelectTenant>().ToArray())
                            dialog.DialogResult = DialogResult.OK;
                    };
                    timer.Start();
                    ((Button)form.Controls.Find("btnLogin", true)[0]).PerformClick();
                    timer.Stop();
                    Assert.Equal("Line A", org);
                    Assert.Equal("Logout", form.Controls.Find("btnLogin", true)[0].Text);
                }
                Assert.True(lib.IsLogin);
                Assert.Equal(new[] { "Boiler" }, DeviceNames(lib));
            }
            finally
            {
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
                Assert.True(lib.HttpGetStationList());
                Assert.False(lib.HttpLogin("ann@example.com", "guess", 0));
                Assert.False(lib.IsLogin);
                Assert.Contains("4010", lib.GetLastErrorContent());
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
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.18.21", "--type", "6050" });
            module.Settings["%GETSNTPTM"] = DateTime.Now.ToString("yyyyMMddHHmmss");
            module.Start();
            try
            {
                EdgeHubLib lib = new EdgeHubLib();
                Assert.True(lib.HttpGetStationList() && lib.HttpLogin("ann@example.com", "s3cret", 0) && lib.HttpSetTenant(0) && lib.HttpGetAdamSupportList());
                Assert.Equal(new[] { "Boiler" }, DeviceNames(lib));
                AdamInformation info = new AdamInformation { IP = new byte[] { 127, 0, 18, 21 }, Mac = new byte[] { 0x00, 0xD0, 0xC9, 0x00, 0x00, 0x21 }, DeviceName = "Pump 2" };
                FormEdgeHubCreateDevice form = new FormEdgeHubCreateDevice(lib, info, "6050");
                form.Show();
                Assert.Equal("Pump 2", form.Controls.Find("txtDeviceName", true)[0].Text);
                ((Button)form.Controls.Find("btnBind", true)[0]).PerformClick();
                Assert.True(form.IsBindSuccessful);
                Assert.Equal(new[] { "Boiler", "Pump 2" }, DeviceNames(lib));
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

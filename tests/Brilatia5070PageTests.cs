/*
 * Opens the BRILATIA-5070 I/O module page against an EthernetModule coupler started on its own
 * loopback address, reached through an ECatSys connection. Each test starts the coupler, connects,
 * and builds the form with a status strip, module information and data set. It then refreshes the
 * form's configuration and checks controls by name. The finally blocks close the form, disconnect,
 * stop the coupler and delete any temp folder, in that order.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.BrilatiaForm;
using Advantech.ValvaVia;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    public class Brilatia5070PageTests
    {
        // The sub-device page offers to restart the module when the coupler's firmware is of the
        // level that can do it, as the coupler reports its firmware.
        [Fact]
        public void SubDevicePageOffersModuleResetByTheCouplersFirmware()
        {
            // A fresh temp folder per run keeps repeated or parallel runs from sharing ESI and ENI
            // files.
            string dir = Path.Combine(Path.GetTempPath(), "Brilatia5070PageTests_" + System.Guid.NewGuid().ToString("N"));
            string eniPath = Path.Combine(dir, "eni.xml");
            string esiDir = Path.Combine(dir, "esi");
            Directory.CreateDirectory(esiDir);
            File.WriteAllText(Path.Combine(esiDir, "DIO.xml"), EthercatToolTests.EsiXml);
            File.WriteAllText(eniPath, EthercatToolTests.EniXml);
            // Only the firmware argument bears on the reset check. The sub-device and input
            // arguments give the coupler one sub-device to match the ENI's slave.
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.63", "--firmware", "v1.3.4_70.1.001",
                "--subdevice", "0=0", "--pdoin", "0=00,01" });
            coupler.Start();
            ECatSys ecatSys = new ECatSys(AdamType.Brilatia5070);
            FormBrilatia5070IOModule form = null;
            try
            {
                // Each connection step is asserted, so a setup failure shows up before the page is
                // involved.
                Assert.True(ecatSys.Connect("127.0.0.63", new[] { 1000, 1000, 1000 }));
                ecatSys.AppendEsiFolder(esiDir);
                ecatSys.SetEniFile(eniPath);
                // The ESI folder and ENI file are supplied before RefreshSystem, and the refresh
                // must report success before the form is built for sub-device 0.
                Assert.True(ecatSys.RefreshSystem());
                StatusStrip status = AdamTCPLocalPageTests.MainStatus();
                AdamInformation adamInfo = new AdamInformation();
                DataSet dsInfo = new DataSet();
                form = new FormBrilatia5070IOModule(ref status, ref adamInfo, ref ecatSys, 0, ref dsInfo, AdamType.Brilatia5070, 500);
                // The configuration refresh runs before Show and must succeed before the reset
                // group's visibility is checked.
                Assert.True(form.RefreshConfiguration(true));
                form.Show();
                Assert.True(form.Controls.Find("gbxResetModule", true)[0].Visible);
            }
            finally
            {
                // form stays null if the constructor throws, in which case Close is skipped.
                if (form != null)
                    form.Close();
                ecatSys.Disconnect();
                coupler.Stop();
                Directory.Delete(dir, true);
            }
        }

        // The coupler's own node (its local I/O, sub-device id -1) opens the page of the coupler
        // with its power tab.
        [Fact]
        public void CouplersOwnNodeOpensItsLocalIoPage()
        {
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.17.27", "--type", "BRILATIA-5070" });
            coupler.Start();
            ECatSys ecatSys = new ECatSys(AdamType.Brilatia5070);
            FormBrilatia5070IOModule form = null;
            try
            {
                Assert.True(ecatSys.Connect("127.0.17.27", new[] { 1000, 1000, 1000 }));
                StatusStrip status = AdamTCPLocalPageTests.MainStatus();
                AdamInformation adamInfo = new AdamInformation();
                DataSet dsInfo = new DataSet();
                form = new FormBrilatia5070IOModule(ref status, ref adamInfo, ref ecatSys, ECatSys.SLAVEID_LOCALIO, ref dsInfo, AdamType.Brilatia5070, 500);
                bool bRefreshed = false;
                // The refresh runs inside AdamTCPLocalPageTests.Answer, which is expected to
                // return an empty string. The refresh result is captured into bRefreshed through
                // the lambda.
                Assert.Equal("", AdamTCPLocalPageTests.Answer(() => bRefreshed = form.RefreshConfiguration(true)));
                Assert.True(bRefreshed);
                Assert.Equal("BRILATIA-5070", form.Controls.Find("labName", true)[0].Text);
                // Two tab pages are expected for the coupler's local I/O, the power tab being one
                // of them.
                Assert.Equal(2, ((TabControl)form.Controls.Find("tabControlMain", true)[0]).TabPages.Count);
            }
            finally
            {
                if (form != null)
                    form.Close();
                ecatSys.Disconnect();
                coupler.Stop();
            }
        }
    }
}

using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.BrilatiaForm;
using Advantech.ValvaVia;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    public class Brilatia5070CouplerPageTests
    {
        // The coupler page, made as FormMain makes it for a coupler whose topology it read, lists
        // the coupler's sub-devices with their group and slot.
        [Fact]
        public void CouplerPageListsTheSubDevices()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Brilatia5070CouplerPageTests_" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "esi"));
            File.WriteAllText(Path.Combine(dir, "esi", "DIO.xml"), EthercatToolTests.EsiXml);
            File.WriteAllText(Path.Combine(dir, "eni.xml"), EthercatToolTests.EniXml);
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.17.23", "--firmware", "v1.3.4_70.1.001", "--subdevice", "0=0" });
            coupler.Start();
            ECatSys ecatSys = new ECatSys(AdamType.Brilatia5070);
            FormBrilatia5070 form = null;
            try
            {
                Assert.True(ecatSys.Connect("127.0.17.23", new[] { 1000, 1000, 1000 }));
                ecatSys.AppendEsiFolder(Path.Combine(dir, "esi"));
                ecatSys.SetEniFile(Path.Combine(dir, "eni.xml"));
                Assert.True(ecatSys.RefreshSystem());
                StatusStrip status = AdamTCPLocalPageTests.MainStatus();
                ArrayList adamList = new ArrayList { new AdamInformation { DeviceName = "BRILATIA-5070", Description = "BRILATIA-5000" } };
                TreeView tree = new TreeView();
                TreeNode node = tree.Nodes.Add("127.0.17.23");
                form = new FormBrilatia5070("v1.3.4_70.1.001", ref status, ref adamList, 0, ref node, ref tree, ref ecatSys);
                form.Show();
                ListView modules = form.Controls.Find("listViewDescription", true).Cast<ListView>().First();
                Assert.Equal(1, modules.Items.Count);
                Assert.Equal("(G1)(S1)", modules.Items[0].Text);
                Assert.Equal("DIO-16", modules.Items[0].SubItems[1].Text);
            }
            finally
            {
                if (form != null)
                    form.Close();
                ecatSys.Disconnect();
                coupler.Stop();
                Directory.Delete(dir, true);
            }
        }
    }
}

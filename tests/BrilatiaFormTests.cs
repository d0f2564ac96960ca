using System.Collections.Generic;
using System.IO;
using Advantech.Adam;
using Advantech.BrilatiaForm;
using Advantech.BrilatiaForm.ConfigPages;
using Advantech.ValvaVia;
using AdamEthernetModule;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AdamNET.Tests
{
    public class BrilatiaFormTests
    {
        // A mapping configuration saved for the coupler's group lists its sub-devices; before it is
        // loaded, the list in the file is checked against the sub-devices on the bus.
        [Fact]
        public void SavedDeviceListMatchesTheSubDevicesItWasSavedFrom()
        {
            // a folder of its own: other checkouts may run the same tests at the same time
            string dir = Path.Combine(Path.GetTempPath(), "BrilatiaFormTests_" + System.Guid.NewGuid().ToString("N"));
            string eniPath = Path.Combine(dir, "eni.xml");
            string cfgPath = Path.Combine(dir, "cfg.json");
            string esiDir = Path.Combine(dir, "esi");
            Directory.CreateDirectory(esiDir);
            File.WriteAllText(Path.Combine(esiDir, "DIO.xml"), EthercatToolTests.EsiXml);
            File.WriteAllText(eniPath, EthercatToolTests.EniXml);
            // The coupler reports its one sub-device in operation (error state 0).
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.62", "--subdevice", "0=0" });
            coupler.Start();
            ECatSys ecatSys = new ECatSys(AdamType.Brilatia5070);
            try
            {
                Assert.True(ecatSys.Connect("127.0.0.62", new[] { 1000, 1000, 1000 }));
                ecatSys.AppendEsiFolder(esiDir);
                ecatSys.SetEniFile(eniPath);
                Assert.True(ecatSys.RefreshSystem());

                JObject json = new JObject();
                Assert.Equal(1, JsonDeviceInfoHelper.GenerateDeviceJsonObject(ECatSys.GroupIdOfLeadCoupler, ecatSys, json));
                File.WriteAllText(cfgPath, json.ToString());
                List<FmDeviceInfo> inFile;
                JsonDeviceInfoHelper.ReadDeviceListFromConfigFile(cfgPath, out inFile);
                List<FmDeviceInfo> now = JsonDeviceInfoHelper.GetCurrentDeviceList(ecatSys, true, ECatSys.GroupIdOfLeadCoupler);
                Assert.Equal(0x5051u, inFile[0].productCode);
                Assert.True(JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(now, inFile));

                // A file saved from another revision of the module does not match.
                json["DeviceList"]["BRILATIA"]["Dev#0"]["revision_number"] = 0x20000;
                File.WriteAllText(cfgPath, json.ToString());
                JsonDeviceInfoHelper.ReadDeviceListFromConfigFile(cfgPath, out inFile);
                Assert.False(JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(now, inFile));
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
                Directory.Delete(dir, true);
            }
        }

        // The DI page of a sub-device shows each channel's input, read from the coupler's copy of
        // the module's input process data.
        [Fact]
        public void DiPageShowsTheInputsReadThroughTheCoupler()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BrilatiaFormTests_" + System.Guid.NewGuid().ToString("N"));
            string eniPath = Path.Combine(dir, "eni.xml");
            string esiDir = Path.Combine(dir, "esi");
            Directory.CreateDirectory(esiDir);
            File.WriteAllText(Path.Combine(esiDir, "DIO.xml"), EthercatToolTests.EsiXml);
            File.WriteAllText(eniPath, EthercatToolTests.EniXml);
            // DI0 is bit 0 of the image, DI1 bit 8: DI1 on.
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.62", "--subdevice", "0=0", "--pdoin", "0=00,01" });
            coupler.Start();
            ECatSys ecatSys = new ECatSys(AdamType.Brilatia5070);
            try
            {
                Assert.True(ecatSys.Connect("127.0.0.62", new[] { 1000, 1000, 1000 }));
                ecatSys.AppendEsiFolder(esiDir);
                ecatSys.SetEniFile(eniPath);
                Assert.True(ecatSys.RefreshSystem());
                SettingBrilatiaDI settingDi = new SettingBrilatiaDI();
                BrilatiaModuleInfoData infoData = new BrilatiaModuleInfoData(settingDi, AdamType.Brilatia5070, 0);
                TabBrilatiaDiPage page = new TabBrilatiaDiPage(ref ecatSys, 0, infoData, settingDi);

                Assert.True(page.RefreshData());
                Advantech.IOUserCtl.NodeCollection channels = infoData.DataListTreeView.Nodes;
                Assert.Equal("False", channels[0].Nodes[1].GetDataByIdx(1));
                Assert.Equal("True", channels[1].Nodes[1].GetDataByIdx(1));
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
                Directory.Delete(dir, true);
            }
        }
    }
}

/*
 * Checks how EtherCAT device descriptions become module objects and configuration files. One test
 * loads an ESI document and turns one device into an ECatModule whose functions, channels, PDO
 * assignments and bit offsets come from the XML alone. The other has an ECatSys pair an ENI's
 * configured slave with the ESI in a folder and write a new ENI that carries that slave's process
 * data. The XML texts are constants shared by both tests, and the files written to the temp folder
 * are deleted in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Advantech.Adam;
using Advantech.ValvaVia;
using EthercatTool.EtherCAT.ESI;
using Xunit;

namespace AdamNET.Tests
{
    public class EthercatToolTests
    {
        // A DIO sub-device as an ESI file describes it: two Sms for the mailbox, one for the
        // outputs (RxPdo #x1600) and one for the inputs (TxPdo #x1A00).
        internal const string EsiXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<EtherCATInfo Version=""1.6"">
  <Vendor><Id>#x00000AAA</Id><Name>Vendor</Name></Vendor>
  <Descriptions>
    <Groups><Group><Type>IO</Type><Name LcId=""1033"">I/O</Name></Group></Groups>
    <Devices>
      <Device Physics=""YY"">
        <Type ProductCode=""#x00005051"" RevisionNo=""#x00010000"">DIO-16</Type>
        <Name LcId=""1033"">DIO-16 8 DI / 8 DO</Name>
        <GroupType>IO</GroupType>
        <Profile>
          <ProfileNo>5001</ProfileNo>
          <Dictionary>
            <DataTypes>
              <DataType><Name>BOOL</Name><BitSize>1</BitSize></DataType>
              <DataType><Name>UINT</Name><BitSize>16</BitSize></DataType>
            </DataTypes>
            <Objects>
              <Object><Index>#x8000</Index><Name>DI_FilterTime</Name><Type>UINT</Type><BitSize>16</BitSize></Object>
            </Objects>
          </Dictionary>
        </Profile>
        <Fmmu>Outputs</Fmmu>
        <Fmmu>Inputs</Fmmu>
        <Sm StartAddress=""#x1000"" ControlByte=""#x26"" Enable=""1"" DefaultSize=""128"">MBoxOut</Sm>
        <Sm StartAddress=""#x1080"" ControlByte=""#x22"" Enable=""1"" DefaultSize=""128"">MBoxIn</Sm>
        <Sm StartAddress=""#x1100"" ControlByte=""#x64"" Enable=""1"">Outputs</Sm>
        <Sm StartAddress=""#x1180"" ControlByte=""#x20"" Enable=""1"">Inputs</Sm>
        <RxPdo Fixed=""1"" Sm=""2"">
          <Index>#x1600</Index>
          <Name>Digital Outputs</Name>
          <Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>1</BitLen><Name>DO0</Name><DataType>BOOL</DataType></Entry>
          <Entry><Index>#x7000</Index><SubIndex>2</SubIndex><BitLen>1</BitLen><Name>DO1</Name><DataType>BOOL</DataType></Entry>
        </RxPdo>
        <TxPdo Fixed=""1"" Sm=""3"">
          <Index>#x1A00</Index>
          <Name>Digital Inputs</Name>
          <Entry><Index>#x6000</Index><SubIndex>1</SubIndex><BitLen>1</BitLen><Name>DI0</Name><DataType>BOOL</DataType></Entry>
          <Entry><Index>#x0</Index><BitLen>7</BitLen></Entry>
          <Entry><Index>#x6000</Index><SubIndex>2</SubIndex><BitLen>1</BitLen><Name>DI1</Name><DataType>BOOL</DataType></Entry>
        </TxPdo>
      </Device>
    </Devices>
  </Descriptions>
</EtherCATInfo>";

        [Fact]
        public void SubDeviceFromEsiFileMapsItsPdoEntries()
        {
            string path = Path.Combine(Path.GetTempPath(), "EthercatToolTests_esi.xml");
            File.WriteAllText(path, EsiXml);
            try
            {
                EtherCATInfo esi = EsiUtilities.LoadEsi(path);
                EtherCATInfoDescriptionsDevice device = esi.Descriptions.Devices
                    .First(d => EsiUtilities.ParseHexDecString(d.Type.ProductCode) == 0x5051);
                // The module needs both the whole document and the chosen device entry.
                ModuleEsiInfo esiInfo = new ModuleEsiInfo { EtherCatInfoRef = esi, EtherCatDeviceInfoRef = device };
                DeviceInfo deviceInfo = new DeviceInfo { SubDeviceId = 0, ProductType = device.Type.Value };
                // No coupler answers here: the module is built from its ESI description alone.
                AdamSocket socket = new AdamSocket(AdamType.BRILATIA_5070);
                ECatModule module = new ECatModule(esi.Vendor.Id, esiInfo, ref socket, deviceInfo);

                // General plus DI and DO follows from the device having one input TxPdo and one
                // output RxPdo.
                Assert.Equal(FunctionBitMap.General | FunctionBitMap.DI | FunctionBitMap.DO, module.GetFunctionBitMap());
                // The two RxPdo entries, DO0 and DO1, give two output channels.
                Assert.Equal(2u, module.GetDoChannelCount());
                // DI_FilterTime is the one object in the device's dictionary.
                Assert.True(module.IsCfgSupported("DI_FilterTime"));
                // The input PDO #x1A00 is listed before the output PDO #x1600.
                Assert.Equal("#x1A00,#x1600", module.GetPdoAssignment());
                // The SmIdx values come from the Sm attributes, 3 on TxPdo and 2 on RxPdo.
                Assert.Equal(3, module.m_txPdoAssignments[0].SmIdx);
                Assert.Equal(2, module.m_rxPdoAssignments[0].SmIdx);
                List<EcatOdEntry> inputs;
                module.GetInputPdoList(out inputs);
                EcatOdEntry di1 = inputs.Single(e => e.Name == "DI1");
                // Offsets are summed from the entries' bit lengths. DI0 takes bit 0 and the
                // seven-bit padding entry takes bits 1 to 7, so DI1 starts at bit 8.
                Assert.Equal(8, di1.BitOffs);
                Assert.Equal(0x6000u, di1.Index);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // The coupler's ENI: one configured slave, the DIO-16 above.
        internal const string EniXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<EtherCATConfig Version=""1.3"">
  <Config>
    <Master><Info><Name>Master</Name></Info></Master>
    <Slave>
      <Info><Name>DIO-16</Name><PhysAddr>1001</PhysAddr><AutoIncAddr>0</AutoIncAddr><Physics>YY</Physics>
        <VendorId>2730</VendorId><ProductCode>20561</ProductCode><RevisionNo>65536</RevisionNo><SerialNo>0</SerialNo></Info>
    </Slave>
  </Config>
</EtherCATConfig>";

        [Fact]
        public void EniWrittenFromTheConfiguredSubDevicesCarriesTheirProcessData()
        {
            string dir = Path.Combine(Path.GetTempPath(), "EthercatToolTests_esi");
            Directory.CreateDirectory(dir);
            string eniPath = Path.Combine(Path.GetTempPath(), "EthercatToolTests_eni.xml");
            string outPath = Path.Combine(Path.GetTempPath(), "EthercatToolTests_out.xml");
            File.WriteAllText(Path.Combine(dir, "DIO.xml"), EsiXml);
            File.WriteAllText(eniPath, EniXml);
            try
            {
                ECatSys ecatSys = new ECatSys(AdamType.BRILATIA_5070);
                ecatSys.AppendEsiFolder(dir);
                ecatSys.SetEniFile(eniPath);
                // RefreshSystem pairs the ENI's slave with an ESI device. The ENI's decimal values
                // equal the ESI's hex ones: VendorId 2730 is #xAAA, ProductCode 20561 is #x5051
                // and RevisionNo 65536 is #x10000.
                Assert.True(ecatSys.RefreshSystem());
                Assert.Equal(new[] { "DIO-16" }, ecatSys.GetSubDeviceList());

                // The written ENI keeps the slave's Info and adds a ProcessData section built from
                // the ESI.
                Assert.True(BrilatiaEsiHelper.GenerateEniFile(ecatSys, outPath));
                XElement slave = XDocument.Load(outPath).Root.Element("Config").Element("Slave");
                Assert.Equal("20561", (string)slave.Element("Info").Element("ProductCode"));
                Assert.Equal("1001", (string)slave.Element("Info").Element("PhysAddr"));
                XElement txPdo = slave.Element("ProcessData").Element("TxPdo");
                Assert.Equal("#x1A00", (string)txPdo.Element("Index"));
                // Sm is written as an attribute holding the ESI's value, 3 for the inputs.
                Assert.Equal("3", (string)txPdo.Attribute("Sm"));
                // The last TxPdo entry is DI1, and its SubIndex 2 is written in #x form with two
                // hex digits.
                Assert.Equal("#x02", (string)txPdo.Elements("Entry").Last().Element("SubIndex"));
            }
            finally
            {
                // The recursive delete removes the folder together with the ESI file in it.
                Directory.Delete(dir, true);
                File.Delete(eniPath);
                File.Delete(outPath);
            }
        }
    }
}

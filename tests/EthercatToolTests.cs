using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        private const string EsiXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<EtherCATInfo Version=""1.6"">
  <Vendor><Id>#x00000AAA</Id><Name>Vendor</Name></Vendor>
  <Descriptions>
    <Groups><Group><Type>IO</Type><Name LcId=""1033"">I/O</Name></Group></Groups>
    <Devices>
      <Device Physics=""YY"">
        <Type ProductCode=""#x00005051"" RevisionNo=""#x00010000"">DIO-16</Type>
        <Name LcId=""1033"">DIO-16 8 DI / 8 DO</Name>
        <GroupType>IO</GroupType>
        <Fmmu>Outputs</Fmmu>
        <Fmmu>Inputs</Fmmu>
        <Sm StartAddress=""#x1000"" ControlByte=""#x26"" Enable=""1"" DefaultSize=""128"">MBoxOut</Sm>
        <Sm StartAddress=""#x1080"" ControlByte=""#x22"" Enable=""1"" DefaultSize=""128"">MBoxIn</Sm>
        <Sm StartAddress=""#x1100"" ControlByte=""#x64"" Enable=""1"">Outputs</Sm>
        <Sm StartAddress=""#x1180"" ControlByte=""#x20"" Enable=""1"">Inputs</Sm>
        <RxPdo Fixed=""1"" Sm=""2"">
          <Index>#x1600</Index>
          <Name>DO</Name>
          <Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>1</BitLen><Name>DO0</Name><DataType>BOOL</DataType></Entry>
          <Entry><Index>#x7000</Index><SubIndex>2</SubIndex><BitLen>1</BitLen><Name>DO1</Name><DataType>BOOL</DataType></Entry>
        </RxPdo>
        <TxPdo Fixed=""1"" Sm=""3"">
          <Index>#x1A00</Index>
          <Name>DI</Name>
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
                ModuleEsiInfo esiInfo = new ModuleEsiInfo { EtherCatInfoRef = esi, EtherCatDeviceInfoRef = device };
                DeviceInfo deviceInfo = new DeviceInfo { SubDeviceId = 0, ProductType = device.Type.Value };
                // No coupler answers here: the module is built from its ESI description alone.
                AdamSocket socket = new AdamSocket(AdamType.BRILATIA_5070);
                ECatModule module = new ECatModule(esi.Vendor.Id, esiInfo, ref socket, deviceInfo);

                Assert.Equal("#x1A00,#x1600", module.GetPdoAssignment());
                Assert.Equal(3, module.m_txPdoAssignments[0].SmIdx);
                Assert.Equal(2, module.m_rxPdoAssignments[0].SmIdx);
                List<EcatOdEntry> inputs;
                module.GetInputPdoList(out inputs);
                EcatOdEntry di1 = inputs.Single(e => e.Name == "DI1");
                Assert.Equal(8, di1.BitOffs);
                Assert.Equal(0x6000u, di1.Index);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}

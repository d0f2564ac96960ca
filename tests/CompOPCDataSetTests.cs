/*
 * Builds typed data sets in memory, writes each one to XML with its schema, and reads that text
 * into a fresh instance. It then checks that the values and the parent–child navigation survive
 * the round trip. Child rows are linked only by setting their ParentID to the parent's ID before
 * they are added, and the generated relation accessors follow that link after the reload.
 */
using System.IO;
using Advantech.CompOPC;
using Xunit;

namespace AdamNET.Tests
{
    public class CompOPCDataSetTests
    {
        [Fact]
        public void DataSetTCPWrittenAsXmlReadsBackThroughTypedRows()
        {
            DataSetTCP ds = new DataSetTCP();
            DataSetTCP.AddressSpaceRootRow root = ds.AddressSpaceRoot.NewAddressSpaceRootRow();
            root.ID = 1;
            root.Name = "TCP";
            ds.AddressSpaceRoot.AddAddressSpaceRootRow(root);
            DataSetTCP.DevicesRow device = ds.Devices.NewDevicesRow();
            device.ID = 10;
            // ParentID must equal an existing root ID. The reloaded device reaches its root
            // through AddressSpaceRootRow only because this link is written.
            device.ParentID = root.ID;
            device.Name = "ADAM-6050";
            device.IPAddress = "127.0.0.1";
            device.TCPPort = 502;
            ds.Devices.AddDevicesRow(device);
            DataSetTCP.DataItemsRootRow item = ds.DataItemsRoot.NewDataItemsRootRow();
            item.ID = 100;
            item.ParentID = device.ID;
            item.Name = "DI0";
            item.StartingAddress = 1;
            item.ModbusType = 0;
            ds.DataItemsRoot.AddDataItemsRootRow(item);

            StringWriter xml = new StringWriter();
            // WriteSchema puts the schema into the text, so ReadXml on a new, empty set gets the
            // column types and keys as well as the data.
            ds.WriteXml(xml, System.Data.XmlWriteMode.WriteSchema);
            DataSetTCP back = new DataSetTCP();
            back.ReadXml(new StringReader(xml.ToString()));

            // FindByID looks up the device by its key column, finding the row written with ID 10.
            DataSetTCP.DevicesRow d = back.Devices.FindByID(10);
            Assert.Equal("127.0.0.1", d.IPAddress);
            Assert.Equal(502, d.TCPPort);
            Assert.Equal("TCP", d.AddressSpaceRootRow.Name);
            // The device's child rows come back through the relation, which is built from the
            // item's ParentID of 10.
            DataSetTCP.DataItemsRootRow[] items = d.GetDataItemsRootRows();
            Assert.Single(items);
            Assert.Equal("DI0", items[0].Name);
            // Conversion was never assigned, so it stays DBNull through the round trip and
            // IsConversionNull reports true.
            Assert.True(items[0].IsConversionNull());
        }

        [Fact]
        public void DataSetOPCWrittenAsXmlReadsBackThroughTypedRows()
        {
            DataSetOPC ds = new DataSetOPC();
            DataSetOPC.PortsRow port = ds.Ports.NewPortsRow();
            port.ID = 1;
            port.Name = "COM1";
            port.BaudRate = 9600;
            ds.Ports.AddPortsRow(port);
            DataSetOPC.DevicesRow device = ds.Devices.NewDevicesRow();
            device.ID = 10;
            device.ParentID = port.ID;
            device.Name = "ADAM-4017";
            device.Address = 3;
            ds.Devices.AddDevicesRow(device);

            StringWriter xml = new StringWriter();
            ds.WriteXml(xml, System.Data.XmlWriteMode.WriteSchema);
            DataSetOPC back = new DataSetOPC();
            back.ReadXml(new StringReader(xml.ToString()));

            DataSetOPC.DevicesRow d = back.Devices.FindByID(10);
            Assert.Equal(3, d.Address);
            // The device reaches its port's BaudRate through its ParentID of 1, which matches the
            // port row's ID.
            Assert.Equal(9600, d.PortsRow.BaudRate);
        }
    }
}

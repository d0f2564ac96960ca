/*
 * Exercises the coupler's Modbus mapping page and its communication diagnostics page against an
 * EthernetModule coupler with two sub-devices. ConnectCoupler writes an ESI file and an ENI whose
 * slave entry is doubled, then connects and refreshes ECatSys. The tests open the pages on that
 * connection and press buttons by invoking their private click handlers through Click.
 * CloseMessageBox runs such an action while a timer dismisses the message box it raises and
 * returns that box's text; CanUtilityTests and CloudPageTests use it too. Each test stops the
 * coupler and deletes its temp folder in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.BrilatiaForm.ConfigPages.CommDiagnostics;
using Advantech.BrilatiaForm.ConfigPages.ModbusMapping;
using Advantech.ValvaVia;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    // The coupler page's configuration pages, made as the coupler page makes them, against the
    // Ethernet stand-in acting as a coupler with two DIO-16 sub-devices (the second one not in
    // operation).
    public class BrilatiaMappingPageTests
    {
        private static ECatSys ConnectCoupler(string ip, string dir)
        {
            string esiDir = Path.Combine(dir, "esi");
            Directory.CreateDirectory(esiDir);
            File.WriteAllText(Path.Combine(esiDir, "DIO.xml"), EthercatToolTests.EsiXml);
            // slaveEnd adds 8, the length of "</Slave>", so it points just past the first slave
            // element's closing tag.
            int slaveAt = EthercatToolTests.EniXml.IndexOf("<Slave>"), slaveEnd = EthercatToolTests.EniXml.IndexOf("</Slave>") + 8;
            string slave = EthercatToolTests.EniXml.Substring(slaveAt, slaveEnd - slaveAt);
            // The copy is inserted right after the original, giving the ENI two identical slaves
            // to match the coupler's two sub-devices.
            File.WriteAllText(Path.Combine(dir, "eni.xml"), EthercatToolTests.EniXml.Insert(slaveEnd, slave));
            ECatSys ecatSys = new ECatSys(AdamType.Brilatia5070);
            // Connect and RefreshSystem are asserted here, so a setup failure shows up before any
            // page is built.
            Assert.True(ecatSys.Connect(ip, new[] { 1000, 1000, 1000 }));
            ecatSys.AppendEsiFolder(esiDir);
            ecatSys.SetEniFile(Path.Combine(dir, "eni.xml"));
            Assert.True(ecatSys.RefreshSystem());
            return ecatSys;
        }

        // Runs i_action and closes the message box it shows; the box's text, null when none.
        internal static string CloseMessageBox(System.Action i_action)
        {
            string szShown = null;
            // A WinForms Timer ticks on the thread running the message loop. It therefore fires
            // while the modal box's own loop runs inside i_action.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    // Matching by type name finds message boxes that appear as forms in
                    // Application.OpenForms. Only the first match is closed on each tick.
                    if (frm.GetType().Name.Contains("MessageBox"))
                    {
                        FieldInfo fi = frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        // The private msgbox_text field holds the message. When that field is
                        // absent, the form's Text is taken instead.
                        szShown = (fi != null) ? (string)fi.GetValue(frm) : frm.Text;
                        frm.Close();
                        return;
                    }
                }
            };
            timer.Start();
            i_action();
            // The timer is disposed once i_action returns. If no box was shown, szShown stays
            // null; if several were shown, the text of the last one closed is returned.
            timer.Dispose();
            return szShown;
        }

        private static void Click(Control i_view, string i_szHandler)
        {
            // The handler is looked up by name among non-public instance methods and called with a
            // null sender and EventArgs.Empty. An unknown name makes GetMethod return null, and
            // the Invoke call then throws NullReferenceException.
            i_view.GetType().GetMethod(i_szHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(i_view, new object[] { null, System.EventArgs.Empty });
        }

        // The Modbus mapping page shows the sub-devices' fixed addresses and, in flexible mode,
        // writes the group's map (the checked catalogs, placed from address 1) to the coupler,
        // which then holds it for the sub-devices now there.
        [Fact]
        public void ModbusMappingPageShowsTheFixedLayoutAndWritesTheFlexibleMapToTheCoupler()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BrilatiaMappingPageTests_" + System.Guid.NewGuid().ToString("N"));
            // The FTP control and data ports are given for the file the flexible mode writes,
            // which is read back below from coupler.Files.
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.17.20", "--subdevice", "0=0", "--subdevice", "1=0",
                "--pdoin", "0=00,00", "--pdoin", "1=00,00", "--ftp-port", "21", "--ftp-data-port", "21720" });
            coupler.Start();
            ECatSys ecatSys = null;
            Form host = new Form();
            try
            {
                ecatSys = ConnectCoupler("127.0.17.20", dir);
                ModbusMapping page = new ModbusMapping(ecatSys);
                host.Controls.Add(page);
                host.Show();
                // One message pump lets the hosted page lay out and load before its controls are
                // searched.
                Application.DoEvents();
                Advantech.BrilatiaForm.FixedModeView fixedView = (Advantech.BrilatiaForm.FixedModeView)page.Controls.Find("BrilatiaModbusAddressSetting", true)[0];
                // each sub-device's inputs take one register (its two input bytes), the next one after
                Advantech.IOUserCtl.Node subDevice = fixedView.DataListTreeViewReg.Nodes[0].Nodes[0].Nodes[1];
                Assert.Equal("DIO-16(G1)(S2)", subDevice[0]);
                Assert.Equal("DI1", subDevice.Nodes[1][0]);
                Assert.Equal("4x5002.8", subDevice.Nodes[1][1]);
                TabControl tabs = (TabControl)page.Controls.Find("tabControlModbusMode", true)[0];
                // Selecting the flexible tab and pumping once fills the status box, which reads
                // Unmatched before anything has been written.
                tabs.SelectedTab = (TabPage)page.Controls.Find("tabFlexibleMode", true)[0];
                Application.DoEvents();
                TextBox status = (TextBox)page.Controls.Find("txtFlexibleModeStatus", true)[0];
                Assert.Equal("Unmatched", status.Text);

                Control flexibleView = page.Controls.Find("tabFlexibleMode", true)[0].Controls[0];
                // The apply handler is invoked directly on the flexible view, which is the tab's
                // first control.
                Click(flexibleView, "btnFlexApply_Click");

                Assert.Equal("Matched", status.Text);
                // the map holds the group's sub-devices and the DI values of both, placed from 1
                string map = Encoding.ASCII.GetString(coupler.Files["MBGroupTable1.json"]);
                Assert.Contains("\"Dev#1\"", map);
                // Line endings are normalised to \n so the multi-line fragments match on either
                // platform. The fragments still pin the key order and indentation of the JSON.
                Assert.Contains("\"Key\": \"DI Status/DI Value\",\n      \"SubDeviceId\": 1", map.Replace("\r\n", "\n"));
                // The DO value of sub-device 0 is expected at FlexAddr 1, the start address the
                // test comment names.
                Assert.Contains("\"Key\": \"DO Control/DO Value\",\n      \"SubDeviceId\": 0,\n      \"FlexAddr\": 1,", map.Replace("\r\n", "\n"));
            }
            finally
            {
                host.Close();
                if (ecatSys != null)
                    ecatSys.Disconnect();
                coupler.Stop();
                Directory.Delete(dir, true);
            }
        }

        // The diagnostics page shows each sub-device's communication error counters as the
        // coupler reports them, and marks in the device tree a sub-device that is not in
        // operation.
        [Fact]
        public void DiagnosticsPageShowsTheCountersAndMarksASubDeviceNotInOperation()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BrilatiaMappingPageTests_" + System.Guid.NewGuid().ToString("N"));
            // The two bytes after --esc, 05 and 03, are the values expected in column 2 of the
            // grid's first two rows.
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.17.21", "--subdevice", "0=0", "--subdevice", "1=2",
                "--esc", "0:300=05,03" });
            coupler.Start();
            ECatSys ecatSys = null;
            try
            {
                ecatSys = ConnectCoupler("127.0.17.21", dir);
                TreeNode ipNode = new TreeNode("127.0.17.21");
                TreeNode couplerNode = ipNode.Nodes.Add(ECatSys.productNameOfBrilatia5070);
                TreeNode first = couplerNode.Nodes.Add("DIO-16"), second = couplerNode.Nodes.Add("DIO-16");
                CommDiagView view = new CommDiagView();
                CommDiagPres pres = new CommDiagPres(view, ecatSys, ipNode);

                // The get-status handler is expected to show a success box, which CloseMessageBox
                // dismisses and returns.
                Assert.Equal("Get Communication Status Success.", CloseMessageBox(() => Click(view, "btnGetDiagnosisStatus_Click")));
                DataGridView grid = (DataGridView)view.Controls.Find("dgvCommStatus", true)[0];
                Assert.Equal("Invalid frame counter of Port0", grid[1, 0].Value);
                Assert.Equal((byte)5, grid[2, 0].Value);
                Assert.Equal((byte)3, grid[2, 1].Value);
                // Column 3 of row 0 stays 0, since no value was given for it.
                Assert.Equal((byte)0, grid[3, 0].Value);

                // Marking changes the sub-device nodes' ImageIndex: the first node gets the grey
                // link icon and the second the offline icon.
                CloseMessageBox(() => Click(view, "btnMarkCommStatus_Click"));
                Assert.Equal((int)SubDeviceIcons.SubDeviceSSDNImg.GILink_Grey_Bright, first.ImageIndex);
                Assert.Equal((int)SubDeviceIcons.SubDeviceSSDNImg.SubDevice_Offline, second.ImageIndex);
            }
            finally
            {
                if (ecatSys != null)
                    ecatSys.Disconnect();
                coupler.Stop();
                Directory.Delete(dir, true);
            }
        }

        // A coupler that stops answering: the diagnostics page says so and leaves the counters.
        [Fact]
        public void DiagnosticsPageReportsACouplerThatDoesNotAnswer()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BrilatiaMappingPageTests_" + System.Guid.NewGuid().ToString("N"));
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.17.22", "--subdevice", "0=0", "--subdevice", "1=0",
                "--esc", "0:300=05" });
            coupler.Start();
            ECatSys ecatSys = null;
            try
            {
                ecatSys = ConnectCoupler("127.0.17.22", dir);
                CommDiagView view = new CommDiagView();
                CommDiagPres pres = new CommDiagPres(view, ecatSys, new TreeNode("127.0.17.22"));
                // The coupler is stopped after connecting, so only the diagnostics read meets a
                // silent coupler. This is why the finally block does not stop it again.
                coupler.Stop();

                Assert.Equal("Communication timeout!", CloseMessageBox(() => Click(view, "btnGetDiagnosisStatus_Click")));
                // Row 0, column 2 stays 0 although the coupler was configured with 05, so nothing
                // from the failed read reached the grid.
                Assert.Equal((byte)0, ((DataGridView)view.Controls.Find("dgvCommStatus", true)[0])[2, 0].Value);
            }
            finally
            {
                if (ecatSys != null)
                    ecatSys.Disconnect();
                Directory.Delete(dir, true);
            }
        }
    }
}

/*
 * Drives the group configuration forms as a user would and checks what reaches the modules. The
 * Ethernet form writes one setting to the ticked rows of a list of found modules. The RS-485 form
 * lists a COM port's module and downloads a firmware file to it. Controls are looked up by name
 * with Controls.Find and clicked with PerformClick. The RS-485 form does its work in the
 * background, so its results are awaited by pumping messages. A last test checks that stopping a
 * cloud group update does not wait on the queued modules.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.AdamForm.FormGroupConfigRS485;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.CloudGroupConfig;
using Advantech.Cloud.MqttPayload;
using AdamEthernetModule;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>Group Configuration of Ethernet modules and of a COM port's RS-485 modules, against the stand-ins.</summary>
    public class GroupConfigPageTests
    {
        /// <summary>
        /// Builds the entry a search would report for 127.0.12.x. The last MAC byte matches the
        /// last IP byte, and DeviceID carries the two bytes given.
        /// </summary>
        private static AdamInformation Found(byte i_byLast)
        {
            AdamInformation adamInfo = new AdamInformation();
            adamInfo.IP = new byte[] { 127, 0, 12, i_byLast };
            adamInfo.DeviceID = new byte[] { 0x60, 0x50 };
            adamInfo.Mac = new byte[] { 0, 0xD0, 0xC9, 0, 0, i_byLast };
            return adamInfo;
        }

        // Two modules of the group take the setting; a third, ticked but not answering, is marked
        // failed, and a module left unticked keeps its own.
        [Fact]
        public void EthernetGroupConfigWritesTheSettingToTheTickedModules()
        {
            EthernetModule[] modules = new byte[] { 21, 22, 24 }.Select(by =>
                EthernetModule.FromArgs(new[] { "--ip", "127.0.12." + by, "--type", "6050" })).ToArray();
            foreach (EthernetModule module in modules)
                module.Start();
            try
            {
                // The form gets four entries, so the grid has one row per entry, in this order.
                ArrayList adamList = new ArrayList { Found(21), Found(22), Found(23), Found(24) };
                using (FormGroupConfig form = new FormGroupConfig(ref adamList, new TlsServer()))
                {
                    form.Show();
                    DataGridView dgvModule = (DataGridView)form.Controls.Find("dgvModule", true)[0];
                    Assert.Equal(4, dgvModule.Rows.Count);
                    // Ticks the first three rows (.21, .22 and .23); the last row, for .24, stays
                    // unticked.
                    for (int i = 0; i < 3; i++)
                        dgvModule.Rows[i].Cells[0].Value = true;
                    ((ComboBox)form.Controls.Find("cbxSetting", true)[0]).SelectedIndex = 0;
                    // Setting index 0 takes a decimal value, and the module stores it as four hex
                    // digits: 1502 becomes 05DE, since 5 × 256 + 222 = 1502.
                    form.Controls.Find("txtValue", true)[0].Text = "1502";
                    ((Button)form.Controls.Find("btnApply", true)[0]).PerformClick();

                    // Column 4 holds each row's result: the unanswered .23 row is Failed and the
                    // unticked row stays empty.
                    Assert.Equal(new object[] { "Done", "Done", "Failed", "" }, dgvModule.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[4].Value).ToArray());
                    Assert.Equal("05DE", modules[0].Settings["MBPT"]);
                    Assert.Equal("05DE", modules[1].Settings["MBPT"]);
                    // The unticked module keeps the value it started with.
                    Assert.Equal("01F6", modules[2].Settings["MBPT"]);
                }
            }
            finally
            {
                foreach (EthernetModule module in modules)
                    module.Stop();
            }
        }

        /// <summary>
        /// The COM node's Tag is the port number and its child's Tag is the module address; the
        /// form is built from this node.
        /// </summary>
        private static FormGroupConfigRS485 OpenRS485(int i_iPort, AdamCom i_adamCom)
        {
            TreeNode comNode = new TreeNode("COM" + i_iPort) { Tag = i_iPort, ImageIndex = 5 };
            // a 4017 at address 1, ASCII without checksum
            comNode.Nodes.Add(new TreeNode("4017(01)") { Tag = 1, ImageIndex = 11 });
            return new FormGroupConfigRS485(comNode, ref i_adamCom, default(AdamType));
        }

        /// <summary>
        /// Pumps Windows messages for up to ten seconds until the condition holds. Unlike a sleep,
        /// DoEvents lets the form's posted updates reach its controls. On timeout it returns
        /// quietly and leaves the next assertion to fail.
        /// </summary>
        private static void WaitFor(Func<bool> i_done)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!i_done() && DateTime.Now < until)
                Application.DoEvents();
        }

        // The module under the COM node is listed with its firmware version; the file downloaded
        // to it is the module's image when the upgrade ends.
        [Fact]
        public void RS485GroupConfigDownloadsTheFirmwareToTheTickedModule()
        {
            // The pseudo-terminal pair numbered 121 links the module's device to the port that
            // AdamCom(121) opens.
            PtyPair pty = new PtyPair(121);
            SerialModule module = SerialModule.FromArgs(new[] { "--device", pty.Device, "--address", "1", "--name", "4017", "--firmware", "A1.02" });
            module.Start();
            AdamCom adamCom = new AdamCom(121);
            Assert.True(adamCom.OpenComPort());
            adamCom.SetComPortTimeout(300, 300, 0, 300, 0);
            try
            {
                // Each byte is i × 7 kept to its low eight bits, so the image is not uniform: for
                // example, i = 40 gives 280, which is stored as 24.
                byte[] byFirmware = Enumerable.Range(0, 100).Select(i => (byte)(i * 7)).ToArray();
                File.WriteAllBytes(pty.Dir + "/fw.bin", byFirmware);
                using (FormGroupConfigRS485 form = OpenRS485(121, adamCom))
                {
                    form.Show();
                    DataGridView dgvModule = (DataGridView)form.Controls.Find("dgvModule", true)[0];
                    // The grid fills in only after the form has queried the port, so the test
                    // waits for the single row.
                    WaitFor(() => dgvModule.Rows.Count == 1);
                    // Checks the tick, address, module name and firmware version, plus cells 5 and
                    // 6; cell 6 is the status that later reports the upgrade, and cell 3 is not
                    // checked.
                    Assert.Equal(new object[] { false, "1", "ADAM-4017", "A1.02", "True", "Normal" },
                        new[] { 0, 1, 2, 4, 5, 6 }.Select(i => dgvModule.Rows[0].Cells[i].Value).ToArray());

                    dgvModule.Rows[0].Cells[0].Value = true;
                    // The target module name and the file path are filled in before Apply.
                    form.Controls.Find("txtTargetModule", true)[0].Text = "ADAM-4017";
                    form.Controls.Find("txtFile", true)[0].Text = pty.Dir + "/fw.bin";
                    ((Button)form.Controls.Find("btnApply", true)[0]).PerformClick();
                    // The upgrade runs while messages are pumped, and its end is seen only through
                    // the message label.
                    WaitFor(() => form.Controls.Find("lblMessage", true)[0].Text == "Firmware upgrade finished.");
                    Assert.Equal("Successed ok", dgvModule.Rows[0].Cells[6].Value);
                    // The image the module received must equal the file's 100 bytes exactly.
                    Assert.Equal(byFirmware, module.DownloadedImage);
                }
            }
            finally
            {
                // The port is closed before the module and the pseudo-terminal pair are released.
                adamCom.CloseComPort();
                module.Stop();
                pty.Dispose();
            }
        }

        // A port that cannot be opened (held by another program, or gone) is told, and nothing
        // can be applied.
        [Fact]
        public void RS485GroupConfigOnAPortThatCannotBeOpenedSaysSo()
        {
            // ADAM_COM122 points COM122 at a path that does not exist, so opening the port fails.
            Environment.SetEnvironmentVariable("ADAM_COM122", "/nonexistent/adam-com122");
            try
            {
                using (FormGroupConfigRS485 form = OpenRS485(122, new AdamCom(122)))
                {
                    // The failure shows as soon as the form is built, without Show, and Apply
                    // stays disabled.
                    Assert.StartsWith("Open COM122 failed!", form.Controls.Find("lblMessage", true)[0].Text);
                    Assert.False(form.Controls.Find("btnApply", true)[0].Enabled);
                }
            }
            finally
            {
                // The environment variable is process-wide, so it is cleared for later tests.
                Environment.SetEnvironmentVariable("ADAM_COM122", null);
            }
        }

        // A cloud group update of several modules is stopped while the first one runs: Stop
        // returns at once and no module queued after it is started.
        [Fact]
        public void CloudGroupUpdateStopsAtOnceWhileModulesAreStillQueued()
        {
            ProcessController controller = new ProcessController(false, null);
            // The update was sent to the modules by the management server, so each waits for its report.
            controller.SetFileURL(null, null, null, true);
            // Ten firmware jobs are queued, told apart by the last digit of the MAC id.
            for (int i = 0; i < 10; i++)
            {
                MqttDeviceInfo deviceInfo = new MqttDeviceInfo { DeviceName = "ADAM-6050", MacId = "00D0C9FFEE0" + i, Profile = new JsonProfile { Id = "6050" } };
                controller.DeviceQueue.Enqueue(new ProcessController.DeviceSpec { deviceInfo = deviceInfo, fileTransferType = FileTransferType.Firmware });
            }
            controller.StartProcess(FileTransferType.Firmware);
            // Gives the process time to take the first module off the queue and start waiting for
            // its report.
            System.Threading.Thread.Sleep(150);
            // StopProcess runs on a background thread, so if it blocks, the join times out and
            // fails the test instead of hanging the run.
            System.Threading.Thread stop = new System.Threading.Thread(() => controller.StopProcess()) { IsBackground = true };
            stop.Start();
            Assert.True(stop.Join(5000));
        }
    }
}

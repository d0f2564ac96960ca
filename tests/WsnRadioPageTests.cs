/*
 * Exercises the older radio pages, the coordinator page and the node page, against a simulated
 * coordinator whose radio configuration is a byte array. The test writes that array before a page
 * opens and reads it back after the page saves. WithRadio owns the pseudo-terminal pair and the
 * coordinator, runs the test body between Start and Stop, and disposes them even when an assertion
 * throws. The pages take their port as a number and their context from the selected tree node, so
 * each test builds and selects its node before it creates the page.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Advantech.WsnForm;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// The older radio's pages (FormCoordinator, FormConnectNodeDIO) over the radio API's stand-in
    /// (stubs/EngineeringTool) and the coordinator stand-in's radio configuration, on a COM port.
    /// </summary>
    public class WsnRadioPageTests
    {
        /// <summary>
        /// Searches child controls at any depth and takes the first match; if the name is missing,
        /// indexing the empty array throws and the test fails.
        /// </summary>
        private static T Find<T>(Form i_form, string i_szName) where T : Control
        {
            return (T)i_form.Controls.Find(i_szName, true)[0];
        }

        private static void WithRadio(int i_iPort, Action<WsnCoordinator> i_test)
        {
            PtyPair pty = new PtyPair(i_iPort);
            WsnCoordinator coordinator = new WsnCoordinator { Device = pty.Device };
            coordinator.Start();
            try
            {
                i_test(coordinator);
            }
            finally
            {
                coordinator.Stop();
                pty.Dispose();
            }
        }

        [Fact]
        public void CoordinatorPageShowsTheRadioConfigurationAndAppliesANewModbusId()
        {
            WithRadio(185, coordinator =>
            {
                byte[] cfg = coordinator.RadioConfig;
                cfg[15] = 0x00; cfg[16] = 0x05;      // PAN ID 5
                cfg[17] = 15;                        // channel
                cfg[24] = 3;                         // Modbus ID
                cfg[27] = 0x00; cfg[28] = 0x01;      // node ID 1
                cfg[34] = 8; cfg[36] = 3; cfg[37] = 1;
                cfg[38] = 0xF4;                      // WSN-4521
                cfg[40] = 0x42; cfg[41] = 0x10;      // firmware 1.1.2
                TreeView tree = new TreeView();
                TreeNode radio = new TreeNode("COM185") { ImageIndex = 47 };
                tree.Nodes.Add(new TreeNode("Wireless", new[] { new TreeNode("WSN", new[] { radio }) { ImageIndex = 2 } }) { ImageIndex = 0 });
                tree.SelectedNode = radio;
                using (FormCoordinator page = new FormCoordinator(ref tree, 185))
                {
                    page.Show();
                    Assert.Equal("WSN-4521", Find<TextBox>(page, "txtDeviceType").Text);
                    Assert.Equal("5", Find<Control>(page, "nuPanId").Text);
                    Assert.Equal("15", Find<Control>(page, "nuChannel").Text);
                    Assert.Equal("1.1.2", Find<TextBox>(page, "txtFwVersion").Text);

                    // Only the Modbus ID is changed on the page before saving.
                    Find<NumericUpDown>(page, "nuModbusDeviceId").Value = 9;
                    // The page reports the result in a message box; a timer closes it.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                    // Each tick closes every open form whose type name contains MessageBox, so the
                    // result message cannot hold PerformClick up forever.
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                            f.Close();
                    };
                    timer.Start();
                    // PerformClick returns only after the message is closed, which is why the
                    // timer is started before it and stopped after it.
                    Find<Button>(page, "btnSaveData").PerformClick();
                    timer.Stop();
                    // Byte 24 has the new ID while byte 16, the low PAN byte, still holds 5: the
                    // save wrote the untouched fields back unchanged.
                    Assert.Equal(9, coordinator.RadioConfig[24]);
                    Assert.Equal(5, coordinator.RadioConfig[16]);
                }
            });
        }

        [Fact]
        public void NodePageShowsTheLinkedRadiosSettingsAndModbusAddress()
        {
            WithRadio(186, coordinator =>
            {
                // The node page reads RadioConfigThrough, a separate array from the RadioConfig
                // the coordinator page uses.
                byte[] cfg = coordinator.RadioConfigThrough;
                cfg[13] = 0x00; cfg[14] = 30;        // sample interval 30
                cfg[15] = 0x00; cfg[16] = 0x05;
                cfg[17] = 15;
                cfg[27] = 0x00; cfg[28] = 0x02;      // node ID 2
                cfg[38] = 133;                       // WSN-4011
                cfg[39] = 1;                         // input type
                TreeView tree = new TreeView();
                TreeNode node = new TreeNode("[WSN-4011]") { Tag = 0 };
                tree.Nodes.Add(new TreeNode("COM186", new[] { node }) { ImageIndex = 47 });
                tree.SelectedNode = node;
                System.Collections.ArrayList configList = new System.Collections.ArrayList();
                using (FormConnectNodeDIO page = new FormConnectNodeDIO(ref tree, ref configList, 186))
                {
                    page.Show();
                    Assert.Equal("30", Find<Control>(page, "nuSampleInterval").Text);
                    Assert.Equal("9", Find<TextBox>(page, "txtModbusAddress").Text);
                    Assert.Equal("2", Find<Control>(page, "nuId").Text);
                }
            });
        }
    }
}

/*
 * Drives the wireless-settings view of the group configuration form through its grid, the way a
 * user would: each test checks the wireless-settings radio button, edits cells by column index and
 * then checks cell colour, the Apply button or what the node holds afterwards. Two tests run a
 * simulated coordinator on a pseudo-terminal pair with the same port number that AdamCom opens,
 * and seed node 1234h's blocks with SetWords. The coordinator is started before the port is
 * opened. The port, the coordinator and the pair are released in finally, so a failing assertion
 * does not leave the port held for the next test.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.WsnForm;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// WSN Group Configuration, wireless settings: an entry that is not a number marks its cell
    /// and keeps Apply off until every cell holds a number again; the list shows what each node
    /// reports through the coordinator (a refresh keeps what a node that no longer answers
    /// reported), and Apply writes the edited settings back.
    /// </summary>
    public class WsnGroupConfigTests
    {
        /// <summary>
        /// Selects the cell in row 0, opens its editor, types the text and commits it with EndEdit;
        /// the cell's colour and Apply's state are checked only after that commit. Row 0 is the
        /// only row because every test passes a single device.
        /// </summary>
        private static void Edit(DataGridView i_grid, int i_iColumn, string i_szText)
        {
            // BeginEdit acts on the current cell, so the cell has to be made current first.
            i_grid.CurrentCell = i_grid[i_iColumn, 0];
            i_grid.BeginEdit(false);
            i_grid.EditingControl.Text = i_szText;
            i_grid.EndEdit();
        }

        [Fact]
        public void TextThatIsNoNumberKeepsApplyOff()
        {
            // No pseudo-terminal is opened for port 43: this test only edits cells, and its one
            // row comes from the single Adam2000Config in the list.
            AdamCom adamCom = new AdamCom(43);
            TreeView tree = new TreeView();
            ArrayList devices = new ArrayList { new Adam2000Config { wShortAddr = 0x1234, wMBSlaveID = 2, wWirelessCh = 11 } };
            using (FormWsnGroupConfig form = new FormWsnGroupConfig(ref adamCom, ref tree, ref devices, 1, true))
            {
                form.Show();
                ((RadioButton)form.Controls.Find("rdoBtnWirelessSetting", true)[0]).Checked = true;
                DataGridView grid = (DataGridView)form.Controls.Find("dgViewModuleList", true)[0];
                Button apply = (Button)form.Controls.Find("btnApply", true)[0];
                Assert.Equal(1, grid.Rows.Count);

                // Column 7 is the channel column; the next test shows it holding 11 as read from
                // the node.
                Edit(grid, 7, "eleven");
                Assert.Equal(Color.Tomato, grid[7, 0].Style.BackColor);
                Assert.False(apply.Enabled);

                // A number restores white and turns Apply back on, so the check runs on every
                // commit and not only on the first bad entry.
                Edit(grid, 7, "15");
                Assert.Equal(Color.White, grid[7, 0].Style.BackColor);
                Assert.True(apply.Enabled);
            }
        }

        [Fact]
        public void ApplyWritesTheEditedSettingsToTheNode()
        {
            PtyPair pty = new PtyPair(44);
            // Node 1234h: ADAM-2017PZ end device, PAN ID 5, channel 11, slave 2, cycle 60 s; normal mode, external power.
            WsnCoordinator coordinator = new WsnCoordinator { Device = pty.Device, Id = 1 };
            // The data cycle is the pair of words 60 and 0, so read back as one 32-bit
            // little-endian value it is 60; Apply later overwrites this pair.
            coordinator.SetWords(0x1234, 2, 0, 12017, 1, 0x1234, 5, 11, 2, 60, 0, 0x0123, 5);
            coordinator.SetWords(0x1234, 3, 0, 0x0003, 0);
            coordinator.Start();
            AdamCom adamCom = new AdamCom(44);
            try
            {
                adamCom.SetComPortTimeout(50, 500, 0, 500, 0);
                Assert.True(adamCom.OpenComPort());
                TreeView tree = new TreeView();
                // The Tag is the short address written in decimal (0x1234 = 4660), and the text
                // carries slave 02h; the form rewrites this text after Apply, as the last
                // assertion checks.
                TreeNode node = new TreeNode("ADAM-2017PZ(02h)") { Tag = "4660" };
                tree.Nodes.Add(new TreeNode("COM44", new[] { new TreeNode("End Devices", new[] { node }) }));
                tree.SelectedNode = tree.Nodes[0];
                ArrayList devices = new ArrayList { new Adam2000Config { wShortAddr = 0x1234 } };
                using (FormWsnGroupConfig form = new FormWsnGroupConfig(ref adamCom, ref tree, ref devices, 1, true))
                {
                    form.Show();
                    ((RadioButton)form.Controls.Find("rdoBtnWirelessSetting", true)[0]).Checked = true;
                    DataGridView grid = (DataGridView)form.Controls.Find("dgViewModuleList", true)[0];
                    Button apply = (Button)form.Controls.Find("btnApply", true)[0];
                    // The Adam2000Config in the list carries only the short address, so columns 2
                    // to 8 (type, PAN, three-digit slave, mode, power, channel, cycle) are values
                    // the form read from the node.
                    Assert.Equal(new object[] { "2017PZ", "5", "002", "Normal", "Yes", "11", "60" },
                        new[] { grid[2, 0].Value, grid[3, 0].Value, grid[4, 0].Value, grid[5, 0].Value, grid[6, 0].Value, grid[7, 0].Value, grid[8, 0].Value });

                    // Column 8 is the data cycle: 120 replaces 60.
                    Edit(grid, 8, "120");
                    // Column 0 is the row's check box, set directly rather than through Edit.
                    grid[0, 0].Value = true;
                    apply.PerformClick();
                    // Apply completes while messages are pumped and its text changes while it
                    // works; the loop waits until the text reads Apply again and gives up after
                    // 1000 rounds of 10 ms, about 10 s.
                    for (int i = 0; i < 1000 && apply.Text != "Apply"; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    // Column 1 is the row's status text.
                    Assert.Equal("Setting Finish", grid[1, 0].Value);
                    // Bytes 12 to 15 of block 2 are the data-cycle words (type, role, short
                    // address, PAN, channel and slave take bytes 0 to 11), so 120 there shows the
                    // edit reached the node.
                    Assert.Equal(120u, BitConverter.ToUInt32(coordinator.Block(0x1234, 2), 12));
                    // The form puts an asterisk before the slave ID in the tree node's text.
                    Assert.Equal("ADAM-2017PZ(*02h)", node.Text);
                }
            }
            finally
            {
                // The port is closed before the coordinator stops and the pseudo-terminal pair
                // goes.
                adamCom.CloseComPort();
                coordinator.Stop();
                pty.Dispose();
            }
        }

        [Fact]
        public void RefreshKeepsANodeThatNoLongerAnswers()
        {
            PtyPair pty = new PtyPair(45);
            WsnCoordinator coordinator = new WsnCoordinator { Device = pty.Device, Id = 1 };
            coordinator.SetWords(0x1234, 2, 0, 12017, 1, 0x1234, 5, 11, 2, 60, 0, 0x0123, 5);
            coordinator.SetWords(0x1234, 3, 0, 0x0003, 0);
            coordinator.Start();
            AdamCom adamCom = new AdamCom(45);
            try
            {
                adamCom.SetComPortTimeout(50, 500, 0, 500, 0);
                Assert.True(adamCom.OpenComPort());
                TreeView tree = new TreeView();
                ArrayList devices = new ArrayList { new Adam2000Config { wShortAddr = 0x1234 } };
                using (FormWsnGroupConfig form = new FormWsnGroupConfig(ref adamCom, ref tree, ref devices, 1, true))
                {
                    form.Show();
                    ((RadioButton)form.Controls.Find("rdoBtnWirelessSetting", true)[0]).Checked = true;
                    DataGridView grid = (DataGridView)form.Controls.Find("dgViewModuleList", true)[0];

                    // The node leaves the network; a refresh gets no answer from it.
                    lock (coordinator.Nodes)
                        coordinator.Nodes.Remove(0x1234);
                    ((Button)form.Controls.Find("btnRefresh", true)[0]).PerformClick();
                    // The refresh got no reply from 1234h, yet the device list still holds its
                    // entry.
                    Assert.Equal(0x1234, ((Adam2000Config)devices[0]).wShortAddr);
                    // The row still shows what the node reported before it left; the mode and
                    // power columns are not checked here.
                    Assert.Equal(new object[] { "2017PZ", "5", "002", "11", "60" },
                        new[] { grid[2, 0].Value, grid[3, 0].Value, grid[4, 0].Value, grid[7, 0].Value, grid[8, 0].Value });
                }
            }
            finally
            {
                adamCom.CloseComPort();
                coordinator.Stop();
                pty.Dispose();
            }
        }
    }
}

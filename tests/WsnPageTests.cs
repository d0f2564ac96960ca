/*
 * Runs the wireless pages against a simulated coordinator: the nested Network class seeds a
 * three-node network on a pseudo-terminal, opens AdamCom on it, and its Search method fills the
 * tree through the search form as the application does. Each test then builds one page (end
 * device, automatic slave-ID setting, topology or coordinator) from the tree's selected node and
 * tags. A test therefore has to call Search and select the right node before it constructs the
 * page. Every test uses its own port number so that no two share a device.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Graph;
using Advantech.WsnForm;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// The WSN pages as FormMain opens them, against the coordinator stand-in (id 1Ah) on a
    /// pseudo-terminal: end device 1234h (ADAM-2017PZ, slave 02h, AI 0 at 1.250) joined through
    /// router 5678h (slave 02h as well), which joined the coordinator.
    /// </summary>
    public class WsnPageTests
    {
        /// <summary>
        /// The search range, the coordinator's slave ID and the "1A" strings passed to the pages
        /// all stand for this one value.
        /// </summary>
        private const int CoordinatorId = 0x1A;

        /// <summary>
        /// Owns the pseudo-terminal pair, the coordinator, the open AdamCom and the tree. AdamCom
        /// and Tree are fields, not properties, because the forms take them by ref.
        /// </summary>
        private sealed class Network : IDisposable
        {
            private readonly PtyPair m_pty;
            public readonly WsnCoordinator Coordinator;
            public AdamCom AdamCom;
            public TreeView Tree = new TreeView();

            public Network(int i_iPort)
            {
                m_pty = new PtyPair(i_iPort);
                Coordinator = new WsnCoordinator { Device = m_pty.Device, Id = CoordinatorId };
                // fixed block: type, role (0 coordinator/router, 1 end device), short address, PAN ID,
                // channel, slave ID, data cycle (2 words), firmware and build, parent
                Coordinator.SetWords(0x0000, 2, 0, 2520, 0, 0x0000, 5, 11, CoordinatorId, 60, 0, 0x0104, 3, 0);
                Coordinator.SetWords(0x0000, 3, 0, 0x0001, 0);
                Coordinator.SetWords(0x5678, 2, 0, 2520, 0, 0x5678, 5, 11, 2, 60, 0, 0x0104, 3, 0x0000);
                Coordinator.SetWords(0x5678, 3, 0, 0x0003, 0);
                Coordinator.SetWords(0x1234, 2, 0, 12017, 1, 0x1234, 5, 11, 2, 60, 0, 0x0123, 5, 0x5678);
                Coordinator.SetWords(0x1234, 3, 0, 0x0001, 0);
                // Block 1 word 0 holds 1250, which the end-device page shows as 1.250 on channel
                // 0.
                Coordinator.SetWords(0x1234, 1, 0, 1250);
                Coordinator.Start();
                AdamCom = new AdamCom(i_iPort);
                AdamCom.SetComPortTimeout(50, 500, 0, 500, 0);
                Assert.True(AdamCom.OpenComPort());
                TreeNode com = new TreeNode("COM" + i_iPort) { Tag = i_iPort };
                Tree.Nodes.Add(new TreeNode("Wireless", new[] { com }));
                Tree.SelectedNode = com;
            }

            /// <summary>Adds the coordinator with its nodes under the COM node, as the search does.</summary>
            public TreeNode Search()
            {
                // Both boxes set to 1Ah limit the search to that single id.
                using (FormWSNSearch search = new FormWSNSearch(ref Tree, ref AdamCom))
                {
                    search.Show();
                    ((NumericUpDown)search.Controls.Find("nudFrom", true)[0]).Value = CoordinatorId;
                    ((NumericUpDown)search.Controls.Find("nudTo", true)[0]).Value = CoordinatorId;
                    ((Button)search.Controls.Find("btnSearch", true)[0]).PerformClick();
                }
                // Wireless, then the COM node, then the first node the search added under it,
                // which is the coordinator.
                return Tree.Nodes[0].Nodes[0].Nodes[0];
            }

            public void Dispose()
            {
                AdamCom.CloseComPort();
                Coordinator.Stop();
                m_pty.Dispose();
            }
        }

        [Fact]
        public void SearchAddsTheCoordinatorWithItsEndDevicesAndRouters()
        {
            using (Network net = new Network(180))
            {
                TreeNode coordinator = net.Search();
                // The text shows the id in hex, while the Tag keeps it as an int.
                Assert.Equal("Coordinator(1Ah)", coordinator.Text);
                Assert.Equal(CoordinatorId, coordinator.Tag);
                Assert.Equal(new[] { "End Device", "Router", "Topology" }, coordinator.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "ADAM-2017PZ(02h)" }, coordinator.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The Tag is the end device's short address 1234h written in decimal.
                Assert.Equal("4660", coordinator.Nodes[0].Nodes[0].Tag);
                // The router is listed by its type 2520 and its own slave ID 02h.
                Assert.Equal(new[] { "ADAM-2520Z(02h)" }, coordinator.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void EndDevicePageShowsTheNodesAnalogInput()
        {
            using (Network net = new Network(181))
            {
                net.Tree.SelectedNode = net.Search().Nodes[0].Nodes[0];
                StatusStrip status = new StatusStrip();
                status.Items.Add("");
                // Parent.Parent climbs from the end device through its folder to the coordinator
                // node, whose Tag is 1Ah.
                using (FormAdamEndDevice page = new FormAdamEndDevice(ref status, 500, ref net.Tree, (int)net.Tree.SelectedNode.Parent.Parent.Tag, "02", ref net.AdamCom, false))
                {
                    // InitialBeforeFormShow runs before Show and returns whether the node could be
                    // read; the last test shows it returning false when the coordinator stays
                    // silent.
                    Assert.True(page.InitialBeforeFormShow());
                    page.Show();
                    ListView list = (ListView)page.Controls.Find("listViewChInfo", true)[0];
                    // There are eight channel rows; only channel 0 was seeded, so channel 1 shows
                    // zero.
                    Assert.Equal(8, list.Items.Count);
                    Assert.Equal("1.250", list.Items[0].SubItems[ModuleData.IDX_COLUMN_VALUE].Text);
                    Assert.Equal("0.000", list.Items[1].SubItems[ModuleData.IDX_COLUMN_VALUE].Text);
                }
            }
        }

        [Fact]
        public void AutoConfigGivesNodesWithTheSameSlaveIdDifferentIds()
        {
            using (Network net = new Network(182))
            {
                net.Tree.SelectedNode = net.Search();
                using (FormAutoConfigSlaveId dialog = new FormAutoConfigSlaveId(ref net.Tree, 182, CoordinatorId, ref net.AdamCom))
                {
                    dialog.Show();
                    ((Button)dialog.Controls.Find("btnApply", true)[0]).PerformClick();
                }
                // Byte 10 of block 2 is the slave-ID word, the sixth word of the fixed block.
                ushort usEndDevice = BitConverter.ToUInt16(net.Coordinator.Block(0x1234, 2), 10);
                ushort usRouter = BitConverter.ToUInt16(net.Coordinator.Block(0x5678, 2), 10);
                // Both nodes started at 02h: the end device keeps it and the router gets 01h, so
                // no two nodes share an ID.
                Assert.Equal(2, usEndDevice);
                Assert.Equal(1, usRouter);
                // The router's entry under the Router folder is renamed to match.
                Assert.Equal("ADAM-2520Z(01h)", net.Tree.SelectedNode.Nodes[1].Nodes[0].Text);
            }
        }

        [Fact]
        public void TopologyShowsTheCoordinatorWithItsNodes()
        {
            using (Network net = new Network(183))
            {
                TreeNode topology = net.Search().Nodes[2];
                net.Tree.SelectedNode = topology;
                StatusStrip status = new StatusStrip();
                status.Items.Add("");
                using (FormAdamTopology page = new FormAdamTopology(ref status, (int)topology.Parent.Tag, "1A", ref net.AdamCom, false))
                {
                    page.Show();
                    // All three nodes are placed on the panel first, in the order checked below;
                    // the links are worked out and drawn only after that.
                    page.AddCoordinatorNode("1A");
                    Assert.True(page.AddRouterNode());
                    Assert.True(page.AddEndDeviceNode("1A"));
                    page.LineRelationUpdate("1A");
                    page.RedrawAllLines();
                    AdamWSNNode[] nodes = page.Controls.Find("panelTopology", true)[0].Controls.OfType<AdamWSNNode>().ToArray();
                    Assert.Equal(new ushort[] { 0x0000, 0x5678, 0x1234 }, nodes.Select(n => n.ShortAddress));
                    Assert.Equal(new[] { "C", "R", "E" }, nodes.Select(n => n.NodeType));
                    // Two links: router to coordinator and end device to router, as the parent
                    // words define them.
                    Assert.Equal("3 node(s), 2 link(s)", status.Items[0].Text);
                }
            }
        }

        [Fact]
        public void ACoordinatorThatDoesNotAnswerFillsNothing()
        {
            using (Network net = new Network(184))
            {
                TreeNode coordinator = net.Search();
                // From here the coordinator no longer answers requests sent to 1Ah, while the tree
                // still holds what the search found.
                net.Coordinator.Id = 0x2B;
                net.Tree.SelectedNode = coordinator;
                StatusStrip status = new StatusStrip();
                ArrayList list = new ArrayList { "old" };
                FormAdamCoordinator page = new FormAdamCoordinator(ref status, 500, ref net.Tree, 184, CoordinatorId, false, ref net.AdamCom);
                page.InsertAdam2kFolderAndNode();
                // The failed refresh returns false and leaves both the caller's list and the
                // tree's End Device folder as they were.
                Assert.False(page.RefreshEndDeviceNode("1a", ref list));
                Assert.Equal(new object[] { "old" }, list.ToArray());
                Assert.Equal(1, coordinator.Nodes[0].Nodes.Count);

                net.Tree.SelectedNode = coordinator.Nodes[0].Nodes[0];
                FormAdamEndDevice endDevice = new FormAdamEndDevice(ref status, 500, ref net.Tree, CoordinatorId, "02", ref net.AdamCom, false);
                // The end-device page reports the same failure instead of filling its list.
                Assert.False(endDevice.InitialBeforeFormShow());
            }
        }
    }
}

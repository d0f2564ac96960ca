using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using AdamEthernetModule;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// The main window's root pages and search dialogs (AdamForm), made as FormMain makes them, against
    /// the Ethernet module stand-in on 127.0.11.x and the serial one on a pseudo-terminal.
    /// </summary>
    public class RootPagesTests
    {
        // the main window's tree: Serial (0) with a COM node, Ethernet (1) with its adapters and Others
        private static TreeView MakeTree(int i_iComPort)
        {
            TreeView tree = new TreeView();
            tree.Nodes.Add(new TreeNode("Serial") { ImageIndex = 0 });
            tree.Nodes.Add(new TreeNode("Ethernet") { ImageIndex = 1 });
            tree.Nodes[0].Nodes.Add(new TreeNode("COM" + i_iComPort) { Tag = i_iComPort, ImageIndex = 5, SelectedImageIndex = 6 });
            string[] szAdapters;
            AdamSocket.GetLocalNetwork(out szAdapters);
            for (int i = 0; i < szAdapters.Length; i++)
                tree.Nodes[1].Nodes.Add(new TreeNode(szAdapters[i]) { ImageIndex = 7, SelectedImageIndex = 8, Tag = i });
            tree.Nodes[1].Nodes.Add(new TreeNode("Others") { ImageIndex = 9, SelectedImageIndex = 10, Tag = "Others" });
            return tree;
        }

        private static EthernetModule StartModule(string i_szIP)
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", i_szIP, "--type", "6050", "--mac", "00:D0:C9:00:11:05" });
            module.Start();
            return module;
        }

        private static void RunSearch(TreeView i_tree, ArrayList o_adamList, out FormUDPSearch o_search)
        {
            ArrayList adamNetList = new ArrayList();
            o_search = new FormUDPSearch(ref i_tree, ref o_adamList, ref adamNetList, 500, SearchType.SEARCH_DEVICE_ONLY,
                new byte[] { 0x00, 0xD0, 0xC9, 0x00, 0x11, 0x05 }, 21150, null);
            o_search.ShowDialog();
            Assert.Equal(o_adamList.Count, adamNetList.Count);
        }

        [Fact]
        public void AdapterPageShowsTheAdaptersAndSetsTheTimeouts()
        {
            int[] iTimeout = { 2000, 2000, 1000, 1000 };
            string[] szSuperPwd = new string[1];
            UserAssignedLocalPort localPort = new UserAssignedLocalPort { enabled = false, port = 50000 };
            using (FormTCPIP form = new FormTCPIP("10.0.0.5;  192.168.1.2", true, ref iTimeout, ref szSuperPwd, localPort))
            {
                form.CustomRtbInfoText = "Support: line 2";
                form.ShowUserSpecifiedLocalPortRegistrySetting(false);
                form.Show();
                Application.DoEvents();
                Assert.Equal("10.0.0.5;  192.168.1.2", form.Controls.Find("txtAdapters", true)[0].Text);
                Assert.Equal("Support: line 2", form.Controls.Find("rtbInfo", true)[0].Text);
                Assert.False(form.Controls.Find("groupLocalPort", true)[0].Visible);

                ((NumericUpDown)form.Controls.Find("numTimeout2", true)[0]).Value = 1500;
                form.Controls.Find("txtPresetPassword", true)[0].Text = "abc";
                ((Button)form.Controls.Find("btnApply", true)[0]).PerformClick();
                Assert.Equal(new[] { 2000, 2000, 1500, 1000 }, iTimeout);
                Assert.Equal("abc", szSuperPwd[0]);
                // the local port setting stays as it was while the page does not show it
                Assert.False(localPort.enabled);
            }
        }

        // The search lists the module under Others (a loopback address is on no adapter's
        // network) with the ADAM-6000 image and its index as Tag; with nothing answering it adds nothing.
        [Fact]
        public void UdpSearchAddsTheModuleFoundAndNothingWhenNoneAnswers()
        {
            TreeView tree = MakeTree(110);
            ArrayList adamList = new ArrayList();
            FormUDPSearch search;
            EthernetModule module = StartModule("127.0.11.5");
            Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", "127.0.11.5");
            try
            {
                RunSearch(tree, adamList, out search);
                Assert.Equal(new byte[] { 127, 0, 11, 5 }, Assert.Single(adamList.Cast<AdamInformation>()).IP);
                TreeNode others = tree.Nodes[1].Nodes[tree.Nodes[1].Nodes.Count - 1];
                TreeNode node = Assert.Single(others.Nodes.Cast<TreeNode>());
                Assert.Equal(53, node.ImageIndex);
                Assert.Equal(0, node.Tag);
                Assert.Same(node, search.MacNode);
                search.Dispose();
            }
            finally
            {
                module.Stop();
            }

            // the same search again with no module on the address
            Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", "127.0.11.6");
            try
            {
                RunSearch(tree, adamList, out search);
                Assert.Empty(adamList);
                Assert.Null(search.MacNode);
                foreach (TreeNode adapter in tree.Nodes[1].Nodes)
                    Assert.Empty(adapter.Nodes);
                search.Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
            }
        }

        // A module in secure mode marks its reply (55h AAh in place of the hardware type): the search
        // gives it the secure mode image, which its page opens by, and leaves it its device ID.
        [Fact]
        public void UdpSearchGivesAModuleInSecureModeItsImage()
        {
            TreeView tree = MakeTree(111);
            ArrayList adamList = new ArrayList();
            FormUDPSearch search;
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.11.9", "--type", "6050", "--mac", "00:D0:C9:00:11:05", "--secure-mode", "1" });
            module.Start();
            Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", "127.0.11.9");
            try
            {
                RunSearch(tree, adamList, out search);
                Assert.Equal(92, search.MacNode.ImageIndex);
                Assert.Equal(new byte[] { 0x60, 0x50 }, ((AdamInformation)adamList[0]).DeviceID);
                search.Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                module.Stop();
            }
        }

        // The bus scan finds the module at address 2 (addresses 1 and 3 do not answer) and adds it
        // under the COM node with its type in the text, its address as Tag, the ASCII image, then
        // the Modbus image when found over Modbus RTU.
        [Fact]
        public void ComSearchAddsTheSerialModuleUnderTheComNode()
        {
            PtyPair pty = new PtyPair(110);
            SerialModule module = SerialModule.FromArgs(new[] { "--device", pty.Device, "--address", "2", "--name", "4017" });
            module.Start();
            AdamCom adamCom = new AdamCom(110);
            try
            {
                Assert.True(adamCom.OpenComPort());
                adamCom.SetComPortTimeout(300, 300, 0, 300, 0);
                TreeView tree = MakeTree(110);
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                using (FormCOMSearch search = new FormCOMSearch(ref tree, ref adamCom))
                {
                    search.Show();
                    ((NumericUpDown)search.Controls.Find("numStart", true)[0]).Value = 1;
                    ((NumericUpDown)search.Controls.Find("numEnd", true)[0]).Value = 3;
                    ((Button)search.Controls.Find("btnSearch", true)[0]).PerformClick();
                    TreeNode node = Assert.Single(tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>());
                    Assert.Equal("4017(02h)", node.Text);
                    Assert.Equal(2, node.Tag);
                    Assert.Equal(11, node.ImageIndex);

                    // over Modbus RTU the name comes from input registers 30211-30212; the node is replaced
                    module.Registers[210] = 0x4017;
                    ((RadioButton)search.Controls.Find("rbModbus", true)[0]).Checked = true;
                    ((Button)search.Controls.Find("btnSearch", true)[0]).PerformClick();
                    node = Assert.Single(tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>());
                    Assert.Equal("4017(02h)", node.Text);
                    Assert.Equal(15, node.ImageIndex);
                }
            }
            finally
            {
                adamCom.CloseComPort();
                module.Stop();
                pty.Dispose();
            }
        }

        // The group page's diagnosis marks the module that answers GOOD and the address where none
        // does ConnectFail, and clears that device's child nodes.
        [Fact]
        public void GroupPageDiagnosisReportsAReachableAndAnUnreachableModule()
        {
            DataTable dtGroup = new DataTable("Line 1");
            foreach (string szColumn in new[] { "AdamType", "Title", "ModuleType", "IP", "Timeout0", "Timeout1", "Timeout2", "Timeout3", "Password",
                "ComPort", "Address", "Baudrate", "Parity", "Databits", "Stopbits", "Protocol", "Buffer", "AccountType" })
                dtGroup.Columns.Add(szColumn);
            dtGroup.Rows.Add("Adam6000", "A", "ADAM-6050", "127.0.11.7", "500", "500", "500", "1000", "", "0", "0", "Baud9600", "None", "Eight", "One", "", "BUFFnull", "0");
            dtGroup.Rows.Add("Adam6000", "B", "ADAM-6050", "127.0.11.8", "500", "500", "500", "1000", "", "0", "0", "Baud9600", "None", "Eight", "One", "", "BUFFnull", "0");
            TreeView tree = new TreeView();
            TreeNode group = new TreeNode("Line 1");
            tree.Nodes.Add(group);
            group.Nodes.Add(new TreeNode("127.0.11.7-[A]"));
            group.Nodes.Add(new TreeNode("127.0.11.8-[B]"));
            group.Nodes[1].Nodes.Add("ADAM-6050");
            tree.SelectedNode = group;
            EthernetModule module = StartModule("127.0.11.7");
            try
            {
                using (FormGroupInfo form = new FormGroupInfo(ref dtGroup, ref tree))
                {
                    form.Show();
                    form.DiagnoseConnection();
                    ListView list = (ListView)typeof(FormGroupInformation).GetField("listView5k6k", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.Equal("GOOD", list.Items[0].Text);
                    Assert.Equal("ConnectFail", list.Items[1].Text);
                    Assert.Empty(group.Nodes[1].Nodes);
                }
            }
            finally
            {
                module.Stop();
            }
        }
    }
}

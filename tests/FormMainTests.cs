using System;
using System.Collections;
using System.Collections.Generic;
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
    /// The main window as Program.Main makes it, driven as a user drives it, against the device
    /// stand-ins (Ethernet module on 127.0.20.x, serial module on a pseudo-terminal as COM4).
    /// </summary>
    public class FormMainTests : IDisposable
    {
        private const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        private readonly List<string> m_messages = new List<string>();
        private System.Windows.Forms.Timer m_driver;
        private FormMain m_form;
        // where set, the new device dialog makes an ADAM-6000 at this address
        private string m_szFavoriteIP;
        // the COM search scans with Modbus RTU
        private bool m_bModbusSearch;

        // Answers the dialogs a user would, on the thread that runs the test (a WinForms timer
        // ticks on the thread that made it): see Open.
        private void StartDriver()
        {
            // message boxes are read and closed, the new group and device dialogs get a name, the
            // COM search scans addresses 1 to 3
            m_driver.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // Mono's message box keeps its text in a field of its own
                        FieldInfo text = f.GetType().GetField("msgbox_text", ANY);
                        m_messages.Add(f.Text + ": " + (text != null ? text.GetValue(f) : ""));
                        f.Close();
                    }
                    else if (f is FormNewDeviceAdam && f.Visible)
                    {
                        f.Controls.Find("txtTitle", true)[0].Text = "Pump";
                        if (m_szFavoriteIP != null)
                        {
                            ((ComboBox)f.Controls.Find("cbxType", true)[0]).SelectedIndex = 2;
                            f.Controls.Find("txtIP", true)[0].Text = m_szFavoriteIP;
                        }
                        ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                    }
                    else if (f is FormNewGroup && f.Visible)
                    {
                        f.Controls.Find("txtTitle", true)[0].Text = "Line 1";
                        ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                    }
                    else if (f is FormCOMSearch && f.Visible)
                    {
                        m_driver.Stop();
                        Field<NumericUpDown>(f, "numStart").Value = 1;
                        Field<NumericUpDown>(f, "numEnd").Value = 3;
                        Field<RadioButton>(f, "rbModbus").Checked = m_bModbusSearch;
                        ((FormCOMSearch)f).Search();
                        f.Close();
                        m_driver.Start();
                    }
                }
            };
            m_driver.Start();
        }

        public void Dispose()
        {
            if (m_driver != null)
                m_driver.Stop();
            if (m_form != null)
                m_form.Dispose();
            foreach (string name in new[] { "ADAM_SEARCH_IP", "ADAM_COM4" })
                Environment.SetEnvironmentVariable(name, null);
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, ANY).GetValue(o);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, ANY).Invoke(o, args);
        }

        private TreeView Open()
        {
            if (m_driver == null)
            {
                m_driver = new System.Windows.Forms.Timer { Interval = 100 };
                StartDriver();
            }
            m_form = new FormMain();
            m_form.Show();
            Application.DoEvents();
            return Field<TreeView>(m_form, "treeView1");
        }

        private Form ActivePage
        {
            get { return Field<Form>(m_form, "m_frmActive"); }
        }

        [Fact]
        public void WindowOpensWithItsTreeRoots()
        {
            TreeView tree = Open();
            string[] roots = tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
            Assert.Equal(new[] { "Serial", "Ethernet", "Favorite Group", "ADAM4500_5510Series", "Wireless Sensor Networks", "User Cloud", "EdgeHub" },
                roots.Take(7).ToArray());
            Assert.StartsWith("Adam.NET Utility", m_form.Text);
            Assert.Empty(m_messages);
        }

        // A search on the Ethernet root that asks i_szIP (ADAM_SEARCH_IP): the one module node it lists.
        private TreeNode SearchEthernet(string i_szIP)
        {
            Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", i_szIP);
            TreeView tree = Open();
            tree.SelectedNode = tree.Nodes[1];
            Call(m_form, "SearchFunction");
            return tree.Nodes[1].Nodes.Cast<TreeNode>().SelectMany(a => a.Nodes.Cast<TreeNode>()).Single();
        }

        // The search on the Ethernet root lists the module found (under Others: a loopback address
        // is on no adapter's network) and its node opens the module's page; with no module
        // answering the search adds nothing and says so.
        [Fact]
        public void EthernetSearchFindsTheModuleAndItsNodeOpensItsPage()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.20.5", "--type", "6050", "--firmware", "A1.02", "--mac", "00:D0:C9:00:20:05" });
            module.Start();
            try
            {
                TreeNode node = SearchEthernet("127.0.20.5");
                TreeView tree = node.TreeView;
                Assert.Equal(53, node.ImageIndex);
                tree.SelectedNode = node;
                Application.DoEvents();
                // firmware A1.02 (before 5): the first page of another network's module
                Assert.IsType<FormAdamTCPOther>(ActivePage);
                Assert.Equal(1, Field<ArrayList>(m_form, "m_adamList").Count);

                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", "127.0.20.6");
                tree.SelectedNode = tree.Nodes[1];
                Call(m_form, "SearchFunction");
                Assert.Empty(tree.Nodes[1].Nodes.Cast<TreeNode>().SelectMany(a => a.Nodes.Cast<TreeNode>()));
                Assert.Contains(m_messages, m => m.Contains("No module was found"));
            }
            finally
            {
                module.Stop();
            }
        }

        // Before a firmware 5 module's nodes open their pages, the window reads the module's
        // Modbus address table (its ID, then the table), which it gives the pages.
        [Fact]
        public void WindowReadsTheModbusAddressTableOfAFirmware5Module()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.20.7", "--type", "6050", "--firmware", "A5.00",
                "--modbus-table", "<ModbusAddress><ref0x><item name=\"DI status\" base=\"5\"/></ref0x></ModbusAddress>" });
            module.Start();
            try
            {
                Open();
                AdamSocket adamUDP = new AdamSocket();
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.20.7", System.Net.Sockets.ProtocolType.Udp));
                m_form.GetType().GetField("m_adamUDP", ANY).SetValue(m_form, adamUDP);
                Assert.True((bool)Call(m_form, "RefreshModbusTable"));
                Assert.Equal(module.ModbusTable, Field<string>(m_form, "m_szLastModbusXml"));
                adamUDP.Disconnect();
            }
            finally
            {
                module.Stop();
            }
        }

        // A module that stops answering in the middle of its Modbus address table's upload: the
        // download gives up (the window then asks again from the start) instead of sending the
        // same request for ever.
        [Fact]
        public void ModbusTableDownloadEndsWhenTheModuleStopsAnswering()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.20.11", "--type", "6050", "--firmware", "A5.00" });
            module.Start();
            Open();
            AdamSocket adamUDP = new AdamSocket();
            adamUDP.SetTimeout(1000, 1000, 1000);
            try
            {
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.20.11", System.Net.Sockets.ProtocolType.Udp));
                m_form.GetType().GetField("m_adamUDP", ANY).SetValue(m_form, adamUDP);
                string szRecv;
                Assert.True(adamUDP.AdamTransaction("$01UMBINIT\r", out szRecv));
            }
            finally
            {
                module.Stop();
            }
            System.Threading.Tasks.Task<object> download = System.Threading.Tasks.Task.Run(() => Call(m_form, "DownloadModbusAddrGetData", 1000, ""));
            Assert.True(download.Wait(TimeSpan.FromSeconds(30)), "the download still asks after 30 s");
            Assert.False((bool)download.Result);
            adamUDP.Disconnect();
        }

        // An ADAM-6317's AI channel node opens its alarm page, which shows the channel's input
        // (read by the module's Modbus address table over Modbus/TCP) and keeps polling it.
        [Fact]
        public void Adam6317AiChannelNodeOpensItsAlarmPageWithTheInput()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.20.10", "--type", "6317", "--channel-mask", "02", "--range", "1=0143", "--reg", "2=49152",
                "--modbus-table", "<ModbusAddress><ref4x><item name=\"AI value\" base=\"1\"/></ref4x></ModbusAddress>" });
            module.Start();
            try
            {
                Open();
                AdamSocket adamUDP = new AdamSocket();
                Assert.True(adamUDP.Connect(AdamType.Adam6300, "127.0.20.10", System.Net.Sockets.ProtocolType.Udp));
                m_form.GetType().GetField("m_adamUDP", ANY).SetValue(m_form, adamUDP);
                m_form.GetType().GetField("m_adamModbusSocket", ANY).SetValue(m_form, new AdamSocket());
                Call(m_form, "AfterSelect_ADAM6300Channel", Adam6000Type.Adam6317, 1, 100, new TreeNode("AI_01"));
                Form page = Assert.IsType<Advantech.OpcUa.Form63XXAlarmSetting>(ActivePage);
                Assert.Equal("5.000 V", page.Controls.Find("txtInputValue", true)[0].Text);
                module.Registers[1] = 57344;
                DateTime end = DateTime.Now.AddSeconds(3);
                while (DateTime.Now < end && page.Controls.Find("txtInputValue", true)[0].Text != "7.500 V")
                    Application.DoEvents();
                Assert.Equal("7.500 V", page.Controls.Find("txtInputValue", true)[0].Text);
                adamUDP.Disconnect();
            }
            finally
            {
                module.Stop();
            }
        }

        // An ADAM-5000/TCP's node lists the modules in its slots, and a GCL node as one of them
        // takes part in GCL.
        [Fact]
        public void Adam5000TcpNodeListsItsSlotsAndGcl()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.20.8", "--type", "5000", "--firmware", "A1.50", "--slots", "5017,,5051" });
            module.Start();
            try
            {
                TreeNode node = SearchEthernet("127.0.20.8");
                AdamSocket adamUDP = new AdamSocket();
                Assert.True(adamUDP.Connect(AdamType.Adam5000TCP, "127.0.20.8", System.Net.Sockets.ProtocolType.Udp));
                m_form.GetType().GetField("m_adamUDP", ANY).SetValue(m_form, adamUDP);
                Call(m_form, "AfterSelect_ADAM5000TcpDevice", node, Field<ArrayList>(m_form, "m_adamList"), 0, true, Field<int[]>(m_form, "m_iTimeout"));
                Assert.Equal(new[] { "5017(S0)", "5051(S2)", "GCL" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                // the wait dialog shown on its own thread while the slots are read closes itself
                // after a second; a window closed before it leaves Mono's X11 driver hanging later
                for (int i = 0; i < 50 && Application.OpenForms.Cast<Form>().Any(f => f is Advantech.AdamForm.FormWait); i++)
                    System.Threading.Thread.Sleep(100);
                adamUDP.Disconnect();
            }
            finally
            {
                module.Stop();
            }
        }

        // An ADAM-500 module over Ethernet names itself "0518": its module node opens the 518E page
        // with the module's channels.
        [Fact]
        public void Adam518ENodeOpensItsPageWithItsChannels()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.20.9", "--type", "0518", "--firmware", "A5.00" });
            module.Start();
            try
            {
                TreeNode node = SearchEthernet("127.0.20.9");
                AdamSocket adamUDP = new AdamSocket(), adamModbus = new AdamSocket();
                Assert.True(adamUDP.Connect(AdamType.Adam500, "127.0.20.9", System.Net.Sockets.ProtocolType.Udp));
                adamModbus.AdamSeriesType = AdamType.Adam6000;
                Assert.True(adamModbus.Connect("127.0.20.9", System.Net.Sockets.ProtocolType.Tcp, 502));
                m_form.GetType().GetField("m_adamUDP", ANY).SetValue(m_form, adamUDP);
                m_form.GetType().GetField("m_adamModbusSocket", ANY).SetValue(m_form, adamModbus);
                ArrayList adamList = Field<ArrayList>(m_form, "m_adamList");
                int[] iTimeout = Field<int[]>(m_form, "m_iTimeout");
                Call(m_form, "AfterSelect_ADAM500_ADAM200Device", node, adamList, 0, true, iTimeout);
                TreeNode sub = node.Nodes[0];
                Call(m_form, "AfterSelect_ADAM500DeviceSub", Call(m_form, "GetAdam500Type", sub.Text), sub, adamList, 0, iTimeout);
                Assert.IsType<Form518EAISetting>(ActivePage);
                Assert.Equal(8, ((DataGridView)ActivePage.Controls.Find("dgViewChannelMask", true)[0]).Rows.Count);
                adamUDP.Disconnect();
                adamModbus.Disconnect();
            }
            finally
            {
                module.Stop();
            }
        }

        // An ADAM-6300 TCP with its ADAM-217 (image 90): the module node opens the 217's AI page,
        // which shows a channel's value in its range and sets another range on the module.
        [Fact]
        public void Adam217NodeOpensItsAiPageWhichSetsARange()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.20.42", "--type", "0217", "--reg", "2=49152", "--reg", "202=322" });
            module.Start();
            try
            {
                TreeNode node = SearchEthernet("127.0.20.42");
                Assert.Equal(90, node.ImageIndex);
                AdamSocket adamUDP = new AdamSocket();
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.20.42", System.Net.Sockets.ProtocolType.Udp));
                m_form.GetType().GetField("m_adamUDP", ANY).SetValue(m_form, adamUDP);
                m_form.GetType().GetField("m_adamModbusSocket", ANY).SetValue(m_form, new AdamSocket());
                int[] iTimeout = Field<int[]>(m_form, "m_iTimeout");
                Call(m_form, "AfterSelect_ADAM500_ADAM200Device", node, Field<ArrayList>(m_form, "m_adamList"), 0, true, iTimeout);
                Call(m_form, "AfterSelect_ADAM217SubDeviceNode", new TreeViewEventArgs(node.Nodes[0]), "127.0.20.42", iTimeout);
                Form page = Assert.IsType<Form217AISetting>(ActivePage);
                DataGridView grid = (DataGridView)page.Controls.Find("dgViewChannelMask", true)[0];
                DateTime end = DateTime.Now.AddSeconds(3);
                while (DateTime.Now < end && !"2.5001 V".Equals(grid.Rows[1].Cells[1].Value))
                    Application.DoEvents();
                Assert.Equal("2.5001 V", grid.Rows[1].Cells[1].Value);

                ((ComboBox)page.Controls.Find("cbxChannel", true)[0]).SelectedIndex = 1;
                ((ComboBox)page.Controls.Find("cmbxInputRange", true)[0]).SelectedIndex = 0;
                ((Button)page.Controls.Find("btnApplyAIConfig", true)[0]).PerformClick();
                Assert.Equal(323, module.Registers[201]);
                adamUDP.Disconnect();
                Field<AdamSocket>(m_form, "m_adamModbusSocket").Disconnect();
            }
            finally
            {
                module.Stop();
            }
        }

        // A search on COM4 (the serial stand-in's pseudo-terminal, the module at address 2 named
        // i_szName) finds one module; i_check gets its node.
        private void SearchCom4(string i_szName, Action<TreeNode> i_check, params string[] i_args)
        {
            PtyPair pty = new PtyPair(4);
            SerialModule module = SerialModule.FromArgs(new[] { "--device", pty.Device, "--address", "2", "--name", i_szName }.Concat(i_args).ToArray());
            module.Start();
            try
            {
                TreeView tree = Open();
                TreeNode com = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "COM4");
                tree.SelectedNode = com;
                Application.DoEvents();
                Call(m_form, "SearchFunction");
                i_check(Assert.Single(com.Nodes.Cast<TreeNode>()));
            }
            finally
            {
                m_form.Dispose();
                m_form = null;
                module.Stop();
                pty.Dispose();
            }
        }

        // COM4 is the serial stand-in's pseudo-terminal: the window lists it, and a search on it
        // adds the module under the COM node; Allow Calibration enables its open page's calibration panel.
        [Fact]
        public void ComSearchFindsTheSerialModule()
        {
            SearchCom4("4017", node =>
            {
                Assert.Equal("4017(02h)", node.Text);
                node.TreeView.SelectedNode = node;
                Application.DoEvents();
                Control panel = ActivePage.Controls.Find("panelCalibration", true)[0];
                Assert.False(panel.Enabled);
                Field<ToolStripMenuItem>(m_form, "allowCalibrationToolStripMenuItem").PerformClick();
                Assert.True(panel.Enabled);
            });
        }

        // An ADAM-518 that the search finds on COM4 gets the ADAM-500 image, and its node opens the ADAM-518 page.
        [Fact]
        public void ComSearchFindsAnAdam500ModuleAndOpensItsPage()
        {
            SearchCom4("518", node =>
            {
                Assert.Equal(82, node.ImageIndex);
                node.TreeView.SelectedNode = node;
                Application.DoEvents();
                Assert.IsType<FormAdam518>(ActivePage);
            });
        }

        // The ADAM-518 page's sampling rate per channel is the filter's total rate shared by the
        // enabled channel groups: the 60 Hz filter's 10 Hz over channels 0 and 1 (two groups) give 5 Hz.
        [Fact]
        public void Adam518PageSharesTheSamplingRateAmongItsEnabledGroups()
        {
            SearchCom4("518", node =>
            {
                node.TreeView.SelectedNode = node;
                Application.DoEvents();
                Assert.Equal("5 Hz", ActivePage.Controls.Find("txtSamplingRatePerCh", true)[0].Text);
            }, "--setting", "$5=000003");
        }

        // An ADAM-4021 that a Modbus RTU search finds on COM4 (its name in input registers
        // 30211-30212) gets the Modbus image, and its node opens the 4021's Modbus RTU page.
        [Fact]
        public void ModbusSearchFindsAnAdam4021AndOpensItsModbusPage()
        {
            m_bModbusSearch = true;
            SearchCom4("4021", node =>
            {
                Assert.Equal(15, node.ImageIndex);
                node.TreeView.SelectedNode = node;
                Application.DoEvents();
                Assert.IsType<FormAdam4021Mod>(ActivePage);
            }, "--reg", "211=16417");
        }

        // A favorite ADAM-6000 that does not answer: selecting it says so.
        [Fact]
        public void FavoriteDeviceThatDoesNotAnswerSaysSo()
        {
            m_szFavoriteIP = "127.0.20.9";
            TreeView tree = Open();
            Call(m_form, "AddNewGroup");
            TreeNode group = tree.Nodes[2].Nodes.Cast<TreeNode>().Single(n => n.Text == "Line 1");
            tree.SelectedNode = group;
            Call(m_form, "AddNewDevice");
            tree.SelectedNode = Assert.Single(group.Nodes.Cast<TreeNode>());
            Application.DoEvents();
            Assert.Contains(m_messages, m => m.Contains("Get module information failed!"));
        }

        // Sort Up on a group's first device (the tree's context menu offers it there) leaves the
        // group's devices as they were.
        [Fact]
        public void SortUpOnTheFirstFavoriteDeviceKeepsTheGroup()
        {
            TreeView tree = Open();
            Call(m_form, "AddNewGroup");
            TreeNode group = tree.Nodes[2].Nodes.Cast<TreeNode>().Single(n => n.Text == "Line 1");
            tree.SelectedNode = group;
            Call(m_form, "AddNewDevice");
            tree.SelectedNode = group;
            Call(m_form, "AddNewDevice");
            Assert.Equal(2, group.Nodes.Count);
            Call(m_form, "SortTheDeviceUpDown", group.Nodes[0], true);
            Assert.Equal(2, group.Nodes.Count);
            Assert.Equal(2, Field<DataSet>(m_form, "dsUserDfd").Tables["Line 1"].Rows.Count);
        }

        // With Auto-Initial Group on, a favorite group made in the window, with a device in it, is
        // saved on the way out and stands in the tree again at the next start.
        [Fact]
        public void FavoriteGroupSavedOpensAgain()
        {
            // no group saved before, and Auto-Initial Group off at the first start
            string szSaved = Path.Combine(Application.StartupPath, "Data", "AdvInitialGroup.xml");
            File.Delete(szSaved);
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Advantech\\Adam.NET Utility").SetValue("AutoOpenFileInitialization", "MANUAL");
            TreeView tree = Open();
            Assert.Empty(tree.Nodes[2].Nodes);
            Assert.True((bool)Call(m_form, "SetAutoOpenFileState", "AUTO"));
            try
            {
                Call(m_form, "AddNewGroup");
                tree.SelectedNode = tree.Nodes[2].Nodes.Cast<TreeNode>().Single(n => n.Text == "Line 1");
                Call(m_form, "AddNewDevice");
                Call(m_form, "SaveFileInitial");
                m_form.Dispose();

                tree = Open();
                TreeNode group = Assert.Single(tree.Nodes[2].Nodes.Cast<TreeNode>());
                Assert.Equal("Line 1", group.Text);
                Assert.EndsWith("-[Pump]", Assert.Single(group.Nodes.Cast<TreeNode>()).Text);
                Assert.Equal("Pump", Field<DataSet>(m_form, "dsUserDfd").Tables["Line 1"].Rows[0]["Title"]);
            }
            finally
            {
                Call(m_form, "SetAutoOpenFileState", "MANUAL");
                File.Delete(szSaved);
            }
        }

        // Tools > Html Files Packager with gzip: the ticked page is packed from its temporary .gz
        // copy, which goes afterwards; a .gz file of the user's in the same folder stays.
        [Fact]
        public void HtmlFilesPackagerKeepsTheUsersOwnGzipFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "FormMainTests_html");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "index.htm"), "<html><body>Pump</body></html>");
            File.WriteAllBytes(Path.Combine(dir, "logo.gz"), new byte[] { 0x1F, 0x8B, 8, 0 });
            m_driver = new System.Windows.Forms.Timer { Interval = 100 };
            StartDriver();
            try
            {
                using (Form packager = new Advantech.IOUserCtl.FormHtmlFilesPackager())
                {
                    packager.Show();
                    Field<TextBox>(packager, "txtSourceFolder").Text = dir;
                    // the folder as Browse takes it
                    packager.GetType().GetField("m_SourceFolderPath", ANY).SetValue(packager, dir);
                    Call(packager, "btnRefresh_Click", null, EventArgs.Empty);
                    foreach (DataGridViewRow row in Field<DataGridView>(packager, "dgvFileList").Rows)
                        row.Cells[0].Value = (string)row.Cells[6].Value == "index.htm";
                    Field<CheckBox>(packager, "cbxGzipCompression").Checked = true;
                    Field<TextBox>(packager, "txtSavePath").Text = Path.Combine(dir, "web.ehf");
                    Call(packager, "btnApply_Click", null, EventArgs.Empty);
                }
                Assert.Contains(m_messages, m => m.Contains("Encapsulated Embed HTML File done!"));
                Assert.True(File.Exists(Path.Combine(dir, "web.ehf")));
                Assert.False(File.Exists(Path.Combine(dir, "index.htm.gz")));
                Assert.True(File.Exists(Path.Combine(dir, "logo.gz")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

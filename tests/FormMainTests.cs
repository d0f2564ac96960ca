using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, ANY).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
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
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", "127.0.20.5");
                TreeView tree = Open();
                tree.SelectedNode = tree.Nodes[1];
                Call(m_form, "SearchFunction");
                TreeNode node = tree.Nodes[1].Nodes.Cast<TreeNode>().SelectMany(a => a.Nodes.Cast<TreeNode>()).Single();
                Assert.Equal(53, node.ImageIndex);
                tree.SelectedNode = node;
                Application.DoEvents();
                Assert.NotNull(ActivePage);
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

        // COM4 is the serial stand-in's pseudo-terminal: the window lists it, and a search on it
        // adds the module under the COM node; Allow Calibration enables its open page's calibration panel.
        [Fact]
        public void ComSearchFindsTheSerialModule()
        {
            PtyPair pty = new PtyPair(4);
            SerialModule module = SerialModule.FromArgs(new[] { "--device", pty.Device, "--address", "2", "--name", "4017" });
            module.Start();
            try
            {
                TreeView tree = Open();
                TreeNode com = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "COM4");
                tree.SelectedNode = com;
                Application.DoEvents();
                Call(m_form, "SearchFunction");
                TreeNode node = Assert.Single(com.Nodes.Cast<TreeNode>());
                Assert.Equal("4017(02)", node.Text);
                tree.SelectedNode = node;
                Application.DoEvents();
                Control panel = ActivePage.Controls.Find("panelCalibration", true)[0];
                Assert.False(panel.Enabled);
                Field<ToolStripMenuItem>(m_form, "allowCalibrationToolStripMenuItem").PerformClick();
                Assert.True(panel.Enabled);
            }
            finally
            {
                m_form.Dispose();
                m_form = null;
                module.Stop();
                pty.Dispose();
            }
        }

        // An ADAM-518 that the search finds on COM4 gets the ADAM-500 image, and its node opens the ADAM-518 page.
        [Fact]
        public void ComSearchFindsAnAdam500ModuleAndOpensItsPage()
        {
            PtyPair pty = new PtyPair(4);
            SerialModule module = SerialModule.FromArgs(new[] { "--device", pty.Device, "--address", "2", "--name", "518" });
            module.Start();
            try
            {
                TreeView tree = Open();
                TreeNode com = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "COM4");
                tree.SelectedNode = com;
                Application.DoEvents();
                Call(m_form, "SearchFunction");
                TreeNode node = Assert.Single(com.Nodes.Cast<TreeNode>());
                Assert.Equal(82, node.ImageIndex);
                tree.SelectedNode = node;
                Application.DoEvents();
                Assert.IsType<FormAdam518>(ActivePage);
            }
            finally
            {
                m_form.Dispose();
                m_form = null;
                module.Stop();
                pty.Dispose();
            }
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
    }
}

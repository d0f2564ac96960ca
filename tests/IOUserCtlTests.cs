/*
 * Exercises the helpers and controls of the I/O pages on their own. It covers ClassBasicFcn's
 * registry, XML dataset, table lookup, checksum and number parsing. It also covers the
 * TreeListViewEx channel tree, the wave scan graph fed by its page's timer, the safety value form,
 * and the AI range panel read from a module over UDP. Controls are placed on real forms and shown,
 * so that layout, events and drawing run. Shared state such as the registry, the thread culture or
 * temp files is restored in finally blocks.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;
using AdamEthernetModule;
using System.Net.Sockets;
using Microsoft.Win32;
using Xunit;

namespace AdamNET.Tests
{
    public class ClassBasicFcnTests
    {
        [Fact]
        public void RegistrySettingIsWrittenAndReadUnderTheProgramKey()
        {
            // A subkey of its own under HKEY_CURRENT_USER, removed afterwards, so the first read
            // finds no value.
            string key = "SOFTWARE\\Advantech\\Adam.NET Utility Tests";
            try
            {
                string value;
                // Reading a value that is not there returns false rather than throwing.
                Assert.False(ClassBasicFcn.GetRegistryKeyContext(key, "EnableAutomaticCheckUpdate", out value));
                Assert.True(ClassBasicFcn.SetRegistryKeyContext(key, "EnableAutomaticCheckUpdate", "TRUE"));
                Assert.True(ClassBasicFcn.GetRegistryKeyContext(key, "EnableAutomaticCheckUpdate", out value));
                Assert.Equal("TRUE", value);
            }
            finally
            {
                // Passing false as the second argument keeps the cleanup from throwing if the key
                // was never created.
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }

        [Fact]
        public void ConfigurationDataSetReadsBackAsSaved()
        {
            // A fixed file in the temp folder, deleted once it has been read back.
            string file = Path.Combine(Path.GetTempPath(), "ioUserCtlCfg.xml");
            DataSet ds = new DataSet("CFG_Adam4017");
            DataTable dt = new DataTable("AiMask");
            dt.Columns.Add("Ch0");
            dt.Rows.Add("True");
            ds.Tables.Add(dt);
            // An empty table still round-trips and can be found by name.
            ds.Tables.Add(new DataTable("Module"));
            ClassBasicFcn.SaveXmlDataset(file, ref ds);

            DataSet read;
            Assert.True(ClassBasicFcn.GetXmlDataset(file, out read));
            Assert.Equal("CFG_Adam4017", read.DataSetName);
            Assert.Equal("True", read.Tables["AiMask"].Rows[0]["Ch0"]);
            Assert.NotNull(read.Tables["Module"]);
            File.Delete(file);

            // Once the file is gone, the read returns false and sets the out value to null.
            Assert.False(ClassBasicFcn.GetXmlDataset(file, out read));
            Assert.Null(read);
        }

        [Fact]
        public void ModuleDescriptionIsFoundInTheProductTable()
        {
            DataSet ds = new DataSet();
            // The table is named after the product family and looked up by that name, with one row
            // per module type.
            DataTable dt = ds.Tables.Add("APAX-5000");
            dt.Columns.Add("ModuleType");
            dt.Columns.Add("Description");
            dt.Rows.Add("5017", "12-ch AI");
            dt.Rows.Add("5046", "24-ch DO");

            string desc;
            int row = -1;
            // Finds the row whose ModuleType is 5046 and returns its Description.
            Assert.True(ClassBasicFcn.GetTargetRowContext("5046", "APAX-5000", "ModuleType", ref ds, "Description", out desc));
            Assert.Equal("24-ch DO", desc);
            // The row index comes back through ref: 5017 is in the first row, so the index is 0.
            Assert.True(ClassBasicFcn.CheckDsTableStringExist("5017", "APAX-5000", "ModuleType", ref ds, ref row));
            Assert.Equal(0, row);
            // An unknown module type and an unknown table name both return false.
            Assert.False(ClassBasicFcn.GetTargetRowContext("5090", "APAX-5000", "ModuleType", ref ds, "Description", out desc));
            Assert.False(ClassBasicFcn.GetTargetRowContext("5017", "ADAM-6100", "ModuleType", ref ds, "Description", out desc));
        }

        [Fact]
        public void FirmwareChecksumLeavesOutItsOwnTrailer()
        {
            // Four payload bytes followed by a four-byte trailer.
            byte[] image = { 0x10, 0xF0, 0xFF, 0x01, 0xAA, 0xBB, 0xCC, 0xDD };
            byte[] sum;
            ClassBasicFcn.GetChecksum(image, out sum);
            // Only the first four bytes are summed: 0x10 + 0xF0 + 0xFF + 0x01 = 0x200, written
            // big-endian as 00 00 02 00. Adding the trailer too would give 0x50E instead.
            Assert.Equal(new byte[] { 0x00, 0x00, 0x02, 0x00 }, sum);
        }

        [Fact]
        public void ValuesWithADotParseInAnyCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // German culture uses the comma as the decimal separator, yet "2.5" must still
                // read as two and a half.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal(2.5f, ClassBasicFcn.ConvertUSSingle("2.5"));
                // Text that is not a number throws FormatException rather than returning a
                // default.
                Assert.Throws<FormatException>(() => ClassBasicFcn.ConvertUSSingle("2,5x"));
            }
            finally
            {
                // The culture belongs to the thread and outlives the test on it, so it is put
                // back.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }

    public class TreeListViewTests
    {
        [Fact]
        public void ChannelTreeOpensAGroupAndReportsTheSelectedRow()
        {
            using (Form page = new Form())
            {
                TreeListViewEx tree = new TreeListViewEx();
                tree.Dock = DockStyle.Fill;
                page.Controls.Add(tree);
                tree.Columns.AddRange(new TreeListColumn[] { new TreeListColumn("name", "Name") { Width = 120 }, new TreeListColumn("value", "Value") });
                // Nodes are added between BeginUpdate and EndUpdate; Ch0 holds four cell values
                // and its children hold two each.
                tree.BeginUpdate();
                Advantech.IOUserCtl.Node ch0 = new Advantech.IOUserCtl.Node(new object[] { "Ch0", "1", null, null });
                tree.Nodes.Add(ch0);
                ch0.Nodes.Add(new Advantech.IOUserCtl.Node(new object[] { "Type", null }));
                ch0.Nodes.Add(new Advantech.IOUserCtl.Node(new object[] { "Value", null }));
                tree.Nodes.Add(new Advantech.IOUserCtl.Node(new object[] { "Ch1", null }));
                tree.EndUpdate();
                page.Show();

                Advantech.IOUserCtl.Node expanding = null;
                tree.NotifyBeforeExpand += (node, isExpanding) => { if (isExpanding) expanding = node; };
                object selected = null;
                tree.AfterSelect += (sender, e) => selected = sender;

                // Rows are RowHeight tall and the first band is the column header. With Ch0
                // collapsed, the band starting at 2 × RowHeight is therefore Ch1, and the +2 keeps
                // the point inside that band.
                int row = tree.RowHeight;
                Assert.Same(tree.Nodes[1], tree.GetNodeAt(new Point(5, row * 2 + 2)));
                // Expanding raises NotifyBeforeExpand with the node and true.
                ch0.Expand();
                Assert.Same(ch0, expanding);
                // After expanding, the bands below the header are Ch0, Type, Value and Ch1, so the
                // band starting at 3 × RowHeight is Value.
                Assert.Same(ch0.Nodes[1], tree.GetNodeAt(new Point(5, row * 3 + 2)));
                // NodeIndex counts within the parent: Value is Ch0's second child.
                Assert.Equal(1, ch0.Nodes[1].NodeIndex);

                // Sets cell 1 of the node, which is read back through the indexer.
                ch0.Nodes[1].SetDataByIdx(1, "True");
                Assert.Equal("True", ch0.Nodes[1][1]);
                // Setting FocusedNode raises AfterSelect with the node as sender.
                tree.FocusedNode = ch0.Nodes[1];
                Assert.Same(ch0.Nodes[1], selected);

                using (Bitmap bmp = new Bitmap(tree.Width, tree.Height))
                {
                    tree.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    // Painting is judged only by two pixels differing, which shows the control
                    // drew more than one flat fill.
                    Assert.NotEqual(bmp.GetPixel(0, 0), bmp.GetPixel(bmp.Width / 2, bmp.Height - 2));
                }
            }
        }
    }

    public class FormWaveScanTests
    {
        [Fact]
        public void WaveScanPageTakesChannelValuesFromItsModulePage()
        {
            // The page's refresh timer is handed over by ref together with the channel arrays, and
            // it is created stopped.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            bool[] enabled = { true, true };
            // Channel 0 spans 0 to 10 and channel 1 spans 0 to 20.
            float[] high = { 10f, 20f }, low = { 0f, 0f };
            string[] unit = { "V", "mA" };
            using (FormWaveScan scan = new FormWaveScan("Adam4017", ref timer, ref enabled, 2, ref high, ref low, ref unit, 500))
            {
                // the page's tick feeds the form; the form starts the stopped timer it is handed
                timer.Interval = 50;
                timer.Tick += (s, e) => scan.RefreshWaveScanGraph(new double[] { 5.0, 4.0 });
                scan.Show();
                Control history = scan.Controls.Find("txtHistory", true)[0];
                DateTime until = DateTime.Now.AddSeconds(10);
                // txtHistory counts the samples taken; messages are pumped for up to ten seconds
                // until two have arrived.
                while (int.Parse(history.Text) < 2 && DateTime.Now < until)
                    Application.DoEvents();
                // The timer is stopped before the checks, so no new samples arrive while the graph
                // is read.
                timer.Enabled = false;
                Assert.True(int.Parse(history.Text) >= 2);
                Assert.Contains("Mb(free)", scan.Controls.Find("labelResidual", true)[0].Text);
                // each pen draws its own channel: 5 of 0~10 and 4 of 0~20 on the plot's 0..100
                Control trend = scan.Controls.Find("adamTrend", true)[0];
                // m_Graph is private, so reflection reads the points held by AdamTrend. Each entry
                // is one sample, with one value per pen.
                System.Collections.Generic.List<float[]> graph = (System.Collections.Generic.List<float[]>)typeof(Advantech.Graph.AdamTrend)
                    .GetField("m_Graph", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(trend);
                // Scaling is (value − low) / (high − low) × 100, so (5 − 0) / 10 × 100 = 50 and (4
                // − 0) / 20 × 100 = 20.
                Assert.Equal(new[] { 50f, 20f }, new[] { graph[graph.Count - 1][0], graph[graph.Count - 1][1] });
                // and is drawn: pen 0 is red
                using (Bitmap bmp = new Bitmap(trend.Width, trend.Height))
                {
                    trend.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    // Scans every pixel for an exact match with red.
                    Assert.Contains(Enumerable.Range(0, bmp.Width * bmp.Height), i => bmp.GetPixel(i % bmp.Width, i / bmp.Width).ToArgb() == Color.Red.ToArgb());
                }
            }
        }
    }

    public class FormSafetySettingTests
    {
        /// <summary>
        /// The form is shown before the click, so its controls exist and respond.
        /// </summary>
        private static void Apply(Form form)
        {
            form.Show();
            ((Button)form.Controls.Find("btnApply", true)[0]).PerformClick();
        }

        [Fact]
        public void DoModuleHandsOverCheckedChannelsAndAoModuleItsValues()
        {
            string[] texts = null;
            bool[] states = null;
            // With null values and ranges, the form works on digital outputs, and the states it
            // was given come back unchanged on Apply.
            using (FormSafetySetting doForm = new FormSafetySetting(3, 2, null, null, new[] { false, true, false }))
            {
                doForm.ApplySafetyValueClick += (sz, b) => { texts = sz; states = b; };
                Apply(doForm);
                Assert.Equal(new[] { false, true, false }, states);
            }
            // With values and range names, each value comes back as text with three decimals: 1.5
            // becomes 1.500 and −2 becomes −2.000. The states stay false, as the new array holds
            // them.
            using (FormSafetySetting aoForm = new FormSafetySetting(2, 4, new[] { 1.5f, -2f }, new[] { "0~10 V", "+/-10 V" }, new bool[2], 100))
            {
                aoForm.ApplySafetyValueClick += (sz, b) => { texts = sz; states = b; };
                Apply(aoForm);
                Assert.Equal(new[] { "1.500", "-2.000" }, texts);
                Assert.Equal(new[] { false, false }, states);
            }
        }
    }

    public class SettingAITests
    {
        [Fact]
        public void SettingAIShowsTheChannelsRangeFromTheModuleAndHandsTheChosenRangeToItsPage()
        {
            // The module reports range code 0143 on channel 1.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.2", "--type", "6017", "--range", "1=0143" });
            module.Start();
            AdamSocket adamUDP = new AdamSocket();
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                // Connects over UDP, with one-second timeouts, to read the channel's range.
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.0.2", ProtocolType.Udp));
                using (Form page = new Form())
                {
                    SettingAI setting = new SettingAI();
                    page.Controls.Add(setting);
                    page.Show();
                    // The combo lists two range names in code order, so 0x0142 is index 0 and
                    // 0x0143 is index 1.
                    setting.SetRangeComboBox(new[] { AnalogInput.GetRangeName((ushort)0x0142), AnalogInput.GetRangeName((ushort)0x0143) });

                    // What a page does when channel 1 is selected in its list.
                    ushort usRange;
                    Assert.True(adamUDP.AnalogInput().GetInputRange(1, out usRange));
                    // The range read from the module is turned back into its name and then into
                    // its combo index, here 1, which SetChannelInfo selects.
                    setting.SetChannelInfo(setting.GetChannelRangeIdx(AnalogInput.GetRangeName(usRange)), true);

                    string applied = null;
                    // The handler receives the combo by ref along with an all-channels flag; the
                    // combo's text is the chosen range name.
                    setting.ApplySetRangeClick += (ref ComboBox cbx, bool all) => applied = cbx.Text;
                    ((Button)setting.Controls.Find("btnApplySelRange", true)[0]).PerformClick();
                    // This is the name of range 0x0143 as shown in the combo.
                    Assert.Equal("+/- 10 V", applied);
                }
            }
            finally
            {
                adamUDP.Disconnect();
                module.Stop();
            }
        }
    }
}

/*
 * Drives the RFID reader search, tag inventory, tag I/O and ASCII terminal forms against an
 * RfidReader serving a pseudo-terminal, and checks the tree, the forms' texts and the reader's tag
 * memory. Every test uses its own COM number, 170 to 174, so no two tests share a pty. ReaderLink
 * owns the pty and, when asked for, a started reader. Its Open gives a port opened through
 * RFIDReaderLib, which each test closes in a finally block before the link is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Advantech.RFID;
using Xunit;

namespace AdamNET.Tests
{
    // The RFID pages made as FormMain makes them, against the reader stand-in on a
    // pseudo-terminal (COM n through ADAM_COMn) with two tags: an ADAM-4150 and an ADAM-4117
    // that is powered off.
    public class RfidPageTests
    {
        /// <summary>
        /// Ties a pty to an optional reader on it; without a reader the port exists but nothing
        /// answers, and Reader stays null.
        /// </summary>
        private sealed class ReaderLink : IDisposable
        {
            public readonly int Com;
            public readonly RfidReader.RfidReader Reader;
            private readonly PtyPair m_pty;

            public ReaderLink(int i_com, bool i_bReader)
            {
                Com = i_com;
                m_pty = new PtyPair(i_com);
                if (!i_bReader)
                    return;
                // The second tag carries ",off", the powered-off ADAM-4117 the terminal test
                // expects no reply from.
                Reader = RfidReader.RfidReader.FromArgs(new[] { "--device", m_pty.Device,
                    "--tag", "E2003412B802011526801234=4150", "--tag", "E2003412B802011526805678=4117,off" });
                Reader.Start();
            }

            public RFIDReaderObj Open()
            {
                // Any result other than RFID_SUCCESS fails the test here, before a form is built
                // on a closed port.
                RFIDReaderObj reader = new RFIDReaderObj { comPort = Com };
                Assert.Equal(RFIDReaderLib.RFID_SUCCESS, RFIDReaderLib.OpenRfidComPort(ref reader));
                return reader;
            }

            /// <summary>
            /// Stops the reader before disposing the pty it reads from.
            /// </summary>
            public void Dispose()
            {
                if (Reader != null)
                    Reader.Stop();
                m_pty.Dispose();
            }
        }

        /// <summary>
        /// Only the "RFID" root, under which the forms add reader nodes.
        /// </summary>
        private static TreeView RfidTree()
        {
            TreeView tree = new TreeView();
            tree.Nodes.Add("RFID");
            return tree;
        }

        // The reader search finds the reader on its COM port, adds it under the RFID root, and
        // the reader's page shows what it reports.
        [Fact]
        public void SearchReaderFindsTheReaderAndAddsItToTheTree()
        {
            using (ReaderLink link = new ReaderLink(170, true))
            {
                TreeView tree = RfidTree();
                RFIDReaderObj reader = new RFIDReaderObj();
                using (FormSearchReader form = new FormSearchReader(ref tree, ref reader))
                {
                    // The search covers COM169 to COM170, and only COM170 has a reader.
                    form.Show();
                    ((NumericUpDown)form.Controls.Find("nudTo", true)[0]).Value = 170;
                    ((NumericUpDown)form.Controls.Find("nudFrom", true)[0]).Value = 169;
                    ((Button)form.Controls.Find("btnSearch", true)[0]).PerformClick();
                    Assert.Equal("Found CF-RU5202 on COM170.", form.Controls.Find("lblResult", true)[0].Text);
                }
                // FullPath joins the node texts with the TreeView's default backslash separator.
                Assert.Equal("RFID\\Reader CF-RU5202 (COM170)", tree.Nodes[0].Nodes[0].FullPath);
                // The search hands back the reader it opened through the ref argument, and a
                // nonzero portHandler marks its port as open; the port is closed at the end of the
                // test.
                Assert.NotEqual(0, reader.portHandler);
                using (FormCFRU5202 page = new FormCFRU5202(reader))
                    Assert.Contains("Reader: CF-RU5202", page.Controls.Find("lblInfo", true)[0].Text);
                RFIDReaderLib.CloseRfidComPort(ref reader);
            }
        }

        // The tag search lists the two tags' EPCs and puts them, with "Batch", under the reader.
        [Fact]
        public void InventoryListsTheTagsInTheField()
        {
            using (ReaderLink link = new ReaderLink(171, true))
            {
                TreeView tree = RfidTree();
                // The reader node is added by hand as the search would name it, so the inventory
                // has a Nodes[0].Nodes[0] to put the tags under.
                tree.Nodes[0].Nodes.Add("Reader CF-RU5202 (COM171)");
                RFIDReaderObj reader = link.Open();
                try
                {
                    using (FormRfidInventory form = new FormRfidInventory(ref tree, ref reader))
                    {
                        Assert.True(form.StartTagInventory());
                        List<RFIDTagObj> tags = form.GetTagList();
                        // Both EPCs come back in the order the reader was given them, the
                        // powered-off 4117's tag included.
                        Assert.Equal(new[] { "E2003412B802011526801234", "E2003412B802011526805678" }, tags.ConvertAll(t => t.epc).ToArray());
                        TreeNodeCollection nodes = tree.Nodes[0].Nodes[0].Nodes;
                        // Three nodes: the two tags, then "Batch". A tag node's Tag is the very
                        // object GetTagList returned.
                        Assert.Equal(3, nodes.Count);
                        Assert.Same(tags[1], nodes[1].Tag);
                        Assert.Equal("Batch", nodes[2].Text);
                    }
                }
                finally
                {
                    RFIDReaderLib.CloseRfidComPort(ref reader);
                }
            }
        }

        // The I/O page of the ADAM-4150's tag writes a DO channel's setting, which the tag then
        // holds.
        [Fact]
        public void IoPageWritesADoSettingToTheTag()
        {
            using (ReaderLink link = new ReaderLink(172, true))
            {
                RFIDReaderObj reader = link.Open();
                RFIDTagObj tag = new RFIDTagObj { epc = "E2003412B802011526801234", moduleId = "4150", bIsOnLineMode = true };
                StatusStrip status = new StatusStrip();
                // A single label, because FormAdamIO's result is read from Items[0].
                status.Items.Add(new ToolStripStatusLabel());
                try
                {
                    using (FormAdamIO form = new FormAdamIO(RFIDReaderLib.GetAdam4100Type(tag.moduleId), reader, tag, ref status))
                    {
                        form.Show();
                        ((ComboBox)form.Controls.Find("cboDoChannel", true)[0]).SelectedIndex = 1;
                        ((ComboBox)form.Controls.Find("cboDoMode", true)[0]).SelectedIndex = AdamIoConstant.DO_MODE_PULSE_OUTPUT;
                        ((CheckBox)form.Controls.Find("chkDoFsv", true)[0]).Checked = true;
                        ((NumericUpDown)form.Controls.Find("nudPulseLow", true)[0]).Value = 20;
                        ((TabControl)form.Controls.Find("tabControl", true)[0]).SelectedIndex = 2;
                        ((Button)form.Controls.Find("btnDoApply", true)[0]).PerformClick();
                        Assert.Equal("Write DO 1: done", status.Items[0].Text);
                    }
                    // After the form is disposed, the tag's DO1 memory must hold the written
                    // setting as comma-separated fields, the third being 20 from nudPulseLow.
                    Assert.Equal("1,1,20,500,0,100,500,500", link.Reader.Tags[0].Memory["DO1"]);
                }
                finally
                {
                    RFIDReaderLib.CloseRfidComPort(ref reader);
                }
            }
        }

        // The RFID terminal shows the reply of a powered module, and no response from one that is
        // powered off.
        [Fact]
        public void TerminalShowsTheModulesReply()
        {
            using (ReaderLink link = new ReaderLink(173, true))
            {
                RFIDReaderObj reader = link.Open();
                List<RFIDTagObj> tags = new List<RFIDTagObj> {
                    new RFIDTagObj { epc = "E2003412B802011526801234", moduleId = "4150" },
                    new RFIDTagObj { epc = "E2003412B802011526805678", moduleId = "4117" } };
                try
                {
                    using (FormRfidAsciiCommand form = new FormRfidAsciiCommand(reader, tags))
                    {
                        form.Show();
                        TextBox response = (TextBox)form.Controls.Find("txtResponse", true)[0];
                        form.Controls.Find("txtCommand", true)[0].Text = "$01M";
                        ((Button)form.Controls.Find("btnSend", true)[0]).PerformClick();
                        // The box shows the command echoed after "> ", then the module's reply,
                        // each line ended by CRLF.
                        Assert.Equal("> $01M\r\n!014150\r\n", response.Text);
                        ((ComboBox)form.Controls.Find("cboTag", true)[0]).SelectedIndex = 1;
                        ((Button)form.Controls.Find("btnSend", true)[0]).PerformClick();
                        // Index 1 is the powered-off 4117. Its failure text is appended after the
                        // first exchange, so only the end of the box is checked.
                        Assert.EndsWith("No response. The reader refused the command.\r\n", response.Text);
                    }
                }
                finally
                {
                    RFIDReaderLib.CloseRfidComPort(ref reader);
                }
            }
        }

        // A port where no reader answers: the search finds none and the tag search says why.
        [Fact]
        public void AReaderThatDoesNotAnswerIsReported()
        {
            // No reader is started, so the port exists but nothing answers on it.
            using (ReaderLink link = new ReaderLink(174, false))
            {
                TreeView tree = RfidTree();
                RFIDReaderObj reader = new RFIDReaderObj();
                using (FormSearchReader form = new FormSearchReader(ref tree, ref reader))
                {
                    form.Show();
                    ((NumericUpDown)form.Controls.Find("nudTo", true)[0]).Value = 174;
                    ((NumericUpDown)form.Controls.Find("nudFrom", true)[0]).Value = 174;
                    ((Button)form.Controls.Find("btnSearch", true)[0]).PerformClick();
                    Assert.Equal("No reader found.", form.Controls.Find("lblResult", true)[0].Text);
                }
                // A failed search adds no node and leaves the reader's portHandler at 0.
                Assert.Equal(0, tree.Nodes[0].Nodes.Count);
                Assert.Equal(0, reader.portHandler);

                // The port itself still opens, so the inventory is the step that finds the
                // silence.
                reader = link.Open();
                try
                {
                    using (FormRfidInventory form = new FormRfidInventory(ref tree, ref reader))
                    {
                        // Set to true first, so the later Assert.False proves StartTagInventory
                        // really ran and returned false.
                        bool bStarted = true;
                        Assert.Equal("Failed to search tags. The reader does not answer.",
                            BrilatiaMappingPageTests.CloseMessageBox(() => bStarted = form.StartTagInventory()));
                        Assert.False(bStarted);
                        // After a failed start, GetTagList gives null rather than an empty list.
                        Assert.Null(form.GetTagList());
                    }
                }
                finally
                {
                    RFIDReaderLib.CloseRfidComPort(ref reader);
                }
            }
        }
    }
}

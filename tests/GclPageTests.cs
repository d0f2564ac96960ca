/*
 * Runs AdamForm's GCL pages and dialogs against an `EthernetModule` that each test starts on its
 * own loopback address, with its type, firmware and registers set from command-line style
 * arguments. Each test connects an `AdamSocket` over UDP, and usually a second one over Modbus TCP
 * on port 502, then builds the page with the same arguments `FormMain` passes. The private
 * handlers and fields are reached through the reflection helpers `Field` and `Call`. Modal dialogs
 * are driven through `OnDialog`, and the assertions check both what the module stored and what the
 * page holds. Each `finally` block closes the page, disconnects the sockets and stops the module.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>AdamForm's GCL pages, made as FormMain makes them, against the Ethernet module stand-in.</summary>
    public class GclPageTests
    {
        /// <summary>
        /// Reads a non-public instance field by name and casts it to `T`. A misspelt name makes
        /// `GetField` return null, which fails with a `NullReferenceException`, and a wrong `T`
        /// fails the cast.
        /// </summary>
        private static T Field<T>(object i_form, string i_szName)
        {
            return (T)i_form.GetType().GetField(i_szName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(i_form);
        }

        /// <summary>
        /// Invokes a non-public instance method by name. `i_args` must match its parameters in
        /// count and type. An exception thrown inside the method arrives wrapped in a
        /// `TargetInvocationException`.
        /// </summary>
        private static void Call(object i_form, string i_szMethod, params object[] i_args)
        {
            i_form.GetType().GetMethod(i_szMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(i_form, i_args);
        }

        // Runs i_open, which shows a modal dialog of type T; i_act works on the dialog once it is up.
        // Message boxes it raises are closed and their captions collected.
        internal static string OnDialog<T>(Action i_open, Action<T> i_act) where T : Form
        {
            // Holds the caption of the last message box closed. It stays null when none appeared,
            // which is what the tests assert as success.
            string szShown = null;
            bool bDone = false;
            // A Windows Forms timer ticks on the UI thread only while messages are pumped. The
            // modal loop that `i_open` enters is what lets the ticks run while `i_open` has not
            // returned.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Message boxes are looked for first, and one is closed per tick. Any error raised
                // by the dialog or by `i_act` is therefore cleared before the next dialog lookup.
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.GetType().Name.Contains("MessageBox"))
                    {
                        szShown = frm.Text;
                        frm.Close();
                        return;
                    }
                }
                foreach (Form frm in Application.OpenForms)
                {
                    // With `T` as `Form`, any visible open form matches, so those callers pass an
                    // empty `i_act` and use only the returned caption. `Visible` makes the tick
                    // wait until the dialog is actually shown.
                    if (frm is T && !bDone && frm.Visible)
                    {
                        // Set before `i_act` runs, so a tick that comes while `i_act` is still
                        // working does not act on the same dialog a second time.
                        bDone = true;
                        i_act((T)frm);
                        return;
                    }
                }
            };
            timer.Start();
            // Returns only after the dialog it opened has closed, so the timer is stopped after
            // all the work on the dialog is done.
            i_open();
            timer.Stop();
            timer.Dispose();
            return szShown;
        }

        /// <summary>
        /// Four labels, because the pages write their messages into `Items[1]` and `Items[2]`,
        /// which the tests then read.
        /// </summary>
        private static StatusStrip NewStatusStrip()
        {
            StatusStrip status = new StatusStrip();
            for (int i = 0; i < 4; i++)
                status.Items.Add(new ToolStripStatusLabel());
            return status;
        }

        [Fact]
        public void RuleSetUpInThePageIsDownloadedAndReadBackTheSame()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.16.1", "--type", "6050", "--firmware", "A2.05" });
            module.GclStatus = 0xFF;                                           // enabled: the project can be edited
            module.Start();
            AdamSocket adamUDP = new AdamSocket(), adamModbus = new AdamSocket();
            // The device ID, firmware bytes and IP match the arguments the module was started
            // with.
            ArrayList adamList = new ArrayList { new AdamInformation { DeviceID = new byte[] { 0x60, 0x50 }, FwVer = new byte[] { 2, 5 }, IP = new byte[] { 127, 0, 16, 1 } } };
            StatusStrip status = NewStatusStrip();
            FormGCL form = null;
            try
            {
                // Three timeouts of 1000, the same values as the array passed to the page's
                // constructor.
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.16.1", ProtocolType.Udp));
                Assert.True(adamModbus.Connect("127.0.16.1", ProtocolType.Tcp, 502));
                form = new FormGCL(ref status, ref adamUDP, ref adamModbus, Adam6000Type.Adam6050, 0, ref adamList, new int[] { 1000, 1000, 1000 });
                form.Show();
                Application.DoEvents();
                // After `Show` and one pass of the message queue, the page has connected and
                // reports readiness in `Items[2]`.
                Assert.Equal("It is ready!", status.Items[2].Text);

                // rule 1: NOR of its inputs, output 1 sets DO 2 of the module at IP 1 (10.0.0.7) true
                OnDialog<FormGCL_IPtable>(() => Call(form, "toolBar1_ButtonClick", null, new ToolBarButtonClickEventArgs(Field<ToolBarButton>(form, "tBarBtnIPtable"))), dlg =>
                {
                    // Entry 0 of the IP table. The output dialog below picks it as index 1, and
                    // `labOutputIP_All[0]` then shows it.
                    dlg.Controls.Find("txtIP0", true)[0].Text = "10.0.0.7";
                    ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                OnDialog<FormGCL_Logic>(() => Call(form, "pBoxLogic_Click", null, EventArgs.Empty), dlg =>
                {
                    ((ComboBox)dlg.Controls.Find("cbxLogic", true)[0]).SelectedItem = LOGIC_TYPE.NOR;
                    ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                // The channel index 2 chosen here reads back after the upload as `iOutputMbAddr[0]
                // == 2`, and "True" reads back as target range 1.
                OnDialog<FormGCL_Output>(() => Call(form, "pBoxOutput1_Click", null, EventArgs.Empty), dlg =>
                {
                    ((ComboBox)dlg.Controls.Find("cbxIdxIP", true)[0]).SelectedIndex = 1;
                    ((ComboBox)dlg.Controls.Find("cbxOpType", true)[0]).SelectedItem = GCL_OutputType.DO;
                    ((ComboBox)dlg.Controls.Find("cbxChannel", true)[0]).SelectedIndex = 2;
                    ((ComboBox)dlg.Controls.Find("cbxTargetRange", true)[0]).SelectedItem = "True";
                    ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                // The page's labels show what the dialogs returned before anything is sent to the
                // module.
                Assert.Equal("NOR", Field<Label>(form, "labLogic").Text);
                Assert.Equal("10.0.0.7", Field<Label[]>(form, "labOutputIP_All")[0].Text);

                // `ProjectDownload` is wrapped so that any message box it raises is closed. A null
                // caption means the download finished without an error.
                Assert.Null(OnDialog<Form>(() => Call(form, "ProjectDownload"), dlg => { }));
                // The module stores the first table entry as four bytes.
                Assert.Equal(new byte[] { 10, 0, 0, 7 }, module.GclIPs[0]);
                Assert.Equal(5, module.GclRules[0][11]);                  // after the time unit and the three inputs: the logic type

                // a page opened afresh uploads the project: the same rule and IP table
                form.Close();
                // A new page starts with its own empty rule and IP arrays, so everything asserted
                // below came from the upload.
                form = new FormGCL(ref status, ref adamUDP, ref adamModbus, Adam6000Type.Adam6050, 0, ref adamList, new int[] { 1000, 1000, 1000 });
                form.Show();
                Application.DoEvents();
                Assert.Null(OnDialog<Form>(() => Call(form, "ProjectUpload"), dlg => { }));
                // `m_Rules` is read through reflection. Index 0 is the rule set up above.
                RuleClass rule = Field<RuleClass[]>(form, "m_Rules")[0];
                Assert.Equal((byte)LOGIC_TYPE.NOR, rule.byLogicType);
                Assert.Equal((byte)GCL_OutputType.DO, rule.byOutputType[0]);
                Assert.Equal(2u, rule.iOutputMbAddr[0]);
                Assert.Equal(0, rule.ruleDetails[0].byIdxIP);
                Assert.Equal(1, rule.ruleDetails[0].byTargetRange[1]);
                Assert.Equal(new byte[] { 10, 0, 0, 7 }, Field<byte[][]>(form, "m_byIPs")[0]);

                // RUN after the download runs the logic and monitors it: the page polls the rules' progress the module reports
                Assert.Null(OnDialog<Form>(() =>
                {
                    // The loop pumps messages for up to 50 × 50 ms = 2.5 s, so the page's polling
                    // can run. It stops early once `Items[1]` ends with "2 times...".
                    Call(form, "btnRun_Click", null, EventArgs.Empty);
                    for (int i = 0; i < 50 && !status.Items[1].Text.EndsWith("2 times..."); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }, dlg => { }));
                // RUN changed the module's status from 0xFF to 0x66, the value the next test's
                // comment calls running.
                Assert.Equal(0x66, module.GclStatus);
                // Checked again because the loop also ends when its 50 rounds run out.
                Assert.EndsWith("2 times...", status.Items[1].Text);
                // a rule with no input in use that did not change stays dark
                Assert.DoesNotContain(Field<PictureBox[][]>(form, "pBoxRL_All")[0], p => p.Visible);
            }
            finally
            {
                // Cleanup runs even when an assertion fails. It closes the page, then the sockets,
                // then the module.
                if (form != null)
                    form.Close();
                adamUDP.Disconnect();
                adamModbus.Disconnect();
                module.Stop();
            }
        }

        // FormMain reads the logic status through the page before the data stream monitor opens,
        // and the page made for the module shows it.
        [Fact]
        public void Adam5000TcpPageShowsTheLogicStatusTheModuleReports()
        {
            // No firmware argument is given, and the list entry below carries no `FwVer` either.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.16.2", "--type", "5000" });
            module.GclStatus = 0x66;                                           // running
            module.Start();
            AdamSocket adamUDP = new AdamSocket(), adamModbus = new AdamSocket();
            ArrayList adamList = new ArrayList { new AdamInformation { DeviceID = new byte[] { 0x50, 0x00 }, IP = new byte[] { 127, 0, 16, 2 } } };
            StatusStrip status = NewStatusStrip();
            FormAdam5000TCP_GCL form = null;
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam5000Tcp, "127.0.16.2", ProtocolType.Udp));
                byte byMode;
                // A page built with the two-argument constructor is used only to read the status.
                // It is never shown.
                Assert.True(new FormAdam5000TCP_GCL(ref status, ref adamUDP).GetLogicStatus(out byMode));
                Assert.Equal(0x66, byMode);

                // Four default slot types and four empty strings, one per slot.
                form = new FormAdam5000TCP_GCL(ref status, ref adamUDP, ref adamModbus, new Adam5000Type[4], new[] { "", "", "", "" }, 0, ref adamList, new int[] { 1000, 1000, 1000 });
                OnDialog<Form>(() => form.Show(), dlg => { });
                // the page shows the status its timer reads
                for (int i = 0; i < 50 && Field<Panel>(form, "panelRun").BackColor != System.Drawing.Color.Lime; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Equal(System.Drawing.Color.Lime, Field<Panel>(form, "panelRun").BackColor);
                // While running, the program panel stays gray and only the run panel is lime.
                Assert.Equal(System.Drawing.Color.Gray, Field<Panel>(form, "panelProg").BackColor);

                // a module that does not answer: the status is not read
                module.Stop();
                // With the module stopped, the read fails within the 1000 ms timeouts set above
                // and returns false.
                Assert.False(form.GetLogicStatus(out byMode));
            }
            finally
            {
                if (form != null)
                    form.Close();
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        // An ADAM-5000/TCP rule with three inputs and one output, as the module holds it, is
        // uploaded and downloaded again unchanged: the reverse flag and the remote slot follow
        // the one output.
        [Fact]
        public void Adam5000TcpRuleWithOneOutputDownloadsBackAsUploaded()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.16.5", "--type", "5000" });
            // A 49-byte rule with these offsets: byte 3 is the time unit, byte 4 the input count,
            // and 5-byte input records start at 5. Byte 20 is the logic type, byte 21 the
            // condition type and byte 26 the output count. A 6-byte output record starts at 27,
            // then come the reverse flag at 33 and the remote slot at 34. The third input record,
            // at 15, is left as zeros.
            byte[] byRule = new byte[49];
            byRule[3] = 10;                                                    // time unit
            byRule[4] = 3;                                                     // three inputs
            byte[] byInput0 = { 0, 0x50, 0x51, 1, 2 }, byInput1 = { 1, 0x50, 0x56, 2, 0 };
            Array.Copy(byInput0, 0, byRule, 5, 5);
            Array.Copy(byInput1, 0, byRule, 10, 5);
            byRule[20] = 1;                                                    // logic type
            byRule[21] = 1;                                                    // condition type
            byRule[26] = 1;                                                    // one output
            byte[] byOutput0 = { 1, 0x50, 0x56, 2, 0x00, 0x11 };
            Array.Copy(byOutput0, 0, byRule, 27, 6);
            byRule[33] = 1;                                                    // reverse flag
            byRule[34] = 3;                                                    // remote source slot
            // The module gets a copy, so `byRule` stays as written for the final byte-for-byte
            // comparison.
            module.GclRules[0] = (byte[])byRule.Clone();
            module.Start();
            AdamSocket adamUDP = new AdamSocket();
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam5000Tcp, "127.0.16.5", ProtocolType.Udp));
                Adam5000TCP_RuleClass[] rules = new Adam5000TCP_RuleClass[32];
                byte[][] byIPs = new byte[16][];
                using (FormAdam5000TCP_GCL_Download dlg = new FormAdam5000TCP_GCL_Download(false, ref adamUDP, ref rules, ref byIPs))
                {
                    // `GetLogicRule` takes 15 parameters, and `args[0]` is the rule index.
                    // Reflection writes the out and ref values back into `args`. The same array is
                    // then passed to `SetLogicRule`, so the two parameter lists must line up.
                    object[] args = new object[15];
                    args[0] = (byte)0;
                    Assert.True((bool)typeof(FormAdam5000TCP_GCL_Download).GetMethod("GetLogicRule", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, args));
                    // The output argument holds one element, matching the single output in byte
                    // 26.
                    Assert.Single((byte[])args[11]);
                    // The module's rules are cleared, so the equality at the end proves
                    // `SetLogicRule` wrote the rule back rather than it being left from before.
                    module.GclRules.Clear();
                    Assert.True((bool)typeof(FormAdam5000TCP_GCL_Download).GetMethod("SetLogicRule", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, args));
                }
                Assert.Equal(byRule, module.GclRules[0]);
            }
            finally
            {
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        // An ADAM-500 (518) over Ethernet: the input dialog offers its AI channels in their range,
        // and a deviation rule on one downloads and reads back as written.
        [Fact]
        public void Adam518InputOffersItsAiChannelsAndARuleOnOneDownloads()
        {
            // Register 203 is preset to 513 before the page reads the module.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.16.42", "--type", "0518", "--reg", "203=513" });
            module.GclStatus = 0xFF;
            module.Start();
            AdamSocket adamUDP = new AdamSocket(), adamModbus = new AdamSocket();
            ArrayList adamList = new ArrayList { new AdamInformation { DeviceID = new byte[] { 0x05, 0x18 }, FwVer = new byte[] { 1, 2 }, IP = new byte[] { 127, 0, 16, 42 } } };
            StatusStrip status = NewStatusStrip();
            FormGCL form = null;
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam500, "127.0.16.42", ProtocolType.Udp));
                Assert.True(adamModbus.Connect("127.0.16.42", ProtocolType.Tcp, 502));
                form = new FormGCL(ref status, ref adamUDP, ref adamModbus, Adam500Type.Adam500_518, 0, ref adamList, new int[] { 1000, 1000, 1000 });
                form.Show();
                Application.DoEvents();
                Assert.Null(OnDialog<FormGCL_Input>(() => Call(form, "pBoxInput1_Click", null, EventArgs.Empty), dlg =>
                {
                    ((ComboBox)dlg.Controls.Find("cbxMode", true)[0]).SelectedItem = GCL_InputType.AI;
                    // The 518 offers eight AI channels.
                    Assert.Equal(8, ((ComboBox)dlg.Controls.Find("cbxChannel", true)[0]).Items.Count);
                    ((ComboBox)dlg.Controls.Find("cbxChannel", true)[0]).SelectedIndex = 2;
                    // Picking channel 2 fills in its range maximum.
                    Assert.Equal("1370", dlg.Controls.Find("txtInput_Max", true)[0].Text);
                    ((ComboBox)dlg.Controls.Find("cbxOpType", true)[0]).SelectedIndex = 1;
                    ((ComboBox)dlg.Controls.Find("cbxPostType", true)[0]).SelectedItem = "<=";
                    dlg.Controls.Find("txtOpVal", true)[0].Text = "10";
                    ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                }));
                Assert.Null(OnDialog<Form>(() => Call(form, "ProjectDownload"), dlg => { }));
                // Bytes 5 and 6 of rule 0 start the first input record, which holds the input type
                // and the channel.
                Assert.Equal(new byte[] { (byte)GCL_InputType.AI, 2 }, new[] { module.GclRules[0][5], module.GclRules[0][6] });

                // uploaded by a page opened afresh, the rule's input reads back with its own comparison
                form.Close();
                form = new FormGCL(ref status, ref adamUDP, ref adamModbus, Adam500Type.Adam500_518, 0, ref adamList, new int[] { 1000, 1000, 1000 });
                form.Show();
                Application.DoEvents();
                Assert.Null(OnDialog<Form>(() => Call(form, "ProjectUpload"), dlg => { }));
                string szPostType = null, szOpType = null, szOpVal = null;
                Assert.Null(OnDialog<FormGCL_Input>(() => Call(form, "pBoxInput1_Click", null, EventArgs.Empty), dlg =>
                {
                    // The texts are read before `Close`, and closing the dialog ends its modal
                    // loop so that `OnDialog` returns.
                    szPostType = dlg.Controls.Find("cbxPostType", true)[0].Text;
                    szOpType = dlg.Controls.Find("cbxOpType", true)[0].Text;
                    szOpVal = dlg.Controls.Find("txtOpVal", true)[0].Text;
                    dlg.Close();
                }));
                Assert.Equal(new[] { "<=", "Deviation", "10" }, new[] { szPostType, szOpType, szOpVal });
            }
            finally
            {
                if (form != null)
                    form.Close();
                adamUDP.Disconnect();
                adamModbus.Disconnect();
                module.Stop();
            }
        }

        // A rule on an ADAM-6024 with an AI input and an AO input: the AI input's scaled value
        // comes from its own channel's word (AI 4 at register 5, half scale: 5.000 over 0~10).
        [Fact]
        public void RuleWithAnAiAndAnAoInputScalesTheAiFromItsOwnWord()
        {
            // Register 5 is preset to 32768. Scaled over 0 to 10, this gives 32768 / 65535 × 10 ≈
            // 5.0001, shown as "5.000".
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.16.43", "--type", "6024", "--reg", "5=32768" });
            module.Start();
            AdamSocket adamUDP = new AdamSocket(), adamModbus = new AdamSocket();
            ArrayList adamList = new ArrayList { new AdamInformation { DeviceID = new byte[] { 0x60, 0x24 }, FwVer = new byte[] { 1, 2 }, IP = new byte[] { 127, 0, 16, 43 } } };
            StatusStrip status = NewStatusStrip();
            FormGCL form = null;
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.16.43", ProtocolType.Udp));
                Assert.True(adamModbus.Connect("127.0.16.43", ProtocolType.Tcp, 502));
                form = new FormGCL(ref status, ref adamUDP, ref adamModbus, Adam6000Type.Adam6024, 0, ref adamList, new int[] { 1000, 1000, 1000 });
                form.Show();
                Application.DoEvents();
                // The rule is set up directly in the page's array, with no dialogs.
                RuleClass rule = Field<RuleClass[]>(form, "m_Rules")[0];
                rule.byInputType[0] = (byte)InputType.AI;
                rule.byInputIdxCh[0] = 4;
                rule.byInputType[1] = (byte)InputType.AO;
                // Both inputs are set to normal operation, so the AI value is scaled as read, with
                // no deviation applied.
                rule.ruleDetails[0].byOperationType = rule.ruleDetails[1].byOperationType = (byte)OperationType.Normal;
                rule.ruleDetails[0].Set_ScalingsF(1, 10f);
                // Reads the input values from the module and updates the scaled-value labels.
                Call(form, "RefreshInputValue");
                Assert.Equal("5.000", Field<Label[]>(form, "labInputS_All")[0].Text);
            }
            finally
            {
                if (form != null)
                    form.Close();
                adamUDP.Disconnect();
                adamModbus.Disconnect();
                module.Stop();
            }
        }

        [Fact]
        public void IPTableRefusesAnEntryThatIsNoAddress()
        {
            byte[][] byIPs = new byte[16][];
            // Entry i starts as 10.0.0.i, so entry 0 is 10.0.0.0.
            for (int i = 0; i < byIPs.Length; i++)
                byIPs[i] = new byte[] { 10, 0, 0, (byte)i };
            using (FormGCL_IPtable dlg = new FormGCL_IPtable(byIPs))
            {
                dlg.Show();
                dlg.Controls.Find("txtIP0", true)[0].Text = "192.168.1.20";
                // 300 is out of range for an octet.
                dlg.Controls.Find("txtIP1", true)[0].Text = "192.168.1.300";
                // The method group `PerformClick` serves as `i_open`. The caption of the message
                // box it raises is returned.
                Assert.Equal("Error", OnDialog<Form>(((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick, d => { }));
                // Entry 0 was valid but is still unchanged. The bad second entry stops the whole
                // table from being taken.
                Assert.Equal(new byte[] { 10, 0, 0, 0 }, byIPs[0]);      // nothing is taken
                // With no dialog result set, the dialog stays open for the entry to be corrected.
                Assert.Equal(DialogResult.None, dlg.DialogResult);
            }
        }
    }
}

/*
 * Opens the ADAM-4000 and ADAM-5000 pages for a SerialModule answering on a pseudo-terminal at
 * address 3, and ADAM-6000 channel pages for an EthernetModule on a loopback address. xUnit builds
 * a new instance for each test, so each test gets its own module, terminal pair and open AdamCom,
 * and Dispose closes them again. A test seeds the module's Config, Settings, Registers, Coils or
 * counters, builds a page with the shared status strip, tree and port, clicks its buttons and then
 * checks both the page's controls and the module's state. Polling is kept out of the way by a long
 * scan interval, and private tick and refresh methods are called through reflection where a test
 * needs a poll. Address 9, where no module answers, drives the tests of failure paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using AdamSerialModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// The ADAM-4000 and ADAM-5000 pages the main window opens for modules on a COM port, made as
    /// it makes them, against the serial module stand-in (address 3) on a pseudo-terminal.
    /// </summary>
    public class SerialModulePageTests : IDisposable
    {
        private const int Scan = 60000;	// no polling tick while a test runs
        private readonly PtyPair m_pty;
        private readonly SerialModule m_module;
        private AdamCom m_adamCom;
        /// <summary>
        /// Pages write their messages into this strip; Items[2] is where the failure texts checked
        /// below end up.
        /// </summary>
        private StatusStrip m_status = new StatusStrip();
        private TreeView m_tree = new TreeView();

        /// <summary>
        /// The terminal pair is created before the module, which listens on its device end, and
        /// before AdamCom, which opens port 131 to reach it.
        /// </summary>
        public SerialModulePageTests()
        {
            m_pty = new PtyPair(131);
            m_module = SerialModule.FromArgs(new[] { "--device", m_pty.Device, "--address", "3" });
            m_module.Start();
            m_adamCom = new AdamCom(131);
            // The short timeouts keep the reads sent to address 9, where nothing answers, from
            // stalling a test for long.
            m_adamCom.SetComPortTimeout(100, 500, 0, 500, 0);
            // Every test depends on the port being open, so a failure to open it stops here rather
            // than inside a page.
            Assert.True(m_adamCom.OpenComPort());
            // Three labels so that Items[2] exists for the pages that write failures there.
            for (int i = 0; i < 3; i++)
                m_status.Items.Add(new ToolStripStatusLabel());
        }

        /// <summary>
        /// Teardown runs in the reverse order of setup: the port is closed before the module is
        /// stopped and the terminal is disposed.
        /// </summary>
        public void Dispose()
        {
            m_adamCom.CloseComPort();
            m_module.Stop();
            m_pty.Dispose();
        }

        /// <summary>
        /// Unlike the secure page tests, this takes the first control with the name and does not
        /// insist on a single one.
        /// </summary>
        private static T Find<T>(Form i_form, string i_szName) where T : Control
        {
            return (T)i_form.Controls.Find(i_szName, true)[0];
        }

        [Fact]
        public void CounterPageShowsTheChannelsCountAndClearsIt()
        {
            m_module.ModuleName = "4080";
            m_module.Config = "500600";
            // The count is set on channel 1, and the channel combo is switched to index 1 before
            // the value is read.
            m_module.Counters[1] = 1234;
            using (FormAdam4080 form = new FormAdam4080(ref m_status, ref m_tree, ref m_adamCom, 3, Adam4000Type.ADAM4080, Scan))
            {
                form.Show();
                Assert.Equal("Counter", Find<TextBox>(form, "txtCounterMode").Text);
                Find<ComboBox>(form, "cbxChannel").SelectedIndex = 1;
                // Trim drops any padding the page puts around the count before it is compared.
                Assert.Equal("1234", Find<TextBox>(form, "txtCurrentValue").Text.Trim());
                // Clearing must reach the module's own counter and also refresh the page's text to
                // 0.
                Find<Button>(form, "btnClearCounter").PerformClick();
                Assert.Equal(0, m_module.Counters[1]);
                Assert.Equal("0", Find<TextBox>(form, "txtCurrentValue").Text.Trim());
            }
        }

        [Fact]
        public void ConverterPageShowsItsSettingsAndWritesANewAddressAndRate()
        {
            // RS-232 and RS-485 at 9600 (code 6), addressable, 8 data bits, no parity, 1 stop bit
            m_module.Config = "40660003";
            using (FormAdam4521 form = new FormAdam4521(ref m_status, ref m_tree, ref m_adamCom, 3, Adam4000Type.iADAM4521, Scan))
            {
                form.Show();
                Assert.Equal(Advantech.Common.Baudrate.Baud9600, Find<ComboBox>(form, "cbxBaud485").SelectedItem);
                Assert.Equal(Advantech.Common.Databits.Eight, Find<ComboBox>(form, "cbxDatabits").SelectedItem);
                // Selecting 19200 and address 5 changes only the page; nothing is written until
                // Apply.
                Find<ComboBox>(form, "cbxBaud485").SelectedItem = Advantech.Common.Baudrate.Baud19200;
                Find<NumericUpDown>(form, "numAddrDec").Value = 5;
                Assert.Equal("Information", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnApply")));
                Assert.Equal(5, m_module.Address);
                // The baud code goes from 6 to 7, so "40660003" becomes "40670003"; the new
                // address is checked separately, through Address.
                Assert.Equal("40670003", m_module.Config);
            }
        }

        [Fact]
        public void DataLoggerPageListsTheRecordsAndStartsRecording()
        {
            m_module.ModuleName = "4117";
            m_module.Settings["@GO"] = "0";
            m_module.Settings["@GS"] = "0002";
            m_module.Settings["@GE"] = "0000";
            // The two records are keyed @RD0000 and @RD0001, which matches the two list rows
            // expected.
            m_module.Settings["@RD0000"] = "1+01.5000000000A";	// channel 1, +1.5, 10 s
            m_module.Settings["@RD0001"] = "2-00.2500000000B";
            using (FormAdam41XX_DL form = new FormAdam41XX_DL(ref m_status, ref m_tree, ref m_adamCom, 3))
            {
                form.Show();
                Assert.Equal("ADAM-4117", Find<Label>(form, "lblTitle").Text);
                Assert.Equal("Stopped", Find<TextBox>(form, "txtStatus").Text);
                Find<Button>(form, "btnReadRecords").PerformClick();
                ListView list = Find<ListView>(form, "listViewRecord");
                Assert.Equal(2, list.Items.Count);
                // Record 0 comes back as channel 1, its value with three decimals and 10 as its
                // time.
                Assert.Equal(new[] { "1", "1.500", "10" }, new[] { list.Items[0].SubItems[1].Text, list.Items[0].SubItems[2].Text, list.Items[0].SubItems[3].Text });
                Find<Button>(form, "btnStartStop").PerformClick();
                // Start sets @GO from 0 to 1 and the page's status text from Stopped to Recording.
                Assert.Equal("1", m_module.Settings["@GO"]);
                Assert.Equal("Recording", Find<TextBox>(form, "txtStatus").Text);
            }
        }

        [Fact]
        public void Modbus4024PageSetsAChannelsRangeAndOutput()
        {
            // channel 1's range code in register 202
            m_module.Registers[201] = AnalogOutput.GetRangeCode(Adam4000Type.ADAM4024, 0);
            using (FormAdam4024Mod form = new FormAdam4024Mod(ref m_status, ref m_tree, ref m_adamCom, 3, Adam4000Type.ADAM4024, 9600, Scan))
            {
                // The name is set before Show so that the title built on loading already contains
                // it.
                form.ModuleName = "0000HB";
                form.Show();
                Assert.Contains("0000HB", Find<Label>(form, "lblTitle").Text);
                Find<ComboBox>(form, "cbxChannel").SelectedIndex = 1;
                // Index 0 here is the range seeded in register 202 for channel 1.
                Assert.Equal(0, Find<ComboBox>(form, "cbxOutputRange").SelectedIndex);
                Find<ComboBox>(form, "cbxOutputRange").SelectedIndex = 1;
                Find<Button>(form, "btnApplyRange").PerformClick();
                // Apply must replace the code in the same register with the code of range 1.
                Assert.Equal(AnalogOutput.GetRangeCode(Adam4000Type.ADAM4024, 1), m_module.Registers[201]);

                float fHigh, fLow;
                AnalogOutput.GetRangeHighLow(Adam4000Type.ADAM4024, AnalogOutput.GetRangeCode(Adam4000Type.ADAM4024, 1), out fHigh, out fLow);
                // The invariant culture makes the midpoint text use a '.' decimal point whatever
                // the machine's culture.
                Find<TextBox>(form, "txtOutputValue").Text = ((fHigh + fLow) / 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
                Find<Button>(form, "btnApplyOutput").PerformClick();
                // The midpoint of range 1, written as channel 1's output, must reach register 2
                // (index 1) as 2048.
                Assert.Equal(2048, m_module.Registers[1]);
            }
        }

        [Fact]
        public void ModbusDioPageShowsTheCoilsAndTogglesAnOutput()
        {
            m_module.Coils[0] = m_module.Coils[2] = true;	// DI 0 and 2 (coils 1 and 3)
            m_module.Coils[17] = true;	// DO 1 (coil 18)
            using (FormAdam40XXDIOMod form = new FormAdam40XXDIOMod(ref m_status, ref m_tree, ref m_adamCom, 3, Adam4000Type.Adam4050, 9600, Scan))
            {
                form.Show();
                Find<TabControl>(form, "tabControlChannel").SelectedIndex = 1;
                // The page's timer never fires within Scan, so its private tick handler is invoked
                // directly to read the coils once.
                typeof(FormAdam40XXDIO).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                // the 4050's seven inputs take rows 0-6, its outputs rows 8-15
                Func<int, bool> light = i => Find<Advantech.Graph.AdamLight>(form, "adamLight" + i).Value;
                // The lights follow the seeded coils: inputs 0 and 2 on, input 1 off, output 0 off
                // and output 1 on.
                Assert.True(light(0) && !light(1) && light(2) && !light(8) && light(9));
                // The button for row 8 toggles output 0, so coil 17 (index 16) turns on and its
                // light follows.
                Find<Button>(form, "btnCh8").PerformClick();
                Assert.True(m_module.Coils[16]);
                Assert.True(light(8));
            }
        }

        [Fact]
        public void AlarmPageOfA4117ChannelShowsItsValueAndWritesItsLimits()
        {
            m_module.AnalogValues[2] = 1.25F;
            m_module.Settings["@C2RH"] = "+05.000";
            m_module.Settings["@C2RL"] = "-01.000";
            using (FormAdam41XXAlarmSetting form = new FormAdam41XXAlarmSetting(ref m_status, ref m_adamCom, 3, 2, Adam4000Type.ADAM_4117, Scan, null))
            {
                form.Show();
                // The readings come out with three decimals and without a plus sign: 1.25 as
                // "1.250", "+05.000" as "5.000".
                Assert.Equal("1.250", Find<TextBox>(form, "txtValue").Text);
                Assert.Equal("5.000", Find<TextBox>(form, "txtHighLimit").Text);
                Assert.Equal("-1.000", Find<TextBox>(form, "txtLowLimit").Text);
                Find<TextBox>(form, "txtHighLimit").Text = "7.5";
                Find<Button>(form, "btnApply").PerformClick();
                // "7.5" is written back in the module's format, as "+07.500"; the low limit, which
                // was not touched, stays as it was.
                Assert.Equal("+07.500", m_module.Settings["@C2RH"]);
                Assert.Equal("-01.000", m_module.Settings["@C2RL"]);
            }
        }

        // An ADAM-4011's alarm limit goes in its range's format, padded to the module's field
        // (the negative numbers' section too); a text that is no number is refused. Its DO safe
        // value mode applies and reads back as itself, which turns on the DO buttons.
        [Fact]
        public void Adam4011PageSendsAnAlarmLimitInItsRangesFormat()
        {
            m_module.ModuleName = "4011";
            m_module.Config = "010600";	// +/- 50 mV, engineering units
            m_module.Settings["@RH"] = "+10.000";
            using (FormAdam4011_12_13 form = new FormAdam4011_12_13(ref m_status, ref m_tree, ref m_adamCom, 3, Adam4000Type.Adam_4011, Scan))
            {
                form.Show();
                Find<TabControl>(form, "tabControlChannel").SelectedIndex = 1;
                Find<TextBox>(form, "txtHighAlarm").Text = "-1.5";
                Assert.Equal("Information", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnApplyHighAlarm")));
                // "-1.5" goes out as "-01.500": the negative value is padded to the same field
                // width as positive ones.
                Assert.Equal("-01.500", m_module.Settings["@RH"]);
                Find<TextBox>(form, "txtHighAlarm").Text = "-";
                // A bare "-" is refused with an error box, and the limit written before remains in
                // the module.
                Assert.Equal("Error", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnApplyHighAlarm")));
                Assert.Equal("-01.500", m_module.Settings["@RH"]);
                Find<ComboBox>(form, "cbxAlarmType").SelectedIndex = 2;
                Assert.Equal("Information", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnApplyAlarmType")));
                // Index 2 still being selected after Apply shows that the read-back returned the
                // mode that was sent.
                Assert.Equal(2, Find<ComboBox>(form, "cbxAlarmType").SelectedIndex);
                Assert.True(Find<Button>(form, "btnDOCh0").Enabled);
            }
        }

        // A counter of an ADAM-4150 over Modbus RTU (its node Cnt-1 in the main window's tree) and
        // an output of one over ASCII (tag 103: DO 3), as the main window's 4100 channel handlers open them.
        [Fact]
        public void ChannelPagesOfA4150ShowACountAndSetAnOutput()
        {
            m_module.ModuleName = "4150";
            // 65541 is above 65535, so the expected "65541 times" shows that the page keeps the
            // count's full width.
            m_module.Counters[1] = 65541;
            using (FormMain main = new FormMain())
            {
                main.Show();
                // The tree is a private field of the main window, reached through the helper from
                // the main window's tests.
                TreeView tree = FormMainTests.Field<TreeView>(main, "treeView1");
                // COM131 and the module as a Modbus RTU search on it lists them
                TreeNode com = new TreeNode("COM131") { Tag = 131 };
                // The tags carry the COM port number and the module address the main window's
                // handlers read from the nodes.
                TreeNode device = new TreeNode("4150(03)") { Tag = 3, ImageIndex = 15 };
                tree.Nodes[0].Nodes.Add(com);
                com.Nodes.Add(device);
                tree.SelectedNode = device;
                // DoEvents lets the selection handlers run, and those add the device's channel
                // nodes that the next line looks up.
                Application.DoEvents();
                tree.SelectedNode = device.Nodes.Cast<TreeNode>().Single(n => n.Text == "Cnt-1");
                Application.DoEvents();
                // The page that the main window opened for the counter node is read from its
                // private active-form field.
                Form form = FormMainTests.Field<Form>(main, "m_frmActive");
                Assert.IsType<FormDICounterSetting>(form);
                Assert.Equal("65541 times", Find<TextBox>(form, "txtValue").Text);
                Find<Button>(form, "btnClearCounter").PerformClick();
                Assert.Equal(0, m_module.Counters[1]);
                Assert.Equal("0 times", Find<TextBox>(form, "txtValue").Text);
            }
            using (FormDOSetting form = new FormDOSetting(ref m_status, ref m_adamCom, 3, 103, Adam4000Type.ADAM_4150, Scan, false))
            {
                form.Show();
                Assert.Equal("OFF", Find<TextBox>(form, "txtValue").Text);
                Find<Button>(form, "btnOn").PerformClick();
                // Tag 103 is DO 3, so turning it on sets bit 3 of the outputs, 0x08.
                Assert.Equal(0x08, m_module.DigitalOutputs);
                Assert.Equal("ON", Find<TextBox>(form, "txtValue").Text);
            }
        }

        [Fact]
        public void Adam5000PageListsTheSlots()
        {
            m_module.ModuleName = "5000";
            // The empty third entry is one slot with no card in it, which the list shows as
            // "(empty)" while still giving four rows.
            m_module.Settings["$I"] = "5017,5051,,5024";
            using (FormAdam5000 form = new FormAdam5000(ref m_status, ref m_adamCom, 3, Adam5000Type.ADAM5000, false))
            {
                form.Show();
                ListView list = Find<ListView>(form, "listViewSlot");
                Assert.Equal(4, list.Items.Count);
                Assert.Equal("ADAM-5017", list.Items[0].SubItems[1].Text);
                Assert.Equal("(empty)", list.Items[2].SubItems[1].Text);
                Assert.Equal("ADAM-5024", list.Items[3].SubItems[1].Text);
            }
        }

        [Fact]
        public void AnalogInputSlotPageAppliesARangeAndReadsItBack()
        {
            Adam5000Type type = Adam5000Type.Adam5017H;
            // The range codes at indexes 0 and 1 of the type's range list are taken from the
            // library rather than written here as literals.
            byte byCode0 = AnalogInput.GetRangeCode(type, 0), byCode1 = AnalogInput.GetRangeCode(type, 1);
            for (int i = 0; i < AnalogInput.GetChannelTotal(type); i++)
            {
                // The settings keys carry the channel in hex; every channel starts on range 0 and
                // reads 1.000.
                m_module.Settings["$S18C" + i.ToString("X")] = "R" + byCode0.ToString("X02");
                m_module.Settings["#S1C" + i.ToString("X")] = "+01.000";
            }
            // Only channel 1 reads differently, so the list row checked below can be told apart
            // from the others.
            m_module.Settings["#S1C1"] = "+02.500";
            using (FormAdam5017H_17UH_18P form = new FormAdam5017H_17UH_18P(ref m_status, ref m_adamCom, 3, 1, type, Scan, false))
            {
                form.Show();
                ListView list = Find<ListView>(form, "listViewChannel");
                Assert.StartsWith("2.5", list.Items[1].SubItems[1].Text);
                Assert.Equal(AnalogInput.GetRangeName(type, byCode0), list.Items[1].SubItems[2].Text);
                Find<ComboBox>(form, "cbxChannel").SelectedIndex = 1;
                Find<ComboBox>(form, "cbxRange").SelectedIndex = 1;
                Find<Button>(form, "btnApplyRange").PerformClick();
                // Applying range 1 to channel 1 writes "R" and the new code as two hex digits.
                Assert.Equal("R" + byCode1.ToString("X02"), m_module.Settings["$S18C1"]);
                Assert.Equal(AnalogInput.GetRangeName(type, byCode1), list.Items[1].SubItems[2].Text);
                // Channel 0's row still shows range 0, so the change affected only the selected
                // channel.
                Assert.Equal(AnalogInput.GetRangeName(type, byCode0), list.Items[0].SubItems[2].Text);
            }
        }

        [Fact]
        public void CounterOutputPageShowsAndSetsTheAlarmThatDrivesIt()
        {
            // output 1 of the ADAM-5081 in slot 2: alarm mode, on the high limit, counter 3, limit 100
            m_module.Settings["@S2A1"] = "11300000064";
            using (FormDOAlarmSetting form = new FormDOAlarmSetting(ref m_status, ref m_adamCom, 3, 2, 1, Adam5000Type.Adam5081, Scan))
            {
                form.Show();
                // "11300000064" reads back as alarm mode, the high limit, counter 3 and limit 100
                // (0x64).
                Assert.Equal(Adam5000_CounterAlarmMode.ALARM, Find<ComboBox>(form, "cbxMode").SelectedItem);
                Assert.Equal(Adam_LocalAlarmType.High, Find<ComboBox>(form, "cbxType").SelectedItem);
                Assert.Equal(3, Find<ComboBox>(form, "cbxCounter").SelectedIndex);
                Assert.Equal("100", Find<TextBox>(form, "txtLimit").Text);
                Find<TextBox>(form, "txtLimit").Text = "200";
                Find<ComboBox>(form, "cbxType").SelectedItem = Adam_LocalAlarmType.Low;
                Find<Button>(form, "btnApply").PerformClick();
                // The low limit sets the type digit to 0 and 200 becomes C8, which gives
                // "103000000C8".
                Assert.Equal("103000000C8", m_module.Settings["@S2A1"]);
            }
        }

        // The ADAM-5081 page takes as many counters as the module's Modbus address mode leaves it
        // ("$AAPD": 0 the fixed layout, four counters and the page's note) and lists its four outputs.
        [Fact]
        public void CounterOutputSlotPageTakesItsCountersFromTheAddressMode()
        {
            m_module.Settings["$PD"] = "0";
            using (FormAdam5081 form = new FormAdam5081(ref m_status, ref m_adamCom, 3, 2, Adam5000Type.Adam5081, Scan, false))
            {
                form.Show();
                // The four entries match the four counters of the fixed layout that $PD 0 selects.
                Assert.Equal(4, Find<ComboBox>(form, "cbxChannel").Items.Count);
                Assert.True(Find<Label>(form, "labNote").Visible);
                Assert.Equal(4, Find<ListView>(form, "listViewDO").Items.Count);
            }
        }

        // The ADAM-5081 page shows an output in alarm mode on once its counter has reached the
        // limit ("@AASiAjRS"), off before, with no failure in the status bar.
        [Fact]
        public void CounterOutputSlotPageShowsTheOutputsAlarmStatus()
        {
            // Every output starts as "20000000000"; only outputs 0 and 1 are then put into alarm
            // mode.
            for (int i = 0; i < 4; i++)
                m_module.Settings["@S2A" + i] = "20000000000";
            m_module.Settings["@S2A0"] = "11000000064";	// alarm mode, on the high limit, counter 0, limit 100
            m_module.Settings["@S2A1"] = "11100000064";	// the same on counter 1
            m_module.Settings["#S2C0"] = "0100000064";	// 100
            m_module.Settings["#S2C1"] = "0100000063";	// 99
            using (FormAdam5081 form = new FormAdam5081(ref m_status, ref m_adamCom, 3, 2, Adam5000Type.Adam5081, Scan, false))
            {
                form.Show();
                ListView list = Find<ListView>(form, "listViewDO");
                // Counter 0 is at 100, equal to its limit, and its output shows ON; counter 1 is
                // at 99, just short, and its output shows OFF.
                Assert.Equal("ON", list.Items[0].SubItems[2].Text);
                Assert.Equal("OFF", list.Items[1].SubItems[2].Text);
                // The strip must not mention the alarm status call, which shows that every status
                // read went through.
                Assert.DoesNotContain("GetLocalAlarmStatus", m_status.Items[2].Text);
            }
        }

        // An output whose alarm configuration does not read is listed without its mode; the poll
        // then goes on with the others, with no exception.
        [Fact]
        public void CounterOutputSlotPagePollsPastAnOutputThatDidNotRead()
        {
            m_module.Settings["@S2A0"] = "11000000064";	// alarm mode, on the high limit, counter 0, limit 100
            m_module.Settings["#S2C0"] = "0100000064";	// 100
            // With no entry for output 1, its configuration read fails at load time.
            m_module.Settings.Remove("@S2A1");
            using (FormAdam5081 form = new FormAdam5081(ref m_status, ref m_adamCom, 3, 2, Adam5000Type.Adam5081, Scan, false))
            {
                form.Show();
                Assert.Contains("GetLocalAlarmConfiguration() failed;", m_status.Items[2].Text);
                ListView list = Find<ListView>(form, "listViewDO");
                // The failed output's row holds only its first column, with no mode columns added.
                Assert.Single(list.Items[1].SubItems);
                // Polling again, with the false argument, must neither throw on the output that
                // did not read nor skip output 0, which is still shown ON.
                typeof(FormAdam5081).GetMethod("RefreshLocalDOAlarm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { false });
                Assert.Equal("ON", list.Items[0].SubItems[2].Text);
            }
        }

        // The ADAM-5080 page sends the digital filter typed ("$AASi4" and the value in hex) and shows it read back.
        [Fact]
        public void CounterSlotPageSetsTheDigitalFilterTyped()
        {
            m_module.Settings["$S14"] = "0008";
            using (FormAdam5080 form = new FormAdam5080(ref m_status, ref m_adamCom, 3, 1, Adam5000Type.Adam5080, Scan, false))
            {
                form.Show();
                // "0008" is shown as 8 in decimal.
                Assert.Equal("8", Find<TextBox>(form, "txtFilter").Text);
                Find<TextBox>(form, "txtFilter").Text = "500";
                Assert.Equal("Information", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnApplyFilter")));
                // 500 is sent as four hex digits, "01F4", and the text box still shows 500 after
                // the read-back.
                Assert.Equal("01F4", m_module.Settings["$S14"]);
                Assert.Equal("500", Find<TextBox>(form, "txtFilter").Text);
            }
        }

        // The ADAM-5080 page's Clear sets the counter back to its startup value ("$AASiCj6"), read as the page reads the count again.
        [Fact]
        public void CounterSlotPageClearsACounterToItsStartupValue()
        {
            m_module.Settings["#S1C1"] = "0300000064";	// 100, read past "!AA"
            // The startup value "00000010" is 16 in hex, which is what the count shows after the
            // clear.
            m_module.Settings["@S1C1G"] = "00000010";
            using (FormAdam5080 form = new FormAdam5080(ref m_status, ref m_adamCom, 3, 1, Adam5000Type.Adam5080, Scan, false))
            {
                form.Show();
                ComboBox channel = Find<ComboBox>(form, "cbxChannel");
                channel.SelectedIndex = 1;
                Assert.Equal("100", Find<TextBox>(form, "txtCurrentValue").Text.Trim());
                // Clear shows no message box, so ClickAndAnswer returns null.
                Assert.Null(Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnClearCounter")));
                // Selecting another channel and then channel 1 again makes the page read the count
                // anew.
                channel.SelectedIndex = 0;
                channel.SelectedIndex = 1;
                Assert.Equal("16", Find<TextBox>(form, "txtCurrentValue").Text.Trim());
            }
        }

        // The ADAM-5051 page lights the inputs its slot's "$AASi6" gives ("!AA" and four hex digits).
        [Fact]
        public void DigitalInputSlotPageLightsTheSlotsInputs()
        {
            // "0005" has bits 0 and 2 set, so only lights 0 and 2 of the sixteen must be on.
            m_module.Settings["$S06"] = "0005";
            using (FormAdam50XXDIO form = new FormAdam50XXDIO(ref m_status, ref m_adamCom, 3, 0, Adam5000Type.ADAM_5051, Scan, false))
            {
                form.Show();
                typeof(FormAdam50XXDIO).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                for (int i = 0; i < 16; i++)
                    Assert.Equal(i == 0 || i == 2, Find<Advantech.Graph.AdamLight>(form, "adamLight" + i).Value);
            }
            // an ADAM-5053's 32 channels: eight hex digits
            m_module.Settings["$S06"] = "40020001";
            // For 32 channels, 0x40020001 sets bits 0, 17 and 30, while bit 16 stays clear.
            Assert.True(m_adamCom.DigitalOutput(3).GetValues(0, 32, out bool[] bValues) && bValues[0] && !bValues[16] && bValues[17] && bValues[30]);
        }

        // The 6000 channel pages of older firmware take the default coils (DO from 00017); newer
        // firmware's Modbus XML gives the bases (here DO status from 00033, DI status from 00041).
        [Fact]
        public void EthernetChannelPagesTakeTheXmlsBasesOrTheDefaultCoils()
        {
            AdamEthernetModule.EthernetModule module = AdamEthernetModule.EthernetModule.FromArgs(new[] { "--ip", "127.0.13.5", "--type", "6050" });
            module.Start();
            // One socket is used for the UDP connection and one for Modbus TCP on port 502; the
            // channel pages get both.
            AdamSocket adamUDP = new AdamSocket(), adamModbus = new AdamSocket();
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                adamModbus.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.13.5", System.Net.Sockets.ProtocolType.Udp));
                Assert.True(adamModbus.Connect("127.0.13.5", System.Net.Sockets.ProtocolType.Tcp, 502));
                // Without XML, the page addresses the default coils and turns on coil 17.
                using (FormDOSetting form = new FormDOSetting(ref m_status, ref adamUDP, ref adamModbus, 101, Adam6000Type.Adam6050, Scan))
                {
                    form.Show();
                    Find<Button>(form, "btnOn").PerformClick();
                    Assert.True(module.Coils[17]);
                }
                // The XML moves DO status to base 33 and DI status to base 41; the next two pages
                // take their coils from these bases.
                string szXml = "<ModbusAddress><ref0x><item name=\"DO status\" base=\"33\" length=\"6\"/>"
                    + "<item name=\"DI status\" base=\"41\" length=\"12\"/></ref0x></ModbusAddress>";
                using (FormDOSetting form = new FormDOSetting(ref m_status, ref adamUDP, ref adamModbus, 101, Adam6000Type.Adam6050, Scan, szXml))
                {
                    form.Show();
                    Find<Button>(form, "btnOn").PerformClick();
                    Assert.True(module.Coils[33]);
                }
                // The coil seeded under the DI base is the one that the DI page for channel 2
                // reads as ON.
                module.Coils[42] = true;
                using (FormDICounterSetting form = new FormDICounterSetting(ref m_status, ref adamUDP, ref adamModbus, 2, Adam6000Type.Adam6050, Scan, szXml))
                {
                    form.Show();
                    Assert.Equal("ON", Find<TextBox>(form, "txtValue").Text);
                }
            }
            finally
            {
                // Both sockets are disconnected and the module is stopped in the finally block, so
                // a failed assertion leaves nothing open.
                adamUDP.Disconnect();
                adamModbus.Disconnect();
                module.Stop();
            }
        }

        // The ADAM-4015T Modbus page of a module that does not answer: the firmware version is
        // not read, and a poll counts as a failure instead of throwing.
        [Fact]
        public void Adam4015TModbusPageOfAModuleThatDoesNotAnswerFailsItsPoll()
        {
            // Address 9: the serial module answers only at 3, so every read times out.
            using (FormAdam4015_15TMod form = new FormAdam4015_15TMod(ref m_status, ref m_tree, ref m_adamCom, 9, Adam4000Type.Adam_4015T, 9600, Scan))
            {
                form.Show();
                Assert.Contains("ReadInputRegs() failed;", m_status.Items[2].Text);
                // The poll returns false, which the test reads as a failure; it does not throw.
                Assert.False((bool)typeof(FormAdam4015_15TMod).GetMethod("RefreshAIValues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));
            }
        }

        // On D3 firmware a channel on a table range goes to the trend log as its page shows it,
        // on its range and not on the extended Pt100(385) -60..280 'C.
        [Fact]
        public void Adam4015TModbusTrendLogScalesATableRangeOnD3Firmware()
        {
            byte byRange = AnalogInput.GetRangeCode(Adam4000Type.Adam_4015T, 0);
            // 0xD310 is firmware D3.10, the firmware case this test covers.
            m_module.Registers[212] = 0xD310;	// firmware D3.10
            m_module.Registers[200] = byRange;
            // A raw value of 0x8000 is scaled by the library below and compared with the trend
            // log's last point.
            m_module.Registers[0] = 0x8000;
            // The scan interval is the trend log's maximum of 50 s, not Scan.
            using (FormAdam4015_15TMod form = new FormAdam4015_15TMod(ref m_status, ref m_tree, ref m_adamCom, 3, Adam4000Type.Adam_4015T, 9600, 50000))	// the trend log takes at most 50 s
            {
                form.Show();
                Find<TabControl>(form, "tabControlChannel").SelectedIndex = 1;
                float[] fHigh = null;
                double[] dValue = null;
                // OnDialog runs the click and hands the trend log dialog to the callback while it
                // is open, so the dialog's fields can be read before it closes.
                GclPageTests.OnDialog<Advantech.IOUserCtl.FormWaveScan>(() => typeof(FormAdam4015_15TMod).GetMethod("btnWaveScan_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }), dlg =>
                {
                    // One poll pushes the current reading into the open dialog's value list.
                    typeof(FormAdam4015_15TMod).GetMethod("RefreshAIValues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    fHigh = (float[])typeof(Advantech.IOUserCtl.FormWaveScan).GetField("m_fHigh", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
                    dValue = (double[])((System.Collections.ArrayList)typeof(Advantech.IOUserCtl.FormWaveScan).GetField("m_ValueList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg)).Cast<object>().Last();
                    dlg.Close();
                });
                float fMax, fMin;
                AnalogInput.GetRangeHighLow(Adam4000Type.Adam_4015T, byRange, out fMax, out fMin);
                Assert.Equal(fMax, fHigh[0]);
                // The last point must equal the library's scaling of 0x8000 for the table range,
                // to three decimal places.
                Assert.Equal(AnalogInput.GetScaledValue(Adam4000Type.Adam_4015T, byRange, 0x8000), dValue[0], 3);
            }
        }

        // A configuration file loaded at the module's own address sets its host watchdog too,
        // not only at address 0 (the file as the page saves it).
        [Fact]
        public void Adam4021PageLoadsAFilesWatchdogAtTheModulesAddress()
        {
            m_module.ModuleName = "4021";
            // The dataset's name and Module table follow the layout of the file the page saves,
            // with a CommWDT of 12.5.
            System.Data.DataSet ds = new System.Data.DataSet("CFG_" + Adam4000Type.Adam4021);
            System.Data.DataTable dt = ds.Tables.Add("Module");
            foreach (string szColumn in "Baudrate,Checksum,OutputRange,Dataformat,SlewRate,Protocol,CommWDT".Split(','))
                dt.Columns.Add(szColumn);
            dt.Rows.Add("3", "False", "0", "0", "0", "0", "12.5");
            string szFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            // The schema is written along with the data, so the columns load back with their
            // types.
            ds.WriteXml(szFile, System.Data.XmlWriteMode.WriteSchema);
            using (FormAdam4021 form = new FormAdam4021(ref m_status, ref m_tree, ref m_adamCom, 3, Adam4000Type.Adam4021, Scan))
            using (Timer timer = new Timer { Interval = 100 })
            {
                form.Show();
                // picks the file in the open dialog and closes the message boxes
                timer.Tick += delegate
                {
                    // The open dialog and message boxes are found by their type names, as they are
                    // not reachable any other way.
                    Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" || f.GetType().Name.Contains("MessageBox"));
                    if (dlg != null && dlg.GetType().Name.Contains("MessageBox"))
                        dlg.Close();
                    else if (dlg != null)
                    {
                        // The path is typed into the dialog's editable combo and Open is pressed,
                        // as a user would do it.
                        dlg.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = szFile;
                        dlg.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    }
                };
                timer.Start();
                // the dialog opens in the folder it last showed, which Mono keeps in ~/.mono and
                // which an earlier run's removed checkout leaves behind: it is the file's folder
                Type.GetType("System.Windows.Forms.MWFConfig, System.Windows.Forms").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Path.GetTempPath() });
                // PerformClick blocks inside the modal dialog until the timer's handler has picked
                // the file and closed the boxes.
                Find<Button>(form, "btnLoad").PerformClick();
            }
            File.Delete(szFile);
            // 7D in hex is 125, that is, 12.5 s from the file with its decimal point dropped.
            Assert.Equal("107D", m_module.Settings["~2"]);	// on, 12.5 s
        }

        // Pages given an address no module answers at: they say what failed, leave the apply
        // buttons off where there is nothing to apply to, and a set says it failed.
        [Fact]
        public void PagesOfAModuleThatDoesNotAnswerSayWhatFailed()
        {
            m_module.ModuleName = "4080";
            using (FormAdam4080 form = new FormAdam4080(ref m_status, ref m_tree, ref m_adamCom, 9, Adam4000Type.ADAM4080, Scan))
            {
                form.Show();
                Assert.Contains("GetFirmwareVer() failed;", m_status.Items[2].Text);
                Assert.Contains("GetValue() failed;", m_status.Items[2].Text);
                // The failed read leaves the current value box empty rather than showing a stale
                // number.
                Assert.Equal("", Find<TextBox>(form, "txtCurrentValue").Text);
                Assert.Equal("Error", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnClearCounter")));
            }
            // The strip is cleared so that the next Contains checks match only the failures of the
            // next page.
            m_status.Items[2].Text = "";
            using (FormAdam4521 form = new FormAdam4521(ref m_status, ref m_tree, ref m_adamCom, 9, Adam4000Type.iADAM4521, Scan))
            {
                form.Show();
                // With no configuration read, Apply stays disabled, since there is nothing to
                // apply to.
                Assert.False(Find<Button>(form, "btnApply").Enabled);
                Assert.Contains("GetModuleConfig() failed;", m_status.Items[2].Text);
            }
            using (FormAdam4017_18 form = new FormAdam4017_18(ref m_status, ref m_tree, ref m_adamCom, 9, Adam4000Type.ADAM4017, Scan))
            {
                form.Show();
                // The poll fails with false when the module is silent.
                Assert.False((bool)typeof(FormAdam4017_18).GetMethod("RefreshAIValues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));
            }
            m_status.Items[2].Text = "";
            using (FormAdam5000 form = new FormAdam5000(ref m_status, ref m_adamCom, 9, Adam5000Type.ADAM5000, false))
            {
                form.Show();
                // The failed slot read leaves the list with no rows at all.
                Assert.Empty(Find<ListView>(form, "listViewSlot").Items);
                Assert.Contains("GetSlotInfo() failed;", m_status.Items[2].Text);
            }
            using (FormAdam5013_17_18 form = new FormAdam5013_17_18(ref m_status, ref m_adamCom, 9, 0, Adam5000Type.Adam5017, Scan, false))
            {
                form.Show();
                Find<ComboBox>(form, "cbxChannel").SelectedIndex = 0;
                Find<ComboBox>(form, "cbxRange").SelectedIndex = 0;
                Assert.Equal("Error", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnApplyRange")));
            }
            // a DIO page opened while its module was silent keeps no configuration to write when it answers later (as Load applies it)
            using (FormAdam40XXDIO form = new FormAdam40XXDIO(ref m_status, ref m_tree, ref m_adamCom, 9, Adam4000Type.Adam4050, Scan))
            {
                form.Show();
                // The module is moved to 9, so calls made from here on reach it.
                m_module.Address = 9;
                Find<NumericUpDown>(form, "numAddrDec").Value = 9;
                // ApplyModule is invoked directly, with the page's field still empty from the
                // silent load, and the module's configuration must remain "080600".
                typeof(FormAdam40XXDIO).GetMethod("ApplyModule", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { 3, false, 0, 0, false });
                Assert.Equal("080600", m_module.Config);
            }
        }

        // An ADAM-4016 page opened while its module was silent turns Apply back on when the
        // Module tab, selected again, reads the configuration.
        [Fact]
        public void Adam4016PageAppliesAgainOnceARefreshReadsTheConfiguration()
        {
            m_module.ModuleName = "4016";
            using (FormAdam4016 form = new FormAdam4016(ref m_status, ref m_tree, ref m_adamCom, 9, Adam4000Type.Adam4016, Scan))
            {
                form.Show();
                Assert.False(Find<Button>(form, "btnApplyModule").Enabled);
                // The module answers at 9 from here on; switching tabs and coming back makes the
                // Module tab read the configuration again.
                m_module.Address = 9;
                Find<TabControl>(form, "tabControlChannel").SelectedIndex = 1;
                Find<TabControl>(form, "tabControlChannel").SelectedIndex = 0;
                Assert.True(Find<Button>(form, "btnApplyModule").Enabled);
            }
        }

        // Values the pages refuse never reach the module: an output past its range, a low alarm
        // limit above the high one, a negative counter alarm limit.
        [Fact]
        public void RefusedValuesAreNotSent()
        {
            m_module.Registers[200] = AnalogOutput.GetRangeCode(Adam4000Type.ADAM4024, 0);
            m_module.Registers[0] = 7;
            using (FormAdam4024Mod form = new FormAdam4024Mod(ref m_status, ref m_tree, ref m_adamCom, 3, Adam4000Type.ADAM4024, 9600, Scan))
            {
                form.Show();
                float fHigh, fLow;
                AnalogOutput.GetRangeHighLow(Adam4000Type.ADAM4024, AnalogOutput.GetRangeCode(Adam4000Type.ADAM4024, 0), out fHigh, out fLow);
                // One unit above the range's high end is refused, and register 1 (index 0) keeps
                // its seeded 7.
                Find<TextBox>(form, "txtOutputValue").Text = (fHigh + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                Assert.Equal("Error", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnApplyOutput")));
                Assert.Equal(7, m_module.Registers[0]);
            }
            m_module.AnalogValues[0] = 1F;
            m_module.Settings["@C0RH"] = "+05.000";
            m_module.Settings["@C0RL"] = "+01.000";
            using (FormAdam41XXAlarmSetting form = new FormAdam41XXAlarmSetting(ref m_status, ref m_adamCom, 3, 0, Adam4000Type.ADAM_4117, Scan, null))
            {
                form.Show();
                // A low limit of 6 is above the high limit of 5.000, so neither limit is written.
                Find<TextBox>(form, "txtLowLimit").Text = "6";
                Assert.Equal("Error", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnApply")));
                Assert.Equal("+05.000", m_module.Settings["@C0RH"]);
                Assert.Equal("+01.000", m_module.Settings["@C0RL"]);
            }
            m_module.Settings["@S0A0"] = "10000000001";
            using (FormDOAlarmSetting form = new FormDOAlarmSetting(ref m_status, ref m_adamCom, 3, 0, 0, Adam5000Type.Adam5081, Scan))
            {
                form.Show();
                // A negative limit is refused, and the seeded alarm entry is left exactly as it
                // was.
                Find<TextBox>(form, "txtLimit").Text = "-5";
                Assert.Equal("Error", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnApply")));
                Assert.Equal("10000000001", m_module.Settings["@S0A0"]);
            }
        }
    }
}

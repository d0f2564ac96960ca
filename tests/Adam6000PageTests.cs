/*
 * Opens the ADAM-6000, 6200 and 6300 I/O, PID, alarm and OPC UA pages directly, with the
 * constructor arguments the main window gives them, each against an EthernetModule started on its
 * own loopback address. The nested Module owns that device together with the UDP and Modbus/TCP
 * AdamSockets, status strip, tree and information list that the pages take by ref. Tests drive a
 * page through its named controls and call its private timer handler to force a poll. They check
 * both what the page shows and what reached the device's Registers, Coils and Ranges. Those
 * collections are indexed from zero, while the --reg and --coil numbers are Modbus addresses
 * counted from one, so --reg 1 is 40001 and Registers[10] is 40011.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Graph;
using Advantech.OpcUa;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    // The ADAM-6000/6200/6300 I/O pages that the main window opens under an Ethernet module,
    // made with its arguments, against the Ethernet module stand-in.
    public class Adam6000PageTests
    {
        /// <summary>
        /// These four values go unchanged to every page's constructor, and to ReInitialize on the
        /// OPC UA page.
        /// </summary>
        private static readonly int[] Timeouts = { 1000, 1000, 1000, 60000 };

        // a stand-in module on its own address, with the main window's sockets to it
        private sealed class Module : IDisposable
        {
            /// <summary>
            /// Started in the constructor and stopped in Dispose, or earlier by a test that wants a
            /// module that does not answer.
            /// </summary>
            public readonly EthernetModule Device;
            public AdamSocket Udp = new AdamSocket(), Modbus = new AdamSocket();
            /// <summary>
            /// Given three empty items in the constructor; the failure test reads the page's
            /// message from Items[1].
            /// </summary>
            public StatusStrip Status = new StatusStrip();
            public TreeView Tree = new TreeView();
            /// <summary>
            /// Holds one AdamInformation at index 0, which matches the index 0 that every test
            /// passes to its page.
            /// </summary>
            public ArrayList List = new ArrayList { new AdamInformation() };

            /// <summary>
            /// Puts "--ip" and the address in front of the given arguments, so each test only names
            /// the type and its registers. Each test uses a different 127.0.15.x address, so the
            /// modules' listeners stay apart. The UDP socket connects by module type; the Modbus
            /// socket connects over TCP to port 502, the Modbus/TCP port.
            /// </summary>
            public Module(string i_szIP, AdamType i_type, params string[] i_args)
            {
                string[] args = new string[i_args.Length + 2];
                args[0] = "--ip";
                args[1] = i_szIP;
                i_args.CopyTo(args, 2);
                Device = EthernetModule.FromArgs(args);
                Device.Start();
                for (int i = 0; i < 3; i++)
                    Status.Items.Add("");
                Udp.SetTimeout(1000, 1000, 1000);
                Modbus.SetTimeout(1000, 1000, 1000);
                Assert.True(Udp.Connect(i_type, i_szIP, ProtocolType.Udp));
                Assert.True(Modbus.Connect(i_szIP, ProtocolType.Tcp, 502));
            }

            /// <summary>
            /// Disconnects both sockets before stopping the device.
            /// </summary>
            public void Dispose()
            {
                Udp.Disconnect();
                Modbus.Disconnect();
                Device.Stop();
            }
        }

        /// <summary>
        /// Searches the whole control tree by name and casts the first match; a missing name throws
        /// IndexOutOfRangeException, and a wrong type throws InvalidCastException.
        /// </summary>
        private static T Find<T>(Form i_form, string i_szName) where T : Control
        {
            return (T)i_form.Controls.Find(i_szName, true)[0];
        }

        /// <summary>
        /// Looks up the non-public timer1_Tick on i_type and runs it once on i_form, so a poll
        /// happens without waiting for the page's timer. i_form must be an instance of the class
        /// that declares the method, or Invoke throws.
        /// </summary>
        private static void Tick(Form i_form, Type i_type)
        {
            i_type.GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(i_form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void AiPageShowsTheScaledInputsAndAppliesARange()
        {
            // ADAM-6017 before firmware 5: register 40001 holds channel 0's raw value, +/-10 V (08h)
            using (Module module = new Module("127.0.15.1", AdamType.Adam6000, "--type", "6017", "--range", "0=08", "--reg", "1=49152"))
            using (FormAdam6015_17_18 form = new FormAdam6015_17_18(ref module.Status, ref module.Tree, 0, ref module.List,
                ref module.Udp, ref module.Modbus, Adam6000Type.Adam6017, Timeouts, null))
            {
                form.Show();
                // One forced poll reads the range and channel 0's value from the device.
                Tick(form, typeof(FormAdam6024));
                ListView listAI = Find<ListView>(form, "listViewAI");
                Assert.Equal("+/- 10 V", listAI.Items[0].SubItems[1].Text);
                // 49152 is three quarters of the 16-bit span 65536, and three quarters of the way
                // across -10 to +10 V is the 5.000 V shown.
                Assert.Equal("5.000 V", listAI.Items[0].SubItems[2].Text);

                // 4~20 mA (07h, the list's first) on channel 0
                Find<ComboBox>(form, "cbxAiRange").SelectedIndex = 0;
                Find<Button>(form, "btnApplyAiRange").PerformClick();
                // The chosen range reaches the device as its one-byte code, and the list then
                // shows its name.
                Assert.Equal((ushort)0x07, module.Device.Ranges[0]);
                Assert.Equal("4~20 mA", listAI.Items[0].SubItems[1].Text);
            }
        }

        [Fact]
        public void AiDoPageReadsAndSwitchesAtTheAddressTablesBases()
        {
            // The address table moves the AI values to base 21 and the DO status to base 33, so
            // channel 1 reads 40022 (--reg 22) and DO 1 is coil 00034.
            string szXml = "<ModbusAddress><ref4x><item name=\"AI value\" base=\"21\"/></ref4x>"
                + "<ref0x><item name=\"DO status\" base=\"33\"/></ref0x></ModbusAddress>";
            // an ADAM-6018 of firmware 5: two-byte range codes, T/C K 0~1370 'C (0201h) on channel 1
            using (Module module = new Module("127.0.15.2", AdamType.Adam6000, "--type", "6018", "--range", "1=0201", "--reg", "22=16384"))
            using (Form60XXAIDOSetting form = new Form60XXAIDOSetting(ref module.Status, ref module.Tree, 0, ref module.List,
                ref module.Udp, ref module.Modbus, Adam6000Type.Adam6018, Timeouts, szXml))
            {
                form.Show();
                Tick(form, typeof(FormAdam6024));
                // 16384 is a quarter of 65536, and a quarter of 0 to 1370 'C is 342.5 'C.
                Assert.Equal("342.5 'C", Find<ListView>(form, "listViewAI").Items[1].SubItems[2].Text);
                // T/C E (the list's fourth) set on channel 1 as 0203h
                Find<ListView>(form, "listViewAI").Items[1].Selected = true;
                Find<ComboBox>(form, "cbxAiRange").SelectedIndex = 3;
                Find<Button>(form, "btnApplyAiRange").PerformClick();
                // On this firmware the written range is the two-byte code 0203h.
                Assert.Equal((ushort)0x0203, module.Device.Ranges[1]);

                // the ADAM-6018 has no DI: DO 1 is the list's second row, coil 00034
                Find<ListView>(form, "listViewDIO").Items[1].Selected = true;
                Find<Button>(form, "btnDo").PerformClick();
                // Coil 00034 is index 33, and the list's value column shows the switched output as
                // "1".
                Assert.True(module.Device.Coils[33]);
                Assert.Equal("1", Find<ListView>(form, "listViewDIO").Items[1].SubItems[1].Text);
            }
        }

        [Fact]
        public void AnalogIoPageWritesAnOutputAndRefusesOneOutOfItsRange()
        {
            // ADAM-6024: AI 0 on +/-10 V (08h), AO 0 on 0~10 V (32h), 12-bit counts at 40011
            using (Module module = new Module("127.0.15.3", AdamType.Adam6000, "--type", "6024", "--range", "0=08", "--ao-range", "0=32"))
            using (FormAdam6024 form = new FormAdam6024(ref module.Status, ref module.Tree, 0, ref module.List,
                ref module.Udp, ref module.Modbus, Adam6000Type.Adam6024, Timeouts, "", null))
            {
                form.Show();
                Assert.Equal("+/- 10 V", Find<ListView>(form, "listViewAI").Items[0].SubItems[1].Text);
                Assert.Equal("0~10 V", Find<ListView>(form, "listViewAO").Items[0].SubItems[1].Text);
                // the ADAM-6024-D cloud page's code of EdgeHub's 4~20 mA (384): its range member, named by the library
                byte byCloud = Advantech.AdamMqttClientHelper.AoRangeCodeConverter.ToAdam(384);
                // Checks that the converted code casts to the library's 4~20 mA member and that
                // the library names it "4~20 mA".
                Assert.Equal(new object[] { Adam6024_OutputRange.OutRange_4_20mA, "4~20 mA" }, new object[] { (Adam6024_OutputRange)byCloud, AnalogOutput.GetRangeName(Adam6000Type.Adam6024D, byCloud) });
                TextBox txtAo = Find<TextBox>(form, "txtAoValue");
                Button btnApply = Find<Button>(form, "btnApplyAo");
                txtAo.Text = "5";
                btnApply.PerformClick();
                // 5 V of 0 to 10 V on 12-bit counts is 5 / 10 × 4096 = 2048, at 40011 (index 10).
                Assert.Equal(2048, module.Device.Registers[10]);
                // Read back, 2048 × 10 / 4095 is about 5.0012, shown as "5.001".
                Assert.Equal("5.001", Find<ListView>(form, "listViewAO").Items[0].SubItems[2].Text);

                txtAo.Text = "12";
                // 12 V is over the 0 to 10 V range, so the click must end in the "Error" box and
                // leave 2048 in the register.
                Assert.Equal("Error", Adam5550Tests.ClickAndAnswer(btnApply));
                Assert.Equal(2048, module.Device.Registers[10]);
            }
        }

        [Fact]
        public void AoDiPageWritesSixteenBitCountsAtTheTablesBase()
        {
            // ADAM-6224: AO 0 on 0~20 mA (0182h), the outputs from 40101
            string szXml = "<ModbusAddress><ref4x><item name=\"AO value\" base=\"101\"/></ref4x></ModbusAddress>";
            using (Module module = new Module("127.0.15.4", AdamType.Adam6200, "--type", "6224", "--ao-range", "0=0182"))
            using (Form62XXAODISetting form = new Form62XXAODISetting(ref module.Status, ref module.Tree, 0, ref module.List,
                ref module.Udp, ref module.Modbus, Adam6000Type.Adam6224, Timeouts, szXml))
            {
                form.Show();
                Assert.Equal("0~20 mA", Find<ListView>(form, "listViewAO").Items[0].SubItems[1].Text);
                Find<TextBox>(form, "txtAoValue").Text = "10";
                Find<Button>(form, "btnApplyAo").PerformClick();
                // 10 mA of 0 to 20 mA on 16-bit counts is 10 / 20 × 65536 = 32768, at the table's
                // base 40101 (index 100).
                Assert.Equal(32768, module.Device.Registers[100]);
            }
        }

        [Fact]
        public void PagePollingAModuleThatDoesNotAnswerSuspendsAfterSixFailures()
        {
            // No using here: the device is stopped at once, so the test disconnects the sockets
            // itself at the end and does not stop the device a second time.
            Module module = new Module("127.0.15.5", AdamType.Adam6000, "--type", "6024");
            module.Device.Stop();
            // A 200 ms Modbus timeout keeps the six failed polls short.
            module.Modbus.SetTimeout(200, 200, 200);
            using (FormAdam6024 form = new FormAdam6024(ref module.Status, ref module.Tree, 0, ref module.List,
                ref module.Udp, ref module.Modbus, Adam6000Type.Adam6024, Timeouts, "", null))
            {
                // The form is never shown; only the forced ticks poll the silent module.
                for (int i = 0; i < 6; i++)
                    Tick(form, typeof(FormAdam6024));
                Assert.EndsWith("6 failures... polling suspended!!", module.Status.Items[1].Text);
                // With polling suspended, SaveConfig cannot read the ranges, and its box says so.
                Assert.Equal("Failed to read the ranges!", BrilatiaMappingPageTests.CloseMessageBox(form.SaveConfig));
            }
            module.Udp.Disconnect();
            module.Modbus.Disconnect();
        }

        [Fact]
        public void PidPageWritesASetPointWithinTheLoopsLimitsOnly()
        {
            // loop 0 (PV 0): SV limits 0 (40145) and 100.0 (40147, high word first)
            using (Module module = new Module("127.0.15.6", AdamType.Adam6000, "--type", "6022", "--reg", "147=17096"))
            using (FormAdam6022 form = new FormAdam6022(ref module.Status, ref module.Tree, 0, ref module.List,
                ref module.Udp, ref module.Modbus, Adam6000Type.Adam6022, Timeouts, null))
            {
                form.Show();
                TextBox txtNewSV = Find<TextBox>(form, "txtNewSV");
                Button btnApply = Find<Button>(form, "btnApplySV");
                txtNewSV.Text = "25.5";
                btnApply.PerformClick();
                // 25.5 as a float is 41CC0000h, and its high word 41CCh goes to 40121 (index 120),
                // first of the two words.
                Assert.Equal(0x41CC, module.Device.Registers[120]);
                // The page reads the set point back and shows it with three decimals.
                Assert.Equal("25.500", Find<TextBox>(form, "txtSV").Text);

                txtNewSV.Text = "150";
                // 150 is above the loop's 100.0 limit, so the click ends in "Error" and the
                // register keeps 41CCh.
                Assert.Equal("Error", Adam5550Tests.ClickAndAnswer(btnApply));
                Assert.Equal(0x41CC, module.Device.Registers[120]);
            }
        }

        [Fact]
        public void PidTuneWindowShowsAPvOverItsEngineeringRangeAtTheBarsEnd()
        {
            // loop 0's PV 0 (40137, high word first) at 160.0, over its engineering range -50~150
            using (Module module = new Module("127.0.15.30", AdamType.Adam6000, "--type", "6022", "--reg", "137=17184"))
            {
                // PV engineering ranges of -50 to 150 for both loops, passed by ref as the tune
                // window takes them.
                float[] pv1High = { 150, 150 }, pv1Low = { -50, -50 }, pv2High = { 150, 150 }, pv2Low = { -50, -50 };
                int iTrack = 0;
                System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
                // Fills the PID buffer for loop 0 before the window reads it, so the first tick
                // has values to show.
                Assert.True(module.Modbus.Pid().ModbusRefreshBuffer(PID_Loop.Loop_0));
                using (FormAdam6022Tune tune = new FormAdam6022Tune(ref iTrack, ref pv1High, ref pv1Low, ref pv2High, ref pv2Low, ref timer1, ref module.Modbus, PID_Loop.Loop_0))
                {
                    tune.Show();
                    Tick(tune, typeof(FormAdam6022Tune));
                    // 17184 is 4320h, the high word of 160.0; that is above 150, and the bar is
                    // held at its end, 100.
                    Assert.Equal(100, Find<ProgressBar>(tune, "progressBarPV").Value);
                }
            }
        }

        [Fact]
        public void DioPageBeforeFirmware5SwitchesAnOutputAtTheFixedCoils()
        {
            using (Module module = new Module("127.0.15.7", AdamType.Adam6000, "--type", "6050"))
            using (FormAdam60XXDIO form = new FormAdam60XXDIO(ref module.Status, ref module.Tree, 0, ref module.List,
                ref module.Udp, ref module.Modbus, Adam6000Type.Adam6050, Timeouts, null))
            {
                form.Show();
                // DO 1 of the ADAM-6050: coil 00018
                Find<Button>(form, "btnChDo1").PerformClick();
                // Coil 00018 is index 17, and the page's DO 1 light turns on after the write.
                Assert.True(module.Device.Coils[17]);
                Assert.True(Find<AdamLight>(form, "adamLightDo1").Value);
            }
        }

        [Fact]
        public void Adam62XXDioPageSwitchesARelayAtTheTablesBase()
        {
            string szXml = "<ModbusAddress><ref0x><item name=\"DO status\" base=\"17\"/></ref0x></ModbusAddress>";
            using (Module module = new Module("127.0.15.8", AdamType.Adam6200, "--type", "6260"))
            using (FormAdam62XXDIO form = new FormAdam62XXDIO(ref module.Status, ref module.Tree, 0, ref module.List,
                ref module.Udp, ref module.Modbus, Adam6000Type.Adam6260, Timeouts, szXml, null))
            {
                form.Show();
                // relay 2 of the ADAM-6260 (six relays, no DO): coil 00019
                Find<Button>(form, "btnChRelay2").PerformClick();
                // With the table's base 17, relay 0 is coil 00017, so relay 2 is 00019 at index
                // 18.
                Assert.True(module.Device.Coils[18]);
                Assert.True(Find<AdamLight>(form, "adamLightRelay2").Value);
            }
        }

        [Fact]
        public void ExtendedDioPageListsTheRelayCoilsOnItsModbusTab()
        {
            string szXml = "<ModbusAddress><ref0x><item name=\"DO status\" base=\"17\"/></ref0x></ModbusAddress>";
            using (Module module = new Module("127.0.15.9", AdamType.Adam6200, "--type", "16268", "--coil", "20=1"))
            using (FormAdam62XXDIO_Extended form = new FormAdam62XXDIO_Extended(ref module.Status, ref module.Tree, 0, ref module.List,
                ref module.Udp, ref module.Modbus, Adam6000Type.Adam16268, Timeouts, szXml, null))
            {
                form.Show();
                // The Modbus list is filled on the second tab, so that tab is selected before the
                // forced poll.
                Find<TabControl>(form, "tabControlChannel").SelectedIndex = 1;
                Tick(form, typeof(FormAdam62XXDIO_Extended));
                ListView list = Find<ListView>(form, "listViewModbus");
                // Row 3 is base 17 plus 3, coil 00020, named Relay 3.
                Assert.Equal("00020", list.Items[3].Text);
                Assert.Equal("Relay 3", list.Items[3].SubItems[3].Text);
                Assert.Equal("1", list.Items[3].SubItems[2].Text);
                // Row 3 shows the coil the device started with set (--coil 20=1), and row 2 beside
                // it shows "0".
                Assert.Equal("0", list.Items[2].SubItems[2].Text);
            }
        }

        [Fact]
        public void Adam63XXDioPageShowsTheInputsOfTheFixedCoils()
        {
            using (Module module = new Module("127.0.15.10", AdamType.Adam6300, "--type", "6350", "--coil", "3=1"))
            using (FormAdam63XXDIO form = new FormAdam63XXDIO(ref module.Status, ref module.Tree, 0, ref module.List,
                ref module.Udp, ref module.Modbus, Adam6000Type.Adam6350, Timeouts))
            {
                form.Show();
                Tick(form, typeof(FormAdam62XXDIO_Extended));
                // Coil 3 set on the device shows as input light 2, and light 1 stays off.
                Assert.True(Find<AdamLight>(form, "adamLight2").Value);
                Assert.False(Find<AdamLight>(form, "adamLight1").Value);
            }
        }

        [Fact]
        public void Adam63XXAlarmPageShowsTheChannelsHighLimit()
        {
            // channel 1 (enabled) and its high limit: 12.5 (41480000h) at 40985, low word first
            using (Module module = new Module("127.0.15.11", AdamType.Adam6300, "--type", "6317", "--channel-mask", "02", "--reg", "986=16712"))
            using (Form63XXAlarmSetting form = new Form63XXAlarmSetting(ref module.Status, ref module.Udp, ref module.Modbus, 1,
                Adam6000Type.Adam6317, 60000, ""))
            {
                form.Show();
                // 16712 is 4148h, the high word of 12.5 (41480000h); with the low word first at
                // 40985, that high word sits at 40986.
                Assert.Equal("12.5", Find<TextBox>(form, "txtHighLimit").Text);
            }
        }

        [Fact]
        public void OpcUaDevicePageShowsTheModuleAndRefusesAnInvalidAddress()
        {
            using (Module module = new Module("127.0.15.12", AdamType.Adam6300, "--type", "6350", "--firmware", "A1.05"))
            using (FormOpcUa form = new FormOpcUa())
            {
                // The page reads its module from the list's entry 0, so the address and subnet are
                // set there before ReInitialize.
                AdamInformation info = (AdamInformation)module.List[0];
                info.IP = new byte[] { 127, 0, 15, 12 };
                info.Subnet = new byte[] { 255, 0, 0, 0 };
                Assert.True(form.IsKeyContainerPathWritable);
                form.ReInitialize(ref module.Status, ref module.Tree, 0, ref module.List, ref module.Udp, Timeouts);
                form.Show();
                Assert.Equal("ADAM-6350", Find<TextBox>(form, "txtModule").Text);
                Assert.Equal("A1.05", Find<TextBox>(form, "txtFwVersion").Text);
                Assert.Equal("127.0.15.12", Find<TextBox>(form, "txtIPAddress").Text);

                Find<TabControl>(form, "tabControlMain").SelectedIndex = 1;
                Find<TextBox>(form, "txtIPAddress").Text = "300.0.15.12";
                // 300 is not a valid address byte, so Apply must end in "Error" and leave the
                // stored address's last byte at 12.
                Assert.Equal("Error", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnApplyNetwork")));
                Assert.Equal(12, info.IP[3]);
                form.DisableButtonsOnNetworkTab();
                // After DisableButtonsOnNetworkTab, the Apply button on that tab is disabled.
                Assert.False(Find<Button>(form, "btnApplyNetwork").Enabled);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.BrilatiaForm;
using Advantech.BrilatiaForm.ConfigPages;
using Advantech.ValvaVia;
using AdamEthernetModule;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AdamNET.Tests
{
    public class BrilatiaFormTests
    {
        // A mapping configuration saved for the coupler's group lists its sub-devices; before it is
        // loaded, the list in the file is checked against the sub-devices on the bus.
        [Fact]
        public void SavedDeviceListMatchesTheSubDevicesItWasSavedFrom()
        {
            // a folder of its own: other checkouts may run the same tests at the same time
            string dir = Path.Combine(Path.GetTempPath(), "BrilatiaFormTests_" + System.Guid.NewGuid().ToString("N"));
            string eniPath = Path.Combine(dir, "eni.xml");
            string cfgPath = Path.Combine(dir, "cfg.json");
            string esiDir = Path.Combine(dir, "esi");
            Directory.CreateDirectory(esiDir);
            File.WriteAllText(Path.Combine(esiDir, "DIO.xml"), EthercatToolTests.EsiXml);
            File.WriteAllText(eniPath, EthercatToolTests.EniXml);
            // The coupler reports its one sub-device in operation (error state 0).
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.62", "--subdevice", "0=0" });
            coupler.Start();
            ECatSys ecatSys = new ECatSys(AdamType.Brilatia5070);
            try
            {
                Assert.True(ecatSys.Connect("127.0.0.62", new[] { 1000, 1000, 1000 }));
                ecatSys.AppendEsiFolder(esiDir);
                ecatSys.SetEniFile(eniPath);
                Assert.True(ecatSys.RefreshSystem());

                JObject json = new JObject();
                Assert.Equal(1, JsonDeviceInfoHelper.GenerateDeviceJsonObject(ECatSys.GroupIdOfLeadCoupler, ecatSys, json));
                File.WriteAllText(cfgPath, json.ToString());
                List<FmDeviceInfo> inFile;
                JsonDeviceInfoHelper.ReadDeviceListFromConfigFile(cfgPath, out inFile);
                List<FmDeviceInfo> now = JsonDeviceInfoHelper.GetCurrentDeviceList(ecatSys, true, ECatSys.GroupIdOfLeadCoupler);
                Assert.Equal(0x5051u, inFile[0].productCode);
                Assert.True(JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(now, inFile));

                // A file saved from another revision of the module does not match.
                json["DeviceList"]["BRILATIA"]["Dev#0"]["revision_number"] = 0x20000;
                File.WriteAllText(cfgPath, json.ToString());
                JsonDeviceInfoHelper.ReadDeviceListFromConfigFile(cfgPath, out inFile);
                Assert.False(JsonDeviceInfoHelper.VerifyDeviceListMatchHelper(now, inFile));
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
                Directory.Delete(dir, true);
            }
        }

        // The DI page of a sub-device shows each channel's input, read from the coupler's copy of
        // the module's input process data.
        [Fact]
        public void DiPageShowsTheInputsReadThroughTheCoupler()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BrilatiaFormTests_" + System.Guid.NewGuid().ToString("N"));
            string eniPath = Path.Combine(dir, "eni.xml");
            string esiDir = Path.Combine(dir, "esi");
            Directory.CreateDirectory(esiDir);
            File.WriteAllText(Path.Combine(esiDir, "DIO.xml"), EthercatToolTests.EsiXml);
            File.WriteAllText(eniPath, EthercatToolTests.EniXml);
            // DI0 is bit 0 of the image, DI1 bit 8: DI1 on.
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.62", "--subdevice", "0=0", "--pdoin", "0=00,01" });
            coupler.Start();
            ECatSys ecatSys = new ECatSys(AdamType.Brilatia5070);
            try
            {
                Assert.True(ecatSys.Connect("127.0.0.62", new[] { 1000, 1000, 1000 }));
                ecatSys.AppendEsiFolder(esiDir);
                ecatSys.SetEniFile(eniPath);
                Assert.True(ecatSys.RefreshSystem());
                SettingBrilatiaDI settingDi = new SettingBrilatiaDI();
                BrilatiaModuleInfoData infoData = new BrilatiaModuleInfoData(settingDi, AdamType.Brilatia5070, 0);
                TabBrilatiaDiPage page = new TabBrilatiaDiPage(ref ecatSys, 0, infoData, settingDi);

                Assert.True(page.RefreshData());
                Advantech.IOUserCtl.NodeCollection channels = infoData.DataListTreeView.Nodes;
                Assert.Equal("False", channels[0].Nodes[1].GetDataByIdx(1));
                Assert.Equal("True", channels[1].Nodes[1].GetDataByIdx(1));
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
                Directory.Delete(dir, true);
            }
        }

        // A coupler with a DO (sub-device 0), an AI (1), an AO (2), a counter (3), a COM (4) and a
        // power module (5) as the ESI files the program ships describe them (copied beside the
        // tests); the coupler holds the ENI file the program writes for them, whose output entries
        // place the modules' output data.
        private static ECatSys StartIoCoupler(string i_szIP, out EthernetModule o_coupler, params string[] i_args)
        {
            string eniPath = Path.Combine(Path.GetTempPath(), "BrilatiaFormTests_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(eniPath, "<EtherCATConfig><Config>" + string.Concat(new[] { 0x5056, 0x5017, 0x5024, 0x5080, 0x5090, 0x5001 }.Select(code =>
                "<Slave><Info><Name>M</Name><VendorId>2730</VendorId><ProductCode>" + code + "</ProductCode><RevisionNo>65536</RevisionNo></Info></Slave>")) + "</Config></EtherCATConfig>");
            o_coupler = EthernetModule.FromArgs(new[] { "--ip", i_szIP, "--subdevice", "0=0", "--subdevice", "1=0", "--subdevice", "2=0", "--subdevice", "3=0", "--subdevice", "4=0", "--subdevice", "5=0" }.Concat(i_args).ToArray());
            ECatSys ecatSys = new ECatSys(AdamType.Brilatia5070);
            ecatSys.AppendEsiFolder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "EtherCatESI"));
            ecatSys.SetEniFile(eniPath);
            Assert.True(ecatSys.RefreshSystem());
            Assert.True(BrilatiaEsiHelper.GenerateEniFile(ecatSys, eniPath));
            o_coupler.Files["ENI.xml"] = File.ReadAllBytes(eniPath);
            File.Delete(eniPath);
            o_coupler.Start();
            Assert.True(ecatSys.Connect(i_szIP, new[] { 1000, 1000, 1000 }));
            Assert.True(ecatSys.RefreshSystem());
            return ecatSys;
        }

        // Set True on the DO page sets the channel's output in the module's output data the coupler
        // holds, and the page shows it read back.
        [Fact]
        public void DoPageSetsTheOutputTheCouplerHolds()
        {
            EthernetModule coupler;
            ECatSys ecatSys = StartIoCoupler("127.0.17.24", out coupler);
            try
            {
                SettingBrilatiaDO settingDo = new SettingBrilatiaDO();
                BrilatiaModuleInfoData infoData = new BrilatiaModuleInfoData(settingDo, AdamType.Brilatia5070, 0);
                TabBrilatiaDoPage page = new TabBrilatiaDoPage(ref ecatSys, 0, infoData, settingDo);
                FormMainTests.Call(settingDo, "btnTrue_Click", null, EventArgs.Empty);

                Assert.Equal(1, coupler.SubDeviceOutputs[0][0]);
                Assert.Equal("True", infoData.DataListTreeView.Nodes[0].Nodes[1].GetDataByIdx(1));
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
            }
        }

        // The AI page shows each channel's range and its value in it, from the module's objects
        // and input data the coupler holds (8000h is the middle of +/-10 V).
        [Fact]
        public void AiPageShowsTheRangesAndValuesTheCouplerHolds()
        {
            EthernetModule coupler;
            ECatSys ecatSys = StartIoCoupler("127.0.17.25", out coupler, "--pdoin", "1=00,80,00,00", "--sdo", "1:8000:0=07", "--sdo", "1:8010:0=0C");
            try
            {
                SettingBrilatiaAI settingAi = new SettingBrilatiaAI();
                BrilatiaModuleInfoData infoData = new BrilatiaModuleInfoData(settingAi, AdamType.Brilatia5070, 0);
                TabBrilatiaAiPage page = new TabBrilatiaAiPage(ref ecatSys, 1, infoData, settingAi);
                page.TabSelectedIndexChanged();

                Assert.True(page.RefreshData());
                string[] ch0 = infoData.DataListTreeView.Nodes[0].Nodes.Cast<Advantech.IOUserCtl.Node>().Select(n => n.GetDataByIdx(0) + "=" + n.GetDataByIdx(1)).ToArray();
                Assert.Contains("Raw=8000", ch0);
                Assert.Contains("Scale=0.000", ch0);
                Assert.Contains("Range=+/-10 V", ch0);
                Assert.Contains("Range=0~10 V", infoData.DataListTreeView.Nodes[1].Nodes.Cast<Advantech.IOUserCtl.Node>().Select(n => n.GetDataByIdx(0) + "=" + n.GetDataByIdx(1)));
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
            }
        }

        // A value applied on the AO page of a channel with a 0~10 V range arrives in the module's
        // output data the coupler holds as its raw value (5 V: 8000h).
        [Fact]
        public void AoPageSetsTheOutputValueTheCouplerHolds()
        {
            EthernetModule coupler;
            ECatSys ecatSys = StartIoCoupler("127.0.17.26", out coupler, "--sdo", "2:8000:0=0C");
            try
            {
                SettingBrilatiaAO settingAo = new SettingBrilatiaAO();
                BrilatiaModuleInfoData infoData = new BrilatiaModuleInfoData(settingAo, AdamType.Brilatia5070, 0);
                TabBrilatiaAoPage page = new TabBrilatiaAoPage(ref ecatSys, 2, infoData, settingAo);
                List<string> messages = new List<string>();
                page.ShowErrorMessage += (bError, szTitle, szMessage) => messages.Add(szMessage);
                page.TabSelectedIndexChanged();
                TextBox value = FormMainTests.Field<TextBox>(settingAo, "txtOutputValue");
                value.Text = "5";
                FormMainTests.Call(value.Parent.Controls.OfType<Button>().First(b => b.Text == "Apply"), "OnClick", EventArgs.Empty);

                Assert.Equal(new[] { "Set output value done!" }, messages);
                Assert.Equal(new byte[] { 0x00, 0x80, 0x00, 0x00 }, coupler.SubDeviceOutputs[2]);
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
            }
        }

        // A value outside the channel's 0~10 V range is refused on the AO page, and the page's
        // polling timer, stopped while applying, runs again afterwards.
        [Fact]
        public void AoPageRefusesAnOutOfRangeValueAndKeepsPolling()
        {
            EthernetModule coupler;
            ECatSys ecatSys = StartIoCoupler("127.0.17.31", out coupler, "--sdo", "2:8000:0=0C");
            try
            {
                SettingBrilatiaAO settingAo = new SettingBrilatiaAO();
                TabBrilatiaAoPage page = new TabBrilatiaAoPage(ref ecatSys, 2, new BrilatiaModuleInfoData(settingAo, AdamType.Brilatia5070, 0), settingAo);
                List<string> messages = new List<string>();
                List<bool> timer = new List<bool>();
                page.ShowErrorMessage += (bError, szTitle, szMessage) => messages.Add(szMessage);
                page.SetTimerEnable += bEnable => timer.Add(bEnable);
                page.TabSelectedIndexChanged();
                TextBox value = FormMainTests.Field<TextBox>(settingAo, "txtOutputValue");
                value.Text = "11";
                FormMainTests.Call(value.Parent.Controls.OfType<Button>().First(b => b.Text == "Apply"), "OnClick", EventArgs.Empty);

                Assert.StartsWith("Illegal value!", Assert.Single(messages));
                Assert.True(timer.Last());
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
            }
        }

        // The counter page shows a channel's mode and input filter from the module's objects the
        // coupler holds, and an input filter applied there arrives in its object (1 ms: 1); a
        // counter value set on channel 0 and another on channel 1 is each loaded into the
        // channel's input data and shown in its row, with no failure on the way.
        [Fact]
        public void CounterPageShowsTheModeAndFilterAndSetsTheFilterAndCounterValuesTheCouplerHolds()
        {
            EthernetModule coupler;
            ECatSys ecatSys = StartIoCoupler("127.0.17.28", out coupler, "--sdo", "3:8000:0=01", "--sdo", "3:8001:0=0A,00");
            try
            {
                SettingBrilatiaCNT settingCnt = new SettingBrilatiaCNT();
                BrilatiaModuleInfoData infoData = new BrilatiaModuleInfoData(settingCnt, AdamType.Brilatia5070, 0);
                TabBrilatiaCntPage page = new TabBrilatiaCntPage(ref ecatSys, 3, infoData, settingCnt);
                List<string> messages = new List<string>();
                page.ShowErrorMessage += (bError, szTitle, szMessage) => messages.Add(szMessage);
                page.AppendErrorMessage += szMessage => messages.Add(szMessage);
                page.TabSelectedIndexChanged();
                ComboBox filter = FormMainTests.Field<ComboBox>(settingCnt, "cbxDigitalFilter");
                Assert.Equal(new[] { "Pulse/Direction", "10 ms" }, new[] { FormMainTests.Field<ComboBox>(settingCnt, "cbxCntMode").Text, filter.Text });
                filter.SelectedIndex = filter.Items.IndexOf("1 ms");
                FormMainTests.Call(settingCnt, "btnApplyFilter_Click", null, EventArgs.Empty);
                string[] values = { "1234", "56789" };
                for (int ch = 0; ch < 2; ch++)
                {
                    infoData.SelectedRootNodeIndex = ch;
                    FormMainTests.Field<TextBox>(settingCnt, "txtSetCntValue").Text = values[ch];
                    FormMainTests.Call(settingCnt, "btnApplySetCntValue_Click", null, EventArgs.Empty);
                }
                Assert.True(page.RefreshData());

                Assert.Equal(new byte[] { 0x01, 0x00 }, coupler.SubDeviceObjects["03:8001:00"]);
                Assert.Empty(messages);
                // each channel's input data: its counter value (4 bytes), then Set_Counter_Done's byte
                Assert.Equal(new uint[] { 1234, 56789 }, new[] { 0, 5 }.Select(i => BitConverter.ToUInt32(coupler.SubDeviceInputs[3], i)));
                for (int ch = 0; ch < 2; ch++)
                {
                    string[] row = infoData.DataListTreeView.Nodes[ch].Nodes.Cast<Advantech.IOUserCtl.Node>().Select(n => n.GetDataByIdx(0) + "=" + n.GetDataByIdx(1)).ToArray();
                    Assert.Contains("Counter_Value=" + values[ch], row);
                    Assert.Contains("Set_Counter_Value=" + values[ch], row);
                }
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
            }
        }

        // A Z pin refreshed with a function its list does not hold (a 5080 whose Z pin can only
        // reset reads a disabled pin as latch) has no function selected: the external pin Apply
        // leaves that pin alone and still applies the L pin.
        [Fact]
        public void ExternalPinApplySkipsAPinWithNoFunctionSelected()
        {
            using (Form form = new Form())
            {
                SettingBrilatiaCNT settingCnt = new SettingBrilatiaCNT();
                form.Controls.Add(settingCnt);
                settingCnt.SetZpinPolarityComboBox(new[] { "Rising" });
                settingCnt.SetZpinFunctionComboBox(new[] { ExternalPinFunction.RESET.ToString() });
                settingCnt.SetLpinPolarityComboBox(new[] { "Rising" });
                settingCnt.SetLpinFunctionComboBox(new[] { ExternalPinFunction.LATCH.ToString() });
                settingCnt.SetZpinFunctionVisable(true);
                settingCnt.SetLpinFunctionVisable(true);
                settingCnt.SetExternalPinSettingVisable(true);
                form.Show();
                settingCnt.RefreshZPinSetting(false, 0, ExternalPinFunction.LATCH.ToString());
                List<string> applied = new List<string>();
                settingCnt.ApplyZPinSettingClick += (bEnable, iPolarity, szFunction, bAll) => applied.Add("Z " + szFunction);
                settingCnt.ApplyLPinSettingClick += (bEnable, iPolarity, szFunction, bAll) => applied.Add("L " + szFunction);
                FormMainTests.Call(settingCnt, "btnApplyExternalPinSetting_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "L " + ExternalPinFunction.LATCH.ToString() }, applied);
            }
        }

        // The COM page shows the port settings the coupler holds in the module's objects, and a
        // baud rate applied there arrives in its object (38400: 2).
        [Fact]
        public void ComPageShowsThePortSettingsAndSetsTheBaudRateTheCouplerHolds()
        {
            EthernetModule coupler;
            ECatSys ecatSys = StartIoCoupler("127.0.17.29", out coupler, "--sdo", "4:8000:0=02,00", "--sdo", "4:8002:0=04");
            try
            {
                SettingBrilatiaComPort settingCom = new SettingBrilatiaComPort();
                TabBrilatiaComPortPage page = new TabBrilatiaComPortPage(ref ecatSys, 4, settingCom);
                List<string> messages = new List<string>();
                page.ShowErrorMessage += (bError, szTitle, szMessage) => messages.Add(szMessage);
                page.TabSelectedIndexChanged();
                ComboBox baudrate = FormMainTests.Field<ComboBox>(settingCom, "cbxBaudrate");
                Assert.Equal(new[] { "115200", "2" }, new[] { baudrate.Text, FormMainTests.Field<TextBox>(settingCom, "txbModbusRtuPort").Text });
                baudrate.SelectedIndex = baudrate.Items.IndexOf("38400");
                FormMainTests.Call(settingCom, "btnApply_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "Apply Setting Successfully" }, messages);
                Assert.Equal(2, coupler.SubDeviceObjects["04:8002:00"][0]);
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
            }
        }

        // With the COM page's Modbus port box cleared, Apply asks for a valid port and sends
        // nothing.
        [Fact]
        public void ComPageAsksForAPortWhenItsBoxIsCleared()
        {
            EthernetModule coupler;
            ECatSys ecatSys = StartIoCoupler("127.0.17.32", out coupler, "--sdo", "4:8000:0=02,00", "--sdo", "4:8002:0=04");
            try
            {
                SettingBrilatiaComPort settingCom = new SettingBrilatiaComPort();
                TabBrilatiaComPortPage page = new TabBrilatiaComPortPage(ref ecatSys, 4, settingCom);
                List<string> messages = new List<string>();
                page.ShowErrorMessage += (bError, szTitle, szMessage) => messages.Add(szMessage);
                page.TabSelectedIndexChanged();
                ComboBox baudrate = FormMainTests.Field<ComboBox>(settingCom, "cbxBaudrate");
                baudrate.SelectedIndex = baudrate.Items.IndexOf("38400");
                FormMainTests.Field<TextBox>(settingCom, "txbModbusRtuPort").Text = "";

                Assert.Contains("Please enter a valid Modbus TCP Port.", AdamTCPLocalPageTests.Answer(() => FormMainTests.Call(settingCom, "btnApply_Click", null, EventArgs.Empty)));
                Assert.Empty(messages);
                Assert.Equal(4, coupler.SubDeviceObjects["04:8002:00"][0]);
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
            }
        }

        // The power page shows the current and voltages of the module's input data the coupler
        // holds (floats: 1.5 A, 24.5 V, 12.25 V).
        [Fact]
        public void PowerPageShowsTheCurrentAndVoltagesTheCouplerHolds()
        {
            EthernetModule coupler;
            ECatSys ecatSys = StartIoCoupler("127.0.17.30", out coupler, "--pdoin", "5=00,00,00,C4,41,00,00,44,41,00,00,C0,3F");
            try
            {
                SettingBrilatiaPower settingPwr = new SettingBrilatiaPower();
                TabBrilatiaPowerPage page = new TabBrilatiaPowerPage(ref ecatSys, 5, new BrilatiaModuleInfoData(settingPwr, AdamType.Brilatia5070, 0), settingPwr);

                Assert.True(page.RefreshData());
                Assert.Equal(new[] { "1.500", "24.500", "12.250" }, new[] { "txbCurrnetValue", "txbVolt1Value", "txbVolt2Value" }.Select(n => FormMainTests.Field<TextBox>(settingPwr, n).Text));
            }
            finally
            {
                ecatSys.Disconnect();
                coupler.Stop();
            }
        }
    }
}

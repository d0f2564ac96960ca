using System;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using AdamEthernetModule;
using Advantech.Adam;
using Advantech.ApaxForm;
using Advantech.IOUserCtl;
using Xunit;

namespace AdamNET.Tests
{
    public class ApaxIOModulePageTests
    {
        // An APAX-5070 coupler (its own loopback address) with an 8-channel module in slot 1: the
        // slot's configuration block from register 1801 (two bytes a register, the first in the
        // low byte), its channels' values from register 33 (slot x 32 + 1), 0~10 V, 16 bits.
        private static EthernetModule StartApax5070(string i_szIP, uint i_uiModName, byte i_byIoType)
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", i_szIP, "--type", "5070" });
            byte[] block = new byte[448];
            BitConverter.GetBytes((ushort)0x0105).CopyTo(block, 2);    // wPktVer
            BitConverter.GetBytes(i_uiModName).CopyTo(block, 12);      // dwModName
            block[16] = 8;                                            // byChTotal
            BitConverter.GetBytes(0xFFu).CopyTo(block, 17);            // dwChMask: all eight on
            for (int i = 0; i < 8; i++)
                BitConverter.GetBytes((ushort)0x0148).CopyTo(block, 21 + 2 * i);   // wChRange: 0~10 V
            block[85] = i_byIoType;                                   // HwIoType[0]
            block[90] = 8;                                            // HwIoTotal[0]
            block[95] = 2;                                            // HwIoType_TotalRange[0]: 0~10 V, +/- 10 V
            BitConverter.GetBytes((ushort)0x0142).CopyTo(block, 100);
            BitConverter.GetBytes((ushort)0x0143).CopyTo(block, 102);
            block[420] = 16;                                          // wHwIoType_0_Resolution
            for (int i = 0; i < block.Length / 2; i++)
                module.Registers[1800 + i] = (ushort)(block[2 * i] | block[2 * i + 1] << 8);
            module.Registers[32 + 1] = 0xC000;                        // channel 1: 7.5 V
            module.Start();
            return module;
        }

        // Opens slot 1's page on the coupler and waits for its values; the list of the values' tab.
        private static ListView OpenSlotPage(string i_szIP, out FormApax5070IOModule o_form)
        {
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            AdamInformation adamInfo = new AdamInformation();
            AdamSocket adamSocket = new AdamSocket(AdamType.Apax5070);
            adamSocket.SetTimeout(500, 500, 500);
            DataSet dsInfo = new DataSet();
            Assert.True(adamSocket.Connect(i_szIP, ProtocolType.Tcp, 502));
            o_form = new FormApax5070IOModule(ref status, ref adamInfo, ref adamSocket, 1, ref dsInfo, AdamType.Apax5070, new[] { 500, 500, 500, 100 });
            Assert.True(o_form.RefreshConfiguration(true));
            o_form.Show();
            TabControl tabs = (TabControl)o_form.Controls.Find("tabControlMain", true)[0];
            Assert.Equal(2, tabs.TabPages.Count);
            tabs.SelectedIndex = 1;
            ListView list = ((ModuleInfoData)tabs.TabPages[1].Controls[0]).DataListView;
            DateTime until = DateTime.Now.AddSeconds(10);
            while (list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text == "*****" && DateTime.Now < until)
                Application.DoEvents();
            return list;
        }

        // Opens slot 1's page on the coupler i_module (StartApax5070), runs i_check on its values' list
        // and the page, then closes the page and stops the coupler.
        private static void OnSlotPage(EthernetModule i_module, string i_szIP, Action<ListView, FormApax5070IOModule> i_check)
        {
            FormApax5070IOModule form = null;
            try
            {
                i_check(OpenSlotPage(i_szIP, out form), form);
            }
            finally
            {
                if (form != null)
                    form.Close();
                i_module.Stop();
            }
        }

        [Fact]
        public void Apax5070SlotPageShowsTheOutputValuesTheCouplerHolds()
        {
            EthernetModule module = StartApax5070("127.0.0.47", 0x50280000u, 4);     // 5028, AO
            OnSlotPage(module, "127.0.0.47", (list, form) =>
            {
                Assert.Equal("0~10 V", list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text);
                Assert.Equal("0.000", list.Items[0].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text);
                Assert.Equal("7.500", list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text);
            });
        }

        // The AO page writes an output within its range to the slot's register (slot x 32 + 1 +
        // channel) once the coupler says this utility holds control, and refuses one out of range.
        [Fact]
        public void Apax5070SlotPageWritesAnOutputAndRefusesOneOutOfRange()
        {
            EthernetModule module = StartApax5070("127.0.33.1", 0x50280000u, 4);     // 5028, AO
            OnSlotPage(module, "127.0.33.1", (list, form) =>
            {
                TextBox value = (TextBox)form.Controls.Find("txtOutputValue", true)[0];
                Button apply = (Button)form.Controls.Find("btnApplyOutput", true)[0];
                value.Text = "5";
                Assert.Equal("Set output value done!", BrilatiaMappingPageTests.CloseMessageBox(apply.PerformClick));
                Assert.Equal(0x8000, module.Registers[32]);                      // channel 0: half of 0~10 V
                value.Text = "12";
                Assert.StartsWith("Illegal value!", BrilatiaMappingPageTests.CloseMessageBox(apply.PerformClick));
                Assert.Equal(0x8000, module.Registers[32]);
            });
        }

        // The configuration a slot page saves for an AO module of another name than 5028 holds
        // each output channel's range.
        [Fact]
        public void Apax5070SlotPageSavesTheChannelsOfAnAoModuleOfAnotherName()
        {
            EthernetModule module = StartApax5070("127.0.33.9", 0x50290000u, 4);     // "5029", AO
            OnSlotPage(module, "127.0.33.9", (list, form) =>
            {
                object[] args = { FormMainTests.Field<Apax5000Config>(form, "m_aConf"), 0, new ModuleIOConfig { Name = "5029" } };
                typeof(FormApax5070IOModule).GetMethod("SetAOConfigSave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, args);
                Assert.Equal(0x0148, ((ModuleIOConfig)args[2]).Ao.ChannelStatus[7].RangeCode);
            });
        }

        // An AI setting through the slot page over the coupler's socket: the range of the two
        // selected channels is set by the coupler's slot command and read back from the slot's
        // configuration block.
        [Fact]
        public void Apax5070SlotPageSetsTheRangeOfTheSelectedInputs()
        {
            EthernetModule module = StartApax5070("127.0.33.2", 0x50170000u, 3);     // 5017, AI
            OnSlotPage(module, "127.0.33.2", (list, form) =>
            {
                foreach (ListViewItem item in list.Items)
                    item.Selected = item.Index == 1 || item.Index == 2;
                ComboBox range = (ComboBox)form.Controls.Find("cbxRange", true)[0];
                range.SelectedItem = "+/- 10 V";
                Assert.Null(BrilatiaMappingPageTests.CloseMessageBox(((Button)form.Controls.Find("btnApplySelRange", true)[0]).PerformClick));
                Assert.Equal("0~10 V", list.Items[0].SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text);
                Assert.Equal("+/- 10 V", list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text);
                Assert.Equal("+/- 10 V", list.Items[2].SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text);
            });
        }

        // An AO setting through the slot page over the coupler's socket: a startup value, set by
        // the coupler's slot command, is read back into the channel's startup column.
        [Fact]
        public void Apax5070SlotPageSetsAnOutputsStartupValue()
        {
            EthernetModule module = StartApax5070("127.0.33.3", 0x50280000u, 4);     // 5028, AO
            OnSlotPage(module, "127.0.33.3", (list, form) =>
            {
                Assert.Equal("0.000", list.Items[0].SubItems[ModuleInfoData.IDX_COLUMN_STARTUP].Text);
                ((TextBox)form.Controls.Find("txtOutputValue", true)[0]).Text = "5";
                Assert.Equal("Set AO startup values done!", BrilatiaMappingPageTests.CloseMessageBox(((Button)form.Controls.Find("btnSetStartup", true)[0]).PerformClick));
                Assert.Equal("5.000", list.Items[0].SubItems[ModuleInfoData.IDX_COLUMN_STARTUP].Text);
                Assert.Equal("0.000", list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_STARTUP].Text);
            });
        }

        // The counter page sets a startup value through the coupler's slot command, and a page
        // opened again shows it.
        [Fact]
        public void Apax5070SlotPageSetsACounterStartupValueAndShowsItAgain()
        {
            EthernetModule module = StartApax5070("127.0.33.4", 0x50800000u, 5);     // 5080, counter
            FormApax5070IOModule form = null;
            try
            {
                ListView list = OpenSlotPage("127.0.33.4", out form);
                list.Items[0].Selected = true;
                form.Controls.Find("txtStartupVal", true)[0].Text = "123";
                Assert.Null(BrilatiaMappingPageTests.CloseMessageBox(((Button)form.Controls.Find("btnApplyStartup", true)[0]).PerformClick));
                form.Close();
                list = OpenSlotPage("127.0.33.4", out form);
                Assert.Equal("123", list.Items[0].SubItems[ModuleInfoData.IDX_COLUMN_STARTUP].Text);
                // outputs after its counters (HwIoType[1] DO), as a 5082's: two set together go from the
                // slot's first coil, as its page reads them (the counters are registers)
                module.Registers[1800 + 43] = 2;
                AdamSocket socket = new AdamSocket(AdamType.Apax5070);
                Assert.True(socket.Connect("127.0.33.4", ProtocolType.Tcp, 502) && socket.DigitalOutput().SetValues(1, new[] { false, true }) && module.Coils[64 + 1] && !module.Coils[64 + 9]);
                socket.Disconnect();
            }
            finally
            {
                if (form != null)
                    form.Close();
                module.Stop();
            }
        }

        // The inputs' status bytes follow the slot's status words (from register 1800 + 1025 + 4),
        // two channels a register, the first in the low byte: channel 1 under its range.
        [Fact]
        public void Apax5070SlotPageShowsTheInputValuesAndStatusTheCouplerHolds()
        {
            EthernetModule module = StartApax5070("127.0.0.48", 0x50170000u, 3);     // 5017, AI
            module.Registers[1800 + 1024 + 4] = (ushort)Apax5000_ChannelStatus.UndertripAlarm << 8;
            OnSlotPage(module, "127.0.0.48", (list, form) =>
            {
                Assert.Equal("7.500", list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text);
                Assert.Equal("Normal", list.Items[0].SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL_STATUS].Text);
                Assert.Equal("UndertripAlarm", list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL_STATUS].Text);
            });
        }

        // A local APAX controller's slot page as the main window opens it, on its channel tab: the
        // driver stand-in holding the slots i_szSlots (as APAX_SLOTS gives them) opened.
        private static ListView OpenLocalSlotPage(string i_szSlots, AdamControl i_adamCtl, byte i_bySlot, out FormApaxIOModule o_form)
        {
            Environment.SetEnvironmentVariable("APAX_SLOTS", i_szSlots);
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            DataSet dsInfo = new DataSet();
            Assert.True(i_adamCtl.OpenDevice());
            o_form = new FormApaxIOModule(ref status, 100, ref i_adamCtl, i_bySlot, ref dsInfo);
            Assert.True(o_form.RefreshConfiguration(true));
            o_form.Show();
            TabControl tabs = (TabControl)o_form.Controls.Find("tabControlMain", true)[0];
            tabs.SelectedIndex = 1;
            Application.DoEvents();
            return ((ModuleInfoData)tabs.TabPages[1].Controls[0]).DataListView;
        }

        // closes the local controller's page and the controller, and takes its slots away
        private static void CloseLocalApax(Form i_form, AdamControl i_adamCtl)
        {
            if (i_form != null)
                i_form.Close();
            i_adamCtl.CloseDevice();
            Environment.SetEnvironmentVariable("APAX_SLOTS", null);
        }

        // A local APAX controller (the driver stand-in) with a 24-channel DI module (5040) in
        // slot 2, its inputs 0 and 2 on.
        [Fact]
        public void LocalApaxSlotPageShowsTheInputStatesTheDriverGives()
        {
            AdamControl adamCtl = new AdamControl(AdamType.Apax5000);
            FormApaxIOModule form = null;
            try
            {
                ListView list = OpenLocalSlotPage(",,5040:1:18:5", adamCtl, 2, out form);
                Assert.Equal(2, ((TabControl)form.Controls.Find("tabControlMain", true)[0]).TabPages.Count);
                Assert.Equal(24, list.Items.Count);
                DateTime until = DateTime.Now.AddSeconds(10);
                while (list.Items[0].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text == "*****" && DateTime.Now < until)
                    Application.DoEvents();

                Assert.Equal("True", list.Items[0].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text);
                Assert.Equal("False", list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text);
                Assert.Equal("True", list.Items[2].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text);
            }
            finally
            {
                CloseLocalApax(form, adamCtl);
            }
        }

        // The local controller's page, made as the main window makes it for its "Local system"
        // node: the driver stand-in's slots (a 5040 in slot 0, a 5046 in slot 1) and the
        // controller's own firmware version (its block, slot 210).
        [Fact]
        public void LocalApaxPageListsTheControllersSlots()
        {
            Environment.SetEnvironmentVariable("APAX_SLOTS", "5040:1:18:5,5046:2:18:0");
            StatusStrip status = AdamTCPLocalPageTests.MainStatus();
            AdamControl adamCtl = new AdamControl(AdamType.Apax5000);
            int[] iScanTime = { 500 };
            DataSet dsInfo;
            FormApax5000 form = null;
            try
            {
                // the product table beside the program, which the page reads
                Assert.True(ClassBasicFcn.GetXmlDataset(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "AdvModuleInfo.xml"), out dsInfo));
                Assert.True(adamCtl.OpenDevice());
                form = new FormApax5000(ref status, ref iScanTime, ref adamCtl, ref dsInfo);
                form.Show();
                Application.DoEvents();
                ListView slots = (ListView)form.Controls.Find("listViewDescription", true)[0];
                Assert.Equal("5040", slots.Items[0].SubItems[1].Text);
                Assert.Equal("5046", slots.Items[1].SubItems[1].Text);
                Assert.Equal("", slots.Items[2].SubItems[1].Text);
                Assert.Equal("01.00", form.Controls.Find("txtFwVer", true)[0].Text);
            }
            finally
            {
                CloseLocalApax(form, adamCtl);
            }
        }

        // A local 24-channel DO module (5046) in slot 1: "Set True" on the selected channels
        // switches them through the driver. An 8-channel AO module (5028) in slot 2 takes the
        // safety values of the channels the pages count.
        [Fact]
        public void LocalApaxSlotPageSwitchesAnOutput()
        {
            AdamControl adamCtl = new AdamControl(AdamType.Apax5000);
            FormApaxIOModule form = null;
            try
            {
                ListView list = OpenLocalSlotPage(",5046:2:18:0,5028:4:8:0", adamCtl, 1, out form);
                foreach (ListViewItem item in list.Items)
                    item.Selected = item.Index == 2 || item.Index == 3;
                Assert.Null(BrilatiaMappingPageTests.CloseMessageBox(((Button)form.Controls.Find("btnTrue", true)[0]).PerformClick));

                bool[] bValues;
                Assert.True(adamCtl.DigitalOutput().GetValues(1, 24, out bValues));
                Assert.True(bValues[2] && bValues[3]);
                Assert.False(bValues[1]);

                ushort[] usSafety;
                Assert.True(adamCtl.AnalogOutput().SetSafetyValues(2, 2, new ushort[] { 0x4000, 0x8000 }) && adamCtl.AnalogOutput().GetSafetyValues(2, 2, out usSafety) && usSafety[0] == 0x4000 && usSafety[1] == 0x8000);
            }
            finally
            {
                CloseLocalApax(form, adamCtl);
            }
        }

        // The coupler's own page, opened as the program opens it: the coupler found by the search,
        // its slots read over Modbus. It shows the coupler's address, its slot list and, on the
        // address tab, the slot's Modbus area in the coupler's fixed layout (analog: 32 x slot + 1).
        [Fact]
        public void Apax5070PageShowsTheCouplerAddressSlotsAndModbusLayout()
        {
            EthernetModule module = StartApax5070("127.0.0.49", 0x50170000u, 3);     // 5017, AI
            module.Registers[20001] = 2;                                        // slot 1 in use
            Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", "127.0.0.49");
            FormApax5070 form = null;
            try
            {
                System.Collections.ArrayList adamList;
                Assert.True(AdamSocket.GetAdamDeviceList("255.255.255.255", 1500, out adamList));
                AdamInformation adamInfo = (AdamInformation)Assert.Single(adamList.ToArray());
                // the host idle time the Setting tab applies (HostTime) is what a new search reads
                adamInfo.HostIdleTime = 30;
                Assert.True(AdamSocket.SetAdamInformation(AdamInfoType.HostTime, 500, adamInfo));
                Assert.True(AdamSocket.GetAdamDeviceList("255.255.255.255", 1500, out adamList));
                Assert.Equal(30, ((AdamInformation)adamList[0]).HostIdleTime);
                AdamSocket adamSocket = new AdamSocket(AdamType.Apax5070);
                string[] szSlots;
                string szDspFw = "";
                Assert.True(adamSocket.Connect("127.0.0.49", ProtocolType.Tcp, 502));
                Assert.True(adamSocket.RefreshIOInfo());
                Assert.True(adamSocket.Configuration().GetSlotInfo(out szSlots));
                adamSocket.GetDSPFWVer(ref szDspFw);
                adamSocket.Disconnect();
                StatusStrip status = AdamTCPLocalPageTests.MainStatus();
                TreeNode node = new TreeNode();
                TreeView tree = new TreeView();
                form = new FormApax5070(szDspFw, ref status, ref adamInfo, ref node, ref szSlots, ref tree);
                form.Show();

                Assert.Equal("127.0.0.49", ((IPTextBox)form.Controls.Find("txtIPAddress", true)[0]).GetText());
                ListView slots = (ListView)form.Controls.Find("listViewDescription", true)[0];
                Assert.Equal("5017", slots.Items[1].SubItems[1].Text);
                TabControl tabs = (TabControl)form.Controls.Find("tabControlMain", true)[0];
                tabs.SelectedTab = (TabPage)form.Controls.Find("tabAddressSetting", true)[0];
                Application.DoEvents();
                DataGridView grid = ((ModbusAddressSetting)form.Controls.Find("modbusAddressSetting", true)[0]).DataGridView;
                Assert.Equal("5017", grid[ModbusAddressSetting.IDX_MODULENAME, 1].Value);
                Assert.Equal("4X", grid[ModbusAddressSetting.IDX_ADDRESSTYPE, 1].Value);
                Assert.Equal("33", grid[ModbusAddressSetting.IDX_STARTADDRESS, 1].Value);
            }
            finally
            {
                if (form != null)
                    form.Close();
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                module.Stop();
            }
        }
    }
}

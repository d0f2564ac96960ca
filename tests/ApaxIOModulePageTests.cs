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
        // An APAX-5070 coupler with an 8-channel AO module (5028) in slot 1: the slot's
        // configuration block from register 1801 (two bytes a register, the first in the low
        // byte), its outputs' values from register 65 (slot x 64 + 1).
        [Fact]
        public void Apax5070SlotPageShowsTheOutputValuesTheCouplerHolds()
        {
            const string szApaxIP = "127.0.0.47";
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", szApaxIP, "--type", "5070" });
            byte[] block = new byte[448];
            BitConverter.GetBytes((ushort)0x0105).CopyTo(block, 2);    // wPktVer
            BitConverter.GetBytes(0x50280000u).CopyTo(block, 12);      // dwModName "5028"
            block[16] = 8;                                            // byChTotal
            for (int i = 0; i < 8; i++)
                BitConverter.GetBytes((ushort)0x0142).CopyTo(block, 21 + 2 * i);   // wChRange: 0~10 V
            block[85] = 4;                                            // HwIoType[0]: AO
            block[90] = 8;                                            // HwIoTotal[0]
            for (int i = 0; i < block.Length / 2; i++)
                module.Registers[1800 + i] = (ushort)(block[2 * i] | block[2 * i + 1] << 8);
            module.Registers[64 + 1] = 0xC000;                        // channel 1: 7.5 V
            module.Start();

            StatusStrip status = new StatusStrip();
            status.Items.AddRange(new ToolStripItem[] { new ToolStripStatusLabel(), new ToolStripStatusLabel(), new ToolStripStatusLabel() });
            AdamInformation adamInfo = new AdamInformation();
            AdamSocket adamSocket = new AdamSocket(AdamType.Apax5070);
            adamSocket.SetTimeout(500, 500, 500);
            DataSet dsInfo = new DataSet();
            FormApax5070IOModule form = null;
            try
            {
                Assert.True(adamSocket.Connect(szApaxIP, ProtocolType.Tcp, 502));
                form = new FormApax5070IOModule(ref status, ref adamInfo, ref adamSocket, 1, ref dsInfo, AdamType.Apax5070, new[] { 500, 500, 500, 100 });
                Assert.True(form.RefreshConfiguration(true));
                form.Show();
                TabControl tabs = (TabControl)form.Controls.Find("tabControlMain", true)[0];
                Assert.Equal(2, tabs.TabPages.Count);
                tabs.SelectedIndex = 1;
                ListView list = ((ModuleInfoData)tabs.TabPages[1].Controls[0]).DataListView;
                DateTime until = DateTime.Now.AddSeconds(10);
                while (list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text == "*****" && DateTime.Now < until)
                    Application.DoEvents();

                Assert.Equal("0~10 V", list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text);
                Assert.Equal("0.000", list.Items[0].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text);
                Assert.Equal("7.500", list.Items[1].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text);
            }
            finally
            {
                if (form != null)
                    form.Close();
                module.Stop();
            }
        }

        // A local APAX controller (the driver stand-in) with a 24-channel DI module (5040) in
        // slot 2, its inputs 0 and 2 on.
        [Fact]
        public void LocalApaxSlotPageShowsTheInputStatesTheDriverGives()
        {
            Environment.SetEnvironmentVariable("APAX_SLOTS", ",,5040:1:18:5");
            StatusStrip status = new StatusStrip();
            status.Items.AddRange(new ToolStripItem[] { new ToolStripStatusLabel(), new ToolStripStatusLabel(), new ToolStripStatusLabel() });
            AdamControl adamCtl = new AdamControl(AdamType.Apax5000);
            DataSet dsInfo = new DataSet();
            FormApaxIOModule form = null;
            try
            {
                Assert.True(adamCtl.OpenDevice());
                form = new FormApaxIOModule(ref status, 100, ref adamCtl, 2, ref dsInfo);
                Assert.True(form.RefreshConfiguration(true));
                form.Show();
                TabControl tabs = (TabControl)form.Controls.Find("tabControlMain", true)[0];
                Assert.Equal(2, tabs.TabPages.Count);
                tabs.SelectedIndex = 1;
                ListView list = ((ModuleInfoData)tabs.TabPages[1].Controls[0]).DataListView;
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
                if (form != null)
                    form.Close();
                adamCtl.CloseDevice();
                Environment.SetEnvironmentVariable("APAX_SLOTS", null);
            }
        }
    }
}

/*
 * Drives three older ADAM-6000 configuration pages over UDP against an Ethernet module of type
 * 6050 at 127.0.0.2. Each test seeds the module's Settings entries that its page reads. It then
 * connects an AdamSocket and hands it to the page through SetReference, with an adamList whose
 * first entry carries device ID 60 50. The page is shown and its refresh method called before its
 * controls are checked. Dialog controls are reached by name through Find, and page controls
 * through the private-field reader Field. Cleanup disposes the form, disconnects and stops the
 * module in finally.
 */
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
    /// <summary>AdamForm's older ADAM-6000 pages (P2P, stream/event, security) against the Ethernet module stand-in.</summary>
    public class AdamFormEthernetPageTests
    {
        /// <summary>
        /// Searches nested controls too and takes the first match. A missing name throws on the
        /// empty result instead of returning null.
        /// </summary>
        private static T Find<T>(Control i_parent, string i_szName) where T : Control
        {
            return (T)i_parent.Controls.Find(i_szName, true)[0];
        }

        // the pages' designer code names no control
        private static T Field<T>(object i_form, string i_szName)
        {
            // Reads a private instance field by reflection. If the name is wrong, GetField returns
            // null and the call fails with NullReferenceException.
            return (T)i_form.GetType().GetField(i_szName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(i_form);
        }

        [Fact]
        public void StreamEventPageShowsTheIntervalTheModuleHolds()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.2", "--type", "6050" });
            module.Start();
            // 1 h 2 min 3.456 s
            module.Settings["DSIV"] = "0038D0C0";
            AdamSocket adamUDP = new AdamSocket();
            StatusBar status = new StatusBar();
            TreeView tree = new TreeView();
            ArrayList adamList = new ArrayList { new AdamInformation { DeviceID = new byte[] { 0x60, 0x50 } } };
            FormAdamTCPLocal_StreamEvent form = new FormAdamTCPLocal_StreamEvent();
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.0.2", ProtocolType.Udp));
                form.SetReference(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 1000, 1000, 1000 }, 800, 600);
                form.Show();
                form.RefreshStreamEvent();
                Assert.Equal(new[] { "1", "2", "3", "456" }, new[] { Field<TextBox>(form, "txtStreamHours").Text,
                    Field<TextBox>(form, "txtStreamMins").Text, Field<TextBox>(form, "txtStreamSecs").Text, Field<TextBox>(form, "txtStreamMSecs").Text });
            }
            finally
            {
                form.Dispose();
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        [Fact]
        public void P2PCopyToGivesTheTickedChannelsTheSourceChannelsRecord()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.2", "--type", "6050", "--firmware", "A3.05" });
            module.Start();
            // advanced mode; channel 0 sends on change of state every 100 ms to channel 2 (0x13) of an ADAM-6050 at 10.0.0.7
            module.Settings["P2FF"] = "1" + "0000" + "00000000" + "00" + "FF" + "00000000" + "0000";
            module.Settings["P200"] = "1" + "0064" + "0A000007" + "13" + "50" + "00000000" + "0000";
            // Channels 1 to 11 are written disabled with destination code 0x11 + i, so each names
            // its own channel; channel 3 gets 0x14, one past channel 2's 0x13. P200 to P20B give
            // the 12 list rows checked below.
            for (int i = 1; i < 12; i++)
                module.Settings["P2" + i.ToString("X02")] = "0" + "0000" + "00000000" + (0x11 + i).ToString("X02") + "50" + "00000000" + "0000";
            AdamSocket adamUDP = new AdamSocket();
            StatusBar status = new StatusBar();
            TreeView tree = new TreeView();
            ArrayList adamList = new ArrayList { new AdamInformation { DeviceID = new byte[] { 0x60, 0x50 }, IP = new byte[] { 127, 0, 0, 2 }, DeviceName = "6050" } };
            FormAdamTCPLocal_P2P form = new FormAdamTCPLocal_P2P();
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.0.2", ProtocolType.Udp));
                form.SetReference(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 1000, 1000, 1000 }, 800, 600);
                form.Show();
                form.RefreshP2PInfo();
                // The copy dialog takes the page's own list view and channel combo box by
                // reference, so its changes show in the page's list.
                ListView listView = Field<ListView>(form, "listViewP2P_Adv");
                ComboBox cbxCh = Field<ComboBox>(form, "cbxChFromP2P_Adv");
                Assert.Equal(12, listView.Items.Count);
                using (FormP2PAdvCopyTo copyTo = new FormP2PAdvCopyTo(ref listView, ref cbxCh, 800, 600))
                {
                    copyTo.Show();
                    Find<CheckBox>(copyTo, "chbxCh3").Checked = true;
                    // OK copies the source channel's record onto the one ticked channel, 3.
                    Find<Button>(copyTo, "btnOK").PerformClick();
                }
                // channel 3 keeps its own destination channel (3); channel 4 was not ticked
                Assert.Equal(new[] { "3", "Yes", "100", "10.0.0.7", "3", "ADAM-6050/W" }, new[] { listView.Items[3].SubItems[0].Text,
                    listView.Items[3].SubItems[1].Text, listView.Items[3].SubItems[2].Text, listView.Items[3].SubItems[3].Text,
                    listView.Items[3].SubItems[4].Text, listView.Items[3].SubItems[5].Text });
                // Channel 4 keeps the disabled record written into the module.
                Assert.Equal("No", listView.Items[4].SubItems[1].Text);
            }
            finally
            {
                form.Dispose();
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        [Fact]
        public void SecurityPagesPasswordDialogLetsOnlyTheModulesPasswordThrough()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.2", "--type", "6050" });
            // The module holds this password before it starts, and the dialog must send a match
            // for IsCorrectPassword to turn true.
            module.Password = "adv1234";
            module.Start();
            AdamSocket adamUDP = new AdamSocket();
            StatusBar status = new StatusBar();
            TreeView tree = new TreeView();
            ArrayList adamList = new ArrayList { new AdamInformation { DeviceID = new byte[] { 0x60, 0x50 } } };
            FormAdamTCPLocal_Security form = new FormAdamTCPLocal_Security();
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.0.2", ProtocolType.Udp));
                form.SetReference(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 1000, 1000, 1000 }, 800, 600);
                form.Show();
                // as the page opens it before writing the access control list
                using (FormPassword passwordPanel = new FormPassword(ref adamUDP, null, 800, 600))
                {
                    passwordPanel.Show();
                    Find<TextBox>(passwordPanel, "txtPassword").Text = "guess";
                    Find<Button>(passwordPanel, "btnOK").PerformClick();
                    // A wrong entry leaves IsCorrectPassword false and the result label reports
                    // it. The dialog stays open, so a second try on the same dialog can succeed.
                    Assert.False(passwordPanel.IsCorrectPassword());
                    Assert.Equal("Invalid password!", Find<Label>(passwordPanel, "lblResult").Text);
                    Find<TextBox>(passwordPanel, "txtPassword").Text = "adv1234";
                    Find<Button>(passwordPanel, "btnOK").PerformClick();
                    Assert.True(passwordPanel.IsCorrectPassword());
                }
            }
            finally
            {
                form.Dispose();
                adamUDP.Disconnect();
                module.Stop();
            }
        }
    }
}

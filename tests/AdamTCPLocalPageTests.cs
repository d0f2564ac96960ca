/*
 * Each test drives an ADAM device page on the UI thread against an EthernetModule that it starts
 * on its own loopback address. The module is found through the broadcast search with
 * ADAM_SEARCH_IP pointing at it, then reached over a UDP AdamSocket. ReInitialize hands the page
 * that socket together with a status bar, a tree and the search list, and Show then lets the page
 * read the module. The tests set controls and click buttons, then check both what the page shows
 * and what the module recorded. Modal message boxes and password dialogs are answered from inside
 * their own modal loops by the timer in Answer. Every finally clears ADAM_SEARCH_IP, disposes the
 * form, disconnects the socket and stops the module.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using AdamEthernetModule;
using Advantech.Adam;
using Advantech.AdamForm;
using Xunit;

namespace AdamNET.Tests
{
    // The ADAM-6000 device pages (FormAdamTCPLocal, FormAdamTCPLocal2) made as the main window
    // makes them, against the Ethernet module stand-in.
    public class AdamTCPLocalPageTests
    {
        /// <summary>
        /// Controls.Find searches the whole tree under i_parent. The first match is cast, so a
        /// missing name throws IndexOutOfRangeException and a control of another type throws
        /// InvalidCastException, failing the test at the lookup.
        /// </summary>
        private static T Find<T>(Control i_parent, string i_szName) where T : Control
        {
            return (T)i_parent.Controls.Find(i_szName, true)[0];
        }

        // Runs i_do; the dialogs it opens are handed to i_answer (a password dialog) or closed
        // (a message box, whose message is returned; with i_szButton, by that button where it has one).
        internal static string Answer(Action i_do, Action<Form> i_answer = null, string i_szButton = null)
        {
            // Collects every string field of every message box seen, each followed by ";", so
            // callers' Contains checks find the message among the box's other strings. It stays ""
            // when no box opens, which the wrong-password check relies on.
            string szShown = "";
            // A refused password leaves the same dialog visible. Add returns false for a form
            // already handled, so i_answer runs once per dialog instead of on every tick.
            System.Collections.Generic.HashSet<Form> answered = new System.Collections.Generic.HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, which
            // the modal loops started inside i_do do. That is how dialogs get answered while i_do
            // is still blocked in them, polled every 100 ms.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // ToArray copies the open forms first, because closing a box or answering a dialog
                // changes Application.OpenForms during the loop.
                foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (frm.GetType().Name.Contains("MessageBox"))
                    {
                        // The text is taken from every non-public instance string field of the
                        // box's class, so caption and message both land in szShown.
                        foreach (System.Reflection.FieldInfo field in frm.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
                            if (field.FieldType == typeof(string))
                                szShown += field.GetValue(frm) + ";";
                        // '&' is removed so a "&Yes" button matches "Yes". With i_szButton null no
                        // text equals it, so the box is simply closed.
                        Button button = frm.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == i_szButton);
                        if (button != null)
                            button.PerformClick();
                        else
                            frm.Close();
                    }
                    else if (frm is FormPassword && frm.Visible && i_answer != null && answered.Add(frm))
                        i_answer(frm);
                }
            };
            // Started before i_do so ticks can fire during its modal loops. Stopped and disposed
            // once i_do returns, so dialogs opened afterwards are not handled by this timer.
            timer.Start();
            i_do();
            timer.Stop();
            timer.Dispose();
            return szShown;
        }

        // enters the password in the dialog; one the module refuses leaves the dialog open with its
        // note, which is returned as the dialog is cancelled
        private static string EnterPassword(Form i_dialog, string i_szPassword)
        {
            // The password goes into the box before OK is clicked, so the page sends it to the
            // module on the click.
            Find<TextBox>(i_dialog, "txtPassword").Text = i_szPassword;
            Find<Button>(i_dialog, "btnOK").PerformClick();
            // An accepted password closes the dialog, and null reports that acceptance.
            if (!i_dialog.Visible)
                return null;
            // A refused dialog is closed so the page's modal call can return. The label is read
            // right after, within the same tick; the Modbus/TCP test expects "Invalid password!"
            // here.
            i_dialog.Close();
            return Find<Label>(i_dialog, "lblResult").Text;
        }

        // the main window's status bar, its three items
        internal static StatusStrip MainStatus()
        {
            // Three labels are needed because the page writes to Items[2]; the test of a silent
            // module reads "GetFirmwareVer() failed;" there.
            StatusStrip status = new StatusStrip();
            status.Items.AddRange(new ToolStripItem[] { new ToolStripStatusLabel(), new ToolStripStatusLabel(), new ToolStripStatusLabel() });
            return status;
        }

        // the module as the main window's search lists it
        internal static ArrayList Search(string i_szIP)
        {
            // The variable is set before the broadcast, and every caller resets it to null in its
            // finally.
            Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", i_szIP);
            ArrayList adamList;
            // The search waits 1500 ms, and a false result fails the test at once. The list goes
            // to ReInitialize with index 0, so the module must come first in it.
            Assert.True(AdamSocket.GetAdamDeviceList("255.255.255.255", 1500, out adamList));
            return adamList;
        }

        // the device page of the module (started here) as the main window opens it after its
        // search; i_test works on the page and the page's connection
        private static void OnPage(EthernetModule i_module, string i_szIP, AdamType i_type, Action<FormAdamTCPLocal, AdamSocket> i_test)
        {
            // Order matters: the module must be running before the search, the socket connected
            // before ReInitialize, and the page initialized before Show.
            i_module.Start();
            StatusStrip status = MainStatus();
            TreeView tree = new TreeView();
            AdamSocket adamUDP = new AdamSocket();
            FormAdamTCPLocal form = new FormAdamTCPLocal();
            try
            {
                ArrayList adamList = Search(i_szIP);
                // The three socket timeouts are set before Connect, and the same three values
                // reach the page as an int[].
                adamUDP.SetTimeout(500, 500, 500);
                Assert.True(adamUDP.Connect(i_type, i_szIP, ProtocolType.Udp));
                // Status bar, tree, search list and socket are all passed by ref, so the page
                // works on the same socket that i_test later queries.
                form.ReInitialize(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 500, 500, 500 });
                form.Show();
                // i_test runs after Show, so the page has already loaded what it reads from the
                // module on showing.
                i_test(form, adamUDP);
            }
            finally
            {
                // Cleared first so a later search is not pointed at this address. The form is
                // disposed before its socket is disconnected, and the module is stopped last.
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                form.Dispose();
                adamUDP.Disconnect();
                i_module.Stop();
            }
        }

        [Fact]
        public void PageShowsTheModulesFirmwareAndAppliesANetworkSettingItThenHolds()
        {
            // The firmware string given here is what txtVersion must show.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.14.21", "--type", "6050", "--firmware", "A3.05" });
            OnPage(module, "127.0.14.21", AdamType.Adam6000, (form, adamUDP) =>
            {
                TabControl tabs = Find<TabControl>(form, "tabControlMain");
                // The firmware tab is selected before txtVersion is read.
                tabs.SelectedTab = (TabPage)Find<TabPage>(form, "tabPageFirmware");
                Assert.Equal("A3.05", Find<TextBox>(form, "txtVersion").Text);
                // the Modbus address page is an ADAM-5000/TCP's slot map only
                Assert.Equal(1, Find<TabControl>(form, "tabControlInfo").TabPages.Count);

                tabs.SelectedTab = (TabPage)Find<TabPage>(form, "tabPageNetwork");
                Assert.Equal("127.0.14.21", Find<TextBox>(form, "txtIPAddress").Text);
                Find<TextBox>(form, "txtIPAddress").Text = "192.168.14.21";
                Find<TextBox>(form, "txtSubnetAddress").Text = "255.255.255.0";
                Find<TextBox>(form, "txtDefaultGateway").Text = "192.168.14.254";
                // Answer closes the confirmation box and returns its text.
                Assert.Contains("Change network done!", Answer(Find<Button>(form, "btnApplyNetwork").PerformClick));
                // The module's recorded bytes prove that the page sent the new address and
                // gateway.
                Assert.Equal(new byte[] { 192, 168, 14, 21 }, module.NetworkIP);
                Assert.Equal(new byte[] { 192, 168, 14, 254 }, module.Gateway);
                // the page now talks to the module at its new address
                Assert.Equal("192.168.14.21", adamUDP.GetIP());
            });
        }

        // the simple device page with its MAC unlocked (the label's fourth double-click): a MAC
        // of seven parts is refused with a message and nothing is sent
        [Fact]
        public void SimplePageRefusesAMacOfSevenParts()
        {
            // The setup of OnPage is written out because OnPage always constructs a
            // FormAdamTCPLocal, while this test needs FormAdamTCPLocalSimple.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.14.27", "--type", "6050" });
            module.Start();
            StatusStrip status = MainStatus();
            TreeView tree = new TreeView();
            AdamSocket adamUDP = new AdamSocket();
            FormAdamTCPLocalSimple form = new FormAdamTCPLocalSimple();
            try
            {
                ArrayList adamList = Search("127.0.14.27");
                adamUDP.SetTimeout(500, 500, 500);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.14.27", ProtocolType.Udp));
                form.ReInitialize(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 500, 500, 500 });
                form.Show();
                Find<TabControl>(form, "tabControlMain").SelectedTab = Find<TabPage>(form, "tabPageNetwork");
                // The private handler is invoked by name through FormMainTests.Call with a null
                // sender, four times in a row.
                for (int i = 0; i < 4; i++)
                    FormMainTests.Call(form, "label4_DoubleClick", null, EventArgs.Empty);
                Find<TextBox>(form, "txtIPAddress").Text = "192.168.14.27";
                // Seven dash-separated parts, one more than the six of 00-D0-C9-12-34-56.
                Find<TextBox>(form, "txtMacAddress").Text = "00-D0-C9-12-34-56-78";
                Assert.Contains("The MAC address is invalid!", Answer(Find<Button>(form, "btnApplyNetwork").PerformClick));
                // NetworkIP stays null because the module never received a network change.
                Assert.Null(module.NetworkIP);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                form.Dispose();
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        // the simple device page of a module in boot-loader mode (hardware type 05 00): its
        // firmware tab offers no file export, so Save as finds no export type to cast
        [Fact]
        public void SimplePageInBootLoaderModeOffersNoFileExport()
        {
            // The hardware-type argument is the only difference from the module in the previous
            // test.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.14.28", "--type", "6050", "--hardware-type", "0500" });
            module.Start();
            StatusStrip status = MainStatus();
            TreeView tree = new TreeView();
            AdamSocket adamUDP = new AdamSocket();
            FormAdamTCPLocalSimple form = new FormAdamTCPLocalSimple();
            try
            {
                ArrayList adamList = Search("127.0.14.28");
                adamUDP.SetTimeout(500, 500, 500);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.14.28", ProtocolType.Udp));
                form.ReInitialize(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 500, 500, 500 });
                form.Show();
                Find<TabControl>(form, "tabControlMain").SelectedTab = Find<TabPage>(form, "tabPageFirmware");
                // Only one upload type is offered and the export group is hidden.
                Assert.Equal(1, Find<ComboBox>(form, "cbxUploadType").Items.Count);
                Assert.False(Find<GroupBox>(form, "gbxFileExport").Visible);
                // There is no assertion after the click, so the test passes as long as Save as
                // raises no exception.
                Find<Button>(form, "btnSaveAs").PerformClick();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                form.Dispose();
                adamUDP.Disconnect();
                module.Stop();
            }
        }

        // an ADAM-5000/TCP's Stream/Event tab lists the event types and shows the first one's
        // trigger mask as the module holds it; Apply Event sets the chosen type's mask. Its
        // RS-485 / WDT tab shows the port, frame timeout and watchdog the module holds, and its
        // Apply buttons set them there. Its Modbus Address tab lists the slots' maps the module
        // holds, and its button's dialog sets one, which the list then shows
        [Fact]
        public void Adam5000TcpPageShowsAndSetsTheEventTriggerMaskRs485WdtAndModbusAddresses()
        {
            // The slots list has eight comma-separated entries, only the first two filled, which
            // matches the eight mask boxes S0 to S7.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.14.24", "--type", "5000", "--firmware", "A1.50", "--slots", "5017,5051,,,,,," });
            // Event type 0's masks are 32 hex digits, four per slot. The page shows 0001 in S0 and
            // 000F in S7.
            module.Settings["EM00"] = "0001000200030004000500060007000F";
            // These RS-485 and watchdog values are set before the page opens, so the page reads
            // them on showing.
            module.Baudrate = 19200;
            module.Parity = 2;
            module.Stopbits = 2;
            module.FrameTimeout = 250;
            module.HostWatchdog = "1032";
            module.Settings["WDMK"] = "81";
            OnPage(module, "127.0.14.24", AdamType.Adam5000TCP, (form, adamUDP) =>
            {
                Find<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageStream");
                Find<TabControl>(form, "tabControlStream").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageEventTrigger");
                ComboBox cbxEventType = Find<ComboBox>(form, "cbxEventType");
                Assert.Equal(4, cbxEventType.Items.Count);
                Assert.Equal(new[] { "0001", "000F" }, new[] { Find<TextBox>(form, "txtEventMaskS0").Text, Find<TextBox>(form, "txtEventMaskS7").Text });

                // Choosing index 2 makes Apply Event write the EM02 key; the "00FF" of S7 lands in
                // its last four digits.
                cbxEventType.SelectedIndex = 2;
                for (int i = 0; i < 8; i++)
                    Find<TextBox>(form, "txtEventMaskS" + i).Text = i == 7 ? "00FF" : "0000";
                Assert.Contains("Change Event trigger mask done!", Answer(Find<Button>(form, "btnApplyEvent").PerformClick));
                Assert.Equal("000000000000000000000000000000FF", module.Settings["EM02"]);

                Find<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageRS485");
                // Parity 2 is shown as "Even" and FrameTimeout 250 as "250".
                Assert.Equal(new[] { "19200", "Even", "8", "2", "250", "5" }, new[] { "cbxBaudrate", "cbxParity", "cbxDatabits", "cbxStopbits", "txtRTUTimeout", "txtWDTTimeout" }.Select(n => Find<Control>(form, n).Text));
                // WDMK "81" is binary 1000 0001, bits 0 and 7, which are WDT0 and WDT7. Ticking
                // WDT1 later gives "83".
                Assert.Equal(new[] { true, false, true }, new[] { "chkboxWDT0", "chkboxWDT1", "chkboxWDT7" }.Select(n => Find<CheckBox>(form, n).Checked));
                // Index 12 gives baud 115200, parity index 1 gives 1, and stop-bit index 0 gives
                // 0, as checked at the end.
                Find<ComboBox>(form, "cbxBaudrate").SelectedIndex = 12;
                Find<ComboBox>(form, "cbxParity").SelectedIndex = 1;
                Find<ComboBox>(form, "cbxStopbits").SelectedIndex = 0;
                Assert.Contains("Change RS-485 port setting done!", Answer(Find<Button>(form, "btnApplyRS485").PerformClick));
                Find<TextBox>(form, "txtRTUTimeout").Text = "300";
                Assert.Contains("Change RTU frame timeout done!", Answer(Find<Button>(form, "btnApplyModbus").PerformClick));
                Find<TextBox>(form, "txtWDTTimeout").Text = "9";
                Find<CheckBox>(form, "chkboxWDT1").Checked = true;
                Assert.Contains("Change WDT setting done!", Answer(Find<Button>(form, "btnApplyWDT").PerformClick));
                // Each of the three Apply buttons sends and confirms on its own; this single check
                // covers all of them.
                Assert.Equal(new object[] { 115200, (byte)1, (byte)0, 300, "105A", "83" }, new object[] { module.Baudrate, module.Parity, module.Stopbits, module.FrameTimeout, module.HostWatchdog, module.Settings["WDMK"] });

                // Set before the address tab is opened, so the list reads the module's maps at
                // that point.
                module.SlotModbusLength[1] = 4;
                Find<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageInfo");
                Find<TabControl>(form, "tabControlInfo").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageModbusAddr");
                ListView listAddr = Find<ListView>(form, "listViewModbusAddr");
                // A row joins its subitems with "|": slot, module and two addresses; an empty slot
                // shows 00000.
                Func<int, string> row = i => string.Join("|", listAddr.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(si => si.Text));
                Assert.Equal(new[] { "0|5017|40001|40016", "1|5051|00017|00024", "2||00000|00000" }, new[] { row(0), row(1), row(2) });
                // in the dialog: slot 0 (analog) to 4X from 00001, eight registers, Apply, then closed
                bool bApplied = false;
                // A second timer, every 200 ms, fills the address dialog while Answer's timer
                // handles the message boxes.
                Timer dialog = new Timer { Interval = 200 };
                dialog.Tick += delegate
                {
                    Form frm = Application.OpenForms.OfType<FormModAdrSet5000>().FirstOrDefault(f => f.Visible);
                    // Ticks are skipped while a message box is open, leaving it to Answer, so the
                    // confirm's result is closed before the dialog is touched again.
                    if (frm == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox")))
                        return;
                    // The first visible tick after Confirm closes the dialog, which ends
                    // btnModAddrSet's modal call.
                    if (bApplied)
                    {
                        frm.Close();
                        return;
                    }
                    bApplied = true;
                    // Slot 0 is set to reference type index 1, length index 4, starting at 00001.
                    Find<ComboBox>(frm, "CB_RefType_0").SelectedIndex = 1;
                    Find<ComboBox>(frm, "CB_Len_0").SelectedIndex = 4;
                    Find<TextBox>(frm, "Edt_StartAd0").Text = "00001";
                    Find<Button>(frm, "Bt_Confirm").PerformClick();
                };
                dialog.Start();
                string szShown = Answer(Find<Button>(form, "btnModAddrSet").PerformClick);
                // Dispose also stops the timer.
                dialog.Dispose();
                Assert.Contains("Update Modbus Setting succeeded!", szShown);
                Assert.DoesNotContain("failed", szShown);
                // The module now holds start 40001 with length 4, while the refreshed list shows
                // 40001 to 40008.
                Assert.Equal(new[] { 40001, 4 }, new[] { module.SlotModbusStart[0], module.SlotModbusLength[0] });
                Assert.Equal("0|5017|40001|40008", row(0));
            });
        }

        // a 6050's Peer to Peer tab lists its channels with check boxes, and the ones ticked are
        // those Apply list sends (the mask of the module's own record); an IP entry of its Access
        // Control list is applied, after the module's password, and read back
        [Fact]
        public void Adam6050PageSendsTheTickedP2PChannelsAndAppliesAnAccessControlIPEntry()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.14.25", "--type", "6050", "--firmware", "A3.05" });
            // With this password set, the Access Control apply is only answered after the password
            // dialog.
            module.Password = "adv1234";
            OnPage(module, "127.0.14.25", AdamType.Adam6000, (form, adamUDP) =>
            {
                Find<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageP2P");
                ListView list = Find<ListView>(form, "listViewP2P_Basic");
                Assert.True(list.CheckBoxes);
                Assert.Equal(12, list.Items.Count);
                Find<TextBox>(form, "txtIPToP2P_Basic").Text = "127.0.14.9";
                Find<CheckBox>(form, "chbxP2PBasicMask").Checked = true;
                list.Items[1].Checked = list.Items[3].Checked = true;
                Assert.Contains("Apply setting successfully.", Answer(Find<Button>(form, "btnConfP2PApply").PerformClick));
                Assert.Equal("7F000E09FFFF0000000A", module.Settings["P2FF"].Substring(5, 20));

                Find<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageSecurity");
                Find<CheckBox>(form, "chbxSec0").Checked = true;
                for (int i = 0; i < 4; i++)
                    Find<TextBox>(form, "txtSec0" + i).Text = "127.0.14.9".Split('.')[i];
                // EnterPassword's result is discarded here, because a correct password closes the
                // dialog.
                Assert.Contains("Apply setting successfully.", Answer(Find<Button>(form, "btnSec0").PerformClick, dlg => EnterPassword(dlg, "adv1234")));
                bool bEnable;
                int iMethod;
                byte[] byData;
                // The entry is read back over the page's own socket; only the data bytes are
                // checked.
                Assert.True(adamUDP.Configuration().GetAccessControl_Config(0, out bEnable, out iMethod, out byData));
                // The IP entry is six bytes, and the two after the address are 0.
                Assert.Equal(new byte[] { 127, 0, 14, 9, 0, 0 }, byData);
                // After the apply the page shows the entry again, so its last box reads the
                // module's "9".
                Assert.Equal("9", Find<TextBox>(form, "txtSec03").Text);
            });
        }

        // an IP entry whose boxes were left blank (as a failed read leaves them) is applied from
        // its four IP boxes; the hidden fifth and sixth boxes count as 0
        [Fact]
        public void Adam6050PageAppliesAnAccessControlIPEntryOverBlankBoxes()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.14.26", "--type", "6050", "--firmware", "A3.05" });
            module.Password = "adv1234";
            OnPage(module, "127.0.14.26", AdamType.Adam6000, (form, adamUDP) =>
            {
                Find<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageSecurity");
                Find<CheckBox>(form, "chbxSec1").Checked = true;
                // Boxes 4 and 5 are emptied, the state a failed read leaves.
                for (int i = 0; i < 6; i++)
                    Find<TextBox>(form, "txtSec1" + i).Text = i < 4 ? "127.0.14.9".Split('.')[i] : "";
                Assert.Contains("Apply setting successfully.", Answer(Find<Button>(form, "btnSec1").PerformClick, dlg => EnterPassword(dlg, "adv1234")));
                bool bEnable;
                int iMethod;
                byte[] byData;
                Assert.True(adamUDP.Configuration().GetAccessControl_Config(1, out bEnable, out iMethod, out byData));
                Assert.Equal(new byte[] { 127, 0, 14, 9, 0, 0 }, byData);
            });
        }

        // in advanced Peer to Peer mode a row set to another module's output keeps that output
        // when it is selected again (the module name's change refills the output list)
        [Fact]
        public void Adam6050AdvancedP2PRowKeepsItsDestinationOutput()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.14.27", "--type", "6050", "--firmware", "A3.05" });
            OnPage(module, "127.0.14.27", AdamType.Adam6000, (form, adamUDP) =>
            {
                Find<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageP2P");
                Find<RadioButton>(form, "rbtnAdvP2P").Checked = true;
                // The mode is switched to advanced first, which is why the advanced list is
                // filled.
                Assert.Contains("Apply setting successfully.", Answer(Find<Button>(form, "btnApplyP2PMode").PerformClick));
                ListView list = Find<ListView>(form, "listViewP2P_Adv");
                // Row 0 gets module index 3 and output 3, and Apply stores them in that row.
                list.Items[0].Selected = true;
                Find<ComboBox>(form, "cbxNameP2P_Adv").SelectedIndex = 3;
                Find<ComboBox>(form, "cbxChToP2P_Adv").SelectedIndex = 3;
                Find<TextBox>(form, "txtIPToP2P_Adv").Text = "127.0.14.9";
                Find<Button>(form, "btnP2PApplyAdv").PerformClick();
                list.Items[0].Selected = false;
                // Selecting and deselecting row 1 before row 0 forces the name and output boxes to
                // be refilled from row 0.
                list.Items[1].Selected = true;
                list.Items[1].Selected = false;
                list.Items[0].Selected = true;
                // Index 3 of the name list is ADAM-6060/W.
                Assert.Equal("ADAM-6060/W", Find<ComboBox>(form, "cbxNameP2P_Adv").Text);
                Assert.Equal("3", Find<ComboBox>(form, "cbxChToP2P_Adv").Text);
            });
        }

        [Fact]
        public void Fw5PageSetsTheModbusSettingAndUpgradesAFileWithTheModulesPassword()
        {
            // The "N" format gives 32 hex digits with no dashes, so each run writes its own file,
            // which finally deletes.
            string szPage = Path.Combine(Path.GetTempPath(), "adam-page-" + Guid.NewGuid().ToString("N") + ".htm");
            File.WriteAllText(szPage, "<html>6250</html>");
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.14.22", "--type", "6250", "--firmware", "A5.01" });
            // MBEN "1" makes the enable box checked. The port shows 502, which is the module's
            // MBPT 01F6 in hex.
            module.Settings["MBEN"] = "1";
            module.Password = "adv1234";
            module.Start();
            StatusStrip status = MainStatus();
            TreeView tree = new TreeView();
            AdamSocket adamUDP = new AdamSocket();
            TlsServer tlsServer = new TlsServer();
            FormAdamTCPLocal2 form = new FormAdamTCPLocal2();
            try
            {
                ArrayList adamList = Search("127.0.14.22");
                adamUDP.SetTimeout(500, 500, 500);
                Assert.True(adamUDP.Connect(AdamType.Adam6200, "127.0.14.22", ProtocolType.Udp));
                byte[] byMac = null;
                form.NetworkSettingChanged += delegate (byte[] mac) { byMac = mac; };
                form.ReInitialize(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 500, 500, 500 });
                // The TLS server is handed over before Show.
                form.SetTlsServer(ref tlsServer);
                form.Show();
                Assert.Equal("6250", Find<TextBox>(form, "txtModuleName").Text);
                Assert.True(Find<CheckBox>(form, "chbxModbusTcpEnable").Checked);
                Assert.Equal("502", Find<TextBox>(form, "txtModbusTcpPort").Text);

                // a wrong password is refused by the module and nothing is set
                Find<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageModbusTcp");
                Find<TextBox>(form, "txtModbusTcpPort").Text = "1502";
                string szNote = null;
                // "" means no message box appeared after the refusal. The note comes back through
                // the closure into szNote.
                Assert.Equal("", Answer(Find<Button>(form, "btnApplyModbusTcp").PerformClick, dlg => szNote = EnterPassword(dlg, "guess")));
                Assert.Equal("Invalid password!", szNote);
                // 01F6 is still 502, so nothing was written.
                Assert.Equal("01F6", module.Settings["MBPT"]);
                Assert.Contains("Change Modbus/TCP setting done!", Answer(Find<Button>(form, "btnApplyModbusTcp").PerformClick, dlg => EnterPassword(dlg, "adv1234")));
                // 05DE is 1502, the port typed above.
                Assert.Equal("05DE", module.Settings["MBPT"]);

                // the firmware tab's Upgrade2 sends an HTML file to the module, after its password
                Find<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageFirmware");
                // Upload type index 2 sends the file named in txtFirmware2.
                Find<ComboBox>(form, "cbxUploadType").SelectedIndex = 2;
                Find<TextBox>(form, "txtFirmware2").Text = szPage;
                // "Yes" presses that button on any box that has it; boxes without one are closed.
                Assert.Contains("Download file done!", Answer(Find<Button>(form, "btnUpgrade2").PerformClick, dlg => EnterPassword(dlg, "adv1234"), "Yes"));
                // The module received exactly the file's bytes.
                Assert.Equal(File.ReadAllBytes(szPage), module.ReceivedFile);

                // the limited page keeps only the information tab
                form.SetAsLimitedFunctionPage();
                Assert.Equal(1, Find<TabControl>(form, "tabControlMain").TabPages.Count);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                form.Dispose();
                adamUDP.Disconnect();
                module.Stop();
                File.Delete(szPage);
            }
        }

        [Fact]
        public void PageOfAModuleThatDoesNotAnswerSaysSo()
        {
            // The module is started only so the search lists it; it is stopped right after the
            // search.
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.14.23", "--type", "6050" });
            module.Start();
            StatusStrip status = MainStatus();
            TreeView tree = new TreeView();
            AdamSocket adamUDP = new AdamSocket();
            FormAdamTCPLocal2 form = new FormAdamTCPLocal2();
            try
            {
                ArrayList adamList = Search("127.0.14.23");
                // Setting module to null keeps finally from stopping it a second time.
                module.Stop();
                module = null;
                // Short timeouts keep the page's failing reads brief.
                adamUDP.SetTimeout(300, 300, 300);
                // The Connect result is left unchecked, since the module no longer answers.
                adamUDP.Connect(AdamType.Adam6000, "127.0.14.23", ProtocolType.Udp);
                form.ReInitialize(ref status, ref tree, 0, ref adamList, ref adamUDP, new int[] { 300, 300, 300 });
                // Called before Show; the disabled Apply Network button is checked below.
                form.DisableButtonsOnNetworkTab();
                form.Show();
                Assert.Equal("", Find<TextBox>(form, "txtModuleName").Text);
                Find<TabControl>(form, "tabControlMain").SelectedTab = (TabPage)Find<TabPage>(form, "tabPageFirmware");
                // The failure text is read from the status bar's third item after the firmware tab
                // is selected.
                Assert.Contains("GetFirmwareVer() failed;", status.Items[2].Text);
                Assert.False(Find<Button>(form, "btnApplyNetwork").Enabled);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                form.Dispose();
                adamUDP.Disconnect();
                if (module != null)
                    module.Stop();
            }
        }
    }
}

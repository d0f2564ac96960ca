/*
 * Drives the secure-mode ADAM module page against a RestModule served on a loopback prefix, with
 * an AdamRestfulClient pointed at the same host and port. Each test seeds the module's configs and
 * accounts, starts it, builds the page the way the main window does, signs in through the page's
 * own controls and then checks what the page shows and what reached the module. The module is
 * stopped in a finally block, so a failed assertion still releases its listener.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.AdamForm.AdamRestfulLib;
using AdamRestModule;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AdamNET.Tests
{
    public class SecureModulePageTests
    {
        /// <summary>
        /// Searches the whole control tree under the parent, nested tab pages included; Single
        /// makes the lookup throw when no control or more than one control has that name, so a
        /// renamed or duplicated control fails the test at the lookup.
        /// </summary>
        private static T Find<T>(Control i_parent, string i_szName) where T : Control
        {
            return (T)i_parent.Controls.Find(i_szName, true).Single();
        }

        // Signs the page in on its user account tab, as a user does.
        private static void SignIn(Form i_page, string i_szUser, string i_szPassword)
        {
            // Both fields are filled before the click because the login handler reads them when
            // the button is pressed.
            Find<TextBox>(i_page, "txtUserName").Text = i_szUser;
            Find<TextBox>(i_page, "txtPassword").Text = i_szPassword;
            Find<Button>(i_page, "btnLogin").PerformClick();
        }

        // Secure-mode module page: it opens signed out at its user account tab, where the module's
        // account signs it in; then the information tab shows the module's firmware version and
        // model, the Modbus address tab lists the module's user-defined items with their lengths
        // from the module's profile, and an address applied there is the one the module holds.
        [Fact]
        public void SecurePageSignedInShowsModuleFirmwareAndModbusItems()
        {
            RestModule module = new RestModule { Prefix = "http://127.0.0.1:8482/" };
            // DIn=12 is where the Modbus grid's length of 12 for the 0x item comes from further
            // down.
            module.Configs["sensor/profile"] = new JObject { ["FwVer"] = "B1.05", ["DIn"] = 12, ["DOn"] = 6 };
            // Each key is an item name and each value is the address the module holds; the grid
            // lists them in this order.
            module.Configs["UserDefMBAddr"] = new JObject { ["0x_DIStatus"] = "0x0001", ["4x_AIVal"] = "4x0017" };
            module.Accounts["admin"] = "adv1234";
            // Start must come before the page is built, because the page talks to the module as
            // soon as it is shown and signed in.
            module.Start();
            try
            {
                // The host and port must match the module's Prefix, or the client reaches nothing.
                AdamRestfulClient client = new AdamRestfulClient("127.0.0.1:8482", "00D0C9000001", new AdvHttpClient(), false);
                StatusStrip status = AdamTCPLocalPageTests.MainStatus();
                TreeView tree = new TreeView();
                // The device ID bytes 0x60 and 0x50 are what the status strip's "ADAM-6050" is
                // checked against below.
                AdamInformation node = new AdamInformation { DeviceID = new byte[] { 0x60, 0x50 }, IP = new byte[] { 127, 0, 0, 1 } };
                ArrayList adamList = new ArrayList { node };
                using (FormAdamTCPLocalSecure form = new FormAdamTCPLocalSecure(ref status, ref tree, 0, ref adamList, ref client, new[] { 1000, 1000, 1000 }))
                {
                    form.Show();
                    TabControl tabs = Find<TabControl>(form, "tabControl1");
                    // Before any sign-in, the page must have selected the user account tab by
                    // itself.
                    Assert.Equal("UserAccount", tabs.SelectedTab.Text);
                    SignIn(form, "admin", "adv1234");
                    // The level text shows that the login went through and that the account was
                    // ranked Admin.
                    Assert.Equal("Admin", Find<TextBox>(form, "txtLevel").Text);

                    tabs.SelectedIndex = 0;   // Information
                    Assert.Equal("B1.05", Find<TextBox>(form, "txtFwVer").Text);
                    Assert.Equal("ADAM-6050", status.Items[0].Text);
                    Assert.NotNull(Find<PictureBox>(form, "pbxQrCode").Image);

                    tabs.SelectedIndex = 6;   // Modbus Address
                    DataGridView grid = Find<DataGridView>(form, "dgvModbus");
                    // Each row is flattened to name|length|address; the 4x item shows length 0
                    // because the profile holds no count for it.
                    Assert.Equal(new[] { "0x_DIStatus|12|0x0001", "4x_AIVal|0|4x0017" },
                        grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value));
                    grid.Rows[1].Cells[2].Value = "4x0021";
                    // Apply answers with an information box, and the module's own config is then
                    // read directly to check that the edited cell was written.
                    Assert.Equal("Information", Adam5550Tests.ClickAndAnswer(Find<Button>(Find<TabPage>(form, "tabPageModbusAddr"), "btnApply")));
                    Assert.Equal("4x0021", (string)module.Configs["UserDefMBAddr"]["4x_AIVal"]);
                }
            }
            finally
            {
                module.Stop();
            }
        }

        // Signed in on the user account tab: an account created there is one the module lists,
        // deleted there with its password it is gone; Logout tells the main window to switch the
        // page to its logout state.
        [Fact]
        public void AccountCreatedAndDeletedOnTheUserAccountTabThenLogout()
        {
            // This test uses a different loopback address and port than the first one, so the two
            // modules never share a listener.
            RestModule module = new RestModule { Prefix = "http://127.0.43.1:24301/" };
            module.Accounts["admin"] = "adv1234";
            module.Start();
            try
            {
                AdamRestfulClient client = new AdamRestfulClient("127.0.43.1:24301", "00D0C9000001", new AdvHttpClient(), false);
                StatusStrip status = AdamTCPLocalPageTests.MainStatus();
                TreeView tree = new TreeView();
                ArrayList adamList = new ArrayList { new AdamInformation { DeviceID = new byte[] { 0x60, 0x50 }, IP = new byte[] { 127, 0, 43, 1 } } };
                using (FormAdamTCPLocalSecure form = new FormAdamTCPLocalSecure(ref status, ref tree, 0, ref adamList, ref client, new[] { 1000, 1000, 1000 }))
                {
                    // -1 stays put unless the page raises SwitchToLogoutState, so the assertion
                    // after Logout can tell that the event fired.
                    int iLoggedOut = -1;
                    form.SwitchToLogoutState += i => iLoggedOut = i;
                    form.Show();
                    SignIn(form, "admin", "adv1234");
                    ListView accounts = Find<ListView>(form, "listViewAccount");
                    // The delegate re-reads the list on each call, so it shows the accounts as
                    // they stand after each button press.
                    System.Func<string[]> listed = () => accounts.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "|" + i.SubItems[1].Text).ToArray();

                    Find<TextBox>(form, "txtAccount").Text = "op1";
                    Find<TextBox>(form, "txtAccountPassword").Text = "pw1";
                    Find<TextBox>(form, "txtAccountConfirm").Text = "pw1";
                    Assert.Equal("Information", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnCreate")));
                    // The new account is listed with the User level next to the existing Admin
                    // one.
                    Assert.Equal(new[] { "admin|Admin", "op1|User" }, listed());
                    Assert.Equal("Information", Adam5550Tests.ClickAndAnswer(Find<Button>(form, "btnDelete")));
                    Assert.Equal(new[] { "admin|Admin" }, listed());

                    Find<Button>(form, "btnLogout").PerformClick();
                    Assert.Equal(0, iLoggedOut);
                    // After Logout the client the page was given must no longer count as logged
                    // in.
                    Assert.False(client.IsLogin);
                }
            }
            finally
            {
                module.Stop();
            }
        }
    }
}

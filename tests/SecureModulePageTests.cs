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
        private static T Find<T>(Control i_parent, string i_szName) where T : Control
        {
            return (T)i_parent.Controls.Find(i_szName, true).Single();
        }

        // Secure-mode module page: it opens on the information tab with the module's firmware
        // version and model, and the Modbus address tab lists the module's user-defined items
        // with their lengths from the module's profile.
        [Fact]
        public void SecurePageShowsModuleFirmwareAndModbusItems()
        {
            RestModule module = new RestModule { Prefix = "http://127.0.0.1:8482/" };
            module.Configs["sensor/profile"] = new JObject { ["FwVer"] = "B1.05", ["DIn"] = 12, ["DOn"] = 6 };
            module.Configs["UserDefMBAddr"] = new JObject { ["0x_DIStatus"] = "0x0001", ["4x_AIVal"] = "4x0017" };
            module.Accounts["admin"] = "adv1234";
            module.Start();
            try
            {
                AdamRestfulClient client = new AdamRestfulClient("127.0.0.1:8482", "00D0C9000001", new AdvHttpClient(), false);
                client.UserAccount.SetHttpAuthorization("admin", "adv1234");
                StatusStrip status = AdamTCPLocalPageTests.MainStatus();
                TreeView tree = new TreeView();
                AdamInformation node = new AdamInformation { DeviceID = new byte[] { 0x60, 0x50 }, IP = new byte[] { 127, 0, 0, 1 } };
                ArrayList adamList = new ArrayList { node };
                using (FormAdamTCPLocalSecure form = new FormAdamTCPLocalSecure(ref status, ref tree, 0, ref adamList, ref client, new[] { 1000, 1000, 1000 }))
                {
                    form.Show();
                    Assert.Equal("B1.05", Find<TextBox>(form, "txtFwVer").Text);
                    Assert.Equal("ADAM-6050", status.Items[0].Text);
                    Assert.NotNull(Find<PictureBox>(form, "pbxQrCode").Image);

                    Find<TabControl>(form, "tabControl1").SelectedIndex = 6;   // Modbus Address
                    DataGridView grid = Find<DataGridView>(form, "dgvModbus");
                    Assert.Equal(new[] { "0x_DIStatus|12|0x0001", "4x_AIVal|0|4x0017" },
                        grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value));
                }
            }
            finally
            {
                module.Stop();
            }
        }
    }
}

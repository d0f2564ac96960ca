using Advantech.AdamForm;
using Advantech.AdamForm.AdamRestfulLib;
using AdamRestModule;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AdamNET.Tests
{
    public class AdamRestfulTests
    {
        // Secure-mode page, access control tab: the presenter reads the module's white list over
        // its web interface and the tab shows the mode, the enabled rows and their addresses.
        [Fact]
        public void AccessControlTabShowsTheModuleWhiteList()
        {
            RestModule module = new RestModule { Prefix = "http://127.0.0.1:8481/" };
            JObject cfg = new JObject { ["CtlMd"] = 0 };
            for (int i = 0; i < 8; i++)
            {
                cfg["EN" + i] = 0;
                cfg["IP" + i] = "0.0.0.0";
                cfg["MAC" + i] = "00-00-00-00-00-00";
            }
            cfg["EN1"] = 1;
            cfg["IP1"] = "10.0.0.7";
            module.Configs["AccessControl"] = cfg;
            module.Accounts["admin"] = "adv1234";
            module.Start();
            try
            {
                AdamRestfulClient client = new AdamRestfulClient("127.0.0.1:8481", "00D0C9000001", new AdvHttpClient(), false);
                client.UserAccount.SetHttpAuthorization("admin", "adv1234");
                // read first on its own: on a failed read the presenter shows a message box
                Assert.True(client.AccessControl.GetAccessControlSettings(out _));
                using (TabAccessCtrlView view = new TabAccessCtrlView())
                {
                    TabAccessCtrlPres pres = new TabAccessCtrlPres(view, ref client, 0, null);
                    pres.RefreshPage();

                    Assert.Equal(0, view.ControlledMode);
                    Assert.False(view.GetSecrityEnableState(0));
                    Assert.True(view.GetSecrityEnableState(1));
                    Assert.Equal(new[] { "10", "0", "0", "7", "" },
                        new[] { view.GetSecrityColumnValue(1, 0), view.GetSecrityColumnValue(1, 1),
                                view.GetSecrityColumnValue(1, 2), view.GetSecrityColumnValue(1, 3), view.GetSecrityColumnValue(1, 4) });
                }
            }
            finally
            {
                module.Stop();
            }
        }
    }
}

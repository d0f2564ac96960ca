/*
 * Tests the User Cloud pages against a mosquitto broker started on a fixed loopback port per test,
 * with a separate MQTT client playing the module. The search test applies the broker on the
 * settings page, then keeps a thread publishing the module's profile and network setting while the
 * search dialog is open. It then checks the device list and the tree that the search fills. The
 * view test builds the device entry by hand and repeatedly publishes channel configuration and
 * values, pumping messages until the view shows them or ten seconds pass. Each test always
 * disconnects its client and kills its broker.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud;
using Advantech.Cloud.CloudIoPage.Cloud6x17Series;
using Advantech.Cloud.MqttPayload;
using Mqtt_managedClient;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// The User Cloud pages as FormMain opens them, against Debian's mosquitto on loopback: the
    /// broker set on the root page, the search finding a module by the profile it publishes, and
    /// an AI/DO module's view showing the values it publishes.
    /// </summary>
    public class UserCloudPageTests
    {
        [Fact]
        public void SearchFindsTheModuleThatPublishesOnTheBrokerOfTheSetting()
        {
            // Each test has its own port, so brokers started by tests running together don't
            // collide.
            const int port = 21800;
            Process broker = CloudPageTests.StartBroker(port);
            AdamMqttClient device = new AdamMqttClient(CloudPageTests.ClientConfig("adamnet-cloud-module", port));
            bool bPublishing = true;
            try
            {
                using (FormCloudMqttSetting page = new FormCloudMqttSetting())
                {
                    page.Show();
                    page.Controls.Find("txtHost", true)[0].Text = "127.0.0.1";
                    ((NumericUpDown)page.Controls.Find("nudPort", true)[0]).Value = port;
                    ((Button)page.Controls.Find("btnApply", true)[0]).PerformClick();
                }
                // The saved host joins the address and the port with a colon, and the search reads
                // its broker from that setting.
                Assert.Equal("127.0.0.1:" + port, MqttClientConfigHelper.LoadMqttClientConfig().Host);

                Assert.True(device.Connect());
                // Publishing every 200 ms until the dialog closes ensures the search hears the
                // module while it is listening, whenever the dialog starts. A single publish made
                // before the search subscribed could be missed.
                Thread publisher = new Thread(() =>
                {
                    while (bPublishing)
                    {
                        device.PublishAsync("Advantech/00D0C9FFEE01/cfg/sensor/profile", "{\"Id\":\"6017\",\"AIn\":8,\"DOn\":2,\"FwVer\":\"6.14 B03\"}", "");
                        device.PublishAsync("Advantech/00D0C9FFEE01/cfg/NetworkSetting", "{\"ipMd\":0,\"ipaddr\":\"10.0.0.5\"}", "");
                        Thread.Sleep(200);
                    }
                });
                publisher.Start();
                TreeView tree = new TreeView();
                tree.Nodes.Add("User Cloud");
                tree.SelectedNode = tree.Nodes[0];
                ArrayList cloudList = new ArrayList();
                // ShowDialog returns only when the search dialog closes. Publishing stops after
                // that, and the thread is joined.
                using (FormCloudSearch search = new FormCloudSearch(ref tree, ref cloudList, 3000))
                    search.ShowDialog();
                bPublishing = false;
                publisher.Join();

                // The profile Id 6017 becomes the name ADAM-6017. The MAC comes from the second
                // level of the topic, the IP from the NetworkSetting payload, and the broker from
                // the saved setting.
                MqttDeviceInfo found = Assert.IsType<MqttDeviceInfo>(Assert.Single(cloudList));
                Assert.Equal("ADAM-6017", found.DeviceName);
                Assert.Equal("00D0C9FFEE01", found.MacId);
                Assert.Equal("10.0.0.5", found.IpAddress);
                Assert.Equal(8, found.Profile.AIn);
                Assert.Equal("127.0.0.1:" + port, found.MqttClientConf.Host);
                Assert.Equal("ADAM-6017(00D0C9FFEE01)", tree.Nodes[0].Nodes[0].Text);
                // The node's Tag is 0, the same as the device's index in the single-entry list.
                Assert.Equal(0, tree.Nodes[0].Nodes[0].Tag);
            }
            finally
            {
                // Also cleared here, so the publisher thread ends if an assertion fails before the
                // thread is joined.
                bPublishing = false;
                device.Disconnect();
                broker.Kill();
                broker.WaitForExit();
            }
        }

        [Fact]
        public void AiDoViewShowsTheValuesTheModulePublishes()
        {
            const int port = 21801;
            Process broker = CloudPageTests.StartBroker(port);
            // The module's client id differs from the page's, since an MQTT broker drops an
            // earlier connection that reuses a client id.
            AdamMqttClient device = new AdamMqttClient(CloudPageTests.ClientConfig("adamnet-aido-module", port));
            try
            {
                // Filled as the search would fill it, so the view subscribes under this MAC with
                // its own client id.
                MqttDeviceInfo deviceInfo = new MqttDeviceInfo
                {
                    DeviceName = "ADAM-6017", MacId = "00D0C9FFEE02",
                    Profile = new JsonProfile { AIn = 8, DOn = 2, FwVer = "6.14 B03" },
                    MqttClientConf = CloudPageTests.ClientConfig("adamnet-aido-page", port)
                };
                StatusStrip status = new StatusStrip();
                status.Items.Add(new ToolStripStatusLabel());
                TreeView tree = new TreeView();
                Assert.True(device.Connect());
                using (FormCloudAiDoView view = new FormCloudAiDoView(ref status, ref tree, deviceInfo))
                {
                    view.Show();
                    ListView list = (ListView)view.Controls.Find("listViewAi", true)[0];
                    CheckBox do1 = (CheckBox)view.Controls.Find("chkDo1", true)[0];
                    // The expected text comes from the library's own scaling of the same range
                    // code and raw value that are published below, formatted to three decimals.
                    string szExpected = AnalogInput.GetScaledValue((ushort)322, (ushort)49152).ToString("0.000");
                    // The three messages are republished about every 200 ms: four sleeps of 50 ms,
                    // each followed by a message pump so the view can apply them. This repeats
                    // until row 3 shows the value and DO 1 is checked, or until 10 seconds pass.
                    for (Stopwatch watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 10000 && (list.Items[3].SubItems[1].Text != szExpected || !do1.Checked); )
                    {
                        device.PublishAsync("Advantech/00D0C9FFEE02/update/sensor/ai_config/slot_0/ch_3", "{\"Ch\":3,\"En\":1,\"Rng\":322}", "");
                        device.PublishAsync("Advantech/00D0C9FFEE02/update/sensor/ai_value/slot_0/ch_3", "{\"Ch\":3,\"En\":1,\"Rng\":322,\"Val\":49152,\"Evt\":0}", "");
                        device.PublishAsync("Advantech/00D0C9FFEE02/update/sensor/do_value/slot_0/ch_1", "{\"Ch\":1,\"Val\":1}", "");
                        for (int i = 0; i < 4; i++)
                        {
                            Thread.Sleep(50);
                            Application.DoEvents();
                        }
                    }
                    Assert.Equal(szExpected, list.Items[3].SubItems[1].Text);
                    // Row 3 is channel 3. Its columns show the scaled value, the range name for
                    // the same code, and Yes for En 1.
                    Assert.Equal(AnalogInput.GetRangeName((ushort)322), list.Items[3].SubItems[2].Text);
                    Assert.Equal("Yes", list.Items[3].SubItems[3].Text);
                    Assert.True(do1.Checked);
                    // Only DO channel 1 was published, so DO 0 stays unchecked.
                    Assert.False(((CheckBox)view.Controls.Find("chkDo0", true)[0]).Checked);
                }
            }
            finally
            {
                device.Disconnect();
                broker.Kill();
                broker.WaitForExit();
            }
        }
    }
}

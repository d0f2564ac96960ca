/*
 * Runs the cloud I/O pages against a real mosquitto broker on loopback, with one MQTT client
 * acting as the device and the page holding its own client. StartBroker and ClientConfig set up
 * both ends on a per-test port. PublishUntil has the device publish sensor reports on its update
 * topics, pumping the message loop between rounds, until a condition on the page's controls holds.
 * One test also has the device acknowledge the page's set commands and records what was set. Each
 * test closes the form, then disconnects the device, kills the broker and waits for it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.CloudIoPage.AdamDIO;
using Advantech.Cloud.CloudIoPage.Cloud6x17Series;
using Advantech.Cloud.MqttPayload;
using Mqtt_managedClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// The cloud I/O pages (Cloud) as FormMain opens them for a cloud device, against Debian's mosquitto on loopback.
    /// </summary>
    public class CloudPageTests
    {
        internal static MqttClientConfig ClientConfig(string clientId, int port)
        {
            // Host carries the port after a colon. The empty user name and password suit the
            // broker's anonymous listener.
            return new MqttClientConfig
            {
                ClientId = clientId, Host = "127.0.0.1:" + port, UserName = "", Password = "",
                ReconnectPeriod = 1, ConnTimeout = 3000, KeepAlive = 60, CleanSession = true, WillTopic = ""
            };
        }

        internal static Process StartBroker(int port)
        {
            string conf = Path.Combine(Path.GetTempPath(), "adamnet-mosquitto-" + port + ".conf");
            File.WriteAllText(conf, "listener " + port + " 127.0.0.1\nallow_anonymous true\n");
            // With UseShellExecute false, mosquitto is started directly from PATH. The returned
            // Process is the one the tests kill and wait for.
            return Process.Start(new ProcessStartInfo("mosquitto", "-c " + conf) { UseShellExecute = false });
        }

        /// <summary>
        /// The device publishes its reports (topic, payload pairs) again and again until the page shows them.
        /// </summary>
        private static bool PublishUntil(AdamMqttClient device, Func<bool> shown, params string[] reports)
        {
            // Rounds run until ten seconds have passed. Each round publishes, then spends about
            // 200 ms sleeping and pumping.
            for (Stopwatch watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 10000; )
            {
                // reports holds topic-suffix and payload pairs, so the loop steps by two; an odd
                // count makes reports[i + 1] throw on the last topic. Every pair is sent under the
                // device's update/sensor prefix.
                for (int i = 0; i < reports.Length; i += 2)
                    device.PublishAsync("Advantech/0000D0C0FFEE/update/sensor/" + reports[i], reports[i + 1], "");
                for (int i = 0; i < 4; i++)
                {
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
                // The condition is checked after pumping, so messages the form handled in this
                // round count.
                if (shown())
                    return true;
            }
            // Returning false makes the caller's Assert.True fail rather than hang.
            return false;
        }

        [Fact]
        public void DioPageShowsTheDiValuePublishedOnTheDevicesTopic()
        {
            const int port = 18834;
            Process broker = StartBroker(port);
            AdamMqttClient device = new AdamMqttClient(ClientConfig("adamnet-device", port));
            try
            {
                MqttDeviceInfo deviceInfo = new MqttDeviceInfo
                {
                    DeviceName = "ADAM-6050", MacId = "0000D0C0FFEE",
                    Profile = new JsonProfile { DIn = 12, DOn = 6 },
                    MqttClientConf = ClientConfig("adamnet-dio-page", port)
                };
                StatusStrip statusStrip = new StatusStrip();
                // One label is added because the test reads Items[0] of the strip at the end.
                statusStrip.Items.Add(new ToolStripStatusLabel());
                TreeView tree = new TreeView();
                Assert.True(device.Connect());

                FormCloudDioView form = new FormCloudDioView(ref statusStrip, ref tree, deviceInfo);
                try
                {
                    form.Show();
                    ListView listViewModbus = (ListView)form.Controls.Find("listViewModbus", true)[0];
                    // DI 3's config and value, as the device reports them.
                    Assert.True(PublishUntil(device, () => listViewModbus.Items[3].SubItems[2].Text == "1",
                        "di_config/slot_0/ch_3", "{\"Ch\":3,\"Md\":0}", "di_value/slot_0/ch_3", "{\"Ch\":3,\"Md\":0,\"Val\":1}"));
                    // The published DI 3 shows value 1 in column 2 and DI in column 4. DI 2, never
                    // published, keeps * as its value.
                    Assert.Equal("DI", listViewModbus.Items[3].SubItems[4].Text);
                    Assert.Equal("*", listViewModbus.Items[2].SubItems[2].Text);
                    Assert.Equal("ADAM-6050:", statusStrip.Items[0].Text);
                }
                finally
                {
                    form.Close();
                }
            }
            finally
            {
                device.Disconnect();
                broker.Kill();
                broker.WaitForExit();
            }
        }
    
        [Fact]
        public void Adam6051DioPageShowsAndAppliesTheFsvOfItsDoPanels()
        {
            const int port = 18837;
            Process broker = StartBroker(port);
            AdamMqttClient device = new AdamMqttClient(ClientConfig("adamnet-device", port));
            // The list is filled by the device's handler and read by the test, so both sides lock
            // it.
            List<string> sets = new List<string>();
            // The device takes each set command and acknowledges it with the command's cfg_id.
            device.OnSubscribedTopicArrived += (topic, payload, retain) =>
            {
                // The payload arrives as an ArraySegment, so only its Offset and Count part is
                // decoded.
                string json = System.Text.Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count);
                lock (sets)
                    sets.Add(topic.Substring(topic.IndexOf("/set/") + 5) + " " + json);
                // The acknowledgement goes to the same topic with /ack/set/ in place of /set/ and
                // echoes the command's cfg_id.
                device.PublishAsync(topic.Replace("/set/", "/ack/set/"), "{\"cfg_id\":\"" + (string)JObject.Parse(json)["cfg_id"] + "\"}", "");
            };
            try
            {
                MqttDeviceInfo deviceInfo = new MqttDeviceInfo
                {
                    DeviceName = "ADAM-6051", MacId = "0000D0C0FFEE",
                    Profile = new JsonProfile { DIn = 14, DOn = 2, Cntn = 2 },
                    MqttClientConf = ClientConfig("adamnet-dio-6051-page", port)
                };
                StatusStrip statusStrip = new StatusStrip();
                statusStrip.Items.Add(new ToolStripStatusLabel());
                TreeView tree = new TreeView();
                Assert.True(device.Connect());
                // The device subscribes before the form opens, so no set command from the form is
                // missed.
                device.SubscribeTopic(new List<string> { "Advantech/0000D0C0FFEE/set/sensor/#" });

                FormCloudDioView form = new FormCloudDioView(ref statusStrip, ref tree, deviceInfo);
                try
                {
                    form.Show();
                    // The ADAM-6051's two DO sit on panels 12 and 13.
                    CheckBox fsvDo0 = (CheckBox)form.Controls.Find("cbxWDT12", true)[0];
                    CheckBox fsvDo1 = (CheckBox)form.Controls.Find("cbxWDT13", true)[0];
                    Assert.True(PublishUntil(device, () => fsvDo0.Checked,
                        "do_config/slot_0/ch_0", "{\"Ch\":0,\"FSV\":1}", "do_config/slot_0/ch_1", "{\"Ch\":1,\"FSV\":0}"));
                    // DO 1's report carries FSV 0, so its box stays clear.
                    Assert.False(fsvDo1.Checked);

                    // The user moves the FSV from DO 0 to DO 1 and applies.
                    fsvDo0.Checked = false;
                    // Both boxes are set before Apply: DO 0 loses its FSV and DO 1 gains it.
                    fsvDo1.Checked = true;
                    Assert.Equal("Set WDT mask done!", BrilatiaMappingPageTests.CloseMessageBox(
                        () => ((Button)form.Controls.Find("btnApplyWDT", true)[0]).PerformClick()));
                    lock (sets)
                    {
                        // Each DO gets its own set command on its do_config topic, carrying the
                        // new FSV value.
                        Assert.Contains(sets, s => s.StartsWith("sensor/do_config/slot_0/ch_0 ") && s.Contains("\"FSV\":0"));
                        Assert.Contains(sets, s => s.StartsWith("sensor/do_config/slot_0/ch_1 ") && s.Contains("\"FSV\":1"));
                    }
                }
                finally
                {
                    form.Close();
                }
            }
            finally
            {
                device.Disconnect();
                broker.Kill();
                broker.WaitForExit();
            }
        }

        [Fact]
        public void AlarmPageShowsTheChannelsAlarmSettingsAndTheDoItDrives()
        {
            const int port = 18835;
            Process broker = StartBroker(port);
            AdamMqttClient device = new AdamMqttClient(ClientConfig("adamnet-device", port));
            try
            {
                MqttDeviceInfo deviceInfo = new MqttDeviceInfo
                {
                    DeviceName = "ADAM-6017", MacId = "0000D0C0FFEE",
                    Profile = new JsonProfile { AIn = 8, DOn = 2 },
                    MqttClientConf = ClientConfig("adamnet-alarm-page", port)
                };
                StatusStrip statusStrip = new StatusStrip();
                statusStrip.Items.Add(new ToolStripStatusLabel());
                Assert.True(device.Connect());

                // 2 matches the channel of the AI reports published below.
                FormCloudAlarmChView form = new FormCloudAlarmChView(deviceInfo, ref statusStrip, 2);
                try
                {
                    form.Show();
                    // text reads a control's Text by name. The wait needs both the limit from HiA
                    // and the DO channel from the do_config report, where ACh 2 ties DO 1 to this
                    // channel.
                    Func<string, string> text = name => form.Controls.Find(name, true)[0].Text;
                    // AI 2: high alarm latched at 5.5, low alarm off; DO 1 driven by AI 2's high alarm.
                    Assert.True(PublishUntil(device, () => text("txtHighLimit") == "5.5" && text("cbxHighChannel") == "1",
                        "ai_config/slot_0/ch_2", "{\"Ch\":2,\"En\":1,\"Rng\":322,\"EnHA\":1,\"HAMd\":1,\"EnLA\":0,\"HiA\":\"5.5\",\"LoA\":\"-1\"}",
                        "do_config/slot_0/ch_1", "{\"Ch\":1,\"ACh\":2,\"AMd\":1}"));
                    // HAMd 1 is expected to read as Latch. EnLA 0 leaves the low mode at Disable,
                    // and since no DO is tied to the low alarm, its channel also reads Disable.
                    Assert.Equal("Latch", text("cbxHighMode"));
                    Assert.Equal("Disable", text("cbxLowMode"));
                    Assert.Equal("Disable", text("cbxLowChannel"));
                }
                finally
                {
                    form.Close();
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

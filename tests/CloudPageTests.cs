using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.CloudIoPage.AdamDIO;
using Advantech.Cloud.MqttPayload;
using Mqtt_managedClient;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// 008's cloud I/O pages as FormMain opens them for a cloud device, against Debian's mosquitto on loopback.
    /// </summary>
    public class CloudPageTests
    {
        private static MqttClientConfig ClientConfig(string clientId, int port)
        {
            return new MqttClientConfig
            {
                ClientId = clientId, Host = "127.0.0.1:" + port, UserName = "", Password = "",
                ReconnectPeriod = 1, ConnTimeout = 3000, KeepAlive = 60, CleanSession = true, WillTopic = ""
            };
        }

        [Fact]
        public void DioPageShowsTheDiValuePublishedOnTheDevicesTopic()
        {
            const int port = 18834;
            string conf = Path.Combine(Path.GetTempPath(), "adamnet-mosquitto-" + port + ".conf");
            File.WriteAllText(conf, "listener " + port + " 127.0.0.1\nallow_anonymous true\n");
            Process broker = Process.Start(new ProcessStartInfo("mosquitto", "-c " + conf) { UseShellExecute = false });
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
                statusStrip.Items.Add(new ToolStripStatusLabel());
                TreeView tree = new TreeView();
                Assert.True(device.Connect());

                FormCloudDioView form = new FormCloudDioView(ref statusStrip, ref tree, deviceInfo);
                try
                {
                    form.Show();
                    ListView listViewModbus = (ListView)form.Controls.Find("listViewModbus", true)[0];
                    // DI 0's config and value, as the device reports them, until the page shows the value.
                    bool shown = false;
                    for (Stopwatch watch = Stopwatch.StartNew(); !shown && watch.ElapsedMilliseconds < 10000; )
                    {
                        device.PublishAsync("Advantech/0000D0C0FFEE/update/sensor/di_config/slot_0/ch_3", "{\"Ch\":3,\"Md\":0}", "");
                        device.PublishAsync("Advantech/0000D0C0FFEE/update/sensor/di_value/slot_0/ch_3", "{\"Ch\":3,\"Md\":0,\"Val\":1}", "");
                        for (int i = 0; i < 4; i++)
                        {
                            Thread.Sleep(50);
                            Application.DoEvents();
                        }
                        shown = listViewModbus.Items[3].SubItems[2].Text == "1";
                    }
                    Assert.True(shown);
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
    }
}

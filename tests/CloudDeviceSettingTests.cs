/*
 * Starts a mosquitto broker on loopback, connects an MQTT client acting as the device, and opens
 * the cloud device setting form for that device's MAC. The device publishes its network and Modbus
 * address reports on its cfg topics until the form shows them. The test then checks the form's
 * text boxes and Modbus grid. Cleanup closes the form first, then disconnects the device, kills
 * the broker and waits for it to exit.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud;
using Advantech.Cloud.MqttPayload;
using Mqtt_managedClient;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// The cloud device setting page (Cloud) against Debian's mosquitto on loopback.
    /// </summary>
    public class CloudDeviceSettingTests
    {
        [Fact]
        public void SettingPageShowsTheNetworkAndModbusSettingsTheDevicePublishes()
        {
            // Each broker test uses its own port (18834 to 18837 across these files) so the
            // brokers do not clash.
            const int port = 18836;
            Process broker = CloudPageTests.StartBroker(port);
            AdamMqttClient device = new AdamMqttClient(CloudPageTests.ClientConfig("adamnet-device", port));
            try
            {
                MqttDeviceInfo deviceInfo = new MqttDeviceInfo
                {
                    DeviceName = "ADAM-6050", MacId = "0000D0C0FFEE", IpAddress = "127.0.0.1",
                    Profile = new JsonProfile { DIn = 12, DOn = 6, FwVer = "1.02" },
                    MqttClientConf = CloudPageTests.ClientConfig("adamnet-setting-page", port)
                };
                Assert.True(device.Connect());
                // The form is given its own client config, so it holds a second connection to the
                // broker beside the device's.
                FormCloudDeviceSetting form = new FormCloudDeviceSetting(deviceInfo, 0x1F, false, null);
                try
                {
                    form.Show();
                    Func<string, Control> find = name => form.Controls.Find(name, true)[0];
                    DataGridView grid0X = (DataGridView)find("dataGridView0X");
                    Stopwatch watch = Stopwatch.StartNew();
                    // Both reports are sent again in each round of about 200 ms, until the subnet
                    // appears and the grid has rows or ten seconds pass. Repeating covers reports
                    // sent before the form has subscribed.
                    while (watch.ElapsedMilliseconds < 10000 && (find("txtSubnet").Text != "255.0.0.0" || grid0X.Rows.Count == 0))
                    {
                        device.PublishAsync("Advantech/0000D0C0FFEE/cfg/NetworkSetting",
                            "{\"ipMd\":0,\"ipaddr\":\"127.0.0.1\",\"subnet\":\"255.0.0.0\",\"gateway\":\"127.0.0.254\",\"hostIdle\":720,\"devName\":\"Boiler 3\",\"devDesc\":\"Hall B\"}", "");
                        device.PublishAsync("Advantech/0000D0C0FFEE/cfg/UserDefMBAddr",
                            "{\"cfg_id\":\"Modbus0\",\"0x_DIStatus\":\"0x0001\",\"4x_AIVal\":\"4x0010\"}", "");
                        Thread.Sleep(200);
                        Application.DoEvents();
                    }
                    Assert.Equal("255.0.0.0", find("txtSubnet").Text);
                    Assert.Equal("720", find("nudHostIdle").Text);
                    // The network report also names the device on the Information tab.
                    Assert.Equal("Boiler 3", find("txtUserName").Text);
                    // The firmware version comes from the profile handed to the form, not from the
                    // published reports.
                    Assert.Equal("1.02", find("txtFwVer").Text);
                    // DI status at 0x0001, as long as the profile's DI count.
                    Assert.Equal("0x_DIStatus", grid0X.Rows[0].Cells[0].Value);
                    // 12 is the profile's DIn, and 0001 is the report's 0x0001 without its prefix.
                    Assert.Equal(12, grid0X.Rows[0].Cells[1].Value);
                    Assert.Equal("0001", grid0X.Rows[0].Cells[2].Value);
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

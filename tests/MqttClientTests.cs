/*
 * Runs AdamMqttClient against a mosquitto broker started as a child process on a loopback port,
 * with one port per test. StartBroker writes a temporary config holding the listener and the
 * anonymous-access choice, and returns only once a TCP connect succeeds. WaitFor polls a condition
 * every 50 ms. Each test disconnects the client and kills the broker in finally, including a
 * broker that was restarted partway through.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Advantech.AdamMqttClientHelper;
using Mqtt_managedClient;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// Mqtt_managedClient's AdamMqttClient (the cloud pages' MQTT client) against Debian's mosquitto on loopback.
    /// </summary>
    public class AdamMqttClientTests
    {
        private const string DataTopic = "Advantech/0000D0C0FFEE/data";
        private const string AckTopic = "Advantech/0000D0C0FFEE/ack";

        private static Process StartBroker(int port, bool allowAnonymous)
        {
            string conf = Path.Combine(Path.GetTempPath(), "adamnet-mosquitto-" + port + ".conf");
            File.WriteAllText(conf, "listener " + port + " 127.0.0.1\nallow_anonymous " + (allowAnonymous ? "true" : "false") + "\n");
            Process broker = Process.Start(new ProcessStartInfo("mosquitto", "-c " + conf) { UseShellExecute = false });
            // The throwaway connection shows the listener is up; a SocketException means not yet,
            // and the assert fails after five seconds.
            Assert.True(WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }));
            return broker;
        }

        private static void StopBroker(Process broker)
        {
            broker.Kill();
            // Waiting for the exit ensures the old process and its listener are gone before a
            // broker is started again on the same port.
            broker.WaitForExit();
        }

        private static bool WaitFor(Func<bool> condition, int timeoutMs = 5000)
        {
            for (Stopwatch watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < timeoutMs; Thread.Sleep(50))
            {
                if (condition())
                    return true;
            }
            // One last check after the deadline, so a condition that turns true during the final
            // sleep still counts.
            return condition();
        }

        private static AdamMqttClient NewClient(int port)
        {
            // The empty user name and password are what the broker set up with allow_anonymous
            // false refuses in the second test.
            return new AdamMqttClient(new MqttClientConfig
            {
                ClientId = "adamnet-test", Host = "127.0.0.1:" + port, UserName = "", Password = "",
                ReconnectPeriod = 1, ConnTimeout = 3000, KeepAlive = 60, CleanSession = true, WillTopic = ""
            });
        }

        [Fact]
        public void SubscribedTopicReceivesPublishedMessageAndAckAcrossReconnect()
        {
            Process broker = StartBroker(18830, true);
            AdamMqttClient client = NewClient(18830);
            try
            {
                List<string> arrived = new List<string>();
                client.OnSubscribedTopicArrived += (topic, payload, retain) =>
                {
                    // The payload is an ArraySegment, so only its Offset and Count window is
                    // decoded. The list is locked here and in the waits that read it because the
                    // handler may run on another thread.
                    lock (arrived) arrived.Add(topic + " " + Encoding.UTF8.GetString(payload.Array, payload.Offset, payload.Count));
                };
                Assert.True(client.Connect());
                Assert.True(WaitFor(() => client.IsConnected));
                client.SubscribeTopic(new List<string> { DataTopic, AckTopic });
                client.PublishAsync(DataTopic, "{\"v\":true}", "1");
                Assert.True(WaitFor(() => { lock (arrived) return arrived.Count == 1; }));
                Assert.Equal(DataTopic + " {\"v\":true}", arrived[0]);

                // The broker goes away and comes back: the client reconnects and subscribes again.
                StopBroker(broker);
                Assert.True(WaitFor(() => !client.IsConnected));
                // The broker is restarted on the same port, so the client can reach it again by
                // reconnecting.
                broker = StartBroker(18830, true);
                Assert.True(WaitFor(() => client.IsConnected));

                // An ack on the ack topic that carries the command's cfg_id answers PublishWithAck.
                byte[] ack;
                // The client is subscribed to the ack topic, so its own message comes back there
                // carrying cfg_id 7. PublishWithAck accepts that as the answer, and the assert
                // below shows the ack is that very payload.
                Assert.True(client.PublishWithAck(AckTopic, "{\"cfg_id\":\"7\"}", "7", out ack));
                Assert.Equal("{\"cfg_id\":\"7\"}", Encoding.UTF8.GetString(ack));
            }
            finally
            {
                client.Disconnect();
                StopBroker(broker);
            }
        }

        [Fact]
        public void BrokerRefusingTheConnectionLeavesClientDisconnected()
        {
            Process broker = StartBroker(18831, false);
            AdamMqttClient client = NewClient(18831);
            try
            {
                // Connect returns true even though the broker will refuse the client, so the
                // refusal shows only through IsConnected.
                Assert.True(client.Connect());
                bool everConnected = false;
                // A busy loop samples IsConnected for 1.5 seconds, so even a brief connected state
                // would be caught.
                for (Stopwatch watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 1500; )
                    everConnected |= client.IsConnected;
                Assert.False(everConnected);
                byte[] ack;
                // While the client is disconnected, PublishWithAck reports false.
                Assert.False(client.PublishWithAck(AckTopic, "{\"cfg_id\":\"7\"}", "7", out ack));
            }
            finally
            {
                client.Disconnect();
                StopBroker(broker);
            }
        }
    }
}

/*
 * Wraps an MQTTnet managed client as a blocking request and reply channel. The constructor splits
 * the configured host into an address and a port, Connect builds the connection and TLS options
 * and starts the managed client, and callbacks keep IsConnected current. Messages on an Advantech
 * topic whose third segment is ack are copied into one shared slot and signalled; PublishWithAck
 * enqueues a message and waits on that signal until an ack with the same cfg_id arrives or the
 * time runs out. All other Advantech messages go to OnSubscribedTopicArrived, and AsyncHelpers
 * lets the synchronous methods block on the client's async calls.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet; 
using MQTTnet.Client;
using MQTTnet.Diagnostics;
using MQTTnet.Extensions.ManagedClient;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using MQTTnet.Protocol;
using System.Security.Authentication;
using MQTTnet.Packets;

namespace Mqtt_managedClient
{
    public static class AsyncHelpers
    {
        private static readonly TaskFactory taskFactory = new TaskFactory(CancellationToken.None,TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);

        /// <summary>
        /// Executes an async Task method which has a void return value synchronously
        /// USAGE: AsyncHelpers.RunSync(() => AsyncMethod());
        /// </summary>
        /// <param name="task">Task method to execute</param>
        public static void RunSync(Func<Task> task)
        {
            // Starting the delegate on the default scheduler runs it on a thread pool thread, so
            // its awaits do not try to resume on a blocked UI thread and deadlock. Unwrap yields
            // the inner task, and GetResult rethrows its exception directly rather than wrapped in
            // an AggregateException.
            taskFactory.StartNew<Task>(task).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Executes an async Task&lt;T&gt; method which has a T return type synchronously
        /// USAGE: T result = AsyncHelpers.RunSync(() => AsyncMethod&lt;T&gt;());
        /// </summary>
        /// <typeparam name="TResult">Return Type</typeparam>
        /// <param name="task">Task&lt;T&gt; method to execute</param>
        public static TResult RunSync<TResult>(Func<Task<TResult>> task)
        {            
            return taskFactory.StartNew<Task<TResult>>(task).Unwrap<TResult>().GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// Each instance owns one managed client built from one MqttClientConfig; the ack slot, its
    /// lock and its signal are shared between the receive callback and PublishWithAck.
    /// </summary>
    class AdamMqttClient
    {
        private Advantech.AdamMqttClientHelper.MqttClientConfig m_mqttClientConfig = null;
        private IManagedMqttClient m_mqttClient;
        private string m_ackTopic;
        /// <summary>
        /// Latest ack payload, written by the receive callback under m_threadSafeLock; a newer ack
        /// replaces the previous one.
        /// </summary>
        private ArraySegment<byte> m_ackMessage;
        private List<string> m_subscribedTopics = new List<string>();
        private static readonly Task CompletedTask = Task.FromResult(0);
        private bool m_isConnected = false;
        /// <summary>
        /// Set when an ack is stored, and reset before each publish and after each ack is read, so
        /// a wait wakes only for an ack not yet examined.
        /// </summary>
        private ManualResetEvent m_ackSignal = new ManualResetEvent(false);
        private readonly object m_threadSafeLock = new object();
        /// <summary>
        /// Total time PublishWithAck waits for a matching ack, counted across all wake-ups.
        /// </summary>
        private int m_commandTimeoutMs = 2000;
        /// <summary>
        /// Replaces the configured ClientId when not empty; set through SetMqttClientId.
        /// </summary>
        private string m_manualAssignedClientId = "";

        private string m_hostIpAddr = null;
        private int m_hostPortNum = 0;
        public string HostIpAddress
        {
            get
            {
                return m_hostIpAddr;
            }
        }

        public delegate void EventHandler_OnSubscribedTopicArrived(string topic, ArraySegment<byte> playload, bool retain);
        public event EventHandler_OnSubscribedTopicArrived OnSubscribedTopicArrived;

        /// <summary>
        /// Host must contain an address and a port separated by a colon, e.g. "host:1883" gives
        /// port 1883. Without a colon, indexing the split result throws, and a non-numeric port
        /// makes Convert.ToInt32 throw. The client is created here but only starts in Connect.
        /// </summary>
        public AdamMqttClient(Advantech.AdamMqttClientHelper.MqttClientConfig mqttClientConfig)
        {
            m_mqttClientConfig = mqttClientConfig; 

            MqttFactory factory = new MqttFactory();
            m_mqttClient = factory.CreateManagedMqttClient();

            string[] word_array = m_mqttClientConfig.Host.Split(':');
        
            m_hostIpAddr = word_array[0];
            m_hostPortNum = Convert.ToInt32(word_array[1]);
        
            m_isConnected = false;
        }

        /// <summary>
        /// The connect and disconnect callbacks set this true and false; the setter also lets
        /// callers override it.
        /// </summary>
        public bool IsConnected {
            set {m_isConnected = value; }
            get { return m_isConnected; }
        }
        /// <summary>
        /// Builds options from the settings and starts the managed client, which then connects and
        /// reconnects in the background; success shows up later through the connected callback, not
        /// through this method.
        /// </summary>
        public async Task ConnectAsync()
        {
            // Create TCP based options using the builder.
            string clientId = m_mqttClientConfig.ClientId;
            if (m_manualAssignedClientId != "")
            {
                clientId = m_manualAssignedClientId;
            }
            
            var builder = new MqttClientOptionsBuilder();
            builder.WithClientId(clientId);
            builder.WithCredentials(m_mqttClientConfig.UserName, m_mqttClientConfig.Password);
            builder.WithTcpServer(m_hostIpAddr, m_hostPortNum);
            builder.WithTimeout(TimeSpan.FromMilliseconds(m_mqttClientConfig.ConnTimeout));
            builder.WithWillQualityOfServiceLevel((MqttQualityOfServiceLevel)m_mqttClientConfig.WillQos);
            builder.WithWillTopic(m_mqttClientConfig.WillTopic);
            builder.WithWillRetain(m_mqttClientConfig.WillRetain);
            // ConnTimeout is taken as milliseconds while KeepAlive is in seconds, so KeepAlive 60
            // becomes a 60000 ms keep-alive period.
            builder.WithKeepAlivePeriod(TimeSpan.FromMilliseconds(m_mqttClientConfig.KeepAlive * 1000));
            builder.WithCleanSession(m_mqttClientConfig.CleanSession);

            // TLS options are added only when Protocol is MqttTls and the certificate type is
            // CaSignedServerCer; any other combination connects over plain TCP.
            if (m_mqttClientConfig.Protocol == (int)Advantech.AdamMqttClientHelper.AdamMqttEnumStringDef.Protocol.MqttTls)
            {
                SslProtocols sslProtocol = Advantech.AdamMqttClientHelper.AdamMqttEnumStringDef.GetSslProtocolEnum((Advantech.AdamMqttClientHelper.AdamMqttEnumStringDef.SslTlsVersion)m_mqttClientConfig.SslTlsVersion);
                if (m_mqttClientConfig.SslTlsCertificateType == (int)Advantech.AdamMqttClientHelper.AdamMqttEnumStringDef.SslTlsCerType.CaSignedServerCer)
                {
                    builder.WithTlsOptions(o =>
                    {
                        // Set SSL protocol version
                        o.WithSslProtocols(sslProtocol);
                    });
                }
            }

            // After a drop, the managed client waits ReconnectPeriod seconds between reconnect
            // attempts.
            var options = new ManagedMqttClientOptionsBuilder()
                .WithAutoReconnectDelay(TimeSpan.FromSeconds(m_mqttClientConfig.ReconnectPeriod))
                .WithClientOptions(builder.Build())
                .Build();

            // Handlers are attached on every call and detached only by Disconnect, so a second
            // Connect without Disconnect attaches each handler twice.
            m_mqttClient.ConnectedAsync += _mqttClient_ConnectedAsync;
            m_mqttClient.DisconnectedAsync += _mqttClient_DisconnectedAsync;
            m_mqttClient.ConnectingFailedAsync += _mqttClient_ConnectingFailedAsync;
            m_mqttClient.ApplicationMessageReceivedAsync += _mqttClient_ApplicationMessageReceivedAsync;

            // Start errors are swallowed, so the caller learns about the connection only through
            // IsConnected.
            try
            {
                await m_mqttClient.StartAsync(options);                
            }
            catch (Exception)
            {
            }
        }        

        /// <summary>
        /// Returns true only when a chain built for the broker certificate, with the given CA and
        /// the broker's chain elements added as extra certificates, ends with no status entries.
        /// sslPolicyErrors is only written to the console and does not change the result.
        /// Revocation is not checked and the URL retrieval timeout is zero.
        /// </summary>
        public bool ValidateServerCertificate(X509Certificate2 caFile, X509Certificate2 brokerCertificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            X509Certificate2 authority = caFile;
            if (sslPolicyErrors != SslPolicyErrors.None)
            {
                Console.WriteLine(String.Format("Certificate error: {0}", sslPolicyErrors));
            }

            X509Chain defaultChain = new X509Chain();
            try
            {
                // Add the CA certificate
                defaultChain.ChainPolicy.ExtraStore.Add(authority);
                // Add the certificates from the broker
                if (chain != null)
                {
                    foreach (var cert in chain.ChainElements)
                    {
                        defaultChain.ChainPolicy.ExtraStore.Add(cert.Certificate);
                    }
                }
                // The existing policy is updated in place, so the CA and broker certificates added
                // above stay in the store used by Build.
                defaultChain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                defaultChain.ChainPolicy.RevocationFlag = X509RevocationFlag.EndCertificateOnly;
                defaultChain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
                defaultChain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 0);
                defaultChain.ChainPolicy.VerificationTime = DateTime.Now;
                defaultChain.Build(brokerCertificate);
                return defaultChain.ChainStatus.Length == 0;
            }
            finally
            {
                // Reset clears the built chain on both the return path and the exception path.
                if (defaultChain != null)
                {
                    defaultChain.Reset();
                    defaultChain = null;
                }
            }
        }

        /// <summary>
        /// Detaches the handlers first so no callback runs during shutdown, then blocks until the
        /// managed client has stopped.
        /// </summary>
        public void Disconnect()
        {
            m_mqttClient.ConnectedAsync -= _mqttClient_ConnectedAsync;
            m_mqttClient.DisconnectedAsync -= _mqttClient_DisconnectedAsync;
            m_mqttClient.ConnectingFailedAsync -= _mqttClient_ConnectingFailedAsync;
            m_mqttClient.ApplicationMessageReceivedAsync -= _mqttClient_ApplicationMessageReceivedAsync;
            AsyncHelpers.RunSync(() => m_mqttClient.StopAsync(true));
        }

        public void UnSubscribeTopic(List<string> topics)
        {
            List<string> mqttTopicFilters = new List<string>();
            foreach (string s in topics)
            {
                mqttTopicFilters.Add(s);
            }

            AsyncHelpers.RunSync(() => m_mqttClient.UnsubscribeAsync(mqttTopicFilters));
        }

        /// <summary>
        /// Each topic becomes a filter with the library's default options; ack topics must be among
        /// those subscribed for PublishWithAck to receive replies.
        /// </summary>
        public void SubscribeTopic(List<string> topics)
        {
            List<MqttTopicFilter> mqttTopicFilters = new List<MqttTopicFilter>();
            foreach (string s in topics)
            {
                MqttTopicFilter mqttTopicFilter = new MqttTopicFilter()
                {
                    Topic = s
                };
                mqttTopicFilters.Add(mqttTopicFilter);
            }

            AsyncHelpers.RunSync(() => m_mqttClient.SubscribeAsync(mqttTopicFilters));
        }

        /// <summary>
        /// Returns true in every case; whether the broker was reached is known only later, when the
        /// connected callback sets IsConnected.
        /// </summary>
        public bool Connect()
        {
            m_isConnected = false;
            AsyncHelpers.RunSync(async () => await ConnectAsync());
            return true;
        }

        /// <summary>
        /// Takes effect at the next Connect, because ConnectAsync reads the value when it builds
        /// the options; an empty string restores the configured ClientId.
        /// </summary>
        public void SetMqttClientId(string clientId)
        {
            m_manualAssignedClientId = clientId;
        }

        /// <summary>
        /// Queues the message at QoS 0 without retain and returns. As an async void method, its
        /// exceptions cannot be awaited or caught by the caller.
        /// </summary>
        public async void PublishAsync(string topic, string message, string cfgId)
        {
            await m_mqttClient.EnqueueAsync(topic, message, MqttQualityOfServiceLevel.AtMostOnce, false);
        }
 
        /// <summary>
        /// Waits up to m_commandTimeoutMs in total for an ack whose cfg_id equals cfgId. A
        /// non-matching ack uses up time, and the wait resumes with whatever is left; a wrong ack
        /// at 500 ms, for example, leaves 1500 ms of the 2000 ms budget. On timeout it returns
        /// false, and ackMessage is a one-byte array.
        /// </summary>
        public bool PublishWithAck(string topic, string message, string cfgId, out byte[] ackMessage)
        {
           
            // Reset signal
            m_ackSignal.Reset();

            // The signal was reset just above, so an ack left over from an earlier request cannot
            // end this wait at once; enqueue failures are ignored, and the wait then runs to its
            // timeout.
            try {
                AsyncHelpers.RunSync(() => m_mqttClient.EnqueueAsync(topic.ToString(), message, MqttQualityOfServiceLevel.AtMostOnce, false));
            }
            catch(Exception) {
            }

            ackMessage = new byte[1];

            byte[] rxPayload;
            string rxCfgId;
            int lapMsec = 0;
            bool gotAck = false;
            DateTime startTime = DateTime.Now;
            while (lapMsec < m_commandTimeoutMs)
            {
                // Waits only for the time left; false means the budget ran out without a new ack.
                bool notTimeout = m_ackSignal.WaitOne(m_commandTimeoutMs - lapMsec);
                if (!notTimeout)
                {
                    break;
                }

                // Copies the shared payload under the lock so the receive callback cannot replace
                // it mid-copy, then resets the signal so the next wait needs a newer ack.
                lock(m_threadSafeLock)
                {
                    var arraySegment = m_ackMessage;
                    byte[] srcByte = arraySegment.Array;
                    rxPayload = new byte[srcByte.Length];
                    Array.Copy(srcByte, rxPayload, srcByte.Length);

                    m_ackSignal.Reset();
                }

                Advantech.AdamMqttClientHelper.CloudAckHelper rxCloudAckHelper = new Advantech.AdamMqttClientHelper.CloudAckHelper(rxPayload);
                rxCloudAckHelper.GetCfgId(out rxCfgId);
                // A missing cfg_id leaves rxCfgId null, which matches only a null cfgId.
                if (rxCfgId == cfgId)
                {
                    ackMessage = rxPayload;
                    gotAck = true;
                    break;
                }

                lapMsec = (int)(DateTime.Now - startTime).TotalMilliseconds;
            }

            if (gotAck)
            {
                return true;
            }

            return false;
        }
        
        #region MQTT CALLBACK

        private sealed class MyLogger : IMqttNetLogger
        {
            public bool IsEnabled { get; set; } = true;
            public void Publish(MqttNetLogLevel logLevel, string source, string message, object[] parameters, Exception exception)
            {

            }
        }

        private Task _mqttClient_ConnectedAsync(MqttClientConnectedEventArgs arg)
        {           
            m_isConnected = true;
            return CompletedTask;
        }

        private Task _mqttClient_DisconnectedAsync(MqttClientDisconnectedEventArgs arg)
        {          
            m_isConnected = false;
            return CompletedTask;
        }

        private Task _mqttClient_ConnectingFailedAsync(ConnectingFailedEventArgs arg)
        {
            return CompletedTask;
        }
        


        /// <summary>
        /// Only topics whose first '/'-separated segment is Advantech are handled; others are
        /// dropped. When the third segment is ack, e.g. Advantech/&lt;id&gt;/ack, the payload is
        /// stored for PublishWithAck. Any other Advantech topic goes to OnSubscribedTopicArrived
        /// with the original payload segment.
        /// </summary>
        private Task _mqttClient_ApplicationMessageReceivedAsync(MqttApplicationMessageReceivedEventArgs arg)
        {           
            string topic = arg.ApplicationMessage.Topic;
            bool retainFlag = arg.ApplicationMessage.Retain;
            string[] topicItemList = topic.Split('/');

            if (topicItemList[0] == "Advantech")
            {
                string topicType = topicItemList[2];
                
                if(topicType == "ack")
                {
                    lock(m_threadSafeLock)
                    {
                        m_ackTopic = topic;

                        // Copies the bytes of the payload's backing array, so the stored ack does
                        // not depend on the library's message object after this handler returns.
                        var arraySegment = arg.ApplicationMessage.PayloadSegment;
                        byte[] srcByte = arraySegment.Array;
                        byte[] dstByte = new byte[srcByte.Length];

                        Array.Copy(srcByte, 0, dstByte, 0, srcByte.Length);

                        m_ackMessage = new ArraySegment<byte>(dstByte);
                        // Signalled inside the lock, so PublishWithAck finds the payload fully
                        // written when it wakes.
                        m_ackSignal.Set();
                    }
                }
                else
                {
                    // Subscribers run inside the receive callback, and the segment is passed
                    // without copying, so handlers that keep the bytes must copy them themselves.
                    if (OnSubscribedTopicArrived != null)
                    {
                        OnSubscribedTopicArrived(topic, arg.ApplicationMessage.PayloadSegment, retainFlag);                      
                    }
                }
            }
            return Task.FromResult(0);
        }

        #endregion
    }
}

// Stand-in for the MQTTnet 4.x client options (MQTTnet.Client): the builder calls the cloud pages
// (Cloud, EdgeHub) make, and the event arguments of the managed client.
using System;
using System.Security.Authentication;
using MQTTnet.Protocol;

namespace MQTTnet.Client
{
    public class MqttClientOptions
    {
        internal string ClientId = Guid.NewGuid().ToString("N");
        internal string Server;
        internal int? Port;
        internal string UserName;
        internal string Password;
        internal TimeSpan Timeout = TimeSpan.FromSeconds(100);
        internal string WillTopic;
        internal MqttQualityOfServiceLevel WillQos;
        internal bool WillRetain;
        internal TimeSpan KeepAlivePeriod = TimeSpan.FromSeconds(15);
        internal bool CleanSession = true;
        internal bool UseTls;
        internal SslProtocols SslProtocols = SslProtocols.Tls12;
    }

    public class MqttClientOptionsBuilder
    {
        private readonly MqttClientOptions m_options = new MqttClientOptions();

        public MqttClientOptionsBuilder WithClientId(string i_clientId) { m_options.ClientId = i_clientId; return this; }
        public MqttClientOptionsBuilder WithTcpServer(string i_server, int? i_port = null) { m_options.Server = i_server; m_options.Port = i_port; return this; }
        public MqttClientOptionsBuilder WithCredentials(string i_userName, string i_password) { m_options.UserName = i_userName; m_options.Password = i_password; return this; }
        public MqttClientOptionsBuilder WithTimeout(TimeSpan i_timeout) { m_options.Timeout = i_timeout; return this; }
        public MqttClientOptionsBuilder WithWillTopic(string i_topic) { m_options.WillTopic = i_topic; return this; }
        public MqttClientOptionsBuilder WithWillQualityOfServiceLevel(MqttQualityOfServiceLevel i_qos) { m_options.WillQos = i_qos; return this; }
        public MqttClientOptionsBuilder WithWillRetain(bool i_retain = true) { m_options.WillRetain = i_retain; return this; }
        public MqttClientOptionsBuilder WithKeepAlivePeriod(TimeSpan i_period) { m_options.KeepAlivePeriod = i_period; return this; }
        public MqttClientOptionsBuilder WithCleanSession(bool i_cleanSession = true) { m_options.CleanSession = i_cleanSession; return this; }

        public MqttClientOptionsBuilder WithTlsOptions(Action<MqttClientTlsOptionsBuilder> i_configure)
        {
            m_options.UseTls = true;
            i_configure(new MqttClientTlsOptionsBuilder(m_options));
            return this;
        }

        public MqttClientOptions Build()
        {
            return m_options;
        }
    }

    public class MqttClientTlsOptionsBuilder
    {
        private readonly MqttClientOptions m_options;

        internal MqttClientTlsOptionsBuilder(MqttClientOptions i_options)
        {
            m_options = i_options;
        }

        public MqttClientTlsOptionsBuilder WithSslProtocols(SslProtocols i_protocols)
        {
            m_options.SslProtocols = i_protocols;
            return this;
        }
    }

    /// <summary>
    /// Empty in this stub; MQTTnet's MqttClientConnectedEventArgs carries the connect result from
    /// the CONNACK.
    /// </summary>
    public class MqttClientConnectedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Empty in this stub; MQTTnet's version gives the exception, the reason and whether the client
    /// was connected.
    /// </summary>
    public class MqttClientDisconnectedEventArgs : EventArgs
    {
    }

    public class MqttApplicationMessageReceivedEventArgs : EventArgs
    {
        internal MqttApplicationMessageReceivedEventArgs(MqttApplicationMessage i_message)
        {
            ApplicationMessage = i_message;
        }

        public MqttApplicationMessage ApplicationMessage { get; private set; }
    }
}

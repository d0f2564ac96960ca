// Stand-in for the MQTTnet 4.x library: the factory, message, topic filter, QoS and logger types
// that the cloud pages (Cloud, EdgeHub) call. MQTT 3.1.1 only.
using System;
using MQTTnet.Extensions.ManagedClient;
using MQTTnet.Protocol;

namespace MQTTnet
{
    public class MqttFactory
    {
        /// <summary>
        /// In MQTTnet this is an extension method from the ManagedClient package that takes an
        /// optional IMqttClient.
        /// </summary>
        public IManagedMqttClient CreateManagedMqttClient()
        {
            return new ManagedMqttClient();
        }
    }

    public class MqttApplicationMessage
    {
        public string Topic { get; set; }
        public ArraySegment<byte> PayloadSegment { get; set; }
        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
        public bool Retain { get; set; }
    }
}

namespace MQTTnet.Protocol
{
    public enum MqttQualityOfServiceLevel
    {
        AtMostOnce = 0,
        AtLeastOnce = 1,
        ExactlyOnce = 2
    }
}

namespace MQTTnet.Packets
{
    public class MqttTopicFilter
    {
        public string Topic { get; set; }
        public MQTTnet.Protocol.MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
    }
}

namespace MQTTnet.Diagnostics
{
    public enum MqttNetLogLevel
    {
        Verbose,
        Info,
        Warning,
        Error
    }

    public interface IMqttNetLogger
    {
        bool IsEnabled { get; }
        void Publish(MqttNetLogLevel logLevel, string source, string message, object[] parameters, Exception exception);
    }
}

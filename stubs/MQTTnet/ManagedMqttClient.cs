// Stand-in for the MQTTnet 4.x managed client (MQTTnet.Extensions.ManagedClient): keeps one session
// to the broker, reconnects after the set delay when it drops or is refused, subscribes again to
// every topic filter after each connect, and holds enqueued messages until it is connected.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Client;
using MQTTnet.Packets;
using MQTTnet.Protocol;

namespace MQTTnet.Extensions.ManagedClient
{
    public interface IManagedMqttClient
    {
        event Func<MqttClientConnectedEventArgs, Task> ConnectedAsync;
        event Func<MqttClientDisconnectedEventArgs, Task> DisconnectedAsync;
        event Func<ConnectingFailedEventArgs, Task> ConnectingFailedAsync;
        event Func<MqttApplicationMessageReceivedEventArgs, Task> ApplicationMessageReceivedAsync;

        Task StartAsync(ManagedMqttClientOptions options);
        Task StopAsync(bool cleanDisconnect = true);
        Task SubscribeAsync(ICollection<MqttTopicFilter> topicFilters);
        Task UnsubscribeAsync(ICollection<string> topics);
        Task EnqueueAsync(string topic, string payload, MqttQualityOfServiceLevel qualityOfServiceLevel, bool retain);
    }

    public class ManagedMqttClientOptions
    {
        internal MqttClientOptions ClientOptions;
        internal TimeSpan AutoReconnectDelay = TimeSpan.FromSeconds(5);
    }

    public class ManagedMqttClientOptionsBuilder
    {
        private readonly ManagedMqttClientOptions m_options = new ManagedMqttClientOptions();

        public ManagedMqttClientOptionsBuilder WithAutoReconnectDelay(TimeSpan i_delay)
        {
            m_options.AutoReconnectDelay = i_delay;
            return this;
        }

        public ManagedMqttClientOptionsBuilder WithClientOptions(MqttClientOptions i_options)
        {
            m_options.ClientOptions = i_options;
            return this;
        }

        public ManagedMqttClientOptions Build()
        {
            // Build returns the options even when no client options were set; MQTTnet's builder
            // throws InvalidOperationException in that case.
            return m_options;
        }
    }

    /// <summary>
    /// Carries no data in this stub; MQTTnet's ConnectingFailedEventArgs gives the exception and
    /// the connect result of the failed attempt.
    /// </summary>
    public class ConnectingFailedEventArgs : EventArgs
    {
    }

    internal sealed class ManagedMqttClient : IManagedMqttClient
    {
        private readonly SemaphoreSlim m_sessionLock = new SemaphoreSlim(1, 1);
        private readonly List<MqttTopicFilter> m_topicFilters = new List<MqttTopicFilter>();
        private readonly Queue<MqttApplicationMessage> m_pendingMessages = new Queue<MqttApplicationMessage>();
        private ManagedMqttClientOptions m_options;
        private CancellationTokenSource m_cts;
        private Task m_maintainTask;
        private MqttChannel m_channel;

        public event Func<MqttClientConnectedEventArgs, Task> ConnectedAsync;
        public event Func<MqttClientDisconnectedEventArgs, Task> DisconnectedAsync;
        public event Func<ConnectingFailedEventArgs, Task> ConnectingFailedAsync;
        public event Func<MqttApplicationMessageReceivedEventArgs, Task> ApplicationMessageReceivedAsync;

        /// <summary>
        /// Returns at once; the client connects in the background and reports through the events.
        /// </summary>
        public Task StartAsync(ManagedMqttClientOptions i_options)
        {
            if (m_cts != null)
            {
                throw new InvalidOperationException("The managed client is already started.");
            }
            // Null options are accepted here without a check; MQTTnet's StartAsync throws
            // ArgumentNullException for them.
            m_options = i_options;
            m_cts = new CancellationTokenSource();
            CancellationToken token = m_cts.Token;
            m_maintainTask = Task.Run(() => MaintainConnectionAsync(token));
            return Task.FromResult(0);
        }

        public async Task StopAsync(bool i_cleanDisconnect = true)
        {
            if (m_cts == null)
            {
                return;
            }
            m_cts.Cancel();
            await m_sessionLock.WaitAsync();
            try
            {
                if (m_channel != null)
                {
                    if (i_cleanDisconnect)
                    {
                        m_channel.Disconnect();
                    }
                    m_channel.Dispose();
                }
            }
            finally
            {
                m_sessionLock.Release();
            }
            await m_maintainTask;
            m_cts = null;
        }

        public async Task SubscribeAsync(ICollection<MqttTopicFilter> i_topicFilters)
        {
            await m_sessionLock.WaitAsync();
            try
            {
                foreach (MqttTopicFilter topicFilter in i_topicFilters)
                {
                    m_topicFilters.RemoveAll(f => f.Topic == topicFilter.Topic);
                    m_topicFilters.Add(topicFilter);
                }
                // While connected, this call waits for the broker's SUBACK before it returns.
                // MQTTnet's managed client only stores the filters and subscribes from its
                // background loop, so its SubscribeAsync does not wait for the broker.
                if (m_channel != null)
                {
                    await m_channel.SubscribeAsync(i_topicFilters);
                }
            }
            catch (Exception)
            {
                // The session dropped: the filters are subscribed again after the reconnect.
            }
            finally
            {
                m_sessionLock.Release();
            }
        }

        public async Task UnsubscribeAsync(ICollection<string> i_topics)
        {
            await m_sessionLock.WaitAsync();
            try
            {
                foreach (string topic in i_topics)
                {
                    m_topicFilters.RemoveAll(f => f.Topic == topic);
                }
                if (m_channel != null)
                {
                    await m_channel.UnsubscribeAsync(i_topics);
                }
            }
            catch (Exception)
            {
                // The session dropped: a new session starts without the removed filters.
            }
            finally
            {
                m_sessionLock.Release();
            }
        }

        public async Task EnqueueAsync(string i_topic, string i_payload, MqttQualityOfServiceLevel i_qos, bool i_retain)
        {
            MqttApplicationMessage message = new MqttApplicationMessage();
            message.Topic = i_topic;
            message.PayloadSegment = new ArraySegment<byte>(Encoding.UTF8.GetBytes(i_payload ?? ""));
            message.QualityOfServiceLevel = i_qos;
            message.Retain = i_retain;

            await m_sessionLock.WaitAsync();
            try
            {
                m_pendingMessages.Enqueue(message);
                // While connected, publishing happens inside this call and holds the session lock.
                // MQTTnet's managed client returns once the message is queued and publishes it
                // from a background task.
                if (m_channel != null)
                {
                    await SendPendingMessagesAsync(m_channel);
                }
            }
            catch (Exception)
            {
                // The session dropped: what is still queued is sent after the reconnect.
            }
            finally
            {
                m_sessionLock.Release();
            }
        }

        private async Task SendPendingMessagesAsync(MqttChannel i_channel)
        {
            while (m_pendingMessages.Count > 0)
            {
                await i_channel.PublishAsync(m_pendingMessages.Peek());
                m_pendingMessages.Dequeue();
            }
        }

        private async Task MaintainConnectionAsync(CancellationToken i_token)
        {
            while (!i_token.IsCancellationRequested)
            {
                MqttChannel channel = new MqttChannel(m_options.ClientOptions, OnMessageReceivedAsync);
                bool connected = false;
                try
                {
                    // Subscribing and enqueueing don't wait for the connect: what they add is
                    // sent below, under the session lock. Stopping ends a connect under way.
                    using (i_token.Register(channel.Dispose))
                    {
                        await channel.ConnectAsync();
                    }
                    await m_sessionLock.WaitAsync();
                    try
                    {
                        if (!i_token.IsCancellationRequested)
                        {
                            if (m_topicFilters.Count > 0)
                            {
                                await channel.SubscribeAsync(m_topicFilters.ToArray());
                            }
                            await SendPendingMessagesAsync(channel);
                            m_channel = channel;
                            connected = true;
                        }
                    }
                    finally
                    {
                        m_sessionLock.Release();
                    }
                }
                catch (Exception)
                {
                }
                if (!connected)
                {
                    channel.Dispose();
                }

                if (connected)
                {
                    await RaiseAsync(ConnectedAsync, new MqttClientConnectedEventArgs());
                    await channel.Closed;
                    await m_sessionLock.WaitAsync();
                    m_channel = null;
                    m_sessionLock.Release();
                    await RaiseAsync(DisconnectedAsync, new MqttClientDisconnectedEventArgs());
                }
                else if (!i_token.IsCancellationRequested)
                {
                    await RaiseAsync(ConnectingFailedAsync, new ConnectingFailedEventArgs());
                }

                try
                {
                    await Task.Delay(m_options.AutoReconnectDelay, i_token);
                }
                catch (OperationCanceledException)
                {
                }
            }
        }

        private Task OnMessageReceivedAsync(MqttApplicationMessage i_message)
        {
            return RaiseAsync(ApplicationMessageReceivedAsync, new MqttApplicationMessageReceivedEventArgs(i_message));
        }

        /// <summary>
        /// Runs each handler in turn; a handler's exception does not end the session.
        /// </summary>
        private static async Task RaiseAsync<T>(Func<T, Task> i_handlers, T i_args)
        {
            if (i_handlers == null)
            {
                return;
            }
            foreach (Func<T, Task> handler in i_handlers.GetInvocationList())
            {
                try
                {
                    await handler(i_args);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}

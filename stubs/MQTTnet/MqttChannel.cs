// Stand-in for the MQTTnet 4.x transport: one MQTT 3.1.1 session with a broker over TCP, or TLS
// when the options ask for it. Sends CONNECT, SUBSCRIBE, UNSUBSCRIBE, PUBLISH (QoS 0 and 1),
// PINGREQ and DISCONNECT, and reads what the broker sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Packets;

namespace MQTTnet.Client
{
    internal sealed class MqttChannel : IDisposable
    {
        private readonly MqttClientOptions m_options;
        private readonly Func<MqttApplicationMessage, Task> m_onMessage;
        private readonly object m_writeLock = new object();
        private readonly Dictionary<int, TaskCompletionSource<byte[]>> m_pending = new Dictionary<int, TaskCompletionSource<byte[]>>();
        private readonly TaskCompletionSource<bool> m_closed = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        private readonly CancellationTokenSource m_cts = new CancellationTokenSource();
        private TcpClient m_tcpClient;
        private Stream m_stream;
        private int m_packetId;

        public MqttChannel(MqttClientOptions i_options, Func<MqttApplicationMessage, Task> i_onMessage)
        {
            m_options = i_options;
            m_onMessage = i_onMessage;
        }

        /// <summary>
        /// Completes when the session ends: the broker closed it, a read or write failed, or Dispose.
        /// </summary>
        public Task Closed
        {
            get { return m_closed.Task; }
        }

        /// <summary>
        /// Opens the connection and sends CONNECT; throws when the broker does not accept it.
        /// </summary>
        public async Task ConnectAsync()
        {
            m_tcpClient = new TcpClient();
            int port = m_options.Port ?? (m_options.UseTls ? 8883 : 1883);
            await WithTimeout(m_tcpClient.ConnectAsync(m_options.Server, port));
            m_stream = m_tcpClient.GetStream();
            if (m_options.UseTls)
            {
                SslStream sslStream = new SslStream(m_stream, false);
                m_stream = sslStream;
                await WithTimeout(sslStream.AuthenticateAsClientAsync(m_options.Server, null, m_options.SslProtocols, false));
            }

            Write(0x10, BuildConnect());
            Task<(byte, byte[])> readConnAck = ReadPacketAsync();
            await WithTimeout(readConnAck);
            (byte header, byte[] body) = readConnAck.Result;
            if ((header >> 4) != 2 || body.Length < 2)
            {
                throw new IOException("The broker did not answer CONNECT with CONNACK.");
            }
            if (body[1] != 0)
            {
                // A refused CONNACK throws IOException in this stub; MQTTnet's client throws
                // MqttConnectingFailedException, which carries the result code.
                throw new IOException(string.Format("The broker refused the connection (CONNACK return code {0}).", body[1]));
            }

            Task.Run(ReadLoopAsync);
            if (m_options.KeepAlivePeriod > TimeSpan.Zero)
            {
                Task.Run(KeepAliveLoopAsync);
            }
        }

        public Task SubscribeAsync(ICollection<MqttTopicFilter> i_topicFilters)
        {
            TaskCompletionSource<byte[]> ack;
            int packetId = NewRequest(out ack);
            MemoryStream body = new MemoryStream();
            WriteId(body, packetId);
            foreach (MqttTopicFilter topicFilter in i_topicFilters)
            {
                WriteString(body, topicFilter.Topic);
                body.WriteByte((byte)topicFilter.QualityOfServiceLevel);
            }
            return SendAndWaitAsync(0x82, body, packetId, ack);
        }

        public Task UnsubscribeAsync(ICollection<string> i_topics)
        {
            TaskCompletionSource<byte[]> ack;
            int packetId = NewRequest(out ack);
            MemoryStream body = new MemoryStream();
            WriteId(body, packetId);
            foreach (string topic in i_topics)
            {
                WriteString(body, topic);
            }
            return SendAndWaitAsync(0xA2, body, packetId, ack);
        }

        /// <summary>
        /// QoS 0 is sent and done; QoS 1 waits for the broker's PUBACK.
        /// </summary>
        public Task PublishAsync(MqttApplicationMessage i_message)
        {
            int qos = (int)i_message.QualityOfServiceLevel;
            if (qos > 1)
            {
                // MQTTnet's client publishes QoS 2 messages with the full PUBREC, PUBREL and
                // PUBCOMP exchange. This stub rejects them here.
                throw new NotSupportedException("Publishing with QoS 2 is not supported.");
            }
            byte header = (byte)(0x30 | (qos << 1) | (i_message.Retain ? 1 : 0));
            MemoryStream body = new MemoryStream();
            WriteString(body, i_message.Topic);
            TaskCompletionSource<byte[]> ack = null;
            int packetId = 0;
            if (qos == 1)
            {
                packetId = NewRequest(out ack);
                WriteId(body, packetId);
            }
            ArraySegment<byte> payload = i_message.PayloadSegment;
            if (payload.Array != null)
            {
                body.Write(payload.Array, payload.Offset, payload.Count);
            }
            if (ack == null)
            {
                Write(header, body.ToArray());
                return Task.FromResult(0);
            }
            return SendAndWaitAsync(header, body, packetId, ack);
        }

        public void Disconnect()
        {
            try
            {
                Write(0xE0, new byte[0]);
            }
            catch (Exception)
            {
            }
            Dispose();
        }

        public void Dispose()
        {
            m_cts.Cancel();
            if (m_stream != null)
            {
                m_stream.Dispose();
            }
            if (m_tcpClient != null)
            {
                m_tcpClient.Close();
            }
            lock (m_pending)
            {
                foreach (TaskCompletionSource<byte[]> ack in m_pending.Values)
                {
                    ack.TrySetException(new IOException("The connection to the broker is closed."));
                }
                m_pending.Clear();
            }
            m_closed.TrySetResult(true);
        }

        private byte[] BuildConnect()
        {
            bool hasWill = !string.IsNullOrEmpty(m_options.WillTopic);
            bool hasUserName = m_options.UserName != null;
            bool hasPassword = hasUserName && m_options.Password != null;
            int flags = m_options.CleanSession ? 0x02 : 0;
            if (hasWill)
            {
                flags |= 0x04 | ((int)m_options.WillQos << 3) | (m_options.WillRetain ? 0x20 : 0);
            }
            flags |= (hasUserName ? 0x80 : 0) | (hasPassword ? 0x40 : 0);

            MemoryStream body = new MemoryStream();
            WriteString(body, "MQTT");
            body.WriteByte(4);
            body.WriteByte((byte)flags);
            WriteId(body, (int)m_options.KeepAlivePeriod.TotalSeconds);
            WriteString(body, m_options.ClientId ?? "");
            if (hasWill)
            {
                // The options carry no will payload: the will message is empty.
                WriteString(body, m_options.WillTopic);
                WriteString(body, "");
            }
            if (hasUserName)
            {
                WriteString(body, m_options.UserName);
            }
            if (hasPassword)
            {
                WriteString(body, m_options.Password);
            }
            return body.ToArray();
        }

        private async Task ReadLoopAsync()
        {
            try
            {
                while (true)
                {
                    (byte header, byte[] body) = await ReadPacketAsync();
                    switch (header >> 4)
                    {
                        case 3:     // PUBLISH
                            await ReceivePublishAsync(header, body);
                            break;
                        case 4:     // PUBACK
                        case 9:     // SUBACK
                        case 11:    // UNSUBACK
                            CompleteRequest((body[0] << 8) | body[1], body);
                            break;
                        case 6:     // PUBREL of a QoS 2 message received: PUBCOMP
                            Write(0x70, new byte[] { body[0], body[1] });
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Dispose();
            }
        }

        private async Task ReceivePublishAsync(byte i_header, byte[] i_body)
        {
            int qos = (i_header >> 1) & 0x03;
            int topicLength = (i_body[0] << 8) | i_body[1];
            int offset = 2 + topicLength;
            byte[] packetId = null;
            if (qos > 0)
            {
                packetId = new byte[] { i_body[offset], i_body[offset + 1] };
                offset += 2;
            }
            byte[] payload = new byte[i_body.Length - offset];
            Array.Copy(i_body, offset, payload, 0, payload.Length);

            MqttApplicationMessage message = new MqttApplicationMessage();
            message.Topic = Encoding.UTF8.GetString(i_body, 2, topicLength);
            message.PayloadSegment = new ArraySegment<byte>(payload);
            message.QualityOfServiceLevel = (MQTTnet.Protocol.MqttQualityOfServiceLevel)qos;
            message.Retain = (i_header & 0x01) != 0;
            await m_onMessage(message);

            if (qos == 1)
            {
                Write(0x40, packetId);      // PUBACK
            }
            else if (qos == 2)
            {
                Write(0x50, packetId);      // PUBREC
            }
        }

        private async Task KeepAliveLoopAsync()
        {
            try
            {
                while (true)
                {
                    await Task.Delay(m_options.KeepAlivePeriod, m_cts.Token);
                    // The broker's PINGRESP is never awaited in this stub, so a broker that stays
                    // silent is noticed only when a read or write fails. MQTTnet's client waits
                    // for PINGRESP within the timeout and disconnects when it does not come.
                    Write(0xC0, new byte[0]);   // PINGREQ
                }
            }
            catch (Exception)
            {
                Dispose();
            }
        }

        private int NewRequest(out TaskCompletionSource<byte[]> o_ack)
        {
            lock (m_pending)
            {
                m_packetId = m_packetId % 65535 + 1;
                o_ack = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
                m_pending[m_packetId] = o_ack;
                return m_packetId;
            }
        }

        private void CompleteRequest(int i_packetId, byte[] i_body)
        {
            TaskCompletionSource<byte[]> ack;
            lock (m_pending)
            {
                if (!m_pending.TryGetValue(i_packetId, out ack))
                {
                    return;
                }
                m_pending.Remove(i_packetId);
            }
            ack.TrySetResult(i_body);
        }

        private async Task SendAndWaitAsync(byte i_header, MemoryStream i_body, int i_packetId, TaskCompletionSource<byte[]> i_ack)
        {
            try
            {
                Write(i_header, i_body.ToArray());
                await WithTimeout(i_ack.Task);
            }
            finally
            {
                lock (m_pending)
                {
                    m_pending.Remove(i_packetId);
                }
            }
        }

        private async Task WithTimeout(Task i_task)
        {
            if (await Task.WhenAny(i_task, Task.Delay(m_options.Timeout)) != i_task)
            {
                // A timeout throws TimeoutException in this stub; MQTTnet's client throws
                // MqttCommunicationTimedOutException.
                throw new TimeoutException("The broker did not answer in time.");
            }
            await i_task;
        }

        private void Write(byte i_header, byte[] i_body)
        {
            MemoryStream packet = new MemoryStream();
            packet.WriteByte(i_header);
            int length = i_body.Length;
            do
            {
                int digit = length % 128;
                length /= 128;
                packet.WriteByte((byte)(length > 0 ? digit | 0x80 : digit));
            } while (length > 0);
            packet.Write(i_body, 0, i_body.Length);
            lock (m_writeLock)
            {
                m_stream.Write(packet.GetBuffer(), 0, (int)packet.Length);
                m_stream.Flush();
            }
        }

        private async Task<(byte, byte[])> ReadPacketAsync()
        {
            byte header = (await ReadExactAsync(1))[0];
            int length = 0;
            int multiplier = 1;
            byte digit;
            do
            {
                digit = (await ReadExactAsync(1))[0];
                length += (digit & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((digit & 0x80) != 0);
            return (header, await ReadExactAsync(length));
        }

        private async Task<byte[]> ReadExactAsync(int i_count)
        {
            byte[] buffer = new byte[i_count];
            int offset = 0;
            while (offset < i_count)
            {
                int read = await m_stream.ReadAsync(buffer, offset, i_count - offset);
                if (read == 0)
                {
                    throw new IOException("The broker closed the connection.");
                }
                offset += read;
            }
            return buffer;
        }

        private static void WriteId(MemoryStream o_body, int i_value)
        {
            o_body.WriteByte((byte)(i_value >> 8));
            o_body.WriteByte((byte)i_value);
        }

        private static void WriteString(MemoryStream o_body, string i_text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(i_text);
            WriteId(o_body, bytes.Length);
            o_body.Write(bytes, 0, bytes.Length);
        }
    }
}

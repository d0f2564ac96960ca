/*
 * Plays a WISE-2400 on the device end of a pseudo-terminal pair. A background thread reads the
 * HTTP requests the library sends over the virtual COM port, records each one, and answers by
 * path. The answer is a fixed profile, the raw log or log message the test prepared, or a count.
 * Open connects the library and checks the profile it read. Each test then asks for parsed data
 * and checks both the requests sent and the records returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Advantech.WISE.VCOM;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// A WISE-2400 log read over the virtual COM link: the test plays the device on the far end
    /// of a pseudo-terminal pair and answers each request with the log it wrote.
    /// </summary>
    public class WiseVCOMTests : IDisposable
    {
        private readonly PtyPair m_pty;
        private readonly FileStream m_device;
        private readonly List<string> m_requests = new List<string>();
        private byte[] m_rawLog;
        private string m_logMessage;

        public WiseVCOMTests()
        {
            // Same number, 42, as the port the server opens below, so the library's port reaches
            // this pair.
            m_pty = new PtyPair(42);
            // A one-byte buffer keeps the stream from holding bytes back, so each reply reaches
            // the port once it is flushed.
            m_device = new FileStream(m_pty.Device, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            // Made a background thread so that a thread still blocked in Read doesn't keep the
            // test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            m_pty.Dispose();
            m_device.Dispose();
        }

        /// <summary>
        /// Accumulates text until a whole request has arrived: the blank line ending the header
        /// must be present and, when a Content-Length is given, the body must be complete. For
        /// example, with the blank line at index 100 and Content-Length 30, at least 134 characters
        /// are needed. The path is then the second space-separated word, the buffer is cleared, and
        /// the reply is sent with its own Content-Length. Any exception, such as a read failing at
        /// teardown, ends the thread quietly.
        /// </summary>
        private void Serve()
        {
            byte[] byBuf = new byte[4096];
            string szReq = "";
            int iRead;
            try
            {
                while ((iRead = m_device.Read(byBuf, 0, byBuf.Length)) > 0)
                {
                    szReq += Encoding.ASCII.GetString(byBuf, 0, iRead);
                    int iEnd = szReq.IndexOf("\r\n\r\n");
                    Match length = Regex.Match(szReq, "Content-Length: (\\d+)");
                    if (iEnd < 0 || (length.Success && szReq.Length < iEnd + 4 + int.Parse(length.Groups[1].Value)))
                        continue;
                    // Locked because this thread writes the list while the test thread reads it.
                    lock (m_requests)
                        m_requests.Add(szReq);
                    string szPath = szReq.Split(' ')[1];
                    szReq = "";
                    // The bodies are read when each answer is sent, so the fields a test sets
                    // before calling Open are what the library receives. The raw log goes out as
                    // bytes and the rest as ASCII text.
                    byte[] byBody = szPath == "/log_rawdata" ? m_rawLog : Encoding.ASCII.GetBytes(
                        szPath == "/log_message" ? m_logMessage : szPath == "/profile/slot_0" ? "{\"Id\":\"WISE-2410-LB\"}" : "{\"Total\":1}");
                    byte[] byHead = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + byBody.Length + "\r\n\r\n");
                    m_device.Write(byHead, 0, byHead.Length);
                    m_device.Write(byBody, 0, byBody.Length);
                    m_device.Flush();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The parser already holds the profile by the time its constructor returns, and that
        /// profile came from this device's /profile/slot_0 answer.
        /// </summary>
        private Wise2400DataParsing Open()
        {
            WiseVCOMServer server = new WiseVCOMServer(42, new ComSetting());
            Assert.True(server.Open());
            Wise2400DataParsing parsing = new Wise2400DataParsing(server);
            Assert.Equal("WISE-2410-LB", parsing.profileObj.Id);
            Assert.True(parsing.SetStandardModeAmountFilter(1));
            return parsing;
        }

        [Fact]
        public void ReadsTheRawWaveformOfTheLastRecord()
        {
            // header size 13 (low byte first), two segments: a 4-byte timestamp and 2048 X samples of 16 bits
            MemoryStream log = new MemoryStream();
            log.Write(new byte[] { 0x0D, 0x00, 0x02, 0x80, 4, 0, 0, 0, 0x81, 0x00, 0x10, 0, 0 }, 0, 13);
            log.Write(BitConverter.GetBytes(1700000000u), 0, 4);
            // The samples are i - 1000, running from -1000 at index 0 to 1047 at index 2047.
            for (int i = 0; i < 2048; i++)
                log.Write(BitConverter.GetBytes((short)(i - 1000)), 0, 2);
            m_rawLog = log.ToArray();

            List<RawData> data;
            Assert.True(Open().GetFFTData(out data));
            // The amount 1 set in Open goes out in a PATCH request to /log_output.
            Assert.Contains(m_requests, r => r.StartsWith("PATCH /log_output HTTP/1.1") && r.Contains("\"Fltr\":2,\"Amt\":1,"));
            // The 2048 samples plus one trailing record typed FF make 2049 entries.
            Assert.Equal(2049, data.Count);
            Assert.Equal("1700000000", data[0].TIME);
            Assert.Equal("X", data[0].AXISTYPE);
            Assert.Equal(-1000, data[0].DATA);
            Assert.Equal(1047, data[2047].DATA);
            Assert.Equal("FF", data[2048].AXISTYPE);
        }

        [Fact]
        public void ReadsTheFeaturesOfALogMessageAndSkipsUnknownCodes()
        {
            m_logMessage = "{\"LogMsg\":[{\"TIM\":\"2023-11-14 22:13:20\",\"Record\":[[0,1,47,0.52],[0,2,40,25.5],[0,1,99,7]]}]}";

            List<RawChannelData> data;
            Assert.True(Open().GetFeaturedVibrationChannelData(out data));
            // Code 99 maps to no known feature, so only two entries come back. Code 47 on channel
            // 1 becomes acceleration RMS with value 0.52, and code 40 on channel 2 becomes
            // temperature.
            Assert.Equal(2, data.Count);
            Assert.Equal("Acceleration RMS", data[0].TYPE);
            Assert.Equal(0.52, data[0].DATA);
            Assert.Equal(2, data[1].CHANNEL);
            Assert.Equal("Temperature", data[1].TYPE);
        }
    }
}

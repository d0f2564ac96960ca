using System;
using System.Collections.Generic;
using System.Text;
using Advantech.Common;

namespace Advantech.WISE.VCOM
{
    /// <summary>
    /// The virtual COM link to a WISE-2400: each request goes out on the serial port as HTTP/1.1
    /// text ("GET /log_output HTTP/1.1"), and the device answers as a web server does: a status
    /// line and headers, an empty line, then a body of Content-Length bytes (JSON text, or the
    /// binary log for /log_rawdata). Open the port before handing the server to Wise2400DataParsing.
    /// </summary>
    public class WiseVCOMServer
    {
        private static readonly byte[] HeaderEnd = new byte[] { 0x0D, 0x0A, 0x0D, 0x0A };
        private ComPort m_com;
        private ComSetting m_setting;

        public WiseVCOMServer(int i_iComPort, ComSetting i_setting)
        {
            m_com = new ComPort(i_iComPort);
            m_setting = i_setting;
        }

        public static string GetVersion()
        {
            return typeof(WiseVCOMServer).Assembly.GetName().Version.ToString();
        }

        public bool Open()
        {
            m_com.SetComPortState(m_setting.Baudrate, m_setting.Databits, m_setting.Parity, m_setting.Stopbits);
            // A gap of a tenth of the timeout ends a reply that gives no Content-Length.
            m_com.SetComPortTimeout(Math.Max(1, m_setting.Timeout / 10), m_setting.Timeout, 0, m_setting.Timeout, 0);
            return m_com.OpenComPort();
        }

        public bool Close()
        {
            return m_com.CloseComPort();
        }

        /// <summary>
        /// Returns the whole reply (status line, headers and body) as text, or null when none came.
        /// </summary>
        public string Http_Get(string i_szPath)
        {
            byte[] byReply;
            int iBody;
            if (!Transfer("GET " + i_szPath + " HTTP/1.1\r\n\r\n", out byReply, out iBody))
                return null;
            return Encoding.UTF8.GetString(byReply);
        }

        /// <summary>
        /// Sends the JSON text as the body of a PATCH; true when the device answers 200 OK.
        /// </summary>
        public bool Http_Patch(string i_szPath, string i_szJson)
        {
            byte[] byReply;
            int iBody;
            string szCmd = "PATCH " + i_szPath + " HTTP/1.1\r\nContent-Type: application/json\r\nContent-Length: "
                + Encoding.UTF8.GetByteCount(i_szJson) + "\r\n\r\n" + i_szJson;
            return Transfer(szCmd, out byReply, out iBody) && IsOk(byReply);
        }

        /// <summary>
        /// Sends a request line as given and returns the reply's body bytes; true when the device
        /// answers 200 OK.
        /// </summary>
        public bool CommandTrans(string i_szCmd, out byte[] o_byRecv)
        {
            byte[] byReply;
            int iBody;
            o_byRecv = null;
            if (!Transfer(i_szCmd + "\r\n\r\n", out byReply, out iBody))
                return false;
            o_byRecv = new byte[byReply.Length - iBody];
            Array.Copy(byReply, iBody, o_byRecv, 0, o_byRecv.Length);
            return IsOk(byReply);
        }

        private static bool IsOk(byte[] i_byReply)
        {
            return Encoding.ASCII.GetString(i_byReply, 0, Math.Min(i_byReply.Length, 16)).StartsWith("HTTP/1.1 200");
        }

        /// <summary>
        /// Reads until the headers have ended and Content-Length body bytes followed (without that
        /// header, until the device falls silent). o_iBody is where the body starts.
        /// </summary>
        private bool Transfer(string i_szCmd, out byte[] o_byReply, out int o_iBody)
        {
            o_byReply = null;
            o_iBody = -1;
            if (!m_com.IsOpen)
                return false;
            m_com.SetPurge((int)Purge.RXClear);
            byte[] byCmd = Encoding.UTF8.GetBytes(i_szCmd);
            if (m_com.Send(byCmd.Length, byCmd) != byCmd.Length)
                return false;
            List<byte> reply = new List<byte>();
            byte[] byBuf = new byte[4096];
            int iLength = -1;
            while (o_iBody < 0 || iLength < 0 || reply.Count < o_iBody + iLength)
            {
                int iRead = m_com.Recv(byBuf.Length, ref byBuf);
                if (iRead <= 0)
                    break;
                for (int i = 0; i < iRead; i++)
                    reply.Add(byBuf[i]);
                if (o_iBody < 0)
                {
                    o_iBody = IndexOf(reply, HeaderEnd);
                    if (o_iBody >= 0)
                    {
                        iLength = GetContentLength(Encoding.ASCII.GetString(reply.GetRange(0, o_iBody).ToArray()));
                        o_iBody += HeaderEnd.Length;
                    }
                }
            }
            if (o_iBody < 0)
                return false;
            o_byReply = reply.ToArray();
            return true;
        }

        private static int GetContentLength(string i_szHeaders)
        {
            foreach (string szLine in i_szHeaders.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                int iLength;
                if (szLine.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)
                    && int.TryParse(szLine.Substring(15).Trim(), out iLength))
                    return iLength;
            }
            return -1;
        }

        private static int IndexOf(List<byte> i_data, byte[] i_byPattern)
        {
            for (int i = 0; i + i_byPattern.Length <= i_data.Count; i++)
            {
                int j = 0;
                while (j < i_byPattern.Length && i_data[i + j] == i_byPattern[j])
                    j++;
                if (j == i_byPattern.Length)
                    return i;
            }
            return -1;
        }
    }
}

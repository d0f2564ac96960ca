// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): the web page of a W variant (hardware type 02h 02h), which it serves on HTTP port 80
// of its address ("GET /"), and which an HTML download replaces: "$01D2" announces it ("!01"),
// then the ROM monitor receives the page whole (EthernetModule.Rommon.cs).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        public int WebPort = 80;
        // the web page the module holds (--web-page PATH gives it at start)
        public byte[] WebPage = new byte[0];

        private TcpListener m_web;
        private volatile bool m_bWebPageNext;

        private bool IsWVariant
        {
            get { return HardwareType[1] == 0x02; }
        }

        private void StartWeb(IPAddress i_address)
        {
            if (!IsWVariant)
                return;
            m_web = new TcpListener(i_address, WebPort);
            m_web.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_web.Start();
            Run(() => AcceptRommon(m_web, ServeWeb));
        }

        private void StopWeb()
        {
            if (m_web != null)
                m_web.Stop();
        }

        // one request a connection: its request line and headers, then the page (or 404), closed
        private void ServeWeb(TcpClient i_client)
        {
            NetworkStream stream = i_client.GetStream();
            try
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] szRequest = (reader.ReadLine() ?? "").Split(' ');
                for (string szLine = reader.ReadLine(); !string.IsNullOrEmpty(szLine); szLine = reader.ReadLine())
                {
                }
                bool bPage = szRequest.Length >= 2 && szRequest[0] == "GET" && (szRequest[1] == "/" || szRequest[1] == "/index.htm");
                byte[] byBody = bPage ? WebPage : Encoding.ASCII.GetBytes("Not Found");
                byte[] byHead = Encoding.ASCII.GetBytes((bPage ? "HTTP/1.0 200 OK" : "HTTP/1.0 404 Not Found")
                    + "\r\nContent-Type: text/html\r\nContent-Length: " + byBody.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(byHead, 0, byHead.Length);
                stream.Write(byBody, 0, byBody.Length);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>"$01D2" of a W variant: the next file downloaded is its web page ("!01"); null for another command.</summary>
        private byte[] AnswerWeb(byte[] i_byData)
        {
            string szAddr = Address.ToString("X02");
            if (!IsWVariant || Encoding.ASCII.GetString(i_byData).TrimEnd('\r') != "$" + szAddr + "D2")
                return null;
            m_bWebPageNext = true;
            return Encoding.ASCII.GetBytes("!" + szAddr + "\r");
        }

        // a file the ROM monitor received whole: the web page where "$01D2" announced it
        private void TakeDownload(byte[] i_byFile)
        {
            if (m_bWebPageNext)
                WebPage = i_byFile;
            m_bWebPageNext = false;
        }

        private bool WebArg(string i_szName, string i_szValue)
        {
            if (i_szName != "--web-page")
                return false;
            WebPage = File.ReadAllBytes(i_szValue);
            return true;
        }
    }
}

using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Advantech.ApaxForm;
using Xunit;

namespace AdamNET.Tests
{
    public class ApaxFormTests
    {
        private static int FreeUdpPort()
        {
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        [Fact]
        public void UdpServerPageListsTheApaxStreamMessagesItReceives()
        {
            int port = FreeUdpPort();
            Form form = new Form();
            uCtl_UdpServer page = new uCtl_UdpServer();
            form.Controls.Add(page);
            form.Show();
            try
            {
                ListView lvPackage = (ListView)page.Controls.Find("lvPackage", true)[0];
                page.Controls.Find("txtPort", true)[0].Text = port.ToString();
                ((Button)page.Controls.Find("btnStart", true)[0]).PerformClick();

                // A datagram without the APAX header is passed over; the stream message is listed.
                byte[] msg = new byte[30];
                Encoding.ASCII.GetBytes("#APAXMSG").CopyTo(msg, 0);
                msg[8] = 0x55; msg[9] = 0xAA;
                msg[10] = 0x01; msg[11] = 0x2C;
                msg[12] = 0x01;
                msg[20] = 0x05;
                msg[25] = 1;
                using (UdpClient sender = new UdpClient())
                {
                    sender.Send(Encoding.ASCII.GetBytes("#OTHERMSG-0123456789"), 20, "127.0.0.1", port);
                    sender.Send(msg, msg.Length, "127.0.0.1", port);
                }
                DateTime until = DateTime.Now.AddSeconds(5);
                while (lvPackage.Items.Count == 0 && DateTime.Now < until)
                    Application.DoEvents();
                Application.DoEvents();

                Assert.Equal(1, lvPackage.Items.Count);
                ListViewItem item = lvPackage.Items[0];
                Assert.Equal("0", item.SubItems[uCtl_UdpServer.IDX_INDEX].Text);
                Assert.Equal("Stream", item.SubItems[uCtl_UdpServer.IDX_TYPE].Text);
                Assert.Equal("SeqNum= 300,SlotMask= 0x 00000005,EventTriMask= 0x 00000000,SlotAmount= 1", item.SubItems[uCtl_UdpServer.IDX_SUMMARY].Text);
                Assert.StartsWith("23415041584D534755AA012C01", item.SubItems[uCtl_UdpServer.IDX_RAWDATA].Text);
            }
            finally
            {
                page.uCtl_UdpServerClosingProcess();
                form.Close();
            }
        }
    }
}

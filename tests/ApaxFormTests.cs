/*
 * Drives the APAX UDP data-stream page through its own controls. Each test picks a free loopback
 * UDP port, types it into the page, presses Start and sends hand-built datagrams to that port. It
 * then pumps the WinForms message loop until the package list fills or five seconds pass. It
 * checks the package row, selects it, and checks the per-slot rows the page decodes into the
 * analysis list. The form is closed in finally, so its listener goes away whether or not an assert
 * fails.
 */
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
        /// <summary>
        /// Binding to port 0 lets the system pick an unused loopback port. The number is read
        /// before the probe socket is disposed, so the port is free again when the page binds it.
        /// </summary>
        private static int FreeUdpPort()
        {
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        [Fact]
        public void DataStreamPageListsApaxMessagesAndDecodesTheSelectedOne()
        {
            int port = FreeUdpPort();
            // The page reads the coupler's slot map at load; nothing answers on loopback, so no
            // slot configuration is known, which analog data does not need.
            FormApaxUdpServer form = new FormApaxUdpServer("127.0.0.1");
            form.Show();
            // The page is taken as the form's first control. This cast and the Find lookups below
            // throw if the layout differs, so the test fails before any traffic is sent.
            uCtl_UdpServer page = (uCtl_UdpServer)form.Controls[0];
            try
            {
                ListView lvPackage = (ListView)page.Controls.Find("lvPackage", true)[0];
                ListView lvAnalysis = (ListView)page.Controls.Find("lvAnalysis", true)[0];
                page.Controls.Find("txtPort", true)[0].Text = port.ToString();
                ((Button)page.Controls.Find("btnStart", true)[0]).PerformClick();

                // A stream message of one APAX-5017 in slot 0 with two channels; a datagram
                // without the APAX header is passed over.
                byte[] msg = new byte[50];
                Encoding.ASCII.GetBytes("#APAXMSG").CopyTo(msg, 0);
                msg[8] = 0x55; msg[9] = 0xAA;
                // Bytes 10 and 11 read big-endian give 0x012C = 300, the SeqNum the summary is
                // expected to show.
                msg[10] = 0x01; msg[11] = 0x2C;
                msg[12] = 0x01;
                msg[20] = 0x01;
                msg[25] = 1;
                // 0x50 0x17 carry the 5017 shown as APAX-5017. The 46 and 4 that follow match
                // where the four channel bytes start in this 50-byte message and how many there
                // are.
                msg[30] = 0x50; msg[31] = 0x17;
                msg[35] = 46;
                msg[36] = 4;
                msg[37] = 0x02;
                // Read as two big-endian words these are the 1234 and 5678 the analysis row is
                // expected to show.
                msg[46] = 0x12; msg[47] = 0x34; msg[48] = 0x56; msg[49] = 0x78;
                using (UdpClient sender = new UdpClient())
                {
                    // This datagram is sent first and is only 20 bytes long. The later count of
                    // exactly one row shows it left nothing in the list.
                    sender.Send(Encoding.ASCII.GetBytes("#OTHERMSG-0123456789"), 20, "127.0.0.1", port);
                    sender.Send(msg, msg.Length, "127.0.0.1", port);
                }
                DateTime until = DateTime.Now.AddSeconds(5);
                // The loop stops as soon as the first row appears, or after five seconds so a
                // silent page fails the assert rather than hanging.
                while (lvPackage.Items.Count == 0 && DateTime.Now < until)
                    Application.DoEvents();
                // One more pass lets work queued while the row was added finish before the asserts
                // run.
                Application.DoEvents();

                Assert.Equal(1, lvPackage.Items.Count);
                ListViewItem item = lvPackage.Items[0];
                Assert.Equal("0", item.SubItems[uCtl_UdpServer.IDX_INDEX].Text);
                Assert.Equal("Stream", item.SubItems[uCtl_UdpServer.IDX_TYPE].Text);
                Assert.Equal("SeqNum= 300,SlotMask= 0x 00000001,EventTriMask= 0x 00000000,SlotAmount= 1", item.SubItems[uCtl_UdpServer.IDX_SUMMARY].Text);

                // The analysis list is cleared so the count below reflects only what the selection
                // adds.
                lvAnalysis.Items.Clear();
                // A ListView reports a selection change only when the state actually changes.
                // Clearing the selection first makes setting it true a change even if the item was
                // already selected.
                item.Selected = false;
                item.Selected = true;
                Application.DoEvents();
                Assert.Equal(1, lvAnalysis.Items.Count);
                ListViewItem slot = lvAnalysis.Items[0];
                Assert.Equal("0", slot.Text);
                Assert.Equal("APAX-5017", slot.SubItems[1].Text);
                Assert.Equal("02", slot.SubItems[2].Text);
                Assert.Equal("Ch0=1234, Ch1=5678", slot.SubItems[3].Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void DataStreamPageMarksTheSlotThatRaisedAnAlarm()
        {
            int port = FreeUdpPort();
            FormApaxUdpServer form = new FormApaxUdpServer("127.0.0.1");
            form.Show();
            uCtl_UdpServer page = (uCtl_UdpServer)form.Controls[0];
            try
            {
                ListView lvPackage = (ListView)page.Controls.Find("lvPackage", true)[0];
                ListView lvAnalysis = (ListView)page.Controls.Find("lvAnalysis", true)[0];
                page.Controls.Find("txtPort", true)[0].Text = port.ToString();
                ((Button)page.Controls.Find("btnStart", true)[0]).PerformClick();

                // An alarm message of two APAX-5017s in slots 0 and 1, raised by slot 1.
                byte[] msg = new byte[70];
                Encoding.ASCII.GetBytes("#APAXMSG").CopyTo(msg, 0);
                msg[8] = 0x55; msg[9] = 0xAA;
                // 0x02 in the byte where the first test had 0x01 is what this test expects to be
                // typed as Alarm instead of Stream.
                msg[12] = 0x02;
                // 0x03 has bits 0 and 1 set, one for each of the two slots.
                msg[20] = 0x03;
                // 0x02 sets bit 1 only. The asserts expect this to turn slot 1's row red and leave
                // slot 0's row alone.
                msg[24] = 0x02;
                msg[25] = 2;
                // Each slot's header sits 16 bytes after the previous one. Its data offset is 62
                // for slot 0 and 66 for slot 1, four bytes each, ending at the message length of
                // 70.
                for (int x = 0; x < 2; x++)
                {
                    msg[30 + 16 * x] = 0x50; msg[31 + 16 * x] = 0x17;
                    msg[35 + 16 * x] = (byte)(62 + 4 * x);
                    msg[36 + 16 * x] = 4;
                    msg[37 + 16 * x] = 0x02;
                }
                using (UdpClient sender = new UdpClient())
                    sender.Send(msg, msg.Length, "127.0.0.1", port);
                DateTime until = DateTime.Now.AddSeconds(5);
                while (lvPackage.Items.Count == 0 && DateTime.Now < until)
                    Application.DoEvents();
                Application.DoEvents();

                Assert.Equal("Alarm", lvPackage.Items[0].SubItems[uCtl_UdpServer.IDX_TYPE].Text);
                lvAnalysis.Items.Clear();
                // Unlike the first test, the selection is not toggled, so this relies on the item
                // not already being selected.
                lvPackage.Items[0].Selected = true;
                Application.DoEvents();
                Assert.Equal(2, lvAnalysis.Items.Count);
                Assert.NotEqual(System.Drawing.Color.Red, lvAnalysis.Items[0].ForeColor);
                Assert.Equal(System.Drawing.Color.Red, lvAnalysis.Items[1].ForeColor);
            }
            finally
            {
                form.Close();
            }
        }
    }
}

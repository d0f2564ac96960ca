/*
 * Starts each Tools-menu monitor page against an EthernetModule on its own loopback address and
 * checks the rows it lists. StartAndWait shows a page, presses its start button and pumps the
 * message loop until enough rows arrive or five seconds pass. Types reads the type column of every
 * row. The module is configured through its Settings strings before Start, with numbers written as
 * fixed-width uppercase hex, and is stopped in finally. The APAX monitor runs on a thread of its
 * own, so that test reaches the page only through Invoke.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.ApaxForm;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>The monitors of the Tools menu, listing what the Ethernet module stand-in sends them.</summary>
    public class MonitorPageTests
    {
        private static ListView StartAndWait(Form i_form, int i_iRows)
        {
            i_form.Show();
            ((Button)i_form.Controls.Find("btnStart", true)[0]).PerformClick();
            ListView lvPackage = (ListView)i_form.Controls.Find("lvPackage", true)[0];
            DateTime until = DateTime.Now.AddSeconds(5);
            // Rows are added on the UI thread, so the wait pumps messages with DoEvents. On
            // timeout the list is returned as it is, and the caller's asserts decide the outcome.
            while (lvPackage.Items.Count < i_iRows && DateTime.Now < until)
                Application.DoEvents();
            return lvPackage;
        }

        private static string[] Types(ListView i_lvPackage)
        {
            // Returns each row's type column, such as "Stream", "Alarm" or "P2P", as an array for
            // Contains and Assert.All.
            return i_lvPackage.Items.Cast<ListViewItem>().Select(item => item.SubItems[uCtl_UdpServer.IDX_TYPE].Text).ToArray();
        }

        // Made as the main window makes it for a module found by the search: the page listens on
        // the module's data stream port and lists the stream, and the event a changed input sends.
        [Fact]
        public void DataStreamMonitorListsTheModulesStreamAndEventMessages()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.12.12", "--type", "6050", "--reg", "1=7" });
            // X04 gives four hex digits, so 21201 becomes "52D1"; both port settings get the same
            // port.
            module.Settings["DSPT"] = 21201.ToString("X04");
            module.Settings["ETPT"] = 21201.ToString("X04");
            module.Settings["DSIV"] = 200.ToString("X08");
            module.Settings["DI00"] = "7F000001";
            module.Settings["DM00"] = "1";
            module.Start();
            try
            {
                AdamInformation adamInfo = new AdamInformation();
                adamInfo.IP = new byte[] { 127, 0, 12, 12 };
                ArrayList adamList = new ArrayList { adamInfo };
                TreeView tree = new TreeView();
                TreeNode node = new TreeNode("ADAM6050") { Tag = 0 };
                tree.Nodes.Add(node);
                tree.SelectedNode = node;
                using (FormDataStream form = new FormDataStream(ref tree, ref adamList, false))
                {
                    // The port box shows 21201 in decimal, read back from the hex setting made
                    // above.
                    Assert.Equal("21201", form.Controls.Find("txtPort", true)[0].Text);
                    ListView lvPackage = StartAndWait(form, 1);
                    ListViewItem item = lvPackage.Items[0];
                    Assert.Equal("Stream", item.SubItems[uCtl_UdpServer.IDX_TYPE].Text);
                    Assert.StartsWith("127.0.12.12:", item.SubItems[uCtl_UdpServer.IDX_SOURCE].Text);
                    // Register 1, set to 7 by --reg, appears first among the eight register
                    // values.
                    Assert.EndsWith(",Module= 6050,DIO= 0x0000,Reg= 7,0,0,0,0,0,0,0", item.SubItems[uCtl_UdpServer.IDX_SUMMARY].Text);
                    // chosen, its registers are shown
                    ((CheckBox)form.Controls.Find("chbxAlwaysTheLast", true)[0]).Checked = false;
                    item.Selected = true;
                    Application.DoEvents();
                    ListView lvAnalysis = (ListView)form.Controls.Find("lvAnalysis", true)[0];
                    // The same register shows as 40001 in the analysis list, where holding
                    // registers are numbered from 40001.
                    Assert.StartsWith("40001=7, 40002=0", lvAnalysis.Items[1].SubItems[3].Text);

                    // Turning coil 0 on is what should make the module send the event message that
                    // the page lists as "Alarm".
                    lock (module)
                        module.Coils[0] = true;
                    DateTime until = DateTime.Now.AddSeconds(5);
                    while (!Types(lvPackage).Contains("Alarm") && DateTime.Now < until)
                        Application.DoEvents();
                    ListViewItem alarm = lvPackage.Items.Cast<ListViewItem>().First(i => i.SubItems[uCtl_UdpServer.IDX_TYPE].Text == "Alarm");
                    // Coil 0 is bit 0 of the DIO word, so the alarm carries 0x0001 where the first
                    // stream row carried 0x0000.
                    Assert.Contains(",DIO= 0x0001,", alarm.SubItems[uCtl_UdpServer.IDX_SUMMARY].Text);
                    form.Close();
                }
            }
            finally
            {
                module.Stop();
            }
        }

        // The peer to peer monitor lists the P2P messages of an enabled record sent to this
        // computer, and none of the data stream the same module sends to the same port.
        [Fact]
        public void PeerToPeerMonitorListsOnlyP2PMessages()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.12.13", "--type", "6050" });
            module.Settings["P2PT"] = 21202.ToString("X04");
            // The data stream below goes to the same port, 21202, as this P2P record, so only the
            // page's choice of message type keeps the stream rows out.
            module.Settings["P200"] = "1" + "0064" + "7F000001" + "00" + "00" + "00000001" + "0000";
            module.Settings["DSPT"] = 21202.ToString("X04");
            module.Settings["DSIV"] = 50.ToString("X08");
            module.Settings["DI00"] = "7F000001";
            module.Settings["DM00"] = "1";
            module.Start();
            try
            {
                using (FormP2P_UdpEvent form = new FormP2P_UdpEvent())
                {
                    form.Controls.Find("txtPort", true)[0].Text = "21202";
                    // Waiting for at least three rows gives both kinds of traffic time to arrive
                    // before the all-P2P check.
                    ListView lvPackage = StartAndWait(form, 3);
                    Assert.True(lvPackage.Items.Count >= 3);
                    Assert.All(Types(lvPackage), type => Assert.Equal("P2P", type));
                    form.Close();
                }
            }
            finally
            {
                module.Stop();
            }
        }
        // As the main window opens it for an APAX-5070: on a thread of its own, the monitor of
        // the coupler lists the APAX stream message that comes to its port.
        [Fact]
        public void ApaxMonitorOnItsOwnThreadListsAnApaxStreamMessage()
        {
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", "127.0.12.31", "--type", "5070" });
            coupler.Start();
            // The monitor is made on a new thread, which runs its own message loop; this thread
            // never touches the form directly.
            ThreadFormUdpMonitor ThreadObj = new ThreadFormUdpMonitor("127.0.12.31");
            Thread t = new Thread(new ThreadStart(ThreadObj.InvockFormUdpMonitor));
            t.Start();
            try
            {
                Form form = null;
                DateTime until = DateTime.Now.AddSeconds(10);
                // The form shows up in Application.OpenForms once it is made; waiting for
                // IsHandleCreated ensures that Invoke can marshal calls to it.
                while (form == null && DateTime.Now < until)
                {
                    Thread.Sleep(50);
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FormApax5070UDPServer && f.IsHandleCreated);
                }
                Assert.NotNull(form);
                ListView lvPackage = (ListView)form.Controls.Find("lvPackage", true)[0];
                form.Invoke(new Action(() =>
                {
                    // The port box and the start button belong to the monitor's thread, so both
                    // are set inside Invoke.
                    form.Controls.Find("txtPort", true)[0].Text = "21203";
                    ((Button)form.Controls.Find("btnStart", true)[0]).PerformClick();
                }));
                // This builds a 30-byte message that starts with "#APAXMSG" and has a few header
                // bytes set, then sends it to the port just opened.
                byte[] msg = new byte[30];
                Encoding.ASCII.GetBytes("#APAXMSG").CopyTo(msg, 0);
                msg[8] = 0x55; msg[9] = 0xAA; msg[11] = 5; msg[12] = 0x01;
                using (UdpClient sender = new UdpClient())
                    sender.Send(msg, msg.Length, "127.0.0.1", 21203);
                string szType = null;
                until = DateTime.Now.AddSeconds(5);
                while (szType == null && DateTime.Now < until)
                {
                    Thread.Sleep(50);
                    // The list is also read through Invoke; null means no row has arrived yet.
                    szType = (string)form.Invoke(new Func<string>(() => lvPackage.Items.Count > 0 ? lvPackage.Items[0].SubItems[3].Text : null));
                }
                Assert.Equal("Stream", szType);
                form.Invoke(new Action(form.Close));
                // Closing the form ends the monitor's loop, so its thread must finish within five
                // seconds.
                Assert.True(t.Join(5000));
            }
            finally
            {
                coupler.Stop();
            }
        }
    }
}

using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdamEthernetModule;
using Advantech.Graph;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// Graph's file explorer against the Ethernet stand-in's file server: the controller checks the
    /// password, lists its drives and folders, makes a folder.
    /// </summary>
    public class FileExplorerTests : IDisposable
    {
        private readonly EthernetModule m_module;

        public FileExplorerTests()
        {
            // Each service gets a fixed port of its own; ExplorerPort 21923 is the port passed to
            // every FormExplorer below.
            m_module = new EthernetModule { IP = "127.0.19.20", ModbusPort = 21920, AsciiPort = 21921, SearchPort = 21922, ExplorerPort = 21923, Password = "5570" };
            // the base phrase the program and the controller share
            m_module.ExplorerPhrase = (string)typeof(FormExplorer).GetField("m_basePhrase", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            m_module.Folders.Add("D:\\LOG");
            // 2048 zero bytes, which the list shows below as "2 KB".
            m_module.Files["D:\\DATA.TXT"] = new byte[2048];
            m_module.Start();
        }

        public void Dispose()
        {
            m_module.Stop();
        }

        // Runs i_do and answers the first dialog of type i_szType that it opens with i_answer.
        private static void Answer(string i_szType, Action<Form> i_answer, Action i_do)
        {
            // Ticks on the UI thread, including inside any modal loop that i_do enters.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.GetType().Name.Contains(i_szType))
                    {
                        // Stopped before answering so the answer runs once, even if i_answer opens
                        // another modal loop in which the timer would tick again.
                        timer.Stop();
                        i_answer(frm);
                        return;
                    }
                }
            };
            timer.Start();
            i_do();
            timer.Stop();
            timer.Dispose();
        }

        private static void Pump(Func<bool> i_done)
        {
            // Up to 100 rounds of 50 ms, about 5 s. DoEvents processes queued messages so the
            // form's updates can land between checks.
            for (int i = 0; i < 100 && !i_done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static void Call(FormExplorer i_form, string i_szHandler)
        {
            // Handlers are private instance methods taking a sender and EventArgs; the sender is
            // passed as null.
            typeof(FormExplorer).GetMethod(i_szHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(i_form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ExplorerListsTheControllersDrivesAndFolderAndMakesAFolder()
        {
            using (FormExplorer form = new FormExplorer("127.0.19.20", "5570", 21923) { Title = "APAX-5570" })
            {
                form.Show();
                ListView list = (ListView)form.Controls.Find("listView2", true)[0];
                // The drive list is filled after Show returns, so the test waits for the first
                // item instead of reading the list at once.
                Pump(() => list.Items.Count > 0);
                Assert.Equal(new[] { "C:", "D:" }, new[] { list.Items[0].Text, list.Items[1].Text });

                // Items[1] is D:. The double-click handler opens the selected drive and replaces
                // the list with its contents: folder LOG first, then file DATA.TXT.
                list.Items[1].Selected = true;
                Call(form, "listView2_DoubleClick");
                Assert.Equal("LOG", list.Items[0].Text);
                Assert.Equal("DATA.TXT", list.Items[1].Text);
                Assert.Equal("2 KB", list.Items[1].SubItems[1].Text);

                // The new-folder handler shows FormNewFolder modally; the answer fills in the name
                // and clicks the dialog's accept button.
                Answer("FormNewFolder", frm =>
                {
                    ((FormNewFolder)frm).textBox1.Text = "CONF";
                    ((Button)frm.AcceptButton).PerformClick();
                }, () => Call(form, "newFolderToolStripMenuItem_Click"));
                // The module holds the folder under the open drive, and the refreshed list shows
                // it among its first three entries.
                Assert.Contains("D:\\CONF", m_module.Folders);
                Assert.Contains("CONF", new[] { list.Items[0].Text, list.Items[1].Text, list.Items[2].Text });
            }
        }

        [Fact]
        public void FileReceivedFromTheControllerArrivesWhole()
        {
            byte[] byData = new byte[5000];
            new Random(5570).NextBytes(byData);
            // Random bytes with seed 5570 replace the zero-filled file, so a transfer that
            // returned zeros or a short file would fail the comparison.
            m_module.Files["D:\\DATA.TXT"] = byData;
            string szDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "adam" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(szDir);
            using (FormExplorer form = new FormExplorer("127.0.19.20", "5570", 21923))
            {
                form.Show();
                ListView list = (ListView)form.Controls.Find("listView2", true)[0];
                Pump(() => list.Items.Count > 0);
                list.Items[1].Selected = true;
                Call(form, "listView2_DoubleClick");
                // as buttonRecv_Click hands the dialog the selected remote file and the local folder
                FormTransfer trans = new FormTransfer();
                // The dialog reuses the explorer's connected socket and shell object, read from
                // private fields, so it works on the session the explorer already opened.
                trans.ClientSocket = (System.Net.Sockets.Socket)typeof(FormExplorer).GetField("m_client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                trans.Shell = (Shell32)typeof(FormExplorer).GetField("shell", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                trans.SourcePath = "D:";
                trans.TargetPath = szDir;
                trans.TotalSize = byData.Length;
                // Index 1 is DATA.TXT in D:'s list, with LOG at index 0; TotalSize matches its
                // 5000 bytes.
                trans.FileList = new[] { 1 };
                // false receives: the file goes from the module into TargetPath.
                trans.SendToRemote = false;
                Assert.Equal(DialogResult.OK, trans.ShowDialog(form));
            }
            Assert.Equal(byData, System.IO.File.ReadAllBytes(System.IO.Path.Combine(szDir, "DATA.TXT")));
            System.IO.Directory.Delete(szDir, true);
        }

        // A controller that sends half of its key reply and then says nothing more (it closes the
        // connection only after 10 s): the explorer gives up on the reply and closes well before.
        [Fact]
        public void ExplorerGivesUpOnAReplyCutShort()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the form.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var controller = new Thread(() =>
            {
                using (System.Net.Sockets.Socket sck = listener.AcceptSocket())
                {
                    byte[] byHead = new byte[32];
                    // Reads up to 32 bytes of the explorer's first message, sends back only the
                    // first 16 of them, and then stays silent for 10 s with the socket open.
                    sck.Receive(byHead);
                    sck.Send(byHead, 16, System.Net.Sockets.SocketFlags.None);
                    Thread.Sleep(10000);
                }
            }) { IsBackground = true };
            controller.Start();
            FormExplorer form = new FormExplorer(System.Net.IPAddress.Loopback.ToString(), "5570", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port);
            string szCaption = null;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Answer("MessageBox", frm => { szCaption = frm.Text; frm.Close(); }, () =>
            {
                form.Show();
                Pump(() => form.IsDisposed || !form.Visible);
            });
            Assert.Equal("File Transfer Error", szCaption);
            // 5000 ms is half of the controller's 10 s silence, so passing shows the explorer gave
            // up on its own rather than waiting for the connection to close.
            Assert.True(watch.ElapsedMilliseconds < 5000);
            listener.Stop();
        }

        [Fact]
        public void ExplorerWithAWrongPasswordIsRefusedAndCloses()
        {
            // Password "0000" differs from the module's "5570".
            FormExplorer form = new FormExplorer("127.0.19.20", "0000", 21923);
            string szCaption = null;
            Answer("MessageBox", frm => { szCaption = frm.Text; frm.Close(); }, () =>
            {
                form.Show();
                Pump(() => form.IsDisposed || !form.Visible);
            });
            Assert.Equal("File Transfer Error", szCaption);
            // Either disposed or hidden counts as closed, the same condition Pump waited on.
            Assert.True(form.IsDisposed || !form.Visible);
        }
    }
}

using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Advantech.OPC.Client;
using Opc.Da;
using Xunit;

namespace AdamNET.Tests
{
    public class OpcClientTests
    {
        // Advantech.OPC.Client shows its errors in message boxes: the body runs on its own thread, so a box that
        // would wait for a click fails the test at the time-out instead of hanging it.
        private static void RunWithTimeout(Action i_body)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { i_body(); } catch (Exception excep) { error = excep; } });
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(30)), "timed out (a message box is open?)");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        [Fact]
        public void BrowsesServerReadsItemsAndShowsDataChanges()
        {
            // the server side: the in-memory stand-in published on this machine
            OpcCom.LocalDaServer host = new OpcCom.LocalDaServer();
            host.Add("Adam6017.AI0", 1.5);
            host.Add("Adam6017.AI1", 2.0);
            OpcCom.ServerEnumerator.Publish("opcda://localhost/Test.DA", "Test.DA", host);
            try
            {
                RunWithTimeout(() =>
                {
                    // local servers -> server (connects and browses) -> branch -> its items
                    TreeNode local = OpcDaComponent.GetTreeNodeClone_LocalServer();
                    OpcDaComponent.GetExpandChilds(local);
                    TreeNode serverNode = local.Nodes.Cast<TreeNode>().Single(node => node.Text == "Test.DA");
                    Assert.True(OpcDaComponent.Connect(serverNode, true));
                    Opc.Da.Server server = (Opc.Da.Server)serverNode.Tag;
                    Assert.True(server.IsConnected);
                    TreeNode branch = serverNode.Nodes[0];
                    Assert.Equal("Adam6017", branch.Text);
                    OpcDaComponent.GetExpandChilds(branch);
                    Assert.Equal(new object[] { 1.5, 2.0 }, OpcDaComponent.ReadChildDaData(branch).Select(value => value.Value));

                    // a group with AI0 shown in the updates list; a new value reaches its row
                    Subscription subscription = null;
                    OpcDaComponent.DoCreateSubscription(server, ref subscription, null);
                    subscription.AddItems(new Item[] { new Item { ItemName = "Adam6017.AI0", ClientHandle = "Adam6017.AI0" } });
                    TreeNode groupNode = OpcDaComponent.GetTreeNodeClone_Subscription(subscription);
                    serverNode.Nodes.Add(groupNode);
                    UCtl_UpdatesListView view = new UCtl_UpdatesListView();
                    view.OnSelectedNodeChanged(groupNode);
                    host.Write("Adam6017.AI0", 3.25);
                    ListViewItem row = ((ListView)view.Controls[0]).Items[0];
                    Assert.Equal(3.25.ToString(), row.SubItems[1].Text);
                    Assert.Equal("Good", row.SubItems[4].Text);

                    // an inactive group gets no more updates
                    OpcDaComponent.SetActiveSubscription(subscription, false);
                    host.Write("Adam6017.AI0", 4.0);
                    Assert.Equal(3.25.ToString(), row.SubItems[1].Text);

                    OpcDaComponent.Disconnect(serverNode);
                    Assert.False(server.IsConnected);
                });
            }
            finally
            {
                OpcCom.ServerEnumerator.Withdraw("opcda://localhost/Test.DA");
            }
        }
    }
}

/*
 * Declares the callback signatures for tree view expansion and selection, a picked browse element,
 * item or server, a changed selected node, and an alarms-and-events subscription passed with a
 * flag named deleted.
 */
namespace Advantech.OPC.Client
{
    using System.Windows.Forms;
    using Opc;
    using Opc.Da;
    using Opc.Ae;

    public delegate void AfterExpand_EventHandler(object sender, TreeViewEventArgs e);

    public delegate void AfterSelect_EventHandler(object sender, TreeViewEventArgs e);
    
    public delegate void ElementSelected_EventHandler(Opc.Da.BrowseElement element);

    public delegate void ItemPicked_EventHandler(ItemIdentifier itemID);
    
    public delegate void SelectedNodeChangedCallback(TreeNode node);
    
    public delegate void ServerPicked_EventHandler(Opc.Server server);

    public delegate void SubscriptionActionEventHandler(Opc.Ae.Subscription subscription, bool deleted);
}

/*
 * Direction enum and view contract for an EthernetIp mapping page that keeps fixed and flexible
 * mappings in two separate Aga node trees, with five events and message box helpers.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;

using Aga.Controls.Tree;

namespace Advantech.BrilatiaForm.ConfigPages
{
    public enum EthernetIpDirection
    {
        Input,
        Output
    }

    public interface IEthernetIpMappingView
    {
        #region Event

        event EthernetIpMappingView.EventHandler_ApplyMappingMode ApplyMappingMode;
        event EthernetIpMappingView.EventHandler_CheckTopology CheckTopology;
        event EthernetIpMappingView.EventHandler_GenerateEdsFile GenerateEdsFile;
        event EthernetIpMappingView.EventHandler_Mode_SelectedChanged Mode_SelectedChanged;
        event EthernetIpMappingView.EventHandler_UpdateEthernetIpMapToDevice UpdateEthernetIpMapToDevice;

        #endregion Event

        /// <summary>
        /// ref lets the implementation hand back a different Collection instance, not only add to
        /// the one passed in.
        /// </summary>
        void TreeViewFlexGetNodes(ref Collection<Node> nodes);
        void SetFlexibleModeStatus(string status);
        void ShowMappingMode(int mode);
        void ShowMessageBox(bool isError, string message);
        /// <summary>
        /// Same as the overload above but with an explicit MessageBoxIcon.
        /// </summary>
        void ShowMessageBox(bool isError, string message, MessageBoxIcon icon);
        void TreeViewFixedAppendNodes(Collection<Node> nodes);
        void TreeViewFixedClearNodes();
        void TreeViewFlexAppendNodes(Collection<Node> nodes);
        void TreeViewFlexClearNodes();
    }
}

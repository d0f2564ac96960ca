using Advantech.Adam;

namespace Advantech.BrilatiaForm.ConfigPages.CommDiagnostics
{
    /// <summary>
    /// The icons the diagnostics page gives the couplers and sub-devices in the program's device
    /// tree, as indexes of the tree's image list (TreeViewImageIndex).
    /// </summary>
    public static class SubDeviceIcons
    {
        public enum SubDeviceSSDNImg
        {
            Coupler_GI_bright = TreeViewImageIndex.Brilatia5070LeadCp,
            Coupler_Back_Yellow = TreeViewImageIndex.Brilatia5070WarnCp,
            SubDevice_Error_Coupler = TreeViewImageIndex.Brilatia5070WarnCp,
            SubDevice_Offline_Coupler = TreeViewImageIndex.Brilatia5070Lose,
            GILink_Grey_Bright = TreeViewImageIndex.Brilatia5070Op,
            GILink_Grey_Yellow = TreeViewImageIndex.Brilatia5070Warn,
            GILink_Grey_Red = TreeViewImageIndex.Brilatia5070Warn,
            SubDevice_Offline = TreeViewImageIndex.Brilatia5070Lose,
        }
    }
}

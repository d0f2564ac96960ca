namespace Advantech.Adam
{
    /// <summary>
    /// Indexes into the main window's device tree image list (FormMain.imageList2), named after
    /// the images at those places: 35/36 an APAX slot module and the selected device, 54 APAX-5070,
    /// 61/62 BRILATIA-5070/5072, 65 coupler conflict, 66 coupler, 67 IO module,
    /// 70/71 IO module/coupler disconnected, 73 coupler normal, 81 IO module not configured.
    /// Couplers stay within 61-73, the range FormMain takes for a BRILATIA sub-device's parent.
    /// </summary>
    public enum TreeViewImageIndex
    {
        Apax5000Sub = 35,
        DeviceSelect = 36,
        Apax5000Main = 54,
        Brilatia5072Main = 62,
        Brilatia5070Op = 65,
        Brilatia5070LeadCp = 66,
        Brilatia5070 = 67,
        Brilatia5070Lose = 70,
        Brilatia5070WarnCp = 71,
        Brilatia5070SubCp = 73,
        Brilatia5070Warn = 81,
        /// <summary>No image of the list (0-93) shows a BRILATIA-5050, so no node of the tree is one.</summary>
        Brilatia5050Main = 94,
    }
}

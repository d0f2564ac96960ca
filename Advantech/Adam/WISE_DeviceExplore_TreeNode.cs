namespace Advantech.Adam
{
    /// <summary>
    /// Levels of the "Wireless" branch of the device tree: root, COM port, coordinator,
    /// the coordinator's function folders, and the modules under a folder.
    /// </summary>
    public enum WISE_DeviceExplore_TreeNodeExpandLevel
    {
        TREENODE_LEVEL_0__ROOT = 0,
        TREENODE_LEVEL_1__COM = 1,
        TREENODE_LEVEL_2__CORRDINATOR = 2,
        TREENODE_LEVEL_3__FUNCTIONS_END_DEVICE = 3,
        TREENODE_LEVEL_4__INFO_END_DEVICE = 4,
    }

    /// <summary>
    /// Places of a coordinator's function folders: the end devices first, then the routers
    /// (the order the coordinator's nodes are refreshed in); any other place is the topology.
    /// </summary>
    public enum WISE_DeviceExplore_TreeNodeIndex
    {
        TREENODE_INDEX__FUNCTIONS_NODE__END_DEVICE = 0,
        TREENODE_INDEX__FUNCTIONS_NODE__ROUTER = 1,
    }
}

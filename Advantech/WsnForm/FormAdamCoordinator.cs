using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.WsnForm
{
    /// <summary>
    /// The coordinator's branch of the tree: "Coordinator(1Ah)" (Tag: its id), under it the folders
    /// End Device, Router and Topology (the places of WISE_DeviceExplore_TreeNodeIndex), and in the
    /// first two the nodes "ADAM-2017PZ(02h)" (Tag: the short address, as FormWsnGroupConfig reads
    /// it). A '*' before the id marks a network in initial mode. A node of role Coordinator
    /// (wDevType 0) other than the coordinator itself is a router.
    /// </summary>
    internal static class A2kTree
    {
        public static readonly string[] Folders = { "End Device", "Router", "Topology" };

        public static string NodeText(string i_szName, int i_iId, bool i_bInitialMode)
        {
            return i_szName + "(" + (i_bInitialMode ? "*" : "") + i_iId.ToString("X2") + "h)";
        }

        public static void InsertFolders(TreeNode i_coordinator)
        {
            for (int i = i_coordinator.Nodes.Count; i < Folders.Length; i++)
                i_coordinator.Nodes.Add(new TreeNode(Folders[i]));
        }

        /// <summary>Reads every node the coordinator lists; false when the coordinator does not answer.</summary>
        public static bool ReadNodes(AdamCom i_adamCom, int i_iCoordinatorId, out List<Adam2000Config> o_nodes)
        {
            o_nodes = new List<Adam2000Config>();
            ushort[] usAddrs;
            if (!i_adamCom.Adam2000(i_iCoordinatorId).GetNodeList(out usAddrs))
                return false;
            foreach (ushort usAddr in usAddrs)
            {
                Adam2000Config cfg = new Adam2000Config();
                if (!i_adamCom.Adam2000(i_iCoordinatorId).GetFixInformation(usAddr, ref cfg))
                    return false;
                o_nodes.Add(cfg);
            }
            return true;
        }

        public static bool IsRouter(Adam2000Config i_cfg)
        {
            return i_cfg.wDevType == (ushort)Adam2000.NetworkType.Coordinator;
        }

        /// <summary>Puts the nodes of one role into their folder (0 End Device, 1 Router).</summary>
        public static void FillFolder(TreeNode i_coordinator, int i_iFolder, List<Adam2000Config> i_nodes, bool i_bInitialMode)
        {
            TreeNode folder = i_coordinator.Nodes[i_iFolder];
            folder.Nodes.Clear();
            foreach (Adam2000Config cfg in i_nodes)
            {
                if (IsRouter(cfg) == (i_iFolder == 1))
                {
                    TreeNode tn = new TreeNode(NodeText("ADAM-" + cfg.GetModuleName(), cfg.wMBSlaveID, i_bInitialMode));
                    tn.Tag = cfg.wShortAddr.ToString();
                    folder.Nodes.Add(tn);
                }
            }
        }
    }

    /// <summary>
    /// The page of a wireless coordinator: its firmware and model, its serial port in normal mode
    /// (applied to its fixed information), the downloads of its kernel and wireless module
    /// firmware (FormDownload), and its branch of the tree filled with the end devices and routers
    /// it reports. FormMain reads the coordinator first (MSP430UnderBootloderMode), then fills the
    /// branch.
    /// </summary>
    public class FormAdamCoordinator : Form
    {
        private static readonly string[] BaudRates = { "9600", "19200", "38400", "57600", "115200" };
        private static readonly string[] PortSets = { "RS-232", "RS-485" };
        private StatusStrip m_statusStrip;
        private TreeView m_tree;
        private TreeNode m_coordinatorNode;
        private AdamCom m_adamCom;
        private int m_iComPort;
        private int m_iScanInterval;
        private int m_iCoordinatorId;
        private bool m_bInitialMode;
        private bool m_bBootloaderMode;
        private Adam2000Config m_config = new Adam2000Config();
        private List<Adam2000Config> m_nodes = new List<Adam2000Config>();
        private List<SlaveIdConflictCheck> m_slaveIdList = new List<SlaveIdConflictCheck>();
        private SettingCoordinator settingCoordinator;

        public FormAdamCoordinator(ref StatusStrip i_statusStrip, int i_iScanInterval, ref TreeView i_tree, int i_iComPort,
            int i_iCoordinatorId, bool i_bInitialMode, ref AdamCom i_adamCom)
        {
            m_statusStrip = i_statusStrip;
            m_iScanInterval = i_iScanInterval;
            m_tree = i_tree;
            m_coordinatorNode = i_tree.SelectedNode;
            m_iComPort = i_iComPort;
            m_iCoordinatorId = i_iCoordinatorId;
            m_bInitialMode = i_bInitialMode;
            m_adamCom = i_adamCom;
            settingCoordinator = new SettingCoordinator();
            settingCoordinator.Dock = DockStyle.Fill;
            settingCoordinator.ApplyCoordinator += settingCoordinator_ApplyCoordinator;
            settingCoordinator.DownloadMSP430FwClick += () => Download(false);
            settingCoordinator.DownloadCC2530FwClick += () => Download(true);
            Controls.Add(settingCoordinator);
            Text = "Coordinator";
            Load += FormAdamCoordinator_Load;
        }

        public int CoordinatorId
        {
            get { return m_iCoordinatorId; }
        }

        /// <summary>Set while the coordinator's MSP430 firmware is being updated: only the download stays usable.</summary>
        public bool MSP430UnderBootloderMode
        {
            get { return m_bBootloaderMode; }
            set { m_bBootloaderMode = value; }
        }

        private void FormAdamCoordinator_Load(object sender, EventArgs e)
        {
            Adam2000Config cfg = m_config;
            if (m_adamCom.Adam2000(m_iCoordinatorId).GetCoordinator(ref cfg))
            {
                settingCoordinator.Refresh_Info(cfg.w430FwVerNo.ToString("X4"), PortSets, BaudRates, cfg.dwBaudRate.ToString());
                settingCoordinator.AddKernalBuild(cfg.w430FwVerBld.ToString());
                settingCoordinator.Refresh_InfoII(cfg.wFwVerNo.ToString("X4"), "ADAM-" + cfg.GetModuleName(), "COM" + m_iComPort);
                settingCoordinator.AddZigbeeBuild(cfg.wFwVerBld.ToString());
                settingCoordinator.SetModuleDescription("Coordinator " + m_iCoordinatorId.ToString("X2") + "h, PAN ID " + cfg.wPanID + ", RF channel " + cfg.wWirelessCh);
            }
            settingCoordinator.ButtonDisplayUpdate(m_bInitialMode);
            if (m_bBootloaderMode)
                settingCoordinator.SetFormConfigForBootlooderMode();
            if (m_statusStrip != null && m_statusStrip.Items.Count > 0)
                m_statusStrip.Items[0].Text = "Coordinator(" + m_iCoordinatorId.ToString("X2") + "h) on COM" + m_iComPort;
        }

        private void settingCoordinator_ApplyCoordinator(ref ComboBox cbxBaudRate, ref ComboBox cbxComPortSet)
        {
            m_config.dwBaudRate = Convert.ToUInt32(cbxBaudRate.SelectedItem);
            m_config.wComPort = (ushort)cbxComPortSet.SelectedIndex;
            if (m_adamCom.Adam2000(m_iCoordinatorId).SetFixInformation(0x0000, ref m_config))
                MessageBox.Show("Settings applied.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Failed to apply the settings.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Sends a firmware file to the coordinator (FormDownload): its kernel, or after SetDownloadMode
        /// its wireless module.
        /// </summary>
        private void Download(bool i_bWirelessModule)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Firmware files (*.bin)|*.bin";
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            if (i_bWirelessModule && !m_adamCom.Adam2000(m_iCoordinatorId).GeneralQuery(0x0000, Adam2000.CmdCode.SetDownloadMode))
            {
                MessageBox.Show("Failed to set the download mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Advantech.Common.ComPort comPort = m_adamCom;
            new FormDownload(ref comPort, dlg.FileName, true, 0x0000).ShowDialog();
        }

        public void InsertAdam2kFolderAndNode()
        {
            A2kTree.InsertFolders(m_coordinatorNode);
        }

        /// <summary>
        /// Reads the coordinator's nodes, puts its end devices into the End Device folder and all
        /// its nodes into i_coorList (the list Group Configuration works on).
        /// </summary>
        public bool RefreshEndDeviceNode(string i_szCoordinatorId, ref ArrayList i_coorList)
        {
            if (!A2kTree.ReadNodes(m_adamCom, Convert.ToInt32(i_szCoordinatorId, 16), out m_nodes))
                return false;
            i_coorList.Clear();
            i_coorList.AddRange(m_nodes);
            A2kTree.FillFolder(m_coordinatorNode, 0, m_nodes, m_bInitialMode);
            return true;
        }

        /// <summary>Puts the routers read by RefreshEndDeviceNode into the Router folder.</summary>
        public bool RefreshRouterNode(string i_szCoordinatorId)
        {
            if (Convert.ToInt32(i_szCoordinatorId, 16) != m_iCoordinatorId)
                return false;
            A2kTree.FillFolder(m_coordinatorNode, 1, m_nodes, m_bInitialMode);
            return true;
        }

        /// <summary>Marks in red the nodes that share a Modbus slave ID with another node.</summary>
        public void CheckSlaveIdConflict()
        {
            m_slaveIdList.Clear();
            for (int iFolder = 0; iFolder < 2; iFolder++)
            {
                foreach (TreeNode tn in m_coordinatorNode.Nodes[iFolder].Nodes)
                {
                    Adam2000Config cfg = m_nodes.Find(c => c.wShortAddr.ToString() == (string)tn.Tag);
                    SlaveIdConflictCheck item = new SlaveIdConflictCheck();
                    item.A2kTreeNode = tn;
                    item.SlaveID = cfg.wMBSlaveID;
                    m_slaveIdList.Add(item);
                }
            }
            foreach (SlaveIdConflictCheck item in m_slaveIdList)
            {
                item.SlaveIdConflict = m_slaveIdList.Exists(o => o != item && o.SlaveID == item.SlaveID);
                item.A2kTreeNode.ForeColor = item.SlaveIdConflict ? Color.Red : Color.Empty;
            }
        }
    }
}

/*
 * Broadcasts a search for modules and adds a tree node with the name and IP of each module that
 * answers. It then asks each module for its access points through WiseScanner.GetAPList and adds
 * one child per access point with its signal. Every Refresh rebuilds the whole tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.Wise
{
    /// <summary>
    /// WISE ▸ Network Monitoring: the modules that answer the search, each with the access points
    /// it reports and their signal strength.
    /// </summary>
    public class WiseTopology : Form
    {
        private const int SEARCH_TIMEOUT = 1000;
        private Button btnRefresh;
        private TreeView treeViewNetwork;

        public WiseTopology()
        {
            btnRefresh = new Button { Name = "btnRefresh", Text = "Refresh", Left = 12, Top = 10, Width = 75 };
            btnRefresh.Click += (s, e) => RefreshNetwork();
            treeViewNetwork = new TreeView { Name = "treeViewNetwork", Left = 12, Top = 42, Width = 420, Height = 300 };
            Controls.AddRange(new Control[] { btnRefresh, treeViewNetwork });
            ClientSize = new System.Drawing.Size(445, 355);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Network Monitoring";
        }

        private void RefreshNetwork()
        {
            ArrayList modules;
            treeViewNetwork.Nodes.Clear();
            // If the search fails, the tree stays empty, since it was cleared above.
            if (!AdamSocket.GetAdamDeviceList("255.255.255.255", SEARCH_TIMEOUT, out modules))
                return;
            foreach (AdamInformation info in modules)
            {
                // Each IP byte is written in decimal, and the bytes are joined with dots in array
                // order.
                string szIP = string.Join(".", Array.ConvertAll(info.IP, b => b.ToString()));
                TreeNode module = treeViewNetwork.Nodes.Add(info.DeviceName + " (" + szIP + ")");
                List<AdamWirelessAP> aps;
                // Modules are queried one after another, each over its own UDP connection, so a
                // refresh takes longer as the number of modules grows.
                if (WiseScanner.GetAPList(szIP, out aps))
                {
                    foreach (AdamWirelessAP ap in aps)
                        module.Nodes.Add(ap.SSID + " (" + ap.Strength + "%)");
                }
                else
                {
                    // A module that does not return its list still gets a child node, which marks
                    // it in the tree.
                    module.Nodes.Add("No access point list");
                }
            }
            treeViewNetwork.ExpandAll();
        }
    }
}

/*
 * Draws a coordinator's network as node controls on a scrolling, double-buffered panel. Nodes sit
 * on a fixed grid: the coordinator in row 0, routers in row 1 and end devices in row 2. Each is
 * registered in m_wsnNodes by its short address. The node list is read from the coordinator once
 * and shared by the router and end-device passes. The calls must come in order: nodes first, then
 * LineRelationUpdate to build the lines, then RedrawAllLines to copy positions into the lines and
 * repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Graph;

namespace Advantech.WsnForm
{
    /// <summary>
    /// The coordinator's network drawn with Graph's node controls: the coordinator on top, its
    /// routers below it, the end devices at the bottom, and a line from each node to the node it
    /// joined through (its parent's short address). FormMain adds the nodes in that order, then
    /// updates the relations and draws the lines.
    /// </summary>
    public class FormAdamTopology : Form
    {
        private const int ROW_HEIGHT = 110;
        private const int COLUMN_WIDTH = 120;
        private StatusStrip m_statusStrip;
        private AdamCom m_adamCom;
        private int m_iCoordinatorId;
        private bool m_bIsEndDevice;
        private List<Adam2000Config> m_nodes;
        /// <summary>
        /// Keyed by short address, and every line looks up both of its ends here.
        /// </summary>
        private Dictionary<ushort, AdamWSNNode> m_wsnNodes = new Dictionary<ushort, AdamWSNNode>();
        private LineSegment m_lines = new LineSegment();
        private Panel panelTopology;

        public FormAdamTopology(ref StatusStrip i_statusStrip, int i_iCoordinatorId, string i_szCoordinatorId, ref AdamCom i_adamCom, bool i_bIsEndDevice)
        {
            m_statusStrip = i_statusStrip;
            m_iCoordinatorId = i_iCoordinatorId;
            m_adamCom = i_adamCom;
            m_bIsEndDevice = i_bIsEndDevice;
            panelTopology = new DoubleBufferedPanel { Name = "panelTopology", Dock = DockStyle.Fill, BackColor = Color.White, AutoScroll = true };
            panelTopology.Paint += panelTopology_Paint;
            Controls.Add(panelTopology);
            Text = "Topology of coordinator " + i_szCoordinatorId + "h";
        }

        /// <summary>
        /// DoubleBuffered is a protected property, so a subclass is needed to turn it on; it keeps
        /// the lines from flickering when the panel repaints.
        /// </summary>
        private class DoubleBufferedPanel : Panel
        {
            public DoubleBufferedPanel() { DoubleBuffered = true; }
        }

        private void AddNode(string i_szName, ushort i_usShortAddr, string i_szType, int i_iRow, int i_iColumn, bool i_bExternalPower)
        {
            AdamWSNNode node = new AdamWSNNode(i_szName, i_usShortAddr, false, 0, i_bExternalPower, 100);
            node.NodeType = i_szType;
            // Grid position: column 3 of row 2 lands at (20 + 3 × 120, 20 + 2 × 110) = (380, 240).
            node.Location = new Point(20 + i_iColumn * COLUMN_WIDTH, 20 + i_iRow * ROW_HEIGHT);
            node.CenterPosition = node.Location;
            // A second node with the same short address replaces the first in the lookup, though
            // both controls stay on the panel.
            m_wsnNodes[i_usShortAddr] = node;
            panelTopology.Controls.Add(node);
        }

        public void AddCoordinatorNode(string i_szCoordinatorId)
        {
            Adam2000Config cfg = new Adam2000Config();
            string szName = "Coordinator(" + i_szCoordinatorId + "h)";
            // Falls back to the coordinator id when the query fails or the model name is empty.
            if (m_adamCom.Adam2000(m_iCoordinatorId).GetCoordinator(ref cfg) && cfg.GetModuleName() != "")
                szName = "ADAM-" + cfg.GetModuleName();
            // The coordinator always takes short address 0x0000, so nodes whose parent address is
            // 0 get a line to it.
            AddNode(szName, 0x0000, "c", 0, 0, true);
        }

        private bool AddNodes(bool i_bRouters)
        {
            // The list is read only on the first call. On failure it is reset to null, so the next
            // call reads again.
            if (m_nodes == null && !A2kTree.ReadNodes(m_adamCom, m_iCoordinatorId, out m_nodes))
            {
                m_nodes = null;
                return false;
            }
            int iColumn = 0;
            foreach (Adam2000Config cfg in m_nodes)
            {
                if (A2kTree.IsRouter(cfg) != i_bRouters)
                    continue;
                Adam2000Config state = new Adam2000Config();
                // External power counts only when the status read succeeds and bit 0x0002 of the
                // status is set.
                bool bExternalPower = m_adamCom.Adam2000(m_iCoordinatorId).GetVariationInformation(cfg.wShortAddr, ref state) &&
                    (state.wModuleStatus & 0x0002) != 0;
                AddNode("ADAM-" + cfg.GetModuleName() + "(" + cfg.wMBSlaveID.ToString("X2") + "h)", cfg.wShortAddr,
                    i_bRouters ? "r" : "e", i_bRouters ? 1 : 2, iColumn++, bExternalPower);
            }
            return true;
        }

        public bool AddRouterNode()
        {
            return AddNodes(true);
        }

        public bool AddEndDeviceNode(string i_szCoordinatorId)
        {
            return AddNodes(false);
        }

        /// <summary>One line from each node to its parent, when the parent is on the page.</summary>
        public void LineRelationUpdate(string i_szCoordinatorId)
        {
            m_lines.LineArray.Clear();
            if (m_nodes == null)
                return;
            foreach (Adam2000Config cfg in m_nodes)
            {
                // A line needs both ends on the page, so a node whose parent is not registered
                // gets no line.
                if (!m_wsnNodes.ContainsKey(cfg.wShortAddr) || !m_wsnNodes.ContainsKey(cfg.wParentAddr))
                    continue;
                AdvantechLine line = new AdvantechLine();
                line.shortAddressPointOne = cfg.wParentAddr;
                line.shortAddressPointTwo = cfg.wShortAddr;
                m_lines.LineArray.Add(line);
            }
        }

        public void RedrawAllLines()
        {
            foreach (AdvantechLine line in m_lines.LineArray)
            {
                // These lookups hold because LineRelationUpdate adds only lines whose two ends are
                // registered.
                line.PointOne = m_wsnNodes[line.shortAddressPointOne].CenterPosition;
                line.PointTwo = m_wsnNodes[line.shortAddressPointTwo].CenterPosition;
            }
            // Invalidate makes the panel raise Paint, which draws the lines just updated.
            panelTopology.Invalidate();
            if (m_statusStrip != null && m_statusStrip.Items.Count > 0)
                m_statusStrip.Items[0].Text = m_wsnNodes.Count + " node(s), " + m_lines.LineArray.Count + " link(s)";
        }

        private void panelTopology_Paint(object sender, PaintEventArgs e)
        {
            foreach (AdvantechLine line in m_lines.LineArray)
            {
                // Each line is drawn 2 pixels wide in its own colour, and the pen is disposed
                // after every line.
                using (Pen pen = new Pen(line.LineColor, 2))
                    e.Graphics.DrawLine(pen, line.PointOne, line.PointTwo);
            }
        }
    }
}

/*
 * Shows one wireless node's settings and live analog inputs, with every call to the node going
 * through the coordinator id it was given. The constructor only records the selected tree node and
 * its short address. InitialBeforeFormShow must run next: it reads the node into m_config, builds
 * the controls and fills the first values. After that the timer re-reads the inputs every scan
 * interval, and Apply writes the edited values back to the node and renames its tree node.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.WsnForm
{
    /// <summary>
    /// The page of one end device or router: its wireless settings (SettingZigbee, applied to the
    /// node's fixed information) above its analog inputs (ModuleData), read through the
    /// coordinator every scan interval. The tree node selected is the node's (Tag: short address).
    /// </summary>
    public class FormAdamEndDevice : Form
    {
        private StatusStrip m_statusStrip;
        private TreeNode m_node;
        private AdamCom m_adamCom;
        private int m_iCoordinatorId;
        private string m_szSlaveId;
        private bool m_bIsEndDevice;
        private ushort m_usShortAddr;
        private int m_iAiTotal;
        /// <summary>
        /// Filled by InitialBeforeFormShow and used as the base of every later write, so the fields
        /// the page does not edit keep the values the node reported.
        /// </summary>
        private Adam2000Config m_config = new Adam2000Config();
        private SettingZigbee settingZigbee;
        private ModuleData moduleData;
        private Timer timerScan;

        public FormAdamEndDevice(ref StatusStrip i_statusStrip, int i_iScanInterval, ref TreeView i_tree, int i_iCoordinatorId,
            string i_szSlaveId, ref AdamCom i_adamCom, bool i_bIsEndDevice)
        {
            m_statusStrip = i_statusStrip;
            m_node = i_tree.SelectedNode;
            m_iCoordinatorId = i_iCoordinatorId;
            m_szSlaveId = i_szSlaveId;
            m_adamCom = i_adamCom;
            m_bIsEndDevice = i_bIsEndDevice;
            // The tree node's Tag holds the short address that every call to the coordinator is
            // addressed with.
            m_usShortAddr = Convert.ToUInt16(m_node.Tag);
            timerScan = new Timer();
            // The interval never drops below 100 ms, so a scan interval of 0 or 50 still ticks
            // every 100 ms.
            timerScan.Interval = Math.Max(i_iScanInterval, 100);
            timerScan.Tick += timerScan_Tick;
            Text = m_node.Text;
            FormClosing += (s, e) => timerScan.Enabled = false;
        }

        /// <summary>The number of analog inputs of a model (0: none).</summary>
        private static int GetAiTotal(Adam2000Type i_type)
        {
            switch (i_type)
            {
                case Adam2000Type.ADAM2017Z:
                case Adam2000Type.ADAM2017PZ:
                    return 8;
                case Adam2000Type.ADAM2031Z:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>Reads the node before the page is shown; false when it does not answer.</summary>
        public bool InitialBeforeFormShow()
        {
            Adam2000 a2k = m_adamCom.Adam2000(m_iCoordinatorId);
            // Both reads must succeed, and the second is not tried when the first fails.
            if (!a2k.GetFixInformation(m_usShortAddr, ref m_config) || !a2k.GetVariationInformation(m_usShortAddr, ref m_config))
                return false;
            // The device type is masked to its low 15 bits before it is matched, so a type with
            // the top bit set maps to the same model.
            m_iAiTotal = GetAiTotal((Adam2000Type)(m_config.w430DevType & 0x7FFF));

            settingZigbee = new SettingZigbee(false, false, m_bIsEndDevice);
            settingZigbee.Refresh_Zigbee(m_config.wPanID, m_config.wMBSlaveID, m_config.wWirelessCh, (int)m_config.dwActCycle, 20,
                m_config.wShortAddr.ToString(), m_config.wParentAddr.ToString(), true);
            settingZigbee.ZigbeeApplyClick += settingZigbee_ZigbeeApplyClick;
            moduleData = new ModuleData(settingZigbee);
            moduleData.Dock = DockStyle.Fill;
            Controls.Add(moduleData);

            ListView list = moduleData.DataListView;
            for (int i = 0; i < m_iAiTotal; i++)
            {
                // One row per analog channel, padded with blank subitems to the full column count
                // so that the channel and value columns can be written by index.
                ListViewItem item = new ListViewItem("AI");
                for (int j = 1; j < ModuleData.NUM_DATACOLUMN; j++)
                    item.SubItems.Add("");
                item.SubItems[ModuleData.IDX_COLUMN_CHANNEL].Text = i.ToString();
                list.Items.Add(item);
            }
            // The first read fills the value column, and a failure here makes the whole page fail
            // to open.
            if (!RefreshValues())
                return false;
            moduleData.AdjustListViewColumns();
            if (m_statusStrip != null && m_statusStrip.Items.Count > 0)
                m_statusStrip.Items[0].Text = "ADAM-" + m_config.GetModuleName() + "(" + m_szSlaveId + "h), short address 0x" + m_usShortAddr.ToString("X4");
            // A device without analog inputs is never polled.
            timerScan.Enabled = m_iAiTotal > 0;
            return true;
        }

        private bool RefreshValues()
        {
            // No inputs means nothing to read, and that counts as success.
            if (m_iAiTotal == 0)
                return true;
            float[] fValues;
            if (!m_adamCom.Adam2000(m_iCoordinatorId).GetAnalogInputs(m_usShortAddr, m_iAiTotal, out fValues))
                return false;
            // Row i holds channel i, so each value goes to the same index; for example, 1.5 is
            // shown as "1.500".
            for (int i = 0; i < fValues.Length; i++)
                moduleData.DataListView.Items[i].SubItems[ModuleData.IDX_COLUMN_VALUE].Text = fValues[i].ToString("0.000");
            return true;
        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            // The timer is off while the read blocks, so ticks cannot pile up on a slow
            // coordinator; it starts again only if the page still exists.
            timerScan.Enabled = false;
            if (!RefreshValues() && m_statusStrip != null && m_statusStrip.Items.Count > 0)
                m_statusStrip.Items[0].Text = "Failed to read the analog inputs.";
            timerScan.Enabled = !IsDisposed;
        }

        private void settingZigbee_ZigbeeApplyClick(string i_strPanId, string i_strSlaveId, string i_strChannel, string i_strDataCycle,
            string i_strTxPow, string i_txtSAddr, string i_txtPAddr)
        {
            Adam2000Config cfg = m_config;
            // Convert parses decimal text and throws on text that is not a number or does not fit,
            // such as "70000" for a 16-bit value.
            cfg.wPanID = Convert.ToUInt16(i_strPanId);
            cfg.wMBSlaveID = Convert.ToUInt16(i_strSlaveId);
            cfg.wWirelessCh = Convert.ToUInt16(i_strChannel);
            cfg.dwActCycle = Convert.ToUInt32(i_strDataCycle);
            if (m_adamCom.Adam2000(m_iCoordinatorId).SetFixInformation(m_usShortAddr, ref cfg))
            {
                m_szSlaveId = cfg.wMBSlaveID.ToString("X2");
                // Keeps the text up to the last "(", plus the "*" of the initial-mode marker, then
                // appends the new ID. For example, "Router(*0Ah)" with slave ID 11 becomes
                // "Router(*0Bh)".
                m_node.Text = m_node.Text.Substring(0, m_node.Text.LastIndexOf('(') + (m_node.Text.Contains("(*") ? 2 : 1)) + m_szSlaveId + "h)";
                MessageBox.Show("Settings applied.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Failed to apply the settings.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

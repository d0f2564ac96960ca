/*
 * Asks a WISE module at a typed IP for its wireless access points over UDP and shows one row per
 * access point: SSID, MAC, channel, mode, WEP use and signal. GetAPList does the network work and
 * is shared with WiseTopology. It reads the count first, then each entry by index, and always
 * disconnects.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.Wise
{
    /// <summary>
    /// WISE ▸ AP Configuration: the wireless access points that a WISE module at the address
    /// entered reports (Configuration's AP list), one row each.
    /// </summary>
    public class WiseScanner : Form
    {
        private TextBox txtIP;
        private Button btnScan;
        private ListView listViewAP;
        private Label labelStatus;

        public WiseScanner()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label labelIP = new Label { Text = "Module IP", Left = 12, Top = 15, Width = 70 };
            txtIP = new TextBox { Name = "txtIP", Left = 85, Top = 12, Width = 120 };
            btnScan = new Button { Name = "btnScan", Text = "Scan", Left = 215, Top = 10, Width = 75 };
            btnScan.Click += btnScan_Click;
            listViewAP = new ListView { Name = "listViewAP", View = View.Details, FullRowSelect = true, Left = 12, Top = 42, Width = 520, Height = 200 };
            foreach (string szColumn in new[] { "SSID", "MAC", "Channel", "Mode", "WEP", "Signal" })
                listViewAP.Columns.Add(szColumn, szColumn == "SSID" || szColumn == "MAC" ? 130 : 60);
            labelStatus = new Label { Name = "labelStatus", Left = 12, Top = 250, Width = 520 };
            Controls.AddRange(new Control[] { labelIP, txtIP, btnScan, listViewAP, labelStatus });
            ClientSize = new System.Drawing.Size(545, 280);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Text = "AP Configuration";
        }

        /// <summary>The access points the module at i_szIP reports; false when it does not answer.</summary>
        internal static bool GetAPList(string i_szIP, out List<AdamWirelessAP> o_aps)
        {
            // o_aps is set before any exit, so callers always get a list, possibly partly filled
            // when the call fails.
            o_aps = new List<AdamWirelessAP>();
            AdamSocket adamUDP = new AdamSocket();
            try
            {
                int iTotal;
                // Reading the count also serves as the check that the module answers; a failed
                // connect or a failed count read returns false.
                if (!adamUDP.Connect(AdamType.Adam6000, i_szIP, ProtocolType.Udp) || !adamUDP.Configuration().GetWirelessAPTotal(out iTotal))
                    return false;
                for (int i = 0; i < iTotal; i++)
                {
                    AdamWirelessAP ap;
                    // One failed entry makes the whole call return false, although the entries
                    // already added stay in o_aps.
                    if (!adamUDP.Configuration().GetWirelessAPInfo(i, out ap))
                        return false;
                    o_aps.Add(ap);
                }
                return true;
            }
            finally
            {
                // The finally block disconnects on every path, including the early returns.
                adamUDP.Disconnect();
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            List<AdamWirelessAP> aps;
            // The list is cleared first, so a failed scan shows no stale rows.
            listViewAP.Items.Clear();
            if (!GetAPList(txtIP.Text.Trim(), out aps))
            {
                labelStatus.Text = "The module at " + txtIP.Text + " does not answer.";
                return;
            }
            foreach (AdamWirelessAP ap in aps)
            {
                // Mode 0 shows as Infrastructure, and any other value as Ad hoc.
                listViewAP.Items.Add(new ListViewItem(new[] { ap.SSID, ap.MAC, ap.Channel.ToString(),
                    ap.Mode == 0 ? "Infrastructure" : "Ad hoc", ap.WepUsed ? "Yes" : "No", ap.Strength + "%" }));
            }
            labelStatus.Text = aps.Count + " access point(s).";
        }
    }
}

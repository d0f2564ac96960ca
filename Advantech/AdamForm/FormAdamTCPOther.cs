/*
 * Shows one module's name, description, addresses, MAC, firmware and device ID from a shared
 * module list in a two-column list, and offers a static routine that changes a module's network
 * settings. The form keeps the main window's status bar, tree, module list, index and timeouts,
 * then fills the list from the entry at its index. ApplyNetwork checks the entered values against
 * a copy of the module's information, asks about the IP class, sends the set command and then the
 * reboot, and copies the settings back only after the set succeeds.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The page of an Ethernet module the utility has no device page for (under "Others", or
    /// one that did not answer): what the module's search reply told, name, description,
    /// address, subnet, gateway, MAC, firmware and device ID.
    /// </summary>
    public class FormAdamTCPOther : Form
    {
        protected StatusStrip m_statusBarMain;
        protected TreeView tcpTree;
        protected ArrayList adamList;
        protected AdamSocket adamUDP;
        protected int m_iIndex;
        protected int[] m_iTimeout;
        protected FlowLayoutPanel panelMain;
        private ListView listViewInfo;

        public FormAdamTCPOther()
        {
            // Details view with full-row select, so each AddItem call adds one row of Item and
            // Value.
            listViewInfo = new ListView { Name = "listViewInfo", View = View.Details, FullRowSelect = true, Size = new Size(420, 180) };
            listViewInfo.Columns.Add("Item", 140);
            listViewInfo.Columns.Add("Value", 260);
            panelMain = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            panelMain.Controls.Add(listViewInfo);
            Controls.Add(panelMain);
            Text = "FormAdamTCPOther";
        }

        /// <summary>Takes the main window's status bar, tree, module list (adamList[i_iIndex] is the module), socket and timeouts.</summary>
        public void ReInitialize(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList i_adamList, ref AdamSocket i_adamUDP, int[] i_iTimeout)
        {
            adamUDP = i_adamUDP;
            ReInitialize(ref statusBarMain, ref tree, i_iIndex, ref i_adamList, i_iTimeout);
        }

        /// <summary>
        /// The fields must be stored before RefreshInformation runs, because Module reads adamList
        /// and m_iIndex.
        /// </summary>
        protected void ReInitialize(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList i_adamList, int[] i_iTimeout)
        {
            m_statusBarMain = statusBarMain;
            tcpTree = tree;
            m_iIndex = i_iIndex;
            adamList = i_adamList;
            m_iTimeout = i_iTimeout;
            RefreshInformation();
        }

        protected AdamInformation Module
        {
            // The entry is looked up again on each access, so it follows whatever the shared list
            // holds at m_iIndex.
            get { return (AdamInformation)adamList[m_iIndex]; }
        }

        protected virtual void RefreshInformation()
        {
            AdamInformation adamObject = Module;
            // Clearing first makes a repeated refresh replace the rows instead of appending a
            // second set.
            listViewInfo.Items.Clear();
            AddItem("Name", adamObject.DeviceName);
            AddItem("Description", adamObject.Description);
            AddItem("IP Address", Dotted(adamObject.IP));
            AddItem("Subnet Address", Dotted(adamObject.Subnet));
            AddItem("Default Gateway", Dotted(adamObject.Gateway));
            // Bytes become hyphen-separated hex pairs, e.g. {0x00,0xD0,0xC9,0x01,0x02,0x03} gives
            // "00-D0-C9-01-02-03".
            AddItem("MAC Address", BitConverter.ToString(adamObject.Mac));
            // The first byte is shown as a character, the second as unpadded hex, the third and
            // fourth as two hex digits, e.g. 'A',0x01,0x0A,0x03 gives "A1.0A B03".
            AddItem("Firmware Version", string.Format("{0}{1:X}.{2:X2} B{3:X2}", (char)adamObject.FwVer[0], adamObject.FwVer[1], adamObject.FwVer[2], adamObject.FwVer[3]));
            // Two bytes become four hex digits, e.g. 0x60,0x50 gives "6050".
            AddItem("Device ID", adamObject.DeviceID[0].ToString("X02") + adamObject.DeviceID[1].ToString("X02"));
        }

        private void AddItem(string i_szItem, string i_szValue)
        {
            ListViewItem item = new ListViewItem(i_szItem);
            item.SubItems.Add(i_szValue);
            listViewInfo.Items.Add(item);
        }

        protected static string Dotted(byte[] i_byAddr)
        {
            return string.Join(".", Array.ConvertAll(i_byAddr, b => b.ToString()));
        }

        /// <summary>
        /// Sets the network of the module io_adamObject describes (its setup command, by its MAC)
        /// and restarts it; io_adamObject takes the setting only when the module does. A value that
        /// is not valid is told and nothing is sent (host idle is not checked when read-only).
        /// </summary>
        internal static bool ApplyNetwork(AdamInformation io_adamObject, string strIP, string strSubnet, string strGateway, string strHostIdle, bool bHostIdleReadOnly, int i_iTimeout)
        {
            // The validators write into this copy, so io_adamObject stays unchanged if any check
            // or the set command fails.
            AdamInformation infoModify = new AdamInformation();
            io_adamObject.CopyTo(ref infoModify);
            string szError = null;
            // The checks run in order and only the first failure is reported.
            if (!UtClass.IsValidIP(strIP, ref infoModify))
                szError = "The IP address is invalid!";
            else if (!UtClass.IsValidSubnet(strSubnet, ref infoModify))
                szError = "The subnet address is invalid!";
            else if (!UtClass.IsValidGateway(strGateway, ref infoModify))
                szError = "The default gateway is invalid!";
            else if (!bHostIdleReadOnly && !UtClass.IsValidIdle(strHostIdle, ref infoModify))
                szError = "The host idle time must be between 5~4095!";
            if (szError != null)
            {
                MessageBox.Show(szError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return false;
            }
            // When this check returns false, nothing is sent and the caller gets false.
            if (!ClassBasicFcn.IsValidIPClassWithYesNoQuestion(strIP, strSubnet))
                return false;
            // The wait cursor stays up while the set command blocks for up to i_iTimeout.
            Cursor.Current = Cursors.WaitCursor;
            bool bRet = UtClass.SetAdamInformationEx(AdamInfoType.Set, i_iTimeout, infoModify);
            Cursor.Current = Cursors.Default;
            if (!bRet)
            {
                MessageBox.Show("Change network failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return false;
            }
            // The reboot is sent only after a successful set, and the copy back below does not
            // depend on its result.
            UtClass.SetAdamInformationEx(AdamInfoType.Reboot, i_iTimeout, infoModify);
            infoModify.CopyTo(ref io_adamObject);
            MessageBox.Show("Change network done!", "Information");
            return true;
        }
    }
}

/*
 * Persists and restores the serial port list and favorite groups, and keeps the toolbar, menus and
 * embedded page in step with the device tree. Ports are saved as one row of 256 "0"/"1" flags and
 * restored as "COMn" nodes under tree roots 0, 3 and 4, which RefreshCOMnode renumbers in
 * ascending order. Favorite groups live in the shared data set dsUserDfd, which the save and load
 * methods move to and from XML, rebuilding tree root 2 and storing the folder in the registry.
 * RefreshMenuAndToolbar enables commands from a node's icon index, level and path, and
 * SetActiveForm swaps the hosted page or tears down connections.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Xml;

using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using Registry = Microsoft.Win32.Registry;
using Advantech.Common;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.BrilatiaForm;
using Advantech.ApaxForm;
using Advantech.WsnForm;

namespace AdamNET
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region "File Initial"
        #region CoM
        /// <summary>
        /// Auto load Serial COM port ports setting saved before
        /// </summary>
        private void OpenFileInitial_COM()
        {
            // check is reset for each port column and turns false when a matching node already
            // exists, so a port present in both the file and the tree is added only once.
            bool check = true;
            // These names must match what SaveFileInitial_COM writes; a file whose data set or
            // first table has another name is rejected with a message and nothing is added.
            string DataSet = "AdvInitialCOM", Table = "COMport";
            DataSet dlgDS = new DataSet(DataSet);
            TreeNode mySubNode;
            // The file lives under the program's startup folder; when it is absent the method
            // returns quietly and the tree keeps whatever ports it already shows.
            string path = Application.StartupPath + "\\Data\\AdvInitialCOM.xml";
            FileInfo fi = new FileInfo(path);
            if (!fi.Exists) return;

            // No exception handling surrounds the read, so a locked or malformed file raises its
            // exception to the caller.
            XmlTextReader fileSave = new XmlTextReader(new FileStream(path, FileMode.Open));
            // With DTD processing prohibited, a DOCTYPE in the file makes ReadXml throw instead of
            // being processed.
            fileSave.DtdProcessing = DtdProcessing.Prohibit;

            dlgDS.ReadXml(fileSave);
            fileSave.Close();

            // The data set and table names are compared only after ReadXml has loaded the whole
            // file.
            if (dlgDS.DataSetName == DataSet)
            {
                if (Table == dlgDS.Tables[0].TableName)
                {
                    // The loop assumes the layout written by SaveFileInitial_COM: exactly 256
                    // columns, COM0 to COM255, in one row; a file with fewer columns or no rows
                    // throws here. Column nCol stands for port nCol, so a "1" in column 3 yields
                    // node COM3 with Tag 3.
                    for (int nCol = 0; nCol < 256; nCol++)
                    {
                        check = true;
                        if (dlgDS.Tables[Table].Rows[0][nCol].ToString() == "1")
                        {
                            for (int j = 0; j < this.treeView1.Nodes[0].Nodes.Count; j++)
                            {
                                // Duplicates are found by comparing node text with the column
                                // name, which works because both use "COM" plus the number; only
                                // root 0 is checked, since this method always adds to all three
                                // roots together.
                                if (this.treeView1.Nodes[0].Nodes[j].Text == dlgDS.Tables[Table].Columns[nCol].ToString())
                                {
                                    check = false;
                                    break;
                                }
                            }

                            if (check == true)
                            {
                                // Each root gets its own TreeNode instance because a node can
                                // belong to only one parent collection; the Tag holds the port
                                // number as an int, which RefreshCOMnode and SaveFileInitial_COM
                                // later cast back.
                                mySubNode = new TreeNode("COM" + nCol.ToString());
                                mySubNode.Tag = nCol;
                                mySubNode.ImageIndex = 5;
                                mySubNode.SelectedImageIndex = 6;
                                treeView1.Nodes[0].Nodes.Add(mySubNode);

                                mySubNode = new TreeNode("COM" + nCol.ToString());
                                mySubNode.Tag = nCol;
                                mySubNode.ImageIndex = 5;
                                mySubNode.SelectedImageIndex = 6;
                                treeView1.Nodes[3].Nodes.Add(mySubNode);

                                mySubNode = new TreeNode("COM" + nCol.ToString());
                                mySubNode.Tag = nCol;
                                mySubNode.ImageIndex = 5;
                                mySubNode.SelectedImageIndex = 6;
                                treeView1.Nodes[4].Nodes.Add(mySubNode);
                            }
                        }
                    }

                    //Refresh Index
                    RefreshCOMnode(0);
                    // New ports were appended at the end of each list, so roots 0, 3 and 4 are
                    // each renumbered to restore ascending order.
                    RefreshCOMnode(3);
                    RefreshCOMnode(4);
                }
                else
                {
                    MessageBox.Show("It is not the " + Table + " dataset type", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("It is not the " + DataSet + " dataset type", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Puts the port numbers of one root's children into ascending order without moving the
        /// nodes: it collects the Tags in sorted order, then rewrites each position's Tag and Text.
        /// Child nodes and other properties stay on their original node objects; only the number
        /// and label change. Tags must be ints below 999.
        /// </summary>
        private void RefreshCOMnode(int i_IdxTree)
        {
            int j, i;
            // 999 starts above any port number; ports range from 0 to 255 because the saved file
            // has 256 columns.
            int m = 999;
            int k = 0;
            int count = this.treeView1.Nodes[i_IdxTree].Nodes.Count;
            int[] COMN = new int[count];
            i = 0;

            while (i < count)
            {
                m = 999;
                k = 0;
                // Each pass is a selection step: scan all children for the smallest Tag still
                // present and remember its position in k.
                for (j = 0; j < count; j++)
                {
                    if ((int)this.treeView1.Nodes[i_IdxTree].Nodes[j].Tag < m)
                    {
                        m = (int)this.treeView1.Nodes[i_IdxTree].Nodes[j].Tag;
                        k = j;
                    }
                }
                COMN[i] = (int)this.treeView1.Nodes[i_IdxTree].Nodes[k].Tag;
                // The chosen node is marked with 9999, which is above the 999 start value, so
                // later passes skip it. Example: Tags 5, 1, 3 give COMN = 1, 3, 5 after three
                // passes, and every Tag is 9999 until the rewrite loop.
                this.treeView1.Nodes[i_IdxTree].Nodes[k].Tag = 9999;
                i += 1;
            }
            i = 0;
            while (i < count)
            {
                // The second loop overwrites the 9999 marks position by position, so in the
                // example the children read COM1, COM3, COM5 from top to bottom.
                this.treeView1.Nodes[i_IdxTree].Nodes[i].Tag = COMN[i];
                this.treeView1.Nodes[i_IdxTree].Nodes[i].Text = "COM" + COMN[i];
                i += 1;
            }
        }
        #endregion

        #region Network Serial Bridge
        /// <summary>
        /// Saves the favorite groups to a fixed file and then the port list; the Data folder is
        /// created here first, which SaveFileInitial_COM relies on for its own file.
        /// </summary>
        private void SaveFileInitial()
        {
            string szLanguagePath = Application.StartupPath + "\\Data";
            if (!Directory.Exists(szLanguagePath))
            {
                Directory.CreateDirectory(szLanguagePath);
            }
            // Any failure while creating or writing the file is swallowed, so a failed save gives
            // no message and the port list is still saved afterwards.
            try
            {
                FileStream fileSave = new FileStream(szLanguagePath + "\\AdvInitialGroup.xml", FileMode.Create);
                XmlTextWriter xmlSave = new XmlTextWriter(fileSave, System.Text.Encoding.Unicode);
                // The whole data set is written as UTF-16 XML; unlike SaveDsXmlFile, the Buffer
                // values are written as they stand, without being reset first.
                dsUserDfd.WriteXml(xmlSave);
                fileSave.Close();
            }
            catch { }

            SaveFileInitial_COM();
        }

        /// <summary>
        /// Writes which ports exist under tree root 0 as one row of 256 flag columns, the format
        /// OpenFileInitial_COM reads back.
        /// </summary>
        private void SaveFileInitial_COM()
        {
            int nCol = 0;
            int i = 0;

            string DataSet = "AdvInitialCOM", Table = "COMport";
            DataSet dlgDS = new DataSet(DataSet);
            DataTable tblDlg = new DataTable(Table);
            DataColumn[] dlgCol = new DataColumn[256];
            // Columns are named COM0 to COM255 in order, so a column's index equals its port
            // number.
            for (nCol = 0; nCol < 256; nCol++)
                dlgCol[nCol] = new DataColumn();

            for (nCol = 0; nCol < 256; nCol++)
            {
                dlgCol[nCol].ColumnName = "COM" + nCol;
                tblDlg.Columns.Add(dlgCol[nCol]);
            }
            dlgDS.Tables.Add(tblDlg);

            DataRow tblRow = dlgDS.Tables[Table].NewRow();

            // For each port number the row holds "1" if any child of root 0 carries that number in
            // its Tag, otherwise "0". Example: children COM1 and COM3 give "0","1","0","1", then
            // "0" for the rest up to COM255. Ports above 255 have no column and are not saved.
            for (nCol = 0; nCol < 256; nCol++)
            {
                tblRow[nCol] = "0";
                for (i = 0; i < treeView1.Nodes[0].Nodes.Count; i++)
                {
                    // Tag is unboxed as int, so every child of root 0 must carry an int Tag or
                    // this throws.
                    if ((int)treeView1.Nodes[0].Nodes[i].Tag == nCol)
                    {
                        tblRow[nCol] = "1";
                        break;
                    }
                }
            }
            dlgDS.Tables[Table].Rows.Add(tblRow);

            // The file is overwritten each time through FileMode.Create, and write errors are
            // swallowed silently.
            try
            {
                FileStream fileSave = new FileStream(Application.StartupPath + "\\Data\\AdvInitialCOM.xml", FileMode.Create);
                XmlTextWriter xmlSave = new XmlTextWriter(fileSave, System.Text.Encoding.Unicode);

                dlgDS.WriteXml(xmlSave);
                fileSave.Close();
            }
            catch { }
        }

        /// <summary>
        /// Reads the folder last used for favorite-group files from the current user's registry.
        /// szPath is always assigned: empty when the key or value is missing, and the method then
        /// returns false.
        /// </summary>
        private bool GetxmlFileInitialPath(out string szPath)
        {
            string registPath_16 = "Software\\Advantech\\Adam.NET Utility";
            szPath = "";
            RegistryKey regKey;
            regKey = Registry.CurrentUser.OpenSubKey(registPath_16, false);
            if (regKey != null)
                szPath = (string)regKey.GetValue("xmlFileInitialPath", "");

            if (szPath.Length == 0) return false;
            return true;
        }

        /// <summary>
        /// Stores the folder under the same key, creating the key when it does not exist yet.
        /// Returns false only when the key still cannot be opened for writing after the create
        /// attempt.
        /// </summary>
        private bool SetxmlFileInitialPath(string szState)
        {
            string registPath_16 = "Software\\Advantech\\Adam.NET Utility";
            RegistryKey regKey;
            regKey = Registry.CurrentUser.OpenSubKey(registPath_16, true);
            if (regKey != null)
            {
                regKey.SetValue("xmlFileInitialPath", szState);
                return true;
            }
            else
            {
                Registry.CurrentUser.CreateSubKey(registPath_16);
                regKey = Registry.CurrentUser.OpenSubKey(registPath_16, true);
                if (regKey != null)
                {
                    regKey.SetValue("xmlFileInitialPath", szState);
                    return true;
                }
                else return false;
            }
        }
        #endregion
        #endregion

        #region RefreshMenuAndToolbar
        /// <summary>
        /// Sets the enabled or visible state of toolbar buttons and menu items for the selected
        /// node. Node kinds are told apart by ImageIndex, tree Level and FullPath prefix, so any
        /// change to the icon list or root names must be mirrored here. Each section below handles
        /// one command group.
        /// </summary>
        private void RefreshMenuAndToolbar(TreeNode tn)
        {
            // Icon 1 enables group configuration only when m_adamList has devices; icon 41 depends
            // on CoorList the same way.
            if (tn.ImageIndex == 1)
            {
                toolBarButtonGroupConfig.Enabled = (m_adamList.Count > 0);
                this.groupConfigurationToolStripMenuItem1.Enabled = (m_adamList.Count > 0);
            }
            else if (tn.ImageIndex == 41)//icon of COR
            {
                toolBarButtonGroupConfig.Enabled = (CoorList.Count > 0);
                this.groupConfigurationToolStripMenuItem1.Enabled = (CoorList.Count > 0);
            }
            else if (tn.ImageIndex == 54)
            {
                // An icon-54 node at level 2 whose grandparent has icon 2 sits under the Ethernet
                // root, where group configuration is off; elsewhere it needs frmApax5070 with
                // loaded slot info. tn.Parent.Parent exists because a level-2 node always has two
                // ancestors.
                if (tn.Level == 2 &&//It's Apax 5000 node
                    tn.Parent.Parent.ImageIndex == 2)//It's Ethernet Node
                {
                    toolBarButtonGroupConfig.Enabled = false;
                    this.groupConfigurationToolStripMenuItem1.Enabled = false;
                }
                else
                {
                    toolBarButtonGroupConfig.Enabled = (frmApax5070 != null && frmApax5070.ModuleSlotInfo != null);
                    this.groupConfigurationToolStripMenuItem1.Enabled = (frmApax5070 != null && frmApax5070.ModuleSlotInfo != null);
                }
            }
            else
            {
                toolBarButtonGroupConfig.Enabled = false;
                this.groupConfigurationToolStripMenuItem1.Enabled = false;
            }

            //Search Device
            if ((tn.ImageIndex == 1) || (tn.ImageIndex == 7) ||
                (tn.ImageIndex == 5 && tn.Parent.ImageIndex != 3 && (m_adamCom != null)))
            {
                // Search applies to icon 1, icon 7, and icon 5 when its parent is not icon 3 and
                // m_adamCom is set; tn.Parent is read only after the icon test succeeds, thanks to
                // short-circuit evaluation.
                toolBarButtonSearch.Enabled = true;
                this.searchDeviceToolStripMenuItem2.Enabled = true;
            }
            else if (tn.Level == 0 || tn.Level == 1)
            {
                // At levels 0 and 1 a path starting with "RFID" enables the Search button and
                // disables the Terminal button; the matching menu items are left unchanged in that
                // branch.
                if (tn.FullPath.IndexOf("RFID") == 0)
                {
                    toolBarButtonSearch.Enabled = true;
                    toolBarButtonTerminal.Enabled = false;
                }
                else
                {
                    toolBarButtonSearch.Enabled = false;
                    this.searchDeviceToolStripMenuItem2.Enabled = false;
                }
            }
            else
            {
                toolBarButtonSearch.Enabled = false;
                this.searchDeviceToolStripMenuItem2.Enabled = false;
            }

            //Add Device To Group
            if (tn.ImageIndex == 5 &&
                tn.Parent.ImageIndex != 3 && tn.Parent.ImageIndex != 4 ||//Com
                (tn.ImageIndex == 7))//IP
            {
                if (tn.Nodes.Count > 0)
                {
                    // The condition groups as (icon 5 whose parent is neither icon 3 nor icon 4)
                    // or icon 7, since && binds tighter than ||; adding is allowed only when that
                    // node already has child devices.
                    toolBarButtonAddDvzToGroup.Enabled = true;
                    this.addDevicesToGroupToolStripMenuItem1.Enabled = true;
                }
                else
                {
                    toolBarButtonAddDvzToGroup.Enabled = false;
                    this.addDevicesToGroupToolStripMenuItem1.Enabled = false;
                }
            }
            else
            {
                toolBarButtonAddDvzToGroup.Enabled = false;
                this.addDevicesToGroupToolStripMenuItem1.Enabled = false;
            }

            //Diagnostics
            if ((tn.ImageIndex == 1) ||
                (tn.ImageIndex == 5 && tn.Parent.ImageIndex != 3 ||        //Com
                (tn.ImageIndex == 7)) ||  //IP
                (tn.ImageIndex == 2 && tn.FullPath.IndexOf("RFID\\Reader") == 0))//RFID Adam in Ethernet Node
            {
                // For nodes that pass the test but whose path starts with "RFID", this block sets
                // nothing, so the Terminal controls keep the state set earlier, for instance false
                // from the Search section.
                if (tn.FullPath.IndexOf("RFID") != 0)
                {
                    toolBarButtonTerminal.Enabled = true;
                    this.terminalForCommandTestingToolStripMenuItem.Enabled = true;
                }
            }
            else
            {
                toolBarButtonTerminal.Enabled = false;
                this.terminalForCommandTestingToolStripMenuItem.Enabled = false;
            }

            // Data streaming applies to level-2 nodes under the Ethernet root or the Favorite
            // root, except WISE icons 57 and 58. The prefix test uses IndexOf == 0, so any root
            // whose name begins with the same text also matches.
            if (tn.FullPath.IndexOf(EthernetTreeNodeName) == 0 && tn.Level == 2 ||
                tn.FullPath.IndexOf("Favorite") == 0 && tn.Level == 2)
            {
                if (tn.ImageIndex == 57 || tn.ImageIndex == 58)//WISE
                {
                    toolBarButtonDataStream.Enabled = false;
                    monitorStreamEventDataToolStripMenuItem.Enabled = false;
                }
                else
                {
                    toolBarButtonDataStream.Enabled = true;
                    monitorStreamEventDataToolStripMenuItem.Enabled = true;
                }

            }
            else
            {
                toolBarButtonDataStream.Enabled = false;
                monitorStreamEventDataToolStripMenuItem.Enabled = false;
            }

            //Edit Favorite
            if (tn.FullPath.IndexOf("Favorite Group") == 0)
            {
                // In this branch level 0 is the root, level 1 a group and level 2 a device; New is
                // offered for the root and groups, Modify and sorting only for what exists beneath
                // them.
                switch (tn.Level)
                {
                    case 0:
                        this.favoriteGroupToolStripMenuItem.Enabled = true;
                        this.newToolStripMenuItem.Enabled = true;
                        this.modifyToolStripMenuItem.Enabled = false;
                        // Delete on the root needs at least one group to remove.
                        if (tn.Nodes.Count > 0)
                        {
                            this.deleteToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            this.deleteToolStripMenuItem.Enabled = false;
                        }
                        this.deviceSortUpToolStripMenuItem.Enabled = false;
                        this.deviceSortDownToolStripMenuItem.Enabled = false;

                        this.diagnoseToolStripMenuItem1.Enabled = false;
                        break;
                    case 1:
                        this.favoriteGroupToolStripMenuItem.Enabled = true;
                        this.newToolStripMenuItem.Enabled = true;
                        this.modifyToolStripMenuItem.Enabled = true;
                        this.deleteToolStripMenuItem.Enabled = true;
                        this.deviceSortUpToolStripMenuItem.Enabled = false;
                        this.deviceSortDownToolStripMenuItem.Enabled = false;
                        if (tn.Nodes.Count > 0)
                        {
                            this.diagnoseToolStripMenuItem1.Enabled = true;
                        }
                        else
                        {
                            this.diagnoseToolStripMenuItem1.Enabled = false;
                        }

                        break;
                    case 2:
                        this.favoriteGroupToolStripMenuItem.Enabled = true;
                        this.newToolStripMenuItem.Enabled = false;
                        this.modifyToolStripMenuItem.Enabled = true;
                        this.deleteToolStripMenuItem.Enabled = true;

                        // Sorting needs at least two siblings; the first device can only move down
                        // and the last only up. Example: with three devices, Index 0 enables Down
                        // only, Index 2 Up only, Index 1 both.
                        if (tn.Parent.Nodes.Count > 1)
                        {
                            if (tn.Index == 0)//On the top
                            {
                                this.deviceSortUpToolStripMenuItem.Enabled = false;
                                this.deviceSortDownToolStripMenuItem.Enabled = true;
                            }
                            else if (tn.Index == tn.Parent.Nodes.Count - 1)//On the bottom
                            {
                                this.deviceSortUpToolStripMenuItem.Enabled = true;
                                this.deviceSortDownToolStripMenuItem.Enabled = false;
                            }
                            else
                            {
                                this.deviceSortUpToolStripMenuItem.Enabled = true;
                                this.deviceSortDownToolStripMenuItem.Enabled = true;
                            }
                        }
                        else
                        {
                            this.deviceSortUpToolStripMenuItem.Enabled = false;
                            this.deviceSortDownToolStripMenuItem.Enabled = false;
                        }
                        this.diagnoseToolStripMenuItem1.Enabled = true;
                        break;
                    // Deeper nodes disable the whole Favorite submenu.
                    default:
                        this.favoriteGroupToolStripMenuItem.Enabled = false;
                        break;
                }
            }
            else
            {
                this.favoriteGroupToolStripMenuItem.Enabled = false;
            }

            //AddRemoveCom
            if (tn.ImageIndex == 0 || tn.ImageIndex == 3 || tn.ImageIndex == 4)
            {
                // Adding or removing COM ports is offered only on icons 0, 3 and 4.
                this.addCOMPortsToolStripMenuItem1.Enabled = true;
            }
            else
            {
                this.addCOMPortsToolStripMenuItem1.Enabled = false;
            }

            //AllowCalibrationChannel
            //When Parent Module has (*) flag in TreeNode,can not enable Calibration
            this.allowCalibrationToolStripMenuItem.Visible = true;
            // The calibration item was made visible just above and is hidden only in the cases
            // below. For a channel node (icon 23) under a module with icon 17 or 21, a module
            // label ending in "(*)" hides it; Substring(Length - 3) needs that label to have at
            // least three characters.
            if (tn.ImageIndex == 23)
            {
                if (tn.Parent.ImageIndex == 17 || tn.Parent.ImageIndex == 21)
                {
                    if (tn.Parent.Text.Substring(tn.Parent.Text.Length - 3) != "(*)")
                    {
                        this.allowCalibrationToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        this.allowCalibrationToolStripMenuItem.Visible = false;
                    }
                }
            }
            // WISE icons 57, 58 and 59 always hide calibration, overriding the result above.
            if (tn.ImageIndex == 57 || tn.ImageIndex == 58 || tn.ImageIndex == 59) //WISE
            {
                this.allowCalibrationToolStripMenuItem.Visible = false;
            }

            //Bind to EdgeHub
            this.toolStripButtonBindToEdgeHub.Enabled = false;

            // The button starts disabled and is enabled only for level-2 Ethernet nodes. Their Tag
            // is converted to an index into m_adamList, so Tag must hold a valid position in that
            // list.
            if (tn.FullPath.IndexOf(EthernetTreeNodeName) == 0 && tn.Level == 2)
            {
                int index = Convert.ToInt32(tn.Tag);
                AdamInformation info = (AdamInformation)m_adamList[index];

                if (IsSupportEdgeHub(info))
                {
                    this.toolStripButtonBindToEdgeHub.Enabled = true;
                }
            }
        }

        #region check EdgeHub supported or not
        /// <summary>
        /// Returns true only for hardware types starting with "DE" whose DeviceID is in the EdgeHub
        /// support list; HardwareType must have at least two characters or the indexing throws.
        /// </summary>
        private bool IsSupportEdgeHub(AdamInformation adamObject)
        {
            bool res = false;
            if (adamObject.HardwareType[0] == 'D' && adamObject.HardwareType[1] == 'E')
            {
                if (Advantech.Cloud.EdgeHubEntry.FormEdgeHubModuleSupportList.IsModelSupported(adamObject.DeviceID))
                    res = true;
            }

            return res;
        }
        #endregion

        #endregion

        #region "Set Background Color"
        /// <summary>
        /// Paint handler that fills the sender form with a White to LightGray gradient at a 110
        /// degree angle. It draws into an off-screen buffer allocated for the display rectangle and
        /// then renders that buffer onto a new Graphics of the form. The sender must be a Form,
        /// because it is cast without a check.
        /// </summary>
        public void set_background(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Windows.Forms.Form frm = (System.Windows.Forms.Form)sender;
            BufferedGraphics Bfs = BufferedGraphicsManager.Current.Allocate(e.Graphics, frm.DisplayRectangle);
            Rectangle Rct = new Rectangle(0, 0, frm.Width, frm.Height);
            LinearGradientBrush linearGradientBrush = new LinearGradientBrush(frm.DisplayRectangle, System.Drawing.Color.White, System.Drawing.Color.LightGray, 110f);

            // The rectangle filled covers the full form size from the origin, while the brush's
            // gradient spans the display rectangle.
            Bfs.Graphics.FillRectangle(linearGradientBrush, Rct);
            Bfs.Render(frm.CreateGraphics());
            Bfs.Dispose();
        }
        #endregion

        #region SetActiveForm
        /// <summary>
        /// Shows frm embedded in panelActive, closing and disposing the previous page first; with
        /// null it leaves the panel empty and resets the status bar and open connections.
        /// Calibration is switched off in both cases.
        /// </summary>
        private void SetActiveForm(System.Windows.Forms.Form frm)
        {
            if (m_frmActive != null)
            {
                m_frmActive.Close();
                m_frmActive.Dispose();
                m_frmActive = null;
            }

            // Unchecking the menu item and clearing the calibration key keep calibration from
            // carrying over to the next page.
            allowCalibrationToolStripMenuItem.Checked = false;

            Advantech.IOUserCtl.ClassBasicFcn.SetEnableCalibrationKey(false);

            try
            {
                if (frm != null)
                {
                    this.m_frmActive = frm;             // Store Selecet Form

                    // TopLevel must be false before Parent is set, because WinForms does not allow
                    // a top-level form to be added as a child control; the form then fills the
                    // panel without a border.
                    this.m_frmActive.TopLevel = false;
                    this.m_frmActive.FormBorderStyle = FormBorderStyle.None;
                    this.m_frmActive.AutoScaleMode = AutoScaleMode.None;
                    this.m_frmActive.AutoScroll = true;
                    this.m_frmActive.WindowState = FormWindowState.Normal;
                    this.m_frmActive.Parent = this.panelActive;
                    this.m_frmActive.Dock = DockStyle.Fill;

                    // Layout is suspended while the paint handler is attached and fonts are scaled
                    // by m_Scaling in high-DPI mode, so the page lays out once on ResumeLayout.
                    m_frmActive.SuspendLayout();
                    // The handler is attached to each new form instance, so set_background draws
                    // the gradient on every repaint of that page.
                    this.m_frmActive.Paint += new PaintEventHandler(this.set_background);
                    if (m_DisplayMode == DisplayMode.HighDpi &&
                        m_Scaling != 1f)//When the window size changes, The font size of some forms do not change according to the window size with a Panel.
                    {
                        Advantech.AdamForm.UtClass.ResizeFont(m_frmActive.Controls, m_Scaling);
                    }
                    m_frmActive.ResumeLayout();

                    this.m_frmActive.Show();
                }
                else
                {
                    // With no page, the first status item shows the generic title and the second
                    // is reset to black on white with no text.
                    statusStripMain.Items[0].Text = "I/O Module";
                    statusStripMain.Items[1].BackColor = Color.White;
                    statusStripMain.Items[1].ForeColor = Color.Black;
                    statusStripMain.Items[1].Text = "";
                    statusStripMain.Items[2].Text = "";

                    // Each connection is closed before its field is cleared, so the next selection
                    // starts without an open port or socket.
                    if (m_adamList_Group != null)
                    {
                        m_adamList_Group.Clear();
                        m_adamList_Group = null;
                    }
                    if (m_adamObject_Group != null)
                    {
                        m_adamObject_Group = null;
                    }
                    if (m_adamCom != null)
                    {
                        m_adamCom.CloseComPort();
                        m_adamCom = null;
                    }
                    if (m_adamUDP != null)
                    {
                        m_adamUDP.Disconnect();
                        m_adamUDP = null;
                    }
                    if (m_adamModbusSocket != null)
                    {
                        m_adamModbusSocket.Disconnect();
                        m_adamModbusSocket = null;
                    }
                    if (m_RfidReader != null)
                    {
                        treeView1.SelectedNode.FullPath.StartsWith("RFID");
                    }
                    // The 100 ms pause follows the teardown; every exception in this method is
                    // caught and ignored, so a failed close skips the remaining steps without
                    // notice.
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch { }
        }
        #endregion

        #region HideAllContextMenuItem
        /// <summary>
        /// Disables and hides every item of menuStrip; only the top-level Items collection is
        /// walked, nested submenu items are not touched.
        /// </summary>
        private void HideAllContextMenuItem(ContextMenuStrip menuStrip)
        {
            {
                int i;
                for (i = 0; i < menuStrip.Items.Count; i++)
                {
                    menuStrip.Items[i].Enabled = false;
                    menuStrip.Items[i].Visible = false;
                }
            }
        }
        #endregion

        #region GetSupportLocalAdamProducts
        private void GetSupportLocalAdamProducts(out bool i_bIsLocalAdam)
        {
            // Probes for a local AdamType.Adam5550 device by opening it; on success adds a "Local
            // system" root with icons 17 and 18, closes the device and reports true. A false open
            // or any exception reports false and adds nothing, so the out parameter is assigned on
            // every path.
            AdamControl adamLocalTest = new AdamControl(AdamType.Adam5550);
            try
            {
                //Check local Adam55 exist
                if (adamLocalTest.OpenDevice() == true)
                {
                    TreeNode mySubNode = new TreeNode("Local system");
                    mySubNode.ImageIndex = 17;
                    mySubNode.SelectedImageIndex = 18;
                    treeView1.Nodes.Add(mySubNode);

                    i_bIsLocalAdam = true;
                    adamLocalTest.CloseDevice();
                }
                else
                {
                    i_bIsLocalAdam = false;
                }
            }
            catch
            {
                i_bIsLocalAdam = false;
            }
            // Setting the local to null only drops the reference; the device is closed only in the
            // success branch.
            adamLocalTest = null;
        }
        #endregion

        #region GetSupportLocalApaxProducts
        private void GetSupportLocalApaxProducts(out bool i_bIsLocalApax)
        {
            // Same probe for AdamType.Apax5000; a found device adds a "Local system" root with
            // icons 33 and 34. If both probes succeed, two roots with the same text exist.
            AdamControl adamLocalTest = new AdamControl(AdamType.Apax5000);

            try
            {
                if (adamLocalTest.OpenDevice() == true)
                {
                    TreeNode mySubNode = new TreeNode("Local system");
                    mySubNode.ImageIndex = 33;
                    mySubNode.SelectedImageIndex = 34;
                    treeView1.Nodes.Add(mySubNode);

                    i_bIsLocalApax = true;
                    adamLocalTest.CloseDevice();
                }
                else
                {
                    i_bIsLocalApax = false;
                }
            }
            catch
            {
                i_bIsLocalApax = false;
            }
            adamLocalTest = null;
        }
        #endregion

        #region 菜單和工具列 按鈕/選項
        private void openFavoriteGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenDsXmlFile();
        }

        private void saveFavoriteGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDsXmlFile();
        }

        /// <summary>
        /// Toggles the check mark and stores the matching state through SetAutoOpenFileState:
        /// "MANUAL" when turning off, "AUTO" when turning on.
        /// </summary>
        private void autoInitialGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (autoInitialGroupToolStripMenuItem.Checked)
            {
                autoInitialGroupToolStripMenuItem.Checked = false;

                SetAutoOpenFileState("MANUAL");
            }
            else
            {
                autoInitialGroupToolStripMenuItem.Checked = true;

                SetAutoOpenFileState("AUTO");
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void miSaveFavGroup_Click(object sender, EventArgs e)
        {
            SaveDsXmlFile();
        }

        private void miOpenFavGroup_Click(object sender, EventArgs e)
        {
            OpenDsXmlFile();
        }

        #endregion
        #region [Old]Network Serial Bridge
        /// <summary>
        /// Lets the user pick a file and writes all of dsUserDfd to it as UTF-16 XML; the chosen
        /// folder is stored in the registry and the changed flag cleared. Cancelling the dialog
        /// changes nothing.
        /// </summary>
        private void SaveDsXmlFile()
        {
            // show the file save dialog;
            SaveFileDialog dlgSave = new SaveFileDialog();
            string szPath = "c:\\";
            // GetxmlFileInitialPath always assigns szPath, so the dialog starts in the stored
            // folder, or with an empty initial directory when none is saved, not in the value set
            // just above.
            GetxmlFileInitialPath(out szPath);
            dlgSave.InitialDirectory = szPath;     //c:\ Init path        
            dlgSave.Filter = "xml files (*.xml)|*.xml";
            dlgSave.FilterIndex = 2;
            dlgSave.RestoreDirectory = true;

            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                //// save the data set to a xml file using filestream object
                for (int i = 0; i < dsUserDfd.Tables.Count; i++)     //Change null buffer
                {
                    // Every row's Buffer is set to "BUFFnull" before writing, so runtime buffer
                    // contents are not saved; each table must have a Buffer column or this throws.
                    for (int j = 0; j < dsUserDfd.Tables[i].Rows.Count; j++)
                    {
                        dsUserDfd.Tables[i].Rows[j]["Buffer"] = "BUFFnull";
                    }
                }

                // FileMode.Create replaces an existing file; errors here are not caught and
                // propagate to the caller.
                FileStream fileSave = new FileStream(dlgSave.FileName, FileMode.Create);
                XmlTextWriter xmlSave = new XmlTextWriter(fileSave, System.Text.Encoding.Unicode);

                dsUserDfd.WriteXml(xmlSave);
                fileSave.Close();

                FileInfo fi = new FileInfo(dlgSave.FileName);
                SetxmlFileInitialPath(fi.DirectoryName);    //保存路徑

                // Clearing the flag means OpenDsXmlFile will not ask to save again until something
                // marks the data set changed.
                m_bDataSetChanged = false;
            }
        }

        private void OpenDsXmlFile()
        {
            // Unsaved changes prompt a Yes/No question; Yes runs the save dialog, which the user
            // may still cancel, and either way the open dialog follows.
            if (m_bDataSetChanged)
            {
                string message = "DataSet is changed, do you want to save it?";
                string caption = "Confirm dialog";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;

                if (MessageBox.Show(this, message, caption, buttons) == DialogResult.Yes)
                {
                    SaveDsXmlFile();
                }
            }

            ////create an open file dialog
            OpenFileDialog dlgOpen = new OpenFileDialog();
            string szPath = "c:\\";
            GetxmlFileInitialPath(out szPath);

            dlgOpen.InitialDirectory = szPath;     //c:\ Init path        
            dlgOpen.Filter = "xml files (*.xml)|*.xml";
            dlgOpen.FilterIndex = 0;
            dlgOpen.RestoreDirectory = true;

            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                // The data set is loaded before the folder is stored, so a load that throws leaves
                // the registry path unchanged.
                LoadDsXmlFile(dlgOpen.FileName);

                FileInfo fi = new FileInfo(dlgOpen.FileName);
                SetxmlFileInitialPath(fi.DirectoryName);    //保存路徑
            }
        }

        /// <summary>
        /// Loads the favorite groups from an XML file into the data set and the Favorite tree.
        /// </summary>
        private void LoadDsXmlFile(string fileName)
        {
            {
                // The current data set is replaced by an empty one named m_DataSetTitle and the
                // Favorite root (tree root 2) is emptied before the file is read, so if the read
                // throws both stay empty. A null dsUserDfd instead shows a message and loads
                // nothing.
                if (dsUserDfd != null)
                {
                    dsUserDfd = null;
                    dsUserDfd = new DataSet(m_DataSetTitle);
                    this.treeView1.BeginUpdate();
                    treeView1.Nodes[2].Nodes.Clear();
                    this.treeView1.EndUpdate();
                }
                else if (dsUserDfd == null)
                {
                    MessageBox.Show("dsUserDfd is null ");
                    return;
                }

                //// load the data set from a xml file using filestream object
                XmlTextReader fileOpen = new XmlTextReader(new FileStream(fileName, FileMode.Open));
                // DTD processing is prohibited, so a file with a DOCTYPE makes ReadXml throw; no
                // handler is present here, so the exception reaches the caller.
                fileOpen.DtdProcessing = DtdProcessing.Prohibit;

                dsUserDfd.ReadXml(fileOpen);
                fileOpen.Close();

                // A name mismatch replaces the data set with a fresh empty one and shows a
                // message, leaving the Favorite root empty.
                if (dsUserDfd.DataSetName == m_DataSetTitle)
                {
                    treeView1.BeginUpdate();
                    //load the xml to the data set
                    int i;
                    int j;
                    string tableName;
                    string title;
                    string address;
                    TreeNode dsTreeNode;

                    // First pass: one group node per table, in table order, with icons 28 and 29.
                    for (i = 0; i < dsUserDfd.Tables.Count; i++)
                    {
                        tableName = dsUserDfd.Tables[i].TableName;
                        dsTreeNode = new TreeNode(tableName);
                        dsTreeNode.ImageIndex = 28;
                        dsTreeNode.SelectedImageIndex = 29;
                        treeView1.Nodes[2].Nodes.Add(dsTreeNode);
                    }

                    TreeNode retNode;
                    int subNodeIndex = 0;
                    // The second pass fills those nodes; subNodeIndex advances with i, so table i
                    // always lands under the i-th group node created above.
                    for (i = 0; i < dsUserDfd.Tables.Count; i++)
                    {
                        tableName = dsUserDfd.Tables[i].TableName;
                        dsTreeNode = treeView1.Nodes[2].Nodes[subNodeIndex];
                        subNodeIndex++;
                        for (j = 0; j < dsUserDfd.Tables[i].Rows.Count; j++)
                        {
                            // Each row needs AdamType and Title columns. Serial types (Adam4000,
                            // Adam5000) also need ComPort and Protocol and are labelled "COM" +
                            // port + "-[" + title + "]"; other types need IP and are labelled IP +
                            // "-[" + title + "]". Example: Adam4000, ComPort 2, Title Tank,
                            // Protocol MODBUS gives "COM2-[Tank]" with icons 15 and 16.
                            if (dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Adam4000")
                            {
                                address = dsUserDfd.Tables[i].Rows[j]["ComPort"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode("COM" + address + "-[" + title + "]");
                                // Protocol picks the icon pair: MODBUS 15/16, ADVANTECH 11/12, any
                                // other value 13/14.
                                if (dsUserDfd.Tables[tableName].Rows[j]["Protocol"].ToString() == "MODBUS")
                                {
                                    retNode.ImageIndex = 15;
                                    retNode.SelectedImageIndex = 16;
                                }
                                else if (dsUserDfd.Tables[tableName].Rows[j]["Protocol"].ToString() == "ADVANTECH")
                                {
                                    retNode.ImageIndex = 11;
                                    retNode.SelectedImageIndex = 12;
                                }
                                else
                                {
                                    retNode.ImageIndex = 13;
                                    retNode.SelectedImageIndex = 14;
                                }

                                dsTreeNode.Nodes.Add(retNode);
                            }
                            else if (dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Adam5000")
                            {
                                address = dsUserDfd.Tables[i].Rows[j]["ComPort"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode("COM" + address + "-[" + title + "]");
                                // Same protocol rule with the Adam5000 icon pairs: MODBUS 21/22,
                                // ADVANTECH 17/18, otherwise 19/20.
                                if (dsUserDfd.Tables[tableName].Rows[j]["Protocol"].ToString() == "MODBUS")
                                {
                                    retNode.ImageIndex = 21;
                                    retNode.SelectedImageIndex = 22;
                                }
                                else if (dsUserDfd.Tables[tableName].Rows[j]["Protocol"].ToString() == "ADVANTECH")
                                {
                                    retNode.ImageIndex = 17;
                                    retNode.SelectedImageIndex = 18;
                                }
                                else
                                {
                                    retNode.ImageIndex = 19;
                                    retNode.SelectedImageIndex = 20;
                                }

                                dsTreeNode.Nodes.Add(retNode);
                            }
                            else if (dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Adam6000" ||
                                     dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Adam6300")
                            {
                                // Adam6000 and Adam6300 share icon 53 for both states.
                                address = dsUserDfd.Tables[i].Rows[j]["IP"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode(address + "-[" + title + "]");
                                retNode.ImageIndex = 53;
                                retNode.SelectedImageIndex = 53;
                                dsTreeNode.Nodes.Add(retNode);
                            }
                            else if (dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Adam6200")
                            {
                                address = dsUserDfd.Tables[i].Rows[j]["IP"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode(address + "-[" + title + "]");
                                retNode.ImageIndex = 50;
                                retNode.SelectedImageIndex = 51;
                                dsTreeNode.Nodes.Add(retNode);
                            }
                            else if (dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Amat6200")
                            {
                                address = dsUserDfd.Tables[i].Rows[j]["IP"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode(address + "-[" + title + "]");
                                // Amat6200 uses icon 74 when unselected but 51 when selected.
                                retNode.ImageIndex = 74;
                                retNode.SelectedImageIndex = 51;
                                dsTreeNode.Nodes.Add(retNode);
                            }
                            else if (dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Wise4000L")
                            {
                                address = dsUserDfd.Tables[i].Rows[j]["IP"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode(address + "-[" + title + "]");
                                retNode.ImageIndex = 57;
                                retNode.SelectedImageIndex = 57;
                                dsTreeNode.Nodes.Add(retNode);
                            }
                            else if (dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Adam3600")
                            {
                                address = dsUserDfd.Tables[i].Rows[j]["IP"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode(address + "-[" + title + "]");
                                retNode.ImageIndex = 59;
                                retNode.SelectedImageIndex = 59;
                                dsTreeNode.Nodes.Add(retNode);
                            }
                            else if (dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Apax5070")
                            {
                                address = dsUserDfd.Tables[i].Rows[j]["IP"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode(address + "-[" + title + "]");
                                retNode.ImageIndex = 54;
                                retNode.SelectedImageIndex = 54;
                                dsTreeNode.Nodes.Add(retNode);
                            }
                            else if (dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Brilatia5070")
                            {
                                address = dsUserDfd.Tables[i].Rows[j]["IP"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode(address + "-[" + title + "]");
                                retNode.ImageIndex = 61;
                                retNode.SelectedImageIndex = 61;
                                dsTreeNode.Nodes.Add(retNode);
                            }
                            else if (dsUserDfd.Tables[tableName].Rows[j]["AdamType"].ToString() == "Brilatia5072")
                            {
                                address = dsUserDfd.Tables[i].Rows[j]["IP"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode(address + "-[" + title + "]");
                                retNode.ImageIndex = 62;
                                retNode.SelectedImageIndex = 62;
                                dsTreeNode.Nodes.Add(retNode);
                            }
                            else
                            {
                                // Any AdamType not listed above, including an empty value, falls
                                // back to an IP label with icon 52.
                                address = dsUserDfd.Tables[i].Rows[j]["IP"].ToString();
                                title = dsUserDfd.Tables[i].Rows[j]["Title"].ToString();

                                retNode = new TreeNode(address + "-[" + title + "]");
                                retNode.ImageIndex = 52;
                                retNode.SelectedImageIndex = 52;
                                dsTreeNode.Nodes.Add(retNode);
                            }
                        }
                    }

                    // The Favorite root is expanded fully and painting resumes, matching the
                    // BeginUpdate before the loops.
                    treeView1.Nodes[2].ExpandAll();
                    this.treeView1.EndUpdate();

                    // The freshly loaded set counts as unchanged, so opening another file right
                    // away does not prompt to save.
                    m_bDataSetChanged = false;

                    // Update Buffer
                    for (i = 0; i < dsUserDfd.Tables.Count; i++)
                    {
                        for (j = 0; j < dsUserDfd.Tables[i].Rows.Count; j++)
                        {
                            // Buffer is reset on every row after loading, so whatever value the
                            // file held is replaced by "BUFFnull"; each table must have a Buffer
                            // column.
                            dsUserDfd.Tables[i].Rows[j]["Buffer"] = "BUFFnull";
                        }
                    }
                }
                else
                {
                    dsUserDfd = null;
                    dsUserDfd = new DataSet(m_DataSetTitle);
                    MessageBox.Show("It is not the AdvAdamNETUtility dataset type", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion
    }
}

/*
 * Builds the main window's starting state and handles its shutdown, toolbar clicks and tree-view
 * context menus. On load it shows a progress prompt and probes serial ports 1 to 4 and the local
 * network adapters to fill the tree's root nodes. It then resets the connection fields and device
 * lists, reopens the last file when auto-open is on, detects local Apax or ADAM support, applies
 * the display mode and font scaling, and trims the menus, toolbar and tree when customized
 * settings exist. Closing asks for confirmation, then saves and releases state. The right-click
 * handler chooses a context menu from the selected node's root text, depth and image index and
 * from the device lists created at load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.Common;
using Advantech.AdamForm;
using Advantech.WsnForm;
using Advantech.Cloud;
using Advantech.RFID;
using Advantech.ValvaVia;
using Advantech.IOUserCtl;
using Advantech.Wise;
using Advantech.Adam5550;
using Advantech.OpcUa;
using Advantech.BrilatiaForm;
using Advantech.ApaxForm;
using Advantech.AdamMqttClientHelper;

namespace AdamNET
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /*----Load Save and open Database Items---------*/
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            // The prompt is created before any slow probing so the user sees progress while the
            // rest of the load runs on the UI thread.
            FormPrompt promp;
            // With customized settings the prompt is built with the custom company name; otherwise
            // the default constructor is used.
            if (m_customizedSettings != null)
            {
                promp = new FormPrompt(m_customizedSettings.CustomCompanyName);
            }
            else
            {
                promp = new FormPrompt();
            }

            promp.Show();
            // Each IncreaseBar call is followed by Update, which repaints the prompt at once; the
            // load keeps the UI thread busy, so the bar would not move otherwise.
            promp.IncreaseBar(10);
            promp.Update();

            // Both arrays have four slots and start with the same values (2000, 2000, 1000, 1000),
            // so the working timeouts and the favorite timeouts match until one set is changed.
            m_iTimeout = new int[4];
            m_iFavoriteTimeout = new int[4];
            m_iTimeout[0] = m_iFavoriteTimeout[0] = 2000;
            m_iTimeout[1] = m_iFavoriteTimeout[1] = 2000;
            m_iTimeout[2] = m_iFavoriteTimeout[2] = 1000;
            m_iTimeout[3] = m_iFavoriteTimeout[3] = 1000;

            // The toolbar starts at its minimum height.
            mainToolStrip.Height = mainToolStripMinHeigh;

            // BeginUpdate stops the tree from redrawing after every node added below; the matching
            // EndUpdate comes after the adapter nodes are added.
            treeView1.BeginUpdate();
            // All 256 slots get a ComSetting object up front, so any index from 0 to 255 can be
            // read without a null check.
            comSet = new ComSetting[256];

            for (int i = 0; i < 256; i++)
            {
                comSet[i] = new ComSetting();
            }

            // Only COM1 to COM4 are probed, so a port numbered above 4 never appears here.
            for (int i = 1; i < 5; i++)
            {
                ComPort cport = new ComPort(i);
                // A port counts as present if it opens, or if the open fails with Win32 error 5
                // (access denied), meaning it exists but another process holds it. A port that
                // opened is closed again right away so it stays free.
                if (cport.OpenComPort() || Marshal.GetLastWin32Error() == 5)
                {
                    cport.CloseComPort();
                    cport = null;

                    // For i = 3 the name is "COM3", and the node Tag holds the integer 3, not the
                    // text.
                    string szComName = "COM" + i.ToString();

                    // The same port is added under root nodes 0, 3 and 4, and each gets its own
                    // TreeNode because one node can belong to only one parent. The same image
                    // indexes 5 and 6 are used in every copy.
                    TreeNode tn3 = new TreeNode(szComName);
                    tn3.Tag = i;
                    tn3.ImageIndex = 5;
                    tn3.SelectedImageIndex = 6;
                    treeView1.Nodes[0].Nodes.Add(tn3);

                    TreeNode tn32 = new TreeNode(szComName);
                    tn32.Tag = i;
                    tn32.ImageIndex = 5;
                    tn32.SelectedImageIndex = 6;
                    treeView1.Nodes[3].Nodes.Add(tn32);

                    TreeNode tn33 = new TreeNode(szComName);
                    tn33.Tag = i;
                    tn33.ImageIndex = 5;
                    tn33.SelectedImageIndex = 6;
                    treeView1.Nodes[4].Nodes.Add(tn33);
                }
            }
            // Only the first root is expanded; roots 3 and 4 stay collapsed.
            treeView1.Nodes[0].Expand();

            /*----add LAN adapter to TreeView-----------------*/
            promp.IncreaseBar(20);
            // From here the local network adapters are added under root node 1.
            promp.Update();

            // m_szAdapters collects the adapter names separated by a semicolon and two spaces; for
            // adapters "A" and "B" it becomes "A;  B". It stays empty if none are found.
            m_szAdapters = "";
            string[] szLocalAdapter;
            // Adapter nodes and the "Others" node are added only when GetLocalNetwork returns
            // true; otherwise root 1 is left with no children.
            if (AdamSocket.GetLocalNetwork(out szLocalAdapter))
            {
                if (szLocalAdapter != null)
                {
                    // A true result with a null array still adds the "Others" node but no adapter
                    // nodes.
                    int nCount = szLocalAdapter.Length;
                    for (int i = 0; i < nCount; i++)
                    {
                        // The separator goes before every name except the first, so the string
                        // never starts or ends with it.
                        if (i > 0)
                            m_szAdapters += ";  ";
                        m_szAdapters += szLocalAdapter[i];

                        // Each adapter node's Tag is its position in the returned array. Image
                        // index 7 is what the right-click handler checks at level 1 to offer a
                        // search on this adapter.
                        TreeNode tn = new TreeNode(szLocalAdapter[i]);
                        tn.ImageIndex = 7;
                        tn.SelectedImageIndex = 8;
                        tn.Tag = i;
                        treeView1.Nodes[1].Nodes.Add(tn);
                    }
                }

                // The "Others" node uses image index 9, so the level-1 test for index 7 in the
                // right-click handler gives it no menu.
                TreeNode tnOther = new TreeNode("Others");
                tnOther.ImageIndex = 9;
                tnOther.SelectedImageIndex = 10;
                // Its Tag is the string "Others", not an int like the adapter nodes, so code
                // reading Tag can tell it apart by type.
                tnOther.Tag = tnOther.Text.ToString();
                treeView1.Nodes[1].Nodes.Add(tnOther);
            }
            treeView1.Nodes[1].Expand();

            promp.IncreaseBar(40);
            promp.Update();

            // Ends the batch update that began before the COM port nodes were added, so the tree
            // redraws once.
            treeView1.EndUpdate();

            // No serial, Modbus socket or UDP connection is open at start. For serial nodes the
            // right-click handler shows the device search only once m_adamCom has been set.
            m_adamCom = null;
            m_adamModbusSocket = null;
            m_adamUDP = null;

            // The flag starts false, so closing does not ask to save the data set until something
            // marks it changed.
            m_bDataSetChanged = false;
            dsUserDfd = new DataSet(m_DataSetTitle);

            // Every device list starts empty. The right-click handler reads their Count to decide
            // whether group configuration is offered, so these must exist before the first
            // right-click.
            CoorList = new ArrayList();
            m_adamList = new ArrayList();
            m_adamList_Group = new ArrayList();
            m_adamNetList = new ArrayList();
            m_adamCloudList = new ArrayList();
            m_edgeHubDeviceInfoList = new ArrayList();

            promp.IncreaseBar(mainToolStripMaxHeigh);
            promp.Update();

            // The last file is reopened only when the auto-open state is on, and before hardware
            // detection. Closing saves through SaveFileInitial under the same condition.
            if (GetAutoOpenFileState())
            {
                OpenFileInitial();
            }

            promp.IncreaseBar(80);
            promp.Update();

            // If the local system supports Apax, its information is loaded from the XML data set.
            // Otherwise the ADAM check runs, so m_bIsLocalSystemAdam is assigned only in the
            // non-Apax branch.
            GetSupportLocalApaxProducts(out m_bIsApax);
            if (m_bIsApax)
            {
                ClassBasicFcn.GetXmlDataset(out m_dsInfoLocalSys);
            }
            else
            {
                GetSupportLocalAdamProducts(out m_bIsLocalSystemAdam);
            }

            // A one-element array holds the local-system scan time, starting at 500.
            m_ScanTime_LocalSys = new int[1];
            m_ScanTime_LocalSys[0] = 500;

            // The display mode comes from Program.displayMode as an int and is cast to the enum.
            // The font menu items are matched by their integer Tags.
            m_DisplayMode = (DisplayMode)Program.displayMode;
            // Every item is first enabled and unchecked. The one whose Tag equals the current mode
            // is then checked and disabled, so the active mode cannot be chosen again. int.Parse
            // throws if a Tag is not numeric.
            foreach (ToolStripMenuItem tsmi in this.FontAdjustToolStripMenuItem.DropDownItems)
            {
                tsmi.Checked = false;
                tsmi.Enabled = true;
                if (int.Parse(tsmi.Tag.ToString()) == (int)m_DisplayMode)
                {
                    tsmi.Checked = true;
                    tsmi.Enabled = false;
                }
            }
            // Scaling mode first adjusts m_Scaling for the screen DPI, then resizes the fonts of
            // the form's controls and of panelActive's controls with the adjusted factor.
            if (m_DisplayMode == DisplayMode.scaling)
            {
                SetScalingInit(this.m_Scaling, out this.m_ScalingDPI);
                ResizeFontInit(this.Controls, m_Scaling);
                UtClass.ResizeFont(panelActive.Controls, m_Scaling);
            }

            #region Customization Process

            // Customized settings cut the menus, toolbar and tree down to a fixed set. The layouts
            // are suspended during the changes and resumed and refreshed afterwards.
            if (m_customizedSettings != null)
            {
                menuStripMain.SuspendLayout();

                // Each dropdown is cleared and refilled with only the kept items: Exit under File,
                // device search under Tools, and the tree-view toggle and font adjustment under
                // Setup. The Help menu is removed.
                fileToolStripMenuItem.DropDownItems.Clear();
                fileToolStripMenuItem.DropDownItems.Add(exitToolStripMenuItem);

                toolsToolStripMenuItem.DropDownItems.Clear();
                toolsToolStripMenuItem.DropDownItems.Add(searchDeviceToolStripMenuItem2);

                setupToolStripMenuItem.DropDownItems.Clear();
                setupToolStripMenuItem.DropDownItems.Add(showTreeViewToolStripMenuItem);
                setupToolStripMenuItem.DropDownItems.Add(FontAdjustToolStripMenuItem);

                menuStripMain.Items.Remove(helpToolStripMenuItem);

                menuStripMain.ResumeLayout();
                menuStripMain.Refresh();

                mainToolStrip.SuspendLayout();

                // The loop runs backwards so that RemoveAt does not shift items that have not been
                // checked yet. Only the search button, the print-screen button and one separator
                // stay.
                for (int i = mainToolStrip.Items.Count - 1; i >= 0; --i)
                {
                    ToolStripItem tsi = mainToolStrip.Items[i];
                    if (tsi != toolBarButtonSearch &&
                        tsi != toolBarButtonPrintScreen &&
                        tsi != toolStripSeparator2)
                    {
                        mainToolStrip.Items.RemoveAt(i);
                    }
                }

                mainToolStrip.ResumeLayout();
                mainToolStrip.Refresh();

                treeView1.BeginUpdate();

                // The loop runs backwards for the same reason. Only the first two roots stay,
                // which are the ones filled above with COM ports and adapters; roots 3 and 4 and
                // their COM port copies go.
                for (int i = treeView1.Nodes.Count - 1; i >= 0; --i)
                {
                    TreeNode tn = treeView1.Nodes[i];
                    if (tn.Index != 1 && tn.Index != 0)
                    {
                        treeView1.Nodes.RemoveAt(i);
                    }
                }

                treeView1.EndUpdate();

                // Each custom Brilatia device name replaces the static product name in ECatSys
                // only when it is non-null.
                if (m_customizedSettings.CustomBrilatia5070DeviceName != null)
                {
                    ECatSys.productNameOfBrilatia5070 = m_customizedSettings.CustomBrilatia5070DeviceName;
                }

                if (m_customizedSettings.CustomBrilatia5074DeviceName != null)
                {
                    ECatSys.productNameOfBrilatia5074 = m_customizedSettings.CustomBrilatia5074DeviceName;
                }
            }

            #endregion

            promp.IncreaseBar(100);
            promp.Update();

            // The prompt is closed and released once the bar reaches 100, before the registry
            // checks.
            promp.Close();
            promp = null;

            // Any exception from the registry checks is swallowed, so a failure there never stops
            // the form from loading.
            try
            {
                // The browser setting is checked for two process names, AdamNET.exe and
                // AdamNET.vshost.exe, then the automatic update setting by its value name.
                CheckBrowserRegistrySetting("AdamNET.exe");
                CheckBrowserRegistrySetting("AdamNET.vshost.exe");

                CheckAutomaticUpdateRegistrySetting("EnableAutomaticCheckUpdate");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Set scaling initial
        /// </summary>
        /// <param name="scaling">scaling</param>
        /// <param name="scalingDPI">return dpi</param>
        /// <returns>return false, others dpi</returns>
        private bool SetScalingInit(float scaling, out ScalingDPI scalingDPI)
        {
            // Graphics.FromHwnd with IntPtr.Zero gives a screen-wide Graphics, whose DpiX is the
            // system horizontal DPI. The using block disposes it on every path, including the
            // early false return.
            using (Graphics gSys = Graphics.FromHwnd(IntPtr.Zero))
            {
                // The requested factor is divided by the system DPI ratio (DPI / 96) so that
                // system scaling and user scaling do not add up. For scaling = 1.5 at 144 DPI,
                // m_Scaling = 1.5 / 1.5 = 1.0.
                if (gSys.DpiX == (float)96)
                {
                    // The result goes into the m_Scaling field, not into the parameter. The load
                    // handler passes m_Scaling itself in, so the field is replaced by the divided
                    // value.
                    m_Scaling = scaling / 1;
                    scalingDPI = ScalingDPI.Rate100;
                }
                else if (gSys.DpiX == (float)120)
                {
                    // For example, 120 DPI is a 1.25 ratio, so a requested 1.25 becomes 1.0 and a
                    // requested 1.5 becomes 1.2.
                    m_Scaling = (float)(scaling / 1.25);
                    scalingDPI = ScalingDPI.Rate125;
                }
                else if (gSys.DpiX == (float)144)
                {
                    m_Scaling = (float)(scaling / 1.5);
                    scalingDPI = ScalingDPI.Rate150;
                }
                else if (gSys.DpiX == (float)168)
                {
                    m_Scaling = (float)(scaling / 1.75);
                    scalingDPI = ScalingDPI.Rate175;
                }
                else if (gSys.DpiX == (float)192)
                {
                    m_Scaling = scaling / 2;
                    scalingDPI = ScalingDPI.Rate200;
                }
                else
                {
                    // Any DPI other than 96, 120, 144, 168 or 192 resets the factor to 1, sets
                    // ScalingDPI.Other and returns false. The exact float comparisons mean a value
                    // such as 96.5 also lands here.
                    m_Scaling = (float)1;
                    scalingDPI = ScalingDPI.Other;
                    return false;
                }
            }
            // True means one of the five listed DPI values matched.
            return true;
        }

        /// <summary>
        /// On Yes, the handler saves, releases resources and lets the close go ahead. On No it sets
        /// e.Cancel, so the form stays open and nothing is saved or released.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            string msg = "Are you sure want to exit?";
            string caption = "Please Confirm";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(this, msg, caption, buttons);

            if (result == DialogResult.Yes)
            {
                // The initial file is saved only when auto-open is on, matching the load path that
                // reopens it under the same condition.
                if (GetAutoOpenFileState())
                {
                    SaveFileInitial();
                }

                // A changed data set triggers a second Yes/No prompt. Answering No discards the
                // changes, but the exit still goes ahead.
                if (m_bDataSetChanged)
                {
                    msg = "DataSet is changed, do you want to save it?";
                    caption = "Please Confirm";
                    if (MessageBox.Show(this, msg, caption, buttons, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SaveDsXmlFile();
                    }
                }


                // Clearing the active form comes before the local-system data set is cleared and
                // the device is closed.
                SetActiveForm(null);

                // The local-system data set exists only when it was loaded in the Apax branch at
                // startup, hence the null check.
                if (m_dsInfoLocalSys != null)
                {
                    m_dsInfoLocalSys.Clear();
                    m_dsInfoLocalSys = null;
                }


                if (adamCtl != null)
                {
                    adamCtl.CloseDevice();
                }
                
                // waitFormFunc is closed without a null check, so it must exist by the time the
                // user confirms the exit.
                this.waitFormFunc.Close();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /*---Toolbar Main Function-----------------------*/
        private void toolBarMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The button Tag is parsed as an int and picks the action: 0 open, 1 save, 2 search, 3
            // add to group, 4 commander, 5 group configuration, 6 data stream, 7 print screen, 8
            // Apax monitor. Any other number does nothing, and a non-numeric Tag makes int.Parse
            // throw.
            int tag = int.Parse(e.Button.Tag.ToString());
            switch (tag)
            {
                case 0://Open Database
                    OpenDsXmlFile();
                    break;
                case 1://Save Database
                    SaveDsXmlFile();
                    break;
                case 2:// Search
                    SearchFunction();
                    break;
                case 3:
                    AddDevicesToGroup();
                    break;

                case 4://Commander
                    Fcn_Commander();
                    break;
                case 5:
                    GroupConfiguration();
                    break;

                case 6://Data Stream
                    Fcn_DataStream();
                    break;

                case 7:
                    PrintScreen();
                    break;

                case 8:
                    MonitorApax(treeView1.SelectedNode);
                    break;
            }
        }

        /*----Treeview Functions----------------------*/
        private void treeView1_MouseUp(object sender, MouseEventArgs e)
        {
            // Only right-clicks are handled. The node under the cursor is made the selected node
            // first, so the menu commands that follow act on the node that was clicked, not the
            // one selected before.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode pSelectedNode = treeView1.GetNodeAt(e.X, e.Y);
                if (pSelectedNode != null)
                {
                    treeView1.SelectedNode = pSelectedNode;

                    // Both group-configuration items are hidden on every right-click, so only the
                    // branches below can turn them back on.
                    groupConfigurationToolStripMenuItem.Enabled = groupConfigurationToolStripMenuItem.Visible = false;
                    groupConfigurationToolStripMenuItem3.Enabled = groupConfigurationToolStripMenuItem3.Visible = false;

                    // The branch is chosen by the text the node's full path starts with. The tests
                    // run in order and the first match wins, and for each root only the levels
                    // listed get a menu; any other level shows nothing.
                    if (treeView1.SelectedNode.FullPath.IndexOf("Serial") == 0)
                    {
                        switch (treeView1.SelectedNode.Level)
                        {
                            case 0:
                                // At a serial root, refreshing and adding COM ports are offered,
                                // but the whole-root device search is not.
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                searchDeviceToolStripMenuItem1.Enabled = searchDeviceToolStripMenuItem1.Visible = false;
                                refreshSubnodesToolStripMenuItem.Enabled = refreshSubnodesToolStripMenuItem.Visible = true;
                                addCOMPortsToolStripMenuItem.Enabled = addCOMPortsToolStripMenuItem.Visible = true;

                                ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                            case 1:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                // Searching a port requires an open serial connection in
                                // m_adamCom.
                                if (m_adamCom != null)
                                {
                                    searchDeviceToolStripMenuItem.Enabled = searchDeviceToolStripMenuItem.Visible = true;
                                }
                                else
                                {
                                    searchDeviceToolStripMenuItem.Enabled = searchDeviceToolStripMenuItem.Visible = false;
                                }

                                // A port that already has child nodes can be grouped and
                                // configured but not deleted; an empty port can only be deleted.
                                if (treeView1.SelectedNode.Nodes.Count > 0)
                                {
                                    addDevicesToGroupToolStripMenuItem.Enabled = addDevicesToGroupToolStripMenuItem.Visible = true;
                                    deleteTheCOMPortToolStripMenuItem.Enabled = deleteTheCOMPortToolStripMenuItem.Visible = false;

                                    // for Apax-5000 group configuration
                                    groupConfigurationToolStripMenuItem3.Enabled = groupConfigurationToolStripMenuItem3.Visible = true;
                                }
                                else
                                {
                                    addDevicesToGroupToolStripMenuItem.Enabled = addDevicesToGroupToolStripMenuItem.Visible = false;
                                    deleteTheCOMPortToolStripMenuItem.Enabled = deleteTheCOMPortToolStripMenuItem.Visible = true;

                                    // for Apax-5000 group configuration
                                    groupConfigurationToolStripMenuItem3.Enabled = groupConfigurationToolStripMenuItem3.Visible = false;
                                }

                                ctxMenuComLan.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                        }
                    }
                    else if (treeView1.SelectedNode.FullPath.IndexOf(EthernetTreeNodeName) == 0)
                    {
                        switch (treeView1.SelectedNode.Level)
                        {
                            case 0:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                searchDeviceToolStripMenuItem1.Enabled = searchDeviceToolStripMenuItem1.Visible = true;
                                refreshSubnodesToolStripMenuItem.Enabled = refreshSubnodesToolStripMenuItem.Visible = true;
                                addCOMPortsToolStripMenuItem.Enabled = addCOMPortsToolStripMenuItem.Visible = false;
                                // Group configuration at the Ethernet root needs at least one
                                // device in m_adamList and no customized settings.
                                groupConfigurationToolStripMenuItem.Enabled = groupConfigurationToolStripMenuItem.Visible = (m_adamList.Count > 0) && (m_customizedSettings == null);

                                ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                            case 1:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                // Only nodes with image index 7, the index given to adapter nodes
                                // at load, get a menu at level 1. Others at this level get none.
                                if (treeView1.SelectedNode.ImageIndex == 7)
                                {
                                    searchDeviceToolStripMenuItem.Enabled = searchDeviceToolStripMenuItem.Visible = true;

                                    if (treeView1.SelectedNode.Nodes.Count > 0)
                                    {
                                        addDevicesToGroupToolStripMenuItem.Enabled = addDevicesToGroupToolStripMenuItem.Visible = true;
                                    }
                                    else
                                    {
                                        addDevicesToGroupToolStripMenuItem.Enabled = addDevicesToGroupToolStripMenuItem.Visible = false;
                                    }

                                    deleteTheCOMPortToolStripMenuItem.Enabled = deleteTheCOMPortToolStripMenuItem.Visible = false;

                                    ctxMenuComLan.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                }
                                break;
                            case 2:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                // At device level, image index 54 offers group configuration only
                                // when frmApax5070 exists and has slot information. Indexes 53 and
                                // 50 may offer edge-hub binding.
                                if (treeView1.SelectedNode.ImageIndex == 54)
                                {
                                    searchDeviceToolStripMenuItem1.Enabled = searchDeviceToolStripMenuItem1.Visible = false;
                                    refreshSubnodesToolStripMenuItem.Enabled = refreshSubnodesToolStripMenuItem.Visible = false;
                                    addCOMPortsToolStripMenuItem.Enabled = addCOMPortsToolStripMenuItem.Visible = false;
                                    groupConfigurationToolStripMenuItem.Enabled = groupConfigurationToolStripMenuItem.Visible = (frmApax5070 != null) && (frmApax5070.ModuleSlotInfo != null);
                                }
                                else if (treeView1.SelectedNode.ImageIndex == 53 ||
                                    treeView1.SelectedNode.ImageIndex == 50)
                                {
                                    // The node's Tag is used as an index into m_adamList and the
                                    // entry is cast to AdamInformation. A Tag outside the list's
                                    // range throws.
                                    int index = Convert.ToInt32(treeView1.SelectedNode.Tag);
                                    AdamInformation adamInfo = (AdamInformation)m_adamList[index];
                                    if (IsSupportEdgeHub(adamInfo))
                                    {
                                        bindToEdgehubToolStripMenuItem.Enabled = bindToEdgehubToolStripMenuItem.Visible = true;
                                    }
                                }

                                ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                        }
                    }
                    else if (treeView1.SelectedNode.FullPath.IndexOf("Favorite") == 0)
                    {
                        switch (treeView1.SelectedNode.Level)
                        {
                            case 0:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                addNewGroupToolStripMenuItem.Enabled = addNewGroupToolStripMenuItem.Visible = true;
                                // Deleting all groups is offered only when the Favorite root has
                                // at least one group.
                                if (treeView1.SelectedNode.Nodes.Count > 0)
                                {
                                    deleteAllGroupsToolStripMenuItem.Enabled = deleteAllGroupsToolStripMenuItem.Visible = true;
                                }
                                else
                                {
                                    deleteAllGroupsToolStripMenuItem.Enabled = deleteAllGroupsToolStripMenuItem.Visible = false;
                                }

                                ctxMenuGroupRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                            case 1:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                addNewDeviceToolStripMenuItem.Enabled = addNewDeviceToolStripMenuItem.Visible = true;
                                modifyTheGroupToolStripMenuItem.Enabled = modifyTheGroupToolStripMenuItem.Visible = true;
                                deleteTheGroupToolStripMenuItem.Enabled = deleteTheGroupToolStripMenuItem.Visible = true;

                                // Diagnosing a group's connection needs at least one device in the
                                // group.
                                if (treeView1.SelectedNode.Nodes.Count > 0)
                                {
                                    diagnoseConnectionToolStripMenuItem.Enabled = diagnoseConnectionToolStripMenuItem.Visible = true;
                                }
                                else
                                {
                                    diagnoseConnectionToolStripMenuItem.Enabled = diagnoseConnectionToolStripMenuItem.Visible = false;
                                }

                                ctxMenuGroup.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                            case 2:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                modifyTheDeviceToolStripMenuItem.Enabled = modifyTheDeviceToolStripMenuItem.Visible = true;
                                deleteTheDeviceToolStripMenuItem.Enabled = deleteTheDeviceToolStripMenuItem.Visible = true;

                                // Sort items depend on the device's position among its siblings.
                                // With three devices, index 0 shows only down, index 2 only up and
                                // index 1 both; a lone device shows neither.
                                if (treeView1.SelectedNode.Parent.Nodes.Count > 1)
                                {
                                    if (treeView1.SelectedNode.Index == 0)
                                    {
                                        sortUpToolStripMenuItem.Enabled = sortUpToolStripMenuItem.Visible = false;
                                        sortDownToolStripMenuItem.Enabled = sortDownToolStripMenuItem.Visible = true;
                                    }
                                    else if (treeView1.SelectedNode.Index == (treeView1.SelectedNode.Parent.Nodes.Count - 1))
                                    {
                                        sortUpToolStripMenuItem.Enabled = sortUpToolStripMenuItem.Visible = true;
                                        sortDownToolStripMenuItem.Enabled = sortDownToolStripMenuItem.Visible = false;
                                    }
                                    else
                                    {
                                        sortUpToolStripMenuItem.Enabled = sortUpToolStripMenuItem.Visible = true;
                                        sortDownToolStripMenuItem.Enabled = sortDownToolStripMenuItem.Visible = true;
                                    }
                                }
                                else
                                {
                                    sortUpToolStripMenuItem.Enabled = sortUpToolStripMenuItem.Visible = false;
                                    sortDownToolStripMenuItem.Enabled = sortDownToolStripMenuItem.Visible = false;
                                }

                                diagnoseToolStripMenuItem.Enabled = diagnoseToolStripMenuItem.Visible = true;

                                ctxMenuDevice.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                        }
                    }
                    else if (treeView1.SelectedNode.FullPath.IndexOf("ADAM") == 0)
                    {
                        switch (treeView1.SelectedNode.Level)
                        {
                            case 0:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                // The ADAM root gets the same menu choices as the serial root.
                                searchDeviceToolStripMenuItem1.Enabled = searchDeviceToolStripMenuItem1.Visible = false;
                                refreshSubnodesToolStripMenuItem.Enabled = refreshSubnodesToolStripMenuItem.Visible = true;
                                addCOMPortsToolStripMenuItem.Enabled = addCOMPortsToolStripMenuItem.Visible = true;

                                ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                            case 1:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                // At level 1 under ADAM, deleting the port is always offered,
                                // while search and grouping are not.
                                searchDeviceToolStripMenuItem.Enabled = searchDeviceToolStripMenuItem.Visible = false;
                                addDevicesToGroupToolStripMenuItem.Enabled = addDevicesToGroupToolStripMenuItem.Visible = false;
                                deleteTheCOMPortToolStripMenuItem.Enabled = deleteTheCOMPortToolStripMenuItem.Visible = true;

                                ctxMenuComLan.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                        }
                    }

                    #region RS485 Wireless
                    else if (treeView1.SelectedNode.FullPath.IndexOf("Wireless") == 0)
                    {
                        switch (treeView1.SelectedNode.Level)
                        {
                            case 0:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                searchDeviceToolStripMenuItem1.Enabled = searchDeviceToolStripMenuItem1.Visible = false;
                                refreshSubnodesToolStripMenuItem.Enabled = refreshSubnodesToolStripMenuItem.Visible = true;
                                addCOMPortsToolStripMenuItem.Enabled = addCOMPortsToolStripMenuItem.Visible = true;

                                ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                            case 1:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                if (m_adamCom != null)
                                {
                                    searchDeviceToolStripMenuItem.Enabled = searchDeviceToolStripMenuItem.Visible = true;
                                }
                                else
                                {
                                    searchDeviceToolStripMenuItem.Enabled = searchDeviceToolStripMenuItem.Visible = false;
                                }

                                addDevicesToGroupToolStripMenuItem.Enabled = addDevicesToGroupToolStripMenuItem.Visible = false;

                                // A wireless port with child nodes cannot be deleted.
                                if (treeView1.SelectedNode.Nodes.Count > 0)
                                {
                                    deleteTheCOMPortToolStripMenuItem.Enabled = deleteTheCOMPortToolStripMenuItem.Visible = false;
                                }
                                else
                                {
                                    deleteTheCOMPortToolStripMenuItem.Enabled = deleteTheCOMPortToolStripMenuItem.Visible = true;
                                }

                                ctxMenuComLan.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                            case 2:
                                // At level 2 the menu depends on two flags. With both set, the
                                // wireless menu is shown, and its group configuration item needs
                                // at least one coordinator in CoorList. With only the coordinator
                                // flag set, the main menu is shown. With neither, no menu appears.
                                if (m_bLeftMouseClickOnCoordinator && m_bWsnUnderInitialMode)
                                {
                                    if (CoorList.Count > 0)
                                    {
                                        groupConfigurationToolStripMenuItem2.Enabled = groupConfigurationToolStripMenuItem2.Visible = true;
                                    }
                                    else
                                    {
                                        groupConfigurationToolStripMenuItem2.Enabled = groupConfigurationToolStripMenuItem2.Visible = false;
                                    }

                                    ctxMenuWsn.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                }
                                else if (m_bLeftMouseClickOnCoordinator)
                                {
                                    HideAllContextMenuItem(ctxMenuMainRoot);
                                    searchDeviceToolStripMenuItem1.Enabled = searchDeviceToolStripMenuItem1.Visible = false;
                                    refreshSubnodesToolStripMenuItem.Enabled = refreshSubnodesToolStripMenuItem.Visible = false;
                                    addCOMPortsToolStripMenuItem.Enabled = addCOMPortsToolStripMenuItem.Visible = false;
                                    groupConfigurationToolStripMenuItem.Enabled = groupConfigurationToolStripMenuItem.Visible = CoorList.Count > 0;

                                    ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                }
                                break;
                        }
                    }
                    #endregion

                    #region RFID
                    else if (treeView1.SelectedNode.FullPath.IndexOf("RFID") == 0)
                    {
                        switch (treeView1.SelectedNode.Level)
                        {
                            case 0:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                // The RFID root offers a reader search, and each level-1 node
                                // offers a tag search.
                                searchRfidReaderToolStripMenuItem.Enabled = searchRfidReaderToolStripMenuItem.Visible = true;
                                ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                            case 1:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                searchTagsToolStripMenuItem.Enabled = searchTagsToolStripMenuItem.Visible = true;
                                ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                        }
                    }
                    #endregion

                    #region EdgeHub Setup
                    else if (treeView1.SelectedNode.FullPath.IndexOf(EdgeHubTreeNodeName) == 0)
                    {
                        switch (treeView1.SelectedNode.Level)
                        {
                            case 0:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                // Edge-hub menus appear only while logged in. An expired token
                                // logs out, shows a message and switches to the logged-out state
                                // instead of showing a menu.
                                if (m_edgeHubLib != null && m_edgeHubLib.IsLogin)
                                {
                                    if (m_edgeHubLib.IsTokenExpired())
                                    {
                                        m_edgeHubLib.Logout();

                                        MessageBox.Show("Token expired, please login again!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        CallBack_EdgeHubSwitchToLogoutState();
                                    }
                                    else
                                    {
                                        refreshSubnodesToolStripMenuItem.Enabled = refreshSubnodesToolStripMenuItem.Visible = true;
                                        // Group configuration at the edge-hub root needs at least
                                        // one child node.
                                        groupConfigurationToolStripMenuItem.Enabled = groupConfigurationToolStripMenuItem.Visible = (treeView1.SelectedNode.Nodes.Count > 0);

                                        ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                    }
                                }
                                break;
                            case 2:
                                if (m_edgeHubLib != null && m_edgeHubLib.IsLogin)
                                {
                                    if (m_edgeHubLib.IsTokenExpired())
                                    {
                                        m_edgeHubLib.Logout();

                                        MessageBox.Show("Token expired, please login again!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        CallBack_EdgeHubSwitchToLogoutState();
                                    }
                                    else
                                    {
                                        HideAllContextMenuItem(ctxMenuMainRoot);
                                        removeFromEdgeHubToolStripMenuItem.Enabled = removeFromEdgeHubToolStripMenuItem.Visible = true;
                                        // The Tag is used as an index into m_edgeHubDeviceInfoList
                                        // only after a bounds check. An index outside the list
                                        // counts as not connected.
                                        int index = Convert.ToInt32(treeView1.SelectedNode.Tag);
                                        bool bConnect = false;
                                        if (m_edgeHubDeviceInfoList.Count > 0 && index < m_edgeHubDeviceInfoList.Count)
                                        {
                                            if (((MqttDeviceInfo)m_edgeHubDeviceInfoList[index]).Connected)
                                            {
                                                bConnect = true;
                                            }
                                        }
                                        // Associating a device is offered only when the entry is
                                        // not marked connected. Removing from the edge hub is
                                        // always offered here.
                                        if (!bConnect)
                                        {
                                            associateDeviceToolStripMenuItem.Enabled = associateDeviceToolStripMenuItem.Visible = true;
                                        }

                                        ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                    }
                                }
                                break;
                        }
                    }
                    #endregion

                    #region User Cloud
                    else if (treeView1.SelectedNode.FullPath.IndexOf(UserCloudTreeNodeName) == 0)
                    {
                        switch (treeView1.SelectedNode.Level)
                        {
                            case 0:
                                HideAllContextMenuItem(ctxMenuMainRoot);
                                searchDeviceToolStripMenuItem1.Enabled = searchDeviceToolStripMenuItem1.Visible = true;
                                // The user-cloud root always offers a search, and offers group
                                // configuration only when m_adamCloudList is non-empty.
                                groupConfigurationToolStripMenuItem.Enabled = groupConfigurationToolStripMenuItem.Visible = m_adamCloudList.Count > 0;

                                ctxMenuMainRoot.Show(treeView1, new System.Drawing.Point(e.X, e.Y));
                                break;
                        }
                    }
                    #endregion
                }
            }
        }

        private void splitter1_Move(object sender, EventArgs e)
        {
            // The menu check follows the tree's width after the splitter moves: 21 pixels or more
            // shows it checked, and exactly 20 or less shows it unchecked, which counts the tree
            // as hidden.
            if (treeView1.Width > 20)
                showTreeViewToolStripMenuItem.Checked = true;
            else
                showTreeViewToolStripMenuItem.Checked = false;
        }
    }
}

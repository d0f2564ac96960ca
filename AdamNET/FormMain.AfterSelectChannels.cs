/*
 * Handles tree-view selections for ADAM devices, their channels, EdgeHub cloud devices,
 * group-control-logic pages, an ADAM-5510 plug-in and favorite groups; each handler picks a
 * settings form by device type and hands it to SetActiveForm. Device-level handlers rebuild the
 * selected node's children as channel nodes whose Tag encodes the channel kind: inputs from 0,
 * relays and digital outputs from 100, counters from 200. The channel-level handlers later decode
 * that Tag to choose between input/counter pages and output pages. Device handlers work on a copy
 * of the timeout array whose fourth entry is adjusted by host idle time before it reaches the
 * forms. The shared UDP and Modbus socket fields, the status strip, the tree view and the last
 * Modbus XML go into most form constructors, and a firmware version check often decides between
 * older pages and Modbus-XML-based pages.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Cloud.CloudIoPage.Cloud6024;
using Advantech.Cloud.CloudIoPage.Cloud6224;
using Advantech.Cloud.CloudIoPage.Cloud6x17Series;
using Advantech.Cloud.CloudIoPage.AdamDIO;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.CloudIoPage.CloudDIO;
using Advantech.EdgeHub.Library;
using Advantech.ApaxForm;
using Advantech.IOUserCtl;
using Advantech.OpcUa;

namespace AdamNET
{
    public partial class FormMain : Form
    {
        #region < ADAM-6000 / Common >

        /// <summary>
        /// Rebuilds the device node's children as channel nodes for an ADAM-6000 or ADAM-6300
        /// family module and opens the matching device page. A type not listed in the switch leaves
        /// the node empty and opens nothing.
        /// </summary>
        private void AfterSelect_ADAM6000DeviceSub(Adam6000Type a6type, TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, int[] iTimeOutParameters)
        {
            // Clearing first means that selecting a device again rebuilds its channels rather than
            // appending a second set.
            selectedNode.Nodes.Clear();
            int i, iTotal;
            TreeNode tn;
            // The copy keeps the host-idle adjustment out of the caller's array. CopyTo requires
            // iTimeOutParameters to be non-null and to hold at most four entries; any entries it
            // lacks stay zero in the copy.
            int[] iTimeOutParameters_lclone = new int[4];
            iTimeOutParameters.CopyTo(iTimeOutParameters_lclone, 0);
            // Only the fourth entry (index 3) is passed by ref, so the helper can change it in
            // place from this device's AdamInformation; the device page receives the adjusted
            // copy.
            UtClass.HostIdleTimeHelper.AdjustScanIntervalByHostIdleTime((AdamInformation)i_adamList[iIndex], ref iTimeOutParameters_lclone[3]);

            switch (a6type)
            {
                case Adam6000Type.Adam6015:
                case Adam6000Type.Adam6017:
                case Adam6000Type.Adam6018:
                case Adam6000Type.Adam16018:
                    #region
                    // Analog modules get one node per channel, tagged with its index; a count of 8
                    // gives Ch-0..Ch-7 with tags 0..7.
                    iTotal = AnalogInput.GetChannelTotal(a6type);
                    // BeginUpdate/EndUpdate hold off repainting while the nodes are added and must
                    // stay paired.
                    treeView1.BeginUpdate();
                    for (i = 0; i < iTotal; i++)
                    {
                        tn = new TreeNode("Ch-" + i.ToString());
                        tn.ImageIndex = 25;
                        tn.SelectedImageIndex = 26;
                        tn.Tag = i;
                        selectedNode.Nodes.Add(tn);
                    }

                    // The Average node uses the fixed tag 8 rather than iTotal, so channel pages
                    // receive it as channel 8.
                    tn = new TreeNode("Average");
                    tn.ImageIndex = 25;
                    tn.SelectedImageIndex = 26;
                    tn.Tag = 8;
                    selectedNode.Nodes.Add(tn);
                    treeView1.EndUpdate();

                    // Devices whose FwVer[1] is below m_NewAdam6000FwVer get the older page, which
                    // takes the TLS server. Newer firmware gets the page that takes the last
                    // Modbus XML instead.
                    if (((AdamInformation)i_adamList[iIndex]).FwVer[1] < m_NewAdam6000FwVer)
                    {
                        frmAdam6015_17_18 = new FormAdam6015_17_18(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone, m_tlsServer);
                        SetActiveForm(frmAdam6015_17_18);
                    }
                    else
                    {
                        frm60XXAIDOSetting = new Form60XXAIDOSetting(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone, m_szLastModbusXml);
                        SetActiveForm(frm60XXAIDOSetting);
                    }
                    #endregion
                    break;
                case Adam6000Type.Adam6022:
                    #region
                    frmAdam6022 = new FormAdam6022(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone, m_tlsServer);
                    SetActiveForm(frmAdam6022);
                    #endregion
                    break;
                case Adam6000Type.Adam6024:
                case Adam6000Type.Adam16024:
                    #region
                    // Both 6024 variants share one page, which receives both the Modbus XML and
                    // the TLS server and gets no channel nodes.
                    frmAdam6024 = new FormAdam6024(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone, m_szLastModbusXml, m_tlsServer);
                    SetActiveForm(frmAdam6024);
                    #endregion
                    break;

                // Digital modules list DI, then relays, then plain DO, then counters. The channel
                // handlers tell these kinds apart only by tag range, so the bases 0, 100 and 200
                // must stay in step with them.
                case Adam6000Type.Adam6050:
                case Adam6000Type.Adam6051:
                case Adam6000Type.Adam6052:
                case Adam6000Type.Adam6055:
                case Adam6000Type.Adam6060:
                case Adam6000Type.Adam6066:
                case Adam6000Type.Adam26050:
                case Adam6000Type.Adam26051:
                case Adam6000Type.Adam26060:
                
                case Adam6000Type.Adam6350:
                case Adam6000Type.Adam16360:
                case Adam6000Type.Adam6317:
                case Adam6000Type.Adam6315:
                case Adam6000Type.Adam6366:
                    #region
                    treeView1.BeginUpdate();
                    iTotal = DigitalInput.GetChannelTotal(a6type);
                    for (i = 0; i < iTotal; i++)
                    {
                        tn = new TreeNode("DI_" + i.ToString("00"));
                        tn.ImageIndex = 25;
                        tn.SelectedImageIndex = 26;
                        tn.Tag = i;
                        selectedNode.Nodes.Add(tn);
                    }

                    int iRelayTotal = 0;
                    // The relay count is queried under AdamType.Adam6300 for every type in this
                    // group, 6000-series ones included.
                    iRelayTotal = DigitalOutput.GetRelayChannelTotal(AdamType.Adam6300, a6type);
                    for (i = 0; i < iRelayTotal; i++)
                    {
                        // The 16360 labels its relay outputs SSR instead of Relay; the tags are
                        // the same.
                        if (a6type == Adam6000Type.Adam16360)
                        {
                            tn = new TreeNode("SSR_" + i.ToString("00"));
                        }
                        else
                        {
                            tn = new TreeNode("Relay_" + i.ToString("00"));
                        }
                        tn.ImageIndex = 25;
                        tn.SelectedImageIndex = 26;
                        // Relays take tags from 100 upward.
                        tn.Tag = i + 100;
                        selectedNode.Nodes.Add(tn);
                    }

                    // The output total is treated as including the relays, so they are subtracted
                    // and plain DO tags continue after them. With 6 outputs of which 2 are relays,
                    // Relay_00/01 get tags 100/101 and DO_00..DO_03 get 102..105.
                    iTotal = DigitalOutput.GetChannelTotal(a6type);
                    iTotal = iTotal - iRelayTotal;
                    for (i = 0; i < iTotal; i++)
                    {
                        tn = new TreeNode("DO_" + i.ToString("00"));
                        tn.ImageIndex = 25;
                        tn.SelectedImageIndex = 26;
                        tn.Tag = iRelayTotal + i + 100;
                        selectedNode.Nodes.Add(tn);
                    }

                    // Counters take tags from 200 upward; a count of zero adds no nodes.
                    iTotal = Counter.GetChannelTotal(a6type);
                    for (i = 0; i < iTotal; i++)
                    {
                        tn = new TreeNode("Cnt_" + i.ToString("00"));
                        tn.ImageIndex = 25;
                        tn.SelectedImageIndex = 26;
                        tn.Tag = i + 200;
                        selectedNode.Nodes.Add(tn);
                    }

                    treeView1.EndUpdate();

                    // A second switch on the same type picks the page. The 63XX types get their
                    // own page, and every other digital type gets the 60XX page.
                    switch (a6type)
                    {
                        case Adam6000Type.Adam6350:
                        case Adam6000Type.Adam16360:
                        case Adam6000Type.Adam6317:
                        case Adam6000Type.Adam6315:
                        case Adam6000Type.Adam6366:
                            // Only the 6317 and 6315 also list analog inputs, appended after the
                            // counters. Their tags restart at 0 and overlap the DI tags, which is
                            // why AfterSelect_ADAM6300Channel separates them by the AI text
                            // prefix.
                            if ((a6type == Adam6000Type.Adam6317) || (a6type == Adam6000Type.Adam6315))
                            {
                                iTotal = AnalogInput.GetChannelTotal(a6type);
                                treeView1.BeginUpdate();
                                for (i = 0; i < iTotal; i++)
                                {
                                    tn = new TreeNode("AI_" + i.ToString("00"));
                                    tn.ImageIndex = 25;
                                    tn.SelectedImageIndex = 26;
                                    tn.Tag = i;
                                    selectedNode.Nodes.Add(tn);
                                }
                                treeView1.EndUpdate();
                            }
                            // The 63XX page is created without the Modbus XML or the TLS server,
                            // whatever the firmware version.
                            frmAdam63XXDIO = new FormAdam63XXDIO(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone);
                            SetActiveForm(frmAdam63XXDIO);
                            break;
                        default:
                            // This is the same firmware split as in the analog case, but both
                            // branches pass the TLS server; only the newer branch also passes the
                            // Modbus XML.
                            if (((AdamInformation)i_adamList[iIndex]).FwVer[1] < m_NewAdam6000FwVer)
                            {
                                frmAdam60XXDIO = new FormAdam60XXDIO(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone, m_tlsServer);
                            }
                            else
                            {
                                frmAdam60XXDIO = new FormAdam60XXDIO(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone, m_szLastModbusXml, m_tlsServer);
                            }
                            SetActiveForm(frmAdam60XXDIO);
                            break;
                    }
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Rebuilds channel nodes for ADAM-6200 family modules and opens their page. The if-chain
        /// groups the types by channel layout, and any other type leaves the node empty and opens
        /// nothing.
        /// </summary>
        private void AfterSelect_ADAM6200DeviceSub(Adam6000Type a6type, TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, int[] iTimeOutParameters)
        {
            selectedNode.Nodes.Clear();
            int i, iTotal;
            TreeNode tn;
            int[] iTimeOutParameters_lclone = new int[4];
            iTimeOutParameters.CopyTo(iTimeOutParameters_lclone, 0);
            UtClass.HostIdleTimeHelper.AdjustScanIntervalByHostIdleTime((AdamInformation)i_adamList[iIndex], ref iTimeOutParameters_lclone[3]);

            // These DIO types use hyphenated labels without zero padding (DI-0, DO-0, Cnt-0) but
            // the same 0/100/200 tag bases as the ADAM-6000 handler.
            if ((a6type == Adam6000Type.Adam6250) ||
                (a6type == Adam6000Type.Adam6251) ||
                (a6type == Adam6000Type.Adam6256) ||
                (a6type == Adam6000Type.Adam6260) ||
                (a6type == Adam6000Type.Adam6265) ||
                (a6type == Adam6000Type.Adam16266) ||
                (a6type == Adam6000Type.Adam6266) ||
                (a6type == Adam6000Type.Adam2501))
            {
                #region
                treeView1.BeginUpdate();
                iTotal = DigitalInput.GetChannelTotal(a6type);
                for (i = 0; i < iTotal; i++)
                {
                    tn = new TreeNode("DI-" + i.ToString());
                    tn.ImageIndex = 25;
                    tn.SelectedImageIndex = 26;
                    tn.Tag = i;
                    selectedNode.Nodes.Add(tn);
                }

                // There is no relay split here: all outputs are tagged from 100 upward.
                iTotal = DigitalOutput.GetChannelTotal(a6type);
                for (i = 0; i < iTotal; i++)
                {
                    tn = new TreeNode("DO-" + i.ToString());
                    tn.ImageIndex = 25;
                    tn.SelectedImageIndex = 26;
                    tn.Tag = i + 100;
                    selectedNode.Nodes.Add(tn);
                }

                iTotal = Counter.GetChannelTotal(a6type);
                for (i = 0; i < iTotal; i++)
                {
                    tn = new TreeNode("Cnt-" + i.ToString());
                    tn.ImageIndex = 25;
                    tn.SelectedImageIndex = 26;
                    tn.Tag = i + 200;
                    selectedNode.Nodes.Add(tn);
                }

                treeView1.EndUpdate();

                // The 6200 DIO page has no firmware split and always receives both the Modbus XML
                // and the TLS server.
                frmAdam62XXDIO = new FormAdam62XXDIO(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone, m_szLastModbusXml, m_tlsServer);
                SetActiveForm(frmAdam62XXDIO);
                #endregion
            }
            else if (a6type == Adam6000Type.Adam16268)
            {
                #region
                // The 16268 shows only DI and relays, with relays tagged from 100. Its relay count
                // is queried under AdamType.Adam6200, and it opens the extended DIO page.
                treeView1.BeginUpdate();

                iTotal = DigitalInput.GetChannelTotal(a6type);
                for (i = 0; i < iTotal; i++)
                {
                    tn = new TreeNode("DI_" + i.ToString());
                    tn.ImageIndex = 25;
                    tn.SelectedImageIndex = 26;
                    tn.Tag = i;
                    selectedNode.Nodes.Add(tn);
                }

                int iRelayTotal = 0;
                iRelayTotal = DigitalOutput.GetRelayChannelTotal(AdamType.Adam6200, a6type);
                for (i = 0; i < iRelayTotal; i++)
                {
                    tn = new TreeNode("Relay_" + i.ToString("00"));
                    tn.ImageIndex = 25;
                    tn.SelectedImageIndex = 26;
                    tn.Tag = i + 100;
                    selectedNode.Nodes.Add(tn);
                }
                treeView1.EndUpdate();

                frmAdam62XXDIO_Extended = new FormAdam62XXDIO_Extended(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone, m_szLastModbusXml, m_tlsServer);
                SetActiveForm(frmAdam62XXDIO_Extended);
                #endregion
            }
            else if ((a6type == Adam6000Type.Adam6217) || (a6type == Adam6000Type.Adam6218))
            {
                // The 6217 and 6218 follow the analog pattern, with the Average node again fixed
                // at tag 8.
                iTotal = AnalogInput.GetChannelTotal(a6type);
                treeView1.BeginUpdate();
                for (i = 0; i < iTotal; i++)
                {
                    tn = new TreeNode("Ch-" + i.ToString());
                    tn.ImageIndex = 25;
                    tn.SelectedImageIndex = 26;
                    tn.Tag = i;
                    selectedNode.Nodes.Add(tn);
                }
                tn = new TreeNode("Average");
                tn.ImageIndex = 25;
                tn.SelectedImageIndex = 26;
                tn.Tag = 8;
                selectedNode.Nodes.Add(tn);
                treeView1.EndUpdate();

                frmAdam62XXAISetting = new Form62XXAISetting(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone, m_szLastModbusXml);
                SetActiveForm(frmAdam62XXAISetting);
            }
            else if (a6type == Adam6000Type.Adam6224)
            {
                // The 6224 gets no child nodes; only its page is opened.
                frmAdam62XXAODISetting = new Form62XXAODISetting(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a6type, iTimeOutParameters_lclone, m_szLastModbusXml);
                SetActiveForm(frmAdam62XXAODISetting);
            }
        }

        /// <summary>
        /// Builds channel nodes for a device reached through EdgeHub over MQTT and opens its cloud
        /// view.
        /// </summary>
        private void AfterSelect_EdgeHubDeviceSub(TreeNode selectedNode, MqttDeviceInfo deviceInfo)
        {
            int i, iTotal;
            TreeNode tn;
            // The type comes from the device name with the ADAM- prefix removed; ADAM-6050 becomes
            // 6050 before GetAdam6000Type parses it.
            Adam6000Type a6type = UtClass.GetAdam6000Type(deviceInfo.DeviceName.Replace("ADAM-", ""));

            // Children are cleared before the login check, so a failed check still leaves the node
            // empty.
            selectedNode.Nodes.Clear();

            // Without an EdgeHub login no view is opened: the user gets an error box and the
            // method returns.
            if (m_edgeHubLib.IsLogin == false)
            {
                MessageBox.Show("Please login to EdgeHub first.",
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                return;
            }

            switch (a6type)
            {
                case Adam6000Type.Adam6015:
                case Adam6000Type.Adam6017:
                case Adam6000Type.Adam16018:
                case Adam6000Type.Adam6217:
                    #region
                    // The analog channel count comes from the device's cloud profile (Profile.AIn)
                    // rather than from the local channel tables, and no Average node is added.
                    iTotal = deviceInfo.Profile.AIn;
                    treeView1.BeginUpdate();
                    for (i = 0; i < iTotal; i++)
                    {
                        tn = new TreeNode("Ch-" + i.ToString());
                        tn.ImageIndex = 25;
                        tn.SelectedImageIndex = 26;
                        tn.Tag = i;
                        selectedNode.Nodes.Add(tn);
                    }

                    treeView1.EndUpdate();

                    FormCloudAiDoView frmCloudAiDoCh = new FormCloudAiDoView(ref statusStripMain, ref treeView1, deviceInfo);
                    SetActiveForm(frmCloudAiDoCh);
                    #endregion
                    break;
                case Adam6000Type.Adam16024:
                    #region
                    // AI/AO and AO/DI devices get a view but no channel nodes.
                    FormCloudAiAoView  frmCloudAiAoCh = new FormCloudAiAoView(ref statusStripMain,ref treeView1, deviceInfo);
                    SetActiveForm(frmCloudAiAoCh);
                    #endregion
                    break;
                case Adam6000Type.Adam6224:
                    #region
                    FormCloudAoDiView frmCloudAoDiCh = new FormCloudAoDiView(ref statusStripMain, ref treeView1, deviceInfo);
                    SetActiveForm(frmCloudAoDiCh);
                    #endregion
                    break;
                case Adam6000Type.Adam6050:
                case Adam6000Type.Adam6051:
                case Adam6000Type.Adam6052:
                case Adam6000Type.Adam6060:
                case Adam6000Type.Adam6066:
                case Adam6000Type.Adam6250:
                case Adam6000Type.Adam6251:
                case Adam6000Type.Adam6256:
                case Adam6000Type.Adam6260:
                case Adam6000Type.Adam6266:
                    #region
                    // Digital cloud devices use the 0/100/200 tag layout without a relay split,
                    // which AfterSelect_EdgeHubChannel decodes.
                    treeView1.BeginUpdate();
                    iTotal = DigitalInput.GetChannelTotal(a6type);
                    for (i = 0; i < iTotal; i++)
                    {
                        tn = new TreeNode("DI_" + i.ToString("00"));
                        tn.ImageIndex = 25;
                        tn.SelectedImageIndex = 26;
                        tn.Tag = i;
                        selectedNode.Nodes.Add(tn);
                    }

                    iTotal = DigitalOutput.GetChannelTotal(a6type);
                    for (i = 0; i < iTotal; i++)
                    {
                        tn = new TreeNode("DO_" + i.ToString("00"));
                        tn.ImageIndex = 25;
                        tn.SelectedImageIndex = 26;
                        tn.Tag = i + 100;
                        selectedNode.Nodes.Add(tn);
                    }

                    iTotal = Counter.GetChannelTotal(a6type);
                    for (i = 0; i < iTotal; i++)
                    {
                        tn = new TreeNode("Cnt_" + i.ToString("00"));
                        tn.ImageIndex = 25;
                        tn.SelectedImageIndex = 26;
                        tn.Tag = i + 200;
                        selectedNode.Nodes.Add(tn);
                    }

                    treeView1.EndUpdate();

                    FormCloudDioView frmCloudDioCh = new FormCloudDioView(ref statusStripMain, ref treeView1, deviceInfo);
                    SetActiveForm(frmCloudDioCh);
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Opens the cloud page for one channel of an EdgeHub device. iCh is the tag of the
        /// selected channel node and is passed on unchanged.
        /// </summary>
        private void AfterSelect_EdgeHubChannel(MqttDeviceInfo deviceInfo, int iCh)
        {
            // Login is checked before the type is parsed, so nothing is opened while logged out.
            if (m_edgeHubLib.IsLogin == false)
            {
                MessageBox.Show("Please login to EdgeHub first.",
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                return;
            }

            Adam6000Type a6type = UtClass.GetAdam6000Type(deviceInfo.DeviceName.Replace("ADAM-", ""));

            switch (a6type)
            {
                case Adam6000Type.Adam6015:
                case Adam6000Type.Adam6017:
                case Adam6000Type.Adam6217:
                case Adam6000Type.Adam16018:
                    // Analog channels all open the alarm view, with the raw tag as the channel
                    // number.
                    FormCloudAlarmChView frmCloudAlarm6018ChView = new FormCloudAlarmChView(deviceInfo, ref statusStripMain, iCh);
                    SetActiveForm(frmCloudAlarm6018ChView);
                    break;
                case Adam6000Type.Adam6050:
                case Adam6000Type.Adam6051:
                case Adam6000Type.Adam6052:
                case Adam6000Type.Adam6060:
                case Adam6000Type.Adam6066:
                case Adam6000Type.Adam6250:
                case Adam6000Type.Adam6251:
                case Adam6000Type.Adam6256:
                case Adam6000Type.Adam6260:
                case Adam6000Type.Adam6266:
                    // Tags below 100 (DI) and from 200 up (counters) share the DI/counter view,
                    // and 100..199 go to the DO view. Tag 205 opens the DI/counter view, while tag
                    // 103 opens the DO view.
                    if ((iCh >= 200) || (iCh < 100))
                    {
                        FormCloudDiCntChView frmCloudDiCntChView = new FormCloudDiCntChView(deviceInfo, ref statusStripMain, iCh);
                        SetActiveForm(frmCloudDiCntChView);
                    }
                    else
                    {
                        FormCloudDoChView frmCloudDoChView = new FormCloudDoChView(deviceInfo, ref statusStripMain, iCh);
                        SetActiveForm(frmCloudDoChView);
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the channel page for a slot module in an ADAM-5000/TCP; only the listed module
        /// types open anything.
        /// </summary>
        private void AfterSelect_ADAM5000TcpChannel(Adam5000Type a5type, int iSlot, int iCh, int iScanInterval)
        {
            switch (a5type)
            {
                case Adam5000Type.Adam5013:
                case Adam5000Type.Adam5017:
                case Adam5000Type.Adam15017:
                case Adam5000Type.Adam25017:
                case Adam5000Type.Adam5018:
                case Adam5000Type.Adam15018:
                case Adam5000Type.Adam35017:
                case Adam5000Type.Adam5080:
                    // The analog modules and the 5080 all use the alarm page, keyed by slot and
                    // channel.
                    frmAlarmSetting = new FormAlarmSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iSlot, iCh, a5type, iScanInterval);
                    SetActiveForm(frmAlarmSetting);
                    break;
                case Adam5000Type.Adam5081:
                    // The 5081 splits by tag. Inputs and counters stay on the alarm page with
                    // their tag unchanged, while outputs go to the DO alarm page with 100
                    // subtracted, so tag 103 becomes output 3.
                    if ((iCh >= 200) || (iCh < 100))
                    {
                        frmAlarmSetting = new FormAlarmSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iSlot, iCh, a5type, iScanInterval);
                        SetActiveForm(frmAlarmSetting);
                    }
                    else
                    {
                        frmDOAlarmSetting = new FormDOAlarmSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iSlot, (iCh - 100), a5type, iScanInterval);
                        SetActiveForm(frmDOAlarmSetting);
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the channel page for ADAM-6000 modules from the older page set; none of these
        /// constructors takes the Modbus XML.
        /// </summary>
        private void AfterSelect_ADAM6000Channel(Adam6000Type a6type, int iCh, int iScanInterval)
        {
            switch (a6type)
            {
                case Adam6000Type.Adam6015:
                case Adam6000Type.Adam6017:
                case Adam6000Type.Adam6018:
                case Adam6000Type.Adam16018:
                    frmAlarmSetting = new FormAlarmSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iCh, a6type, iScanInterval);
                    SetActiveForm(frmAlarmSetting);
                    break;
                case Adam6000Type.Adam6050:
                case Adam6000Type.Adam6051:
                case Adam6000Type.Adam6052:
                case Adam6000Type.Adam6055:
                case Adam6000Type.Adam6060:
                case Adam6000Type.Adam6066:
                case Adam6000Type.Adam26050:
                case Adam6000Type.Adam26051:
                case Adam6000Type.Adam26060:
                    // This is the same tag split as the EdgeHub handler. DI and counter tags go to
                    // the DI/counter page, and output tags 100..199 go to the DO page with the tag
                    // unchanged.
                    if ((iCh >= 200) || (iCh < 100))
                    {
                        frmDICounterSetting = new FormDICounterSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iCh, a6type, iScanInterval);
                        SetActiveForm(frmDICounterSetting);
                    }
                    else
                    {
                        frmDOSetting = new FormDOSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iCh, a6type, iScanInterval);
                        SetActiveForm(frmDOSetting);
                    }
                    break;
            }
        }
        /// <summary>
        /// Does the same dispatch as AfterSelect_ADAM6000Channel over a narrower type list, but
        /// every page also receives m_szLastModbusXml.
        /// </summary>
        private void AfterSelect_ADAM6000Channel2(Adam6000Type a6type, int iCh, int iScanInterval)
        {
            switch (a6type)
            {
                case Adam6000Type.Adam6015:
                case Adam6000Type.Adam6017:
                case Adam6000Type.Adam6018:
                case Adam6000Type.Adam16018:
                    frm62XXAlarmSetting = new Form62XXAlarmSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iCh, a6type, iScanInterval, m_szLastModbusXml);
                    SetActiveForm(frm62XXAlarmSetting);
                    break;
                case Adam6000Type.Adam6050:
                case Adam6000Type.Adam6051:
                case Adam6000Type.Adam6052:
                case Adam6000Type.Adam6060:
                case Adam6000Type.Adam6066:
                    if ((iCh >= 200) || (iCh < 100))
                    {
                        frmDICounterSetting = new FormDICounterSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iCh, a6type, iScanInterval, m_szLastModbusXml);
                        SetActiveForm(frmDICounterSetting);
                    }
                    else
                    {
                        frmDOSetting = new FormDOSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iCh, a6type, iScanInterval, m_szLastModbusXml);
                        SetActiveForm(frmDOSetting);
                    }
                    break;
            }
        }
        /// <summary>
        /// Dispatches channels for ADAM-6200 modules. The DIO list includes the 16268, whose relay
        /// tags from 100 upward reach the DO page.
        /// </summary>
        private void AfterSelect_ADAM6200Channel(Adam6000Type a6type, int iCh, int iScanInterval)
        {
            if ((a6type == Adam6000Type.Adam6250) ||
                (a6type == Adam6000Type.Adam6251) ||
                (a6type == Adam6000Type.Adam6256) ||
                (a6type == Adam6000Type.Adam6260) ||
                (a6type == Adam6000Type.Adam6265) ||
                (a6type == Adam6000Type.Adam16266) ||
                (a6type == Adam6000Type.Adam16268) ||
                (a6type == Adam6000Type.Adam6266) ||
                (a6type == Adam6000Type.Adam2501))
            {
                if ((iCh >= 200) || (iCh < 100))
                {
                    frm62XXDICounterSetting = new Form62XXDICounterSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iCh, a6type, iScanInterval, m_szLastModbusXml);
                    SetActiveForm(frm62XXDICounterSetting);
                }
                else
                {
                    frm62XXDOSetting = new Form62XXDOSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iCh, a6type, iScanInterval, m_szLastModbusXml);
                    SetActiveForm(frm62XXDOSetting);
                }
            }
            else if ((a6type == Adam6000Type.Adam6217) || (a6type == Adam6000Type.Adam6218))
            {
                // Analog channels of the 6217/6218 go to the alarm page along with the Modbus XML.
                frm62XXAlarmSetting = new Form62XXAlarmSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iCh, a6type, iScanInterval, m_szLastModbusXml);
                SetActiveForm(frm62XXAlarmSetting);
            }
        }
        /// <summary>
        /// Dispatches channels for ADAM-6300 modules. The node itself is needed because AI tags
        /// overlap DI tags, and only the text prefix tells them apart.
        /// </summary>
        private void AfterSelect_ADAM6300Channel(Adam6000Type a6type, int iCh, int iScanInterval, TreeNode node)
        {
            switch (a6type)
            {
                case Adam6000Type.Adam6350:
                case Adam6000Type.Adam16360:
                case Adam6000Type.Adam6317:
                case Adam6000Type.Adam6315:
                case Adam6000Type.Adam6366:
                    if (node.Text.StartsWith("AI"))
                    {
                        // The alarm page reads the input by the module's Modbus address table, over
                        // Modbus/TCP, as the ADAM-6000 channel pages do.
                        if (false == RefreshModbusTable())
                        {
                            // If the Modbus table can't be refreshed, break skips both the
                            // connection and the page, so nothing opens.
                            break;
                        }
                        // The Modbus connection is made to the IP held by the UDP object before
                        // the page is created with the shared socket.
                        ConnectSubDeviceModbus(AdamType.Adam6000, m_adamUDP.GetIP());
                        frm63XXAlarmSetting = new Form63XXAlarmSetting(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iCh, a6type, iScanInterval, m_szLastModbusXml);
                        SetActiveForm(frm63XXAlarmSetting);
                    }
                    else
                    {
                        if ((iCh >= 200) || (iCh < 100))
                        {
                            // The 63XX DI/counter and output pages receive null for both the
                            // Modbus socket and the XML argument; only the UDP object is passed to
                            // them.
                            Form63XXDICounterSetting frm63XXDICounterSetting = new Form63XXDICounterSetting(ref statusStripMain, ref m_adamUDP, null, iCh, a6type, iScanInterval, null);
                            SetActiveForm(frm63XXDICounterSetting);
                        }
                        else
                        {
                            Form63XXDOSetting frm63XXDOSetting = new Form63XXDOSetting(ref statusStripMain, ref m_adamUDP, null, iCh, a6type, iScanInterval, null);
                            SetActiveForm(frm63XXDOSetting);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the group-control-logic page for an ADAM-5000/TCP after working out the module
        /// type in each slot.
        /// </summary>
        private void AfterSelect_ADAM5000TCP_GCL(ref ArrayList i_adamList, int iIndex, int[] iTimeOutParameters)
        {
            string[] szSlotName;
            // If GetSlotInfo returns false, this one-entry array and whatever szSlotName the call
            // assigned go to the page unchanged.
            Adam5000Type[] a5000type = new Adam5000Type[1];
            int iSlot = 0;
            if (m_adamUDP.Configuration().GetSlotInfo(out szSlotName))
            {
                a5000type = new Adam5000Type[szSlotName.Length];
                for (iSlot = 0; iSlot < szSlotName.Length; iSlot++)
                {
                    // Empty slot names are skipped, which leaves that slot's type at the enum
                    // default.
                    if (szSlotName[iSlot].Length > 0)
                    {
                        // For the generic names 5000AI/AO/DI/DO, the module name is read from that
                        // slot and mapped through ChangeUnknownNameForTree. Each such query is
                        // followed by a 30 ms pause.
                        if ((szSlotName[iSlot] == "5000AI") ||
                            (szSlotName[iSlot] == "5000AO") ||
                            (szSlotName[iSlot] == "5000DI") ||
                            (szSlotName[iSlot] == "5000DO"))
                        {
                            m_adamUDP.AnalogInput().GetUnknownModuleName(iSlot, out szSlotName[iSlot]);
                            szSlotName[iSlot] = ChangeUnknownNameForTree(szSlotName[iSlot]);
                            System.Threading.Thread.Sleep(30);
                        }
                        // The slot suffix is appended before the type lookup, so a 5017 in slot 2
                        // becomes 5017(S2). The suffixed name is what both GetAdam5000Type and the
                        // page receive.
                        szSlotName[iSlot] += "(S" + iSlot.ToString() + ")";
                        a5000type[iSlot] = this.GetAdam5000Type(szSlotName[iSlot]);
                    }
                }
            }
            frmAdam5000TCP_GCL = new FormAdam5000TCP_GCL(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, a5000type, szSlotName, iIndex, ref i_adamList, iTimeOutParameters);
            SetActiveForm(frmAdam5000TCP_GCL);
        }
        /// <summary>
        /// Uses the same firmware split as the device handler: only newer firmware passes the
        /// Modbus XML to FormGCL.
        /// </summary>
        private void AfterSelect_ADAM6000GCL(Adam6000Type a6type, TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, int[] iTimeOutParameters)
        {
            if (((AdamInformation)i_adamList[iIndex]).FwVer[1] < m_NewAdam6000FwVer)
            {
                frmGCL = new FormGCL(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, a6type, iIndex, ref i_adamList, iTimeOutParameters);
            }
            else
            {
                frmGCL = new FormGCL(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, a6type, iIndex, ref i_adamList, iTimeOutParameters, m_szLastModbusXml);
            }
            SetActiveForm(frmGCL);
        }
        /// <summary>
        /// ADAM-500 modules always use the FormGCL overload without the Modbus XML.
        /// </summary>
        private void AfterSelect_ADAM500GCL(Adam500Type a500type, TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, int[] iTimeOutParameters)
        {
            frmGCL = new FormGCL(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, a500type, iIndex, ref i_adamList, iTimeOutParameters);
            SetActiveForm(frmGCL);
        }
        /// <summary>
        /// ADAM-6200 modules always pass the Modbus XML, with no firmware check.
        /// </summary>
        private void AfterSelect_ADAM6200GCL(Adam6000Type a6type, TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, int[] iTimeOutParameters)
        {
            frmGCL = new FormGCL(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, a6type, iIndex, ref i_adamList, iTimeOutParameters, m_szLastModbusXml);
            SetActiveForm(frmGCL);
        }
        /// <summary>
        /// Loads the ADAM-5510 page from a plug-in assembly by reflection and passes the node's Tag
        /// to it as the PORT property.
        /// </summary>
        private void AfterSelect_ADAM5510Series(TreeNode selectedNode)
        {
            int i5510Type;
            string szDllPath = "", szDllName = "", szDllForm = "";

            // This conversion runs outside the try, so a Tag that can't be converted throws to the
            // caller; a null Tag converts to 0.
            i5510Type = Convert.ToInt32(selectedNode.Tag);

            object frmAdam5510Series;
            String szFormName = "Adam5510S";
            // The file is StartupPath\Plug\Adam5510S.dll and the class is Adam5510S.FormAdam5510S,
            // both built from the one name.
            szDllPath = Application.StartupPath + "\\Plug\\" + szFormName + ".dll";
            szDllName = szFormName;
            szDllForm = "Form" + szFormName;
            try
            {
                System.Reflection.Assembly pluginAssembly = System.Reflection.Assembly.LoadFrom(szDllPath);
                string indirectedClassName = szDllName + "." + szDllForm;
                // GetType returns null for a missing class, and GetProperty returns null for a
                // missing PORT. The exceptions these cause, like a missing file, end up in the
                // catch below.
                Type pluginClassType = pluginAssembly.GetType(indirectedClassName);
                frmAdam5510Series = Activator.CreateInstance(pluginClassType);
                // 設置屬性
                pluginClassType.GetProperty("PORT").SetValue(frmAdam5510Series, i5510Type, null);

                // The instance must derive from Form; otherwise the cast throws and is caught as
                // well.
                SetActiveForm((Form)frmAdam5510Series);
            }
            catch
            {
                // Every failure gets this same message, with no detail about its cause.
                MessageBox.Show("Load DLL file failed!",
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

            }
        }
        /// <summary>
        /// Opens the favorite-group page for the DataTable in dsUserDfd whose name matches the node
        /// text.
        /// </summary>
        private void AfterSelect_FavoriteGroupsGroup(TreeNode selectedNode)
        {
            DataTable dtGroup = dsUserDfd.Tables[selectedNode.Text];

            // The DataTableCollection indexer returns null for an unknown name, so a node without
            // a matching table opens nothing.
            if (dtGroup == null)
            {
                return;
            }
            frmGroupInfo = new FormGroupInfo(ref dtGroup, ref treeView1);
            SetActiveForm(frmGroupInfo);
        }
        #endregion
    }
}

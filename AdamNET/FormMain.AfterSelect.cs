/*
 * Routes each selection in the main device tree to the page and the connection that node needs. A
 * node's Level, ImageIndex, Text and Tag together tell which kind of device it is and where it
 * sits. Tags hold port numbers, module addresses, slot or channel numbers, or indexes into
 * m_adamList, m_adamCloudList and m_edgeHubDeviceInfoList. For each selection the code first
 * builds the connection objects (the serial port in m_adamCom, or the UDP and Modbus sockets),
 * applies their timeouts, and checks passwords or access where required. Only then does it call
 * the AfterSelect_ routine that builds the page. Favorite nodes go through the same steps, but
 * read saved rows in dsUserDfd instead of the search list.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Data;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

using ApaxExceptionHandlers = Advantech.ApaxForm.ApaxExceptionHandlers;

using Advantech.Common;
using Advantech.Adam;

using Advantech.AdamForm;
using Advantech.ApaxForm;
using Advantech.BrilatiaForm;
using Advantech.WsnForm;
using Advantech.Cloud;
using Advantech.RFID;
using Advantech.IOUserCtl;
using ValvaVia;
using Adam5550_inter;

// for MQTT
using Advantech.AdamMqttClientHelper;

using Advantech.EdgeHub;
using Advantech.EdgeHub.Library;

using System.Net.NetworkInformation; // for Ping
using System.Text.RegularExpressions;

using System.Windows.Forms.VisualStyles;


namespace AdamNET
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tree selection handler. The first segment of the node's FullPath picks the branch
        /// (Serial, Ethernet, Favorite, ADAM, Wireless, Local, RFID, cloud, Edge Hub), and
        /// e.Node.Level picks the depth inside that branch. Most branches replace the shared
        /// connection fields (m_adamCom, m_adamUDP, m_adamModbusSocket) with new objects before the
        /// page for the node is built.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Clears the current page before any branch runs. If a port or connection fails below,
            // the right pane stays empty and no stale page from an earlier node is left showing.
            SetActiveForm(null);

            #region COM
            // IndexOf(...) == 0 is a prefix test on the full tree path, so the order of these
            // else-if branches matters. A root whose text begins with another root's name would be
            // caught by whichever branch comes first.
            if (e.Node.FullPath.IndexOf("Serial") == 0)
            {
                // The switch covers levels 0 to 4. A deeper node under Serial matches no case, so
                // nothing happens apart from the menu and toolbar refresh at the end of the
                // handler.
                switch (e.Node.Level)
                {
                    // Level 0 is the Serial root. It opens an info page that holds no port.
                    case 0:
                        // A new Form4k5k is built on every selection of the Serial root and stored
                        // in frm4k5k, replacing the instance from the previous visit.
                        // SetActiveForm then makes that new instance the active page.
                        frm4k5k = new Form4k5k();

                        // The customized support text is optional. When it is null, the page keeps
                        // its default text.
                        if (m_customizedSettings != null)
                            frm4k5k.richTextBox1.Text = m_customizedSettings.CustomSerialSupportInfo;

                        SetActiveForm(frm4k5k);
                        break;

                    // For a COM node, the Tag is cast straight to int, so Tag must be a boxed int.
                    // A Tag of any other type throws InvalidCastException here, while the deeper
                    // levels use Convert.ToInt32 instead.
                    case 1://COM Level
                        {
                            int iPort = (int)e.Node.Tag;
                            // The port is opened before the settings page is built. The page only
                            // appears when the open succeeds.
                            m_adamCom = new AdamCom(iPort);

                            // open Com
                            if (m_adamCom.OpenComPort())
                            {
                                // comSet is indexed by port number, so it must have an entry for
                                // every port number that can appear in a Tag. The entry is passed
                                // by ref so the page can edit the stored settings in place.
                                frmCom = new FormComPort(iPort, ref comSet[iPort]);
                                // The device, slot and channel cases below read Baudrate,
                                // Databits, Parity, Stopbits, Timeout and ScanInterval from this
                                // same comSet[iPort] entry. The COM page and every node under that
                                // port therefore share one settings record.
                                SetActiveForm(frmCom);
                            }
                            else
                            {
                                // On a failed open the field is set back to null, so later code
                                // never sees a port object that is not open.
                                m_adamCom = null;
                                // The message is built from the port number, so a Tag of 3 gives
                                // the first line "Open COM3 failed!". The same text is repeated in
                                // every serial path below, including the favorite and wireless
                                // ones, so any change to it has to be made in each copy.
                                MessageBox.Show("Open COM" + iPort.ToString() + " failed!\n" +
                                                "Please make sure no other applicaiton using the port!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        } break;

                    // A device node sits under its COM node. The parent's Tag gives the port, and
                    // this node's Tag gives the module address.
                    case 2://Device Level
                        {
                            // Convert.ToInt32 accepts a boxed int, any other convertible number,
                            // or a numeric string, and it returns 0 for a null Tag. A COM node
                            // without a Tag therefore sends a device selection to port 0 instead
                            // of throwing, unlike the direct cast at level 1.
                            int iPort = Convert.ToInt32(e.Node.Parent.Tag);
                            // The device node's Tag is the module address. It is not used to open
                            // the port; it is only handed to the device routine below.
                            int iAddr = Convert.ToInt32(e.Node.Tag);

                            // Every depth builds its own AdamCom for the port. After this case,
                            // m_adamCom holds the port of the node selected last, or null when
                            // that open failed.
                            m_adamCom = new AdamCom(iPort);

                            // OpenComPort reports success through its bool result. When the device
                            // image matches none of the nine branches below, the port stays open
                            // and configured with the saved framing, but no page is shown.
                            if (m_adamCom.OpenComPort())
                            {
                                // Serial framing comes from the port's saved settings. Flow
                                // control is always NONE.
                                m_adamCom.SetComPortState(comSet[iPort].Baudrate, comSet[iPort].Databits, comSet[iPort].Parity,
                                                            comSet[iPort].Stopbits, FlowControl.NONE);
                                // The same saved Timeout value fills all three nonzero timeout
                                // slots, and the other two slots are left at 0.
                                m_adamCom.SetComPortTimeout(comSet[iPort].Timeout, comSet[iPort].Timeout, 0, comSet[iPort].Timeout, 0);

                                // DeviceImageList
                                if (e.Node.ImageIndex == 13) // 4000_Ascii_On
                                {
                                    // The checksum flag has to be set before the device routine
                                    // runs, because that routine talks over m_adamCom. For
                                    // ASCII-on images the flag is true, for ASCII-off images it is
                                    // false, and the MODBUS branches leave it unchanged.
                                    m_adamCom.Checksum = true;
                                    // The 4000 type is parsed from the node's display text.
                                    // Renaming nodes changes which type is detected.
                                    Adam4000Type type = GetAdam4000Type(e.Node.Text);
                                    // The 4000 ASCII routine receives the port, the address and
                                    // the scan interval saved for this port. The interval
                                    // therefore comes from the COM page's settings for this port,
                                    // not from one global value.
                                    AfterSelect_ADAM4000DeviceASCII(type, e.Node, iPort, iAddr, comSet[iPort].ScanInterval);
                                }
                                else if (e.Node.ImageIndex == 11) // 4000_Ascii_Off
                                {
                                    // Image 11 differs from image 13 only in the Checksum flag;
                                    // the type parsing and the routine are the same.
                                    m_adamCom.Checksum = false;
                                    Adam4000Type type = GetAdam4000Type(e.Node.Text);
                                    AfterSelect_ADAM4000DeviceASCII(type, e.Node, iPort, iAddr, comSet[iPort].ScanInterval);
                                }
                                else if (e.Node.ImageIndex == 15) // 4000_MODBUS_RTU
                                {
                                    Adam4000Type type = GetAdam4000Type(e.Node.Text);
                                    // MODBUS RTU also passes the baud rate, cast from the Baudrate
                                    // enum to int.
                                    AfterSelect_ADAM4000DeviceMODBUS(type, e.Node, iPort, iAddr, comSet[iPort].ScanInterval, (int)comSet[iPort].Baudrate);
                                }
                                else if (e.Node.ImageIndex == 19) // 5000_Ascii_On
                                {
                                    m_adamCom.Checksum = true;
                                    // The 5000 series routine takes only the node and the address.
                                    // The scan interval is not passed here, unlike the 4000 and
                                    // 500 routines.
                                    AfterSelect_ADAM5000DeviceASCII(e.Node, iAddr);
                                }
                                else if (e.Node.ImageIndex == 17) // 5000_Ascii_Off
                                {
                                    m_adamCom.Checksum = false;
                                    AfterSelect_ADAM5000DeviceASCII(e.Node, iAddr);
                                }
                                else if (e.Node.ImageIndex == 21) // 5000_MODBUS
                                {
                                    // Like the ASCII routine above it, the 5000 MODBUS device
                                    // routine gets only the node and the address. The port is
                                    // already open and framed with the saved settings when it
                                    // runs.
                                    AfterSelect_ADAM5000DeviceMODBUS(e.Node, iAddr);
                                }
                                else if (e.Node.ImageIndex == 84) // 500_Ascii_On
                                {
                                    m_adamCom.Checksum = true;
                                    // The 500 series has its own type parser, GetAdam500Type. It
                                    // runs on the node's display text in the same way
                                    // GetAdam4000Type runs for the 4000 images.
                                    Adam500Type type = GetAdam500Type(e.Node.Text);
                                    AfterSelect_ADAM500DeviceASCII(type, e.Node, iPort, iAddr, comSet[iPort].ScanInterval);
                                }
                                else if (e.Node.ImageIndex == 82) // 500_Ascii_Off
                                {
                                    m_adamCom.Checksum = false;
                                    Adam500Type type = GetAdam500Type(e.Node.Text);
                                    AfterSelect_ADAM500DeviceASCII(type, e.Node, iPort, iAddr, comSet[iPort].ScanInterval);
                                }
                                else if (e.Node.ImageIndex == 86) // 500_MODBUS_RTU
                                {
                                    Adam500Type type = GetAdam500Type(e.Node.Text);
                                    // As for 4000 MODBUS RTU, the baud rate is also passed as the
                                    // int value of the Baudrate enum. It is the same saved value
                                    // that SetComPortState applied to the port above, so the
                                    // routine and the port use one value.
                                    AfterSelect_ADAM500DeviceMODBUS(type, e.Node, iPort, iAddr, comSet[iPort].ScanInterval, (int)comSet[iPort].Baudrate);
                                }
                            }
                            else
                            {
                                m_adamCom = null;
                                MessageBox.Show("Open COM" + iPort.ToString() + " failed!\n" +
                                                "Please make sure no other applicaiton using the port!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        } break;

                    // Level 3 is a child of a device node. Under a 4000 device it is a channel,
                    // and under a 5000 device it is a slot. Which one is decided by the parent's
                    // image, not by this node's own image.
                    case 3://Slot of ADAM-5000 ASCII Level
                        {
                            // The port comes from two levels up and the address from one level up.
                            int iPort = Convert.ToInt32(e.Node.Parent.Parent.Tag);
                            // Example: with a COM node Tag of 2, a device Tag of 5 and a selected
                            // node Tag of 1, iPort is 2 and iAddr is 5. The branch below reads 1
                            // as a channel under a 4000 device, or as a slot under a 5000 device.
                            int iAddr = Convert.ToInt32(e.Node.Parent.Tag);

                            // The port is opened again for each slot or channel selection. The
                            // AdamCom left by the device node is replaced by this new object in
                            // m_adamCom.
                            m_adamCom = new AdamCom(iPort);
                            if (m_adamCom.OpenComPort())
                            {
                                m_adamCom.SetComPortState(comSet[iPort].Baudrate, comSet[iPort].Databits, comSet[iPort].Parity,
                                                            comSet[iPort].Stopbits, FlowControl.NONE);
                                // The five timeout slots get the saved value in positions one, two
                                // and four, and 0 in positions three and five. A saved Timeout of
                                // 500 gives the call (500, 500, 0, 500, 0). Device, slot and
                                // channel selections all use this same pattern.
                                m_adamCom.SetComPortTimeout(comSet[iPort].Timeout, comSet[iPort].Timeout, 0, comSet[iPort].Timeout, 0);
                                // A parent image outside the six values tested here leaves the
                                // port open and framed with no page shown. This is what happens
                                // under a device with image 82, 84 or 86, which has no branch at
                                // this depth.
                                if (e.Node.Parent.ImageIndex == 13) // 4000_Ascii_On
                                {
                                    m_adamCom.Checksum = true;
                                    // For the 4000 series, this node's Tag is the channel number,
                                    // and the type comes from the parent device's text.
                                    int iCh = Convert.ToInt32(e.Node.Tag);
                                    Adam4000Type type = GetAdam4000Type(e.Node.Parent.Text);
                                    // The channel routine gets the address and the channel number
                                    // but not the port number, unlike the device routine at level
                                    // 2.
                                    AfterSelect_ADAM4100ChannelASCII(type, e.Node, iAddr, iCh, comSet[iPort].ScanInterval);
                                }
                                else if (e.Node.Parent.ImageIndex == 11) // 4000_Ascii_Off
                                {
                                    m_adamCom.Checksum = false;
                                    int iCh = Convert.ToInt32(e.Node.Tag);
                                    Adam4000Type type = GetAdam4000Type(e.Node.Parent.Text);
                                    AfterSelect_ADAM4100ChannelASCII(type, e.Node, iAddr, iCh, comSet[iPort].ScanInterval);
                                }
                                else if (e.Node.Parent.ImageIndex == 15) // 4000_MODBUS_RTU
                                {
                                    int iCh = Convert.ToInt32(e.Node.Tag);
                                    Adam4000Type type = GetAdam4000Type(e.Node.Parent.Text);
                                    // The MODBUS channel call takes the same arguments as the
                                    // ASCII one. No baud rate is passed at this depth, unlike the
                                    // device-level MODBUS RTU call.
                                    AfterSelect_ADAM4100ChannelMODBUS(type, e.Node, iAddr, iCh, comSet[iPort].ScanInterval);
                                }
                                else if (e.Node.Parent.ImageIndex == 19) // 5000_Ascii_On
                                {
                                    m_adamCom.Checksum = true;
                                    // For the 5000 series, this node's Tag is the slot number, and
                                    // the type comes from this slot node's own text.
                                    int iSlot = Convert.ToInt32(e.Node.Tag);
                                    Adam5000Type type = GetAdam5000Type(e.Node.Text);
                                    // Slot routines get the address, the slot number and the saved
                                    // scan interval, while the 5000 device routine at level 2 gets
                                    // no interval.
                                    AfterSelect_ADAM5000SlotASCII(type, e.Node, iAddr, iSlot, comSet[iPort].ScanInterval);
                                }
                                else if (e.Node.Parent.ImageIndex == 17) // 5000_Ascii_Off
                                {
                                    m_adamCom.Checksum = false;
                                    int iSlot = Convert.ToInt32(e.Node.Tag);
                                    Adam5000Type type = GetAdam5000Type(e.Node.Text);
                                    AfterSelect_ADAM5000SlotASCII(type, e.Node, iAddr, iSlot, comSet[iPort].ScanInterval);
                                }
                                else if (e.Node.Parent.ImageIndex == 21) // 5000_MODBUS
                                {
                                    int iSlot = Convert.ToInt32(e.Node.Tag);
                                    Adam5000Type type = GetAdam5000Type(e.Node.Text);
                                    // The MODBUS slot routine takes the same arguments as the
                                    // ASCII slot routine. The only difference is that Checksum is
                                    // not assigned in this branch.
                                    AfterSelect_ADAM5000SlotMODBUS(type, e.Node, iAddr, iSlot, comSet[iPort].ScanInterval);
                                }
                            }
                            else
                            {
                                m_adamCom = null;
                                MessageBox.Show("Open COM" + iPort.ToString() + " failed!\n" +
                                                "Please make sure no other applicaiton using the port!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        } break;

                    // Level 4 exists only under ADAM-5000 slots: port, then device, then slot,
                    // then channel. Only the ASCII device images are handled, so a MODBUS 5000
                    // parent (image 21) opens the port but shows no page.
                    case 4://Channel of ADAM-5000 series Level
                        {
                            // Example: Tags of 1, 3, 2 and 0 from the COM node down give port 1,
                            // address 3, slot 2 and channel 0. All four Tags are converted before
                            // the port is opened, so a Tag that is not numeric throws
                            // FormatException before any port is touched.
                            int iPort = Convert.ToInt32(e.Node.Parent.Parent.Parent.Tag);
                            int iAddr = Convert.ToInt32(e.Node.Parent.Parent.Tag);
                            int iSlot = Convert.ToInt32(e.Node.Parent.Tag);
                            int iCh = Convert.ToInt32(e.Node.Tag);

                            m_adamCom = new AdamCom(iPort);
                            if (m_adamCom.OpenComPort())
                            {
                                m_adamCom.SetComPortState(comSet[iPort].Baudrate, comSet[iPort].Databits, comSet[iPort].Parity,
                                                            comSet[iPort].Stopbits, FlowControl.NONE);
                                m_adamCom.SetComPortTimeout(comSet[iPort].Timeout, comSet[iPort].Timeout, 0, comSet[iPort].Timeout, 0);
                                if (e.Node.Parent.Parent.ImageIndex == 19) // 5000_Ascii_On
                                {
                                    m_adamCom.Checksum = true;
                                    // The module type is read from the slot node, which is the
                                    // parent, because a channel node carries no type text.
                                    Adam5000Type type = GetAdam5000Type(e.Node.Parent.Text);
                                    // The channel routine is given only numbers, the type and the
                                    // scan interval, with no TreeNode, unlike the level 2 and
                                    // level 3 routines.
                                    AfterSelect_ADAM5000ChannelASCII(type, iAddr, iSlot, iCh, comSet[iPort].ScanInterval);
                                }
                                else if (e.Node.Parent.Parent.ImageIndex == 17) // 5000_Ascii_Off
                                {
                                    m_adamCom.Checksum = false;
                                    Adam5000Type type = GetAdam5000Type(e.Node.Parent.Text);
                                    AfterSelect_ADAM5000ChannelASCII(type, iAddr, iSlot, iCh, comSet[iPort].ScanInterval);
                                }
                            }
                            else
                            {
                                m_adamCom = null;
                                MessageBox.Show("Open COM" + iPort.ToString() + " failed!\n" +
                                                "Please make sure no other applicaiton using the port!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        } break;
                }
            }
            #endregion

            #region ETHERNET
            else if (e.Node.FullPath.IndexOf(EthernetTreeNodeName) == 0)
            {
                // In the Ethernet tree, level 0 is the root, level 1 is a subnet, level 2 is a
                // device, level 3 is a slot or sub-device, and level 4 is a channel.
                switch (e.Node.Level)
                {
                    // Neither the root page nor a subnet page opens a socket. Only levels 2 to 4
                    // read m_adamList and build connections, and a deeper node matches no case.
                    case 0:
                        {
                            // The root page gets the adapter list, and the second argument is
                            // true. The timeout array and the super password are passed by ref, so
                            // edits made on this page change the fields that later connections
                            // read.
                            frmTCP = new FormTCPIP(m_szAdapters, true, ref m_iTimeout, ref m_szSuperPwd, m_userAssignedPort);

                            // Without customized settings the page keeps its own default support
                            // text, the same rule as for the Serial root.
                            if (m_customizedSettings != null)
                                frmTCP.CustomRtbInfoText = m_customizedSettings.CustomEthernetSupportInfo;

                            // The checked state of the menu item decides whether the page shows
                            // the user-specified local port setting. The subnet case makes the
                            // same call, so both pages follow the menu.
                            frmTCP.ShowUserSpecifiedLocalPortRegistrySetting(showDeviceSearchLocalPortToolStripMenuItem.Checked);
                            SetActiveForm(frmTCP);
                        } break;

                    case 1:
                        {
                            // A subnet node passes its own text in place of the adapter list, with
                            // the flag set to false.
                            frmTCP = new FormTCPIP(e.Node.Text, false, ref m_iTimeout, ref m_szSuperPwd, m_userAssignedPort);

                            if (m_customizedSettings != null)
                                frmTCP.CustomRtbInfoText = m_customizedSettings.CustomEthernetSupportInfo;

                            frmTCP.ShowUserSpecifiedLocalPortRegistrySetting(showDeviceSearchLocalPortToolStripMenuItem.Checked);
                            SetActiveForm(frmTCP);
                        } break;

                    // A device node's Tag is an index into m_adamList. It must stay in step with
                    // the list built by the last search, or the wrong device is opened or the
                    // index goes out of range.
                    case 2:
                        {
                            // Convert.ToInt32 returns 0 for a null Tag, so a device node with no
                            // Tag opens the first entry of m_adamList instead of failing.
                            int iIndex = Convert.ToInt32(e.Node.Tag);
                            // The explicit cast throws InvalidCastException if the entry is not an
                            // AdamInformation, and an index at or past the end of the list throws
                            // before the cast.
                            AdamInformation adamInfo = (AdamInformation)m_adamList[iIndex];
                            Byte[] IP;
                            String szIP;

                            IP = adamInfo.IP;
                            // The IP address is built from the first four bytes of the stored
                            // address, as in 192.168.1.10. The device's IP array must therefore
                            // hold at least four bytes.
                            szIP = string.Format("{0}.{1}.{2}.{3}", IP[0], IP[1], IP[2], IP[3]);
                            // A fresh UDP socket replaces m_adamUDP for every device selection. It
                            // takes the shared Ethernet timeouts from m_iTimeout, not the favorite
                            // ones, and it stays unconnected until one of the branches below
                            // connects it.
                            m_adamUDP = new AdamSocket();
                            // Only the first three timeout values go to the socket. m_iTimeout[3]
                            // is used later as a scan or poll interval.
                            m_adamUDP.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);

                            // Image 7 marks the local subnet and image 9 marks another subnet.
                            // Only local-subnet devices get the duplicate-IP check and the full
                            // device pages.
                            if (e.Node.Parent.ImageIndex == 7)//Local Subnet
                            {
                                // Duplicate IP reassignment avoidance
                                if (IsDuplicateDeviceIpAddress(e.Node.Parent, szIP, iIndex))
                                {
                                    // In the duplicate-IP case, most branches connect and then
                                    // show the simpler page used for other subnets
                                    // (AfterSelect_OtherLanDevice or AfterSelect_OtherLanDevice2)
                                    // instead of the full device page. Only images 54 to 56, 37,
                                    // 39, 61 and 62 still reach their own handlers.
                                    if (e.Node.ImageIndex == 52)//ADAM-5510E
                                    {
                                        m_adamUDP.Connect(AdamType.Adam5000TCP, szIP, ProtocolType.Udp);
                                        AfterSelect_OtherLanDevice(e.Node);
                                    }
                                    else if (e.Node.ImageIndex == 53 && (adamInfo.FwVer[1] < m_NewAdam6000FwVer))
                                    {
                                        // The two image 53 tests compare the second firmware byte
                                        // with m_NewAdam6000FwVer using < and >=, so every image
                                        // 53 device takes exactly one of them. A firmware byte
                                        // equal to the threshold goes to the newer page.
                                        m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);
                                        AfterSelect_OtherLanDevice(e.Node);
                                    }
                                    else if (e.Node.ImageIndex == 53 && (adamInfo.FwVer[1] >= m_NewAdam6000FwVer))
                                    {
                                        m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);
                                        AfterSelect_OtherLanDevice2(e.Node);
                                    }
                                    else if (e.Node.ImageIndex == 57 || e.Node.ImageIndex == 58 || e.Node.ImageIndex == 59)
                                    {
                                        // Images 57 to 59 get no connect before the page, so
                                        // AfterSelect_OtherLanDevice2 runs with m_adamUDP created
                                        // and timed but not connected.
                                        AfterSelect_OtherLanDevice2(e.Node);
                                    }
                                    else if (e.Node.ImageIndex == 50)//Adam6200
                                    {
                                        m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                        AfterSelect_OtherLanDevice2(e.Node);
                                    }
                                    else if (e.Node.ImageIndex == 74)//Adam6200
                                    {
                                        // Images 50, 74 and 76 all connect with the Adam6200 type
                                        // in this case. Outside the duplicate case, image 74 uses
                                        // Adam6200H when the DeviceID pair matches.
                                        m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                        AfterSelect_OtherLanDevice2(e.Node);
                                    }
                                    else if (e.Node.ImageIndex == 76)//Adam6200
                                    {
                                        m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                        AfterSelect_OtherLanDevice2(e.Node);
                                    }
                                    else if (e.Node.ImageIndex == 54)//Apax-5070
                                    {
                                        // In the duplicate case, APAX-5070 clears the Modbus
                                        // socket and opens its form directly with ModuleSlotInfo
                                        // set to null, so no slot data is loaded.
                                        m_adamModbusSocket = null;
                                        // e.Node is a property and cannot be passed by ref, so it
                                        // is first copied into a local. The other by-ref arguments
                                        // are fields and the local adamInfo.
                                        TreeNode node = e.Node;
                                        frmApax5070 = new FormApax5070(ref statusStripMain, ref adamInfo, ref node, ref treeView1);
                                        frmApax5070.ModuleSlotInfo = null;
                                        SetActiveForm(frmApax5070);
                                    }
                                    else if (e.Node.ImageIndex == 55)//Apax-5071
                                    {
                                        // Images 55 and 56 build a typed Modbus socket with the
                                        // shared timeouts even in the duplicate case. They then
                                        // call the same AfterSelect_APAXEiPnDevice handler as the
                                        // normal path below.
                                        m_adamModbusSocket = new AdamSocket(AdamType.Apax5071);
                                        m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                        AfterSelect_APAXEiPnDevice(szIP, e.Node, ref m_adamList, iIndex);
                                    }
                                    else if (e.Node.ImageIndex == 56)//Apax-5072
                                    {
                                        m_adamModbusSocket = new AdamSocket(AdamType.Apax5072);
                                        m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                        AfterSelect_APAXEiPnDevice(szIP, e.Node, ref m_adamList, iIndex);
                                    }
                                    else if (e.Node.ImageIndex == 37 || e.Node.ImageIndex == 39)//WISE-4000LAN
                                    {
                                        // The WISE-4000 LAN entries reuse the Apax5072 socket type
                                        // together with the EtherNet/IP-Profinet style handler.
                                        m_adamModbusSocket = new AdamSocket(AdamType.Apax5072);
                                        m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                        AfterSelect_ADAMEiPnDevice(szIP, e.Node, ref m_adamList, iIndex);
                                    }
                                    else if (e.Node.ImageIndex == 61 || e.Node.ImageIndex == 62)//BRILATIA-5070
                                    {
                                        // The duplicate path connects m_adamUDP with the
                                        // Brilatia5070 type first. The normal local path further
                                        // down calls the same handler without connecting.
                                        m_adamUDP.Connect(AdamType.Brilatia5070, szIP, ProtocolType.Udp);
                                        AfterSelect_BRILATIA5070Device(szIP, e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                    }
                                    // This message runs after whichever branch above matched,
                                    // including when none matched. The break that follows stops
                                    // the normal device handling below.
                                    MessageBox.Show(
                                        "Duplicate IP address assignments on the same network ,\nPlease reconfigure a different IP address .",
                                        "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }

                                // Image 52 is shared. When DeviceID[0] is 86, the device opens as
                                // a web page instead of the 5000 TCP page, so this test must come
                                // before the plain image 52 branch.
                                if (e.Node.ImageIndex == 52 && adamInfo.DeviceID[0] == 86)
                                {
                                    // WISE-4000
                                    AfterSelect_LoadDeviceWebPage(ref m_adamList, ref m_adamNetList, iIndex, false);
                                    break;
                                }

                                // Any image 52 device that is not DeviceID 86 is handled as a 5000
                                // TCP device.
                                if (e.Node.ImageIndex == 52)//ADAM-5560 AdamSlot
                                {
                                    // The normal Ethernet paths pass m_adamList, the real index
                                    // and true as the fourth argument. The favorite paths pass
                                    // m_adamList_Group, index 0 and false. The flag is the one
                                    // argument that tells the two kinds of call apart.
                                    m_adamUDP.Connect(AdamType.Adam5000TCP, szIP, ProtocolType.Udp);
                                    AfterSelect_ADAM5000TcpDevice(e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }

                                else if (e.Node.ImageIndex == 53 && adamInfo.DeviceID[0] == 103)
                                {
                                    // ET2050 (IO-6000)
                                    AfterSelect_LoadDeviceWebPage(ref m_adamList, ref m_adamNetList, iIndex, false);
                                }

                                else if (e.Node.ImageIndex == 53 && adamInfo.DeviceID[0] == 99)
                                {
                                    // Adam 6300 old type
                                    m_adamUDP.Connect(AdamType.Adam6300, szIP, ProtocolType.Udp);
                                    // This DeviceID 99 test, and the DeviceID 103 test before it,
                                    // must stay above the firmware tests on image 53 further down.
                                    // Otherwise those devices would be routed by their firmware
                                    // byte to the plain device pages.
                                    AfterSelect_ADAM6000Device2(e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 88 && adamInfo.DeviceID[0] == 5 && (adamInfo.DeviceID[1] == 0 || adamInfo.DeviceID[1] == 24))
                                {
                                    // ADAM-5024D, ADAM-5028D
                                    m_adamUDP.Connect(AdamType.Adam500, szIP, ProtocolType.Udp);
                                    // Image 88 is handled here only for DeviceID 5 with a second
                                    // byte of 0 or 24. Any other image 88 device on the local
                                    // subnet matches no branch, shows no page, and leaves
                                    // m_adamUDP unconnected.
                                    AfterSelect_ADAM500_ADAM200Device(e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 90)
                                {
                                    // ADAM-6300 new type TCP
                                    m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);
                                    // Image 90 connects with the Adam6000 type and uses the same
                                    // handler as the image 88 case, not the handlers used for
                                    // DeviceID 99.
                                    AfterSelect_ADAM500_ADAM200Device(e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 53 && (adamInfo.FwVer[1] < m_NewAdam6000FwVer))
                                {
                                    // ADAM-6000
                                    m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);
                                    AfterSelect_ADAM6000Device(e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 53 && (adamInfo.FwVer[1] >= m_NewAdam6000FwVer))
                                {
                                    // ADAM-6000  FW 006bxx
                                    m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);
                                    AfterSelect_ADAM6000Device2(e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 92)
                                {
                                    // Image 92 calls its handler without connecting m_adamUDP
                                    // first, as the web-page branches and several typed-socket
                                    // branches below also do.
                                    AfterSelect_ADAM6000ModSecuDevice(e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 50)//Adam6200
                                {
                                    m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                    AfterSelect_ADAM6200Device(e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 74)
                                {
                                    // Image 74 picks the 6200H protocol only when DeviceID is
                                    // exactly 98 followed by 104. Any other value falls back to
                                    // the plain 6200 type.
                                    if ((adamInfo.DeviceID[0] == 98) && (adamInfo.DeviceID[1] == 104))
                                    {
                                        // ADAM-6200H
                                        m_adamUDP.Connect(AdamType.Adam6200H, szIP, ProtocolType.Udp);
                                    }
                                    else
                                    {
                                        // ADAM-6200 & AMAT-6200
                                        m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                    }
                                    AfterSelect_ADAM6200Device(e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 76)//Adam6200L,E
                                {
                                    m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                    AfterSelect_ADAM6200Device(e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 57 || e.Node.ImageIndex == 58 || e.Node.ImageIndex == 59)
                                {
                                    // Images 57 to 59 open the device's web page. Every
                                    // search-list call passes false as the last argument, while
                                    // the favorite calls further down pass true.
                                    AfterSelect_LoadDeviceWebPage(ref m_adamList, ref m_adamNetList, iIndex, false);
                                }
                                else if (e.Node.ImageIndex == 54)//Apax-5070
                                {
                                    // This path builds a full APAX-5070 socket, unlike the
                                    // duplicate path above, which passes a null socket.
                                    m_adamModbusSocket = new AdamSocket(AdamType.Apax5070);
                                    m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                    // The typed socket is stored in m_adamModbusSocket and timed
                                    // before the handler is called, so it is already in place when
                                    // the handler runs. The IP string is also passed directly.
                                    AfterSelect_APAX5070Device(szIP, e.Node, ref m_adamList, iIndex, true);
                                }
                                else if (e.Node.ImageIndex == 55)//Apax-5071
                                {
                                    m_adamModbusSocket = new AdamSocket(AdamType.Apax5071);
                                    m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                    AfterSelect_APAXEiPnDevice(szIP, e.Node, ref m_adamList, iIndex);
                                }
                                else if (e.Node.ImageIndex == 56)//Apax-5072
                                {
                                    m_adamModbusSocket = new AdamSocket(AdamType.Apax5072);
                                    m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                    AfterSelect_APAXEiPnDevice(szIP, e.Node, ref m_adamList, iIndex);
                                }
                                else if (e.Node.ImageIndex == 37 || e.Node.ImageIndex == 39)//WISE-4000LAN
                                {
                                    m_adamModbusSocket = new AdamSocket(AdamType.Apax5072);
                                    m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                    // Images 37 and 39 build the same Apax5072 socket as image 56,
                                    // but they call AfterSelect_ADAMEiPnDevice instead of
                                    // AfterSelect_APAXEiPnDevice.
                                    AfterSelect_ADAMEiPnDevice(szIP, e.Node, ref m_adamList, iIndex);
                                }
                                else if (e.Node.ImageIndex == 61 || e.Node.ImageIndex == 62)//BRILATIA-5070 & BRILATIA-5070L
                                {
                                    AfterSelect_BRILATIA5070Device(szIP, e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                            }
                            else if (e.Node.Parent.ImageIndex == 9)//Other Lan Subnet
                            {
                                // A parent image other than 7 or 9 matches neither branch, so the
                                // device shows no page and m_adamUDP stays created but not
                                // connected. On this subnet, images 54 to 56, 37, 39, 61 and 62
                                // still call the same handlers as on the local subnet.
                                if (e.Node.ImageIndex == 52)//ADAM-5510E
                                {
                                    m_adamUDP.Connect(AdamType.Adam5000TCP, szIP, ProtocolType.Udp);
                                    AfterSelect_OtherLanDevice(e.Node);
                                }
                                else if (e.Node.ImageIndex == 53 && adamInfo.DeviceID[0] == 103)
                                {
                                    // IO-6000
                                    m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);
                                    AfterSelect_OtherLanDevice2(e.Node);
                                }
                                else if (e.Node.ImageIndex == 53 && (adamInfo.FwVer[1] < m_NewAdam6000FwVer))
                                {
                                    m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);
                                    AfterSelect_OtherLanDevice(e.Node);
                                }
                                else if (e.Node.ImageIndex == 53 && (adamInfo.FwVer[1] >= m_NewAdam6000FwVer))
                                {
                                    m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);
                                    AfterSelect_OtherLanDevice2(e.Node);
                                }
                                else if (e.Node.ImageIndex == 57 || e.Node.ImageIndex == 58 || e.Node.ImageIndex == 59)
                                {
                                    AfterSelect_OtherLanDevice2(e.Node);
                                }
                                else if (e.Node.ImageIndex == 50)//Adam6200
                                {
                                    m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                    AfterSelect_OtherLanDevice2(e.Node);
                                }
                                else if (e.Node.ImageIndex == 88)//Adam6200
                                {
                                    // On other subnets, image 88 is handled as an Adam6200 device
                                    // with no DeviceID test. On the local subnet it is taken only
                                    // for DeviceID 5.
                                    m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                    AfterSelect_OtherLanDevice2(e.Node);
                                }
                                else if (e.Node.ImageIndex == 74)//Adam6200
                                {
                                    m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                    AfterSelect_OtherLanDevice2(e.Node);
                                }
                                else if (e.Node.ImageIndex == 76)//Adam6200
                                {
                                    m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                    AfterSelect_OtherLanDevice2(e.Node);
                                }
                                else if (e.Node.ImageIndex == 54)//Apax-5070
                                {
                                    m_adamModbusSocket = new AdamSocket(AdamType.Apax5070);
                                    m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                    AfterSelect_APAX5070Device(szIP, e.Node, ref m_adamList, iIndex, true);
                                }
                                else if (e.Node.ImageIndex == 55)//Apax-5071
                                {
                                    m_adamModbusSocket = new AdamSocket(AdamType.Apax5071);
                                    m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                    AfterSelect_APAXEiPnDevice(szIP, e.Node, ref m_adamList, iIndex);
                                }
                                else if (e.Node.ImageIndex == 56)//Apax-5072
                                {
                                    m_adamModbusSocket = new AdamSocket(AdamType.Apax5072);
                                    m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                    AfterSelect_APAXEiPnDevice(szIP, e.Node, ref m_adamList, iIndex);
                                }
                                else if (e.Node.ImageIndex == 37 || e.Node.ImageIndex == 39)//WISE-4000LAN
                                {
                                    m_adamModbusSocket = new AdamSocket(AdamType.Apax5072);
                                    m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                    AfterSelect_ADAMEiPnDevice(szIP, e.Node, ref m_adamList, iIndex);
                                }
                                else if (e.Node.ImageIndex == 61 || e.Node.ImageIndex == 62)//BRILATIA-5070 & BRILATIA-5070L
                                {
                                    m_adamUDP.Connect(AdamType.Brilatia5070, szIP, ProtocolType.Udp);
                                    AfterSelect_BRILATIA5070Device(szIP, e.Node, ref m_adamList, iIndex, true, m_iTimeout);
                                }
                            }
                        } break;

                    // A sub-device sits one level under a device, so the parent's Tag is the index
                    // into m_adamList.
                    case 3://Sub Device
                        {
                            // The device node one level up holds the index into m_adamList. The
                            // selected node's own Tag, which several branches below read, is a
                            // slot number.
                            int iIndex = Convert.ToInt32(e.Node.Parent.Tag);
                            AdamInformation adamInfo = (AdamInformation)m_adamList[iIndex];
                            Byte[] IP;
                            String szIP;

                            IP = adamInfo.IP;
                            szIP = string.Format("{0}.{1}.{2}.{3}", IP[0], IP[1], IP[2], IP[3]);
                            // Both sockets are rebuilt on every sub-device selection with the
                            // shared timeouts. Any connection made for an earlier node is replaced
                            // before this one is set up.
                            m_adamUDP = new AdamSocket();
                            m_adamUDP.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                            // The Modbus socket is created untyped here. Some branches connect it
                            // later and others replace it with a typed socket.
                            m_adamModbusSocket = new AdamSocket();
                            m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);

                            // This test checks the DeviceID before the parent's image, so it must
                            // stay first. A DeviceID of 99 takes this path whatever image the
                            // parent has.
                            if (adamInfo.DeviceID[0] == 99) // For ADAM-6300 new type
                            {
                                // The password is checked before any connection is opened. A
                                // failure shows the utility's last error and opens nothing.
                                if (Advantech.AdamForm.UtPasswordUtility.Tool_VerifyPassword(AdamType.Adam6300, szIP, ref adamInfo, m_szSuperPwd)) // Case-Insensitive
                                {
                                    // The UDP connection is made only after the password check
                                    // passes. The Modbus socket below is then connected over TCP
                                    // with the Adam6000 type, not with Adam6300.
                                    m_adamUDP.Connect(AdamType.Adam6300, szIP, ProtocolType.Udp);

                                    // create modbus connection, and then retrieve coils through modbus instead of through ADAM protocol
                                    Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Nodes[0].Text);
                                    // Only Adam6350 depends on the firmware detail test. Every
                                    // other parsed type connects the Modbus socket
                                    // unconditionally.
                                    switch (type)
                                    {
                                        case Adam6000Type.Adam6350:
                                            // to separate do modbus or ADAM protocol for read register/coil
                                            if (UtClass.ChkFwDetailVersionSupport(ref m_adamUDP, "1.10 B01") == 1) // since 1.10 B01 can easily use modbus to complete this requirement
                                            {
                                                // For an Adam6350 whose firmware test does not
                                                // return 1, m_adamModbusSocket stays unconnected,
                                                // and the sub-device page is still built below.
                                                m_adamModbusSocket.Connect(AdamType.Adam6000, szIP, ProtocolType.Tcp);
                                            }
                                            break;
                                        default:
                                            m_adamModbusSocket.Connect(AdamType.Adam6000, szIP, ProtocolType.Tcp); // for retrieveing coils through modbus instead of through ADAM protocol
                                            break;
                                    }

                                    AfterSelect_ADAM6000DeviceSub(type, e.Node, ref m_adamList, iIndex, m_iTimeout);
                                }
                                else
                                {
                                    // After a failed check, both new sockets stay unconnected and
                                    // no page is shown. The menu and toolbar refresh at the end
                                    // still runs, because this path does not return.
                                    MessageBox.Show(Advantech.AdamForm.UtPasswordUtility.GetLastErrorMessage(),
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error
                                    );
                                }
                            }

                            else if (e.Node.Parent.ImageIndex == 52)//ADAM-5510E
                            {
                                ///===========validate password if needed
                                if (false == Advantech.AdamForm.UtPasswordUtility.Tool_VerifyPassword(AdamType.Adam5000TCP, szIP, ref adamInfo, m_szSuperPwd))
                                {
                                    // Here a failed check leaves the case without a message,
                                    // unlike the DeviceID 99 branch above, which shows the
                                    // utility's last error. The menu refresh at the end still
                                    // runs.
                                    break;
                                }

                                m_adamUDP.Connect(AdamType.Adam5000TCP, szIP, ProtocolType.Udp);

                                ///=============================================ADAM5510E RefreshModbusConnectionInfo(start)
                                // check Access Control and depends on the result to run or not run 'create modbus connection' and 'retrieve device information'
                                if (UtClass.ChkFwDetailVersionSupport(ref m_adamUDP, "2.007 B17") == 1)
                                {
                                    // Access control is checked only when the firmware detail test
                                    // returns 1. Any other result goes straight to the Modbus
                                    // connect below.
                                    if (false == CheckAccessControl())
                                    {
                                        return;
                                    }
                                }
                                ///=============================================ADAM5510E RefreshModbusConnectionInfo(end)



                                // create modbus connection and then retrieve device information
                                m_adamModbusSocket.Connect(AdamType.Adam5000TCP, szIP, ProtocolType.Tcp);
                                int iSlot = Convert.ToInt32(e.Node.Tag);
                                Adam5000Type type = GetAdam5000Type(e.Node.Text);

                                // start to retrieve Slot's IO-Values and Configurations
                                if (e.Node.ImageIndex == 23)
                                {
                                    // Image 23 on the selected node leads to the slot page and
                                    // image 32 to the GCL page. Any other child image ends with
                                    // both sockets connected and no page shown.
                                    AfterSelect_ADAM5000TcpSlot(type, e.Node, iSlot, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 32)
                                {
                                    AfterSelect_ADAM5000TCP_GCL(ref m_adamList, iIndex, m_iTimeout);
                                }
                            }
                            else if (e.Node.Parent.ImageIndex == 88 && adamInfo.DeviceID[0] == 5) // for ADAM-User defined: Adam-5024D, Adam-5028D
                            {
                                // The UDP link uses the Adam6000 type, while the module type below
                                // is parsed with the 500 series parser from the device's first
                                // child.
                                m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);

                                // This branch always uses port 502. It does not ask the device for
                                // its Modbus port as the ADAM-6000 branch does.
                                int port = 0;
                                port = 502;
                                m_adamModbusSocket.AdamSeriesType = AdamType.Adam6000;
                                m_adamModbusSocket.Connect(szIP, ProtocolType.Tcp, port);

                                // The type comes from the text of the device's first child, as in
                                // the 6300 branch above.
                                Adam500Type a500type = GetAdam500Type(e.Node.Parent.Nodes[0].Text);

                                // Image 88 on the selected node gives the sub-device page and
                                // image 32 the GCL page. Both receive the shared m_iTimeout and
                                // the real list index.
                                if (e.Node.ImageIndex == 88)
                                {
                                    AfterSelect_ADAM500DeviceSub(a500type, e.Node, ref m_adamList, iIndex, m_iTimeout);
                                }
                                else if (e.Node.ImageIndex == 32) // for ADAM-User defined: Adam-5024D, Adam-5028D
                                {
                                    AfterSelect_ADAM500GCL(a500type, e.Node, ref m_adamList, iIndex, m_iTimeout);
                                }
                            }
                            else if (e.Node.Parent.ImageIndex == 90) // ADAM-6300 TCP(application case)
                            {
                                // For image 90 parents, DeviceID 2 followed by 23 or 80 chooses
                                // between the two sub-device handlers. Any other pair shows
                                // nothing.
                                if (adamInfo.DeviceID[0] == 2 && adamInfo.DeviceID[1] == 23)
                                {
                                    // These two handlers receive the event args and the IP rather
                                    // than a socket. This branch makes no connection before
                                    // calling them.
                                    AfterSelect_ADAM217SubDeviceNode(e, szIP, m_iTimeout);
                                }
                                else if (adamInfo.DeviceID[0] == 2 && adamInfo.DeviceID[1] == 80)
                                {
                                    AfterSelect_ADAM250SubDeviceNode(e, szIP, m_iTimeout);
                                }
                            }
                            else if (e.Node.Parent.ImageIndex == 53)//ADAM-6000
                            {
                                // UDP is connected first because the TLS mode query, the firmware
                                // test and the port lookup below all go through m_adamUDP.
                                m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);
                                TlsSecurityMode mode;
                                // When the TLS mode cannot be read, the code assumes TLS is
                                // disabled. Password validation then runs over the plain path.
                                if (false == Advantech.AdamForm.UtPasswordUtility.GetTlsSecurityModeEnable(ref m_adamUDP, out mode))
                                {
                                    mode = TlsSecurityMode.TLS_SECURITY_MODE_DISABLE;
                                }

                                // The stored super password m_szSuperPwd is tried with the TLS
                                // mode read above. m_tlsServer and adamInfo go in by ref, so the
                                // call may replace either of them.
                                if (false == Advantech.AdamForm.UtPasswordUtility.ValidatePasswordWithPreSetValue(
                                                ref m_tlsServer, szIP,
                                                AdamType.Adam6000,
                                                ref adamInfo,
                                                mode,
                                                m_szSuperPwd)
                                    )
                                {
                                    MessageBox.Show(Advantech.AdamForm.UtPasswordUtility.GetLastErrorMessage(),
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error
                                    );

                                    // A failed password shows the error and leaves the case. This
                                    // break exits the switch, not only the if.
                                    break;
                                }



                                ///=============================================ADAM6000 RefreshModbusConnectionInfo(start)
                                // check Access Control and depends on the result to run or not run 'create modbus connection' and 'retrieve device information'
                                if (UtClass.ChkFwSup(ref m_adamUDP, 3.01F) == 1)
                                {
                                    // This branch uses the numeric firmware test ChkFwSup with
                                    // 3.01, unlike the image 52 branch, which uses the
                                    // detail-version string test. Any result other than 1 skips
                                    // access control.
                                    if (false == CheckAccessControl())
                                    {
                                        return;
                                    }
                                }

                                // The device is read again from the list instead of using
                                // adamInfo, because the password check above received adamInfo by
                                // ref.
                                if (((AdamInformation)m_adamList[iIndex]).FwVer[1] >= m_NewAdam6000FwVer)
                                {
                                    // For firmware 5 and later, the Modbus address table has to be
                                    // refreshed before the Modbus socket is created. The
                                    // connection below depends on that table.
                                    if (false == RefreshModbusTable())
                                    {
                                        return;
                                    }
                                }
                                ///=============================================ADAM6000 RefreshModbusConnectionInfo(end)



                                // create modbus connection and then retrieve device information
                                int port = 0;
                                // When the device does not report its Modbus TCP port, the code
                                // uses the standard port 502.
                                if (false == m_adamUDP.Configuration().GetModbusTcpPort(out port))
                                {
                                    port = 502; // default value
                                }
                                // The series type is set before Connect. This overload takes only
                                // the IP, the protocol and the port, so without this line the
                                // socket would have no series type.
                                m_adamModbusSocket.AdamSeriesType = AdamType.Adam6000;
                                m_adamModbusSocket.Connect(szIP, ProtocolType.Tcp, port);

                                Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Nodes[0].Text);

                                // The selected child's image picks the page: 53 for the device
                                // sub-page and 32 for the GCL page. Any other image leaves the
                                // sockets connected with no page. The type always comes from the
                                // device's first child.
                                if (e.Node.ImageIndex == 53)
                                {
                                    AfterSelect_ADAM6000DeviceSub(type, e.Node, ref m_adamList, iIndex, m_iTimeout);
                                }

                                else if (e.Node.ImageIndex == 32)
                                {
                                    AfterSelect_ADAM6000GCL(type, e.Node, ref m_adamList, iIndex, m_iTimeout);
                                }
                            }

                            else if (e.Node.Parent.ImageIndex == 50 || e.Node.Parent.ImageIndex == 74 || e.Node.Parent.ImageIndex == 76)//Adam6200
                            {
                                // Either way the same sub-device handler runs; only the protocol
                                // type of the UDP connect differs. The untyped Modbus socket from
                                // the top of this case is not connected in this branch.
                                if ((adamInfo.DeviceID[0] == 98) && (adamInfo.DeviceID[1] == 104))
                                {
                                    m_adamUDP.Connect(AdamType.Adam6200H, szIP, ProtocolType.Udp);
                                    AfterSelect_Adam6200FamilySubDeviceNode(e, szIP, m_iTimeout);
                                }
                                else
                                {
                                    m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                    AfterSelect_Adam6200FamilySubDeviceNode(e, szIP, m_iTimeout);
                                }
                            }
                            else if (e.Node.Parent.ImageIndex == 37 || e.Node.Parent.ImageIndex == 39)//WISE-4000LAN
                            {
                                // Once more, WISE-4000 LAN reuses the Apax5072 socket type. The
                                // sub-device handler is given AdamType.Adam6100.
                                m_adamModbusSocket = new AdamSocket(AdamType.Apax5072);
                                m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                // The handler gets the IP, the timeouts and the list entry
                                // directly. m_adamUDP is created at the top of this case but is
                                // not connected in this branch.
                                AfterSelect_ADAMEiPnDeviceSub(AdamType.Adam6100, szIP, m_iTimeout, ref m_adamList, iIndex);
                            }

                            else if (e.Node.Parent.ImageIndex == 54)//Apax-5070
                            {
                                // A failed APAX-5070 password check leaves the case without
                                // opening any socket.
                                if (false == Advantech.AdamForm.UtPasswordUtility.Tool_VerifyPassword(AdamType.Apax5070, szIP, ref adamInfo, m_szSuperPwd)) // Case-Insensitive
                                {
                                    break;
                                }

                                // The typed socket replaces the untyped one from the top of this
                                // case only after the password passes. The slot number is this
                                // node's Tag.
                                int iSlot = Convert.ToInt32(e.Node.Tag);
                                m_adamModbusSocket = new AdamSocket(AdamType.Apax5070);
                                m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                AfterSelect_APAX5000Slot(szIP, iSlot, m_iTimeout, ref m_adamList, iIndex);
                            }
                            else if (e.Node.Parent.ImageIndex == 55)//Apax-5071
                            {
                                int iSlot = Convert.ToInt32(e.Node.Tag);
                                m_adamModbusSocket = new AdamSocket(AdamType.Apax5071);
                                m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                // No password check runs for images 55 and 56, unlike image 54
                                // above. The slot handler is told the socket type explicitly.
                                AfterSelect_APAXEiPnSlot(AdamType.Apax5071, szIP, iSlot, m_iTimeout, ref m_adamList, iIndex);
                            }
                            else if (e.Node.Parent.ImageIndex == 56)//Apax-5072
                            {
                                int iSlot = Convert.ToInt32(e.Node.Tag);
                                m_adamModbusSocket = new AdamSocket(AdamType.Apax5072);
                                m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                                AfterSelect_APAXEiPnSlot(AdamType.Apax5072, szIP, iSlot, m_iTimeout, ref m_adamList, iIndex);
                            }
                            else if (e.Node.Parent.ImageIndex >= 61 && e.Node.Parent.ImageIndex <= 73)//BRILATIA-5070
                            {
                                m_adamUDP.Connect(AdamType.Brilatia5070, szIP, ProtocolType.Udp);
                                int iSlot = Convert.ToInt32(e.Node.Tag);
                                // The parent image range 61 to 73 is wider than the images 61 and
                                // 62 tested for devices at level 2. The fourth timeout value is
                                // passed as the handler's interval, with no host-idle adjustment
                                // at this depth.
                                AfterSelect_BRILATIA5000SubDevice(szIP, iSlot, m_iTimeout[3], ref m_adamList, iIndex);
                            }
                        } break;

                    case 4:
                        {
                            // The list index sits on the device node two levels up: device, then
                            // slot or sub-device, then this channel.
                            int iIndex = Convert.ToInt32(e.Node.Parent.Parent.Tag);
                            AdamInformation adamInfo = (AdamInformation)m_adamList[iIndex];
                            Byte[] IP;
                            String szIP;

                            IP = adamInfo.IP;
                            szIP = string.Format("{0}.{1}.{2}.{3}", IP[0], IP[1], IP[2], IP[3]);
                            m_adamUDP = new AdamSocket();
                            m_adamUDP.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
                            m_adamModbusSocket = new AdamSocket();
                            m_adamModbusSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);

                            // The channel poll interval starts from the fourth timeout value, and
                            // the helper may change it based on how long the host has been idle.
                            // The adjusted copy is used, so m_iTimeout itself is not changed.
                            int iTimeout = m_iTimeout[3];
                            UtClass.HostIdleTimeHelper.AdjustScanIntervalByHostIdleTime(adamInfo, ref iTimeout);

                            // For the 5510E, the device is two levels up. The channel page opens
                            // only if the Modbus TCP connect succeeds.
                            if (e.Node.Parent.Parent.ImageIndex == 52)//ADAM-5510E
                            {
                                m_adamUDP.Connect(AdamType.Adam5000TCP, szIP, ProtocolType.Udp);
                                if (m_adamModbusSocket.Connect(AdamType.Adam5000TCP, szIP, ProtocolType.Tcp))
                                {
                                    int iSlot = Convert.ToInt32(e.Node.Parent.Tag);
                                    int iCh = Convert.ToInt32(e.Node.Tag);
                                    Adam5000Type type = GetAdam5000Type(e.Node.Parent.Text);
                                    // The slot number comes from the parent's Tag and the channel
                                    // from this node's Tag, and the type is read from the slot
                                    // node's text. The adjusted iTimeout is passed, not
                                    // m_iTimeout[3].
                                    AfterSelect_ADAM5000TcpChannel(type, iSlot, iCh, iTimeout);
                                }
                                else
                                {
                                    MessageBox.Show("Connect module failed!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                            else if (adamInfo.DeviceID[0] == 99)
                            {
                                // For DeviceID 99 only UDP is connected, and its result decides
                                // between the channel page and the error; m_adamModbusSocket stays
                                // unconnected. Because this test comes before the image 53 test,
                                // DeviceID 99 takes this path unless the grandparent image is 52.
                                if (m_adamUDP.Connect(AdamType.Adam6300, szIP, ProtocolType.Udp)) // for ADAM-6300 new type to retrieve nodes under subdevices
                                {
                                    int iCh = Convert.ToInt32(e.Node.Tag);
                                    Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Text);
                                    // This is the only channel routine in this case that also
                                    // receives the TreeNode.
                                    AfterSelect_ADAM6300Channel(type, iCh, iTimeout, e.Node);
                                }
                                else
                                {
                                    MessageBox.Show("Connect module failed!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                            else if (e.Node.Parent.Parent.ImageIndex == 53)//ADAM-6000
                            {
                                // UDP is connected first because the table refresh and the port
                                // lookup below both go through m_adamUDP.
                                m_adamUDP.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp);
                                // For firmware 5 and later, the Modbus table must be refreshed
                                // before the socket is built. When that fails, the handler returns
                                // without showing a page.
                                if (adamInfo.FwVer[1] >= m_NewAdam6000FwVer)
                                {
                                    // ADAM-6000  FW 006bxx
                                    if (false == RefreshModbusTable()) // should get modbus address from m_udpRef, thus we need to use it before setting up modbus connection below.
                                    {
                                        return;
                                    }
                                }

                                // create modbus connection and then retrieve device information
                                int port = 0;
                                // The port lookup comes after the table refresh. A device that
                                // reports port 1502 is reached on 1502, and one whose lookup fails
                                // is reached on 502.
                                if (false == m_adamUDP.Configuration().GetModbusTcpPort(out port))
                                {
                                    port = 502; // default value
                                }
                                m_adamModbusSocket.AdamSeriesType = AdamType.Adam6000;
                                // The channel page opens only when this Modbus connect returns
                                // true. Otherwise a generic error is shown, and the UDP connection
                                // made above is left as it is.
                                if (m_adamModbusSocket.Connect(szIP, ProtocolType.Tcp, port))
                                {
                                    int iCh = Convert.ToInt32(e.Node.Tag);
                                    Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Text);
                                    // The firmware split decides which channel page is used. The
                                    // Modbus connection above is the same for both.
                                    if (adamInfo.FwVer[1] < m_NewAdam6000FwVer)
                                    {
                                        // ADAM-6000
                                        AfterSelect_ADAM6000Channel(type, iCh, iTimeout);
                                    }
                                    else
                                    {
                                        // ADAM-6000  FW 006bxx
                                        AfterSelect_ADAM6000Channel2(type, iCh, iTimeout);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Connect module failed!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (e.Node.Parent.Parent.ImageIndex == 50 || e.Node.Parent.Parent.ImageIndex == 74 || e.Node.Parent.Parent.ImageIndex == 76)//Adam6200
                            {
                                // Here the 6200H protocol is chosen from the grandparent image
                                // being 74, unlike level 3, which checks the DeviceID.
                                if (e.Node.Parent.Parent.ImageIndex == 74)
                                {
                                    m_adamUDP.Connect(AdamType.Adam6200H, szIP, ProtocolType.Udp);
                                }
                                else
                                {
                                    m_adamUDP.Connect(AdamType.Adam6200, szIP, ProtocolType.Udp);
                                }
                                // The 6200 family always refreshes the Modbus table, with no
                                // firmware test.
                                if (false == RefreshModbusTable()) // should get modbus address from m_udpRef, thus we need to use it before setting up modbus connection below.
                                {
                                    return;
                                }

                                // create modbus connection and then retrieve device information
                                int port = 0;
                                if (false == m_adamUDP.Configuration().GetModbusTcpPort(out port))
                                {
                                    port = 502; // default value
                                }
                                // The series type is Adam6200 for both 6200 and 6200H devices;
                                // only the UDP connect above tells them apart.
                                m_adamModbusSocket.AdamSeriesType = AdamType.Adam6200;
                                // Both 6200 and 6200H channels reach the same
                                // AfterSelect_ADAM6200Channel routine. After this point, the type
                                // adjustment below is the only difference.
                                if (m_adamModbusSocket.Connect(szIP, ProtocolType.Tcp, port))
                                {
                                    int iCh = Convert.ToInt32(e.Node.Tag);
                                    Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Text);
                                    // The 6266 parsed from the node text becomes 6266H only under
                                    // an image 74 device.
                                    if ((type == Adam6000Type.Adam6266) && (e.Node.Parent.Parent.ImageIndex == 74))
                                    {
                                        //Adam6266H
                                        type = Adam6000Type.Adam6266H;
                                    }

                                    // ADAM-6200
                                    AfterSelect_ADAM6200Channel(type, iCh, iTimeout);
                                }
                                else
                                {
                                    MessageBox.Show("Connect module failed!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (e.Node.Parent.ImageIndex >= 61 && e.Node.Parent.ImageIndex <= 73)//BRILATIA-5070
                            {
                                // This test reads the parent's image, not the grandparent's, so it
                                // applies when the channel's parent is in the 61 to 73 range. The
                                // channel's own Tag goes in as the slot argument, along with the
                                // host-idle adjusted iTimeout.
                                m_adamUDP.Connect(AdamType.Brilatia5070, szIP, ProtocolType.Udp);
                                int iSlot = Convert.ToInt32(e.Node.Tag);
                                AfterSelect_BRILATIA5000SubDevice(szIP, iSlot, iTimeout, ref m_adamList, iIndex);
                            }
                        } break;
                }
            }
            #endregion

            #region FAVORITE
            else if (e.Node.FullPath.IndexOf("Favorite") == 0)
            {
                // For a node deeper than a group, the favorite's data row is found first. If that
                // row is a TCP entry, its four timeouts are copied into m_iFavoriteTimeout for the
                // routines below.
                if (e.Node.Level > 1) // prior to check, prepare Timeout if TCP type
                {
                    // drG is looked up here only for the timeout copy. Each case below looks the
                    // same row up again into its own variable.
                    DataRow drG;
                    if (e.Node.Level == 2)
                    {
                        // Each table in dsUserDfd is named after a favorite group node's text, and
                        // each row sits at the device node's index. Renaming a node or reordering
                        // nodes without the matching table and rows makes this lookup fail.
                        drG = dsUserDfd.Tables[e.Node.Parent.Text].Rows[e.Node.Index];
                    }
                    else if (e.Node.Level == 3)
                    {
                        drG = dsUserDfd.Tables[e.Node.Parent.Parent.Text].Rows[e.Node.Parent.Index];
                    }
                    else
                    {
                        drG = dsUserDfd.Tables[e.Node.Parent.Parent.Parent.Text].Rows[e.Node.Parent.Parent.Index];
                    }

                    // For a serial favorite the Protocol value is not TCP, so m_iFavoriteTimeout
                    // keeps whatever values the last TCP favorite left in it.
                    if (drG["Protocol"].ToString() == "TCP")
                    {
                        // int.Parse throws when a stored timeout is empty or not a number. The
                        // order 0 to 3 matches m_iTimeout.
                        m_iFavoriteTimeout[0] = int.Parse(drG["Timeout0"].ToString());
                        m_iFavoriteTimeout[1] = int.Parse(drG["Timeout1"].ToString());
                        m_iFavoriteTimeout[2] = int.Parse(drG["Timeout2"].ToString());
                        m_iFavoriteTimeout[3] = int.Parse(drG["Timeout3"].ToString());
                    }
                }


                switch (e.Node.Level)
                {
                    // Level 0, the Favorite root, matches no case, so selecting it shows nothing
                    // apart from the menu and toolbar refresh. Level 1 is a group.
                    case 1:
                        {
                            AfterSelect_FavoriteGroupsGroup(e.Node);
                        } break;

                    case 2://Group
                        {
                            string strParent;
                            strParent = e.Node.Parent.Text;
                            DataRow drGroup;
                            // The row at this node's index in its group's table describes the
                            // device. AdamType chooses which connection is built, and the other
                            // columns supply the port, address, IP, timeouts, module type and
                            // password.
                            drGroup = dsUserDfd.Tables[strParent].Rows[e.Node.Index];
                            string adamType = drGroup["AdamType"].ToString();

                            // Serial favorites take the port, address and framing from the saved
                            // row instead of from comSet.
                            if (adamType == "Adam4000" || adamType == "Adam5000")
                            {
                                // Port and address are stored as text. An empty or non-numeric
                                // cell makes Convert.ToInt32 throw FormatException before any port
                                // is opened.
                                int port = Convert.ToInt32(drGroup["ComPort"].ToString());
                                int iAddr = Convert.ToInt32(drGroup["Address"].ToString());

                                // The row's COM port replaces m_adamCom just as in the serial
                                // tree. The row's framing is applied only after the open succeeds.
                                m_adamCom = new AdamCom(port);

                                if (m_adamCom.OpenComPort())
                                {
                                    int timeout;
                                    int scanInterval;
                                    Baudrate baudrate;
                                    Databits dataBits;
                                    Parity parity;
                                    Stopbits stopBits;

                                    // GetCOMsetting fills the timeout, scan interval and framing
                                    // from the saved row.
                                    GetCOMsetting(out timeout, out scanInterval, out baudrate, out dataBits, out parity, out stopBits, drGroup);
                                    m_adamCom.SetComPortState(baudrate, dataBits, parity, stopBits, FlowControl.NONE);
                                    m_adamCom.SetComPortTimeout(timeout, timeout, 0, timeout, 0);

                                    // DeviceImageList
                                    if (e.Node.ImageIndex == 13) // 4000_Ascii_On
                                    {
                                        m_adamCom.Checksum = true;
                                        // Serial favorites read the 4000 type from the saved
                                        // ModuleType column instead of parsing the node text, so
                                        // renaming a favorite node does not change its type.
                                        Adam4000Type type = Get4000ModuleType_Group(drGroup["ModuleType"].ToString());
                                        AfterSelect_ADAM4000DeviceASCII(type, e.Node, port, iAddr, scanInterval);
                                    }
                                    else if (e.Node.ImageIndex == 11) // 4000_Ascii_Off
                                    {
                                        m_adamCom.Checksum = false;
                                        Adam4000Type type = Get4000ModuleType_Group(drGroup["ModuleType"].ToString());
                                        AfterSelect_ADAM4000DeviceASCII(type, e.Node, port, iAddr, scanInterval);
                                    }
                                    else if (e.Node.ImageIndex == 15) // 4000_MODBUS_RTU
                                    {
                                        Adam4000Type type = Get4000ModuleType_Group(drGroup["ModuleType"].ToString());
                                        AfterSelect_ADAM4000DeviceMODBUS(type, e.Node, port, iAddr, scanInterval, (int)baudrate);
                                    }
                                    else if (e.Node.ImageIndex == 19) // 5000_Ascii_On
                                    {
                                        m_adamCom.Checksum = true;
                                        AfterSelect_ADAM5000DeviceASCII(e.Node, iAddr);
                                    }
                                    else if (e.Node.ImageIndex == 17) // 5000_Ascii_Off
                                    {
                                        m_adamCom.Checksum = false;
                                        AfterSelect_ADAM5000DeviceASCII(e.Node, iAddr);
                                    }
                                    else if (e.Node.ImageIndex == 21) // 5000_MODBUS
                                    {
                                        // Favorite serial devices have no branches for the 500
                                        // series images. Such a favorite opens and frames the port
                                        // but shows no page.
                                        AfterSelect_ADAM5000DeviceMODBUS(e.Node, iAddr);
                                    }
                                }
                                else
                                {
                                    m_adamCom = null;
                                    MessageBox.Show("Open COM" + port.ToString() + " failed!\n" +
                                                    "Please make sure no other applicaiton using the port!", "Error",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (adamType == "Adam5000Tcp" || adamType == "Adam6000")
                            {
                                // Ethernet favorites connect to the stored IP, not to an entry
                                // from the last search, so the device must still answer at that
                                // address.
                                string szIp = drGroup["IP"].ToString();

                                m_adamUDP = new AdamSocket();
                                // The UDP socket is timed straight from the row's first three
                                // timeout cells. These are the same values the code above copied
                                // into m_iFavoriteTimeout when Protocol is TCP.
                                m_adamUDP.SetTimeout(
                                    Convert.ToInt32(drGroup["Timeout0"].ToString()),
                                    Convert.ToInt32(drGroup["Timeout1"].ToString()),
                                    Convert.ToInt32(drGroup["Timeout2"].ToString())
                                );
                                // An Adam5000Tcp or Adam6000 row whose node image is neither 52
                                // nor 53 shows no page and no message. The 6200 and 6300 rows
                                // below report an unsupported module instead.
                                if (e.Node.ImageIndex == 52)//Ethernet ADAM_5000_TCP
                                {
                                    m_adamUDP.Connect(AdamType.Adam5000TCP, szIp, ProtocolType.Udp);

                                    // Favorites do not use the search list. The device is queried
                                    // directly with a 2000 ms wait, and its information sits at
                                    // index 0 of m_adamList_Group.
                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        // Index 0 and false go in because m_adamList_Group holds
                                        // only this device, and the favorite timeouts take the
                                        // place of m_iTimeout.
                                        AfterSelect_ADAM5000TcpDevice(e.Node, ref m_adamList_Group, 0, false, m_iFavoriteTimeout);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (e.Node.ImageIndex == 53)//Ethernet ADAM_6000
                                {
                                    m_adamUDP.Connect(AdamType.Adam6000, szIp, ProtocolType.Udp);

                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        // The query succeeds only when the module answered, so
                                        // index 0 is its entry.
                                        if (((AdamInformation)(m_adamList_Group[0])).FwVer[1] < m_NewAdam6000FwVer)
                                        {
                                            // ADAM-6000
                                            AfterSelect_ADAM6000Device(e.Node, ref m_adamList_Group, 0, false, m_iFavoriteTimeout);
                                        }
                                        else
                                        {
                                            // ADAM-6000  FW 006bxx
                                            AfterSelect_ADAM6000Device2(e.Node, ref m_adamList_Group, 0, false, m_iFavoriteTimeout);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            else if (adamType == "Adam6200" || adamType == "Amat6200")
                            {
                                string szIp = drGroup["IP"].ToString();
                                m_adamUDP = new AdamSocket();
                                m_adamUDP.SetTimeout(
                                    Convert.ToInt32(drGroup["Timeout0"].ToString()),
                                    Convert.ToInt32(drGroup["Timeout1"].ToString()),
                                    Convert.ToInt32(drGroup["Timeout2"].ToString())
                                );
                                // Images 50 and 74 differ only in the UDP protocol type. Both then
                                // use index 0 of the fresh device list and the favorite timeouts.
                                if (e.Node.ImageIndex == 50) //Ethernet
                                {
                                    m_adamUDP.Connect(AdamType.Adam6200, szIp, ProtocolType.Udp);

                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        AfterSelect_ADAM6200Device(e.Node, ref m_adamList_Group, 0, false, m_iFavoriteTimeout);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (e.Node.ImageIndex == 74)//Ethernet
                                {
                                    // ADAM-6200H, AMAT-6200H
                                    m_adamUDP.Connect(AdamType.Adam6200H, szIp, ProtocolType.Udp);

                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        AfterSelect_ADAM6200Device(e.Node, ref m_adamList_Group, 0, false, m_iFavoriteTimeout);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Module is not supported for Favorite!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (adamType == "Adam6300")
                            {
                                string szIp = drGroup["IP"].ToString();
                                m_adamUDP = new AdamSocket();
                                m_adamUDP.SetTimeout(
                                    Convert.ToInt32(drGroup["Timeout0"].ToString()),
                                    Convert.ToInt32(drGroup["Timeout1"].ToString()),
                                    Convert.ToInt32(drGroup["Timeout2"].ToString())
                                );

                                // The ADAM-6300 favorite connects with the Adam6300 protocol type
                                // and sets the saved timeouts on the socket.
                                if (e.Node.ImageIndex == 53)//Ethernet Adam6300
                                {
                                    m_adamUDP.Connect(AdamType.Adam6300, szIp, ProtocolType.Udp);

                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        // The Adam6300 favorite always shows
                                        // AfterSelect_ADAM6000Device2, with no firmware test.
                                        AfterSelect_ADAM6000Device2(e.Node, ref m_adamList_Group, 0, false, m_iFavoriteTimeout);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Module is not supported for Favorite!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (adamType == "Wise4000L" || adamType == "Wise4000" || adamType == "Wise4000E" || adamType == "Adam3600")
                            {
                                // These favorites open the device's web page instead of a native
                                // page, and they need a node image of 57, 58 or 59.
                                if (e.Node.ImageIndex == 57 || e.Node.ImageIndex == 58 || e.Node.ImageIndex == 59)
                                {
                                    string szIp = drGroup["IP"].ToString();
                                    // No UDP or Modbus socket is built for web-page favorites. The
                                    // device list query alone supplies the MAC used below.
                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        // Web-page favorites build a one-item network list with
                                        // the device's MAC and the saved account type and
                                        // password, so the page can log in with the stored
                                        // credentials.
                                        m_adamNetList_Group = new ArrayList();
                                        AdamNetInfo adamNetInfo = new AdamNetInfo();
                                        adamNetInfo.Mac = ((AdamInformation)(m_adamList_Group[0])).Mac;
                                        // AccountType is stored as the integer value of
                                        // AdamNetUserType. A value that is not a number makes
                                        // int.Parse throw.
                                        adamNetInfo.UserType = (AdamNetUserType)int.Parse(drGroup["AccountType"].ToString());
                                        adamNetInfo.Password = drGroup["Password"].ToString();
                                        m_adamNetList_Group.Add(adamNetInfo);

                                        AfterSelect_LoadDeviceWebPage(ref m_adamList_Group, ref m_adamNetList_Group, 0, true);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Module is not supported for Favorite!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (adamType == "Apax5070")
                            {
                                string szIp = drGroup["IP"].ToString();
                                if (e.Node.ImageIndex == 54)//Ethernet
                                {
                                    // The Modbus socket is built only after the device answers the
                                    // list query, so a device that does not answer leaves
                                    // m_adamModbusSocket unchanged.
                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        m_adamModbusSocket = new AdamSocket(AdamType.Apax5070);
                                        m_adamModbusSocket.SetTimeout(
                                            Convert.ToInt32(drGroup["Timeout0"].ToString()),
                                            Convert.ToInt32(drGroup["Timeout1"].ToString()),
                                            Convert.ToInt32(drGroup["Timeout2"].ToString())
                                        );
                                        // false as the last argument matches the other favorite
                                        // calls. The socket stored above is timed from the row's
                                        // cells.
                                        AfterSelect_APAX5070Device(szIp, e.Node, ref m_adamList_Group, 0, false);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Module is not supported for Favorite!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (adamType == "Brilatia5070" || adamType == "Brilatia5072")
                            {
                                string szIp = drGroup["IP"].ToString();
                                if (e.Node.ImageIndex == 61 || e.Node.ImageIndex == 62) //Ethernet 
                                {
                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        m_adamModbusSocket = new AdamSocket(AdamType.Brilatia5070);
                                        m_adamModbusSocket.SetTimeout(
                                            Convert.ToInt32(drGroup["Timeout0"].ToString()),
                                            Convert.ToInt32(drGroup["Timeout1"].ToString()),
                                            Convert.ToInt32(drGroup["Timeout2"].ToString())
                                        );
                                        // The BRILATIA favorite passes m_iTimeout, not
                                        // m_iFavoriteTimeout, although its socket was set from the
                                        // saved row.
                                        AfterSelect_BRILATIA5070Device(szIp, e.Node, ref m_adamList_Group, 0, false, m_iTimeout);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Module is not supported for Favorite!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (adamType == "Adam5630" || adamType == "Adam6700")
                            {
                                string szIp = drGroup["IP"].ToString();

                                // These two types open the web page with no image test, unlike the
                                // web-page types above, which require image 57, 58 or 59.
                                if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                {
                                    m_adamNetList_Group = new ArrayList();
                                    AdamNetInfo adamNetInfo = new AdamNetInfo();
                                    adamNetInfo.Mac = ((AdamInformation)(m_adamList_Group[0])).Mac;
                                    adamNetInfo.UserType = (AdamNetUserType)int.Parse(drGroup["AccountType"].ToString());
                                    adamNetInfo.Password = drGroup["Password"].ToString();
                                    m_adamNetList_Group.Add(adamNetInfo);

                                    AfterSelect_LoadDeviceWebPage(ref m_adamList_Group, ref m_adamNetList_Group, 0, true);
                                }
                                else
                                {
                                    MessageBox.Show("Get module information failed!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // Any AdamType value not listed above, including an empty cell,
                                // ends here.
                                MessageBox.Show("Module is not supported for Favorite!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        } break;

                    case 3://Slot of ADAM-4K 5K
                        {
                            string strParent;
                            strParent = e.Node.Parent.Parent.Text;
                            DataRow drGroup;
                            // For a slot favorite, the device row is found from the parent's index
                            // inside the grandparent group's table.
                            drGroup = dsUserDfd.Tables[strParent].Rows[e.Node.Parent.Index];
                            string adamType = drGroup["AdamType"].ToString();

                            if (adamType == "Adam4000" || adamType == "Adam5000")
                            {
                                int port = Convert.ToInt32(drGroup["ComPort"].ToString());
                                int iAddr = Convert.ToInt32(drGroup["Address"].ToString());

                                // As at level 2, the row's port replaces m_adamCom, and a failed
                                // open resets it to null.
                                m_adamCom = new AdamCom(port);

                                if (m_adamCom.OpenComPort())
                                {
                                    int timeout;
                                    int scanInterval;
                                    Baudrate baudrate;
                                    Databits dataBits;
                                    Parity parity;
                                    Stopbits stopBits;

                                    GetCOMsetting(out timeout, out scanInterval, out baudrate, out dataBits, out parity, out stopBits, drGroup);
                                    m_adamCom.SetComPortState(baudrate, dataBits, parity, stopBits, FlowControl.NONE);
                                    m_adamCom.SetComPortTimeout(timeout, timeout, 0, timeout, 0);

                                    // The routine is chosen from the device node's image, which is
                                    // the parent here. The scan interval comes from the row
                                    // instead of from comSet.
                                    if (e.Node.Parent.ImageIndex == 13) // 4000_Ascii_On
                                    {
                                        m_adamCom.Checksum = true;
                                        int iCh = Convert.ToInt32(e.Node.Tag);
                                        Adam4000Type type = Get4000ModuleType_Group(drGroup["ModuleType"].ToString());
                                        AfterSelect_ADAM4100ChannelASCII(type, e.Node, iAddr, iCh, scanInterval);
                                    }
                                    else if (e.Node.Parent.ImageIndex == 11) // 4000_Ascii_Off
                                    {
                                        m_adamCom.Checksum = false;
                                        int iCh = Convert.ToInt32(e.Node.Tag);
                                        Adam4000Type type = Get4000ModuleType_Group(drGroup["ModuleType"].ToString());
                                        AfterSelect_ADAM4100ChannelASCII(type, e.Node, iAddr, iCh, scanInterval);
                                    }
                                    else if (e.Node.Parent.ImageIndex == 15) // 4000_MODBUS_RTU
                                    {
                                        int iCh = Convert.ToInt32(e.Node.Tag);
                                        Adam4000Type type = Get4000ModuleType_Group(drGroup["ModuleType"].ToString());
                                        AfterSelect_ADAM4100ChannelMODBUS(type, e.Node, iAddr, iCh, scanInterval);
                                    }
                                    else if (e.Node.Parent.ImageIndex == 19) // 5000_Ascii_On
                                    {
                                        m_adamCom.Checksum = true;
                                        int iSlot = Convert.ToInt32(e.Node.Tag);
                                        // For 5000 slots, the type comes from the slot node's own
                                        // text, not from the saved ModuleType column.
                                        Adam5000Type type = GetAdam5000Type(e.Node.Text);
                                        AfterSelect_ADAM5000SlotASCII(type, e.Node, iAddr, iSlot, scanInterval);
                                    }
                                    else if (e.Node.Parent.ImageIndex == 17) // 5000_Ascii_Off
                                    {
                                        m_adamCom.Checksum = false;
                                        int iSlot = Convert.ToInt32(e.Node.Tag);
                                        Adam5000Type type = GetAdam5000Type(e.Node.Text);
                                        AfterSelect_ADAM5000SlotASCII(type, e.Node, iAddr, iSlot, scanInterval);
                                    }
                                    else if (e.Node.Parent.ImageIndex == 21) // 5000_MODBUS
                                    {
                                        int iSlot = Convert.ToInt32(e.Node.Tag);
                                        Adam5000Type type = GetAdam5000Type(e.Node.Text);
                                        AfterSelect_ADAM5000SlotMODBUS(type, e.Node, iAddr, iSlot, scanInterval);
                                    }
                                }
                                else
                                {
                                    m_adamCom = null;
                                    MessageBox.Show("Open COM" + port.ToString() + " failed!\n" +
                                                    "Please make sure no other applicaiton using the port!", "Error",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (adamType == "Adam5000Tcp" || adamType == "Adam6000")
                            {
                                string szIp = drGroup["IP"].ToString();

                                m_adamUDP = new AdamSocket();
                                // Level 3 Ethernet favorites time both sockets from
                                // m_iFavoriteTimeout, which the code at the top filled from this
                                // same row when Protocol is TCP.
                                m_adamUDP.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);
                                m_adamModbusSocket = new AdamSocket();
                                m_adamModbusSocket.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);
                                if (e.Node.Parent.ImageIndex == 52)//Ethernet ADAM_5000_TCP
                                {
                                    // The 5000 TCP favorite checks the saved password with a fixed
                                    // maximum length of 8.
                                    int maxlen = 8;
                                    string pass = drGroup["Password"].ToString();
                                    // The saved password is tried against the device at szIp with
                                    // a maximum length of 8. On failure the utility's last error
                                    // is shown, and the break leaves the case before any socket is
                                    // connected.
                                    if (!Advantech.AdamForm.UtPasswordUtility.Tool_VerifyPassword(AdamType.Adam5000TCP, szIp, ref pass, maxlen, true))
                                    {
                                        MessageBox.Show(Advantech.AdamForm.UtPasswordUtility.GetLastErrorMessage(),
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );

                                        break;
                                    }
                                    // The check may change the password, for example when the user
                                    // types a new one. The changed value is written back to the
                                    // favorite row.
                                    drGroup["Password"] = pass;

                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        // The UDP and Modbus connects happen only after the list
                                        // query succeeds. Only the Modbus result decides between
                                        // the page and the connect-failure message.
                                        m_adamUDP.Connect(AdamType.Adam5000TCP, szIp, ProtocolType.Udp);
                                        if (m_adamModbusSocket.Connect(AdamType.Adam5000TCP, szIp, ProtocolType.Tcp))
                                        {
                                            // Image 32 on the selected node leads to the GCL page
                                            // for index 0. Any other image is treated as a slot
                                            // whose number is the node's Tag.
                                            if (e.Node.ImageIndex == 32)//GCL
                                            {
                                                AfterSelect_ADAM5000TCP_GCL(ref m_adamList_Group, 0, m_iFavoriteTimeout);
                                            }
                                            else
                                            {
                                                int iSlot = Convert.ToInt32(e.Node.Tag);
                                                Adam5000Type type = GetAdam5000Type(e.Node.Text);
                                                AfterSelect_ADAM5000TcpSlot(type, e.Node, iSlot, m_iFavoriteTimeout);
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Connect module failed!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (e.Node.Parent.ImageIndex == 53)//Ethernet ADAM_6000
                                {
                                    // Unlike the Adam5000Tcp favorite, this one connects UDP
                                    // before the password check, because the TLS mode and the
                                    // password length are read through m_adamUDP.
                                    m_adamUDP.Connect(AdamType.Adam6000, szIp, ProtocolType.Udp);
                                    string pass = drGroup["Password"].ToString();
                                    TlsSecurityMode mode;
                                    if (!Advantech.AdamForm.UtPasswordUtility.GetTlsSecurityModeEnable(ref m_adamUDP, out mode))
                                    {
                                        mode = TlsSecurityMode.TLS_SECURITY_MODE_DISABLE;
                                    }

                                    int maxlen;
                                    // When the device does not report a maximum password length,
                                    // the code uses 8.
                                    if (!m_adamUDP.Configuration().GetPasswordMaxLength(out maxlen))
                                    {
                                        maxlen = 8;
                                    }

                                    // The password is validated with the TLS mode and the maximum
                                    // length read above. On success the possibly changed value is
                                    // written back to the row.
                                    if (!Advantech.AdamForm.UtPasswordUtility.ValidatePassword(ref m_tlsServer, szIp, AdamType.Adam6000, mode, ref pass, maxlen, true))
                                    {
                                        MessageBox.Show(Advantech.AdamForm.UtPasswordUtility.GetLastErrorMessage(),
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );

                                        break;
                                    }
                                    drGroup["Password"] = pass;



                                    ///=============================================ADAM6000 RefreshModbusConnectionInfo(start)
                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group)) // fetch m_adamList_Group
                                    {
                                        // The favorite exits when the device list comes back
                                        // empty. That return also skips the menu and toolbar
                                        // refresh.
                                        if (m_adamList_Group.Count <= 0)
                                        {
                                            return;
                                        }

                                        // FW 5+ supports flexible modbus address so we need to retrieve modbus info first before assign
                                        if (((AdamInformation)(m_adamList_Group[0])).FwVer[1] >= m_NewAdam6000FwVer)
                                        {
                                            if (false == RefreshModbusTable())
                                            {
                                                return;
                                            }
                                        }




                                        int port = 0;
                                        if (false == m_adamUDP.Configuration().GetModbusTcpPort(out port))
                                        {
                                            port = 502; // default value
                                        }
                                        m_adamModbusSocket.AdamSeriesType = AdamType.Adam6000;
                                        // When this connect fails, the error is shown, but the
                                        // password already written back above stays in the row.
                                        if (m_adamModbusSocket.Connect(szIp, ProtocolType.Tcp, port))
                                        {
                                            Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Nodes[0].Text);
                                            if (e.Node.ImageIndex == 53)//Ethernet ADAM_6000
                                            {
                                                AfterSelect_ADAM6000DeviceSub(type, e.Node, ref m_adamList_Group, 0, m_iFavoriteTimeout);
                                            }
                                            else if (e.Node.ImageIndex == 32)//ADAM_6000_GCL
                                            {
                                                AfterSelect_ADAM6000GCL(type, e.Node, ref m_adamList_Group, 0, m_iFavoriteTimeout);
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Connect module failed!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    ///=============================================ADAM6000 RefreshModbusConnectionInfo(end)
                                }
                            }
                            else if (adamType == "Adam6200" || adamType == "Amat6200")
                            {
                                string szIp = drGroup["IP"].ToString();
                                m_adamUDP = new AdamSocket();
                                m_adamUDP.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);
                                m_adamModbusSocket = new AdamSocket();
                                m_adamModbusSocket.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);

                                // A row whose device image is neither 50 nor 74 builds two sockets
                                // and then shows nothing.
                                if (e.Node.Parent.ImageIndex == 50 || e.Node.Parent.ImageIndex == 74)//Ethernet ADAM_6200 or ADAM_6200H
                                {
                                    if (e.Node.Parent.ImageIndex == 50)
                                    {
                                        m_adamUDP.Connect(AdamType.Adam6200, szIp, ProtocolType.Udp);
                                    }
                                    else if (e.Node.Parent.ImageIndex == 74)
                                    {
                                        m_adamUDP.Connect(AdamType.Adam6200H, szIp, ProtocolType.Udp);
                                    }



                                    string pass = drGroup["Password"].ToString();
                                    TlsSecurityMode mode;
                                    if (!Advantech.AdamForm.UtPasswordUtility.GetTlsSecurityModeEnable(ref m_adamUDP, out mode))
                                    {
                                        mode = TlsSecurityMode.TLS_SECURITY_MODE_DISABLE;
                                    }

                                    int maxlen;
                                    if (!m_adamUDP.Configuration().GetPasswordMaxLength(out maxlen))
                                    {
                                        maxlen = 8;
                                    }

                                    if (!Advantech.AdamForm.UtPasswordUtility.ValidatePassword(ref m_tlsServer, szIp, AdamType.Adam6200, mode, ref pass, maxlen, true))
                                    {
                                        MessageBox.Show(Advantech.AdamForm.UtPasswordUtility.GetLastErrorMessage(),
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );

                                        break;
                                    }



                                    drGroup["Password"] = pass;

                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        //=============================================ADAM6200 family RefreshModbusConnectionInfo(start)
                                        if (false == RefreshModbusTable())
                                        {
                                            return;
                                        }
                                        //=============================================ADAM6200 family RefreshModbusConnectionInfo(end)

                                        int port = 0;
                                        if (false == m_adamUDP.Configuration().GetModbusTcpPort(out port))
                                        {
                                            port = 502; // default value
                                        }
                                        m_adamModbusSocket.AdamSeriesType = AdamType.Adam6200;
                                        // The Modbus socket uses the Adam6200 series type for both
                                        // 6200 and 6200H rows.
                                        if (m_adamModbusSocket.Connect(szIp, ProtocolType.Tcp, port))
                                        {

                                            Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Nodes[0].Text);

                                            //for device with different model in sowtware models Adam6266 will see AMAT6266 type in favorite type setting
                                            type = GetAdamTypeForAmatModule(type, drGroup["ModuleType"].ToString());
                                            // Image 50 on the selected node gives the sub-device
                                            // page and image 32 the GCL page. Both use index 0 and
                                            // the favorite timeouts.
                                            if (e.Node.ImageIndex == 50)//Ethernet ADAM_6200
                                            {
                                                AfterSelect_ADAM6200DeviceSub(type, e.Node, ref m_adamList_Group, 0, m_iFavoriteTimeout);
                                            }
                                            else if (e.Node.ImageIndex == 32)//ADAM_6000_GCL
                                            {
                                                AfterSelect_ADAM6200GCL(type, e.Node, ref m_adamList_Group, 0, m_iFavoriteTimeout);
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Connect module failed!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            else if (adamType == "Adam6300")
                            {
                                string szIp = drGroup["IP"].ToString();
                                m_adamUDP = new AdamSocket();
                                m_adamUDP.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);
                                m_adamModbusSocket = new AdamSocket();
                                m_adamModbusSocket.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);

                                if (e.Node.Parent.ImageIndex == 53)//Ethernet ADAM_6300
                                {
                                    string pass = drGroup["Password"].ToString();
                                    // This overload takes only the type, the IP and the password,
                                    // with no maximum length or flag, unlike the Adam5000Tcp and
                                    // Adam6000 favorites.
                                    if (!Advantech.AdamForm.UtPasswordUtility.Tool_VerifyPassword(AdamType.Adam6300, szIp, ref pass))
                                    {
                                        MessageBox.Show(Advantech.AdamForm.UtPasswordUtility.GetLastErrorMessage(),
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );

                                        break;
                                    }
                                    drGroup["Password"] = pass;

                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        // Here the UDP connect result is tested, so a failed
                                        // connect shows the error before the Modbus socket is
                                        // touched.
                                        if (m_adamUDP.Connect(AdamType.Adam6300, szIp, ProtocolType.Udp))
                                        {
                                            // create modbus connection and then retrieve device information
                                            Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Nodes[0].Text);
                                            switch (type)
                                            {
                                                case Adam6000Type.Adam6350:
                                                    // to separate do modbus or ADAM protocol for read register/coil
                                                    if (UtClass.ChkFwDetailVersionSupport(ref m_adamUDP, "1.10 B01") == 1) // since 1.10 B01 can easily use modbus to complete this requirement
                                                    {
                                                        // As in the search-list path, an Adam6350 whose
                                                        // firmware test does not return 1 keeps an
                                                        // unconnected Modbus socket and still gets its page.
                                                        m_adamModbusSocket.Connect(AdamType.Adam6000, szIp, ProtocolType.Tcp);
                                                    }
                                                    break;
                                                default:
                                                    m_adamModbusSocket.Connect(AdamType.Adam6000, szIp, ProtocolType.Tcp); // for retrieveing coils through modbus instead of through ADAM protocol
                                                    break;
                                            }


                                            AfterSelect_ADAM6000DeviceSub(type, e.Node, ref m_adamList_Group, 0, m_iFavoriteTimeout);
                                        }
                                        else
                                        {
                                            MessageBox.Show("Connect module failed!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            else if (adamType == "Apax5070")
                            {
                                string szIp = drGroup["IP"].ToString();
                                if (e.Node.Parent.ImageIndex == 54)//Ethernet PAC_5070
                                {
                                    string pass = drGroup["Password"].ToString();
                                    if (!Advantech.AdamForm.UtPasswordUtility.Tool_VerifyPassword(AdamType.Apax5070, szIp, ref pass))
                                    {
                                        MessageBox.Show(Advantech.AdamForm.UtPasswordUtility.GetLastErrorMessage(),
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );

                                        break;
                                    }
                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        // The password is written back only after the device
                                        // answers the list query.
                                        drGroup["Password"] = pass;
                                        int iSlot = Convert.ToInt32(e.Node.Tag);
                                        // The socket timeouts come from m_iFavoriteTimeout, not
                                        // from the row cells that level 2 reads directly. The slot
                                        // number is this node's Tag.
                                        m_adamModbusSocket = new AdamSocket(AdamType.Apax5070);
                                        m_adamModbusSocket.SetTimeout(
                                            m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]
                                        );
                                        AfterSelect_APAX5000Slot(szIp, iSlot, m_iFavoriteTimeout, ref m_adamList_Group, 0);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        } break;

                    case 4://Channel of ADAM-4k5k
                        {
                            string strParent;
                            strParent = e.Node.Parent.Parent.Parent.Text;
                            DataRow drGroup;
                            // A channel's device row sits at the grandparent's index, in the table
                            // named after the great-grandparent group.
                            drGroup = dsUserDfd.Tables[strParent].Rows[e.Node.Parent.Parent.Index];
                            string adamType = drGroup["AdamType"].ToString();

                            // Only Adam5000 rows have a serial channel level; an Adam4000 row
                            // matches no branch at this depth.
                            if (adamType == "Adam5000")
                            {
                                int port = Convert.ToInt32(drGroup["ComPort"].ToString());
                                int iAddr = Convert.ToInt32(drGroup["Address"].ToString());
                                int iSlot = Convert.ToInt32(e.Node.Parent.Tag);
                                int iCh = Convert.ToInt32(e.Node.Tag);
                                // The slot number comes from the parent's Tag and the channel from
                                // this node's Tag, the same layout as the serial tree's level 4.
                                // The type is parsed from the slot node's text.
                                Adam5000Type type = GetAdam5000Type(e.Node.Parent.Text);

                                m_adamCom = new AdamCom(port);
                                if (m_adamCom.OpenComPort())
                                {
                                    int timeout;
                                    int scanInterval;
                                    Baudrate baudrate;
                                    Databits dataBits;
                                    Parity parity;
                                    Stopbits stopBits;

                                    GetCOMsetting(out timeout, out scanInterval, out baudrate, out dataBits, out parity, out stopBits, drGroup);
                                    m_adamCom.SetComPortState(baudrate, dataBits, parity, stopBits, FlowControl.NONE);
                                    m_adamCom.SetComPortTimeout(timeout, timeout, 0, timeout, 0);

                                    if (e.Node.Parent.Parent.ImageIndex == 19) // 5000_Ascii_On
                                    {
                                        m_adamCom.Checksum = true;
                                        // Only the ASCII-on and ASCII-off grandparent images reach
                                        // the channel routine. A MODBUS 5000 favorite opens the
                                        // port and shows nothing.
                                        AfterSelect_ADAM5000ChannelASCII(type, iAddr, iSlot, iCh, scanInterval);
                                    }
                                    else if (e.Node.Parent.Parent.ImageIndex == 17) // 5000_Ascii_Off
                                    {
                                        m_adamCom.Checksum = false;
                                        AfterSelect_ADAM5000ChannelASCII(type, iAddr, iSlot, iCh, scanInterval);
                                    }
                                }
                                else
                                {
                                    m_adamCom = null;
                                    MessageBox.Show("Open COM" + port.ToString() + " failed!\n" +
                                                    "Please make sure no other applicaiton using the port!", "Error",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (adamType == "Adam5000Tcp" || adamType == "Adam6000")
                            {
                                // iSlot is read here but not used by the Ethernet branches that
                                // follow.
                                int iSlot = Convert.ToInt32(e.Node.Parent.Parent.Tag);
                                string szIp = drGroup["IP"].ToString();
                                // The channel poll interval starts from the favorite's fourth
                                // timeout value. It is adjusted below only when device information
                                // is found.
                                int iSupportingMs = m_iFavoriteTimeout[3];

                                m_adamUDP = new AdamSocket();
                                m_adamUDP.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);
                                m_adamModbusSocket = new AdamSocket();
                                m_adamModbusSocket.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);
                                if (e.Node.Parent.Parent.ImageIndex == 52)//Ethernet ADAM_5000_TCP
                                {
                                    m_adamUDP.Connect(AdamType.Adam5000TCP, szIp, ProtocolType.Udp);

                                    if (m_adamModbusSocket.Connect(AdamType.Adam5000TCP, szIp, ProtocolType.Tcp))
                                    {
                                        // Here iCh holds the slot number from the parent and
                                        // iChIndex holds the channel number. They are passed to
                                        // the routine in that order.
                                        int iCh = Convert.ToInt32(e.Node.Parent.Tag);
                                        int iChIndex = Convert.ToInt32(e.Node.Tag);
                                        Adam5000Type type = GetAdam5000Type(e.Node.Parent.Text);
                                        AfterSelect_ADAM5000TcpChannel(type, iCh, iChIndex, iSupportingMs);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Connect module failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (e.Node.Parent.Parent.ImageIndex == 53)//Ethernet ADAM_6000
                                {
                                    m_adamUDP.Connect(AdamType.Adam6000, szIp, ProtocolType.Udp);

                                    // For an ADAM-6000 channel favorite, the Modbus table is not
                                    // refreshed before the port lookup, unlike in the level 3
                                    // favorite path.
                                    int port = 0;
                                    if (false == m_adamUDP.Configuration().GetModbusTcpPort(out port))
                                    {
                                        port = 502; // default value
                                    }
                                    m_adamModbusSocket.AdamSeriesType = AdamType.Adam6000;
                                    // The device list query follows a successful Modbus connect.
                                    // Its entry at index 0 feeds both the host-idle adjustment and
                                    // the firmware split below.
                                    if (m_adamModbusSocket.Connect(szIp, ProtocolType.Tcp, port))
                                    {
                                        if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                        {
                                            AdamInformation adamInfo = (AdamInformation)m_adamList_Group[0];
                                            UtClass.HostIdleTimeHelper.AdjustScanIntervalByHostIdleTime(adamInfo, ref iSupportingMs);

                                            int iCh = Convert.ToInt32(e.Node.Tag);
                                            Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Text);
                                            if (adamInfo.FwVer[1] < m_NewAdam6000FwVer)
                                            {
                                                // ADAM-6000
                                                AfterSelect_ADAM6000Channel(type, iCh, iSupportingMs);
                                            }
                                            else
                                            {
                                                // ADAM-6000  FW 006bxx
                                                AfterSelect_ADAM6000Channel2(type, iCh, iSupportingMs);
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Get module information failed!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Connect module failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            else if (adamType == "Adam6200" || adamType == "Amat6200")
                            {
                                int iSlot = Convert.ToInt32(e.Node.Parent.Parent.Tag);
                                string szIp = drGroup["IP"].ToString();
                                int iSupportingMs = m_iFavoriteTimeout[3];

                                m_adamUDP = new AdamSocket();
                                m_adamUDP.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);
                                m_adamModbusSocket = new AdamSocket();
                                m_adamModbusSocket.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);
                                if (e.Node.Parent.Parent.ImageIndex == 50 || e.Node.Parent.Parent.ImageIndex == 74)//Ethernet ADAM_6200 or ADAM_6200H
                                {
                                    if (e.Node.Parent.Parent.ImageIndex == 50)
                                    {
                                        m_adamUDP.Connect(AdamType.Adam6200, szIp, ProtocolType.Udp);
                                    }
                                    else
                                    {
                                        m_adamUDP.Connect(AdamType.Adam6200H, szIp, ProtocolType.Udp);
                                    }



                                    ///=============================================ADAM6200 family RefreshModbusConnectionInfo(start)
                                    if (false == RefreshModbusTable())
                                    {
                                        return;
                                    }
                                    ///=============================================ADAM6200 family RefreshModbusConnectionInfo(end)



                                    int port = 0;
                                    if (false == m_adamUDP.Configuration().GetModbusTcpPort(out port))
                                    {
                                        port = 502; // default value
                                    }
                                    m_adamModbusSocket.AdamSeriesType = AdamType.Adam6200;
                                    if (m_adamModbusSocket.Connect(szIp, ProtocolType.Tcp, port))
                                    {
                                        if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                        {
                                            AdamInformation adamInfo = (AdamInformation)m_adamList_Group[0];
                                            UtClass.HostIdleTimeHelper.AdjustScanIntervalByHostIdleTime(adamInfo, ref iSupportingMs);

                                            int iCh = Convert.ToInt32(e.Node.Tag);
                                            Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Text);

                                            //for device with different model in sowtware models Adam6266 will see AMAT6266 type in favorite type setting
                                            type = GetAdamTypeForAmatModule(type, drGroup["ModuleType"].ToString());

                                            AfterSelect_ADAM6200Channel(type, iCh, iSupportingMs);
                                        }
                                        else
                                        {
                                            MessageBox.Show("Get module information failed!", "Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Connect module failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            else if (adamType == "Adam6300")
                            {
                                // The Adam6300 channel favorite uses only UDP. No Modbus socket is
                                // created, so m_adamModbusSocket keeps whatever an earlier
                                // selection left in it.
                                string szIp = drGroup["IP"].ToString();

                                m_adamUDP = new AdamSocket();
                                m_adamUDP.SetTimeout(m_iFavoriteTimeout[0], m_iFavoriteTimeout[1], m_iFavoriteTimeout[2]);
                                int iSupportingMs = m_iFavoriteTimeout[3];

                                if (m_adamUDP.Connect(AdamType.Adam6300, szIp, ProtocolType.Udp))
                                {
                                    if (AdamSocket.GetAdamDeviceList(szIp, 2000, out m_adamList_Group))
                                    {
                                        AdamInformation adamInfo = (AdamInformation)m_adamList_Group[0];
                                        UtClass.HostIdleTimeHelper.AdjustScanIntervalByHostIdleTime(adamInfo, ref iSupportingMs);

                                        int iCh = Convert.ToInt32(e.Node.Tag);
                                        Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Text);
                                        // The adjusted iSupportingMs and the node go to the same
                                        // channel routine that the search-list path uses for
                                        // DeviceID 99.
                                        AfterSelect_ADAM6300Channel(type, iCh, iSupportingMs, e.Node);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Get module information failed!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Connect module failed!", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        } break;
                }
            }
            #endregion

            #region ADAM-5510
            else if (e.Node.FullPath.IndexOf("ADAM") == 0)
            {
                // In the ADAM-5510 branch, only level 1 nodes open a page. Selecting the root
                // shows nothing.
                if (e.Node.Level == 1)
                {
                    AfterSelect_ADAM5510Series(e.Node);
                }
            }
            #endregion

            #region Wireless
            else if (e.Node.FullPath.IndexOf("Wireless") == 0)
            {
                switch (e.Node.Level)
                {
                    // Each case label casts an enum member to int so that it can be compared with
                    // TreeNode.Level in the switch.
                    case ((int)WISE_DeviceExplore_TreeNodeExpandLevel.TREENODE_LEVEL_0__ROOT):
                        frmInformation = new FormInformation();
                        SetActiveForm(frmInformation);
                        break;

                    case ((int)WISE_DeviceExplore_TreeNodeExpandLevel.TREENODE_LEVEL_1__COM):

                        // In the wireless tree, a COM node opens its port the same way as in the
                        // serial tree. Its Tag must also be a boxed int.
                        int iPort = (int)e.Node.Tag;
                        m_adamCom = new AdamCom(iPort);

                        // open Com
                        if (m_adamCom.OpenComPort())
                        {
                            // The wireless COM page receives, by ref, the same comSet entry as the
                            // serial tree's COM node for that port number.
                            frmCom = new FormComPort(iPort, ref comSet[iPort]);
                            SetActiveForm(frmCom);
                        }
                        else
                        {
                            m_adamCom = null;
                            MessageBox.Show("Open COM" + iPort.ToString() + " failed!\n" +
                                            "Please make sure no other applicaiton using the port!", "Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;

                    case ((int)WISE_DeviceExplore_TreeNodeExpandLevel.TREENODE_LEVEL_2__CORRDINATOR):
                        AfterSelect_WirelessCoordinator(e.Node);
                        break;

                    case ((int)WISE_DeviceExplore_TreeNodeExpandLevel.TREENODE_LEVEL_3__FUNCTIONS_END_DEVICE):
                        // At level 3 the node's index decides which folder it is: the end-device
                        // folder, the router folder, or the topology page for any other index.
                        if (e.Node.Index == ((int)WISE_DeviceExplore_TreeNodeIndex.TREENODE_INDEX__FUNCTIONS_NODE__END_DEVICE))
                        {
                            AfterSelect_WirelessEndDeviceFolder(e.Node);
                        }
                        else if (e.Node.Index == ((int)WISE_DeviceExplore_TreeNodeIndex.TREENODE_INDEX__FUNCTIONS_NODE__ROUTER))
                        {
                            AfterSelect_WirelessRouterFolder(e.Node);
                        }
                        else
                        {
                            AfterSelect_WirelessTopology(e.Node);
                        }
                        break;

                    case ((int)WISE_DeviceExplore_TreeNodeExpandLevel.TREENODE_LEVEL_4__INFO_END_DEVICE):
                        {
                            // At level 4 the parent's index decides whether the node is an end
                            // device or a router module.
                            if (e.Node.Parent.Index == ((int)WISE_DeviceExplore_TreeNodeIndex.TREENODE_INDEX__FUNCTIONS_NODE__END_DEVICE))
                            {
                                // Any parent index other than the end-device one is treated as a
                                // router here. Level 3 instead has a third choice.
                                AfterSelect_WirelessEndDeviceModule(e.Node);
                            }
                            else
                            {
                                AfterSelect_WirelessRouterModule(e.Node);
                            }
                            break;
                        }
                }
            }
            #endregion

            #region LOCAL
            else if (e.Node.FullPath.IndexOf("Local") == 0)
            {
                // Local non-APAX resources are released before the new selection is handled, so
                // the next page can take them again.
                if (!m_bIsApax)
                    ReleaseLocalAdamResource();

                // Level 0 opens the device page and level 1 a slot page, depending on which flag
                // is set. With neither m_bIsApax nor m_bIsLocalSystemAdam set, nothing opens.
                switch (e.Node.Level)
                {
                    case 0:
                        if (m_bIsApax)
                        {
                            AfterSelect_LocalApaxDevice(e.Node);
                        }
                        else if (m_bIsLocalSystemAdam)
                        {
                            AfterSelect_LocalAdamDevice(e.Node);
                        }
                        break;

                    case 1:
                        if (m_bIsApax)
                        {
                            AfterSelect_LocalApaxSlot(e.Node);
                        }
                        else if (m_bIsLocalSystemAdam)
                        {
                            AfterSelect_LocalAdamSlot(e.Node);
                        }
                        break;
                    case 2:
                        // Local APAX devices have no channel level. Only local ADAM nodes open a
                        // page at level 2.
                        if (!m_bIsApax)
                        {
                            // Local channel nodes need m_bIsApax to be false, but
                            // m_bIsLocalSystemAdam is not tested at this level.
                            AfterSelect_LocalAdamChannel(e.Node);
                        }
                        break;

                    default:
                        break;
                }
            }
            #endregion

            #region RFID
            else if (e.Node.FullPath.IndexOf("RFID") == 0)
            {
                switch (e.Node.Level)
                {
                    case 0:
                        frmRfidDesc = new FormRfidDesc();
                        SetActiveForm(frmRfidDesc);
                        break;
                    case 1:
                        // portCode stays 0. It is passed only to build the error text.
                        int portCode = 0;
                        // The port is opened only when a reader object exists and its handle is
                        // still 0. When m_RfidReader is null, nothing is opened and the page is
                        // still built.
                        if (m_RfidReader != null && 0 == m_RfidReader.portHandler) // open port only when not opened yet
                        {
                            // A return value of 0 means the port opened. Any other value is turned
                            // into text by GetErrorDesc, together with portCode.
                            int ret = RFIDReaderLib.OpenRfidComPort(ref m_RfidReader);
                            if (ret != 0)
                            {
                                // A failed open leaves the Search button and the page unchanged.
                                MessageBox.Show("Failed to open RFID Reader  ." + RFIDReaderLib.GetErrorDesc(ret, portCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                break;
                            }
                        }
                        // The Search button is also enabled when m_RfidReader is null, or when its
                        // port was already open before this selection.
                        toolBarButtonSearch.Enabled = true;
                        // The page is given the reader object itself, which may be null.
                        frmCfRu5202 = new FormCFRU5202(m_RfidReader);
                        SetActiveForm(frmCfRu5202);
                        break;

                    case 2:
                        AfterSelect_RfidDevice(e.Node);
                        break;

                    default:
                        break;
                }
            }
            #endregion

            #region User Cloud
            else if (e.Node.FullPath.IndexOf(UserCloudTreeNodeName) == 0)
            {
                switch (e.Node.Level)
                {
                    case 0:
                        frmCloudMqttSetting = new FormCloudMqttSetting();
                        SetActiveForm(frmCloudMqttSetting);
                        break;

                    case 1:
                        {
                            // A Tag at or past the end of m_adamCloudList throws when the entry is
                            // read below.
                            int iIndex = Convert.ToInt32(e.Node.Tag);
                            // 31 is handed to the device settings form unchanged. The form gives
                            // this value its meaning.
                            UInt32 SelectWhichCloudItem = 31;
                            // The node's Tag is an index into m_adamCloudList.
                            frmCloudDeviceSetting = new FormCloudDeviceSetting((MqttDeviceInfo)m_adamCloudList[iIndex], SelectWhichCloudItem, false, null);
                            // The event is wired on each new form, so the callback fires for
                            // changes made on this page instance.
                            frmCloudDeviceSetting.CloudNetworkSettingChanged += new FormCloudDeviceSetting.EventHandler_CloudNetworkSettingChanged(CallBack_AdamCloud_NetworkSettingChanged);
                            SetActiveForm(frmCloudDeviceSetting);
                        }
                        break;

                    default:
                        break;
                }
            }
            #endregion

            #region Edge Hub
            else if (e.Node.FullPath.IndexOf(EdgeHubTreeNodeName) == 0)
            {
                switch (e.Node.Level)
                {
                    case 0:

                        // The library object is created once and kept, so the login state carries
                        // over between selections.
                        if (null == m_edgeHubLib)
                        {
                            m_edgeHubLib = new EdgeHubLib();
                        }

                        // reset tree before login
                        if (false == m_edgeHubLib.IsLogin)
                        {
                            // The child nodes are cleared only when logged out, so the tree of
                            // devices from a session that is still valid is kept.
                            e.Node.Nodes.Clear();
                        }

                        // The login page receives the same m_edgeHubLib whose IsLogin is tested
                        // above.
                        frmEdgeHubLogin = new FormEdgeHubLogin(m_edgeHubLib, false, m_DisplayMode, m_Scaling);
                        frmEdgeHubLogin.EdgeHubDeviceTreeNodeChanged += new FormEdgeHubLogin.EventHandler_EdgeHubDeviceTreeNodeChanged(CallBack_EdgeHubDeviceTreeNodeChanged);
                        SetActiveForm(frmEdgeHubLogin);
                        break;

                    // m_edgeHubLib is created only in the root case, so this level needs the root
                    // to have been selected first. IsTokenExpired is called on that object.
                    case 1:

                        // sliding timer refresh token with backend ie auth/refresh, failed case will cause Token expired
                        if (true == m_edgeHubLib.IsTokenExpired())
                        {
                            // An expired token logs out and switches the tree to the logged-out
                            // state before any device page opens.
                            m_edgeHubLib.Logout();
                            MessageBox.Show("Token expired, please login again!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            CallBack_EdgeHubSwitchToLogoutState();
                            // The break skips the device page but still runs the menu refresh at
                            // the end for the selected node.
                            break;
                        }

                        // The device list is passed by ref. It is the same list that levels 3 and
                        // 4 index by Tag.
                        formDeviceStatusInOrg = new FormDeviceStatusInOrg(m_edgeHubLib, ref m_edgeHubDeviceInfoList);
                        formDeviceStatusInOrg.EdgeHubRefreshDeviceList += new FormDeviceStatusInOrg.EventHandler_EdgeHubRefreshDeviceList(CallBack_EdgeHubDeviceTreeNodeChanged);
                        formDeviceStatusInOrg.SwithToLogoutState += new FormDeviceStatusInOrg.EventHandler_SwithToLogoutState(CallBack_EdgeHubSwitchToLogoutState);
                        SetActiveForm(formDeviceStatusInOrg);
                        break;

                    case 2:
                        AfterSelect_EdgeHubDeviceTreeNode(e);
                        break;

                    case 3:
                        // At level 3 the parent's Tag is an index into m_edgeHubDeviceInfoList, so
                        // that list must match the current tree.
                        int iDeviceIndex = Convert.ToInt32(e.Node.Parent.Tag);
                        MqttDeviceInfo device2 = (MqttDeviceInfo)m_edgeHubDeviceInfoList[iDeviceIndex];
                        AfterSelect_EdgeHubDeviceSub(e.Node, device2);
                        break;

                    case 4: // channel
                        // Both conversions here treat a null Tag as 0, so a channel without a Tag
                        // reads the first tag index of its device.
                        int iChannelTagIndex = Convert.ToInt32(e.Node.Tag);
                        // For a channel, the device index comes from two levels up and the Tag is
                        // the channel's tag index.
                        int iTagrDeviceIndex = Convert.ToInt32(e.Node.Parent.Parent.Tag);
                        MqttDeviceInfo device1 = (MqttDeviceInfo)m_edgeHubDeviceInfoList[iTagrDeviceIndex];
                        AfterSelect_EdgeHubChannel(device1, iChannelTagIndex);
                        break;

                    default:
                        break;
                }
            }
            #endregion

            // This runs for every branch that ends normally. The early returns above skip it, so
            // the menu and toolbar can still reflect the node selected before.
            RefreshMenuAndToolbar(e.Node);
        }
    }
}

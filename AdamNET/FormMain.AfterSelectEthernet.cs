/*
 * Handles tree-view selections for serial, Ethernet, 5000-rack, 500-series and "other" LAN
 * devices, and re-runs device searches after network settings change. Each AfterSelect handler
 * clears the selected node's children, asks the connected module (mostly through m_adamUDP) for
 * names or slot data, and adds child nodes. It then builds a settings form, stores it in a
 * per-type field and hands it to SetActiveForm. When the module-name or slot query fails, an error
 * box appears and, if bShowOther is set, a generic FormAdamTCPOther is shown instead. The
 * network-setting callbacks clear the active form and the device lists, run a modal search dialog,
 * pick a node to select and refresh the menu and toolbar.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Cloud;
using Advantech.Common;
using Advantech.IOUserCtl;
using Advantech.OpcUa;
using Advantech.RFID;
using Advantech.Wise;
using System;
using System.Collections;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

namespace AdamNET
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Only ADAM_4150, ADAM_4168 and ADAM_4117 get a form here; for any other type nothing is
		/// built and the current active form stays in place. The last constructor argument is false
		/// here and true in the MODBUS variant below, which is the only difference between the two
		/// for 4150/4168.
		/// </summary>
		private void AfterSelect_ADAM4100ChannelASCII(Adam4000Type a4type, TreeNode selectedNode, int iAddr, int iCh, int iScanInterval)
		{
			if (a4type == Adam4000Type.ADAM_4150 || a4type == Adam4000Type.ADAM_4168)
			{
				// A node Tag from 100 to 199 opens the DO form, and any other Tag opens the
				// DI/counter form. For example, Tag 105 gives FormDOSetting, while Tag 3 or Tag
				// 200 gives FormDICounterSetting.
				if (Convert.ToInt32(selectedNode.Tag) < 100 || Convert.ToInt32(selectedNode.Tag) >= 200)
				{
					frmDICounterSetting = new FormDICounterSetting(ref statusStripMain, ref m_adamCom, iAddr, iCh, a4type, iScanInterval, false);
					SetActiveForm(frmDICounterSetting);
				}
				else
				{
					frmDOSetting = new FormDOSetting(ref statusStripMain, ref m_adamCom, iAddr, iCh, a4type, iScanInterval, false);
					SetActiveForm(frmDOSetting);
				}
			}
			else if (a4type == Adam4000Type.ADAM_4117)
			{
				// The 4117 alarm form also receives m_szLastModbusXml, which the DI/DO forms do
				// not take.
				frm41XXAlarmSetting = new FormAdam41XXAlarmSetting(ref statusStripMain, ref m_adamCom, iAddr, iCh, a4type, iScanInterval, m_szLastModbusXml);
				SetActiveForm(frm41XXAlarmSetting);
			}
		}

		/// <summary>
		/// Same Tag split as the ASCII handler but with the last argument true, and there is no
		/// 4117 branch, so a 4117 channel selected under MODBUS opens no form.
		/// </summary>
		private void AfterSelect_ADAM4100ChannelMODBUS(Adam4000Type a4type, TreeNode selectedNode, int iAddr, int iCh, int iScanInterval)
		{
			if (a4type == Adam4000Type.ADAM_4150 || a4type == Adam4000Type.ADAM_4168)
			{
				if (Convert.ToInt32(selectedNode.Tag) < 100 || Convert.ToInt32(selectedNode.Tag) >= 200)
				{
					frmDICounterSetting = new FormDICounterSetting(ref statusStripMain, ref m_adamCom, iAddr, iCh, a4type, iScanInterval, true);
					SetActiveForm(frmDICounterSetting);
				}
				else
				{
					frmDOSetting = new FormDOSetting(ref statusStripMain, ref m_adamCom, iAddr, iCh, a4type, iScanInterval, true);
					SetActiveForm(frmDOSetting);
				}
			}
		}

		/// <summary>
		/// The cast of i_adamList[iIndex] throws if iIndex is out of range or the entry is not an
		/// AdamInformation. The node's children are rebuilt from scratch on every selection, so
		/// earlier child nodes never survive a reselect.
		/// </summary>
		private void AfterSelect_ADAM6000Device(TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, bool bShowOther, int[] iTimeOutParameters)
		{
			AdamInformation adamInformation = null;
			adamInformation = (AdamInformation)i_adamList[iIndex];
			selectedNode.Nodes.Clear();
			// The whole success path depends on GetModuleName; if it returns false, control falls
			// through to the error message below.
			if (m_adamUDP.Configuration().GetModuleName(out string Item))
			{
				treeView1.BeginUpdate();
				// Trailing CR, LF and NUL characters from the module reply are stripped so they
				// don't appear in the node text.
				Item = Item.TrimEnd(new char[] { '\r', '\n', '\0' });
				TreeNode node = new TreeNode(Item);
				node.ImageIndex = 53;
				node.SelectedImageIndex = 53;
				node.Tag = 0;
				selectedNode.Nodes.Add(node);
				// Only a return value of exactly 1 from ChkFwSup enables the extra GCL node; any
				// other value skips it.
				if (UtClass.ChkFwSup(ref m_adamUDP, 4.01f) == 1)
				{
					// Every listed pair has 96 as its first byte, so only the second byte varies.
					// For example, DeviceID {96, 81} adds the GCL node, while {96, 83} or {97, 81}
					// does not.
					if ((adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 80) ||
						(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 81) ||
						(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 82) ||
						(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 96) ||
						(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 102) ||
						(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 21) ||
						(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 23) ||
						(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 24))
					{
						node = new TreeNode(Item + " GCL");
						node.ImageIndex = (node.SelectedImageIndex = 32);
						// Tag 1 separates the GCL node from the module-name node, which carries
						// Tag 0.
						node.Tag = 1;
						selectedNode.Nodes.Add(node);
					}
				}
				selectedNode.Expand();
				treeView1.EndUpdate();
				frmAdamTCPLocal = new FormAdamTCPLocal();
				// ReInitialize must run before the tab and button calls below, because those act
				// on the form it has just set up.
				frmAdamTCPLocal.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
				// m_bIsSwitchAccessCtlTab is a one-shot request: it is cleared after use, so the
				// next selection opens the form on its default tab.
				if (m_bIsSwitchAccessCtlTab)
				{
					frmAdamTCPLocal.SetAccessControlTabPage();
					m_bIsSwitchAccessCtlTab = false;
				}
				if (!bShowOther)
				{
					frmAdamTCPLocal.DisableButtonsOnNetworkTab();
				}
				SetActiveForm(frmAdamTCPLocal);
				return;
			}
			// Reached only when the module name could not be read. The fallback form is built only
			// when bShowOther is true; otherwise the user just sees the error.
			MessageBox.Show("Connect module failed! Please check subnet mask or IP address.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			if (bShowOther)
			{
				frmAdamTCPOther = new FormAdamTCPOther();
				frmAdamTCPOther.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
				SetActiveForm(frmAdamTCPOther);
			}
		}

		/// <summary>
		/// Three outcomes depend on the device record: DeviceID[0] == 99 leads to the OPC UA form,
		/// otherwise a readable module name leads to FormAdamTCPLocal2, and otherwise the error
		/// path runs. Unlike AfterSelect_ADAM6000Device, names here go through
		/// UtClass.GetModuleDisplayName before they become node text.
		/// </summary>
		private void AfterSelect_ADAM6000Device2(TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, bool bShowOther, int[] iTimeOutParameters)
		{
			AdamInformation adamInformation = null;
			adamInformation = (AdamInformation)i_adamList[iIndex];
			selectedNode.Nodes.Clear();
			// In this branch a failed name read adds no child node and shows no error. The OPC UA
			// form is still tried, and the method returns either way.
			if (adamInformation.DeviceID[0] == 99)
			{
				if (m_adamUDP.Configuration().GetModuleName(out string itemName))
				{
					treeView1.BeginUpdate();
					itemName = itemName.TrimEnd(new char[] { '\r', '\n', '\0' });
					itemName = UtClass.GetModuleDisplayName(itemName);
					TreeNode node = new TreeNode(itemName)
					{
						ImageIndex = 53,
						SelectedImageIndex = 53,
						Tag = 0
					};
					selectedNode.Nodes.Add(node);
					selectedNode.Expand();
					treeView1.EndUpdate();
				}
				FormOpcUa formOpcUa = new FormOpcUa();
				// When IsKeyContainerPathWritable is false, SetActiveForm is not called, so the
				// previously active form stays on screen.
				if (formOpcUa.IsKeyContainerPathWritable)
				{
					formOpcUa.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
					formOpcUa.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
					if (!bShowOther)
					{
						formOpcUa.DisableButtonsOnNetworkTab();
					}
					SetActiveForm(formOpcUa);
				}
				return;
			}
			else if (m_adamUDP.Configuration().GetModuleName(out string Item))
			{
				bool flag = false;
				// HardwareType {244, 69} sets flag. That skips the child-node rebuild, leaving the
				// node empty after the Clear above, and it also skips the access-control limit
				// applied further down.
				if (adamInformation.HardwareType[0] == 244 && adamInformation.HardwareType[1] == 69)
				{
					flag = true;
				}
				if (!flag)
				{
					treeView1.BeginUpdate();
					Item = Item.TrimEnd(new char[] { '\r', '\n', '\0' });
					Item = UtClass.GetModuleDisplayName(Item);
					TreeNode node = new TreeNode(Item)
					{
						ImageIndex = 53,
						SelectedImageIndex = 53,
						Tag = 0
					};
					selectedNode.Nodes.Add(node);
					if (UtClass.ChkFwSup(ref m_adamUDP, 4.01f) == 1)
					{
						if ((adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 80) ||
							(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 81) ||
							(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 82) ||
							(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 96) ||
							(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 102) ||
							(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 21) ||
							(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 23) ||
							(adamInformation.DeviceID[0] == 96 && adamInformation.DeviceID[1] == 24))
						{
							node = new TreeNode(Item + " GCL");
							node.ImageIndex = (node.SelectedImageIndex = 32);
							node.Tag = 1;
							selectedNode.Nodes.Add(node);
						}
					}
					selectedNode.Expand();
					treeView1.EndUpdate();
				}
				// The event is wired before ReInitialize, so a network change raised while the
				// form initialises already reaches the re-search callback.
				frmAdamTCPLocal2 = new FormAdamTCPLocal2();
				frmAdamTCPLocal2.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
				frmAdamTCPLocal2.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
				frmAdamTCPLocal2.SetTlsServer(ref m_tlsServer);
				// The page is limited only for devices other than {244, 69} when
				// CheckAccessControl returns false.
				if (!flag && !CheckAccessControl())
				{
					frmAdamTCPLocal2.SetAsLimitedFunctionPage();
				}
				if (!bShowOther)
				{
					frmAdamTCPLocal2.DisableButtonsOnNetworkTab();
				}
				SetActiveForm(frmAdamTCPLocal2);
				return;
			}
			MessageBox.Show("Connect module failed! Please check subnet mask or IP address.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			if (bShowOther)
			{
				frmAdamTCPOther = new FormAdamTCPOther();
				frmAdamTCPOther.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
				this.SetActiveForm(frmAdamTCPOther);
			}
		}

		/// <summary>
		/// Does nothing unless updates are reported. The dialog is modal, so the download check
		/// runs only after it closes. Process.Start opens the saved path through the shell, which
		/// typically launches the downloaded file. The dialog is disposed whether or not a download
		/// happened.
		/// </summary>
		private void CallBack_ReturnRevisionInfoSafe(ClassAutomaticUpdateChecker.CommonRevisionInfo commonRevisionInfo)
		{
			if (commonRevisionInfo.bUpdatesAvailable)
			{
				FormCheckUpToDate formCheckUpToDate = new FormCheckUpToDate(commonRevisionInfo);
				formCheckUpToDate.ShowDialog();
				if (formCheckUpToDate.m_bDownloadComplete && formCheckUpToDate.m_sRevisionSavePath != string.Empty)
				{
					Process.Start(formCheckUpToDate.m_sRevisionSavePath);
				}
				formCheckUpToDate.Dispose();
				formCheckUpToDate = null;
			}
		}

		/// <summary>
		/// Called by several device forms after their network settings change, with byMac naming
		/// the device to find again. The active form is cleared first so nothing keeps using device
		/// entries from the lists about to be emptied. Both lists are refilled by FormUDPSearch
		/// through its ref parameters while the modal dialog runs.
		/// </summary>
		private void CallBack_AdamTCPLocal2_NetworkSettingChanged(byte[] byMac)
		{
			// A port of 0 is passed when the user-assigned port is disabled.
			int iAssignedPort = 0;
			if (m_userAssignedPort.enabled)
			{
				iAssignedPort = m_userAssignedPort.port;
			}
			SetActiveForm(null);
			m_adamList.Clear();
			m_adamNetList.Clear();
			FormUDPSearch formUDPSearch = new FormUDPSearch(ref treeView1, ref m_adamList, ref m_adamNetList, m_iTimeout[2], SearchType.SEARCH_DEVICE_ONLY, byMac, iAssignedPort, m_customizedSettings);
			formUDPSearch.ShowDialog();
			if (m_adamList.Count == 0)
			{
				MessageBox.Show("No module was found! Please check your personal firewall setting!!", "Information");
			}
			else if (formUDPSearch.MacNode != null)
			{
				treeView1.SelectedNode = formUDPSearch.MacNode;
			}
			else
			{
				// Falls back to the second root node, so the tree must have at least two root
				// nodes when a search finds devices but not the requested MAC.
				treeView1.SelectedNode = treeView1.Nodes[1];
			}
			formUDPSearch.Dispose();
			formUDPSearch = null;
			// Runs even when nothing was found, using whatever node is selected at that point.
			RefreshMenuAndToolbar(treeView1.SelectedNode);
		}

		/// <summary>
		/// MQTT counterpart of the UDP callback: it clears and refills m_adamCloudList through
		/// FormCloudSearch. Without a matching MacNode it falls back to root node index 5, so at
		/// least six root nodes must exist.
		/// </summary>
		private void CallBack_AdamCloud_NetworkSettingChanged()
		{
			SetActiveForm(null);
			m_adamCloudList.Clear();
			FormCloudSearch formCloudSearch = new FormCloudSearch(ref treeView1, ref m_adamCloudList, m_iTimeout[2]);
			formCloudSearch.ShowDialog();
			if (m_adamCloudList.Count == 0)
			{
				MessageBox.Show("No module was found! Please check your mqtt client setting!!", "Information");
			}
			else if (formCloudSearch.MacNode != null)
			{
				treeView1.SelectedNode = formCloudSearch.MacNode;
			}
			else
			{
				treeView1.SelectedNode = treeView1.Nodes[5];
			}
			formCloudSearch.Dispose();
			formCloudSearch = null;
			RefreshMenuAndToolbar(treeView1.SelectedNode);
		}

		/// <summary>
		/// Unlike the network-change callback, this keeps the active form and the current
		/// selection. It searches with a null MAC and null customized settings, so no specific
		/// device is reselected.
		/// </summary>
		private void CallBack_GroupConfig_ReSearch()
		{
			int iAssignedPort = 0;
			if (m_userAssignedPort.enabled)
			{
				iAssignedPort = m_userAssignedPort.port;
			}
			m_adamList.Clear();
			m_adamNetList.Clear();
			FormUDPSearch formUDPSearch = new FormUDPSearch(ref treeView1, ref m_adamList, ref m_adamNetList, m_iTimeout[2], SearchType.SEARCH_DEVICE_ONLY, null, iAssignedPort, null);
			formUDPSearch.ShowDialog();
			// Disposing before the count check is fine, because m_adamList was filled through the
			// ref parameter and does not belong to the dialog.
			formUDPSearch.Dispose();
			if (m_adamList.Count == 0)
			{
				MessageBox.Show("No module was found! Please check your personal firewall setting!!", "Information");
			}
			RefreshMenuAndToolbar(treeView1.SelectedNode);
		}

		/// <summary>
		/// Cloud counterpart of the group re-search; it keeps the active form and the selection.
		/// </summary>
		private void CallBack_CloudGroupConfig_ReSearch()
		{
			m_adamCloudList.Clear();
			FormCloudSearch formCloudSearch = new FormCloudSearch(ref treeView1, ref m_adamCloudList, m_iTimeout[2]);
			formCloudSearch.ShowDialog();
			if (m_adamCloudList.Count == 0)
			{
				MessageBox.Show("No module was found! Please check your mqtt client setting!!", "Information");
			}
			formCloudSearch.Dispose();
			RefreshMenuAndToolbar(treeView1.SelectedNode);
		}

		/// <summary>
		/// The list is emptied first so RefreshEdgeHubDeviceInfoList rebuilds it rather than adding
		/// to stale entries.
		/// </summary>
		private void CallBack_EdgeHubGroupConfig_ReSearch()
		{
			m_edgeHubDeviceInfoList.Clear();
			RefreshEdgeHubDeviceInfoList();
			RefreshMenuAndToolbar(treeView1.SelectedNode);
		}

		/// <summary>
		/// Unlike the 6000 handlers, the module name is used raw, without trimming or display-name
		/// mapping, and the node icons differ between normal and selected states (50/51).
		/// </summary>
		private void AfterSelect_ADAM6200Device(TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, bool bShowOther, int[] iTimeOutParameters)
		{
			AdamInformation adamInformation = null;
			adamInformation = (AdamInformation)i_adamList[iIndex];
			selectedNode.Nodes.Clear();
			if (m_adamUDP.Configuration().GetModuleName(out string Item))
			{
				treeView1.BeginUpdate();
				TreeNode node = new TreeNode(Item);
				node.ImageIndex = 50;
				node.SelectedImageIndex = 51;
				node.Tag = 0;
				selectedNode.Nodes.Add(node);
				// The GCL node needs both the 6200 series type and HardwareType {77, 66} or {68,
				// 69}. For example, {77, 66} on a 6200-series module adds the node, and {77, 67}
				// does not.
				if (m_adamUDP.Configuration().AdamSeriesType == AdamSeriesType.ADAMSERIES_ADAM6200)
				{
					if ((adamInformation.HardwareType[0] == 77 && adamInformation.HardwareType[1] == 66) || (adamInformation.HardwareType[0] == 68 && adamInformation.HardwareType[1] == 69))
					{
						node = new TreeNode(Item + " GCL");
						node.ImageIndex = (node.SelectedImageIndex = 32);
						node.Tag = 1;
						selectedNode.Nodes.Add(node);
					}
				}
				selectedNode.Expand();
				treeView1.EndUpdate();
				frmAdamTCPLocal2 = new FormAdamTCPLocal2();
				frmAdamTCPLocal2.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
				frmAdamTCPLocal2.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
				frmAdamTCPLocal2.SetTlsServer(ref m_tlsServer);
				// Here the access-control limit applies to every device, with no hardware-type
				// exemption.
				if (!CheckAccessControl())
				{
					frmAdamTCPLocal2.SetAsLimitedFunctionPage();
				}
				if (!bShowOther)
				{
					frmAdamTCPLocal2.DisableButtonsOnNetworkTab();
				}
				SetActiveForm(frmAdamTCPLocal2);
				return;
			}
			MessageBox.Show("Connect module failed! Please check subnet mask or IP address.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			if (bShowOther)
			{
				frmAdamTCPOther = new FormAdamTCPOther();
				frmAdamTCPOther.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
				SetActiveForm(frmAdamTCPOther);
			}
		}

		/// <summary>
		/// Both device lists and the favorite-group flag go to the embedded web form, which shares
		/// the same network-change callback as the TCP forms.
		/// </summary>
		private void AfterSelect_LoadDeviceWebPage(ref ArrayList i_adamList, ref ArrayList i_adamNetList, int iIndex, bool bUnderFavoriteGroup)
		{
			frmAdamRESTfulEmbedHtml = new FormAdamRESTfulEmbedHtml(ref statusStripMain, ref treeView1, ref i_adamList, ref i_adamNetList, iIndex, bUnderFavoriteGroup);
			frmAdamRESTfulEmbedHtml.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
			SetActiveForm(frmAdamRESTfulEmbedHtml);
		}

		/// <summary>
		/// The node Tag is used directly as the index into m_adamList, and the whole m_iTimeout
		/// array is passed as the timeout parameters.
		/// </summary>
		private void AfterSelect_OtherLanDevice(TreeNode selectedNode)
		{
			int num = Convert.ToInt32(selectedNode.Tag);
			frmAdamTCPOther = new FormAdamTCPOther();
			frmAdamTCPOther.ReInitialize(ref statusStripMain, ref treeView1, num, ref m_adamList, ref m_adamUDP, m_iTimeout);
			SetActiveForm(frmAdamTCPOther);
		}

		private void AfterSelect_OtherLanDevice2(TreeNode selectedNode)
		{
			int num = Convert.ToInt32(selectedNode.Tag);
			AdamInformation adamInformation = (AdamInformation)m_adamList[num];
			// HardwareType[1] == 2 selects the Wise UDP form; any other value uses
			// FormAdamTCPOther2. For example, {x, 2} gives FormWiseUDPOther.
			if (adamInformation.HardwareType[1] != 2)
			{
				frmAdamTCPOther2 = new FormAdamTCPOther2();
				frmAdamTCPOther2.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
				// The web-capable overload of ReInitialize takes no m_adamUDP reference; the other
				// overload passes the shared UDP client.
				if (adamInformation.SupportWebHttp)
				{
					frmAdamTCPOther2.ReInitialize(ref statusStripMain, ref treeView1, num, ref m_adamList, m_iTimeout);
				}
				else
				{
					frmAdamTCPOther2.ReInitialize(ref statusStripMain, ref treeView1, num, ref m_adamList, ref m_adamUDP, m_iTimeout);
				}
				SetActiveForm(frmAdamTCPOther2);
			}
			else
			{
				frmWiseUDPOther = new FormWiseUDPOther(ref statusStripMain, ref treeView1, num, ref m_adamList, m_iTimeout);
				frmWiseUDPOther.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
				SetActiveForm(frmWiseUDPOther);
			}
		}

		/// <summary>
		/// GetSlotInfo returns one string per slot, and the array index is the slot number. Empty
		/// strings still advance i, so each node's Tag stays equal to its real slot, for example
		/// the third entry becomes "...(S2)" with Tag 2.
		/// </summary>
		private void AfterSelect_ADAM5000TcpDevice(TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, bool bShowOther, int[] iTimeOutParameters)
		{
			int i = 0;
			bool bHasGclModule = false;
			selectedNode.Nodes.Clear();
			if (m_adamUDP.Configuration().GetSlotInfo(out string[] Item))
			{
				// The wait form runs on its own thread so it can show while this UI thread is busy
				// querying slots.
				Thread thread = new Thread(new ThreadFormWait("Waiting", "Waiting refresh IO modules information", 1000, false).InvockFormWait);
				thread.Start();
				treeView1.BeginUpdate();
				for (i = 0; i < Item.Length; i++)
				{
					if (Item[i].Length > 0)
					{
						// Generic placeholder names are replaced by asking the module for that
						// slot's name and converting it with ChangeUnknownNameForTree. The 30 ms
						// sleep spaces out successive slot queries.
						if (Item[i] == "5000AI" || Item[i] == "5000AO" || Item[i] == "5000DI" || Item[i] == "5000DO")
						{
							m_adamUDP.AnalogInput().GetUnknownModuleName(i, out Item[i]);
							Item[i] = ChangeUnknownNameForTree(Item[i]);
							Thread.Sleep(30);
						}
						TreeNode node = new TreeNode(Item[i] + "(S" + i.ToString() + ")");
						node.ImageIndex = 23;
						node.SelectedImageIndex = 24;
						node.Tag = i;
						selectedNode.Nodes.Add(node);
						// The type is parsed from the same "name(Sn)" text used for the node
						// label, so the label format and GetAdam5000Type must stay in step.
						Adam5000Type slotType = GetAdam5000Type(Item[i] + "(S" + i.ToString() + ")");
						switch (slotType)
						{
							case Adam5000Type.ADAM_5013:
							case Adam5000Type.ADAM_5017:
							case Adam5000Type.ADAM_5017P:
							case Adam5000Type.ADAM_5017H:
							case Adam5000Type.ADAM_5017UH:
							case Adam5000Type.ADAM_5018:
							case Adam5000Type.ADAM_5018P:
							case Adam5000Type.ADAM_5024:
							case Adam5000Type.ADAM_5051:
							case Adam5000Type.ADAM_5052:
							case Adam5000Type.ADAM_5053:
							case Adam5000Type.ADAM_5056:
							case Adam5000Type.ADAM_5060:
							case Adam5000Type.ADAM_5069:
							case Adam5000Type.ADAM_5055:
							case Adam5000Type.ADAM_5080:
								bHasGclModule = true;
								break;
						}
					}
				}
				// The GCL node appears only if at least one slot holds a listed type and
				// ChkFwSup_5kTCP returns exactly 1 for 1.43.
				if (bHasGclModule && UtClass.ChkFwSup_5kTCP(ref m_adamUDP, 1.43f) == 1)
				{
					TreeNode node = new TreeNode("GCL");
					node.ImageIndex = (node.SelectedImageIndex = 32);
					node.Tag = 1;
					selectedNode.Nodes.Add(node);
				}
				selectedNode.Expand();
				treeView1.EndUpdate();
				frmAdamTCPLocal = new FormAdamTCPLocal();
				// b5000TCPmanual is set before ReInitialize, which comes after it.
				frmAdamTCPLocal.b5000TCPmanual = false;
				frmAdamTCPLocal.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
				if (!bShowOther)
				{
					frmAdamTCPLocal.DisableButtonsOnNetworkTab();
				}
				SetActiveForm(frmAdamTCPLocal);
				return;
			}
			MessageBox.Show("Connect module failed! Please check subnet mask or IP address.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			if (bShowOther)
			{
				frmAdamTCPOther = new FormAdamTCPOther();
				frmAdamTCPOther.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
				SetActiveForm(frmAdamTCPOther);
			}
		}

		/// <summary>
		/// Any type not listed in the switch has its children cleared and opens no form. The 5024
		/// and digital I/O types also get no channel nodes, only a form.
		/// </summary>
		private void AfterSelect_ADAM5000TcpSlot(Adam5000Type a5type, TreeNode selectedNode, int iSlot, int[] iTimeOutParameters)
		{
			selectedNode.Nodes.Clear();
			switch (a5type)
			{
				case Adam5000Type.ADAM_5013:
				case Adam5000Type.ADAM_5017:
				case Adam5000Type.ADAM_5018:
					{
						// The channel count comes from AnalogInput.GetChannelTotal for the given
						// type, so each Ch-i node carries Tag i from 0 to count - 1.
						int channelTotal = AnalogInput.GetChannelTotal(a5type);
						treeView1.BeginUpdate();
						for (int i = 0; i < channelTotal; i++)
						{
							TreeNode node = new TreeNode("Ch-" + i.ToString())
							{
								ImageIndex = 25,
								SelectedImageIndex = 26,
								Tag = i
							};
							selectedNode.Nodes.Add(node);
						}
						treeView1.EndUpdate();
						frmAdam5013_17_18 = new FormAdam5013_17_18(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iSlot, a5type, iTimeOutParameters);
						SetActiveForm(frmAdam5013_17_18);
						return;
					}
				case Adam5000Type.ADAM_5017H:
				case Adam5000Type.ADAM_5017UH:
					{
						int channelTotal = AnalogInput.GetChannelTotal(a5type);
						treeView1.BeginUpdate();
						for (int i = 0; i < channelTotal; i++)
						{
							TreeNode node = new TreeNode("Ch-" + i.ToString())
							{
								ImageIndex = 25,
								SelectedImageIndex = 26,
								Tag = i
							};
							selectedNode.Nodes.Add(node);
						}
						treeView1.EndUpdate();
						frmAdam5017H_17UH_18P = new FormAdam5017H_17UH_18P(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iSlot, a5type, iTimeOutParameters);
						SetActiveForm(frmAdam5017H_17UH_18P);
						return;
					}
				case Adam5000Type.ADAM_5024:
					frmAdam5024 = new FormAdam5024(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iSlot, a5type, iTimeOutParameters);
					SetActiveForm(frmAdam5024);
					return;
				case Adam5000Type.ADAM_5050:
				case Adam5000Type.ADAM_5051:
				case Adam5000Type.ADAM_5052:
				case Adam5000Type.ADAM_5053:
				case Adam5000Type.ADAM_5055:
				case Adam5000Type.ADAM_5056:
				case Adam5000Type.ADAM_5060:
				case Adam5000Type.ADAM_5068:
				case Adam5000Type.ADAM_5069:
					frmAdam50XXDIO = new FormAdam50XXDIO(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iSlot, a5type, iTimeOutParameters);
					SetActiveForm(frmAdam50XXDIO);
					return;
				case Adam5000Type.ADAM_5080:
					{
						// The 5080 channel count is fixed at 4 rather than looked up.
						int channelTotal = 4;
						treeView1.BeginUpdate();
						for (int i = 0; i < channelTotal; i++)
						{
							TreeNode node = new TreeNode("Ch-" + i.ToString())
							{
								ImageIndex = 25,
								SelectedImageIndex = 26,
								Tag = i
							};
							selectedNode.Nodes.Add(node);
						}
						treeView1.EndUpdate();
						frmAdam5080 = new FormAdam5080(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iSlot, a5type, iTimeOutParameters);
						SetActiveForm(frmAdam5080);
						return;
					}
				case Adam5000Type.ADAM_5081:
					{
						bool bIsLittleEndian;
						// If the address mode can't be read, an error is shown, no form opens and
						// the slot is left with no children.
						if (m_adamUDP.Configuration().GetModbusAddressMode(out bIsLittleEndian))
						{
							int channelTotal;
							// Little-endian mode lists 4 channels and the other mode lists 8,
							// followed in both cases by 4 DO nodes.
							if (bIsLittleEndian)
							{
								channelTotal = 4;
							}
							else
							{
								channelTotal = 8;
							}
							treeView1.BeginUpdate();
							for (int i = 0; i < channelTotal; i++)
							{
								TreeNode node = new TreeNode("Ch-" + i.ToString())
								{
									ImageIndex = 25,
									SelectedImageIndex = 26,
									Tag = i
								};
								selectedNode.Nodes.Add(node);
							}
							// channelTotal is reused for the fixed four DO nodes.
							channelTotal = 4;
							for (int i = 0; i < channelTotal; i++)
							{
								TreeNode node = new TreeNode("DO-" + i.ToString())
								{
									ImageIndex = 25,
									SelectedImageIndex = 26,
									Tag = i + 100
								};
								selectedNode.Nodes.Add(node);
							}
							treeView1.EndUpdate();
							frmAdam5081 = new FormAdam5081(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iSlot, a5type, iTimeOutParameters);
							SetActiveForm(frmAdam5081);
						}
						else
						{
							MessageBox.Show("Get MODBUS address mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						return;
					}
				case Adam5000Type.ADAM_5018P:
				case Adam5000Type.ADAM_5017P:
					{
						int channelTotal = AnalogInput.GetChannelTotal(a5type);
						treeView1.BeginUpdate();
						for (int i = 0; i < channelTotal; i++)
						{
							TreeNode node = new TreeNode("Ch-" + i.ToString())
							{
								ImageIndex = 25,
								SelectedImageIndex = 26,
								Tag = i
							};
							selectedNode.Nodes.Add(node);
						}
						treeView1.EndUpdate();
						frmAdam5000AI = new FormAdam5000AI(ref statusStripMain, ref m_adamUDP, ref m_adamModbusSocket, iSlot, a5type, iTimeOutParameters);
						SetActiveForm(frmAdam5000AI);
						return;
					}
			}
		}

		/// <summary>
		/// Any existing children are dropped, and none are added back. The 500-series settings form
		/// gets both the UDP client and the Modbus socket, plus m_szLastModbusXml and the device
		/// subtype.
		/// </summary>
		private void AfterSelect_ADAM500DeviceSub(Adam500Type a500type, TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, int[] iTimeOutParameters)
		{
			selectedNode.Nodes.Clear();
			frm518EAISetting = new Form518EAISetting(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, ref m_adamModbusSocket, a500type, iTimeOutParameters, m_szLastModbusXml);
			SetActiveForm(frm518EAISetting);
		}
	}
}

/*
 * Reads a module's configuration and GCL logic status into this form, and keeps the toolbar,
 * panels and monitor labels in line with that status. On load it reads the I/O modes, the Modbus
 * start addresses, the channel range codes, the analog enabled flags and the logic status. It then
 * reads the counter frequency precision, runs ProjectUpload when the status is 255 or 102, and for
 * 102 offers to start monitoring. RefreshConfiguration resets the controls, reads the status into
 * m_GCL_Status and enables only what that status allows; the toolbar actions and project dialogs
 * call it again after they change anything. The range and enabled arrays filled here are read
 * later by the per-channel methods that format values with unit text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.Net.Sockets;
using Advantech.Adam;
using Advantech.Graph;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	public partial class FormGCL : System.Windows.Forms.Form
	{
		/// <summary>
		/// The reads run in sequence inside one try. An exception from any step shows only its
		/// message and skips every later step, including the project transfer and the monitoring
		/// prompt.
		/// </summary>
		private void FormGCL_Load(object sender, System.EventArgs e)
		{
			try
			{
				// RefreshIOMode itself returns without reading anything when the type has no DI
				// channels, so this outer check only spares the call.
				if(m_iDiTotal>0 || m_iDoTotal>0 || m_iCntTotal>0)
                {
                	RefreshIOMode();
                }
				RefreshModbusAddressInfo();		// modbus addr start
				RefreshChannelRange();		// get ch range
                // The enabled flags exist only on modules with analog inputs.
                if(m_iAiTotal>0)
                    RefreshChannelEnabled();    // get enabled state
                // This call writes m_GCL_Status, which the status checks below read, so it has to
                // stay before them.
                RefreshConfiguration();   // GCL read all config
				
				if(m_iDiTotal>0 || m_iCntTotal>0)
				{
					RefreshFrequencyPrecise();   // get counter frequency precise
				}
				// Statuses 255 and 102 both run ProjectUpload, and only 102 offers monitoring.
				// Statuses 0 and 17 leave the form as RefreshConfiguration set it.
				if(m_GCL_Status==255)
				{
					ProjectUpload();
				}else if(m_GCL_Status==102)
				{
					ProjectUpload();
					if(MessageBox.Show("Do you want to monitor the GCL process?","Information",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
					{
						// ProjectUpload ends in RefreshConfiguration, which releases the
						// Monitoring button. This toggle call therefore starts polling and does
						// not stop it.
						Monitoring();
					}
				}
			}catch(Exception err)
			{
				MessageBox.Show(err.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// Stops the polling timer, then drops the references to the rule and IP table data.
		/// </summary>
		private void FormGCL_Closed(object sender, System.EventArgs e)
		{
            timer1.Enabled = false;
            if(m_Rules != null)
            {
                m_Rules = null;
            }
            if(m_byIPs!=null)
            {
                m_byIPs = null;
            }
		}
		/// <summary>
		/// Fills m_fFrequencyPrecise with one resolution per counter channel. Every entry is first
		/// set to 0.1, so a failed transaction, a reply without the "!01" prefix and channels the
		/// reply doesn't cover all keep 0.1. The characters between the three-character prefix and
		/// the final character give one channel each: '1' sets 0.01 and anything else sets 0.1.
		/// Example: the reply "!0110\r" leaves "10", so channel 0 gets 0.01 and channel 1 gets 0.1.
		/// </summary>
		private void RefreshFrequencyPrecise()
		{
			if(m_fFrequencyPrecise==null)
				return;
			string	strSend,strReceive;

			for(int j=0;j<m_fFrequencyPrecise.Length;j++)
                m_fFrequencyPrecise[j] = 0.1;
			
			// The ASCII command is terminated with a carriage return.
			strSend = "$01CFPX"+'\r';
			if(adamUDP.AdamTransaction(strSend,out strReceive)==true)
			{
				if(strReceive.Substring(0,3)=="!01")
				{
					string tmp = strReceive.Substring(3,strReceive.Length-4);
					byte[] Modes = Encoding.ASCII.GetBytes(tmp);
					for(int j=0;j<Modes.Length;j++)
					{
						switch(Modes[j])
						{
							case (byte)'1':
								m_fFrequencyPrecise[j] = 0.01;
								break;
							default:
								m_fFrequencyPrecise[j] = 0.1;
								break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns true only when the P2P query succeeds and reports a watchdog state of 255.
		/// Modules whose first DeviceID byte is 0x05 are not queried: their state is fixed at 0 and
		/// bResult stays true, so the result is false. The listed types use the overload without a
		/// group ID; all other types use the one with iGroupID, whose value is not used afterwards.
		/// </summary>
		private bool CheckP2PEnable()
		{
			bool bEnable;
			int iLocalPort;
			byte[] byRemoteIp = new byte[4];
			int iRemotePort;
			byte byWatchDogState;
			bool[] bSafeMode;
			int iGroupID = 5;
			bool bResult = true;

			if(((AdamInformation)adamList[m_iIndex]).DeviceID[0]==0x05)
			{
				byWatchDogState = 0;
			}else if((m_Adam6000Type==Adam6000Type.Adam6050) ||
				(m_Adam6000Type==Adam6000Type.Adam6051) ||
				(m_Adam6000Type==Adam6000Type.Adam6052) ||
				(m_Adam6000Type==Adam6000Type.Adam6060) ||
				(m_Adam6000Type==Adam6000Type.Adam6066) ||
				(m_Adam6000Type==Adam6000Type.Adam6250) ||
				(m_Adam6000Type==Adam6000Type.Adam6251) ||
				(m_Adam6000Type==Adam6000Type.Adam6256) ||
				(m_Adam6000Type==Adam6000Type.Adam6260) ||
				(m_Adam6000Type==Adam6000Type.Adam6266))
			{
				bResult = adamUDP.Configuration().GetP2P_Config(255,out bEnable,out iLocalPort,out byRemoteIp,out iRemotePort,out byWatchDogState,out bSafeMode);
			}else
			{
				bResult = adamUDP.Configuration().GetP2P_Config(255,out bEnable,out iLocalPort,out byRemoteIp,out iRemotePort,out byWatchDogState,out bSafeMode,out iGroupID);
			}
			if(bResult)
			{
				if(byWatchDogState==255)  // WatchDog state is enable state
					return true;		// p2p is enable
			}else
			{
				// A failed query appends to the status bar text and falls through to return false.
				m_statusBarMain.Items[2].Text += "GetP2P_Config() failed";
			}
			return false;		// p2p is disable
		}
		/// <summary>
		/// Matches the clicked toolbar button against each known button. The Enabled checks ignore
		/// clicks on buttons that RefreshConfiguration has left disabled. Before enabling the
		/// logic, the user is warned when P2P is active and the enable is cancelled unless the
		/// answer is Yes.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Equals(tBarBtnEnable))
			{
				if(tBarBtnEnable.Enabled==true)
                {
					if(CheckP2PEnable()==true)
					{
						if(MessageBox.Show("The 'Peer to peer' function will be disabled. Are you sure to enable GCL?","Information",MessageBoxButtons.YesNo,MessageBoxIcon.Question)!=DialogResult.Yes)
							return;
					}
					// On success the two buttons are swapped at once, then ProjectUpload and
					// RefreshConfiguration set every control again from the status the module now
					// reports.
					if(SetLogicStatus(255))
					{
						tBarBtnEnable.Enabled = false;
						tBarBtnDisable.Enabled = true;
						ProjectUpload();
						RefreshConfiguration();
					}else
					{
						MessageBox.Show("Failed to set logic status!","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
					}
				}
			}else if(e.Button.Equals(tBarBtnDisable))
			{
				if(tBarBtnDisable.Enabled==true)
                {
                    // Writing 0 requests the state that RefreshConfiguration shows in its case 0,
                    // with only Enable available.
                    if(SetLogicStatus(0))
                    {
                        tBarBtnEnable.Enabled = true;
                        tBarBtnDisable.Enabled = false;
                        RefreshConfiguration();
                    }else
					{
						MessageBox.Show("Failed to set logic status!","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
					}
				}
			}else if(e.Button.Equals(tBarBtnIPtable))
			{
                // The dialog receives the m_byIPs reference. On OK the project is flagged as
                // modified and the selected rule's panel is redrawn.
                FormGCL_IPtable frmIPtable = new FormGCL_IPtable(m_byIPs);
				if(frmIPtable.ShowDialog() == DialogResult.OK)
				{
					m_bIsModified = true;
					RefreshPanelSingle(m_IdxRule);
				}
			}
			else if(e.Button.Equals(tBarBtnMonitoring))
			{
				Monitoring();
			}
			else if(e.Button.Equals(tBarBtnUploadProj))
			{ 
				ProjectUpload();
			}
            else if (e.Button.Equals(tBarBtnDownloadProj))
            {
                ProjectDownload();
            }
			else if(e.Button.Equals(tBarBtnProjContent))
			{
				ProjectContent();
			}
		}
		/// <summary>
		/// Opens the project content dialog and passes the rule, range, IP and note fields by ref
		/// so the dialog can replace them. Modules with first DeviceID byte 0x05 pass
		/// m_Adam500Type; all others pass m_Adam6000Type. On OK the project is flagged as modified
		/// and the view is read again from the module.
		/// </summary>
		private void ProjectContent()
		{
			AdamInformation SensingInfo=(AdamInformation)adamList[m_iIndex];
            FormGCL_ProjectContent frmProjContent;
            if (SensingInfo.DeviceID[0] == 0x05)
            {
                frmProjContent = new FormGCL_ProjectContent(SensingInfo, m_Adam500Type, ref m_Rules, ref m_usAiRange, ref m_usAoRange, ref m_byIPs, ref m_strRuleNoteAll);
            }else
            {
                frmProjContent = new FormGCL_ProjectContent(SensingInfo, m_Adam6000Type, ref m_Rules, ref m_usAiRange, ref m_usAoRange, ref m_byIPs, ref m_strRuleNoteAll);
            }
            if (frmProjContent.ShowDialog() == DialogResult.OK)
            {
                m_bIsModified = true;
                RefreshConfiguration();
            }
            frmProjContent = null;
		}
		/// <summary>
		/// First sets the form to a neutral state: monitor labels cleared, every toolbar button
		/// off, timer stopped, Monitoring released, fail and scan counters zeroed. Any caller
		/// therefore ends with monitoring stopped. Status 0 enables only Enable. Status 255 allows
		/// editing, the IP table and project transfers. Status 17 reports an invalid project and
		/// allows editing, the IP table and download, but not upload or content. Status 102 allows
		/// only monitoring and content. Any other status keeps the toolbar off and takes the
		/// disabled-view branch below.
		/// </summary>
		private void RefreshConfiguration()
		{
			try
			{
				// Only the first three input label pairs are cleared, the same three that
				// Monitoring makes visible.
				for(int i=0;i<3;i++)
				{
					labInput_All[i].Text = "";
					labInputS_All[i].Text = "";
				}
				m_bCanConfig = false;
				panelRun.BackColor = Color.Gray;
				panelProg.BackColor = Color.Gray;
				panelProg.BackColor = Color.Gray;
				tBarBtnEnable.Enabled = false;
				tBarBtnDisable.Enabled = false;
				tBarBtnIPtable.Enabled = false;
				tBarBtnMonitoring.Enabled = false;
				tBarBtnUploadProj.Enabled = false;
                tBarBtnDownloadProj.Enabled = false;
				tBarBtnProjContent.Enabled = false;
				timer1.Enabled = false;
				tBarBtnMonitoring.Pushed = false;
				m_iFailCount = 0;
				m_iScanCount = 0;
				m_statusBarMain.Items[2].Text = "It is ready!";
				ShowAllMonitorInfo(false);

				// The status read here is stored in m_GCL_Status, which FormGCL_Load checks after
				// this method returns.
				if(GetLogicStatus(out m_GCL_Status))
				{
					switch(m_GCL_Status)
					{
						case 0:
                            panelRun.BackColor = Color.Gray;
                            panelProg.BackColor = Color.Gray;
                            panelDisable.BackColor = Color.Lime;
							btnRun.Enabled = true;
							btnProg.Enabled = true;
                            btnDisable.Enabled = false;
							tBarBtnEnable.Enabled = true;
							tBarBtnDisable.Enabled = false;
							break;
						case 255:
                            panelRun.BackColor = Color.Gray;
                            panelProg.BackColor = Color.Lime;
                            panelDisable.BackColor = Color.Gray;
							m_bCanConfig = true;
							btnRun.Enabled = true;
							btnProg.Enabled = false;
                            btnDisable.Enabled = true;
							tBarBtnEnable.Enabled = false;
							tBarBtnDisable.Enabled = true;
							tBarBtnIPtable.Enabled = true;
							tBarBtnUploadProj.Enabled = true;
                            tBarBtnDownloadProj.Enabled = true;
							tBarBtnProjContent.Enabled = true;
							break;
						case 17:
                            panelRun.BackColor = Color.Gray;
                            panelProg.BackColor = Color.Lime;
                            panelDisable.BackColor = Color.Gray;
							m_bCanConfig = true;
							btnRun.Enabled = true;
							btnProg.Enabled = true;
                            btnDisable.Enabled = true;
							tBarBtnEnable.Enabled = false;
							tBarBtnDisable.Enabled = true;
							tBarBtnIPtable.Enabled = true;
                            tBarBtnDownloadProj.Enabled = true;
							MessageBox.Show("There is an invalid project in the module!\nPlease download a new project again.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
							break;
						case 102:
							panelRun.BackColor = Color.Lime;
							panelProg.BackColor = Color.Gray;
                            panelDisable.BackColor = Color.Gray;
                            panelDisable.BackColor = Color.Gray;
							btnRun.Enabled = false;
							btnProg.Enabled = true;
                            btnDisable.Enabled = true;
							tBarBtnMonitoring.Enabled = true;
							tBarBtnProjContent.Enabled = true;
							break;
					}

					// m_bCanConfig is set only for statuses 255 and 17, so rule editing opens only
					// for them. Status 102 enables the rule panel but disables the rule settings.
					// Every other status shows all rule pictures with a neutral background and
					// brings the disabled overlay to the front.
					if(m_bCanConfig)
					{
						panelRule.Enabled = true;
						panelSingle.Enabled = true;
						panelRulerSetting.Enabled = true;
						RefreshPanelSingle(m_IdxRule);
						pictureBox_Status.Image = imageList1.Images[13]; 
						pBoxBaseGCLDisable.Visible = false;
					}
					else if(m_GCL_Status==102)		// Monitor
					{
						panelRule.Enabled = true;
						panelRulerSetting.Enabled = false;
						RefreshPanelSingle(m_IdxRule);
						pictureBox_Status.Image = imageList1.Images[12]; 
						pBoxBaseGCLDisable.Visible = false;
					}else 
					{
						panelRule.Enabled = false;
						panelSingle.Enabled = false;
						panelRulerSetting.Enabled = true;
						pictureBox_Status.Image = imageList1.Images[2];

						for(int i=0;i<pBoxRuleAll.Length;i++)
						{
							pBoxRuleAll[i].Image = imgList_Rule.Images[4];
							labRule_All[i].BackColor = System.Drawing.Color.WhiteSmoke;
						}
						pBoxBaseGCLDisable.Visible = true;
						pBoxBaseGCLDisable.BringToFront();
					}
				}
				else
				{
					// If the status read fails, the rule panels are disabled and the status bar
					// text is replaced with the failure note. The toolbar stays off from the reset
					// above.
					panelRule.Enabled = false;
					panelSingle.Enabled = false;
					m_statusBarMain.Items[2].Text = "GetLogicStatus() failed;";
				}
			}
			catch(Exception err)
			{
				MessageBox.Show("Failed to refresh configuration.\n" + err.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// Sets the first Modbus address of each I/O kind. The defaults are AI 1, AO 1, DI 1, DO
		/// 17, counter frequency 1 and burnout 121. For DeviceID[0] 98, and for 96 when FwVer[1] is
		/// at least m_NewAdam6000FwVer, the starts come from the named items under ref0x or ref4x
		/// in m_szXmlContent. An empty XML string keeps the defaults, and every other module also
		/// keeps them.
		/// </summary>
		private void RefreshModbusAddressInfo()
		{
			AdamInformation SensingInfo=(AdamInformation)adamList[m_iIndex];

			m_iAiStart = 1;
			m_iAoStart = 1;
			m_iDiStart = 1;
			m_iDoStart = 17;
			m_iCounterFrequencyStart = 1;
			m_iBurnStart = 121;

			if(SensingInfo.DeviceID[0]==98)
			{
                if(m_szXmlContent!=string.Empty)
                {
                    if(SensingInfo.DeviceID[1]==23 || SensingInfo.DeviceID[1]==24)  
                    {
                        // DeviceID[1] picks which items are looked up, and the groups overlap.
                        // Example: a 98 module with DeviceID[1] 80 reads DI, counter frequency and
                        // DO starts from XML, while AI, AO and burnout stay at their defaults.
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref0x","Burnout flag",FlexibleModbusAddr_QueryType.Base,out m_iBurnStart);
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref4x","AI value", FlexibleModbusAddr_QueryType.Base,out m_iAiStart);
                    }
                    if(SensingInfo.DeviceID[1]==36)
                    {
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref4x","AO value",FlexibleModbusAddr_QueryType.Base,out m_iAoStart);
                    }
                    if(SensingInfo.DeviceID[1]==80 || SensingInfo.DeviceID[1]==81 || SensingInfo.DeviceID[1]==102)  
                    {
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref0x","DI status",FlexibleModbusAddr_QueryType.Base,out m_iDiStart);
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref4x","Counter frequency",FlexibleModbusAddr_QueryType.Base,out m_iCounterFrequencyStart);
                    }
                    if(SensingInfo.DeviceID[1]==80 || SensingInfo.DeviceID[1]==86 || SensingInfo.DeviceID[1]==96 || SensingInfo.DeviceID[1]==102)  
                    {
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref0x","DO status",FlexibleModbusAddr_QueryType.Base,out m_iDoStart);
                    }
                }else
                {
                    m_iAiStart = 1;
                    m_iAoStart = 1;
                    m_iDiStart = 1;
                    m_iDoStart = 17;
                    m_iCounterFrequencyStart = 1;
                    m_iBurnStart = 121;
                }
			}else if(SensingInfo.DeviceID[0]==96 && SensingInfo.FwVer[1]>=m_NewAdam6000FwVer)
			{
                if(m_szXmlContent!=string.Empty)
                {
                    if(SensingInfo.DeviceID[1]==21 || SensingInfo.DeviceID[1]==23 || SensingInfo.DeviceID[1]==24)  
                    {
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref0x","Burnout flag",FlexibleModbusAddr_QueryType.Base,out m_iBurnStart);
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref4x","AI value", FlexibleModbusAddr_QueryType.Base,out m_iAiStart);
                    }
                    if(SensingInfo.DeviceID[1]==80 || SensingInfo.DeviceID[1]==81 || SensingInfo.DeviceID[1]==82 || SensingInfo.DeviceID[1]==96 || SensingInfo.DeviceID[1]==102)  
                    {
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref0x","DI status",FlexibleModbusAddr_QueryType.Base,out m_iDiStart);
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref4x","Counter frequency",FlexibleModbusAddr_QueryType.Base,out m_iCounterFrequencyStart);
                    }
                    if(SensingInfo.DeviceID[1]==80 || SensingInfo.DeviceID[1]==81 || SensingInfo.DeviceID[1]==82)
                    {
                        UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent,"ref0x","DO status",FlexibleModbusAddr_QueryType.Base,out m_iDoStart);
                    }
                }else
                {
                    m_iAiStart = 1;
                    m_iAoStart = 1;
                    m_iDiStart = 1;
                    m_iDoStart = 17;
                    m_iCounterFrequencyStart = 1;
                    m_iBurnStart = 121;
                }
			}else if(SensingInfo.DeviceID[0]==0x05)
            {
                m_iAiStart = 1;
            }
		}
		/// <summary>
		/// Reads each channel's range code into m_usAiRange and m_usAoRange; the formatting methods
		/// and the project content dialog use these codes. A failed read appends a note naming the
		/// channel to the status bar, keeps that entry unchanged and moves on to the next channel.
		/// The 6217 and 6218 checks come first, whatever the DeviceID; new-firmware 96 modules also
		/// use the ushort overload.
		/// </summary>
		private void RefreshChannelRange()
		{
			AdamInformation SensingInfo=(AdamInformation)adamList[m_iIndex];
			byte byRange;
			ushort usRangeReturn;
			if(m_iAiTotal>0)
			{
				for (int i=0;i<m_iAiTotal;i++)
				{
					if((m_Adam6000Type==Adam6000Type.Adam6217) ||
						(m_Adam6000Type==Adam6000Type.Adam6218))
					{
						if(adamUDP.AnalogInput().GetInputRange(i,out usRangeReturn))
						{
							m_usAiRange[i] = usRangeReturn;
						}else
						{
							m_statusBarMain.Items[2].Text += "GetInputRangeCode(Channel:" + i.ToString()
								+ ") failed;";
						}
					}else if(SensingInfo.DeviceID[0]==96 && SensingInfo.FwVer[1]>=m_NewAdam6000FwVer)
					{
						if(adamUDP.AnalogInput().GetInputRange(i,out usRangeReturn))
						{
							m_usAiRange[i] = usRangeReturn;
						}else
						{
							m_statusBarMain.Items[2].Text += "GetInputRangeCode(Channel:" + i.ToString()
								+ ") failed;";
						}
					}else if(SensingInfo.DeviceID[0]==0x05)
					{
						// Modules with first DeviceID byte 0x05 read their range over Modbus, one
						// holding register per channel from 201. Example: channel 3 reads register
						// 204.
						int[] iRegs = new int[]{-1};
						int	iStart_Range = 201;
						if(adamModbus.Modbus().ReadHoldingRegs(iStart_Range+i,1,out iRegs))
						{
							m_usAiRange[i] = (ushort) iRegs[0];
						}else
						{
							m_statusBarMain.Items[2].Text += "GetInputRangeCode(Channel:" + i.ToString()
								+ ") failed;";
						}
					}else
					{
						// Other modules use the byte overload, and the code is widened into the
						// ushort array.
						if(adamUDP.AnalogInput().GetInputRange(i,out byRange))
						{
							m_usAiRange[i] = byRange;
						}else
						{
							m_statusBarMain.Items[2].Text += "GetInputRangeCode(Channel:" + i.ToString()
								+ ") failed;";
						}
					}
				}
			}
			if(m_iAoTotal>0)
			{
				for (int i=0;i<m_iAoTotal;i++)
				{
					// Only the 6224 type reads a ushort AO range code; every other type reads a
					// byte.
					if(m_Adam6000Type==Adam6000Type.Adam6224)
					{
						if(adamUDP.AnalogOutput().GetOutputRange(i,out usRangeReturn))
						{
							m_usAoRange[i] = usRangeReturn;
						}else
						{
							m_statusBarMain.Items[2].Text += "GetOutputRangeCode(Channel:" + i.ToString()
								+ ") failed;";
						}
					}else
					{
						if(adamUDP.AnalogOutput().GetOutputRange(i,out byRange))
						{
							m_usAoRange[i] = byRange;
						}else
						{
							m_statusBarMain.Items[2].Text += "GetOutputRangeCode(Channel:" + i.ToString()
								+ ") failed;";
						}
					}
				}
			}
		}
		/// <summary>
		/// Reads all I/O config bytes in one call and splits them up. Each DI byte is parsed into
		/// the mode, record-last-count, filter and invert arrays. DO bytes are copied unparsed,
		/// starting at the DO channel start offset. Returns false only when the read fails. A type
		/// with no DI channels returns true without reading, so its DO modes are not read either.
		/// </summary>
		private bool RefreshIOMode()
		{
			byte[] byModes;
			int iChStart,iChTotal,i;
			int iDiTotal= Advantech.Adam.DigitalInput.GetChannelTotal(m_Adam6000Type);

			if(iDiTotal > 0)
            {
				if(adamUDP.DigitalInput().GetIOConfig(out byModes))
				{
					for(i=0;i<iDiTotal;i++)
					{
						Advantech.Adam.DigitalInput.ParseIOConfig(byModes[i],out m_byDiMode[i],out m_bRecordLastCount[i],out m_bDigitalFilter[i],out m_bInvert[i]);
					}
					iChStart = Advantech.Adam.DigitalOutput.GetChannelStart(m_Adam6000Type);
					iChTotal = Advantech.Adam.DigitalOutput.GetChannelTotal(m_Adam6000Type);
					for(i=0;i<iChTotal;i++)
					{
						m_byDoMode[i] = byModes[iChStart+i];
					}

					// Counter bytes are parsed only for the 6051 type. They go into the same four
					// arrays after the DI entries: with N DI channels, counter i lands at index
					// N+i.
					if(m_Adam6000Type==Adam6000Type.Adam6051 || m_Adam6000Type==Adam6000Type.Adam6051)
					{
						iChStart = Advantech.Adam.Counter.GetChannelStart(m_Adam6000Type);
						iChTotal = Advantech.Adam.Counter.GetChannelTotal(m_Adam6000Type);
						for(i=0;i<iChTotal;i++)
						{
							Advantech.Adam.Counter.ParseIOConfig(byModes[iChStart+i],out m_byDiMode[iDiTotal+i],out m_bRecordLastCount[iDiTotal+i],out m_bDigitalFilter[iDiTotal+i],out m_bInvert[iDiTotal+i]);
						}
					}
					return true;
				}else
				{
					return false;
				}
			}else
			{
				return true;
			}
		}
		/// <summary>
		/// Copies the first m_iAiTotal enabled flags into m_bChEnabled. On failure the array keeps
		/// its earlier values and a note is appended to the status bar. The AI formatting methods
		/// show "Disable" for any channel whose flag is false.
		/// </summary>
		private void RefreshChannelEnabled()
		{
			bool[] bEnables;
			if(adamUDP.AnalogInput().GetChannelEnabled(m_iAiTotal,out bEnables))
			{
				Array.Copy(bEnables,0,m_bChEnabled,0,m_iAiTotal);
			}else
			{
				m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
			}
		}
		/// <summary>
		/// Runs FormGCL_Download with a first argument of true and passes adamUDP, the rules and
		/// the IP table by ref. OK clears the modified flag. Whatever the result, the view is read
		/// again and the rule pictures are redrawn.
		/// </summary>
		private void ProjectUpload()
		{
            FormGCL_Download frmDownload = new FormGCL_Download(true, ref adamUDP, ref m_Rules, ref m_byIPs);
			if(frmDownload.ShowDialog() == DialogResult.OK)
			{
				m_bIsModified = false;
			}
			RefreshConfiguration();
			RefreshPicBoxRules();
		}
        private void ProjectDownload()
        {
            // Same as ProjectUpload but with false as the first argument, and it does not redraw
            // the rule pictures afterwards.
            FormGCL_Download frmDownload = new FormGCL_Download(false, ref adamUDP, ref m_Rules, ref m_byIPs);
            if(frmDownload.ShowDialog() == DialogResult.OK)
            {
                m_bIsModified = false;
            }
            RefreshConfiguration();
        }
		/// <summary>
		/// Toggles monitoring, using the button's pressed state as the flag. Stopping hides the
		/// monitor info and stops timer1. Starting shows the three input label pairs and sets the
		/// fail counter, scan counter and m_TimerStage to 0 before the timer is enabled.
		/// </summary>
		private void Monitoring()
		{
			if(tBarBtnMonitoring.Pushed==true)
			{
				tBarBtnMonitoring.Pushed = false;
				tBarBtnMonitoring.ToolTipText = "Run Monitoring";
				ShowAllMonitorInfo(false);
				timer1.Enabled = false;
			}else
			{
				tBarBtnMonitoring.Pushed = true;
				tBarBtnMonitoring.ToolTipText = "Stop Monitoring";
				for(int i=0;i<3;i++)
				{
					labInput_All[i].Visible = true;
					labInputS_All[i].Visible = true;
				}
				m_iFailCount = 0;
				m_iScanCount = 0;
				m_TimerStage = 0;
				// When the Modbus link is down it is reconnected first. Polling starts either way;
				// a poll reconnects a link still down, and six failed polls suspend it.
				if(!adamModbus.Connected)
				{
					if(adamModbus.Connect(adamModbus.GetIP(),ProtocolType.Tcp,adamModbus.GetPort()))
					{
						m_statusBarMain.Items[2].Text += "adamModbus Reconnect()";
					}
				}
				timer1.Enabled = true;
			}
		}
		/// <summary>
		/// Writes an AO value into the label with the number format and unit name for the channel's
		/// range code. Modules with DeviceID[0] 98, and new-firmware 96 modules, use the overloads
		/// that take only the code. All others also pass m_Adam6000Type and narrow the code to a
		/// byte, the width RefreshChannelRange read for them.
		/// </summary>
		private void RefreshAoSingleChannel(int i_iIndex,ref Label labCh,float fValue)
		{
			string strFormat;
			AdamInformation SensingInfo=(AdamInformation)adamList[m_iIndex];

			if(SensingInfo.DeviceID[0]==98)
			{
				strFormat = AnalogOutput.GetFloatFormat(m_usAoRange[i_iIndex]);
				labCh.Text = fValue.ToString(strFormat) + " " 
							+ AnalogOutput.GetUnitName(m_usAoRange[i_iIndex]);
			}else if(SensingInfo.DeviceID[0]==96 && SensingInfo.FwVer[1]>=m_NewAdam6000FwVer)
			{
				strFormat = AnalogOutput.GetFloatFormat(m_usAoRange[i_iIndex]);
				labCh.Text = fValue.ToString(strFormat) + " " 
					+ AnalogOutput.GetUnitName(m_usAoRange[i_iIndex]);
			}else
			{
				strFormat = AnalogOutput.GetFloatFormat(m_Adam6000Type,(byte)m_usAoRange[i_iIndex]);
				labCh.Text = fValue.ToString(strFormat) + " " 
					+ AnalogOutput.GetUnitName(m_Adam6000Type,(byte)m_usAoRange[i_iIndex]);
			}
		}
		/// <summary>
		/// Formats an AI value in the same way, but only when m_bChEnabled is true for the channel;
		/// otherwise the label reads "Disable". Modules with first DeviceID byte 0x05 also use the
		/// overloads that take only the range code.
		/// </summary>
		private void RefreshAiSingleChannel(int i_iIndex,ref Label labCh,float fValue)
		{
			string strFormat;
			AdamInformation SensingInfo=(AdamInformation)adamList[m_iIndex];

			if(m_bChEnabled[i_iIndex])
			{
				if(SensingInfo.DeviceID[0]==98)
				{
					strFormat = AnalogInput.GetFloatFormat(m_usAiRange[i_iIndex]);
					labCh.Text = fValue.ToString(strFormat) + " " 
						+ AnalogInput.GetUnitName(m_usAiRange[i_iIndex]);
				}else if(SensingInfo.DeviceID[0]==96 && SensingInfo.FwVer[1]>=m_NewAdam6000FwVer)
				{
					strFormat = AnalogInput.GetFloatFormat(m_usAiRange[i_iIndex]);
					labCh.Text = fValue.ToString(strFormat) + " " 
						+ AnalogInput.GetUnitName(m_usAiRange[i_iIndex]);
				}else if(SensingInfo.DeviceID[0]==0x05)
				{
					strFormat = AnalogInput.GetFloatFormat(m_usAiRange[i_iIndex]);
					labCh.Text = fValue.ToString(strFormat) + " " 
						+ AnalogInput.GetUnitName(m_usAiRange[i_iIndex]);
				}else
				{
					strFormat = AnalogInput.GetFloatFormat(m_Adam6000Type,(byte)m_usAiRange[i_iIndex]);
					labCh.Text = fValue.ToString(strFormat) + " " 
						+ AnalogInput.GetUnitName(m_Adam6000Type,(byte)m_usAiRange[i_iIndex]);
				}
			}else
			{
				labCh.Text = "Disable";
			}
		}
		/// <summary>
		/// Like RefreshAiSingleChannel, except that a set burnout flag shows "Burn out" in place of
		/// the value. The enabled check comes first, so a disabled channel reads "Disable" even
		/// when its burnout flag is set.
		/// </summary>
		private void RefreshAiSingleChannelBurn(int i_iIndex,ref Label labCh,float i_fValue,bool i_bBurn)
		{
			string strFormat;
			AdamInformation SensingInfo=(AdamInformation)adamList[m_iIndex];
			if(m_bChEnabled[i_iIndex])
			{
				if(i_bBurn)
				{
					labCh.Text = "Burn out";
				}else
				{
					if(SensingInfo.DeviceID[0]==98)
					{
						strFormat = AnalogInput.GetFloatFormat(m_usAiRange[i_iIndex]);
						labCh.Text = i_fValue.ToString(strFormat) + " " 
							+ AnalogInput.GetUnitName(m_usAiRange[i_iIndex]);
					}else if(SensingInfo.DeviceID[0]==96 && SensingInfo.FwVer[1]>=m_NewAdam6000FwVer)
					{
						strFormat = AnalogInput.GetFloatFormat(m_usAiRange[i_iIndex]);
						labCh.Text = i_fValue.ToString(strFormat) + " " 
							+ AnalogInput.GetUnitName(m_usAiRange[i_iIndex]);
					}else if(SensingInfo.DeviceID[0]==0x05)
					{
						strFormat = AnalogInput.GetFloatFormat(m_usAiRange[i_iIndex]);
						labCh.Text = i_fValue.ToString(strFormat) + " " 
							+ AnalogInput.GetUnitName(m_usAiRange[i_iIndex]);
					}else 
					{
						strFormat = AnalogInput.GetFloatFormat(m_Adam6000Type,(byte)m_usAiRange[i_iIndex]);
						labCh.Text = i_fValue.ToString(strFormat) + " " 
							+ AnalogInput.GetUnitName(m_Adam6000Type,(byte)m_usAiRange[i_iIndex]);
					}
				}
			}else
			{
				labCh.Text = "Disable";
			}
		}
	}
}

/*
 * Maintenance handlers for the APAX module form: PWM channel configuration, a hidden unlock of the
 * settings panel and Factory Cal button, a UDP factory-calibration request, a self-diagnosis query
 * and the control-lock check. Each of the four configuring handlers calls CheckControllable, which
 * reads the module's global-active flag over m_adamSocket and refuses with a warning when another
 * controller holds it. The handlers share m_adamSocket, the module index m_idxID, m_aConf and the
 * double-click counter m_iCntShowSetToDefault. Resource disposal and designer layout follow.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;
using System.Threading;
using System.Net.Sockets;
using System.Reflection;

namespace Advantech.ApaxForm
{
	public partial class FormApax5070IOModule : System.Windows.Forms.Form
	{
	
		#region init form control
		/// <summary>
		/// Checks run in this order: channel selection, then frequency, then duty cycle. Each
		/// failure shows a message, and the later checks and writes are skipped. If the control
		/// check fails, the method returns before timer1 is touched. Otherwise timer1 is stopped
		/// here and always re-enabled at the end, whatever the outcome.
		/// </summary>
		private void settingPwm_ApplySettingClick(string i_strFrequency, string i_strDutyCycle, bool i_bApplyAll)
		{
            if (!CheckControllable()) return;
            timer1.Enabled = false;
            int nCH;
            bool bInputDone = true;
            uint uFrequency = 0;
            float fDutyCycle = 0;
            // Without apply-all, at least one list row must be selected. Otherwise nothing is
            // parsed or sent.
            if (moduleInfoData_PWM.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll)
            {
                MessageBox.Show("Please select the target channel in the listview!"
                    , "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                bInputDone = false;
            }
            if (bInputDone)
            {
                try
                {
                    uFrequency = Convert.ToUInt32(i_strFrequency);
                    // Convert.ToUInt32 throws on empty, non-numeric or negative text. Out-of-range
                    // values are pushed into the same catch, so "0" and "30001" are rejected while
                    // "1" and "30000" pass.
                    if (uFrequency < 1 || uFrequency > 30000)
                        throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("The Frequency is invalid! This value must be between 1 ~ 30000 !!"
                        , "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    bInputDone = false;
                }
            }
            if (bInputDone)
            {
                try
                {
                    fDutyCycle = Convert.ToSingle(i_strDutyCycle);
                    // Bounds are inclusive, so "0.1" and "99.9" pass while "100" or "0.05" are
                    // rejected. Parsing follows the current culture's decimal separator.
                    if (fDutyCycle < 0.1f || fDutyCycle > 99.9f)
                        throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("The Duty Cycle is invalid! This value must be between 0.1 ~ 99.9 !!"
                        , "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    bInputDone = false;
                }
            }
            if (bInputDone)
            {
                // The list row index is used directly as the channel number, so rows must be in
                // channel order starting at 0.
                for (nCH = 0; nCH < moduleInfoData_PWM.DataListView.Items.Count; nCH++)
                {
                    if (i_bApplyAll || moduleInfoData_PWM.DataListView.Items[nCH].Selected)
                    {
                        if (!m_adamSocket.Counter().SetChannelConfig(m_idxID, (ushort)nCH, uFrequency, fDutyCycle))
                        {
                            MessageBox.Show("Set Channel-" + nCH.ToString() + " Config failed! ApiErr:" + m_adamSocket.Counter().LastError.ToString()
                                , "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            // Stopping early leaves nCH below the item count, which suppresses the
                            // success message below. Channels written before the failing one keep
                            // their new settings.
                            break;
                        }
                    }
                }
                // Called after a failed write as well as after a full pass.
                RefreshPwmSetting();
                // Success is inferred from the loop running to completion, not from whether any
                // channel was actually written.
                if (nCH == moduleInfoData_PWM.DataListView.Items.Count)
                {
                    MessageBox.Show("Set Channel Config done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            timer1.Enabled = true;
        }

		private void moduleInfoSetting_SetDefaultClick()
		{
			
		}

		private void moduleInfoSetting_SetCjcInitValRecordClick()
		{
			
		}

		#endregion init form control

	
		#region initial
		private void SetDefault()
		{
            
        }
    #endregion init

        private void labName_DoubleClick(object sender, System.EventArgs e)
        {
            if (!CheckControllable()) return;
            if (null != m_aConf)
            {
                // Only these module names take part in the hidden unlock. For any other name,
                // double-clicks do nothing.
                if (m_aConf.GetModuleName() == "5017" ||
                    m_aConf.GetModuleName() == "5018" ||
                    m_aConf.GetModuleName() == "5080" ||
                    m_aConf.GetModuleName() == "5013" ||
                    m_aConf.GetModuleName() == "5017PE")
                {
                    // The check runs before the increment, so counts 0 to 3 do nothing. The fifth
                    // double-click (count 4) is the first to show the settings, and every later
                    // one shows them again. The counter is never reset here.
                    if (m_iCntShowSetToDefault > 3)
                    {
                        moduleInfoSetting.VisibleSetting(true);
                        // 5080 gets the settings panel but not the Factory Cal button.
                        if (m_aConf.GetModuleName() == "5013" ||
                            m_aConf.GetModuleName() == "5017" ||
                            m_aConf.GetModuleName() == "5018" ||
                            m_aConf.GetModuleName() == "5017PE") btnFactoryCalibration.Visible = true;
                    }
                    m_iCntShowSetToDefault++;
                }
            }
        }

        private void btnFactoryCalibration_Click(object sender, EventArgs e)
        {
            // For Apax5070 the TCP link on port 502 is re-established before the control check,
            // which then runs over the new connection.
            if (AdamType.Apax5070 == m_adamType)
            {
                m_adamSocket.Disconnect();
                m_adamSocket.Connect(m_adamSocket.GetIP(), ProtocolType.Tcp, 502);
            }
            if (!CheckControllable()) return;
            // A separate socket with 10-second timeouts carries the calibration request. Its UDP
            // port depends on the module type: 5222 for Apax5070, 5048 otherwise.
            AdamSocket adamSockUDP = new AdamSocket(AdamType.Apax5070);
            bool bRet = false;
            adamSockUDP.SetTimeout(10000, 10000, 10000);
            if (AdamType.Apax5070 == m_adamType)
            {
                bRet = adamSockUDP.Connect(m_adamSocket.GetIP(), ProtocolType.Udp, 5222);
            }
            else
            {
                bRet = adamSockUDP.Connect(m_adamSocket.GetIP(), ProtocolType.Udp, 5048);
            }
            // If the UDP connect fails, no message is shown.
            if (bRet)
            {
                bRet = false;
                byte[] req = new byte[100];
                byte[] rec = new byte[1000];
                int recSize = 0;
                // Only the first 27 bytes of the 100-byte buffer are sent. Byte 0 carries the
                // module index, bytes 5 and 6 are set explicitly, and every other byte stays zero.
                req[0] = Convert.ToByte(m_idxID);
                req[5] = 0;
                req[6] = 100;
                if (adamSockUDP.Send(req, 27))
                {
                    if (adamSockUDP.Receive(rec, out recSize))
                    {
                        // The reply counts as success only if it is exactly 10 bytes long and its
                        // last byte is 1.
                        if (10 == recSize && rec[9] == 1)
                        {
                            bRet = true;
                        }
                    }
                }
                if (bRet)
                {
                    MessageBox.Show("Set factory calibration done.",
                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                    MessageBox.Show("Set factory calibration failed.",
                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnSelfDiagResult_Click(object sender, EventArgs e)
        {
            // The button starts hidden in the designer layout, and nothing in this file makes it
            // visible.
            if (!CheckControllable()) return;
            if (null != m_adamSocket)
            {
                
                uint ulRetValue = 0;
                string strRetMsg = "";
                uint[] updata = new uint[5];
                uint[] APipevalue;
                // Sends command 99 with five zero words. On success, only the first returned word
                // is used as the result code.
                if (m_adamSocket.Configuration().TOOL_SetCmdWrite5Read10(m_idxID, 99, updata, out APipevalue))
                {
                    ulRetValue = APipevalue[0];

                    // Codes 1 to 4 map to text. Any other code is shown as its number.
                    if (ulRetValue == 1)
                        strRetMsg = "Healthy";
                    else if (ulRetValue == 2)
                        strRetMsg = "ADC Error";
                    else if (ulRetValue == 3)
                        strRetMsg = "Voltage Registor Error";
                    else if (ulRetValue == 4)
                        strRetMsg = "Current Registor Error";
                    else
                        strRetMsg = ulRetValue.ToString();
                    MessageBox.Show("SelfDiagResult code:" + strRetMsg, "Information", MessageBoxButtons.OK,
                           MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                    MessageBox.Show("SelfDiagResult failed!", "Error", MessageBoxButtons.OK,
                           MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }
        #region InnerMethod
        //check if this utility has got controllably or not
        //if another utility has got the lock, this one only could monitor io data but cannot configure anything
        private bool CheckControllable()
        {
            ushort usGlobalActive;
            // Returns true only when the read succeeds and the flag equals 1. Any other flag
            // value, or a failed read, shows a warning and returns false.
            if (m_adamSocket.Configuration().SYS_GetGlobalActive(out usGlobalActive))
            {
                if (usGlobalActive == 1) return true;
                else
                {
                    MessageBox.Show("There is another controller taking control, " +
                        "so you only can monitor IO data.",
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            else
            {
                // Both branches report the Modbus LastError code. Only the message text differs,
                // depending on whether the error is BinaryTransErr.
                if ((MsgCode)(m_adamSocket.Modbus().LastError) == MsgCode.BinaryTransErr)
                    MessageBox.Show("SYS_GetGlobalActive failed (Err: " + m_adamSocket.Modbus().LastError.ToString() + ")",
                        "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                else
                    MessageBox.Show("Checking controllable failed, utility only could monitor io data now. ("
                        + m_adamSocket.Modbus().LastError.ToString() + ")", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            return false;
        }
        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Only the designer's component container is disposed here, before the base form's
			// cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEnableLocate = new System.Windows.Forms.Button();
            this.btnFactoryCalibration = new System.Windows.Forms.Button();
            this.btnSelfDiagResult = new System.Windows.Forms.Button();
            this.labName = new System.Windows.Forms.Label();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tpModuleInfo = new System.Windows.Forms.TabPage();
            this.moduleInfoSetting = new Advantech.IOUserCtl.ModuleInfoSetting();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelTitle.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tpModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.label1);
            this.panelTitle.Controls.Add(this.btnEnableLocate);
            this.panelTitle.Controls.Add(this.btnFactoryCalibration);
            this.panelTitle.Controls.Add(this.btnSelfDiagResult);
            this.panelTitle.Controls.Add(this.labName);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(732, 34);
            this.panelTitle.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(241, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "Locate";
            // 
            // btnEnableLocate
            // 
            this.btnEnableLocate.Location = new System.Drawing.Point(293, 5);
            this.btnEnableLocate.Name = "btnEnableLocate";
            this.btnEnableLocate.Size = new System.Drawing.Size(75, 23);
            this.btnEnableLocate.TabIndex = 3;
            this.btnEnableLocate.Text = "Enable";
            this.btnEnableLocate.UseVisualStyleBackColor = true;
            this.btnEnableLocate.Click += new System.EventHandler(this.btnEnableLocate_Click);
            // 
            // btnFactoryCalibration
            // 
            this.btnFactoryCalibration.Location = new System.Drawing.Point(134, 5);
            this.btnFactoryCalibration.Name = "btnFactoryCalibration";
            this.btnFactoryCalibration.Size = new System.Drawing.Size(102, 23);
            this.btnFactoryCalibration.TabIndex = 2;
            this.btnFactoryCalibration.Text = "Factory Cal";
            this.btnFactoryCalibration.UseVisualStyleBackColor = true;
            this.btnFactoryCalibration.Visible = false;
            this.btnFactoryCalibration.Click += new System.EventHandler(this.btnFactoryCalibration_Click);
            // 
            // btnSelfDiagResult
            // 
            this.btnSelfDiagResult.Location = new System.Drawing.Point(134, 5);
            this.btnSelfDiagResult.Name = "btnSelfDiagResult";
            this.btnSelfDiagResult.Size = new System.Drawing.Size(102, 23);
            this.btnSelfDiagResult.TabIndex = 1;
            this.btnSelfDiagResult.Text = "SelfDiagResult";
            this.btnSelfDiagResult.UseVisualStyleBackColor = true;
            this.btnSelfDiagResult.Visible = false;
            this.btnSelfDiagResult.Click += new System.EventHandler(this.btnSelfDiagResult_Click);
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(9, 9);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(65, 14);
            this.labName.TabIndex = 0;
            this.labName.Text = "APAX-50XX";
            this.labName.DoubleClick += new System.EventHandler(this.labName_DoubleClick);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpModuleInfo);
            this.tabControlMain.Location = new System.Drawing.Point(0, 34);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(643, 560);
            this.tabControlMain.TabIndex = 3;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tpModuleInfo
            // 
            this.tpModuleInfo.Controls.Add(this.moduleInfoSetting);
            this.tpModuleInfo.Location = new System.Drawing.Point(4, 23);
            this.tpModuleInfo.Name = "tpModuleInfo";
            this.tpModuleInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpModuleInfo.Size = new System.Drawing.Size(635, 533);
            this.tpModuleInfo.TabIndex = 0;
            this.tpModuleInfo.Text = "Module Information";
            this.tpModuleInfo.UseVisualStyleBackColor = true;
            // 
            // moduleInfoSetting
            // 
            this.moduleInfoSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moduleInfoSetting.Location = new System.Drawing.Point(3, 3);
            this.moduleInfoSetting.Margin = new System.Windows.Forms.Padding(4);
            this.moduleInfoSetting.Name = "moduleInfoSetting";
            this.moduleInfoSetting.Size = new System.Drawing.Size(629, 527);
            this.moduleInfoSetting.TabIndex = 0;
            this.moduleInfoSetting.DownloadClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_DownloadClick(this.moduleInfoSetting_DownloadClick);
            this.moduleInfoSetting.ADDownloadClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_ADDownloadClick(this.moduleInfoSetting_ADDownloadClick);
            this.moduleInfoSetting.LabelFWDoubleClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_LabelFWDoubleClick(this.moduleInfoSetting_LabelFWDoubleClick);
            this.moduleInfoSetting.LabelADDoubleClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_LabelADDoubleClick(this.moduleInfoSetting_LabelADDoubleClick);
            this.moduleInfoSetting.SetConfigSaveClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_SetConfigSaveClick(this.moduleInfoSetting_SetConfigSaveClick);
            this.moduleInfoSetting.SetConfigLoadClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_SetConfigLoadClick(this.moduleInfoSetting_SetConfigLoadClick);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormApax5070IOModule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(732, 600);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.panelTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormApax5070IOModule";
            this.ShowIcon = false;
            this.Text = "FormApax5070IOModule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormApax5070IOModule_FormClosing);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tpModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}

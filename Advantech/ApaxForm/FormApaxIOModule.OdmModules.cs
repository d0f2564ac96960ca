/*
 * Handles two module variants inside the APAX module form. For the 5081PG, Refresh5081PGSetting
 * reads the channel mask, the per-channel counter settings and the module status into cached
 * fields and five list columns. For the 5017PG, Refresh5017PGSetting reads an index mask into the
 * list. Each Apply or Set handler first checks CheckControllable, then writes a five-word command
 * through TOOL_SetCmdWriteReadRet. On success, most handlers call the matching refresh so the list
 * shows what the module now holds. Writes that talk to the module turn timer1 off and back on
 * around their commands.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Reflection;

using Advantech.Common;
using Advantech.Adam;
using Advantech.IOUserCtl;
using Advantech.AdamForm;

namespace Advantech.ApaxForm
{
    public partial class FormApaxIOModule : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the module configuration to refresh m_bChMask, then sends command 96 for each
        /// channel to get three counts and a config byte. It then sends commands 116 and 118 for
        /// module-level values and pushes five column arrays to the list. A channel whose read
        /// fails leaves null entries in every column array for that row.
        /// </summary>
        private void Refresh5081PGSetting()
        {
            uint[] pSendBuf, pRecvBuf;
            // The cast throws InvalidCastException if SettingControl is another type; a null
            // control skips the whole refresh.
            if ((Setting_ODM_Apax5081PG)moduleInfoData_CNT.SettingControl != null)
            {
                pSendBuf = new uint[5];
                string[] strDataRow = new string[m_aConf.byHwIoTotal_2];
                string[] strCounterMode = new string[m_aConf.byHwIoTotal_2];
                string[] strGateMode = new string[m_aConf.byHwIoTotal_2];
                string[] strGateSelect = new string[m_aConf.byHwIoTotal_2];
                string[] strMapping = new string[m_aConf.byHwIoTotal_2];
                // m_aConf is passed as an out argument, so the field is overwritten whatever the
                // call returns.
                if (m_adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                {
                    m_uiChMask = m_aConf.dwChMask;

                    for (int i = 0; i < m_bChMask.Length; i++)
                    {
                        // Bit i of the module mask becomes channel i's flag, so 0x5 enables
                        // channels 0 and 2.
                        m_bChMask[i] = (((m_uiChMask >> i) & 1) > 0);
                    }
                }
                else
                    AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamCtl.Configuration().ApiLastError.ToString() + ") Failed! ");
                for (int i = 0; i < m_aConf.byHwIoTotal_2; i++)
                {
                    // Only word 0, the channel index, is set; words 1 to 4 stay zero from the
                    // allocation.
                    pSendBuf[0] = (uint)i;
                    if (!m_adamCtl.Configuration().TOOL_SetCmdWrite5Read10(m_idxID, 96,
                                                                    pSendBuf,out pRecvBuf))
                        AppendStatusBarMesage("TOOL_SetCmdWrite5Read10(ApiErr:" + m_adamCtl.Configuration().ApiLastError.ToString() + ") Failed! ");
                    else
                    {
                        // Words 0 to 2 are cached per channel, so the apply handlers and other
                        // code can use them without another read.
                        m_ui5081PGDFCnt[i] = pRecvBuf[0];
                        m_ui5081PGPWCnt[i] = pRecvBuf[1];
                        m_ui5081PGDLCnt[i] = pRecvBuf[2];
                        // Shown as half the raw count, so 7 reads "3.5".
                        strDataRow[i] = Convert.ToString(Convert.ToSingle(m_ui5081PGDLCnt[i]) / 2.0F);
                        // Shown as count / 10 + 65, so 100 reads "75". This value goes to the
                        // pulse-width column despite the array name.
                        strGateMode[i] = Convert.ToString(Convert.ToSingle(m_ui5081PGPWCnt[i]) / 10.0F + 65);
                        // Only the low byte of word 3 is kept. Bit 0 is the gate type, bit 1 the
                        // active polarity, bit 2 the mapping enable.
                        m_byCntCfg[i] = Convert.ToByte(pRecvBuf[3] & 0xFF);
                        if ((m_byCntCfg[i] & 4) == 4)
                            strMapping[i] = Convert.ToString(m_ui5081PGDFCnt[i] * 10);
                        else
                            strMapping[i] = "Disable";
                        if ((m_byCntCfg[i] & 1) == 1)    //bit 0 = 1, gate type is edge.
                        {
                            strGateSelect[i] = "Edge";
                            if ((m_byCntCfg[i] & 2) == 2)    //bit 1 = 1, rising edge is actived.
                                strCounterMode[i] = "Rising";
                            else                            //bit 1 = 0, falling edge is actived.
                                strCounterMode[i] = "Falling";
                        }
                        else                               //bit 0 = 0, gate type is level.
                        {
                            strGateSelect[i] = "Level";
                            if ((m_byCntCfg[i] & 2) == 2)    //bit 1 = 1, high level is actived.
                                strCounterMode[i] = "High";
                            else                            //bit 1 = 0, low level is actived.
                                strCounterMode[i] = "Low";
                        }
                    }
                }
                // pSendBuf still holds the last channel index in word 0 from the loop above, or 0
                // when there are no channels.
                if (!m_adamCtl.Configuration().TOOL_SetCmdWrite5Read10(m_idxID, 116,
                                                                    pSendBuf, out pRecvBuf))
                    AppendStatusBarMesage("TOOL_SetCmdWrite5Read10(ApiErr:" + m_adamCtl.Configuration().ApiLastError.ToString() + ") Failed! ");
                else
                {
                    // Word 0 must fit in a byte; Convert.ToByte throws OverflowException above
                    // 255.
                    m_uiFcnCfg = Convert.ToByte(pRecvBuf[0]);
                    // These two status counts are only cached; nothing in this method displays
                    // them.
                    m_uiERRCnt = pRecvBuf[1];
                    m_uiWDTCnt = pRecvBuf[2];
                }
                if (!m_adamCtl.Configuration().TOOL_SetCmdWrite5Read10(m_idxID, 118,
                                                                    pSendBuf, out pRecvBuf))
                    AppendStatusBarMesage("TOOL_SetCmdWrite5Read10(ApiErr:" + m_adamCtl.Configuration().ApiLastError.ToString() + ") Failed! ");
                else
                {
                    // Only the low byte of each word is kept, so bits above 0xFF are dropped
                    // before the combination below.
                    uint gb6 = pRecvBuf[0] & 0xFF;
                    uint ssb6 = pRecvBuf[1] & 0xFF;
                    // The low byte of word 0 becomes the high byte of the status, so 0x12 and 0x34
                    // give 0x1234.
                    m_uiFcnStatus = (gb6 * 256) + ssb6;
                }
                //Update data of display
                moduleInfoData_CNT.UpdateDataListView((int)ModuleInfoData.IDX_COLUMN_GATEACTTYPE, strCounterMode);
                moduleInfoData_CNT.UpdateDataListView((int)ModuleInfoData.IDX_COLUMN_GATESETTING, strGateSelect);
                moduleInfoData_CNT.UpdateDataListView((int)ModuleInfoData.IDX_COLUMN_PODELAY, strDataRow);
                moduleInfoData_CNT.UpdateDataListView((int)ModuleInfoData.IDX_COLUMN_POWIDTH, strGateMode);
                moduleInfoData_CNT.UpdateDataListView((int)ModuleInfoData.IDX_COLUMN_MAPPINGCH, strMapping);
            }
        }
        /// <summary>
        /// Sends command 120 with 2 in word 0 and the other words zero. A failure is reported in a
        /// message box and nothing is refreshed.
        /// </summary>
        private void uctl_Apax5081PG_ClearCntStatusClick()
        {
            if (!CheckControllable())
                return;
            UInt32[] omg = new UInt32[5];

            omg[0] = 2; //clear ERRSTA(Bit1)
            if (!m_adamCtl.Configuration().TOOL_SetCmdWriteReadRet(m_idxID, 120, omg))
                MessageBox.Show("Clear ERRSTA failed. (ApiErr:" + m_adamCtl.Configuration().ApiLastError.ToString() + ")", 
                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Passes the caller's five words to command 114 unchanged. Only success reloads the list.
        /// </summary>
        private void uctl_Apax5081PG_ApplyCntFcnClick(uint[] uiPara0to4)
        {
            if(!CheckControllable())
                return;

            if (!m_adamCtl.Configuration().TOOL_SetCmdWriteReadRet(m_idxID, 114, uiPara0to4))
                MessageBox.Show("Apply counter functionality failed. (ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString() + ")",
                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            else
            {
                MessageBox.Show("Set counter functionality done!",
                                            "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Reloads the settings so the list shows what the module now holds.
                Refresh5081PGSetting();
            }
        }

        /// <summary>
        /// Copies the cached channel flags and sets the chosen ones to bEnable, for every channel
        /// or only the selected rows, then folds them into a bitmask for SetChannelEnabled. When
        /// enabling, it also writes the caller's counter configuration to each chosen channel with
        /// command 94. It then refreshes on full success, reports the outcome and turns polling
        /// back on.
        /// </summary>
        private void uctl_Apax5081PG_ApplyCntCfgClick(uint[] uiPara0to4, bool bEnable, bool bApplyAll)
        {
            bool bSuceed = true;
            if (!CheckControllable())
                return;

            // Polling stays off until the end of this method. The early return above comes before
            // this point, so it never leaves the timer off.
            timer1.Enabled = false;
            // With no selection and no apply-all, no command is sent, but the failure message
            // still appears and the timer is still turned back on.
            if (moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0 && !bApplyAll)
            {
                MessageBox.Show("Please select the target channel in the listview!",
                                            "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                bSuceed = false;
            }
            if (bSuceed)
            {
                bool[] bChMask = new bool[m_bChMask.Length];

                UInt32 uiChMask = 0;

                // Starting from the cached mask keeps unselected channels at their current enable
                // state.
                Array.Copy(m_bChMask, 0, bChMask, 0, m_bChMask.Length);

                if (bApplyAll)
                {
                    for (int i = 0; i < bChMask.Length; i++)
                    {
                        bChMask[i] = bEnable;
                    }
                }
                else
                {
                    for (int i = 0; i < moduleInfoData_CNT.DataListView.SelectedIndices.Count; i++)
                    {
                        // Each list row index is used as the channel index; a row beyond the mask
                        // length throws IndexOutOfRangeException.
                        bChMask[moduleInfoData_CNT.DataListView.SelectedIndices[i]] = bEnable;
                    }
                }

                // Flag i becomes bit i, so the flags true, false, true give a mask of 0x5.
                for (int i = 0; i < bChMask.Length; i++)
                {
                    if (bChMask[i])
                        uiChMask |= Convert.ToUInt32(1) << i;
                }

                // The whole mask is written at once, so every channel's enable state is sent, not
                // only the changed ones.
                if (!m_adamCtl.AnalogInput().SetChannelEnabled(m_idxID, uiChMask))
                {
                    MessageBox.Show("Set channel enable failed! ApiErr:" + m_adamCtl.Configuration().ApiLastError.ToString(),
                                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    bSuceed = false;
                }

                // Counter configuration is written only when enabling; disabling only clears the
                // mask bits.
                if (bEnable)
                {
                    if (bApplyAll)
                    {
                        for (int i = 0; i < m_aConf.byHwIoTotal_2; i++)
                        {
                            // Word 0 of the caller's array is overwritten with each channel index,
                            // and the caller sees the last one after return.
                            uiPara0to4[0] = (uint)i;

                            // A failure does not stop the loop; the remaining channels are still
                            // written.
                            if (!m_adamCtl.Configuration().TOOL_SetCmdWriteReadRet(m_idxID, 94, uiPara0to4))
                            {
                                MessageBox.Show("Set counter" + i.ToString() + " configuration failed! ApiErr:" + m_adamCtl.Configuration().ApiLastError.ToString(),
                                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                bSuceed = false;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < moduleInfoData_CNT.DataListView.SelectedIndices.Count; i++)
                        {
                            // Each selected row index is sent as the channel number in word 0 of
                            // the caller's array.
                            uiPara0to4[0] = (uint)moduleInfoData_CNT.DataListView.SelectedIndices[i];

                            if (!m_adamCtl.Configuration().TOOL_SetCmdWriteReadRet(m_idxID, 94, uiPara0to4))
                            {
                                MessageBox.Show("Set counter" + i.ToString() + " configuration failed! ApiErr:" + m_adamCtl.Configuration().ApiLastError.ToString(),
                                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                bSuceed = false;
                            }
                        }
                    }
                }

                // Refresh only after full success, so on failure the list keeps its previous
                // values.
                if (bSuceed)
                {
                    Refresh5081PGSetting();
                }
            }
            // This message is shown even on the no-selection path, where no refresh was attempted.
            if (bSuceed)
                MessageBox.Show("Set channel configuration done!",
                                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show("Set channel configuration fail!",
                                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            // Reached on every path after the timer was turned off, so polling always resumes.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Reads the 64-bit index mask with command 112 and tells the setting control about it. It
        /// then lists the set index numbers in ascending order and fills the remaining rows with
        /// "Disable". If the read fails, the previous mask is shown again.
        /// </summary>
        private void Refresh5017PGSetting()
        {
            uint[] pSendBuf, pRecvBuf;
            pSendBuf = new uint[5];
            if (!m_adamCtl.Configuration().TOOL_SetCmdWrite5Read10(m_idxID, 112, pSendBuf, out pRecvBuf))
            {
                MessageBox.Show("TOOL_SetCmdWrite5Read10(0x70)(ApiErr:" + m_adamCtl.Configuration().ApiLastError.ToString() + ") Failed! ");
            }
            else
                m_ul5017PGIdxMsk = Convert.ToUInt64(pRecvBuf[0] * ((ulong)0xFFFFFFFF + 1) + pRecvBuf[1]);
            ((Setting_ODM_Apax5017PG)moduleInfoData_SWVAL.SettingControl).RefreshIdxInfo(m_ul5017PGIdxMsk);

            int iCount = 0;
            // Cleared before the rebuild so that rows from an earlier mask do not stay marked.
            m_ui5017PGChMsk = 0;

            string[] strDataRow = new string[Setting_ODM_Apax5017PG.NUMBER_OF_MAX_INDEX];
            // The number of set bits within NUMBER_OF_ALL_INDEX must not exceed
            // NUMBER_OF_MAX_INDEX, or strDataRow overflows.
            for (int i = 0; i < Setting_ODM_Apax5017PG.NUMBER_OF_ALL_INDEX; i++)
            {
                if ((m_ul5017PGIdxMsk >> i & 0x1) == 0x1)
                {
                    strDataRow[iCount] = i.ToString();
                    // Bit n of m_ui5017PGChMsk marks list row n as used, not index n. With index
                    // bits 2 and 5 set, the rows read "2" and "5" and the mask is 0x3. The shift
                    // is on int, so only the first 32 rows can be marked.
                    m_ui5017PGChMsk |= (uint)(1 << (iCount));
                    iCount++;
                }
            }
            // Unused rows are padded so every row of the fixed list is overwritten.
            for (int i = iCount; i < Setting_ODM_Apax5017PG.NUMBER_OF_MAX_INDEX; i++)
            {
                strDataRow[i] = "Disable";
            }

            moduleInfoData_SWVAL.UpdateDataListView((int)ModuleInfoData.IDX_COLUMN_CHANNEL, strDataRow);
        }

        /// <summary>
        /// Builds the "S/W Value" tab around a new Setting_ODM_Apax5017PG control, with
        /// NUMBER_OF_MAX_INDEX placeholder rows showing "*****". Refresh5017PGSetting later
        /// overwrites these rows. The tab is added to the form, and idxType is recorded in
        /// m_idxHwIoList.
        /// </summary>
        private void InitialPage_ODM5017PG(Apax5000Config aConf, int idxType)
        {
            System.Windows.Forms.TabPage tpAnalogInput = new System.Windows.Forms.TabPage();
            tpAnalogInput.Text = "S/W Value";

            ListViewItem listItem;
            int i;
            Setting_ODM_Apax5017PG uctl_Apax5017PG = new Setting_ODM_Apax5017PG();
            // Handlers are attached before the control is passed to ModuleInfoData.
            uctl_Apax5017PG.ApplyIdxCfgClick   += new Setting_ODM_Apax5017PG.EventHandler_ApplyIdxCfgClick(setting_ODM_Apax5017PG_ApplyIdxCfgClick);
            uctl_Apax5017PG.SetValueClick      += new Setting_ODM_Apax5017PG.EventHandler_SetValueClick(setting_ODM_Apax5017PG_SetValueClick);
            uctl_Apax5017PG.CustomValueSelectedIndexChanged += new Setting_ODM_Apax5017PG.EventHandler_CustomValueSelectedIndexChanged(setting_ODM_Apax5017PG_CustomValueSelectedIndexChanged);
            
            moduleInfoData_SWVAL = new ModuleInfoData(uctl_Apax5017PG);
                        
            moduleInfoData_SWVAL.DataListView.Columns[(int)ModuleInfoData.IDX_COLUMN_CHANNEL].Text = "S/W Value Index";
            moduleInfoData_SWVAL.DataListView.Columns[(int)ModuleInfoData.IDX_COLUMN_VALUE].Text += "(Hex)";
            //Set listview data
            moduleInfoData_SWVAL.DataListView.BeginUpdate();
            
            // The row count must match the length of strDataRow in Refresh5017PGSetting.
            for (i = 0; i < Setting_ODM_Apax5017PG.NUMBER_OF_MAX_INDEX; i++)
            {
                // The item text, which is subitem 0, is the name of _HardwareIOType.Other.
                listItem = new ListViewItem(_HardwareIOType.Other.ToString());
                // The ListViewItem text is subitem 0, so adding NUM_DATACOLUMN - 1 gives one
                // subitem per column for the IDX_COLUMN indexing below.
                for (int j = 0; j < ModuleInfoData.NUM_DATACOLUMN - 1; j++)
                    listItem.SubItems.Add("");

                listItem.SubItems[(int)ModuleInfoData.IDX_COLUMN_CHANNEL].Text = "*****";
                listItem.SubItems[(int)ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
                moduleInfoData_SWVAL.DataListView.Items.Add(listItem);
            }
            moduleInfoData_SWVAL.DataListView.EndUpdate();
            moduleInfoData_SWVAL.AdjustListViewColumns();
            moduleInfoData_SWVAL.Dock = DockStyle.Fill;
            tpAnalogInput.Controls.Add(moduleInfoData_SWVAL);
            tpAnalogInput.ImageIndex = CmpResource.IDX_IMGTPG_AI;

            tabControlMain.TabPages.Add(tpAnalogInput);

            //Add this page to control list
            m_idxHwIoList.Add(idxType);
        }

        /// <summary>
        /// Sends command 140 with the caller's five words and shows word 0 of the reply in decimal,
        /// so 255 appears as "255". Unlike the set handlers, this one does not call
        /// CheckControllable.
        /// </summary>
        private void setting_ODM_Apax5017PG_CustomValueSelectedIndexChanged(uint[] i_dwParam0To4, TextBox txtValue)
        {
            timer1.Enabled = false;

            uint[] o_dwVal = new uint[10]; 

            if (m_adamCtl.Configuration().TOOL_SetCmdWrite5Read10(m_idxID, 140, i_dwParam0To4, out o_dwVal))
                txtValue.Text = Convert.ToString(o_dwVal[0]);
            else
                MessageBox.Show("Get custom value failed!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            // Blocks the UI thread for 30 ms before polling resumes.
            System.Threading.Thread.Sleep(30);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Sends command 138 with the caller's five words. The result appears only in a message
        /// box, and the list is not refreshed.
        /// </summary>
        private void setting_ODM_Apax5017PG_SetValueClick(uint[] i_dwParam0To4)
        {
            if(!CheckControllable())
                return;
            timer1.Enabled = false;
            
            if (!m_adamCtl.Configuration().TOOL_SetCmdWriteReadRet(m_idxID, 138, i_dwParam0To4))
                MessageBox.Show("Set custom value failed!", 
                                            "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show("Set custom value done!", 
                                            "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            System.Threading.Thread.Sleep(30);            
            timer1.Enabled = true;
        }

        /// <summary>
        /// Sends the new 64-bit index mask as two words with command 110. On success, the list is
        /// rebuilt from the mask read back from the module.
        /// </summary>
        private void setting_ODM_Apax5017PG_ApplyIdxCfgClick(uint iDataChMaskH, uint iDataChMaskL)
        {
            if (!CheckControllable())
                return;
            uint[] omg = new uint[5];

            // High half goes in word 0 and low half in word 1, the same order Refresh5017PGSetting
            // decodes.
            omg[0] = iDataChMaskH;
            omg[1] = iDataChMaskL;

            if (!m_adamCtl.Configuration().TOOL_SetCmdWriteReadRet(m_idxID, 110, omg))
            {
                // Failure is reported only on the status bar and the list is not refreshed.
                AppendStatusBarMesage("Apply index configuration failed.(ApiErr:" + m_adamCtl.Configuration().ApiLastError.ToString() + ") Failed! ");
                return;
            }
            MessageBox.Show("Set index configuration done!",
                                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            Refresh5017PGSetting();
        }

        /// <summary>
        /// Disposing components also disposes timer1, because InitializeComponent creates it inside
        /// that container.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form 設計工具產生的程式碼
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改此
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labName = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEnableLocate = new System.Windows.Forms.Button();
            this.btnFactoryCalibration = new System.Windows.Forms.Button();
            this.btnSelfDiagResult = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tpModuleInfo = new System.Windows.Forms.TabPage();
            this.moduleInfoSetting = new Advantech.IOUserCtl.ModuleInfoSetting();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelTitle.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tpModuleInfo.SuspendLayout();
            this.SuspendLayout();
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
            this.panelTitle.Size = new System.Drawing.Size(536, 34);
            this.panelTitle.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(241, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "Locate";
            // 
            // btnEnableLocate
            // 
            this.btnEnableLocate.Location = new System.Drawing.Point(283, 5);
            this.btnEnableLocate.Name = "btnEnableLocate";
            this.btnEnableLocate.Size = new System.Drawing.Size(75, 23);
            this.btnEnableLocate.TabIndex = 5;
            this.btnEnableLocate.Text = "Enable";
            this.btnEnableLocate.UseVisualStyleBackColor = true;
            this.btnEnableLocate.Click += new System.EventHandler(this.btnEnableLocate_Click);
            // 
            // btnFactoryCalibration
            // 
            this.btnFactoryCalibration.Location = new System.Drawing.Point(134, 4);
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
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpModuleInfo);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 34);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(536, 376);
            this.tabControlMain.TabIndex = 2;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tpModuleInfo
            // 
            this.tpModuleInfo.Controls.Add(this.moduleInfoSetting);
            this.tpModuleInfo.Location = new System.Drawing.Point(4, 23);
            this.tpModuleInfo.Name = "tpModuleInfo";
            this.tpModuleInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpModuleInfo.Size = new System.Drawing.Size(528, 349);
            this.tpModuleInfo.TabIndex = 0;
            this.tpModuleInfo.Text = "Module Information";
            this.tpModuleInfo.UseVisualStyleBackColor = true;
            // 
            // moduleInfoSetting
            // 
            this.moduleInfoSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moduleInfoSetting.Location = new System.Drawing.Point(3, 3);
            this.moduleInfoSetting.Name = "moduleInfoSetting";
            this.moduleInfoSetting.Size = new System.Drawing.Size(522, 343);
            this.moduleInfoSetting.TabIndex = 0;
            this.moduleInfoSetting.DownloadClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_DownloadClick(this.moduleInfoSetting_DownloadClick);
            this.moduleInfoSetting.ADDownloadClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_ADDownloadClick(this.moduleInfoSetting_ADDownloadClick);
            this.moduleInfoSetting.SetDefaultClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_SetDefaultClick(this.moduleInfoSetting_SetDefaultClick);
            this.moduleInfoSetting.LabelFWDoubleClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_LabelFWDoubleClick(this.moduleInfoSetting_LabelFWDoubleClick);
            this.moduleInfoSetting.LabelADDoubleClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_LabelADDoubleClick(this.moduleInfoSetting_LabelADDoubleClick);
            this.moduleInfoSetting.SetCjcInitValRecordClick += new Advantech.IOUserCtl.ModuleInfoSetting.EventHandler_SetCjcInitValRecordClick(this.moduleInfoSetting_SetCjcInitValRecordClick);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormApaxIOModule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(536, 410);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.panelTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormApaxIOModule";
            this.ShowIcon = false;
            this.Text = "FormApaxIOModule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormApaxIOModule_FormClosing);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tpModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

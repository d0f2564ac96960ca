/*
 * Builds the DO, AI and AO tab pages of the module form, one method per I/O type, each keyed by
 * idxType, which indexes the per-type arrays in the module config. Every method follows the same
 * path: create a type-specific settings control, hook its events to handlers on the form, wrap it
 * in a ModuleInfoData view, and fill one list row per channel with placeholder values, the channel
 * number, the range or mode, and where it applies a Modbus address. The view is then docked in a
 * new tab, the tab is added to tabControlMain, and idxType is appended to m_idxHwIoList. AI and AO
 * first query the module for the range codes supported by that I/O type. All three read shared
 * form state (m_aConf, m_usRanges, m_usStart, m_adamType, m_bFixed, moduleInfoSetting) and leave
 * their view in a moduleInfoData_* field.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;
using Advantech.AdamForm;

namespace Advantech.ApaxForm
{
    public partial class FormApax5070IOModule : System.Windows.Forms.Form
    {      
        #region InitialPage_DO
        /// <summary>
        /// The channel count comes from aConf.HwIoTotal[idxType]. Module "5080" gets the
        /// alarm-capable SettingDOAlarm control and fresh alarm arrays. Every other module gets the
        /// simpler SettingDO control with safety-value events.
        /// </summary>
        private void InitialPage_DO(Apax5000Config aConf, int idxType)
        {
            TabPage tabPage = new TabPage();
            tabPage.Text = _HardwareIOType.DO.ToString();

            ListViewItem lvItem;
            if (m_aConf.GetModuleName() == "5080")
            {
                // The mapping-channel labels are built from the first HwIoTotal[2] entries of
                // m_usRanges, so m_usRanges must hold at least that many codes or this loop throws
                // IndexOutOfRangeException.
                string[] strRanges = new string[aConf.HwIoTotal[2]];
                for (int i = 0; i < aConf.HwIoTotal[2]; i++)
                {
                    strRanges[i] = AnalogInput.GetRangeName(m_usRanges[i]);
                }

                SettingDOAlarm settingDO = new SettingDOAlarm();
                settingDO.SetAlarmTypeComboBox(new string[] { "Low", "High" });
                // The mapping-channel combo box gets the same count as the label array, so each
                // entry lines up with one range name.
                settingDO.SetMappingChComboBox((int)aConf.HwIoTotal[2], strRanges);
                settingDO.SetDOBehaviorComboBox(new string[] { "Low Level", "High Level", "Low Pulse", "High Pulse" });

                settingDO.SetTrueClick += new SettingDOAlarm.EventHandler_SetTrueClick(settingDO_SetTrueClick);
                settingDO.SetFalseClick += new SettingDOAlarm.EventHandler_SetFalseClick(settingDO_SetFalseClick);
                settingDO.AlarmClearClick += new SettingDOAlarm.EventHandler_AlarmClearClick(settingDOAlarm_AlarmClearClick);
                settingDO.ApplySettingClick += new SettingDOAlarm.EventHandler_ApplySettingClick(settingDOAlarm_ApplySettingClick);
                settingDO.LocalAlarmMapCh_SelectedIndexChanged += new SettingDOAlarm.EventHandler_SelectedIndexChanged(settingDO_LocalAlarmMapCh_SelectedIndexChanged);
                settingDO.ClearAllClick += new SettingDOAlarm.EventHandler_ClearAllClick(settingDO_ClearAllClick);
                settingDO.DoBehavior_SelectedIndexChanged += new SettingDOAlarm.EventHandler_DoBehaviorSelectedIndexChanged(settingDO_DoBehaviorSelectedIndexChanged);
                settingDO.AutoScroll = true;
                // Both branches assign moduleInfoData_DO, and the shared code after the if/else
                // depends on it being set.
                moduleInfoData_DO = new ModuleInfoData(settingDO);
                // Only the 5080 view renames the value column. The other branch keeps the
                // ModuleInfoData default header.
                moduleInfoData_DO.DataListView.Columns[ModuleInfoData.IDX_COLUMN_VALUE].Text = "DO Value";
                moduleInfoData_DO.LvChInfo_SelectedIndexChanged += new ModuleInfoData.EventHandler_LvChInfo_SelectedIndexChanged(moduleInfoData_LvChInfo_SelectedIndexChanged);
                //add alarm related variable
                m_uiDOPulseWidth = new uint[m_aConf.HwIoTotal[idxType]];
                // The pulse-width, limit and config arrays hold one slot per DO channel. Building
                // the page again replaces them with new zeroed arrays.
                m_uiAlarmLimitValue = new uint[m_aConf.HwIoTotal[idxType]];
                m_usAlarmsConfig = new ushort[m_aConf.HwIoTotal[idxType]];
            }
            else
            {
                // This branch wires no LvChInfo_SelectedIndexChanged handler, so list selection
                // changes reach the form only on the 5080 path.
                SettingDO settingDO = new SettingDO();

                settingDO.SetTrueClick += new SettingDO.EventHandler_SetTrueClick(settingDO_SetTrueClick);
                settingDO.SetFalseClick += new SettingDO.EventHandler_SetFalseClick(settingDO_SetFalseClick);
                settingDO.EnableSafetyFcnChecked += new SettingDO.EventHandler_EnableSafetyFcnChecked(settingDO_EnableSafetyFcnChecked);
                settingDO.ApplySetSafetyValueClick += new SettingDO.EventHandler_ApplySetSafetyValueClick(settingDO_ApplySetSafetyValueClick);
                settingDO.AutoScroll = true;
                moduleInfoData_DO = new ModuleInfoData(settingDO);
            }
            //add alarm event
            moduleInfoData_DO.DataLvDoubleClick += new ModuleInfoData.EventHandler_DataLvDoubleClick(moduleInfoData_DataLvDoubleClick);

            // BeginUpdate suspends list redraws while the rows are added. The EndUpdate after the
            // loop is required to redraw again.
            moduleInfoData_DO.DataListView.BeginUpdate();
            for (int i = 0; i < aConf.HwIoTotal[idxType]; i++)
            {
                lvItem = new ListViewItem(_HardwareIOType.DO.ToString());
                // The ListViewItem constructor already creates subitem 0 from its text, so adding
                // NUM_DATACOLUMN - 1 blanks gives NUM_DATACOLUMN cells. Every IDX_COLUMN_* index
                // used below must be smaller than that.
                for (int j = 0; j < ModuleInfoData.NUM_DATACOLUMN - 1; j++)
                {
                    lvItem.SubItems.Add("");
                }
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
                // The safety-value cell stays blank for 5080, because its settings control has no
                // safety function.
                if (m_aConf.GetModuleName() != "5080")
                {
                    lvItem.SubItems[ModuleInfoData.IDX_COLUMN_SAFETYVALUE].Text = "*****";
                }
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_MODE].Text = "BOOL";

                //R1.7.0.2
                if (!m_bFixed && (m_aConf.GetModuleName() == "5080" || m_aConf.GetModuleName() == "5082"))
                {
                    // When m_bFixed is false, 5080 and 5082 use a fixed register: m_usStart +
                    // HwIoTotal[2]*2, padded to five digits, with bit i + HwIoTotal[1]. Example:
                    // start 40001, HwIoTotal[2]=4, HwIoTotal[1]=8, channel 3 gives "40009[11]".
                    lvItem.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = string.Format("{0:D5}", (m_usStart +
                        (aConf.HwIoTotal[2]) * 2)) + "[" + Convert.ToString(i + aConf.HwIoTotal[1]) + "]";
                }
                //R1.6.7
                else if (m_adamType == AdamType.Adam5070)
                {
                    // On an Adam5070 these three modules number their DO bits after the
                    // HwIoTotal[0] channels of type 0. Any other adam type with m_bFixed set
                    // leaves the address cell blank.
                    if (aConf.GetModuleName() == "5045" || aConf.GetModuleName() == "5080" || aConf.GetModuleName() == "5082")
                    {
                        // A start above 40000 is shown as register plus bit within a 16-bit word.
                        // Example: start 40001, HwIoTotal[0]=8, channel 10 gives offset 18, which
                        // is register 40002, bit 2, shown as "40002[2]". Otherwise it is a
                        // five-digit coil number, for example start 1 gives "00019".
                        if (m_usStart > 40000)
                            lvItem.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = Convert.ToString(m_usStart +
                            (i + aConf.HwIoTotal[0]) / 16) + "[" + Convert.ToString((i + aConf.HwIoTotal[0]) % 16) + "]";
                        else
                            lvItem.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = string.Format("{0:D5}", m_usStart + i + aConf.HwIoTotal[0]);
                    }
                    else
                    {
                        // Other modules start at bit 0 with no type-0 offset. Example: start
                        // 40001, channel 17 gives "40002[1]", and start 1 with channel 17 gives
                        // "00018".
                        if (m_usStart > 40000)
                            lvItem.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = Convert.ToString(m_usStart + i / 16) + "[" + Convert.ToString(i % 16) + "]";
                        else
                            lvItem.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = string.Format("{0:D5}", m_usStart + i);
                    }
                }

                // Rows are added in channel order, so the list position of a row equals its
                // channel number.
                moduleInfoData_DO.DataListView.Items.Add(lvItem);
            }

            moduleInfoData_DO.DataListView.EndUpdate();
            // Column widths are adjusted only after EndUpdate, when every row's text is present.
            moduleInfoData_DO.AdjustListViewColumns();

            
            moduleInfoData_DO.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPage.Controls.Add(moduleInfoData_DO);
            
            tabPage.ImageIndex = CmpResource.IDX_IMGTPG_DO;
            tabControlMain.TabPages.Add(tabPage);
		    // idxType is appended right after the tab is added, so m_idxHwIoList grows in the same
		    // order as the tab pages.
		    m_idxHwIoList.Add(idxType);
        }
        #endregion

        #region InitialPage_AI
        /// <summary>
        /// Loads the supported AI range codes for idxType, then builds the AI settings control with
        /// the range names and the calibration, integration, burnout and sample-rate options for
        /// the named module. Finally it fills one row per channel.
        /// </summary>
        private void InitialPage_AI(Apax5000Config aConf, int idxType)
        {
            // idxType 0 to 3 select the matching wHwIoType_N_Range array. Any other value,
            // including negatives or values above 4, falls through to type 4. In every branch the
            // range query runs before its array is read into m_usRanges_supAI.
            if (idxType == 0)
            {
                m_adamSocket.Configuration().GetModuleTotalRange(m_idxID, aConf, 0);
                m_usRanges_supAI = aConf.wHwIoType_0_Range;
            }
            else if (idxType == 1)
            {
                m_adamSocket.Configuration().GetModuleTotalRange(m_idxID, aConf, 1);
                m_usRanges_supAI = aConf.wHwIoType_1_Range;
            }
            else if (idxType == 2)
            {
                m_adamSocket.Configuration().GetModuleTotalRange(m_idxID, aConf, 2);
                m_usRanges_supAI = aConf.wHwIoType_2_Range;
            }
            else if (idxType == 3)
            {
                m_adamSocket.Configuration().GetModuleTotalRange(m_idxID, aConf, 3);
                m_usRanges_supAI = aConf.wHwIoType_3_Range;
            }
            else
            {
                m_adamSocket.Configuration().GetModuleTotalRange(m_idxID, aConf, 4);
                m_usRanges_supAI = aConf.wHwIoType_4_Range;
            }

            TabPage tabPage = new TabPage();
            tabPage.Text = _HardwareIOType.AI.ToString();

            ListViewItem lvItem;
            string[] strRanges;

            SettingAI settingAI = new SettingAI();
            // 5015V ignores the queried codes and always offers these four fixed labels.
            if(m_aConf.GetModuleName() == "5015V")
            {
                strRanges = new string[4];
                int i=0;
                strRanges[i] = "0~10V (Filter 10ms)";
                strRanges[i+1] = "0~10V (Filter 20ms)";
                strRanges[i+2] = "0~10V (Filter 30ms)";
                strRanges[i+3] = "0~10V (No Filter)";
            }
            else
            {
                // The label count comes from HwIoType_TotalRange[idxType], so m_usRanges_supAI
                // must hold at least that many codes.
                strRanges = new string[aConf.HwIoType_TotalRange[idxType]];
                for (int i = 0; i < strRanges.Length; i++)
                {
                    strRanges[i] = AnalogInput.GetRangeName(m_usRanges_supAI[i]);
                }
            }

            settingAI.SetRangeComboBox(strRanges);
            settingAI.VisibleWaveScan(true);
            settingAI.ApplySetRangeClick += new SettingAI.EventHandler_ApplySetRangeClick(settingAI_ApplySetRangeClick);
            settingAI.ApplySetIntegrationClick += new SettingAI.EventHandler_ApplySetIntegrationClick(settingAI_ApplySetIntegrationClick);
            settingAI.CalZeroClick += new SettingAI.EventHandler_CalZeroClick(settingAI_CalZeroClick);
            settingAI.CalSpanClick += new SettingAI.EventHandler_CalSpanClick(settingAI_CalSpanClick);
            settingAI.CalCJCClick += new SettingAI.EventHandler_CalCJCClick(settingAI_CalCJCClick);
            settingAI.CalAutoClick += new SettingAI.EventHandler_CalAutoClick(settingAI_CalAutoClick);
			settingAI.MaskEnableClick += new SettingAI.EventHandler_MaskEnableClick(settingAI_MaskEnableClick);	
			settingAI.MaskDisableClick += new SettingAI.EventHandler_MaskDisableClick(settingAI_MaskDisableClick);	
            settingAI.CalThermoClick += new SettingAI.EventHandler_CalThermoClick(settingAI_CalThermoClick);
            settingAI.ApplyEnableBurnoutFcnClick += new SettingAI.EventHandler_ApplyEnableBurnoutFcnClick(settingAI_ApplyEnableBurnoutFcnClick);
            settingAI.ApplyBurnoutValueClick += new SettingAI.EventHandler_ApplyBurnoutValueClick(settingAI_ApplyBurnoutValueClick);
            settingAI.ApplySampleRateClick += new SettingAI.EventHandler_ApplySampleRateClick(settingAI_ApplySampleRateClick);
            settingAI.TrendLogClick += new SettingAI.EventHandler_TrendLogClick(settingAI_TrendLogClick);
            string strModuleName = m_aConf.GetModuleName();
            // Each module name chooses its own download flags, calibration buttons, integration
            // list, burnout options and sample-rate options. Names not listed fall into the final
            // else, which hides these features.
            if (strModuleName == "5013")
            {
                moduleInfoSetting.EnableDownload(true, true);
                settingAI.VisibleCalibration(false, true, true, false, false, false, false);
                // 5013 is the only module offered two integration choices, built from codes 0 and
                // 1. The other listed modules offer the single code-2 name or "Not support".
                settingAI.SetIntegrationComboBox(new string[] { AnalogInput.GetIntegrationName(AdamType.Adam5000E, (byte)0), AnalogInput.GetIntegrationName(AdamType.Adam5000E, 1) });
                settingAI.VisibleIntegration(true);
                settingAI.SetBurnoutFcnValueComboBox(new string[] { "Down Scale", "Up Scale" });
                settingAI.VisibleBurnoutFcn(true, true, false);
            }
            else if (strModuleName == "5018")
            {
                moduleInfoSetting.EnableDownload(true, true);
                settingAI.VisibleCalibration(true, false, false, true, false, false, false);
                settingAI.SetIntegrationComboBox(new string[] { AnalogInput.GetIntegrationName(AdamType.Adam5000E, 2) });
                settingAI.SetBurnoutFcnValueComboBox(new string[] { "Down Scale", "Up Scale" });
                settingAI.VisibleIntegration(true);
                settingAI.VisibleBurnoutFcn(true, true, false);
            }
            else if (strModuleName == "5017")
            {

                moduleInfoSetting.EnableDownload(true, true);
                // All three checks must pass to get the newer calibration layout. The hardware
                // threshold packs 10 into the top four bits and 2 into the next four, which is
                // 0xA200. If any check fails, the older layout is used.
                if (m_aConf.wFwVerNo >= 45312 && m_aConf.byFwVerBld >= 0x1 && m_aConf.wHwVer >= (10 << 12 | (2 << 8)))
                {
                    settingAI.VisibleCalibration(false, true, true, false, false, false, false);
                }
                else
                {
                    settingAI.VisibleCalibration(true, false, false, false, false, false, false);
                }
                settingAI.SetIntegrationComboBox(new string[] { AnalogInput.GetIntegrationName(AdamType.Adam5000E, 2) });
                settingAI.SetBurnoutFcnValueComboBox(new string[] { "Down Scale", "Up Scale" });
                settingAI.VisibleIntegration(true);
                settingAI.SetSampleRateComboBox(new string[] { "1", "10" });	//r2.1.0.7 fix sample rate
                // For 5017, 5017V, 5017PE, 5017H and 5017UH the third flag comes from
                // m_bIsSupportSampleRate. The other modules pass a literal value.
                settingAI.VisibleBurnoutFcn(false, true, m_bIsSupportSampleRate);
            }
            else if (strModuleName == "5017V")
            {

                moduleInfoSetting.EnableDownload(true, true);
                settingAI.VisibleCalibration(false, false, false, false, false, false, false);
                settingAI.SetIntegrationComboBox(new string[] { AnalogInput.GetIntegrationName(AdamType.Adam5000E, 2) });
                settingAI.SetBurnoutFcnValueComboBox(new string[] { "Down Scale", "Up Scale" });
                settingAI.VisibleIntegration(true);
                settingAI.VisibleBurnoutFcn(false, false, m_bIsSupportSampleRate);
                settingAI.VisibleTotalSampleRate(true);
            }
            else if (strModuleName == "5017PE")
            {
                moduleInfoSetting.EnableDownload(true, true);
                settingAI.VisibleCalibration(true, false, false, false, false, false, false);
                settingAI.SetIntegrationComboBox(new string[] { AnalogInput.GetIntegrationName(AdamType.Adam5000E, 2) });
                settingAI.SetBurnoutFcnValueComboBox(new string[] { "Down Scale", "Up Scale" });
                settingAI.VisibleIntegration(true);
                settingAI.SetSampleRateComboBox(new string[] { "1", "10" });	//r2.1.0.7 fix sample rate
                settingAI.VisibleBurnoutFcn(false, true, m_bIsSupportSampleRate);
            }
            else if ((strModuleName == "5017H") || (strModuleName == "5017UH"))
            {  //R2.1.0.7 Fix strange behavir
                // 5017H and 5017UH use a different download flag, hide the integration and
                // channel-mask controls, and offer sample rates of 100 and 1000 instead of 1 and
                // 10.
                moduleInfoSetting.EnableDownload(true, false);
                settingAI.VisibleCalibration(false, true, true, false, false, false, false);
                settingAI.SetIntegrationComboBox(new string[] { "Not support" });
                settingAI.SetBurnoutFcnValueComboBox(new string[] { "Down Scale", "Up Scale" });
                settingAI.VisibleIntegration(false);
                settingAI.SetSampleRateComboBox(new string[] { "100", "1000" });
                settingAI.VisibleBurnoutFcn(false, true, m_bIsSupportSampleRate);
                settingAI.VisibleChMask(false);
            }
            else if ((strModuleName == "6117EI") || (strModuleName == "6117PN"))
            {  //r2.1.0.7 
                moduleInfoSetting.EnableDownload(true, true);
                settingAI.VisibleCalibration(true, false, false, false, false, false, false);
                settingAI.SetIntegrationComboBox(new string[] { AnalogInput.GetIntegrationName(AdamType.Adam5000E, 2) });
                settingAI.SetBurnoutFcnValueComboBox(new string[] { "Down Scale", "Up Scale" });
                settingAI.VisibleIntegration(false);
                settingAI.VisibleBurnoutFcn(false, true, false);
            }
            else if ((strModuleName == "6118EI") || (strModuleName == "6118PN"))
            {
                moduleInfoSetting.EnableDownload(true, true);
                settingAI.VisibleCalibration(true, false, false, true, false, false, false);
                settingAI.SetIntegrationComboBox(new string[] { AnalogInput.GetIntegrationName(AdamType.Adam5000E, 2) });
                settingAI.SetBurnoutFcnValueComboBox(new string[] { "Down Scale", "Up Scale" });
                settingAI.VisibleIntegration(false);
                settingAI.VisibleBurnoutFcn(true, true, false);
            }
            else
            {
                // Unrecognised modules get downloads disabled and every optional AI feature
                // hidden, and their integration list holds only "Not support".
                moduleInfoSetting.EnableDownload(false, false);
                settingAI.VisibleCalibration(false, false, false, false, false, false, false);
                settingAI.SetIntegrationComboBox(new string[] { "Not support" });
                settingAI.VisibleIntegration(false);
                settingAI.VisibleBurnoutFcn(false, false, false);
            }

            settingAI.AutoScroll = true;

            // The initial channel info uses m_usRanges[0], so m_usRanges must be non-null and
            // non-empty at this point. This differs from the row loop below, which checks for that
            // case.
            settingAI.SetChannelInfo(settingAI.GetChannelRangeIdx(AnalogInput.GetRangeName(m_usRanges[0])), true);

            moduleInfoData_AI = new ModuleInfoData(settingAI);
            moduleInfoData_AI.VisiableShowRawData(true);
            moduleInfoData_AI.LvChInfo_SelectedIndexChanged += new ModuleInfoData.EventHandler_LvChInfo_SelectedIndexChanged(moduleInfoData_LvChInfo_SelectedIndexChanged);
            moduleInfoData_AI.DataListView.BeginUpdate();
            for (int i = 0; i < aConf.HwIoTotal[idxType]; i++)
            {
                lvItem = new ListViewItem(_HardwareIOType.AI.ToString());
                for (int j = 0; j < ModuleInfoData.NUM_DATACOLUMN - 1; j++)
                {
                    lvItem.SubItems.Add("");
                }
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL_STATUS].Text = "*****";
                // Channels beyond the end of m_usRanges, or every channel when m_usRanges is null,
                // show "*****" instead of a range name.
                if (m_usRanges != null && i < m_usRanges.Length)
                {
                    lvItem.SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text = AnalogInput.GetRangeName(m_usRanges[i]);
                }
                else
                {
                    lvItem.SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text = "*****";
                }

                //R1.6.7
                if (m_adamType == AdamType.Adam5070)
                {
                    // On an Adam5070 each AI channel takes one register, m_usStart + i, shown
                    // without padding. Example: start 40001, channel 2 gives "40003". Other adam
                    // types leave the cell blank.
                    lvItem.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = Convert.ToString(m_usStart + i);
                }

                moduleInfoData_AI.DataListView.Items.Add(lvItem);
            }
            moduleInfoData_AI.DataListView.EndUpdate();
            // Columns are adjusted only after EndUpdate, when every row's text is present.
            moduleInfoData_AI.AdjustListViewColumns();

            //add to tab page
            moduleInfoData_AI.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPage.Controls.Add(moduleInfoData_AI);
            tabPage.ImageIndex = CmpResource.IDX_IMGTPG_AI;
            tabControlMain.TabPages.Add(tabPage);
			m_idxHwIoList.Add(idxType);
        }
        #endregion

        #region InitialPage_AO
        /// <summary>
        /// Mirrors InitialPage_AI for analog outputs: it loads the supported range codes for
        /// idxType and builds a SettingAO control with range, startup, trim and safety handlers.
        /// For 6124EI and 6124PN it also adds a slew-rate list and a per-channel slew-rate column
        /// read from the device.
        /// </summary>
        private void InitialPage_AO(Apax5000Config aConf, int idxType)
        {
            // Same fallback as the AI page: any idxType outside 0 to 3 reads the type-4 range
            // array.
            if (idxType == 0)
            {
                m_adamSocket.Configuration().GetModuleTotalRange(m_idxID, aConf, 0);
                m_usRanges_supAO = aConf.wHwIoType_0_Range;
            }
            else if (idxType == 1)
            {
                m_adamSocket.Configuration().GetModuleTotalRange(m_idxID, aConf, 1);
                m_usRanges_supAO = aConf.wHwIoType_1_Range;
            }
            else if (idxType == 2)
            {
                m_adamSocket.Configuration().GetModuleTotalRange(m_idxID, aConf, 2);
                m_usRanges_supAO = aConf.wHwIoType_2_Range;
            }
            else if (idxType == 3)
            {
                m_adamSocket.Configuration().GetModuleTotalRange(m_idxID, aConf, 3);
                m_usRanges_supAO = aConf.wHwIoType_3_Range;
            }
            else
            {
                m_adamSocket.Configuration().GetModuleTotalRange(m_idxID, aConf, 4);
                m_usRanges_supAO = aConf.wHwIoType_4_Range;
            }

            TabPage tabPage = new TabPage();
            tabPage.Text = _HardwareIOType.AO.ToString();

            ListViewItem lvItem;
            string[] strRanges;

            SettingAO settingAO = new SettingAO();

            // The range labels come straight from the queried codes, with no per-module override,
            // and need HwIoType_TotalRange[idxType] entries in m_usRanges_supAO.
            strRanges = new string[aConf.HwIoType_TotalRange[idxType]];
            for (int i = 0; i < strRanges.Length; i++)
            {
                strRanges[i] = AnalogInput.GetRangeName(m_usRanges_supAO[i]);
            }
            settingAO.SetRangeComboBox(strRanges);

            settingAO.ApplySetOutputClick += new SettingAO.EventHandler_ApplySetOutputClick(settingAO_ApplySetOutputClick);
            settingAO.ApplySetRangeClick += new SettingAO.EventHandler_ApplySetRangeClick(settingAO_ApplySetRangeClick);
            settingAO.ApplySetStartupClick += new SettingAO.EventHandler_ApplySetStartupClick(settingAO_ApplySetStartupClick);
            settingAO.CalTrim4Click += new SettingAO.EventHandler_CalTrim4Click(settingAO_CalTrim4Click);
            settingAO.CalTrim20Click += new SettingAO.EventHandler_CalTrim20Click(settingAO_CalTrim20Click);
            settingAO.EnableSafetyFcnChecked += new SettingAO.EventHandler_EnableSafetyFcnChecked(settingAO_EnableSafetyFcnChecked);
            settingAO.ApplySetAsSafetyClick += new SettingAO.EventHandler_ApplySetAsSafetyClick(settingAO_ApplySetAsSafetyClick);
            settingAO.ApplySetSafetyValueClick += new SettingAO.EventHandler_ApplySetSafetyValueClick(settingAO_ApplySetSafetyValueClick);
            if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
            {
                moduleInfoSetting.EnableDownload(true, true);
                int iSlewRate;
                iSlewRate = AnalogOutput.Get6124SlewRateTotal();
                // The slew-rate list holds total - 1 names, for codes 0 to total - 2. Example: a
                // total of 5 gives names for codes 0 to 3. A total of 0 makes the array size
                // negative, which throws OverflowException.
                string[] strSlewRate = new string[iSlewRate - 1];
                for (int i = 0; i < (iSlewRate - 1); i++)
                {
                    strSlewRate[i] = AnalogOutput.Get6124SlewRateName((byte)i);
                }
                // The item count passed here matches the array length built above.
                settingAO.SetSlewRateComboBox(strSlewRate, iSlewRate - 1);
                settingAO.ApplySlewRateClick += new SettingAO.EventHandler_ApplySlewRateClick(settingAO_ApplySlewRateClick);
            }
            
            settingAO.AutoScroll = true;

            moduleInfoData_AO = new ModuleInfoData(settingAO);
            moduleInfoData_AO.VisiableShowRawData(true);
            // Single selection on the AO list means that, when a selection exists, it holds
            // exactly one output channel.
            moduleInfoData_AO.DataListView.MultiSelect = false;
            moduleInfoData_AO.LvChInfo_SelectedIndexChanged += new ModuleInfoData.EventHandler_LvChInfo_SelectedIndexChanged(moduleInfoData_LvChInfo_SelectedIndexChanged);
            moduleInfoData_AO.DataListView.BeginUpdate();
			// These receive the three slew-rate outputs of GetSlewRate. Only p0 is turned into
			// text.
			byte p0;
			byte p1;
			byte p2;
            for (int i = 0; i < aConf.HwIoTotal[idxType]; i++)
            {
                lvItem = new ListViewItem(_HardwareIOType.AO.ToString());
                for (int j = 0; j < ModuleInfoData.NUM_DATACOLUMN - 1; j++)
                {
                    lvItem.SubItems.Add("");
                }

                if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
                {
                    // The slew-rate query makes one device call per channel while the page is
                    // built, so page creation waits on those replies for 6124 modules.
                    m_adamSocket.AnalogOutput().GetSlewRate(m_idxID, i, out p0, out p1, out p2);
                    lvItem.SubItems[ModuleInfoData.IDX_COLUMN_GETSLEWRATE].Text = Convert.ToString(AnalogOutput.Get6124SlewRateName(p0));
                }

                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_SAFETYVALUE].Text = "*****";
                // Same guard as the AI rows: a null or short m_usRanges leaves "*****" in the
                // range cell. Here the name comes from AnalogOutput instead of AnalogInput.
                if (m_usRanges != null && i < m_usRanges.Length)
                {
                    lvItem.SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text = AnalogOutput.GetRangeName(m_usRanges[i]);
                }
                else
                {
                    lvItem.SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text = "*****";
                }

                //R1.6.7
                if (m_adamType == AdamType.Adam5070)
                {
                    // As on the AI page, an Adam5070 address is simply m_usStart + i. Other adam
                    // types leave the cell blank.
                    lvItem.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = Convert.ToString(m_usStart + i);
                }

                moduleInfoData_AO.DataListView.Items.Add(lvItem);
            }


            moduleInfoData_AO.DataListView.EndUpdate();
            moduleInfoData_AO.AdjustListViewColumns();

            //add to tab page
            moduleInfoData_AO.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPage.Controls.Add(moduleInfoData_AO);
            tabPage.ImageIndex = CmpResource.IDX_IMGTPG_AO;
            tabControlMain.TabPages.Add(tabPage);
		    // idxType is appended right after the tab is added, matching the order used by the DO
		    // and AI pages.
		    m_idxHwIoList.Add(idxType);

            // This call comes last, once the rows and the tab exist, and passes channel index 0.
            settingAO_SelectedIndexChanged(0);//tricky singal event handler for visible
        }
        #endregion
    }
}

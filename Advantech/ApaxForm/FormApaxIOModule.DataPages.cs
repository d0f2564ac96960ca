/*
 * Builds one tab page for each hardware I/O type of an APAX module (DO, AI, AO, counter and PWM)
 * and adds it to tabControlMain. Each builder creates a type-specific settings control, subscribes
 * the form's handlers to its events, wraps it in a ModuleInfoData view stored in a field, and
 * fills that view's list with one row per channel. Most value cells hold "*****" as a placeholder,
 * and the range or mode columns are filled from m_usRanges where it has an entry for the channel.
 * Module name strings from m_aConf.GetModuleName() pick variants: "5080" gets an alarm-capable DO
 * page, and each AI model gets its own calibration, integration, burnout and sample-rate options.
 * Every builder appends its idxType to m_idxHwIoList right after adding its tab, so that list
 * follows the order in which these builders add tabs.
 */
using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;
using System.Windows.Forms;

namespace Advantech.ApaxForm
{
	public partial class FormApaxIOModule : Form
	{
		/// <summary>
		/// For module "5080" the page uses SettingDOAlarm with alarm, mapping-channel and
		/// output-behavior lists, plus per-channel alarm buffers. Any other module gets SettingDO
		/// with safety-value events instead. Both variants share the set-true and set-false
		/// handlers and the double-click handler, and both build the same channel rows.
		/// </summary>
		private void InitialPage_DO(Apax5000Config aConf, int idxType)
		{
			TabPage tabPage = new TabPage();
			tabPage.Text = _HardwareIOType.DO.ToString();
			if (m_aConf.GetModuleName() == "5080")
			{
				// The mapping-channel list is sized by the channel total at fixed slot 2 rather
				// than idxType. It reads m_usRanges for each of those channels, so m_usRanges must
				// hold at least HwIoTotal[2] codes or the indexing throws.
				string[] array = new string[(int)aConf.HwIoTotal[2]];
				for (int i = 0; i < aConf.HwIoTotal[2]; i++)
				{
					array[i] = AnalogInput.GetRangeName(m_usRanges[i]);
				}
				SettingDOAlarm settingDOAlarm = new SettingDOAlarm();
				settingDOAlarm.SetAlarmTypeComboBox(new string[2]
				{
					"Low",
					"High"
				});
				settingDOAlarm.SetMappingChComboBox((int)aConf.HwIoTotal[2], array);
				settingDOAlarm.SetDOBehaviorComboBox(new string[4]
				{
					"Low Level",
					"High Level",
					"Low Pulse",
					"High Pulse"
				});
				settingDOAlarm.SetTrueClick += new SettingDOAlarm.EventHandler_SetTrueClick(settingDO_SetTrueClick);
				settingDOAlarm.SetFalseClick += new SettingDOAlarm.EventHandler_SetFalseClick(settingDO_SetFalseClick);
				settingDOAlarm.AlarmClearClick += new SettingDOAlarm.EventHandler_AlarmClearClick(settingDOAlarm_AlarmClearClick);
				settingDOAlarm.ApplySettingClick += new SettingDOAlarm.EventHandler_ApplySettingClick(settingDOAlarm_ApplySettingClick);
				settingDOAlarm.LocalAlarmMapCh_SelectedIndexChanged += new SettingDOAlarm.EventHandler_SelectedIndexChanged(settingDO_LocalAlarmMapCh_SelectedIndexChanged);
				settingDOAlarm.ClearAllClick += new SettingDOAlarm.EventHandler_ClearAllClick(settingDO_ClearAllClick);
				settingDOAlarm.DoBehavior_SelectedIndexChanged += new SettingDOAlarm.EventHandler_DoBehaviorSelectedIndexChanged(settingDO_DoBehaviorSelectedIndexChanged);
				settingDOAlarm.AutoScroll = true;
				// The view is kept in moduleInfoData_DO, a field that outlives this method; the
				// else branch assigns the same field.
				moduleInfoData_DO = new ModuleInfoData(settingDOAlarm);
				// Only the 5080 variant renames the value column header; the other variant keeps
				// the header ModuleInfoData gives it.
				moduleInfoData_DO.DataListView.Columns[ModuleInfoData.IDX_COLUMN_VALUE].Text = "DO Value";
				moduleInfoData_DO.LvChInfo_SelectedIndexChanged += new ModuleInfoData.EventHandler_LvChInfo_SelectedIndexChanged(moduleInfoData_LvChInfo_SelectedIndexChanged);
				// These three per-channel buffers are sized by this I/O type's channel count and
				// are allocated only on the 5080 path, so for other modules they keep whatever
				// they held before.
				m_uiDOPulseWidth = new uint[(int)m_aConf.HwIoTotal[idxType]];
				m_uiAlarmLimitValue = new uint[(int)m_aConf.HwIoTotal[idxType]];
				m_usAlarmsConfig = new ushort[(int)m_aConf.HwIoTotal[idxType]];
			}
			else
			{
				SettingDO settingDO = new SettingDO();
				settingDO.SetTrueClick += new SettingDO.EventHandler_SetTrueClick(settingDO_SetTrueClick);
				settingDO.SetFalseClick += new SettingDO.EventHandler_SetFalseClick(settingDO_SetFalseClick);
				settingDO.EnableSafetyFcnChecked += new SettingDO.EventHandler_EnableSafetyFcnChecked(settingDO_EnableSafetyFcnChecked);
				settingDO.ApplySetSafetyValueClick += new SettingDO.EventHandler_ApplySetSafetyValueClick(settingDO_ApplySetSafetyValueClick);
				settingDO.AutoScroll = true;
				moduleInfoData_DO = new ModuleInfoData(settingDO);
			}
			moduleInfoData_DO.DataLvDoubleClick += new ModuleInfoData.EventHandler_DataLvDoubleClick(moduleInfoData_DataLvDoubleClick);
			// BeginUpdate suspends list repainting until EndUpdate, so adding many rows repaints
			// once instead of once per row.
			moduleInfoData_DO.DataListView.BeginUpdate();
			for (int i = 0; i < aConf.HwIoTotal[idxType]; i++)
			{
				// A new item starts with one subitem, its own text. Adding NUM_DATACOLUMN - 1
				// blanks gives NUM_DATACOLUMN subitems, so every IDX_COLUMN_* index used below is
				// valid before it is assigned.
				ListViewItem listViewItem = new ListViewItem(_HardwareIOType.DO.ToString());
				for (int j = 0; j < ModuleInfoData.NUM_DATACOLUMN - 1; j++)
				{
					listViewItem.SubItems.Add("");
				}
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
				// 5080 rows leave the safety-value cell blank because that variant subscribes no
				// safety-value events.
				if (m_aConf.GetModuleName() != "5080")
				{
					listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_SAFETYVALUE].Text = "*****";
				}
				// Every DO channel shows the fixed mode text "BOOL".
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_MODE].Text = "BOOL";
				moduleInfoData_DO.DataListView.Items.Add(listViewItem);
			}
			moduleInfoData_DO.DataListView.EndUpdate();
			moduleInfoData_DO.AdjustListViewColumns();
			moduleInfoData_DO.Dock = DockStyle.Fill;
			tabPage.Controls.Add(moduleInfoData_DO);
			tabPage.ImageIndex = CmpResource.IDX_IMGTPG_DO;
			tabControlMain.TabPages.Add(tabPage);
			// Appended only after the tab is added, so this entry sits at the same position as the
			// tab within the sequence of tabs added by these builders.
			m_idxHwIoList.Add(idxType);
		}

		/// <summary>
		/// Builds the AI tab. It chooses the supported-range codes for this I/O slot and fills the
		/// range list from them. The switch on module name then shows or hides calibration,
		/// integration, burnout and sample-rate controls and enables download options. Finally the
		/// channel rows are built with ranges from m_usRanges.
		/// </summary>
		private void InitialPage_AI(Apax5000Config aConf, int idxType)
		{
			// Slots 0 to 3 map to their own range arrays; any other idxType, including negatives
			// or values above 4, falls through to slot 4.
			if (idxType == 0)
			{
				m_usRanges_supAI = aConf.wHwIoType_0_Range;
			}
			else if (idxType == 1)
			{
				m_usRanges_supAI = aConf.wHwIoType_1_Range;
			}
			else if (idxType == 2)
			{
				m_usRanges_supAI = aConf.wHwIoType_2_Range;
			}
			else if (idxType == 3)
			{
				m_usRanges_supAI = aConf.wHwIoType_3_Range;
			}
			else
			{
				m_usRanges_supAI = aConf.wHwIoType_4_Range;
			}
			TabPage tabPage = new TabPage();
			tabPage.Text = _HardwareIOType.AI.ToString();
			// The range list length comes from HwIoType_TotalRange[idxType], and that many entries
			// are read from the chosen array, so the array must be at least that long.
			string[] array = new string[(int)aConf.HwIoType_TotalRange[idxType]];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = AnalogInput.GetRangeName(m_usRanges_supAI[i]);
			}
			SettingAI settingAI = new SettingAI();
			settingAI.SetRangeComboBox(array);
			settingAI.VisibleWaveScan(true);
			settingAI.ApplySetRangeClick += new SettingAI.EventHandler_ApplySetRangeClick(settingAI_ApplySetRangeClick);
			settingAI.ApplySetIntegrationClick += new SettingAI.EventHandler_ApplySetIntegrationClick(settingAI_ApplySetIntegrationClick);
			settingAI.CalZeroClick += new SettingAI.EventHandler_CalZeroClick(settingAI_CalZeroClick);
			settingAI.CalSpanClick += new SettingAI.EventHandler_CalSpanClick(settingAI_CalSpanClick);
			settingAI.CalMidPointClick += new SettingAI.EventHandler_CalMidPointClick(settingAI_CalMidPointClick);
			settingAI.CalCJCClick += new SettingAI.EventHandler_CalCJCClick(settingAI_CalCJCClick);
			settingAI.CalAutoClick += new SettingAI.EventHandler_CalAutoClick(settingAI_CalAutoClick);
			settingAI.MaskEnableClick += new SettingAI.EventHandler_MaskEnableClick(settingAI_MaskEnableClick);
			settingAI.MaskDisableClick += new SettingAI.EventHandler_MaskDisableClick(settingAI_MaskDisableClick);
			settingAI.CalThermoClick += new SettingAI.EventHandler_CalThermoClick(settingAI_CalThermoClick);
			settingAI.ApplyEnableBurnoutFcnClick += new SettingAI.EventHandler_ApplyEnableBurnoutFcnClick(settingAI_ApplyEnableBurnoutFcnClick);
			settingAI.ApplyBurnoutValueClick += new SettingAI.EventHandler_ApplyBurnoutValueClick(settingAI_ApplyBurnoutValueClick);
			settingAI.ApplySampleRateClick += new SettingAI.EventHandler_ApplySampleRateClick(settingAI_ApplySampleRateClick);
			settingAI.TrendLogClick += new SettingAI.EventHandler_TrendLogClick(settingAI_TrendLogClick);
			// An unrecognized model name reaches the default case, which disables both download
			// options, hides every calibration button, integration and burnout, and shows "Not
			// support" in the integration list.
			string moduleName = m_aConf.GetModuleName();
			switch (moduleName)
			{
			// 5013 offers two integration choices, indexes 0 and 1, while 5018, 5017 and 5017PE
			// offer only index 2.
			case "5013":
				moduleInfoSetting.EnableDownload(true, true);
				settingAI.VisibleCalibration(false, true, true, false, false, false, false);
				settingAI.SetIntegrationComboBox(new string[2]
				{
					AnalogInput.GetIntegrationName(AdamType.Apax5000, 0),
					AnalogInput.GetIntegrationName(AdamType.Apax5000, 1)
				});
				settingAI.VisibleIntegration(true);
				settingAI.SetBurnoutFcnValueComboBox(new string[2]
				{
					"Down Scale",
					"Up Scale"
				});
				settingAI.VisibleBurnoutFcn(true, true, false);
				break;
			case "5018":
				moduleInfoSetting.EnableDownload(true, true);
				settingAI.VisibleCalibration(true, false, false, true, false, false, false);
				settingAI.SetIntegrationComboBox(new string[1]
				{
					AnalogInput.GetIntegrationName(AdamType.Apax5000, 2)
				});
				settingAI.SetBurnoutFcnValueComboBox(new string[2]
				{
					"Down Scale",
					"Up Scale"
				});
				settingAI.VisibleIntegration(true);
				settingAI.VisibleBurnoutFcn(true, true, false);
				break;
			case "5017":
				moduleInfoSetting.EnableDownload(true, true);
				// The newer calibration button set is shown only when firmware version, firmware
				// build and hardware version each reach their own threshold; if any one is lower,
				// the older single-button set is used.
				if (m_aConf.wFwVerNo >= 45312 && m_aConf.byFwVerBld >= 1 && m_aConf.wHwVer >= 41472)
				{
					settingAI.VisibleCalibration(false, true, true, false, false, false, false);
				}
				else
				{
					settingAI.VisibleCalibration(true, false, false, false, false, false, false);
				}
				settingAI.SetIntegrationComboBox(new string[1]
				{
					AnalogInput.GetIntegrationName(AdamType.Apax5000, 2)
				});
				settingAI.SetBurnoutFcnValueComboBox(new string[2]
				{
					"Down Scale",
					"Up Scale"
				});
				settingAI.VisibleIntegration(true);
				// Sample-rate choices here are "1" and "10". Only 5017 and 5017H pass
				// m_bIsSupportSampleRate as the third VisibleBurnoutFcn argument; every other case
				// passes false.
				settingAI.SetSampleRateComboBox(new string[2]
				{
					1.ToString(),
					10.ToString()
				});
				settingAI.VisibleBurnoutFcn(false, true, m_bIsSupportSampleRate);
				break;
			case "5017PE":
				moduleInfoSetting.EnableDownload(true, true);
				settingAI.VisibleCalibration(true, false, false, false, false, false, false);
				settingAI.SetIntegrationComboBox(new string[1]
				{
					AnalogInput.GetIntegrationName(AdamType.Apax5000, 2)
				});
				settingAI.SetBurnoutFcnValueComboBox(new string[2]
				{
					"Down Scale",
					"Up Scale"
				});
				settingAI.VisibleIntegration(true);
				settingAI.VisibleBurnoutFcn(false, true, false);
				break;
			// 5017H passes false as the second download flag, hides integration and the channel
			// mask, and offers sample rates "100" and "1000".
			case "5017H":
				moduleInfoSetting.EnableDownload(true, false);
				settingAI.VisibleCalibration(false, true, true, false, false, false, false);
				settingAI.SetIntegrationComboBox(new string[1]
				{
					"Not support"
				});
				settingAI.SetBurnoutFcnValueComboBox(new string[2]
				{
					"Down Scale",
					"Up Scale"
				});
				settingAI.VisibleIntegration(false);
				settingAI.SetSampleRateComboBox(new string[2]
				{
					100.ToString(),
					1000.ToString()
				});
				settingAI.VisibleBurnoutFcn(false, true, m_bIsSupportSampleRate);
				settingAI.VisibleChMask(false);
				break;
			// 5017PG sets no burnout value list because all three burnout visibility flags are
			// false. It is also the only case that passes true as the sixth calibration flag.
			case "5017PG":
				moduleInfoSetting.EnableDownload(true, false);
				settingAI.VisibleCalibration(false, true, true, false, false, true, false);
				settingAI.SetIntegrationComboBox(new string[1]
				{
					"Not support"
				});
				settingAI.VisibleIntegration(false);
				settingAI.VisibleChMask(false);
				settingAI.VisibleBurnoutFcn(false, false, false);
				break;
			default:
				moduleInfoSetting.EnableDownload(false, false);
				settingAI.VisibleCalibration(false, false, false, false, false, false, false);
				settingAI.SetIntegrationComboBox(new string[1]
				{
					"Not support"
				});
				settingAI.VisibleIntegration(false);
				settingAI.VisibleBurnoutFcn(false, false, false);
				break;
			}
			settingAI.AutoScroll = true;
			// The panel starts on channel 0. The name of m_usRanges[0] is looked up in the range
			// list to get its index, so this line needs m_usRanges to be non-null and non-empty,
			// unlike the guarded row loop below.
			settingAI.SetChannelInfo(settingAI.GetChannelRangeIdx(AnalogInput.GetRangeName(m_usRanges[0])), true);
			moduleInfoData_AI = new ModuleInfoData(settingAI);
			moduleInfoData_AI.VisiableShowRawData(visiable: true);
			moduleInfoData_AI.LvChInfo_SelectedIndexChanged += new ModuleInfoData.EventHandler_LvChInfo_SelectedIndexChanged(moduleInfoData_LvChInfo_SelectedIndexChanged);
			moduleInfoData_AI.DataListView.BeginUpdate();
			// For 5017PG the value and channel-status column headers are blanked; the row cells
			// still receive placeholders.
			if (m_aConf.GetModuleName() == "5017PG")
			{
				moduleInfoData_AI.DataListView.Columns[ModuleInfoData.IDX_COLUMN_VALUE].Text = "";
				moduleInfoData_AI.DataListView.Columns[ModuleInfoData.IDX_COLUMN_CHANNEL_STATUS].Text = "";
			}
			for (int j = 0; j < aConf.HwIoTotal[idxType]; j++)
			{
				ListViewItem listViewItem = new ListViewItem(_HardwareIOType.AI.ToString());
				for (int k = 0; k < ModuleInfoData.NUM_DATACOLUMN - 1; k++)
				{
					listViewItem.SubItems.Add("");
				}
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = j.ToString();
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL_STATUS].Text = "*****";
				// The guard lets HwIoTotal exceed the length of m_usRanges, or m_usRanges be null,
				// without throwing. Channels beyond the array show "*****" in the range column.
				if (m_usRanges != null && j < m_usRanges.Length)
				{
					listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text = AnalogInput.GetRangeName(m_usRanges[j]);
				}
				else
				{
					listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text = "*****";
				}
				moduleInfoData_AI.DataListView.Items.Add(listViewItem);
			}
			moduleInfoData_AI.DataListView.EndUpdate();
			moduleInfoData_AI.AdjustListViewColumns();
			moduleInfoData_AI.Dock = DockStyle.Fill;
			tabPage.Controls.Add(moduleInfoData_AI);
			tabPage.ImageIndex = CmpResource.IDX_IMGTPG_AI;
			tabControlMain.TabPages.Add(tabPage);
			m_idxHwIoList.Add(idxType);
		}

		/// <summary>
		/// Builds the AO tab the same way as the AI tab, but with output range, startup, trim
		/// calibration and safety-value events. It has no per-model switch. After the tab is added,
		/// the panel is initialized for channel 0.
		/// </summary>
		private void InitialPage_AO(Apax5000Config aConf, int idxType)
		{
			// Same slot mapping as the AI page, but stored in m_usRanges_supAO, so AI and AO pages
			// do not overwrite each other's supported ranges.
			if (idxType == 0)
			{
				m_usRanges_supAO = aConf.wHwIoType_0_Range;
			}
			else if (idxType == 1)
			{
				m_usRanges_supAO = aConf.wHwIoType_1_Range;
			}
			else if (idxType == 2)
			{
				m_usRanges_supAO = aConf.wHwIoType_2_Range;
			}
			else if (idxType == 3)
			{
				m_usRanges_supAO = aConf.wHwIoType_3_Range;
			}
			else
			{
				m_usRanges_supAO = aConf.wHwIoType_4_Range;
			}
			TabPage tabPage = new TabPage();
			tabPage.Text = _HardwareIOType.AO.ToString();
			string[] array = new string[(int)aConf.HwIoType_TotalRange[idxType]];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = AnalogInput.GetRangeName(m_usRanges_supAO[i]);
			}
			SettingAO settingAO = new SettingAO();
			settingAO.SetRangeComboBox(array);
			settingAO.ApplySetOutputClick += new SettingAO.EventHandler_ApplySetOutputClick(settingAO_ApplySetOutputClick);
			settingAO.ApplySetRangeClick += new SettingAO.EventHandler_ApplySetRangeClick(settingAO_ApplySetRangeClick);
			settingAO.ApplySetStartupClick += new SettingAO.EventHandler_ApplySetStartupClick(settingAO_ApplySetStartupClick);
			settingAO.CalTrim4Click += new SettingAO.EventHandler_CalTrim4Click(settingAO_CalTrim4Click);
			settingAO.CalTrim20Click += new SettingAO.EventHandler_CalTrim20Click(settingAO_CalTrim20Click);
			settingAO.EnableSafetyFcnChecked += new SettingAO.EventHandler_EnableSafetyFcnChecked(settingAO_EnableSafetyFcnChecked);
			settingAO.ApplySetAsSafetyClick += new SettingAO.EventHandler_ApplySetAsSafetyClick(settingAO_ApplySetAsSafetyClick);
			settingAO.ApplySetSafetyValueClick += new SettingAO.EventHandler_ApplySetSafetyValueClick(settingAO_ApplySetSafetyValueClick);
			settingAO.AutoScroll = true;
			moduleInfoData_AO = new ModuleInfoData(settingAO);
			moduleInfoData_AO.VisiableShowRawData(visiable: true);
			// With MultiSelect off, only one AO channel row can be selected at a time.
			moduleInfoData_AO.DataListView.MultiSelect = false;
			moduleInfoData_AO.LvChInfo_SelectedIndexChanged += new ModuleInfoData.EventHandler_LvChInfo_SelectedIndexChanged(moduleInfoData_LvChInfo_SelectedIndexChanged);
			moduleInfoData_AO.DataListView.BeginUpdate();
			for (int i = 0; i < aConf.HwIoTotal[idxType]; i++)
			{
				ListViewItem listViewItem = new ListViewItem(_HardwareIOType.AO.ToString());
				for (int j = 0; j < ModuleInfoData.NUM_DATACOLUMN - 1; j++)
				{
					listViewItem.SubItems.Add("");
				}
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_SAFETYVALUE].Text = "*****";
				// Same guard as the AI rows: channels with no entry in m_usRanges show "*****" in
				// the range column.
				if (m_usRanges != null && i < m_usRanges.Length)
				{
					listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text = AnalogOutput.GetRangeName(m_usRanges[i]);
				}
				else
				{
					listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_RANGE].Text = "*****";
				}
				moduleInfoData_AO.DataListView.Items.Add(listViewItem);
			}
			moduleInfoData_AO.DataListView.EndUpdate();
			moduleInfoData_AO.AdjustListViewColumns();
			moduleInfoData_AO.Dock = DockStyle.Fill;
			tabPage.Controls.Add(moduleInfoData_AO);
			tabPage.ImageIndex = CmpResource.IDX_IMGTPG_AO;
			tabControlMain.TabPages.Add(tabPage);
			m_idxHwIoList.Add(idxType);
			// Runs only after the tab and its rows exist, selecting channel index 0 for the AO
			// panel.
			settingAO_SelectedIndexChanged(0);
		}

		/// <summary>
		/// Builds the counter tab. Its "range" list holds counter mode names from
		/// Counter.GetModeName. The control also gets fixed gate trigger and gate type lists and a
		/// mapping-channel list, and every per-channel counter column starts as a placeholder.
		/// </summary>
		private void InitialPage_CNT(Apax5000Config aConf, int idxType)
		{
			// Counter mode codes go into m_usRanges_supAI, the same field the AI page uses, so
			// whichever of the two pages is built last leaves its codes there.
			if (idxType == 0)
			{
				m_usRanges_supAI = aConf.wHwIoType_0_Range;
			}
			else if (idxType == 1)
			{
				m_usRanges_supAI = aConf.wHwIoType_1_Range;
			}
			else if (idxType == 2)
			{
				m_usRanges_supAI = aConf.wHwIoType_2_Range;
			}
			else if (idxType == 3)
			{
				m_usRanges_supAI = aConf.wHwIoType_3_Range;
			}
			else
			{
				m_usRanges_supAI = aConf.wHwIoType_4_Range;
			}
			TabPage tabPage = new TabPage();
			tabPage.Text = _HardwareIOType.CNT.ToString();
			string[] array = new string[(int)aConf.HwIoType_TotalRange[idxType]];
			// m_usCNTConfig is reallocated with one entry per counter channel each time this page
			// is built, which discards earlier contents.
			m_usCNTConfig = new ushort[(int)aConf.HwIoTotal[idxType]];
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = Counter.GetModeName(m_usRanges_supAI[i]);
			}
			SettingCNT settingCNT = new SettingCNT();
			// The mapping-channel count comes from the channel total at slot 0, not from this
			// counter slot.
			settingCNT.SetMappingChComboBox((int)aConf.HwIoTotal[0]);
			settingCNT.SetGateTriggerModeComboBox(new string[3]
			{
				"Non-Retrigger",
				"Retrigger",
				"Edge Start"
			});
			settingCNT.SetGateTypeComboBox(new string[4]
			{
				"Low level",
				"Falling edge",
				"High level",
				"Rising edge"
			});
			settingCNT.SetRangeComboBox(array);
			settingCNT.ApplyFilterClick += new SettingCNT.EventHandler_ApplyFilterClick(settingCNT_ApplyFilterClick);
			settingCNT.ApplyFreqAcqTimeClick += new SettingCNT.EventHandler_ApplyFreqAcqTimeClick(settingCNT_ApplyFreqAcqTimeClick);
			settingCNT.ApplySetRangeClick += new SettingCNT.EventHandler_ApplySetRangeClick(settingCNT_ApplySetRangeClick);
			settingCNT.ApplyStartupClick += new SettingCNT.EventHandler_ApplyStartupClick(settingCNT_ApplyStartupClick);
			settingCNT.MaskEnableClick += new SettingCNT.EventHandler_MaskEnableClick(settingCNT_MaskEnableClick);
			settingCNT.MaskDisableClick += new SettingCNT.EventHandler_MaskDisableClick(settingCNT_MaskDisableClick);
			settingCNT.ResetCntClick += new SettingCNT.EventHandler_ResetCntClick(settingCNT_ResetCntClick);
			settingCNT.ClearOFClick += new SettingCNT.EventHandler_ClearOFClick(settingCNT_ClearOFClick);
			settingCNT.ApplyGateSettingClick += new SettingCNT.EventHandler_ApplyGateSettingClick(settingCNT_ApplyGateSettingClick);
			settingCNT.ApplyCntTypeClick += new SettingCNT.EventHandler_ApplyCntTypeClick(settingCNT_ApplyCntTypeClick);
			settingCNT.ClrTrigerClick += new SettingCNT.EventHandler_ClrTriger_Click(settingCNT_ClrTrigerClick);
			moduleInfoData_CNT = new ModuleInfoData(settingCNT);
			moduleInfoData_CNT.VisiableShowRawData(visiable: true);
			moduleInfoData_CNT.LvChInfo_SelectedIndexChanged += new ModuleInfoData.EventHandler_LvChInfo_SelectedIndexChanged(moduleInfoData_LvChInfo_SelectedIndexChanged);
			moduleInfoData_CNT.DataListView.BeginUpdate();
			for (int i = 0; i < aConf.HwIoTotal[idxType]; i++)
			{
				ListViewItem listViewItem = new ListViewItem(_HardwareIOType.CNT.ToString());
				for (int j = 0; j < ModuleInfoData.NUM_DATACOLUMN - 1; j++)
				{
					listViewItem.SubItems.Add("");
				}
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
				// The mode column is filled from m_usRanges under the same length guard as the
				// range columns on the other pages.
				if (m_usRanges != null && i < m_usRanges.Length)
				{
					listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_MODE].Text = Counter.GetModeName(m_usRanges[i]);
				}
				else
				{
					listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_MODE].Text = "*****";
				}
				// Startup, counting, status, count type, mapping channel and gate cells stay
				// "*****" until values are written into them.
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_STARTUP].Text = "*****";
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_COUNTING].Text = "*****";
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_STATUS].Text = "*****";
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_COUNTTYPE].Text = "*****";
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_MAPPINGCH].Text = "*****";
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_GATEACTTYPE].Text = "*****";
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text = "*****";
				moduleInfoData_CNT.DataListView.Items.Add(listViewItem);
			}
			moduleInfoData_CNT.DataListView.EndUpdate();
			moduleInfoData_CNT.AdjustListViewColumns();
			moduleInfoData_CNT.Dock = DockStyle.Fill;
			tabPage.Controls.Add(moduleInfoData_CNT);
			tabPage.ImageIndex = CmpResource.IDX_IMGTPG_CNT;
			tabControlMain.TabPages.Add(tabPage);
			m_idxHwIoList.Add(idxType);
		}

		/// <summary>
		/// Builds the PWM tab. It has no range list: only apply and mask events are wired, and the
		/// status, frequency and duty-cycle cells start as placeholders.
		/// </summary>
		private void InitialPage_PWM(Apax5000Config aConf, int idxType)
		{
			TabPage tabPage = new TabPage();
			tabPage.Text = _HardwareIOType.PWM.ToString();
			SettingPWM settingPWM = new SettingPWM();
			settingPWM.ApplySettingClick += new SettingPWM.EventHandler_ApplySettingClick(settingPwm_ApplySettingClick);
			settingPWM.MaskEnableClick += new SettingPWM.EventHandler_MaskEnableClick(settingPwm_MaskEnableClick);
			settingPWM.MaskDisableClick += new SettingPWM.EventHandler_MaskDisableClick(settingPwm_MaskDisableClick);
			settingPWM.AutoScroll = true;
			moduleInfoData_PWM = new ModuleInfoData(settingPWM);
			moduleInfoData_PWM.VisiableShowRawData(visiable: true);
			moduleInfoData_PWM.LvChInfo_SelectedIndexChanged += new ModuleInfoData.EventHandler_LvChInfo_SelectedIndexChanged(moduleInfoData_LvChInfo_SelectedIndexChanged);
			moduleInfoData_PWM.DataListView.BeginUpdate();
			for (int i = 0; i < aConf.HwIoTotal[idxType]; i++)
			{
				ListViewItem listViewItem = new ListViewItem(_HardwareIOType.PWM.ToString());
				// The row's Tag holds the channel index as a boxed int, so the channel can be read
				// from a selected item without parsing its text.
				listViewItem.Tag = i;
				for (int j = 0; j < ModuleInfoData.NUM_DATACOLUMN - 1; j++)
				{
					listViewItem.SubItems.Add("");
				}
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_STATUS].Text = "*****";
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_FREQUENCY].Text = "*****";
				listViewItem.SubItems[ModuleInfoData.IDX_COLUMN_DUTYCYCLE].Text = "*****";
				moduleInfoData_PWM.DataListView.Items.Add(listViewItem);
			}
			moduleInfoData_PWM.DataListView.EndUpdate();
			moduleInfoData_PWM.AdjustListViewColumns();
			moduleInfoData_PWM.Dock = DockStyle.Fill;
			tabPage.Controls.Add(moduleInfoData_PWM);
			// The PWM tab reuses the DO image index; there is no separate PWM image here.
			tabPage.ImageIndex = CmpResource.IDX_IMGTPG_DO;
			tabControlMain.TabPages.Add(tabPage);
			m_idxHwIoList.Add(idxType);
		}
	}
}

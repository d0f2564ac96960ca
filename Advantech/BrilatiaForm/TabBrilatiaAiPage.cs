/*
 * Drives one analog-input tab for a single slave. The constructor fetches the AI module, probes
 * which optional features it answers (burnout, sampling rate, wind flow and CJC offset), then lays
 * out per-channel columns in the info view. The probe flags and the column index map built there
 * gate later calls, so InitialPage must finish before RefreshRanges, RefreshData or the setting
 * handlers run. Device state (ranges, burnout settings, sample rate and wind flow) is cached by
 * the Refresh methods and read by RefreshData, the settings view and GetConfigFromDevice.
 * Settings-view handlers write to the device, report through the message events and pause polling
 * through SetTimerEnable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm
{
	internal class TabBrilatiaAiPage : TabBrilatiaPageBase
	{
		/// <summary>
		/// The setting handlers raise this with false before a device write or dialog and with true
		/// afterwards, so subscribers can bracket the operation.
		/// </summary>
		public event EventHandler_SetTimerEnable SetTimerEnable;
		public event EventHandler_AppendErrorMessage AppendErrorMessage;
		public event EventHandler_ShowErrorMessage ShowErrorMessage;

		/// <summary>
		/// Logical column keys. They index m_fieldNameMap and m_fieldIndexMap but are not display
		/// positions; for example the Range key is 6 while its displayed column can be 3 or 8.
		/// </summary>
		public static int IDX_COLUMN_TYPE = 0;
		public static int IDX_COLUMN_SCALE_VALUE = 1;
		public static int IDX_COLUMN_RAW_VALUE = 2;
		public static int IDX_COLUMN_BURNOUT_STATUS = 3;
		public static int IDX_COLUMN_UNDER_RANGE = 4;
		public static int IDX_COLUMN_OVER_RANGE = 5;
		public static int IDX_COLUMN_RANGE = 6;
		public static int IDX_COLUMN_BURNOUT_ENABLE = 7;
		public static int IDX_COLUMN_BURNOUT_MODE = 8;
		public static int NUM_DATACOLUMN = 9;

		/// <summary>
		/// Maps a logical column key to its display position. It is filled once in InitialPage, and
		/// the burnout keys are present only when the module supports burnout; looking up an absent
		/// key throws KeyNotFoundException.
		/// </summary>
		private Dictionary<int, int> m_fieldIndexMap = new Dictionary<int, int>();
		/// <summary>
		/// These names serve as column headers and as suffixes of the per-channel variable names
		/// looked up in the PDO and Modbus tables. For example, channel 3's raw value is looked up
		/// as "AI3_Raw".
		/// </summary>
		private Dictionary<int, string> m_fieldNameMap
			= new Dictionary<int, string>()
			{
				{ IDX_COLUMN_TYPE, "Type" },
				{ IDX_COLUMN_SCALE_VALUE, "Scale" },
				{ IDX_COLUMN_RAW_VALUE, "Raw" },
				{ IDX_COLUMN_BURNOUT_STATUS, "BurnOut" },
				{ IDX_COLUMN_UNDER_RANGE, "UnderRange" },
				{ IDX_COLUMN_OVER_RANGE, "OverRange" },
				{ IDX_COLUMN_RANGE, "Range" },
				{ IDX_COLUMN_BURNOUT_ENABLE, "Burnout Detect Enabled" },
				{ IDX_COLUMN_BURNOUT_MODE, "Burnout Detect Mode" }
			};

		private ECatSys m_eCatSys;
		private int m_slaveId;
		/// <summary>
		/// Per-channel range codes, sized to the channel count in InitialPage and filled by
		/// RefreshRanges. Until then every entry is 0, and RefreshData still uses that value to
		/// pick a display format.
		/// </summary>
		private int[] m_usRanges;
		/// <summary>
		/// These two arrays are allocated only when the burnout probe in InitialPage succeeds, and
		/// stay null otherwise.
		/// </summary>
		private bool[] m_bBurnoutEnable;
		private int[] m_iBurnoutMode;
		/// <summary>
		/// Holds the last sampling-rate device code read, not a combo-box index; it is mapped to an
		/// index through the sampling-rate enum.
		/// </summary>
		private ushort m_iSampleRate = 0;
		private bool m_bWindFlowEnable = false;
		private bool m_isSupportBurnout = false;
		private bool m_isSupportSampleRate = false;
		private bool m_isSupportWindFlow = false;
		/// <summary>
		/// At most one of these two CJC flags is set. The per-channel probe is tried first, and the
		/// module-wide probe runs only if that fails.
		/// </summary>
		private bool m_isSupprtCjcCalibration = false;
		private bool m_isSupprtCjcCalibrationByChannel = false;
		/// <summary>
		/// Supplied by the caller through SetTrendLogTimer. The trend-log handler needs it, and
		/// switches it off while the wave-scan dialog is open.
		/// </summary>
		private System.Windows.Forms.Timer m_timer;

		private BrilatiaAiModule m_brilatiaAiModule;
		
		/// <summary>
		/// Non-null only while the trend-log dialog is open; during that time RefreshData feeds it
		/// the scaled values.
		/// </summary>
		private FormWaveScan frmWaveScan;

		private IBrilatiaModuleInfoData m_infoDataView;
		private ISettingBrilatiaAI m_settingAiView;

		/// <summary>
		/// The module is fetched once here and cast to BrilatiaAiModule, so the slave must expose an AI
		/// function.
		/// </summary>
		public TabBrilatiaAiPage(ref ECatSys ecatSys, int slaveId, IBrilatiaModuleInfoData infoDataView, ISettingBrilatiaAI settingAiView)
		{
			m_eCatSys = ecatSys;
			m_slaveId = slaveId;
			// The cast throws InvalidCastException if GetModule returns some other module type.
			m_brilatiaAiModule = (BrilatiaAiModule)m_eCatSys.GetModule(m_slaveId, FunctionBitMap.Ai);

			m_infoDataView = infoDataView;
			m_settingAiView = settingAiView;

			// This runs after both views are stored, because InitialPage fills their combo boxes,
			// subscribes to their events and builds the channel columns.
			InitialPage(m_brilatiaAiModule);
		}

		public void SetTrendLogTimer(System.Windows.Forms.Timer timer)
		{
			m_timer = timer;
		}

		/// <summary>
		/// Reads every channel's range code into m_usRanges, stopping at the first failure, then
		/// writes the range names into the Range column. On failure, codes read before the error
		/// stay cached and an error message is raised; any exception is swallowed.
		/// </summary>
		public void RefreshRanges()
		{
			string[] sRanges = null;

			uint ch_num = 0;
			BrilatiaErr ret = BrilatiaErr.NoError;

			try
			{
				//Get ch range
				ch_num = m_brilatiaAiModule.GetChannelCount();

				for (int ch = 0; ch < ch_num; ch++)
				{
					// Writes straight into the cache, so a failure partway leaves the earlier
					// channels already updated.
					ret = m_brilatiaAiModule.GetRange(ch, ref m_usRanges[ch]);
					if (ret != BrilatiaErr.NoError)
					{
						break;
					}
				}

				if (ret == BrilatiaErr.NoError)
				{
					sRanges = new string[ch_num];

					for (int i = 0; i < sRanges.Length; i++)
					{
						m_brilatiaAiModule.GetRangeName(m_usRanges[i], ref sRanges[i]);
					}

					if (m_infoDataView == null)
					{
						return;
					}

					// The Range column's position depends on whether burnout columns were inserted
					// before it: it is 8 with burnout support and 3 without.
					m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[IDX_COLUMN_RANGE], sRanges);
				}
				else
				{
					var sMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Value Range", ret);
					ShowMesageByMessageBox(true, "Error", sMsg);
				}
			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// Re-reads the cached device settings when the tab is shown, then pushes module-wide and
		/// per-channel values to the settings view. Ranges come first because the per-channel
		/// refresh looks up m_usRanges.
		/// </summary>
		public void TabSelectedIndexChanged()
		{
			RefreshRanges();

			if (m_isSupportBurnout)
			{
				RefreshAiBurnoutSetting();
			}

			if (m_isSupportSampleRate)
			{
				RefreshAiSamplingRate();
			}

			SettingBrilatiaAI_ReflashModuleSettings(m_brilatiaAiModule, m_settingAiView);
			// With no channel selected, channel 0 is selected instead. Otherwise the current
			// channel's settings are pushed explicitly.
			if (m_infoDataView.SelectedRootNodeIndex == -1)
			{
				m_infoDataView.SelectedRootNodeIndex = 0;
			}
			else
			{
				BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged(m_infoDataView.SelectedRootNodeIndex);
			}
		}

		/// <summary>
		/// Polls one input frame for all channels and writes the scaled, raw and, if supported,
		/// burnout values into row 1 of each channel node. Returns false when the read fails or any
		/// step throws, and true otherwise.
		/// </summary>
		public bool RefreshData()
		{
			string[] sValue = null;
			string[] sValueRaw = null;

			uint ch_num = 0;

			try
			{
				ch_num = m_brilatiaAiModule.GetChannelCount();

				AiInputData[] aiInputData;
				if (!m_brilatiaAiModule.ReadInputData(out aiInputData))
				{
					return false;
				}

				sValue = new string[ch_num];
				sValueRaw = new string[ch_num];
				double[] sValueRaw_value = new double[ch_num];
				for (int i = 0; i < ch_num; i++)
				{
					// The raw value is shown as at least four upper-case hex digits; for example,
					// 1000 becomes "03E8".
					sValueRaw[i] = aiInputData[i].rawData.ToString("X04");
					// The decimal format is chosen from the cached range code, so it reflects the
					// ranges as of the last RefreshRanges.
					sValue[i] = aiInputData[i].scaledData.ToString(BrilatiaHelperFunc.GetValueFormatByRange(m_usRanges[i]));
					sValueRaw_value[i] = aiInputData[i].scaledData;
				}

				if (frmWaveScan != null)
				{
					// The wave-scan graph receives the scaled values, not the raw counts.
					frmWaveScan.RefreshWaveScanGraph(sValueRaw_value);
				}

				string[] sBurnoutStatus = new string[ch_num];
				string[] sUnderRange = new string[ch_num];
				string[] sOverRange = new string[ch_num];

				if (m_isSupportBurnout)
				{
					for (int i = 0; i < sBurnoutStatus.Length; i++)
					{
						sBurnoutStatus[i] = aiInputData[i].burnoutStatus.ToString();
						sUnderRange[i] = aiInputData[i].burnoutUnderRange.ToString();
						sOverRange[i] = aiInputData[i].burnoutOverRange.ToString();
					}
				}

				// BeginUpdate and EndUpdate batch all the node updates below into one redraw.
				m_infoDataView.DataListTreeView.BeginUpdate();
				{
					// Row index 1 holds the live values, sharing the row where InitialPage writes
					// the Type cell; the address rows are 2 and 3.
					int rowIdx = 1;
					for (int ch = 0; ch < ch_num; ch++)
					{
						m_infoDataView.UpdateColumnTreeViewNodeMainData(ch, rowIdx, m_fieldIndexMap[IDX_COLUMN_SCALE_VALUE], sValue[ch]);
						m_infoDataView.UpdateColumnTreeViewNode(ch, rowIdx, m_fieldIndexMap[IDX_COLUMN_RAW_VALUE], sValueRaw[ch]);

						if (m_isSupportBurnout)
						{
							m_infoDataView.UpdateColumnTreeViewNode(ch, rowIdx, m_fieldIndexMap[IDX_COLUMN_BURNOUT_STATUS], sBurnoutStatus[ch]);
							m_infoDataView.UpdateColumnTreeViewNode(ch, rowIdx, m_fieldIndexMap[IDX_COLUMN_UNDER_RANGE], sUnderRange[ch]);
							m_infoDataView.UpdateColumnTreeViewNode(ch, rowIdx, m_fieldIndexMap[IDX_COLUMN_OVER_RANGE], sOverRange[ch]);
						}
					}
				}
				m_infoDataView.DataListTreeView.EndUpdate();

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Fills moduleIOConfig.Ai with the channel count, each channel's range code and, when
		/// supported, its burnout mode and enable flag, plus the sample rate and wind flow. The
		/// caches are refreshed first so the copied values come from the device; the method always
		/// returns true.
		/// </summary>
		public bool GetConfigFromDevice(ref ModuleIOConfig moduleIOConfig)
		{
			moduleIOConfig.IsAiModule = true;
			moduleIOConfig.Ai = new AI();
			moduleIOConfig.Ai.AiTotal = (int)m_brilatiaAiModule.GetChannelCount();

			RefreshRanges();
			if (m_isSupportBurnout)
			{
				RefreshAiBurnoutSetting();
			}
			if (m_isSupportSampleRate)
			{
				RefreshAiSamplingRate();
			}
			SettingBrilatiaAI_ReflashModuleSettings(m_brilatiaAiModule, m_settingAiView);

			// These are copied even when the module lacks the feature; in that case they keep
			// whatever the probe left, which is 0 and false by default.
			moduleIOConfig.Ai.SampleRateValue = m_iSampleRate;
			moduleIOConfig.Ai.EnableWindFlow = m_bWindFlowEnable;

			moduleIOConfig.Ai.ChannelStatus = new AiChannelStatus[moduleIOConfig.Ai.AiTotal];

			//Get AI channel status
			for (int i = 0; i < moduleIOConfig.Ai.AiTotal; i++)
			{
				moduleIOConfig.Ai.ChannelStatus[i] = new AiChannelStatus();
				moduleIOConfig.Ai.ChannelStatus[i].ChannelNum = i;
				moduleIOConfig.Ai.ChannelStatus[i].RangeCode = m_usRanges[i];
				if (m_isSupportBurnout)
				{
					moduleIOConfig.Ai.ChannelStatus[i].BurnoutMode = m_iBurnoutMode[i];
					moduleIOConfig.Ai.ChannelStatus[i].EnableBurnout = m_bBurnoutEnable[i];
				}
			}

			return true;
		}

		/// <summary>
		/// Writes a saved configuration in a fixed order: ranges, burnout modes, burnout enables,
		/// sampling rate, then wind flow. Each group runs only if ret is still NoError, so the
		/// first failing group stops all later ones. The error goes to AppendErrorMessage, and the
		/// return value stays true.
		/// </summary>
		public bool SetConfigToDevice(ref ModuleIOConfig moduleIOConfig)
		{
			bool bRet = true;
			int[] RangeIndex;
			ushort iSampleRationIndex = 0;
			bool bWindFlowEnalbe = false;
			bool[] bBRSEnable;
			int[] iBRSMode;

			BrilatiaErr ret = BrilatiaErr.NoError;
			string errMsg = "";

			if (bRet == true)
			{
				iSampleRationIndex = moduleIOConfig.Ai.SampleRateValue;
				bWindFlowEnalbe = moduleIOConfig.Ai.EnableWindFlow;

				// The arrays are sized from the config's AiTotal rather than the module's channel
				// count, so the config's channel count must match the device's.
				RangeIndex = new int[moduleIOConfig.Ai.AiTotal];
				bBRSEnable = new bool[moduleIOConfig.Ai.AiTotal];
				iBRSMode = new int[moduleIOConfig.Ai.AiTotal];

				for (int i = 0; i < moduleIOConfig.Ai.AiTotal; i++)
				{
					RangeIndex[i] = moduleIOConfig.Ai.ChannelStatus[i].RangeCode;
					bBRSEnable[i] = moduleIOConfig.Ai.ChannelStatus[i].EnableBurnout;
					iBRSMode[i] = moduleIOConfig.Ai.ChannelStatus[i].BurnoutMode;
				}

				for (int i = 0; i < moduleIOConfig.Ai.AiTotal; i++)
				{
					ret = m_brilatiaAiModule.SetRange(i, RangeIndex[i]);
					if (ret != BrilatiaErr.NoError)
					{
						break;
					}
				}
				if (ret != BrilatiaErr.NoError)
				{
					errMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Range", ret);
					AppendStatusBarMesage(errMsg);
				}

				//BOS mode
				if (m_isSupportBurnout)
				{
					if (ret == BrilatiaErr.NoError)
					{
						for (int i = 0; i < moduleIOConfig.Ai.AiTotal; i++)
						{
							// Mode values are written exactly as stored in the config.
							// GetConfigFromDevice stores device codes there, not combo indexes.
							ret = m_brilatiaAiModule.SetBurnoutReact(i, iBRSMode[i]);
							if (ret != BrilatiaErr.NoError)
							{
								break;
							}
						}
						if (ret != BrilatiaErr.NoError)
						{
							errMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Burnout Mode", ret);
							AppendStatusBarMesage(errMsg);
						}
					}

					//BOS enable
					if (ret == BrilatiaErr.NoError)
					{
						for (int i = 0; i < moduleIOConfig.Ai.AiTotal; i++)
						{
							ret = m_brilatiaAiModule.SetBurnOutEnable(i, bBRSEnable[i]);
							if (ret != BrilatiaErr.NoError)
							{
								break;
							}
						}
						if (ret != BrilatiaErr.NoError)
						{
							errMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Burnout Mode Enable Setting", ret);
							AppendStatusBarMesage(errMsg);
						}
					}
				}

				//SamplingRate
				if (m_isSupportSampleRate && ret == BrilatiaErr.NoError)
				{
					// The stored sample-rate code is written directly; GetConfigFromDevice saved
					// it from m_iSampleRate.
					ret = m_brilatiaAiModule.SetSamplingRate(iSampleRationIndex);
					if (ret != BrilatiaErr.NoError)
					{

						errMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Sampling Rage", ret);
						AppendStatusBarMesage(errMsg);
					}
				}

				//WindFlowEnalbe
				if (m_isSupportWindFlow && ret == BrilatiaErr.NoError)
				{
					ret = m_brilatiaAiModule.SetWindFlowEnable(bWindFlowEnalbe);
					if (ret != BrilatiaErr.NoError)
					{
						errMsg = BrilatiaHelperFunc.BuildErrorMessage("Set WindFlow Enable Setting", ret);
						AppendStatusBarMesage(errMsg);
					}
				}
			}

			return bRet;
		}

		public bool IsSupportLoadSaveConfig()
		{
			return true;
		}

		/// <summary>
		/// Probes each optional feature with a read on channel 0 or module-wide. NoError marks the
		/// feature supported, UnknownFunction aborts initialisation with an error, and any other
		/// error just leaves the feature off. Afterwards it wires the settings-view events, builds
		/// the column map and headers, and writes the type and address rows for each channel.
		/// </summary>
		private void InitialPage(BrilatiaAiModule brilatiaAiModule)
		{
			string[] items;
			int[] yValue;

			uint ch_num = brilatiaAiModule.GetChannelCount();
			m_usRanges = new int[ch_num];

			if (brilatiaAiModule.GetRangeEnum(out items, out yValue))
			{
				m_settingAiView.SetRangeComboBox(items);

				int actValue = 0;
				// CJC support is probed only when the range enum could be read; the per-channel
				// form is tried before the module-wide one.
				if (brilatiaAiModule.GetChannelCjcOffset(0, ref actValue) == BrilatiaErr.NoError)
				{
					m_isSupprtCjcCalibrationByChannel = true;
				}
				else if (brilatiaAiModule.GetCjcOffset(ref actValue) == BrilatiaErr.NoError)
				{
					m_isSupprtCjcCalibration = true;
				}
			}

			bool status = false;
			BrilatiaErr ret = brilatiaAiModule.GetBurnOutEnable(0, ref status);
			// Returning here skips the remaining probes, the event subscriptions and the column
			// setup, so the page is left without columns or handlers.
			if (ret == BrilatiaErr.UnknownFunction)
			{
				string sMsg = BrilatiaHelperFunc.BuildErrorMessage("Initial AI Page,GetBurnOutEnable", ret);
				ShowMesageByMessageBox(true, "Error", sMsg);
				return;
			}
			else if (ret == BrilatiaErr.NoError)
			{
				m_isSupportBurnout = true;

				m_bBurnoutEnable = new bool[ch_num];
				m_iBurnoutMode = new int[ch_num];
				if (brilatiaAiModule.GetBurnOutReactEnum(out items, out yValue))
				{
					m_settingAiView.SetBurnoutDetectModeComboBox(items);
				}
			}

			ret = brilatiaAiModule.GetSamplingRate(ref m_iSampleRate);
			if (ret == BrilatiaErr.UnknownFunction)
			{
				string sMsg = BrilatiaHelperFunc.BuildErrorMessage("Initial AI Page", ret);
				ShowMesageByMessageBox(true, "Error", sMsg);
				return;
			}
			else if (ret == BrilatiaErr.NoError)
			{
				m_isSupportSampleRate = true;
				if (brilatiaAiModule.GetSamplingRateEnum(out items, out yValue))
				{
					m_settingAiView.SetSampleRateComboBox(items);
				}
			}

			ret = brilatiaAiModule.GetWindFlowEnable(ref m_bWindFlowEnable);
			if (ret == BrilatiaErr.UnknownFunction)
			{
				string sMsg = BrilatiaHelperFunc.BuildErrorMessage("Initial AI Page", ret);
				ShowMesageByMessageBox(true, "Error", sMsg);
				return;
			}
			else if (ret == BrilatiaErr.NoError)
			{
				m_isSupportWindFlow = true;
			}

			m_settingAiView.VisibleWaveScan(true);

			m_settingAiView.ApplySetRangeClick += settingAI_ApplySetRangeClick;
			m_settingAiView.ApplySampleRateClick += settingAI_ApplySampleRateClick;
			m_settingAiView.ApplyUnderWindFlowClick += settingAI_ApplyUnderWindFlowClick;
			m_settingAiView.ApplyBurnoutDetectClick += settingAI_ApplyBurnoutFcnClick;
			m_settingAiView.TrendLogClick += settingAI_TrendLogClick;
			m_settingAiView.ApplySetCjcCalibrationClick += settingAI_ApplySetCjcCalibrationClick;

			m_settingAiView.VisibleBurnoutSetting(m_isSupportBurnout);
			m_settingAiView.VisibleCjcCalibration(m_isSupprtCjcCalibration | m_isSupprtCjcCalibrationByChannel);
			m_settingAiView.VisibleSampleRateSetting(m_isSupportSampleRate);
			m_settingAiView.VisibleWindFlowSetting(m_isSupportWindFlow);

			m_infoDataView.CboTreeViewChInfo_SelectedIndexChanged += BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged;

			int iIndex = 0;
			ArrayList columnNameBuilder = new ArrayList();

			// Positions are assigned in the order added. With burnout support, Type=0, Scale=1,
			// Raw=2, BurnOut=3, UnderRange=4, OverRange=5, enable=6, mode=7 and Range=8; without
			// it, Range=3.
			m_fieldIndexMap.Add(IDX_COLUMN_TYPE, iIndex++);
			m_fieldIndexMap.Add(IDX_COLUMN_SCALE_VALUE, iIndex++);
			m_fieldIndexMap.Add(IDX_COLUMN_RAW_VALUE, iIndex++);
			if (m_isSupportBurnout)
			{
				m_fieldIndexMap.Add(IDX_COLUMN_BURNOUT_STATUS, iIndex++);
				m_fieldIndexMap.Add(IDX_COLUMN_UNDER_RANGE, iIndex++);
				m_fieldIndexMap.Add(IDX_COLUMN_OVER_RANGE, iIndex++);
				m_fieldIndexMap.Add(IDX_COLUMN_BURNOUT_ENABLE, iIndex++);
				m_fieldIndexMap.Add(IDX_COLUMN_BURNOUT_MODE, iIndex++);
			}
			m_fieldIndexMap.Add(IDX_COLUMN_RANGE, iIndex++);

			// Header names are taken in the map's enumeration order, which must match the
			// positions assigned above for headers to line up with the data.
			foreach (KeyValuePair<int, int> pair in m_fieldIndexMap)
			{
				columnNameBuilder.Add(m_fieldNameMap[pair.Key]);
			}
			string[] columnNames = (string[])columnNameBuilder.ToArray(typeof(string));

			m_infoDataView.DataListTreeView.BeginUpdate();
			{
				// initial column
				int ch = 0;
				for (ch = 0; ch < brilatiaAiModule.GetChannelCount(); ch++)
				{
					m_infoDataView.InitColumnTreeViewNode("Ch" + ch.ToString(), columnNames);
				}

				// display type column
				int dataColumnIdx = 1;
				// Row index 1 of each channel node receives the function type in the Type column.
				for (int r = 0; r < ch_num; r++)
				{
					m_infoDataView.UpdateColumnTreeViewNode(r, dataColumnIdx, m_fieldIndexMap[IDX_COLUMN_TYPE], FunctionBitMap.Ai.ToString());
				}

				// display Modbus address
				if ((int)m_eCatSys.m_adamType == 35070)
				{
					List<SlaveModbusTable> modbusTableList;

					m_eCatSys.GetModbusTable4x(out modbusTableList);
					AddModbusAddressToColumnTree(modbusTableList, 2, (int)ch_num);

					m_eCatSys.GetModbusTable0x(out modbusTableList);
					AddModbusAddressToColumnTree(modbusTableList, 3, (int)ch_num);
				}
				else
				{
					int nMappingMode = 0;
					if (m_eCatSys.Brilatia5072GetMappingMode(ref nMappingMode))
					{
						{
							if (nMappingMode == 0)
							{
								dataColumnIdx = 2;

								String name_pattern = "AI{0}_";
								ECatModule aiModule = m_eCatSys.GetEcatModule(m_slaveId);

								// calculate input baseOffset
								int baseInOffset = 0;
								{
									baseInOffset += Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalInput));

									for (int i = 0; i < m_slaveId; i++)
									{
										int pdoSize = m_eCatSys.GetEcatModule(i).GetInputPdoSize();
										baseInOffset += pdoSize;
									}
								}

								// calculate output baseOffset
								int baseOutOffset = 0;
								{
									baseOutOffset += Marshal.SizeOf(typeof(Brilatia5072HelperFunc.Brilatia5072LocalOutput));

									for (int i = 0; i < m_slaveId; i++)
									{
										int pdoSize = m_eCatSys.GetEcatModule(i).GetOutputPdoSize();
										baseOutOffset += pdoSize;
									}
								}

								for (int i = 0; i < ch_num; i++)
								{
									// Every mapped column is tried by variable name, such as
									// "AI0_Scale". Input PDOs take precedence over output PDOs,
									// and a name found in neither leaves the cell untouched.
									foreach (KeyValuePair<int, int> pair in m_fieldIndexMap)
									{
										String varName = String.Format(name_pattern, i) + m_fieldNameMap[pair.Key];

										EcatOdEntry odEntry = null;

										// input pdo
										odEntry = aiModule.GetEcatInPdoOdEntry(varName);
										if (odEntry != null)
										{
											String address = Brilatia5072HelperFunc.BuildEthernetIpAddressOffsetString(
												baseInOffset, odEntry.BitOffs, odEntry.BitSize, Brilatia5072HelperFunc.EthernetIpInputTitle);

											m_infoDataView.UpdateColumnTreeViewNode(i, dataColumnIdx, m_fieldIndexMap[pair.Key], address);

											continue;
										}

										// output pdo
										odEntry = aiModule.GetEcatOutPdoOdEntry(varName);
										if (odEntry != null)
										{
											String address = Brilatia5072HelperFunc.BuildEthernetIpAddressOffsetString(
												baseOutOffset, odEntry.BitOffs, odEntry.BitSize, Brilatia5072HelperFunc.EthernetIpOutputTitle);

											m_infoDataView.UpdateColumnTreeViewNode(i, dataColumnIdx, m_fieldIndexMap[pair.Key], address);

											continue;
										}
									}
								}
							}
						}
					}
				}
			}
			m_infoDataView.DataListTreeView.EndUpdate();

			m_infoDataView.AdjustListViewColumns();
			m_infoDataView.SetDockingModeFill();
		}

		/// <summary>
		/// Callback for the CJC dialog. A channel of -1 selects the module-wide offset, and any
		/// other value selects that channel's offset. On success the offset is read back; if the
		/// read fails, the requested value is returned instead, so a request of 12 with a failed
		/// read yields 12.
		/// </summary>
		private bool ApplyCjcCalibrationSetting(int channel, int cjcOffset, ref int cjcOffsetReadBack)
		{
			bool result = false;
			BrilatiaErr brilatiaErr = BrilatiaErr.OtherErrors;

			if (channel == -1)
			{
				brilatiaErr = m_brilatiaAiModule.SetCjcOffset(cjcOffset);
			}
			else
			{
				brilatiaErr = m_brilatiaAiModule.SetChannelCjcOffset(channel, cjcOffset);
			}

			if (brilatiaErr == BrilatiaErr.NoError)
			{
				ShowMesageByMessageBox(false, "Information", "Set CJC offset done!");

				if (channel == -1)
				{
					brilatiaErr = m_brilatiaAiModule.GetCjcOffset(ref cjcOffsetReadBack);
				}
				else
				{
					brilatiaErr = m_brilatiaAiModule.GetChannelCjcOffset(channel, ref cjcOffsetReadBack);
				}

				if (brilatiaErr != BrilatiaErr.NoError)
				{
					cjcOffsetReadBack = cjcOffset;
				}

				result = true;
			}
			else
			{
				string sMsg = BrilatiaHelperFunc.BuildErrorMessage("Set CJC offset", brilatiaErr);
				ShowMesageByMessageBox(true, "Error", sMsg);

				result = false;
			}

			return result;
		}

		/// <summary>
		/// Reads the current offset for the dialog using the same -1 convention, and returns false
		/// on error without showing a message.
		/// </summary>
		private bool GetCjcCalibrationSetting(int channel, ref int cjcOffsetReadBack)
		{
			bool result = false;
			BrilatiaErr brilatiaErr = BrilatiaErr.OtherErrors;

			if (channel == -1)
			{
				brilatiaErr = m_brilatiaAiModule.GetCjcOffset(ref cjcOffsetReadBack);
			}
			else
			{
				brilatiaErr = m_brilatiaAiModule.GetChannelCjcOffset(channel, ref cjcOffsetReadBack);
			}

			if (brilatiaErr == BrilatiaErr.NoError)
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Builds the channel list 0 to N-1 for the CJC dialog only when per-channel offsets were
		/// detected; otherwise the dialog is created without a list.
		/// </summary>
		private void settingAI_ApplySetCjcCalibrationClick()
		{
			if (SetTimerEnable != null)
			{
				SetTimerEnable(false);
			}

			Advantech.ValvaVia.DeviceInfo info = new Advantech.ValvaVia.DeviceInfo();
			m_eCatSys.GetDeviceInfo(m_slaveId, ref info);

			string title = info.ProductType + " CJC calibration";

			FormBrilatiaCJCCalibration form;
			if (m_isSupprtCjcCalibrationByChannel)
			{
				List<string> lstChNumber = new List<string>();

				for (int i = 0; i < m_brilatiaAiModule.GetChannelCount(); i++)
				{
					lstChNumber.Add(i.ToString());
				}

				form = new FormBrilatiaCJCCalibration(title, lstChNumber);
			}
			else
			{
				form = new FormBrilatiaCJCCalibration(title);
			}

			form.ApplyCJCSetting += ApplyCjcCalibrationSetting;
			form.GetCJCSetting += GetCjcCalibrationSetting;
			// ShowDialog blocks until the dialog closes, so the timer stays disabled for the whole
			// calibration session.
			form.ShowDialog();

			form.Dispose();
			form = null;

			if (SetTimerEnable != null)
			{
				SetTimerEnable(true);
			}
		}

		/// <summary>
		/// Finds this slave's entry in the table list, and the last match wins if several share the
		/// id. It then writes one Modbus address per mapped column into the given row; nothing is
		/// written when the chosen table's ModbusInfoArray is null.
		/// </summary>
		private void AddModbusAddressToColumnTree(List<SlaveModbusTable> modbusTableList, int dataColumnIdx, int channelCnt)
		{
			String name_pattern = "AI{0}_";
			SlaveModbusTable slaveModbusTable = new SlaveModbusTable();

			foreach (SlaveModbusTable modbusTable in modbusTableList)
			{
				if (modbusTable.SubDeviceId == m_slaveId)
				{
					slaveModbusTable = modbusTable;
				}
			}

			if (slaveModbusTable.ModbusInfoArray != null)
			{
				for (int i = 0; i < channelCnt; i++)
				{
					foreach (KeyValuePair<int, int> pair in m_fieldIndexMap)
					{
						String address = BrilatiaModbusTableGen.GetModbusAddress(ref slaveModbusTable, String.Format(name_pattern, i) + m_fieldNameMap[pair.Key]);
						m_infoDataView.UpdateColumnTreeViewNode(i, dataColumnIdx, m_fieldIndexMap[pair.Key], address);
					}
				}
			}
		}

		/// <summary>
		/// Pushes the selected channel's cached range and burnout settings to the settings view.
		/// Any exception, such as an index outside the cached arrays, is shown as a message instead
		/// of propagating.
		/// </summary>
		private void BrilatiaModuleInfoData_LvChInfo_SelectedIndexChanged(int idxSel)
		{
			try
			{
				SettingBrilatiaAI_ReflashChannelSettings(m_brilatiaAiModule, m_settingAiView, idxSel);
			}
			catch (Exception ex)
			{
				ShowMesageByMessageBox(true, "Exception", ex.Message);
			}
		}

		private void settingAI_ApplyUnderWindFlowClick(bool bEnable)
		{
			if (SetTimerEnable != null)
			{
				SetTimerEnable(false);
			}

			BrilatiaErr ret = BrilatiaErr.NoError;

			// The write goes straight to the device; m_bWindFlowEnable is refreshed later by
			// SettingBrilatiaAI_ReflashModuleSettings.
			ret = m_brilatiaAiModule.SetWindFlowEnable(bEnable);
			if (ret == BrilatiaErr.NoError)
			{
				ShowMesageByMessageBox(false, "Information", "Set under wind flow done!");
			}
			else
			{
				string sMsg = BrilatiaHelperFunc.BuildErrorMessage("Set under wind flow", ret);
				ShowMesageByMessageBox(true, "Error", sMsg);
			}

			if (SetTimerEnable != null)
			{
				SetTimerEnable(true);
			}
		}

		/// <summary>
		/// The view passes a combo index, which is mapped to a device code through the
		/// sampling-rate enum; index 1 writes yValue[1]. If the enum cannot be read, ret stays
		/// OtherErrors and the error path runs.
		/// </summary>
		private void settingAI_ApplySampleRateClick(int sampleRateIdx)
		{
			if (SetTimerEnable != null)
			{
				SetTimerEnable(false);
			}

			BrilatiaErr ret = BrilatiaErr.OtherErrors;

			string[] items;
			int[] yValue;
			bool bGetSamplingRateEnum = m_brilatiaAiModule.GetSamplingRateEnum(out items, out yValue);
			if (bGetSamplingRateEnum)
			{
				ret = m_brilatiaAiModule.SetSamplingRate((ushort)yValue[sampleRateIdx]);
			}

			if (bGetSamplingRateEnum && ret == BrilatiaErr.NoError)
			{
				ShowMesageByMessageBox(false, "Information", "Set sampling rate done!");
				RefreshAiSamplingRate();
			}
			else
			{
				string sMsg = BrilatiaHelperFunc.BuildErrorMessage("Set sampling rate", ret);
				ShowMesageByMessageBox(true, "Error", sMsg);
			}

			if (SetTimerEnable != null)
			{
				SetTimerEnable(true);
			}
		}

		/// <summary>
		/// Applies the enable flag and mode either to every channel or only to the selected one.
		/// The mode arrives as a combo index and is translated to a device code through the burnout
		/// enum. The enable write goes first, and its failure skips the mode write; on success the
		/// cached burnout state and columns are refreshed.
		/// </summary>
		private void settingAI_ApplyBurnoutFcnClick(bool bApplyAll, bool bEnable, int burnoutModeIdx)
		{
			if (SetTimerEnable != null)
			{
				SetTimerEnable(false);
			}

			BrilatiaErr ret = BrilatiaErr.NoError;

			string[] aValue;
			int[] yValue;

			if (bApplyAll)
			{
				uint ch_num = m_brilatiaAiModule.GetChannelCount();

				for (int i = 0; i < ch_num; i++)
				{
					ret = m_brilatiaAiModule.SetBurnOutEnable(i, bEnable);
					if (ret != BrilatiaErr.NoError)
					{
						break;
					}

					m_brilatiaAiModule.GetBurnOutReactEnum(out aValue, out yValue);
					ret = m_brilatiaAiModule.SetBurnoutReact(i, yValue[burnoutModeIdx]);
					if (ret != BrilatiaErr.NoError)
					{
						break;
					}
				}
			}
			else
			{
				int selectedIdx = m_infoDataView.SelectedRootNodeIndex;
				ret = m_brilatiaAiModule.SetBurnOutEnable(selectedIdx, bEnable);

				if (ret == BrilatiaErr.NoError)
				{
					m_brilatiaAiModule.GetBurnOutReactEnum(out aValue, out yValue);
					ret = m_brilatiaAiModule.SetBurnoutReact(selectedIdx, yValue[burnoutModeIdx]);
				}
			}

			if (ret == BrilatiaErr.NoError)
			{
				ShowMesageByMessageBox(false, "Information", "Set burnout enable function done!");
				RefreshAiBurnoutSetting();
			}
			else
			{
				ShowMesageByMessageBox(true, "Error", "Set burnout enable function failed!");
			}

			if (SetTimerEnable != null)
			{
				SetTimerEnable(true);
			}
		}

		/// <summary>
		/// Opens the trend-log dialog with the polling timer stopped. The dialog receives the timer
		/// by reference, so the interval is saved here and restored, along with Enabled, after the
		/// dialog closes.
		/// </summary>
		private void settingAI_TrendLogClick()
		{
			m_timer.Enabled = false;

			int channel_number = (int)m_brilatiaAiModule.GetChannelCount();
			float[] ValueRangeHigh = new float[channel_number];
			float[] ValueRangeLow = new float[channel_number];
			string[] mutiplerString = new string[channel_number];
			bool[] bCh = new bool[channel_number];
			for (int i = 0; i < channel_number; i++)
			{
				// Each channel's high and low limits and label text feed the graph scale, and all
				// channels start enabled.
				m_brilatiaAiModule.GetRangeHighLow(i, ref ValueRangeHigh[i], ref ValueRangeLow[i], ref mutiplerString[i]);
				bCh[i] = true;
			}

			if (frmWaveScan != null)
			{
				frmWaveScan = null;
			}

			int tmpTimerInterval = m_timer.Interval;
			frmWaveScan = new FormWaveScan("Brilatia-" + m_brilatiaAiModule.GetModuleName(), ref m_timer, ref bCh, channel_number, ref ValueRangeHigh, ref ValueRangeLow, ref mutiplerString, 1000);
			frmWaveScan.ShowDialog();
			frmWaveScan.Dispose();
			frmWaveScan = null;
			m_timer.Interval = tmpTimerInterval;
			m_timer.Enabled = true;
		}

		/// <summary>
		/// Re-reads the sampling-rate code into m_iSampleRate; on error a message is shown.
		/// </summary>
		private void RefreshAiSamplingRate()
		{
			BrilatiaErr ret = m_brilatiaAiModule.GetSamplingRate(ref m_iSampleRate);
			if (ret != BrilatiaErr.NoError)
			{
				string sMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Sampling Rate", ret);
				ShowMesageByMessageBox(true, "Error", sMsg);
			}
		}

		/// <summary>
		/// Reads the enable flag and mode for every channel into the caches, stopping at the first
		/// error, then converts the modes to enum names and writes both columns. A mode code
		/// missing from the enum raises an error message and falls back to the first name.
		/// </summary>
		private void RefreshAiBurnoutSetting()
		{
			string[] aValue;
			int[] yValue;
			uint ch_num;
			BrilatiaErr ret = BrilatiaErr.NoError;

			try
			{
				ch_num = m_brilatiaAiModule.GetChannelCount();

				for (int i = 0; i < ch_num; i++)
				{
					ret = m_brilatiaAiModule.GetBurnOutEnable(i, ref m_bBurnoutEnable[i]);
					if (ret != BrilatiaErr.NoError)
					{
						break;
					}

					ret = m_brilatiaAiModule.GetBurnoutReact(i, ref m_iBurnoutMode[i]);
					if (ret != BrilatiaErr.NoError)
					{
						break;
					}
				}

				if (ret == BrilatiaErr.NoError)
				{
					string[] sBurnoutMode = new string[ch_num];
					string[] sBurnoutEnable = new string[ch_num];

					m_brilatiaAiModule.GetBurnOutReactEnum(out aValue, out yValue);

					for (int i = 0; i < sBurnoutMode.Length; i++)
					{
						sBurnoutEnable[i] = m_bBurnoutEnable[i].ToString();
						// If yValue is {0,1,2} and the device returned 1, the index is 1 and
						// aValue[1] is displayed.
						int index = Array.IndexOf(yValue, m_iBurnoutMode[i]);
						if (index == -1)
						{
							ShowMesageByMessageBox(true, "Error", "The value of GetBurnoutReact is incorrect");
							index = 0;
						}
						sBurnoutMode[i] = aValue[index];
					}

					if (m_infoDataView == null)
					{
						return;
					}

					m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[IDX_COLUMN_BURNOUT_ENABLE], sBurnoutEnable);
					m_infoDataView.UpdateChannelInfoListView(m_fieldIndexMap[IDX_COLUMN_BURNOUT_MODE], sBurnoutMode);
				}
				else
				{
					var sMsg = BrilatiaHelperFunc.BuildErrorMessage("Get BurnOut Setting", ret);
					ShowMesageByMessageBox(true, "Error", sMsg);
				}
			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// Writes the range chosen in the combo box to all channels or to the selected one. A copy
		/// of m_usRanges is edited, so the cache changes only through RefreshRanges after all
		/// writes succeed. With no selection and no apply-all, only an informational message is
		/// shown.
		/// </summary>
		private void settingAI_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll)
		{
			if (SetTimerEnable != null)
			{
				SetTimerEnable(false);
			}

			bool bIsError = false;
			if (m_infoDataView.SelectedRootNodeIndex == -1 && i_bApplyAll == false)
			{
				ShowMesageByMessageBox(false, "Information", "Please select the target channel in the listview!");
				bIsError = true;
			}

			if (!bIsError)
			{
				int[] UpdateUsRanges = new int[m_usRanges.Length];
				Array.Copy(m_usRanges, 0, UpdateUsRanges, 0, m_usRanges.Length);

				string[] items;
				int[] yValue;

				BrilatiaErr ret = BrilatiaErr.NoError;

				m_brilatiaAiModule.GetRangeEnum(out items, out yValue);

				if (i_bApplyAll)
				{
					for (int i = 0; i < UpdateUsRanges.Length; i++)
					{
						// The combo index maps to a device code through the range enum;
						// SelectedIndex 2 writes yValue[2] to each channel.
						UpdateUsRanges[i] = yValue[i_cbxRange.SelectedIndex];

						ret = m_brilatiaAiModule.SetRange(i, UpdateUsRanges[i]);
						if (ret != BrilatiaErr.NoError)
						{
							bIsError = true;
							break;
						}
					}

				}
				else
				{
					int selectedIdx = m_infoDataView.SelectedRootNodeIndex;
					UpdateUsRanges[selectedIdx] = yValue[i_cbxRange.SelectedIndex];

					ret = m_brilatiaAiModule.SetRange(selectedIdx, UpdateUsRanges[selectedIdx]);
					if (ret != BrilatiaErr.NoError)
					{
						bIsError = true;
					}
				}

				if (bIsError)
				{
					string sMsg = BrilatiaHelperFunc.BuildErrorMessage("Set ranges", ret);
					ShowMesageByMessageBox(true, "Error", sMsg);
				}
				else
				{
					RefreshRanges();
				}
			}

			if (SetTimerEnable != null)
			{
				SetTimerEnable(true);
			}
		}

		/// <summary>
		/// Translates one channel's cached device codes into combo indexes for the settings view,
		/// and a code missing from an enum yields -1. The burnout index also stays -1 when burnout
		/// is unsupported.
		/// </summary>
		private void SettingBrilatiaAI_ReflashChannelSettings(BrilatiaAiModule brilatiaAiModule, ISettingBrilatiaAI settingAI, int channel)
		{
			string[] items;
			int[] yMapValue;

			brilatiaAiModule.GetRangeEnum(out items, out yMapValue);
			int rangeTargetIdx = Array.IndexOf(yMapValue, m_usRanges[channel]);

			bool bEnableBurnout = false;
			int BurnoutMode = 0;
			int BurnoutModeIdx = -1;

			if (m_isSupportBurnout)
			{
				bEnableBurnout = m_bBurnoutEnable[channel];
				BurnoutMode = m_iBurnoutMode[channel];

				brilatiaAiModule.GetBurnOutReactEnum(out items, out yMapValue);
				BurnoutModeIdx = Array.IndexOf(yMapValue, BurnoutMode);
			}

			settingAI.SetChannelInfo(rangeTargetIdx, bEnableBurnout, BurnoutModeIdx);
		}

		/// <summary>
		/// Pushes the sampling-rate index from the cache, and a wind-flow flag freshly read from
		/// the device, to the settings view.
		/// </summary>
		private void SettingBrilatiaAI_ReflashModuleSettings(BrilatiaAiModule brilatiaAiModule, ISettingBrilatiaAI settingAI)
		{
			if (m_isSupportSampleRate)
			{
				string[] items;
				int[] yMapValue;

				brilatiaAiModule.GetSamplingRateEnum(out items, out yMapValue);
				int sampleRateTargetIdx = Array.IndexOf(yMapValue, (int)m_iSampleRate);
				settingAI.RefreshSampleRate(sampleRateTargetIdx);
			}

			if (m_isSupportWindFlow)
			{
				BrilatiaErr Ret = BrilatiaErr.NoError;

				Ret = brilatiaAiModule.GetWindFlowEnable(ref m_bWindFlowEnable);
				if (Ret == BrilatiaErr.NoError)
				{
					settingAI.RefreshWindFlowEnable(m_bWindFlowEnable);
				}
				else
				{
					string sMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Wind Flow Setting", Ret);
					ShowMesageByMessageBox(true, "Error", sMsg);
				}
			}
		}

		/// <summary>
		/// Raised only when the event has a subscriber; with none, the message is dropped.
		/// </summary>
		private void AppendStatusBarMesage(string szMsg)
		{
			if (AppendErrorMessage != null)
			{
				AppendErrorMessage(szMsg);
			}
		}

		/// <summary>
		/// Raised only when the event has a subscriber; with none, the message box request is
		/// dropped.
		/// </summary>
		private void ShowMesageByMessageBox(bool isError, string title, string szMsg)
		{
			if (ShowErrorMessage != null)
			{
				ShowErrorMessage(isError, title, szMsg);
			}
		}
	}
}

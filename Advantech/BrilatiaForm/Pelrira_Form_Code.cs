/*
 * Wraps an ECatModule so that a form can read and set per-channel analog input and analog output
 * settings and values as typed calls. Each accessor builds a field name from a channel prefix such
 * as "AI{0}_" or "AO{0}_" plus a suffix, passes it to the module's config, enum or PDO lookup, and
 * converts the object it gets back. Each class keeps one cached transfer-info entry per channel.
 * These entries are built in the constructor from the channel's current range and rebuilt after a
 * successful SetRange. Conversions between raw counts and engineering values read only this cache,
 * so a range change made elsewhere is not seen until SetRange or a new instance refreshes it.
 * ReadInputData fetches a fresh input PDO before it reads any field.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.BrilatiaForm
{
	#region BRILATIA MODULE
	/// <summary>
	/// Analog input wrapper. Its getters return false and leave ref arguments untouched when the
	/// module lookup fails.
	/// </summary>
	internal class BrilatiaAiModule
	{
		/// <summary>
		/// Formatted with the channel index and joined with a suffix, so channel 3 with the Range
		/// suffix gives "AI3_Range".
		/// </summary>
		private static readonly String AiChannelPrefix = "AI{0}_";
		private static readonly String UiControlFieldChannel = "Channel";
		private static readonly String InputPdoFieldAI = "AI0";
		private static readonly String InputPdoFieldRaw = "Raw";
		private static readonly String InputPdoFieldScale = "Scale";
		private static readonly String UiControlFieldValueRange = "Range";
		private static readonly String UiControlFieldEnableBurnOut = "EnBurnOut";
		private static readonly String UiControlFieldSetBurnOutReact = "BurnOutValue";
		private static readonly String InputPdoFieldBurnOut = "BurnOut";
		private static readonly String InputPdoFieldOverRange = "OverRange";
		private static readonly String InputPdoFieldUnderRange = "UnderRange";

		/// <summary>
		/// Module-wide config names that take no channel prefix.
		/// </summary>
		private static readonly String CfgFieldLocateModule = "LocateModule";
		private static readonly String CfgFieldUnderWindFlow = "UnderWindFlow";
		private static readonly String CfgFieldAiSamplingRate = "AI_SamplingRate";

		private ECatModule m_ecatModule;
		/// <summary>
		/// One entry per channel, indexed by channel number, holding the range, resolution and
		/// scale factor that AiTranserToScaleData uses.
		/// </summary>
		private ChannelTransferInfo[] m_channelTransferInfo;

		/// <summary>
		/// The channel count is read once here to size the cache. Each refresh reads the channel's
		/// range from the module config, so building an instance issues one config read per
		/// channel.
		/// </summary>
		public BrilatiaAiModule(ref ECatModule eCatModule)
		{
			m_ecatModule = eCatModule;
			UInt32 n_Channels = eCatModule.GetChannelCount();
			m_channelTransferInfo = new ChannelTransferInfo[n_Channels];
			for (Int32 i = 0; i < n_Channels; i++)
				ReflashChannelTransferInfo(i);
		} // BrilatiaAiModule

		public String GetModuleName()
		{
			DeviceInfo devInfo = m_ecatModule.GetDeviceInfo();
			return devInfo.ProductType;
		} // GetModuleName

		public UInt32 GetChannelCount()
		{
			return m_ecatModule.GetChannelCount();
		} // GetChannelCount

		/// <summary>
		/// The enum list is read from channel 0's range field and is used as the list for every
		/// channel.
		/// </summary>
		public Boolean GetRangeEnum(out String[] enumItems, out Int32[] ids)
		{
			return m_ecatModule.GetEnumItems(String.Format(AiChannelPrefix, 0) + UiControlFieldValueRange, out enumItems, out ids);
		} // GetRangeEnum

		public Boolean GetRange(Int32 channel, ref Int32 id)
		{
			String fieldName = String.Format(AiChannelPrefix, channel) + UiControlFieldValueRange;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				id = Convert.ToInt32(value);
				return true;
			}
			return false;
		} // GetRange

		/// <summary>
		/// Reads the cached range instead of the module and always returns true. A channel outside
		/// the cache throws IndexOutOfRangeException.
		/// </summary>
		public Boolean GetRangeHighLow(Int32 channel, ref Single high, ref Single low)
		{
			high = (Single)m_channelTransferInfo[channel].rangeInfo.fHigh;
			low = (Single)m_channelTransferInfo[channel].rangeInfo.fLow;
			return true;
		} // GetRangeHighLow

		/// <summary>
		/// Looks up the name by the id's position in the ids array. An unknown id falls back to the
		/// first name. The return value only says whether the enum list was fetched.
		/// </summary>
		public Boolean GetRangeName(Int32 id, ref String rangeName)
		{
			String[] enumItems;
			Int32[] ids;
			Int32 idIndex = 0;
			Boolean ret = GetRangeEnum(out enumItems, out ids);
			if (ret)
			{
				idIndex = Array.IndexOf(ids, id);
				if (idIndex == -1)
				{
					rangeName = enumItems[0];
					return ret;
				}
				rangeName = enumItems[idIndex];
			}
			return ret;
		} // GetRangeName

		/// <summary>
		/// The cache is refreshed only after the write succeeds, so later conversions follow the
		/// new range.
		/// </summary>
		public Boolean SetRange(Int32 channel, Int32 id)
		{
			String fieldName = String.Format(AiChannelPrefix, channel) + UiControlFieldValueRange;
			if (m_ecatModule.SetConfigByName(fieldName, id))
			{
				ReflashChannelTransferInfo(channel);
				return true;
			}
			return false;
		} // SetRange

		public Boolean GetSamplingRateEnum(out String[] enumItems, out Int32[] ids)
		{
			return m_ecatModule.GetEnumItems(BrilatiaAiModule.CfgFieldAiSamplingRate, out enumItems, out ids);
		}

		/// <summary>
		/// The config value is converted to UInt16 and returned as the selected row index of the
		/// sampling-rate enum.
		/// </summary>
		public Boolean GetSamplingRate(ref UInt16 id)	 // id is selected row Index
		{
			String fieldName = BrilatiaAiModule.CfgFieldAiSamplingRate;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				id = Convert.ToUInt16(value);
				return true;
			}
			return false;
		}

		public Boolean SetSamplingRate(UInt16 id)// id is selected row Index
		{
			String fieldName = BrilatiaAiModule.CfgFieldAiSamplingRate;
			return m_ecatModule.SetConfigByName(fieldName, id);
		}

		public Boolean GetBurnOutReactEnum(out String[] enumItems, out Int32[] ids)
		{
			return m_ecatModule.GetEnumItems(String.Format(AiChannelPrefix, 0) + UiControlFieldSetBurnOutReact, out enumItems, out ids);
		} // GetBurnOutReactEnum

		public Boolean SetBurnOutEnable(Int32 channel, Boolean enabled)
		{
			String fieldName = String.Format(AiChannelPrefix, channel) + UiControlFieldEnableBurnOut;
			return m_ecatModule.SetConfigByName(fieldName, enabled);
		}

		public Boolean GetBurnOutEnable(Int32 channel, ref Boolean enabled)
		{
			String fieldName = String.Format(AiChannelPrefix, channel) + UiControlFieldEnableBurnOut;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				enabled = Convert.ToBoolean(value);
				return true;
			}
			return false;
		}

		public Boolean GetBurnoutReact(Int32 channel, ref Int32 id)
		{
			String fieldName = String.Format(AiChannelPrefix, channel) + UiControlFieldSetBurnOutReact;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				id = Convert.ToInt32(value);
				return true;
			}
			return false;
		}

		public Boolean SetBurnoutReact(Int32 channel, Int32 id)
		{
			String fieldName = String.Format(AiChannelPrefix, channel) + UiControlFieldSetBurnOutReact;
			return m_ecatModule.SetConfigByName(fieldName, id);
		} // SetBurnoutReact

		/// <summary>
		/// RetriveInputPdo runs first, so every field below comes from the same fetched input
		/// image. On failure the out array stays null. Each field is read on its own, and a field
		/// that can't be read keeps its default of 0 or false.
		/// </summary>
		public Boolean ReadInputData(out AiInputData[] aiInputData)
		{
			aiInputData = null;
			if (m_ecatModule.RetriveInputPdo())
			{
				UInt32 n_Channels = m_ecatModule.GetChannelCount();
				aiInputData = new AiInputData[n_Channels];
				for (Int32 i = 0; i < n_Channels; i++)
				{
					String fieldName = String.Format(BrilatiaAiModule.AiChannelPrefix, i) + BrilatiaAiModule.InputPdoFieldRaw;
					Object value;
					if (m_ecatModule.GetInputPdoField(fieldName, out value))
						aiInputData[i].rawData = Convert.ToUInt16(value);
					// When the Scale field can be read, its value is converted through the cache.
					// Otherwise the raw counts read just above are converted through the range, so
					// a channel without Raw ends up with the range's low value.
					fieldName = String.Format(BrilatiaAiModule.AiChannelPrefix, i) + BrilatiaAiModule.InputPdoFieldScale;
					if (m_ecatModule.GetInputPdoField(fieldName, out value))
						aiInputData[i].scaledData = AiTranserToScaleData(value, m_channelTransferInfo[i]);
					else
						aiInputData[i].scaledData =
							AiTranserToScaleData(aiInputData[i].rawData, m_channelTransferInfo[i]);
					// The BurnOut, OverRange and UnderRange flags go into separate fields and are
					// not combined.
					fieldName = String.Format(BrilatiaAiModule.AiChannelPrefix, i) + BrilatiaAiModule.InputPdoFieldBurnOut;
					if (m_ecatModule.GetInputPdoField(fieldName, out value))
						aiInputData[i].burnoutStatus = Convert.ToBoolean(value);
					fieldName = String.Format(BrilatiaAiModule.AiChannelPrefix, i) + BrilatiaAiModule.InputPdoFieldOverRange;
					if (m_ecatModule.GetInputPdoField(fieldName, out value))
						aiInputData[i].burnoutOverRange = Convert.ToBoolean(value);
					fieldName = String.Format(BrilatiaAiModule.AiChannelPrefix, i) + BrilatiaAiModule.InputPdoFieldUnderRange;
					if (m_ecatModule.GetInputPdoField(fieldName, out value))
						aiInputData[i].burnoutUnderRange = Convert.ToBoolean(value);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// enabled is set to false before the lookup, so the out argument has a value even when the
		/// read fails.
		/// </summary>
		public Boolean GetLocateModuleEnable(out Boolean enabled)
		{
			String fieldName = BrilatiaAiModule.CfgFieldLocateModule;
			enabled = false;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				enabled = Convert.ToBoolean(value);
				return true;
			}
			return false;
		}

		public Boolean SetLocateModuleEnable(Boolean enabled)
		{
			String fieldName = BrilatiaAiModule.CfgFieldLocateModule;
			return m_ecatModule.SetConfigByName(fieldName, enabled);
		}

		public Boolean GetWindFlowEnable(ref Boolean enabled)
		{
			String fieldName = BrilatiaAiModule.CfgFieldUnderWindFlow;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				enabled = Convert.ToBoolean(value);
				return true;
			}
			return false;
		}

		public Boolean SetWindFlowEnable(Boolean enabled)
		{
			String fieldName = BrilatiaAiModule.CfgFieldUnderWindFlow;
			return m_ecatModule.SetConfigByName(fieldName, enabled);
		}

		#region PrivateMembers
		/// <summary>
		/// Whether scaled transfer is used depends on channel 0's Scale field being supported, and
		/// that decision applies to whichever channel is being refreshed.
		/// </summary>
		private void ReflashChannelTransferInfo(Int32 channel)
		{
			Boolean enabledScaledTransfer = false;
			if (m_ecatModule.IsInputPdoSupported(String.Format(BrilatiaAiModule.AiChannelPrefix, 0) + BrilatiaAiModule.InputPdoFieldScale))
				enabledScaledTransfer = true;
			UpdateChannelTransferInfo(channel, enabledScaledTransfer);
		}

		/// <summary>
		/// Scans the whole range table, so if several entries share a gain code the last one wins.
		/// If GetRange fails the search uses gain code 0. If nothing matches, the freshly
		/// constructed ValueRangeInfo is cached.
		/// </summary>
		private void UpdateChannelTransferInfo(Int32 ch, Boolean supportedScaledTransfer)
		{
			ValueRangeInfo valRangeInfo = new ValueRangeInfo(); ;
			Int32 iGainCode = 0;
			Int32 idAmount = ECatModule.valueRangeTable.Length;
			GetRange(ch, ref iGainCode);
			for (Int32 indexId = 0; indexId < idAmount; indexId++)
			{
				if ((Int32)ECatModule.valueRangeTable[indexId].iGainCode == iGainCode)
					valRangeInfo = ECatModule.valueRangeTable[indexId];
			}
			m_channelTransferInfo[ch].transferedFromScaledData = supportedScaledTransfer;
			m_channelTransferInfo[ch].rangeInfo = valRangeInfo;
			// Scaled transfer uses resolution 32 and divides by 10 for gain codes in the inclusive
			// temperature span, and by 10000 for all others. For example, 2534 reads as 253.4 on a
			// temperature range and as 0.2534 otherwise. Unscaled transfer sets resolution 16 and
			// leaves scaledFactor as it was.
			if (supportedScaledTransfer)
			{
				m_channelTransferInfo[ch].resolution = 32;
				if (((Int32)valRangeInfo.iGainCode >= (Int32)ECatModule.Temperature_Gain_Start) && ((Int32)valRangeInfo.iGainCode <= (Int32)ECatModule.Temperature_Gain_End))
					m_channelTransferInfo[ch].scaledFactor = 10.0;
				else
					m_channelTransferInfo[ch].scaledFactor = 10000.0;
			}
			else
				m_channelTransferInfo[ch].resolution = 16;
		}

		/// <summary>
		/// The scaled path only divides. The raw path maps counts linearly onto the range: with a 0
		/// to 10 range at 16 bits, raw 32768 gives 10 * 32768 / 65535, about 5.0001. Raw counts go
		/// through Convert.ToUInt32, so a negative value throws.
		/// </summary>
		private Double AiTranserToScaleData(Object origData, ChannelTransferInfo info)
		{
			if (info.transferedFromScaledData)
				return Convert.ToDouble(origData) / info.scaledFactor;
			Double val = 0.0;
			UInt32 toConvertedData = Convert.ToUInt32(origData);
			Double recalValue = (info.rangeInfo.fHigh - info.rangeInfo.fLow) * toConvertedData;
			val = Math.Pow(2, info.resolution) - 1.0;
			return ((recalValue / val) + info.rangeInfo.fLow);
		}

		#endregion
	}

	/// <summary>
	/// Analog output wrapper. It uses the same field-name scheme and range cache as the input
	/// wrapper, plus output PDO writes.
	/// </summary>
	internal class BrilatiaAoModule
	{
		private static readonly String AoChannelPrefix = "AO{0}_";
		private static readonly String UiControlFieldChannel = "Channel";
		/// <summary>
		/// Formatted with only the channel index, so channel 2 gives "AO2". The same name is used
		/// for the output PDO write and for the readback input field.
		/// </summary>
		private static readonly String UiControlFieldAoOutput = "AO{0}";
		private static readonly String UiControlFieldAoOutputColumnName = "SetOut";
		private static readonly String UiControlFieldAoOutputRawColumnName = "SetOutRaw";
		private static readonly String InputPdoFieldOutputReadBack = "AO{0}";
		private static readonly String UiControlFieldOutputReadBackColumnName = "OutputReadBack";
		private static readonly String InputPdoFieldOutputRawReadBackColumnName = "OutputReadBackRaw";
		private static readonly String UiControlFieldValueRange = "Range";
		private static readonly String InputPdoFieldBurnOut = "BurnOut";
		private static readonly String UiControlEnableSlewRate = "EnSlewRate";
		private static readonly String UiControlSetSlewRate = "SlewRate";
		private static readonly String UiControlEnableSafeState = "EnSafeState";
		private static readonly String UiControlSetSafeStateValue = "SafeStateValue";

		private static readonly String CfgFieldLocateModule = "LocateModule";

		private ECatModule m_ecatModule;
		/// <summary>
		/// Indexed by channel. Every entry is built with scaled transfer off, so conversions here
		/// always use 16-bit counts.
		/// </summary>
		private AoChannelTransferInfo[] m_channelTransferInfo;

		/// <summary>
		/// Passes false for every channel, so resolution is 16 and scaledFactor is never used by
		/// the output conversions.
		/// </summary>
		public BrilatiaAoModule(ref ECatModule eCatModule)
		{
			m_ecatModule = eCatModule;
			UInt32 n_Channels = eCatModule.GetChannelCount();
			m_channelTransferInfo = new AoChannelTransferInfo[n_Channels];
			for (Int32 i = 0; i < n_Channels; i++)
				UpdateChannelTransferInfo(i, false);
		}

		public String GetModuleName()
		{
			DeviceInfo devInfo = m_ecatModule.GetDeviceInfo();
			return devInfo.ProductType;
		}

		public UInt32 GetChannelCount()
		{
			return m_ecatModule.GetChannelCount();
		}

		/// <summary>
		/// As on the input side, the enum list comes from channel 0 and serves all channels.
		/// </summary>
		public Boolean GetRangeEnum(out String[] enumItems, out Int32[] ids)
		{
			return m_ecatModule.GetEnumItems(string.Format(AoChannelPrefix, 0) + UiControlFieldValueRange, out enumItems, out ids);
		}

		public Boolean GetRangeHighLow(Int32 channel, ref Single high, ref Single low)
		{
			high = (Single)m_channelTransferInfo[channel].rangeInfo.fHigh;
			low = (Single)m_channelTransferInfo[channel].rangeInfo.fLow;
			return true;
		}

		/// <summary>
		/// Same lookup as the input wrapper. A negative index covers the -1 returned for an unknown
		/// id, which falls back to the first name.
		/// </summary>
		public Boolean GetRangeName(Int32 id, ref String rangeName)
		{
			String[] enumItems;
			Int32[] ids;
			Int32 idIndex = 0;
			Boolean ret = GetRangeEnum(out enumItems, out ids);
			if (ret)
			{
				idIndex = Array.IndexOf(ids, id);
				if (idIndex < 0)
				{
					rangeName = enumItems[0];
					return ret;
				}
				rangeName = enumItems[idIndex];
			}
			return ret;
		}

		public Boolean GetRange(Int32 channel, ref Int32 id)
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlFieldValueRange;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				id = Convert.ToInt32(value);
				return true;
			}
			return false;
		}

		/// <summary>
		/// The cache is rebuilt only on a successful write, still with scaled transfer off.
		/// </summary>
		public Boolean SetRange(Int32 channel, Int32 id)
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlFieldValueRange;
			if (m_ecatModule.SetConfigByName(fieldName, id))
			{
				UpdateChannelTransferInfo(channel, false);
				return true;
			}
			return false;
		}

		public Boolean GetSlewRateEnum(out String[] enumItems, out Int32[] ids)
		{
			return m_ecatModule.GetEnumItems(String.Format(BrilatiaAoModule.AoChannelPrefix, 0) + UiControlSetSlewRate, out enumItems, out ids);
		}

		/// <summary>
		/// The config value is used as a selection index into the slew-rate enum, not as a rate.
		/// </summary>
		public Boolean GetSlewRate(Int32 channel, ref Int32 id) //id is selece index.
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlSetSlewRate;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				id = Convert.ToInt32(value);
				return true;
			}
			return false;
		}

		public Boolean SetSlewRate(Int32 channel, Int32 id)			//id is selece index.
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlSetSlewRate;
			return m_ecatModule.SetConfigByName(fieldName, id);
		}

		/// <summary>
		/// Maps an id to its slew-rate display name by position, falling back to the first name for
		/// an unknown id.
		/// </summary>
		public Boolean GetSlewRateName(Int32 id, ref String enumName)
		{
			String[] enumItems;
			Int32[] ids;
			Int32 idIndex = 0;
			Boolean ret = GetSlewRateEnum(out enumItems, out ids);
			if (ret)
			{
				idIndex = Array.IndexOf(ids, id);
				if (idIndex == -1)
				{
					enumName = enumItems[0];
					return ret;
				}
				enumName = enumItems[idIndex];
			}
			return ret;
		}

		public Boolean SetSlewRateEnable(Int32 channel, Boolean enabled)
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlEnableSlewRate;
			return m_ecatModule.SetConfigByName(fieldName, enabled);
		} // set SlewRateEnable

		public Boolean GetSlewRateEnable(Int32 channel, ref Boolean enabled)
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlEnableSlewRate;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				enabled = Convert.ToBoolean(value);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Converts the engineering value to clamped counts using the channel's cached range, then
		/// stores those counts as the safe-state value. For example, 2.5 on a 0 to 10 range becomes
		/// 16384.
		/// </summary>
		public Boolean SetSafetyValueFloat(Int32 channel, Double safety)
		{
			UInt16 scaled = AoTranserToRawData(safety, m_channelTransferInfo[channel]);
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlSetSafeStateValue;
			return m_ecatModule.SetConfigByName(fieldName, scaled);
		}

		/// <summary>
		/// Writes the counts unchanged, with no range conversion.
		/// </summary>
		public Boolean SetSafetyValue(Int32 channel, UInt16 safety)
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlSetSafeStateValue;
			return m_ecatModule.SetConfigByName(fieldName, safety);
		} // SetSafetyValue

		/// <summary>
		/// Reverses SetSafetyValueFloat by converting the stored counts back through the cached
		/// range. A stored value that doesn't fit UInt16 throws in Convert.ToUInt16.
		/// </summary>
		public Boolean GetSaftyValueFloat(Int32 channel, ref Double safety)
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlSetSafeStateValue;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				safety = AoTranserToScaleData(value, m_channelTransferInfo[channel]);
				return true;
			}
			return false;
		} // GetSaftyValueFloat

		public Boolean GetSaftyValue(Int32 channel, ref UInt16 safety)
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlSetSafeStateValue;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				safety = Convert.ToUInt16(value);
				return true;
			}
			return false;
		}

		public Boolean SetSafetyValueEnable(Int32 channel, Boolean enabled)
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlEnableSafeState;
			return m_ecatModule.SetConfigByName(fieldName, enabled);
		}

		public Boolean GetSafetyValueEnable(Int32 channel, ref Boolean enabled)
		{
			String fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, channel) + UiControlEnableSafeState;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				enabled = Convert.ToBoolean(value);
				return true;
			}
			return false;
		} // GetSafetyValueEnable	

		/// <summary>
		/// Readback comes from the input field "AO{i}". Raw and scaled values are set together, and
		/// only when that field can be read, so a missing field leaves both at 0. Burnout is read
		/// from "AO{i}_BurnOut".
		/// </summary>
		public Boolean ReadInputData(out AoInputData[] aoInputData)
		{
			aoInputData = null;
			if (m_ecatModule.RetriveInputPdo())
			{
				UInt32 n_Channels = m_ecatModule.GetChannelCount();
				aoInputData = new AoInputData[n_Channels];
				for (Int32 i = 0; i < n_Channels; i++)
				{
					String fieldName = string.Format(InputPdoFieldOutputReadBack, i);
					Object value;
					if (m_ecatModule.GetInputPdoField(fieldName, out value))
					{
						aoInputData[i].rawData = Convert.ToUInt16(value);
						aoInputData[i].scaledData = AoTranserToScaleData(value, m_channelTransferInfo[i]);
					}
					fieldName = String.Format(BrilatiaAoModule.AoChannelPrefix, i) + InputPdoFieldBurnOut;
					if (m_ecatModule.GetInputPdoField(fieldName, out value))
						aoInputData[i].burnoutStatus = Convert.ToBoolean(value);
				}
				return true;
			}
			return false;
		} //ReadInputData

		/// <summary>
		/// Converts the value to counts with the cached range and writes them to the output PDO
		/// named "AO{channel}". Values outside the range are clamped by the conversion, not
		/// rejected.
		/// </summary>
		public Boolean SetCurrentValue(Int32 channel, Double value)
		{

			UInt16 toSetOut = AoTranserToRawData(value, m_channelTransferInfo[channel]);
			String fieldName = String.Format(BrilatiaAoModule.UiControlFieldAoOutput, channel);
			return m_ecatModule.SetOutputPdoByName(fieldName, toSetOut);
		} // SetCurrentValue

		/// <summary>
		/// enabled is set to false first, so the out argument has a value when the config read
		/// fails.
		/// </summary>
		public Boolean GetLocateModuleEnable(out Boolean enabled)
		{
			String fieldName = BrilatiaAoModule.CfgFieldLocateModule;
			enabled = false;
			Object value;
			if (m_ecatModule.GetConfigByName(fieldName, out value))
			{
				enabled = Convert.ToBoolean(value);
				return true;
			}
			return false;
		}

		public Boolean SetLocateModuleEnable(Boolean enabled)
		{
			String fieldName = BrilatiaAoModule.CfgFieldLocateModule;
			return m_ecatModule.SetConfigByName(fieldName, enabled);
		}

		#region Private

		/// <summary>
		/// Same range lookup as the input side: the last table match wins, gain code 0 is used when
		/// GetRange fails, and a default ValueRangeInfo is kept when nothing matches.
		/// </summary>
		private void UpdateChannelTransferInfo(Int32 ch, Boolean supportedScaledTransfer)
		{
			ValueRangeInfo valRangeInfo = new ValueRangeInfo(); ;
			Int32 iGainCode = 0;
			Int32 idAmount = ECatModule.valueRangeTable.Length;
			GetRange(ch, ref iGainCode);
			for (Int32 indexId = 0; indexId < idAmount; indexId++)
			{
				if ((Int32)ECatModule.valueRangeTable[indexId].iGainCode == iGainCode)
					valRangeInfo = ECatModule.valueRangeTable[indexId];
			}
			m_channelTransferInfo[ch].transferedFromScaledData = supportedScaledTransfer;
			m_channelTransferInfo[ch].rangeInfo = valRangeInfo;
			if (supportedScaledTransfer)
			{
				m_channelTransferInfo[ch].resolution = 32;
				if (((Int32)valRangeInfo.iGainCode >= (Int32)ECatModule.Temperature_Gain_Start) && ((Int32)valRangeInfo.iGainCode <= (Int32)ECatModule.Temperature_Gain_End))
					m_channelTransferInfo[ch].scaledFactor = 10.0;
				else
					m_channelTransferInfo[ch].scaledFactor = 10000.0;
			}
			else
				m_channelTransferInfo[ch].resolution = 16;
		}

		/// <summary>
		/// Divides the offset from fLow by the size of one count, then rounds and clamps to 0
		/// through 65535. With a 0 to 10 range at 16 bits, one count is 10/65535, so 2.5 gives
		/// 16383.75, which rounds to 16384. Values below fLow give 0 and values above fHigh give
		/// 65535.
		/// </summary>
		private UInt16 AoTranserToRawData(Object origData, AoChannelTransferInfo info)
		{
			Double val = 0.0;
			Double toConvertedData = Convert.ToDouble(origData);
			val = info.rangeInfo.fHigh - info.rangeInfo.fLow;
			val /= Math.Pow(2, info.resolution) - 1.0;
			Double counts = Math.Round((toConvertedData - info.rangeInfo.fLow) / val);
			return (UInt16)Math.Min(Math.Max(counts, 0.0), (Double)UInt16.MaxValue);
		}

		/// <summary>
		/// Inverse of AoTranserToRawData: 16384 counts on a 0 to 10 range gives 10 * 16384 / 65535,
		/// about 2.50004. The input must fit UInt16.
		/// </summary>
		private Double AoTranserToScaleData(Object origData, AoChannelTransferInfo info)
		{
			Double val = 0.0;
			UInt16 toConvertedData = Convert.ToUInt16(origData);
			Double recalValue = (info.rangeInfo.fHigh - info.rangeInfo.fLow) * toConvertedData;
			val = Math.Pow(2, info.resolution) - 1.0;
			return ((recalValue / val) + info.rangeInfo.fLow);
		}

		#endregion
	}
	#endregion
}

/*
 * Describes one function as a list of per-device FmEntry objects plus a type that decides how each
 * entry's size is computed. FmCatalog creates a function, checks IsFmEntryExisted and then calls
 * AddFmEntryForSDO, which derives the entry's bit and byte sizes from the object dictionary entry
 * and appends it. The start address begins at 0xffffffff and the total size at zero.
 */
using System;
using System.Collections.Generic;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm
{
    public class FmFunction
    {
        public FmFunction(string funcName, FunctionType funcType, FunctionBitMap funcBitMap)
        {
            entryList = new List<FmEntry>();
            functionName = funcName;
            functionType = funcType;
            functionBitMap = funcBitMap;
            auxiliaryKeyList = new List<string>(); ;
            starttAddress = 0xffffffff;
            totalDataSize = 0;
            isSelected = true;
        }
        public FmKey key;
        public List<FmEntry> entryList;
        public string functionName;
        public FunctionType functionType;
        public List<string> auxiliaryKeyList;
        public FunctionBitMap functionBitMap;
        public uint starttAddress;
        public uint totalDataSize;
        public bool isSelected;

        internal void RemoveFmEntryByDeviceName(string deviceName)
        {
            // Scans from the end and removes only the last entry with this device name; any
            // earlier entries with the same name stay.
            for (int i = this.entryList.Count - 1; i >= 0; i--)
            {
                if (this.entryList[i].deviceName == deviceName)
                {
                    this.entryList.RemoveAt(i);
                    break;
                }
            }

        }

        /// <summary>
        /// True when any entry has this device name; false on an empty list.
        /// </summary>
        internal bool IsFmEntryExisted(string deviceName)
        {
            bool isExisted = false;
            for (int i = this.entryList.Count - 1; i >= 0; i--)
            {
                if (this.entryList[i].deviceName == deviceName)
                {
                    isExisted = true;
                    break;
                }
            }
            return isExisted;
        }

        internal void AddFmEntryForSDO(EcatOdEntry entry, string deviceName, string keyName, int subDeviceId)
        {
            uint aligned8Bits = 8;
            uint aligned16Bits = 16;
            FmEntry fmentry = new FmEntry(deviceName, keyName);
            fmentry.subDeviceId = subDeviceId;
            fmentry.dataSourceType = BrilatiaHelperFunc.DataSourceType.SDO;
            fmentry.indexStart = entry.Index;
            fmentry.indexEnd = entry.Index;
            fmentry.indexSubStart = entry.SubIndex;
            fmentry.indexSubEnd = entry.SubIndex;
            fmentry.dataType = entry.Type;
            // Add a blank auxiliary key.
            if (entry.BitSize == 1 && auxiliaryKeyList.Count == 0)
            {
                auxiliaryKeyList.Add("");
            }
            // Common statement for FunctionType.SingleKey and others
            fmentry.instantCount = 1;
            fmentry.dataSizePerKey = (uint)entry.BitSize;
            // Size per key is in bits, and totalDataSize rounds up to whole bytes: BitSize 12
            // gives 12 / 8 = 1 with remainder 4, so 2 bytes.
            if (this.functionType == FunctionType.SingleKey)
            {
                fmentry.dataSizePerKey = (uint)entry.BitSize;
                fmentry.instantDataSize = fmentry.dataSizePerKey;
                uint totalDataSize = (fmentry.instantDataSize * fmentry.instantCount) / aligned8Bits;
                if ((fmentry.instantDataSize * fmentry.instantCount) % aligned8Bits != 0)
                {
                    totalDataSize++;
                }
                fmentry.totalDataSize = totalDataSize;
            }
            else
            {
                // Aligned types reserve 8 or 16 bits per key bit, and any type other than
                // SingleKey and EightBitAlignedKey falls to 16. A 1-bit entry under
                // SixteenBitAlignedKey gets instantDataSize 16 and totalDataSize 16 / 8 = 2 bytes,
                // with no rounding step.
                if (functionType == FunctionType.EightBitAlignedKey)
                {
                    fmentry.instantDataSize = fmentry.dataSizePerKey * aligned8Bits;
                }
                else
                {
                    fmentry.instantDataSize = fmentry.dataSizePerKey * aligned16Bits;
                }
                fmentry.totalDataSize = (fmentry.instantDataSize * fmentry.instantCount) / aligned8Bits;
            }
            fmentry.isManuallyAdded = true;
            this.entryList.Add(fmentry);
        }


    }
}

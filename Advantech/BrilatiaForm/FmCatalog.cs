/*
 * Groups FmFunction objects under a named catalog and fills them from object dictionary entries:
 * AddSdoEntryToFmFunction looks up a function by name through GetFmFunction, creates it when
 * absent, then has that function add an SDO entry for the device. The catalog's start address
 * begins at 0xffffffff and its total size at zero.
 */
using System.Collections.Generic;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm
{
    public class FmCatalog
    {
        public FmCatalog(string catalog_name, CatalogType catalog_Type)
        {
            catalogName = catalog_name;
            functionList = new List<FmFunction>();
            starttAddress = 0xffffffff;
            totalDataSize = 0;
            isSelected = true;
            catalogType = catalog_Type;
        }
        public List<FmFunction> functionList;
        public string catalogName;
        public uint starttAddress;
        public uint totalDataSize;
        public bool isSelected;
        public CatalogType catalogType;


        /// <summary>
        /// Linear search by functionName that returns the first match, or null when the list is
        /// empty or no name matches.
        /// </summary>
        internal FmFunction GetFmFunction(string odName)
        {
            FmFunction funciton = null;
            foreach (var item in functionList)
            {
                if (item.functionName == odName)
                {
                    funciton = item;
                    break;
                }
            }
            return funciton;
        }
        internal void AddSdoEntryToFmFunction(EcatOdEntry ecatOdEntry, string functionName, string deviceName, int subDeviceId)
        {
            FmFunction existedFmFunction = this.GetFmFunction(functionName);
            if (existedFmFunction == null)
            {
                // The type is chosen only when the function is first created, so later entries
                // with another bit size keep the first entry's type; a 1-bit entry gives
                // SixteenBitAlignedKey, any other size gives SingleKey.
                FunctionType enFunType = FunctionType.SingleKey;
                if (ecatOdEntry.BitSize == 1)
                {
                    // digital input or output, need to be aligned to 16 bits
                    enFunType = FunctionType.SixteenBitAlignedKey;
                }
                existedFmFunction = new FmFunction(functionName, enFunType, FunctionBitMap.bit_64);
                this.functionList.Add(existedFmFunction);
            }
            if (!existedFmFunction.IsFmEntryExisted(deviceName))
            {
                //FM is allowed to create muliple entries of a device with different OD names.
                existedFmFunction.AddFmEntryForSDO(ecatOdEntry, deviceName, functionName, subDeviceId);
            }
        }
    }
}

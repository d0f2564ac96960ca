using System.Collections.Generic;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm.ConfigPages
{
    /// <summary>
    /// The key catalogs of the flexible Modbus and EtherNet/IP maps: each catalog groups the
    /// functions of one kind of module (DO, AO, counter, ...) and each function names the key it
    /// takes from the modules. A key is a feature name of ValvaVia's module wrappers: the PDO entry (a
    /// status or control catalog) or configuration entry of the module's first channel is found
    /// from it (GetPdoName), and the module's channel count gives the instances.
    /// </summary>
    public static class FlexibleModbusTableHelper
    {
        public enum InstantInfoType
        {
            InstantDataSize,
            InstantIndexOffset
        }

        // the module kind of each catalog, to find a sub-device's module for it
        private static readonly Dictionary<string, FunctionBitMap> s_catalogFunction = new Dictionary<string, FunctionBitMap>();

        private static FunctionType Aligned(FlexAlignment alignment)
        {
            return alignment == FlexAlignment.EightBits ? FunctionType.EightBitAlignedKey : FunctionType.SixteenBitAlignedKey;
        }

        /// <summary>
        /// Adds a catalog of functions of one module kind; each function is (name, type, key).
        /// A function's key is its only auxiliary key (the flexible tree sizes a function by its
        /// auxiliary keys), so an aligned function's key is taken at bit 0.
        /// </summary>
        private static void AddCatalog(List<FmCatalog> catalogList, string catalogName, CatalogType catalogType, FunctionBitMap bitMap, params object[] functions)
        {
            FmCatalog catalog = new FmCatalog(catalogName, catalogType);
            for (int i = 0; i + 2 < functions.Length; i += 3)
            {
                FmFunction function = new FmFunction((string)functions[i], (FunctionType)functions[i + 1], bitMap);
                function.key.keyName = (string)functions[i + 2];
                function.key.alaisName = (string)functions[i];
                function.auxiliaryKeyList.Add(function.key.keyName);
                catalog.functionList.Add(function);
            }
            lock (s_catalogFunction)
                s_catalogFunction[catalogName] = bitMap;
            catalogList.Add(catalog);
        }

        public static void RegAddDoControlCatalog(List<FmCatalog> catalogList)
        {
            AddCatalog(catalogList, "DO Control", CatalogType.catalogControl, FunctionBitMap.DO,
                "DO Value", FunctionType.SixteenBitAlignedKey, "DO{0}");
        }

        public static void RegAddAoControlCatalog(List<FmCatalog> catalogList)
        {
            AddCatalog(catalogList, "AO Control", CatalogType.catalogControl, FunctionBitMap.AO,
                "AO Value", FunctionType.SingleKey, "Raw");
        }

        public static void RegAddCounterControlCatalog(List<FmCatalog> catalogList, FlexAlignment alignment)
        {
            AddCatalog(catalogList, "Counter Control", CatalogType.catalogControl, FunctionBitMap.CNT,
                "Set Counter Value", FunctionType.SingleKey, "Set_Counter_Value",
                "Set Counter", Aligned(alignment), "Set_Counter");
        }

        public static void RegAddSystemControlCatalog(List<FmCatalog> catalogList)
        {
            AddCatalog(catalogList, "System Control", CatalogType.catalogControl, FunctionBitMap.General,
                "Module Control", FunctionType.SingleKey, "Control");
        }

        public static void RegAddDiStatusCatalog(List<FmCatalog> catalogList)
        {
            AddCatalog(catalogList, "DI Status", CatalogType.catalogStatus, FunctionBitMap.DI,
                "DI Value", FunctionType.SixteenBitAlignedKey, "DI{0}");
        }

        public static void RegAddAoStatusCatalog(List<FmCatalog> catalogList, FlexAlignment alignment)
        {
            AddCatalog(catalogList, "AO Status", CatalogType.catalogStatus, FunctionBitMap.AO,
                "AO Read Back", FunctionType.SingleKey, "ReadBack",
                "AO Burn Out", Aligned(alignment), "BurnOut");
        }

        public static void RegAddAiStatusCatalog(List<FmCatalog> catalogList, FlexAlignment alignment)
        {
            AddCatalog(catalogList, "AI Status", CatalogType.catalogStatus, FunctionBitMap.AI,
                "AI Value", FunctionType.SingleKey, "Raw",
                "AI Burn Out", Aligned(alignment), "BurnOut");
        }

        public static void RegAddCounterStatusCatalog(List<FmCatalog> catalogList, FlexAlignment alignment)
        {
            AddCatalog(catalogList, "Counter Status", CatalogType.catalogStatus, FunctionBitMap.CNT,
                "Counter Value", FunctionType.SingleKey, "Counter_Value",
                "Over Flow", Aligned(alignment), "Over_Flow");
        }

        public static void RegAddSystemStatusCatalog(List<FmCatalog> catalogList)
        {
            AddCatalog(catalogList, "System Status", CatalogType.catalogStatus, FunctionBitMap.General,
                "Module Status", FunctionType.SingleKey, "Status");
        }

        public static void RegAddDoConfigCatalog(List<FmCatalog> catalogList, FlexAlignment alignment)
        {
            AddCatalog(catalogList, "DO Config", CatalogType.catalogConfig, FunctionBitMap.DO,
                "DO Safe State", Aligned(alignment), "EnSafeState");
        }

        public static void RegAddAoConfigCatalog(List<FmCatalog> catalogList, FlexAlignment alignment)
        {
            AddCatalog(catalogList, "AO Config", CatalogType.catalogConfig, FunctionBitMap.AO,
                "AO Range", FunctionType.SingleKey, "Range");
        }

        public static void RegAddAiConfigCatalog(List<FmCatalog> catalogList, FlexAlignment alignment)
        {
            AddCatalog(catalogList, "AI Config", CatalogType.catalogConfig, FunctionBitMap.AI,
                "AI Range", FunctionType.SingleKey, "Range");
        }

        public static void RegAddCounterConfigCatalog(List<FmCatalog> catalogList)
        {
            AddCatalog(catalogList, "Counter Config", CatalogType.catalogConfig, FunctionBitMap.CNT,
                "Counter Mode", FunctionType.SingleKey, "Mode_Select");
        }

        public static void RegAddModuleConfigCatalog(List<FmCatalog> catalogList, FlexAlignment alignment)
        {
            AddCatalog(catalogList, "Module Config", CatalogType.catalogConfig, FunctionBitMap.DI,
                "DI Filter Time", FunctionType.SingleKey, "DI_FilterTime",
                "DI Enable Filter", Aligned(alignment), "DI_EnFilter");
        }

        public static void CoilAddDoControlCatalog(List<FmCatalog> catalogList)
        {
            RegAddDoControlCatalog(catalogList);
        }

        public static void CoilAddCounterControlCatalog(List<FmCatalog> catalogList)
        {
            AddCatalog(catalogList, "Counter Control", CatalogType.catalogControl, FunctionBitMap.CNT,
                "Set Counter", FunctionType.SixteenBitAlignedKey, "Set_Counter");
        }

        public static void CoilAddDiStatusCatalog(List<FmCatalog> catalogList)
        {
            RegAddDiStatusCatalog(catalogList);
        }

        public static void CoilAddAoStatusCatalog(List<FmCatalog> catalogList)
        {
            AddCatalog(catalogList, "AO Status", CatalogType.catalogStatus, FunctionBitMap.AO,
                "AO Burn Out", FunctionType.SixteenBitAlignedKey, "BurnOut");
        }

        public static void CoilAddAiStatusCatalog(List<FmCatalog> catalogList)
        {
            AddCatalog(catalogList, "AI Status", CatalogType.catalogStatus, FunctionBitMap.AI,
                "AI Burn Out", FunctionType.SixteenBitAlignedKey, "BurnOut");
        }

        public static void CoilAddCounterStatusCatalog(List<FmCatalog> catalogList)
        {
            AddCatalog(catalogList, "Counter Status", CatalogType.catalogStatus, FunctionBitMap.CNT,
                "Over Flow", FunctionType.SixteenBitAlignedKey, "Over_Flow");
        }

        /// <summary>
        /// The module's entry name of the key for its first channel: an input PDO entry for a
        /// status catalog, an output PDO entry for a control catalog, a configuration entry
        /// otherwise. "" when the sub-device has no module of the function.
        /// </summary>
        public static string GetPdoName(IBrilatiaModule module, CatalogType catalogType, string keyName)
        {
            if (module == null)
                return "";
            switch (catalogType)
            {
                case CatalogType.catalogStatus:
                    return module.GetInputPdoEntryName(keyName, 0);
                case CatalogType.catalogControl:
                    return module.GetOutputPdoEntryName(keyName, 0);
                default:
                    return module.GetCfgEntryName(keyName, 0);
            }
        }

        public static bool GetCatalogByName(string catalogName, ref List<FmCatalog> catalogList, out FmCatalog catalog)
        {
            catalog = catalogList == null ? null : catalogList.Find(c => c.catalogName == catalogName);
            return catalog != null;
        }

        public static bool GetFunctionByName(string functionName, ref List<FmFunction> functionList, out FmFunction function)
        {
            function = functionList == null ? null : functionList.Find(f => f.functionName == functionName);
            return function != null;
        }

        /// <summary>
        /// The instances (channels) of the catalog's module kind on the sub-device, 1 when it has
        /// none; paraInterval takes the channel's input data size or index offset.
        /// </summary>
        public static uint GetInstantInfo(ECatSys ecatSys, int subDeviceId, string catalogName, InstantInfoType infoType, ref uint paraInterval)
        {
            FunctionBitMap bitMap;
            lock (s_catalogFunction)
            {
                if (!s_catalogFunction.TryGetValue(catalogName, out bitMap))
                    return 1;
            }
            IBrilatiaModule module = ecatSys.GetModule(subDeviceId, bitMap);
            if (module == null || module.GetChannelCount() == 0)
                return 1;
            paraInterval = infoType == InstantInfoType.InstantDataSize ? module.GetChannelInputDataSize() : module.GetChannelInputIndexOffset();
            return module.GetChannelCount();
        }
    }
}

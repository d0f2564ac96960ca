/*
 * Recomputes the flexible-mode layout from scratch on every call: each catalog, function and entry
 * is reset first, then two running counters assign addresses in list order, so moving a catalog or
 * function in the list shifts every address after it. Control and status catalogs share one
 * counter; configuration catalogs share the other.
 */
using System.Collections.Generic;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm.ConfigPages
{
    public partial class FlexibleModeHelper
    {
        /// <summary>
        /// Places the selected functions' entries one after another: the process data (control
        /// and status catalogs) from flexibleModeSubModuleStartAddress, the SDO data (configuration
        /// catalogs) from flexibleModeSubModuleSdoStartAddress. Registers take two bytes each, an
        /// odd size padded; coils one bit each. What is not selected gets no address
        /// (uint.MaxValue) and no size.
        /// </summary>
        private void UpdateStartAddress(List<FmCatalog> deviceViewCatalogList, ModbusCommandType modbusType)
        {
            if (deviceViewCatalogList == null)
                return;
            // The counters are local, so nothing carries over between calls or between the coil
            // and register lists.
            uint pdoAddress = flexibleModeSubModuleStartAddress;
            uint sdoAddress = flexibleModeSubModuleSdoStartAddress;
            foreach (FmCatalog catalog in deviceViewCatalogList)
            {
                // uint.MaxValue means unset here; the first placed entry below replaces it.
                catalog.starttAddress = uint.MaxValue;
                catalog.totalDataSize = 0;
                bool isSdo = catalog.catalogType == CatalogType.catalogConfig;
                foreach (FmFunction func in catalog.functionList)
                {
                    func.starttAddress = uint.MaxValue;
                    func.totalDataSize = 0;
                    foreach (FmEntry entry in func.entryList)
                    {
                        // This is tested per entry, so every entry of an unselected catalog or
                        // function is also marked unplaced.
                        if (!catalog.isSelected || !func.isSelected)
                        {
                            entry.flexStartAddr = uint.MaxValue;
                            continue;
                        }
                        uint size = entry.totalDataSize;
                        uint length;
                        // Coils advance one address per bit, so a 3-byte entry takes 24 coils.
                        // Registers round bytes up to words, so 3 bytes become 4 and take 2
                        // addresses.
                        if (modbusType == ModbusCommandType.Discrete_Output_Coils)
                            length = size * 8;
                        else
                        {
                            if (size % 2 > 0)
                                size++;
                            length = size / 2;
                        }
                        entry.flexStartAddr = isSdo ? sdoAddress : pdoAddress;
                        if (isSdo)
                            sdoAddress += length;
                        else
                            pdoAddress += length;
                        if (func.starttAddress == uint.MaxValue)
                            func.starttAddress = entry.flexStartAddr;
                        // Totals add the padded byte size, not the address length.
                        func.totalDataSize += size;
                        if (catalog.starttAddress == uint.MaxValue)
                            catalog.starttAddress = entry.flexStartAddr;
                        catalog.totalDataSize += size;
                    }
                }
            }
        }
    }
}

/*
 * Enums for catalog kinds and the column order of a column tree view.
 */
using Aga.Controls;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm
{
    public enum CatalogType
    {
        catalogStatus,
        catalogControl,
        catalogConfig
    }

    public enum ColumnTreeViewColumnDefine
    {
        Name,
        Value,
        ModbusAddress,
        ModbusAddress2,
        /// <summary>
        /// Value 4, the count of the columns above it.
        /// </summary>
        MaxColumnCount
    }
}

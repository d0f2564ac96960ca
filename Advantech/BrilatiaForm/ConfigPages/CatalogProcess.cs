/*
 * Sets the isSelected flags on FmCatalog and FmFunction objects in place, finding them by name.
 * Nothing is returned, and a name that matches nothing changes nothing.
 */
using System.Collections.Generic;

namespace Advantech.BrilatiaForm.ConfigPages
{
    /// <summary>
    /// Marks which catalogs and functions of a flexible map's device view are selected.
    /// </summary>
    public static class CatalogProcess
    {
        /// <summary>
        /// Clears the flags at both levels, catalogs and all their functions.
        /// </summary>
        public static void ClearSelectedNode(List<FmCatalog> catalogList)
        {
            foreach (FmCatalog catalog in catalogList)
            {
                catalog.isSelected = false;
                foreach (FmFunction function in catalog.functionList)
                    function.isSelected = false;
            }
        }

        /// <summary>
        /// Every catalog with the name is set, but its functions keep their own flags.
        /// </summary>
        public static void SetCatalogSelectionState(List<FmCatalog> catalogList, string catalogName, bool isSelected)
        {
            foreach (FmCatalog catalog in catalogList)
            {
                if (catalog.catalogName == catalogName)
                    catalog.isSelected = isSelected;
            }
        }

        /// <summary>
        /// Only functions inside catalogs of the given name are looked at. A function name shared
        /// by two such catalogs sets both.
        /// </summary>
        public static void SetFunctionSelectionState(List<FmCatalog> catalogList, string catalogName, string functionName, bool isSelected)
        {
            foreach (FmCatalog catalog in catalogList)
            {
                if (catalog.catalogName != catalogName)
                    continue;
                foreach (FmFunction function in catalog.functionList)
                {
                    if (function.functionName == functionName)
                        function.isSelected = isSelected;
                }
            }
        }
    }
}

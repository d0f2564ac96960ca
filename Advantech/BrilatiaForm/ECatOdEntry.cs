using System;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// 此CLASS用於存放 INPUT OUTPUT OD ENTRY
    /// </summary>
    public class EcatOdEntry : TypeSubItemEntry
    {
        /// <summary>
        /// ODENTRY(哪個index)
        /// </summary>
        public uint Index;
        /// <summary>
        /// Adds the object index to the sub-item fields it inherits, so one entry names both index
        /// and sub-index.
        /// </summary>
        public EcatOdEntry()
        {
        }
    }
}

using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>
    /// Model type of Adam-6100 Series.
    /// </summary>
    public enum Adam6100Type
    {
        /// <summary>
        /// Non
        /// </summary>
        Non = 0,
        /// <summary>
        /// Model "6117"
        /// </summary>
        Adam6117 = 6117,
        /// <summary>
        /// Model "6118"
        /// </summary>
        Adam6118 = 6118,
        /// <summary>
        /// Model "6124"
        /// </summary>
        Adam6124 = 6124,
        /// <summary>
        /// Model "6150"
        /// </summary>
        Adam6150 = 6150,
        /// <summary>
        /// Model "6151"
        /// </summary>
        Adam6151 = 6151,
        /// <summary>
        /// Model "6155"
        /// </summary>
        Adam6155 = 6155,
        /// <summary>
        /// Model "6160"
        /// </summary>
        Adam6160 = 6160,
    }
}

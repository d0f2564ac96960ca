/*
 * Defines three counter panel kinds, numbered 1, 2 and 3.
 */
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    public enum CounterPanelType
    { 
        /// <summary>
        /// Numbering starts at 1, so default value 0 matches no member.
        /// </summary>
        Non = 1,
        Counter,
        Source
    }
}

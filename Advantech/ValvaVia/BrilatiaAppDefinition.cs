/*
 * Holds two shared suffix strings, "Raw" and "ReadBack", for appending to names.
 */
using Advantech.ValvaVia;


namespace Advantech.ValvaVia
{
    public class BrilatiaAppDefinition
    {
        public const string AoChOutAppendedStr = "Raw";
        public const string AoChReadBackAppendedStr = "ReadBack";
    }
}

/*
 * Pairs two strings, alaisName and keyName, as the fields of one key.
 */
namespace Advantech.BrilatiaForm
{
   public struct FmKey
    {
        public string alaisName;
        public string keyName;
    }
}

/*
 * Message codes, where BinaryTransErr is the only member, with value 0.
 */
namespace Advantech.Adam
{
    public enum MsgCode
    {
        BinaryTransErr = 0,
    }
}

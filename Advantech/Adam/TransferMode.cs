/*
 * Says whether data moves as a byte array (0) or as a file stream (1).
 */
namespace Advantech.Adam
{
    public enum TransferMode
    {
        ByteArray = 0,
        FileStream = 1,
    }
}

namespace Advantech.RFID
{
    /// <summary>
    /// An RFID reader on a COM port: the port, the reader's address on it and, while the port is
    /// open, its handle in RFIDReaderLib.
    /// </summary>
    public class RFIDReaderObj
    {
        // 0 while the port is not open
        public int portHandler = 0;
        public int comPort = 0;
        public int comAddress = 1;
        public string readerName = "";
        public string firmware = "";
    }
}

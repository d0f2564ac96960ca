namespace Advantech.RFID
{
    /// <summary>
    /// The RFID tag of an ADAM module in the reader's field: its EPC and the module it belongs to
    /// (the module's number, "4117"); bIsOnLineMode is true while the module is powered and
    /// answers commands through the tag, false when only the tag's memory is reached.
    /// </summary>
    public class RFIDTagObj
    {
        public string epc = "";
        public string moduleId = "";
        public bool bIsOnLineMode = false;
    }
}

namespace Advantech.Adam
{
    /// <summary>
    /// An item of an alarm type list: its label and its code (the list's display and value members).
    /// </summary>
    public class AlarmType
    {
        public string Label { get; set; }
        public AlarmTypeCode AlarmTypeCode { get; set; }

        public AlarmType(string i_szLabel, AlarmTypeCode i_code)
        {
            Label = i_szLabel;
            AlarmTypeCode = i_code;
        }
    }

    /// <summary>
    /// An item of a slot list: its label (e.g. "S2: APAX-5017") and the slot number.
    /// </summary>
    public class ComboBoxSlot
    {
        public string Label { get; set; }
        public int SlotID { get; set; }

        public ComboBoxSlot(string i_szLabel, int i_iSlotID)
        {
            Label = i_szLabel;
            SlotID = i_iSlotID;
        }
    }

    /// <summary>
    /// An item of a channel list: its label (e.g. "Ch3") and the channel number.
    /// </summary>
    public class ComboBoxCh
    {
        public string Label { get; set; }
        public int ChID { get; set; }

        public ComboBoxCh(string i_szLabel, int i_iChID)
        {
            Label = i_szLabel;
            ChID = i_iChID;
        }
    }
}

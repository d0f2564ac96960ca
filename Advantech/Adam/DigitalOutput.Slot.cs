namespace Advantech.Adam
{
    /// <summary>
    /// The watchdog mask of an ADAM-5000 slot's outputs, over a serial port (AdamCom) or an
    /// ADAM-5000/TCP's ASCII port (AdamSocket): the serial module's "~AAWM" (DigitalOutput.Serial.cs)
    /// with "Si" after the address, as the library's other slot forms. Not from the tree.
    /// </summary>
    public partial class DigitalOutput
    {
        /// <summary>"~AASiWM": the slot's outputs that go to their safe value when the watchdog fires, "!AAmmmm".</summary>
        public bool GetWDTMask(int i_iSlot, out bool[] o_bMask)
        {
            return GetSerialMask(Cmd("~", Slot(i_iSlot) + "WM"), KLV_TOTAL, out o_bMask);
        }

        /// <summary>"~AASiWMmmmm": sets the slot's watchdog mask; the module answers "!AA".</summary>
        public bool SetWDTMask(int i_iSlot, bool[] i_bMask)
        {
            string szData;
            return AsciiCommand(Cmd("~", Slot(i_iSlot) + "WM" + DigitalInput.MaskText(i_bMask)), true, out szData);
        }
    }
}

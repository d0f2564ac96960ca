namespace Advantech.Adam
{
    /// <summary>
    /// The safety values of an APAX-5070 slot's outputs, as slot commands
    /// (Configuration.TOOL_SetCmdWrite5Read10): command 200 with the high and low words of the
    /// values (channel i as bit i of the 64), which command 202 answers as its first two values.
    /// The message types are this library's choice. Not from the tree.
    /// </summary>
    public partial class DigitalOutput
    {
        private const ushort CMD_SET_SAFETY_VALUES = 200, CMD_GET_SAFETY_VALUES = 202;
    }
}

using System;
using System.Windows.Forms;


namespace Advantech.Graph
{
    /// <summary>
    /// HoriLabelType specifies the axis scale type of EZIndicator x axis.
    /// </summary>
    public enum HoriLabelType
    {
        /// <summary>
        /// The scale type of x axis is clock time
        /// </summary>
        Time = 0,
        /// <summary>
        /// The range of x axis is specified by user
        /// </summary>
        Span = 1,
        /// <summary>
        /// The range and step of x axis is specified by user 
        /// </summary>
        Step = 2
    };

    /// <summary>
    /// The position of horizontal label relative to axis of EZIndicator .
    /// </summary>
    public enum HoriLabelOrientation
    {
        /// <summary>
        /// The horizontal label does not exist at all..
        /// </summary>
        Non = 0,
        /// <summary>
        /// Labels are drawn above the axis.
        /// </summary>
        Up = 1,
        Bottom = 2
    };

    public enum VertLabelOrientation
    {
        /// <summary>
        /// Non means no vertical label.
        /// </summary>
        Non = 0,
        Left = 1,
        Right = 2
    };

    public enum IndicatesType
    {
        Continuous = 0,
        Indicative = 1
    };
                                
    public enum MeterStyle
    {
        Round = 0,
        Rectangle = 1
    };

    public enum MiniBase
    {
        BottomLeft = 0,
        TopRight = 1
    };

    /// <summary>
    /// Selects which read and write calls the poll loops use for a segment. Counter segments are
    /// never read.
    /// </summary>
    public enum AdvantechDataType
    {
        AnalogInput = 0,
        AnalogOutput = 1,
        DigitalInput = 2,
        DigitalOutput = 3,
        Counter = 4
    };

    /// <summary>
    /// Values 1 to 3 match the segment mode codes in AdamAdvantechDaq. DataReadWrite counts as both
    /// read and write.
    /// </summary>
    public enum DataMode
    {
        DataRead = 1,
        DataWrite = 2,
        DataReadWrite = 3
    };
}

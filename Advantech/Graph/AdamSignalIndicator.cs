/*
 * Shows a value as a row or column of bars, like a signal-strength meter. Bars up to the value's
 * share of the Minimum to Maximum range take the on color, and the rest take the off color.
 * OnPaint keeps a cached bitmap: when a layout or color setter clears m_bInitDone, or the size
 * changes, it recomputes the bar count from the control's extent and LineWidth and paints every
 * bar off. Each paint then calls DrawValue, which repaints only the bars between the previously
 * lit count and the new one, so it relies on m_PreLineOnIndex matching what the bitmap shows.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.Graph
{
    [System.Drawing.ToolboxBitmap(typeof(AdamSignalIndicator))]
    public class AdamSignalIndicator : System.Windows.Forms.UserControl
    {
        #region GradSqure Variables

        /// <summary>
        /// Cleared by the setters that change bar layout, color or background, so that the next
        /// OnPaint rebuilds the bitmap from scratch.
        /// </summary>
        private bool m_bInitDone;

        private SolidBrush m_LightOnBrush;
        private SolidBrush m_LightOffBrush;
        private float m_Maximum;
        private float m_Minimum;
        private float m_Value;
        private int m_LineWidth;
        /// <summary>
        /// Number of bars currently painted with the on color in m_actImage. DrawValue compares
        /// against it so that it redraws only the bars that changed.
        /// </summary>
        private int m_PreLineOnIndex;
        /// <summary>
        /// Bar count along the main axis, set in OnPaint from the client size; it stays zero until
        /// the first paint.
        /// </summary>
        private int m_LineNum;
        private Orientation m_Orientation;
        private Shape m_Shape;
        private Bitmap m_actImage;
        private Graphics m_actGraph;
        #endregion

        #region Member Function
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AdamIndicator
            // 
            this.Name = "AdamIndicator";
            this.Size = new System.Drawing.Size(30, 15);
            this.ResumeLayout(false);

        }
		#endregion

        private System.ComponentModel.IContainer components = null;

        #region Constructor
        public AdamSignalIndicator()
        {
            InitializeComponent();
            SetStyle( ControlStyles.ResizeRedraw, true );
            SetStyle( ControlStyles.DoubleBuffer, true );
            SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            SetStyle( ControlStyles.SupportsTransparentBackColor, true );
            m_bInitDone = false;

            m_LightOnBrush = new SolidBrush( Color.Lime );
            m_LightOffBrush = new SolidBrush( Color.Gray );
            m_Maximum = 100;
            m_Minimum = 0;
            m_Value = 0;
            m_LineWidth = 5;
            m_LineNum = 0;
            m_PreLineOnIndex = 0;
            m_Orientation = Orientation.Horizontal;
            m_Shape = Shape.Triangle;

            m_actGraph = this.CreateGraphics();
        }
        #endregion
        #endregion

        #region Properties
        #region IndicatorOnColor
        [Category( "AdamIndicator" )]
        [Description( "The color of the indicator when it is On." )]
        public Color IndicatorOnColor
        {
            get
            {
                return m_LightOnBrush.Color;
            }
            set
            {
                m_LightOnBrush.Color = value;
                // Lit bars were already painted with the old brush, so the whole bitmap is rebuilt
                // and DrawValue relights the bars from zero.
                m_bInitDone = false;
                Invalidate();
            }
        }
        #endregion
        #region IndicatorOffColor
        [Category( "AdamIndicator" )]
        [Description( "The color of the indicator when it is Off." )]
        public Color IndicatorOffColor
        {
            get
            {
                return m_LightOffBrush.Color;
            }
            set
            {
                m_LightOffBrush.Color = value;
                m_bInitDone = false;
                Invalidate();
            }
        }
        #endregion

        #region Maximum
        [Category( "AdamIndicator" )]
        [Description( "The maximum value of the indicator." )]
        public float Maximum
        {
            get
            {
                return m_Maximum;
            }
            set
            {
                // A value that is not above Minimum is ignored without notice. The bar count does
                // not depend on the range, so no rebuild is needed, and DrawValue recomputes the
                // lit count against the new range.
                if( value > m_Minimum )
                {
                    m_Maximum = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region Minimum
        [Category( "AdamIndicator" )]
        [Description( "The minimum value of the indicator." )]
        public float Minimum
        {
            get
            {
                return m_Minimum;
            }
            set
            {
                if( value < m_Maximum )
                {
                    m_Minimum = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #region Value
        [Category( "AdamIndicator" )]
        [Description( "The value of the indicator." )]
        public float Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // There is no range check here; the lit count is derived from this value on the
                // next paint.
                m_Value = value;
                Invalidate();
            }
        }
        #endregion

        #region Shape
        [Category( "AdamIndicator" )]
        [Description( "The shape of the indicator." )]
        public Shape Shape
        {
            get
            {
                return m_Shape;
            }
            set
            {
                m_Shape = value;
                m_bInitDone = false;
                Invalidate();
            }
        }
        #endregion

        #region LineWidth
        [Category( "AdamIndicator" )]
        [Description( "The thickness of one bar, in pixels." )]
        public int LineWidth
        {
            get
            {
                return m_LineWidth;
            }
            set
            {
                // The bar count follows the thickness, so the bitmap is rebuilt.
                m_LineWidth = value;
                m_bInitDone = false;
                Invalidate();
            }
        }
        #endregion

        #region Orientation
        [Category( "AdamIndicator" )]
        [Description( "A row of bars (Horizontal) or a column (Vertical)." )]
        public Orientation Orientation
        {
            get
            {
                return m_Orientation;
            }
            set
            {
                m_Orientation = value;
                m_bInitDone = false;
                Invalidate();
            }
        }
        #endregion
        #endregion
        #region DrawValue
        private void DrawValue( Graphics panelGraph )
        {
            Rectangle offscreenSize = ClientRectangle;
            int i, j, y, height, width;

            if( m_Orientation == Orientation.Vertical )
            {
                // Lit count is the value's offset from Minimum divided by the range covered by one
                // bar, rounded up. For example, with a range of 0 to 100 and 5 bars, each bar
                // covers 20, so a value of 50 gives 2.5 and 3 bars are lit.
                j = (int)Math.Ceiling( ( m_Value - m_Minimum ) * 1.0 / ( ( m_Maximum - m_Minimum ) * 1.0 / m_LineNum ) );
                // A rising count lights the bars from the old count up to j, a falling count
                // darkens the bars from j up to the old count, and an unchanged count draws
                // nothing.
                if( m_PreLineOnIndex < j )
                {
                    for( i = m_PreLineOnIndex; i < j; i++ )
                    {
                        // Bar 0 sits at the bottom and each bar steps up by LineWidth plus a
                        // one-pixel gap. With a height of 60 and a LineWidth of 5, bar 0 spans y
                        // 55 to 59 and bar 1 spans y 49 to 53. A triangle bar's width grows with
                        // its distance from the bottom, here 5/60 of the full width for bar 0.
                        y = offscreenSize.Height - i * ( m_LineWidth + 1 ) - m_LineWidth;
                        if( m_Shape == Shape.Rectangle ) width = offscreenSize.Width;
                        else width = offscreenSize.Width * ( offscreenSize.Height - y ) / offscreenSize.Height;
                        panelGraph.FillRectangle( m_LightOnBrush, 0, y, width, m_LineWidth );
                    }
                }
                else if( m_PreLineOnIndex > j )
                {
                    for( i = j; i < m_PreLineOnIndex; i++ )
                    {
                        y = offscreenSize.Height - i * ( m_LineWidth + 1 ) - m_LineWidth;
                        if( m_Shape == Shape.Rectangle ) width = offscreenSize.Width;
                        else width = offscreenSize.Width * ( offscreenSize.Height - y ) / offscreenSize.Height;
                        panelGraph.FillRectangle( m_LightOffBrush, 0, y, width, m_LineWidth );
                    }
                }
            }
            else
            {
                j = (int)Math.Ceiling( ( m_Value - m_Minimum ) * 1.0 / ( ( m_Maximum - m_Minimum ) * 1.0 / m_LineNum ) );
                if( m_PreLineOnIndex < j )
                {
                    for( i = m_PreLineOnIndex; i < j; i++ )
                    {
                        // Bar i starts at x = i × (LineWidth + 1). A triangle bar's height is
                        // proportional to that x, so with a 30 by 15 control and LineWidth 5, bar
                        // 0 has zero height and bar 2, at x 12, is 6 pixels tall and
                        // bottom-aligned.
                        width = i * ( m_LineWidth + 1 );
                        if( m_Shape == Shape.Rectangle ) height = offscreenSize.Height;
                        else height = offscreenSize.Height * width / (offscreenSize.Width );
                        panelGraph.FillRectangle( m_LightOnBrush, width, offscreenSize.Height - height, m_LineWidth, height );
                    }
                }
                else if( m_PreLineOnIndex > j )
                {
                    for( i = j; i < m_PreLineOnIndex; i++ )
                    {
                        width = i * ( m_LineWidth + 1 );
                        if( m_Shape == Shape.Rectangle ) height = offscreenSize.Height;
                        else height = offscreenSize.Height * width / ( offscreenSize.Width );
                        panelGraph.FillRectangle( m_LightOffBrush, width, offscreenSize.Height - height, m_LineWidth, height );
                    }
                }
            }
            // Recording the lit count here is what lets the next call repaint only the difference.
            m_PreLineOnIndex = j;
        }
        #endregion

        #region OnPaint
        /// <summary>
        /// Rebuilds the cached bitmap only when flagged or resized, then applies the current value and copies
        /// the bitmap to the screen.
        /// </summary>
        protected override void OnPaint( PaintEventArgs pe )
        {
            Graphics g;
            Rectangle offscreenSize = ClientRectangle;
            int i, j, y, width, height;

            // Because the flag test comes first, m_actImage, which is still null before the first
            // paint, is not read while the flag is false.
            if( m_bInitDone == false || m_actImage.Width != Width || m_actImage.Height != Height )
            {
                m_actImage = new Bitmap( Width, Height );
                m_actImage.MakeTransparent();
                g = Graphics.FromImage( m_actImage );
                g.Clear( BackColor );
                if( m_Orientation == Orientation.Vertical )
                {
                    // Bars fit the extent with one pixel of gap each; a height of 60 with a
                    // LineWidth of 5 gives 60 / 6 = 10 bars, and any remainder is left empty.
                    m_LineNum = offscreenSize.Height / ( m_LineWidth + 1 );
                    j = (int)Math.Ceiling( ( m_Value - m_Minimum ) * 1.0 / ( ( m_Maximum - m_Minimum ) * 1.0 / m_LineNum ) );
                    for( i = 0; i < m_LineNum; i++ )
                    {
                        y = offscreenSize.Height - i * ( m_LineWidth + 1 ) - m_LineWidth;
                        if( m_Shape == Shape.Rectangle ) width = offscreenSize.Width;
                        else width = offscreenSize.Width * ( offscreenSize.Height - y ) / offscreenSize.Height;
                        g.FillRectangle( m_LightOffBrush, 0, y, width, m_LineWidth );
                    }
                }
                else
                {
                    m_LineNum = offscreenSize.Width / ( m_LineWidth + 1 );
                    j = (int)Math.Ceiling( ( m_Value - m_Minimum ) * 1.0 / ( ( m_Maximum - m_Minimum ) * 1.0 / m_LineNum ) );
                    for( i = 0; i < m_LineNum; i++ )
                    {
                        width = i * ( m_LineWidth + 1 );
                        if( m_Shape == Shape.Rectangle ) height = offscreenSize.Height;
                        else height = offscreenSize.Height * width / offscreenSize.Width;
                        g.FillRectangle( m_LightOffBrush, width, offscreenSize.Height - height, m_LineWidth, height );
                    }
                }
                // The fresh bitmap shows every bar off, so the lit count restarts at zero and
                // DrawValue relights the bars up to the current value.
                m_PreLineOnIndex = 0;
                m_bInitDone = true;
            }
            // Runs on every paint, whether or not the bitmap was rebuilt, so changes to Value,
            // Maximum or Minimum reach the bitmap here.
            using( Graphics valueGraph = Graphics.FromImage( m_actImage ) )
                DrawValue( valueGraph );
            pe.Graphics.DrawImage( m_actImage, 0, 0 );
        }
        #endregion
        #region Override Properties
        public override Color BackColor
        {
            set
            {
                base.BackColor = value;
                // Clearing the flag makes the next paint rebuild the bitmap, clearing it to the
                // new background color.
                m_bInitDone = false;
            }
            get
            {
                return base.BackColor;
            }
        }
        #endregion
    }

    /// <summary>
    /// Rectangle gives equal-sized bars. Triangle gives bars that grow from the first bar to the
    /// last. Rounded is the name the wait bar's designer code gives the equal-sized bars.
    /// </summary>
    public enum Shape
    {
        Rectangle,
        Triangle,
        /// <summary>
        /// Sharing the value of Rectangle makes every comparison with Shape.Rectangle match Rounded
        /// too, so both draw equal-sized bars.
        /// </summary>
        Rounded = Rectangle,
    }
}

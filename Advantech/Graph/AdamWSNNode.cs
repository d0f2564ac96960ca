/*
 * Draws a draggable node for a wireless sensor network graph. The node is a gradient-filled circle
 * with a one-letter node type, the module name beside it, and child controls for signal strength
 * and for either battery level or external power. The first paint draws the whole face into an
 * off-screen bitmap. Later paints redraw only the circle and letter onto that bitmap, then copy it
 * to the screen. Left-button dragging moves the control and keeps a center point 14 pixels in from
 * its top-left corner. Toggling UseExternalPower swaps the battery and external-power child
 * controls on the next paint, and a double-click raises an event carrying the short address.
 */
namespace Advantech.Graph
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(AdamWSNNode), "AdamWSNNode.bmp")]
    public class AdamWSNNode : UserControl
    {
        private Color m_brushColor;
        private Timer delay = new Timer();
        /// <summary>
        /// The node circle is 28 by 28 pixels, so CenterPosition and dragging add half of it (14)
        /// to the control's location.
        /// </summary>
        internal const int NODE_HEIGHT = 0x1c;
        internal const int NODE_WIDTH = 0x1c;
        /// <summary>
        /// Percentage from 0 to 100, scaled to an alpha of 0 to 255 in OnPaint.
        /// </summary>
        private int opacity;
        /// <summary>
        /// Stays false until the first paint builds the bitmap, pens, brushes and font. No member
        /// here sets it back to false, so the border and module name are drawn only on that first
        /// pass.
        /// </summary>
        private bool m_bInitDone;
        /// <summary>
        /// Pointer offset inside the control when the left button went down; OnMouseMove subtracts
        /// it so the grabbed point stays under the cursor.
        /// </summary>
        private int m_BtnCordX;
        private int m_BtnCordY;
        private Rectangle m_Rect;
        private Pen m_pen;
        private SolidBrush m_Brush;
        private Point m_tempP;
        private LinearGradientBrush m_linrBrush;
        private Point m_textPoint;
        private Font m_fontStyle;
        private string m_nodeType;
        private string m_moduleName;
        private Point m_moduleTextPoint;
        private AdamSignalIndicator m_signalStrength;
        private AdamBatteryIndicator m_batteryLevel;
        private AdamExternalPower m_externalPower;
        /// <summary>
        /// Off-screen image of the node face, rebuilt only on the first paint and copied to the
        /// screen at the end of every paint.
        /// </summary>
        private Bitmap m_canvas;
        private bool m_showSignal;
        private Pen m_borderPen;
        private Rectangle m_borderRect;
        /// <summary>
        /// Set by a left-button release and cleared by the next OnPaint after it invalidates the
        /// indicators.
        /// </summary>
        private bool m_finishMove;
        private Point m_centerPosition;
        private ushort m_ShortAddress;
        private bool m_bUseExternalPower;
        /// <summary>
        /// Value of m_bUseExternalPower at the last paint; OnPaint compares the two to detect a
        /// toggle.
        /// </summary>
        private bool m_bPreUseExternalPowerStatus;
        private IContainer components;

        public event EventHandler_AdamWSNNodeDoubleClick Adam2kNodeDoubleClick;

        /// <summary>
        /// Creates a signal indicator with value 0 and shows the external-power indicator. No
        /// battery indicator is created here, so BatteryLevel returns null for nodes built this
        /// way.
        /// </summary>
        public AdamWSNNode()
        {
            this.m_brushColor = Color.Transparent;
            this.opacity = 100;
            this.InitializeComponent();
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            base.SetStyle(ControlStyles.Selectable, true);
            base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.MouseMove += new MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new MouseEventHandler(this.OnMouseUp);
            this.m_canvas = null;
            this.m_tempP = new Point();
            this.m_nodeType = "E";
            this.m_moduleName = "Advantech";
            // 0xffff is the short address used when none is supplied.
            this.m_ShortAddress = 0xffff;
            this.m_signalStrength = new AdamSignalIndicator();
            this.m_signalStrength.Location = new Point(0x1f, 12);
            this.m_showSignal = true;
            this.m_signalStrength.Value = 0f;
            base.Controls.Add(this.m_signalStrength);
            this.m_externalPower = new AdamExternalPower();
            // 20 - 6 gives y = 14, the same row the other constructor uses for the power
            // indicator.
            this.m_externalPower.Location = new Point(0x3f, 20 - 6);
            base.Controls.Add(this.m_externalPower);
        }

        /// <summary>
        /// Creates the signal indicator only when showSignalIndicator is true. It creates both the
        /// battery and external-power indicators but adds only the one matching useExternalPower.
        /// </summary>
        public AdamWSNNode(string moduleName, ushort shortaddr, bool showSignalIndicator, int signal, bool useExternalPower, ushort batteryStatus)
        {
            this.m_brushColor = Color.Transparent;
            this.opacity = 100;
            this.InitializeComponent();
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            base.SetStyle(ControlStyles.Selectable, true);
            base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.SetStyle(ControlStyles.UserPaint, true);
            this.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.MouseMove += new MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new MouseEventHandler(this.OnMouseUp);
            this.m_canvas = null;
            this.m_tempP = new Point();
            this.m_nodeType = "E";
            this.m_moduleName = moduleName;
            this.m_ShortAddress = shortaddr;
            this.m_showSignal = showSignalIndicator;
            if (this.m_showSignal)
            {
                this.m_signalStrength = new AdamSignalIndicator();
                this.m_signalStrength.Value = signal;
                this.m_signalStrength.Location = new Point(0x1f, 14);
                base.Controls.Add(this.m_signalStrength);
            }
            this.m_bUseExternalPower = useExternalPower;
            // Starting both flags equal means the first paint sees no toggle and does not swap
            // indicators.
            this.m_bPreUseExternalPowerStatus = this.m_bUseExternalPower;
            this.m_batteryLevel = new AdamBatteryIndicator();
            this.m_batteryLevel.Value = batteryStatus;
            this.m_batteryLevel.Location = new Point(0x3f, 14);
            this.m_externalPower = new AdamExternalPower();
            this.m_externalPower.Location = new Point(0x3f, 14);
            if (this.m_bUseExternalPower)
            {
                base.Controls.Add(this.m_externalPower);
            }
            else
            {
                base.Controls.Add(this.m_batteryLevel);
            }
            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;           
            // First pass: allocate the canvas at the current control size and draw the full face.
            // BorderColor and EndingColor use the pen and brush created here, so they need this
            // pass to have run.
            if (!this.m_bInitDone)
            {
                if (this.m_canvas != null)
                {
                    this.m_canvas.Dispose();
                }
                this.m_canvas = new Bitmap(base.Width, base.Height);
                Graphics graphics = Graphics.FromImage(this.m_canvas);
                this.m_Rect = new Rectangle(0, 1, NODE_WIDTH, NODE_HEIGHT);
                this.m_brushColor = this.BrushColor;
                // For example, opacity 100 gives 100 * 255 / 100 = 255, and 50 gives 12750 / 100 =
                // 127.
                int iAlpha = (this.opacity * 0xff) / 100;
                this.m_pen = new Pen(Color.Black);
                this.m_Brush = new SolidBrush(Color.FromArgb(iAlpha, this.m_brushColor));
                this.m_borderRect = new Rectangle();
                this.m_borderRect.Width = base.Width;
                this.m_borderRect.Height = base.Height;
                this.m_borderPen = new Pen(Color.MidnightBlue, 2f);
                // The NodeType setter stores upper case, so "C" and "R" select the orchid and
                // sky-blue gradients and every other value selects olive.
                if (this.m_nodeType == "C")
                {
                    this.m_linrBrush = new LinearGradientBrush(this.m_Rect, Color.WhiteSmoke, Color.Orchid, LinearGradientMode.BackwardDiagonal);
                }
                else if (this.m_nodeType == "R")
                {
                    this.m_linrBrush = new LinearGradientBrush(this.m_Rect, Color.WhiteSmoke, Color.LightSkyBlue, LinearGradientMode.BackwardDiagonal);
                }
                else
                {
                    this.m_linrBrush = new LinearGradientBrush(this.m_Rect, Color.WhiteSmoke, Color.Olive, LinearGradientMode.BackwardDiagonal);
                }
                this.m_fontStyle = new Font("Arial", 16f, FontStyle.Bold | FontStyle.Italic);
                // Centers the letter in the circle using the font's line height on both axes. For
                // example, a height of 26 gives 1 + (28 - 26) / 2 = 2 for x and y.
                this.m_textPoint = new Point(1 + ((NODE_WIDTH - Convert.ToInt32(this.m_fontStyle.GetHeight())) / 2), 1 + ((NODE_HEIGHT - Convert.ToInt32(this.m_fontStyle.GetHeight())) / 2));
                // x = 33 places the module name just right of the 28-pixel circle.
                this.m_moduleTextPoint = new Point(0x21, 1);
                graphics.Clear(this.BackColor);
                graphics.FillEllipse(this.m_linrBrush, this.m_Rect);
                graphics.DrawEllipse(this.m_pen, this.m_Rect);
                graphics.DrawRectangle(this.m_borderPen, this.m_borderRect);
                graphics.DrawString(this.m_nodeType, this.m_fontStyle, SystemBrushes.WindowText, this.m_textPoint);
                graphics.DrawString(this.m_moduleName, this.Font, SystemBrushes.WindowText, this.m_moduleTextPoint);
                this.m_bInitDone = true;
            }
            else
            {
                // Later passes repaint only the circle and letter. The gradient brush is not
                // rebuilt, so a NodeType change after the first paint updates the letter but keeps
                // the first gradient.
                Graphics graphics2 = Graphics.FromImage(this.m_canvas);
                graphics2.FillEllipse(this.m_linrBrush, this.m_Rect);
                graphics2.DrawEllipse(this.m_pen, this.m_Rect);
                graphics2.DrawString(this.m_nodeType, this.m_fontStyle, SystemBrushes.WindowText, this.m_textPoint);
            }
            // After a drag ends, the indicators are invalidated so they repaint at the new
            // position.
            if (this.m_finishMove)
            {
                if (this.m_showSignal)
                {
                    this.m_signalStrength.Invalidate();
                }
                if (!this.m_bUseExternalPower && (this.m_batteryLevel != null))
                {
                    this.m_batteryLevel.Invalidate();
                }
            }
            else if (this.m_bUseExternalPower != this.m_bPreUseExternalPowerStatus)
            {
                if (!this.m_bUseExternalPower)
                {
                    if (base.Controls.Contains(this.m_externalPower))
                    {
                        base.Controls.Remove(this.m_externalPower);
                        this.Refresh();
                    }
                    if (!base.Controls.Contains(this.m_batteryLevel))
                    {
                        base.Controls.Add(this.m_batteryLevel);
                        this.Refresh();
                    }
                    else
                    {
                        this.m_batteryLevel.Invalidate();
                    }
                }
                else
                {
                    if (base.Controls.Contains(this.m_batteryLevel))
                    {
                        base.Controls.Remove(this.m_batteryLevel);
                        this.Refresh();
                    }
                    if (!base.Controls.Contains(this.m_externalPower))
                    {
                        base.Controls.Add(this.m_externalPower);
                        this.Refresh();
                    }
                    else
                    {
                        this.m_externalPower.Invalidate();
                    }
                }
            }
            if (this.m_finishMove)
            {
                this.m_finishMove = false;
            }
            // Recording the status here makes each toggle cause only one swap.
            this.m_bPreUseExternalPowerStatus = this.m_bUseExternalPower;
            e.Graphics.DrawImage(this.m_canvas, 0, 0);
        }

        /// <summary>
        /// Recreates the window handle, which reapplies CreateParams, then stops the timer so each
        /// start yields a single tick.
        /// </summary>
        private void TimerOnTick(object source, EventArgs e)
        {
            this.RecreateHandle();
            this.delay.Stop();
        }

        public Color BrushColor
        {
            get
            {
                return this.m_brushColor;
            }
            set
            {
                this.m_brushColor = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// The setter takes a top-left point and stores it shifted to the circle's center. For
        /// example, setting (100, 50) makes the getter return (114, 64).
        /// </summary>
        public Point CenterPosition
        {
            get
            {
                return this.m_centerPosition;
            }
            set
            {
                this.m_centerPosition.X = value.X + 14;
                this.m_centerPosition.Y = value.Y + 14;
            }
        }

        public ushort ShortAddress
        {
            get
            {
                return this.m_ShortAddress;
            }
        }

        public Color BorderColor
        {
            // Reads and writes the pen created on the first paint.
            get { return this.m_borderPen.Color; }
            set 
            { 
                this.m_borderPen.Color = value;
                base.Invalidate();
            }
        }

        public Color EndingColor
        {
            get { return this.m_linrBrush.LinearColors[1]; }
            set
            {
                // Replaces the second of the gradient's two colors and assigns the array back to
                // the brush.
                Color[] linearColors = this.m_linrBrush.LinearColors;
                linearColors[1] = value;
                this.m_linrBrush.LinearColors = linearColors;
                base.Invalidate();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // 0x20 is the Win32 WS_EX_TRANSPARENT extended window style.
                createParams.ExStyle |= 0x20;
                return createParams;
            }
        }

        [Description("Node type, must be \"c\", \"r\" or \"e\".")]
        public string NodeType
        {
            get
            {
                return this.m_nodeType;
            }
            set
            {
                // Matching is case-insensitive and the stored value is upper case: "r" becomes
                // "R", and "x" becomes "E". A null value throws in ToLower, which is caught and
                // also yields "E".
                try
                {
                    if (((value.ToLower() == "c") || (value.ToLower() == "r")) || (value.ToLower() == "e"))
                    {
                        this.m_nodeType = value.ToUpper();
                    }
                    else
                    {
                        this.m_nodeType = "E";
                    }
                }
                catch
                {
                    this.m_nodeType = "E";
                }
                base.Invalidate();
            }
        }

        [Description("The signal strength object.")]
        public AdamSignalIndicator SignalStrength
        {
            get
            {
                return this.m_signalStrength;
            }
        }

        [Description("The Battery level object.")]
        public AdamBatteryIndicator BatteryLevel
        {
            get
            {
                return this.m_batteryLevel;
            }
        }

        public bool UseExternalPower
        {
            get
            {
                return this.m_bUseExternalPower;
            }
            // Only stores the flag and invalidates; the indicator swap happens in OnPaint.
            set
            {
                this.m_bUseExternalPower = value;
                base.Invalidate();
            }
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
            if (e.Button == MouseButtons.Left)
            {
                this.m_BtnCordX = e.X;
                this.m_BtnCordY = e.Y;
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The new location is the old location plus the pointer's movement since the
                // press. For example, location (100, 50), a press at (5, 5) and the pointer at (8,
                // 9) give location (103, 54) and center (117, 68).
                this.m_tempP.X = ((base.Location.X + e.X) - this.m_BtnCordX);
                this.m_tempP.Y = ((base.Location.Y + e.Y) - this.m_BtnCordY);
                base.Location = this.m_tempP;
                this.m_centerPosition.X = this.m_tempP.X + 14;
                this.m_centerPosition.Y = this.m_tempP.Y + 14;
                this.Refresh();
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.m_finishMove = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Seeds the center from the initial location, 14 pixels in on each axis.
        /// </summary>
        private void AdamWSNNode_Load(object sender, EventArgs e)
        {
            this.m_centerPosition = new Point(14 + base.Location.X, 14 + base.Location.Y);
        }

        private void AdamWSNNode_DoubleClick(object sender, EventArgs e)
        {
            if (this.Adam2kNodeDoubleClick != null)
            {
                // Passes the node's short address with false and 8 as the other two arguments.
                this.Adam2kNodeDoubleClick(this.m_ShortAddress, false, 8);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "AdamWSNNode";
            base.Size = new Size(95, 30);
            base.Load += new EventHandler(this.AdamWSNNode_Load);
            base.DoubleClick += new EventHandler(this.AdamWSNNode_DoubleClick);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Signature for the double-click event: short address, an always-on flag and a count.
        /// </summary>
        public delegate void EventHandler_AdamWSNNodeDoubleClick(ushort i_usShortAddr, bool bAlwaysOn, byte byTimes);
    }
}

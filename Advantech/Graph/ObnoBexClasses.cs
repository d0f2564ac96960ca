/*
 * 
 * 此檔案定義: AdvantechLine, LineSegment, AdamBatteryIndicator, AdamWSNNode 4個class
 *
 * AdvantechLine  : 用來記錄2個AdamWSNNode之間路由的class object
 * LineSegment    : 內含一個AdvantechLine ArrayList, 畫路由時使用
 * AdamWSNNode    : Advantech Wireless Sensor Network Node的icon , 內含一個Battery Indicator object
 * AdamBatteryIndicator : 用來表示電池電量以及電源是否連接
 * 
 */

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.Graph
{
	/// <summary>
	/// Summary description for AdvantechLine.
	/// </summary>
	public class AdvantechLine
	{
		private Point m_pointOne;		//坐標點(繪圖用)
		private Point m_pointTwo;

		private int m_width;			//線的寬度
		private Color m_lineColor;		//線的顏色

		private ushort m_shortAddrPointOne;	//用來記錄2個node的shortaddr
		private ushort m_shortAddrPointTwo;

		/// <summary>
		/// Starts false in the constructor. Nothing in this class reads it, so its meaning is
		/// whatever callers give it through NeedToRedraw.
		/// </summary>
		private bool m_bNeedToRedraw;
		
		/// <summary>
		/// The defaults are a zero-length line at the origin, 1 pixel wide and black. Both endpoint
		/// short addresses start at 65535, the same value AdamWSNNode's parameterless constructor
		/// gives its own short address.
		/// </summary>
		public AdvantechLine()
		{
			m_pointOne = new Point(0, 0);
			m_pointTwo = new Point(0, 0);
			m_width = 1;
			m_lineColor = Color.Black;
			m_shortAddrPointOne = 65535;
			m_shortAddrPointTwo = 65535;
			m_bNeedToRedraw = false;
		}

		public Point PointOne
		{
			get
			{
				return m_pointOne;
			}
			set
			{
				m_pointOne = value;
			}
		}

		public Point PointTwo
		{
			get
			{
				return m_pointTwo;
			}
			set
			{
				m_pointTwo = value;
			}
		}

		public Color LineColor
		{
			get
			{
				return m_lineColor;
			}
			set
			{
				m_lineColor = value;
			}
		}

		public int Width
		{
			get
			{
				return m_width;
			}
			set
			{
				m_width = value;
			}	
		}

		public ushort shortAddressPointOne
		{
			get
			{
				return m_shortAddrPointOne;
			}
			set
			{
				m_shortAddrPointOne = value;
			}
		}
		public ushort shortAddressPointTwo
		{
			get
			{
				return m_shortAddrPointTwo;
			}
			set
			{
				m_shortAddrPointTwo = value;
			}
		}

		public bool NeedToRedraw
		{
			get
			{
				return m_bNeedToRedraw;
			}
			set
			{
				m_bNeedToRedraw = value;
			}
		}
	}




	public class LineSegment
	{
		/// <summary>
		/// The getter hands out this same list instance, and there is no setter. Callers therefore
		/// add and remove items directly on it, and the list is never replaced. ArrayList is
		/// untyped, so every item read back must be cast by the caller.
		/// </summary>
		private ArrayList m_lineArray;					//用一個array來存這個line segment需要畫多少line

		public LineSegment()
		{
			m_lineArray = new ArrayList();
		}

		public ArrayList LineArray
		{
			get
			{
				return m_lineArray;
			}
		}
	}


















	//battery indicator
	[System.Drawing.ToolboxBitmap( typeof(AdamBatteryIndicator), "AdamBatteryIndicator.bmp")]
	public class AdamBatteryIndicator : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// When false, the next OnPaint rebuilds m_actImage with every segment in the off colour.
		/// The two colour setters and the BackColor setter clear it; OnPaint sets it once the
		/// rebuild is done.
		/// </summary>
		private bool m_bInitDone;						//本次已經畫過panel
		private SolidBrush m_LightOnBrush;
		private SolidBrush m_LightOffBrush;

		private float m_Maximum;						//maximum 數值
		private float m_Minimum;						//minimum 數值
		private float m_Value;							//目前數值
		private int m_LineWidth;						//每一條線寬度
		/// <summary>
		/// The number of segments currently lit in m_actImage. DrawValue compares the new count
		/// against it, so only the difference is repainted. OnPaint resets it to 0 whenever it
		/// draws a fresh all-off background.
		/// </summary>
		private int m_PreLineOnIndex;					//前一個signal的有亮的線條index
		/// <summary>
		/// Stays 0 until the first OnPaint derives it from the client size. DrawValue divides the
		/// value range by it.
		/// </summary>
		private int m_LineNum;							//一共要t出多少爾l

		/// <summary>
		/// Set to Horizontal in the constructor. It chooses between the column layout and the row
		/// layout in both OnPaint and DrawValue.
		/// </summary>
		private Orientation m_Orientation;				//直或橫

		//for drawing
		Bitmap m_actImage;
		Graphics m_actGraph;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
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
			// AdamBatteryIndicator
			// 
			this.Name = "AdamBatteryIndicator";
			this.Size = new System.Drawing.Size(30, 15);
			this.ResumeLayout(false);
		}
		#endregion

		public AdamBatteryIndicator()
		{
			InitializeComponent();
			// ResizeRedraw forces a repaint on resize. OnPaint then sees that m_actImage no longer
			// matches the control size and rebuilds it.
			SetStyle( 
				ControlStyles.ResizeRedraw |
				ControlStyles.DoubleBuffer | 
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.SupportsTransparentBackColor, true );

			m_bInitDone = false;										//本次已經畫過panel
			
			m_LightOnBrush = new SolidBrush(Color.Green);
			m_LightOffBrush = new SolidBrush(Color.Gray);

			m_Maximum = 100;											//maximum 數值
			m_Minimum = 0;												//minimum 數值
			m_Value = 0;												//目前數值
			m_LineWidth = 5;											//每一條線寬度
			m_LineNum = 0;
			m_PreLineOnIndex = 0;
			m_Orientation = Orientation.Horizontal;

			m_actGraph = this.CreateGraphics();
		}



		/// <summary>
		/// 亮的時候的顏色
		/// </summary>
		[Description("The color of the indicator when it is On.")]
		[Category("AdamIndicator")]
		public Color IndicatorOnColor
		{
			get
			{
				return m_LightOnBrush.Color;
			}
			set
			{
				// Clearing m_bInitDone makes the next paint rebuild the background and reset the
				// lit count to 0. DrawValue then relights every segment that should be on, now in
				// the new colour.
				m_LightOnBrush.Color = value;
				m_bInitDone = false;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 沒亮的時候的顏色
		/// </summary>
		[Description("The color of the indicator when it is Off.")]
		[Category("AdamIndicator")]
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
				this.Invalidate();
			}
		}

		/// <summary>
		/// 數值最大值
		/// </summary>
		[Category("AdamIndicator")]
		[Description("The maximum value of the indicator.")]
		public float Maximum
		{
			get
			{
				return m_Maximum;
			}
			set
			{
				// A new maximum is taken only if it is strictly above the minimum, and anything
				// else is dropped silently. This keeps Maximum minus Minimum positive in the
				// segment-count formula. m_bInitDone is not cleared here, so only DrawValue's
				// incremental repaint runs.
				if( value > m_Minimum )
				{
					m_Maximum = value;
					this.Invalidate();
				}
			}
		}
		
		/// <summary>
		/// 數值最小值
		/// </summary>
		[Description("The minimum value of the indicator.")]
		[Category("AdamIndicator")]
		public float Minimum
		{
			get
			{
				return m_Minimum;
			}
			set
			{
				// This mirrors Maximum: a new minimum must be strictly below the current maximum
				// or it is ignored.
				if( value < m_Maximum )
				{
					m_Minimum = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 數值
		/// </summary>
		[Category("AdamIndicator")]
		[Description("The value of the indicator.")]
		public float Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				//value 區間在0~100
				m_Value = value;
				// The lit colour follows the value. At 25 or below it is OrangeRed, strictly
				// between 25 and 50 it is DarkOrange, and 50 or above it is Green. For example, 25
				// gives OrangeRed and 50 gives Green. This overrides IndicatorOnColor, and the
				// value itself is not clamped to the range.
				if( m_Value <= 25f )
				{
					m_LightOnBrush.Color = Color.OrangeRed;
				}
				else if( 25 < m_Value && 50>m_Value )
				{
					m_LightOnBrush.Color =  Color.DarkOrange;
				}
				else
				{
					m_LightOnBrush.Color = Color.Green;
				}
				
				this.Invalidate();
			}
		}
		
		
		/// <summary>
		/// 動作時重畫有t亮的燈
		/// </summary>
		/// <param name="panelGraph"></param>
		private void DrawValue( Graphics panelGraph )
		{
			// Paints only the segments that change between m_PreLineOnIndex and the count the
			// current value needs. It draws into m_actImage, which OnPaint then copies to the
			// screen.
			Rectangle panelRect = ClientRectangle;
			int indexI;
			int lineNumNeedOn, lineY, lineX;
			int lineWidth, lineHeight;

			if( Orientation.Vertical == m_Orientation )
			{
				// Lit count = ceiling of (Value − Minimum) divided by the range per segment. With
				// range 0–100 and 4 segments, each segment covers 25, so a value of 30 gives
				// ceiling(1.2) = 2 and a value of 0 gives 0.
				lineNumNeedOn = (int)Math.Ceiling( (m_Value - m_Minimum)*1.0/((m_Maximum-m_Minimum)*1.0/m_LineNum));

				//當preLineOnIndex比指定的index小, 則亮的地方要往上移
				if( m_PreLineOnIndex < lineNumNeedOn )
				{
					// Segments stack upward from the bottom edge, with segment i at y = Height −
					// i×(w+1) − w. With Height 15 and w 5, segment 0 sits at y 10 and segment 1 at
					// y 4, leaving one pixel gap between them.
					for( indexI=m_PreLineOnIndex ; indexI<lineNumNeedOn ; indexI++ )
					{
						lineY = panelRect.Height - indexI*(m_LineWidth+1) - m_LineWidth;
						lineWidth = panelRect.Width;
						
						panelGraph.FillRectangle( m_LightOnBrush, 0, lineY, lineWidth, m_LineWidth );
					}
				}

				//當preLineOnIndex比指定的index大, 則亮的地方要往下移
				else if ( m_PreLineOnIndex > lineNumNeedOn )
				{
					// When the value drops, the segments from the new count up to the old one are
					// painted with the off brush. Segments below the new count are left as they
					// were.
					for( indexI=lineNumNeedOn ; indexI<m_PreLineOnIndex ; indexI++ )
					{
						lineY = panelRect.Height - indexI*(m_LineWidth+1) - m_LineWidth;
						lineWidth = panelRect.Width;
						
						panelGraph.FillRectangle( m_LightOffBrush, 0, lineY, lineWidth, m_LineWidth );
					}
				}
			}
			else
			{

				lineNumNeedOn = (int)Math.Ceiling( (m_Value - m_Minimum)*1.0/((m_Maximum-m_Minimum)*1.0/m_LineNum));

				//當preLineOnIndex比指定的index小, 則亮的地方要往右移
				if( m_PreLineOnIndex < lineNumNeedOn )
				{
					// Unlike the vertical case, this loop starts at 0, so the segments that were
					// already lit are repainted too. They take the current lit colour that the
					// Value setter chose.
					for( indexI=0 ; indexI<lineNumNeedOn ; indexI++ )
					{
						// Segment i sits at x = i×(w+1)+2, so with w 5 the segments start at x 2,
						// 8, 14 and 20. Top = Height − (Height−2) = 2 and height = Height−4, which
						// for Height 15 gives a 5×11 bar.
						lineX = (indexI)*(m_LineWidth+1)+2;
						lineHeight = panelRect.Height - 2;
						
						panelGraph.FillRectangle( m_LightOnBrush, lineX, panelRect.Height-lineHeight, m_LineWidth, lineHeight-2 );
					}
				}

				//當preLineOnIndex比指定的index大, 則亮的地方要往左移
				else if( m_PreLineOnIndex > lineNumNeedOn )
				{
					// The segments from the new count up to the previous one go gray.
					for( indexI=lineNumNeedOn ; indexI<m_PreLineOnIndex ; indexI++ )
					{
						lineX = (indexI)*(m_LineWidth+1)+2;
						lineHeight = panelRect.Height - 2;
						
						panelGraph.FillRectangle( m_LightOffBrush, lineX, panelRect.Height-lineHeight, m_LineWidth, lineHeight-2 );
					}
				}
			}
			
			// Stores the count for the next call. When the count has not changed, neither branch
			// runs and nothing is painted.
			m_PreLineOnIndex = lineNumNeedOn;
			
		}

		/// <summary>
		/// Builds or reuses a cached background bitmap, updates its lit segments through DrawValue,
		/// and then copies the bitmap to the screen in one DrawImage call.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			Graphics panelGraph;
			Rectangle panelRect = this.ClientRectangle;
			int indexI;							
			int lineY, lineX;
			int lineWidth, lineHeight;			
			Pen borderPen;
			Point[] borderPoint;

			//任何情況只要尚未處理過就必須重畫, 以下會根據垂直或水平來建一個背景image
			if( !m_bInitDone || m_actImage.Width != this.Width || m_actImage.Height != this.Height )
			{
				// The background image is rebuilt after a color, BackColor or first-paint
				// change clears m_bInitDone, and after a resize.
				m_actImage = new Bitmap(this.Width , this.Height );
				// On the first paint m_actImage is still null. The condition above reads its Width
				// only after the !m_bInitDone test, which short-circuits to true first. Clear then
				// paints the whole bitmap in BackColor.
				m_actImage.MakeTransparent();
				panelGraph = Graphics.FromImage(m_actImage);

				//由於會畫鋸齒狀線條, 所以在每次初始化前必須把back clear成background
				panelGraph.Clear(this.BackColor);
				
				if( Orientation.Vertical == m_Orientation )
				{
					// The number of segments that fit the height, each w+1 pixels tall. With
					// Height 15 and w 5 that is 15/6 = 2.
					m_LineNum = panelRect.Height / (m_LineWidth+1);
					int lineNumNeedOn = (int)Math.Ceiling( (this.Value - m_Minimum)*1.0/((m_Maximum-m_Minimum)*1.0/m_LineNum));
					for( indexI=0 ; indexI<m_LineNum ; indexI++ )
					{
						lineY = panelRect.Height - indexI*(m_LineWidth+1) - m_LineWidth;
						lineWidth = panelRect.Width;

						panelGraph.FillRectangle( m_LightOffBrush, 0, lineY, lineWidth, m_LineWidth );
					}
				}
				else if ( Orientation.Horizontal == m_Orientation )
				{
					// Five pixels are reserved for the margin and the tip. At the default width of
					// 30 this gives (30−5)/6 = 4 segments at x 2–20, and the last one ends at x
					// 25, just inside the outline.
					m_LineNum = (panelRect.Width-5) / (m_LineWidth+1);
					int lineNumNeedOn = (int)Math.Ceiling( (this.Value - m_Minimum)*1.0/((m_Maximum-m_Minimum)*1.0/m_LineNum));
					for( indexI=0 ; indexI<m_LineNum ; indexI++ )
					{
						lineX = indexI*(m_LineWidth+1)+2;
						lineHeight = panelRect.Height - 2;
					
						panelGraph.FillRectangle( m_LightOffBrush, lineX, panelRect.Height-lineHeight, m_LineWidth, lineHeight-2);
					}
				}
				
				//畫一個外框線
				borderPen = new Pen( Color.Black, 1f );
				// The outline is drawn at fixed coordinates sized for the default 30×15 control: a
				// body spanning x 0–26 and y 0–14, plus a nub from x 26 to 29 between y 4 and 10.
				// It does not scale when the control is resized.
				borderPoint = new Point[]{
											 new Point( 0,0 ),
											 new Point( 26,0 ),
											 new Point( 26,4 ),
											 new Point( 29,4 ),
											 new Point( 29,10),
											 new Point( 26 ,10 ),
											 new Point( 26 ,14),
											 new Point( 0 ,14),
											 new Point( 0 ,0)
										 };

				panelGraph.DrawLines(borderPen, borderPoint); 
						
						

				// The fresh bitmap has every segment off, so the count resets to 0. The DrawValue
				// call that follows then lights segments 0 up to the current count.
				m_PreLineOnIndex = 0;
				m_bInitDone = true;
				
			}
			
			//取目前亮了幾格
			using( Graphics valueGraph = Graphics.FromImage(m_actImage) )
				DrawValue( valueGraph );


			//秀出來image
			pe.Graphics.DrawImage(m_actImage, 0, 0);
		}

		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				// Clearing the flag makes the next paint redraw the bitmap on the new background
				// colour.
				base.BackColor = value;
				m_bInitDone = false;
			}
		}
	}















	/// <summary>
	/// WSN Node.
	/// </summary>
	[System.Drawing.ToolboxBitmap( typeof(AdamWSNNode), "AdamWSNNode.bmp")]
	public class AdamWSNNode : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Handlers receive the node's short address, a flag and a byte count.
		/// AdamWSNNode_DoubleClick always passes false and 8.
		/// </summary>
		public delegate void EventHandler_AdamWSNNodeDoubleClick( ushort i_usShortAddr, bool bAlwaysOn, byte byTimes );

		/// <summary>
		/// Set true after the first paint, and nothing in this class sets it back. The canvas,
		/// brushes, font and module-name text are therefore built once; later paints redraw only
		/// the circle and the type letter on that canvas.
		/// </summary>
		private bool m_bInitDone;						//本次畫圖時,	圖載入是否已經處理過

		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Timer delay = new System.Windows.Forms.Timer();

		/// <summary>
		/// Opacity is a percentage turned into alpha as opacity×255/100. So 100 gives 255 and 50
		/// gives 127.
		/// </summary>
		private int opacity = 100;

		//draw bitmap的布局與設定
		internal const int NODE_HEIGHT = 28;
		/// <summary>
		/// The node circle is 28×28 and drawn at (0,1). Half of this, 14, is the centre offset used
		/// by CenterPosition, the mouse-move handler and Load.
		/// </summary>
		internal const int NODE_WIDTH  = 28;

		//動作
		private int m_BtnCordX;
		/// <summary>
		/// This is the cursor position inside the control at the moment of the left-button press.
		/// Dragging subtracts it so that the grabbed point stays under the cursor.
		/// </summary>
		private int m_BtnCordY;
				
		//圓圖
		private Rectangle m_Rect;
		private Pen m_pen;

		private SolidBrush m_Brush;						//背景用
		private Color m_brushColor = Color.Transparent;
		
		private Point m_tempP;							//tempry point for moving

		//圓圖內文字
		LinearGradientBrush m_linrBrush;
		private Point m_textPoint;
		private Font m_fontStyle;

		//userData
		private string m_nodeType;
		private string m_moduleName;
		private Point  m_moduleTextPoint;

		//signal indiator
		AdamSignalIndicator m_signalStrength;

		//battery indicator
		AdamBatteryIndicator m_batteryLevel;

		//external power connected icon
		AdamExternalPower m_externalPower;

		//搭配double buffer的畫圖區
		Bitmap m_canvas;								//本次用來畫圖的bitmap
		
		//border旗標
		bool m_showSignal;								//是否要顯示signal strength
		/// <summary>
		/// The pen is 2 pixels wide. It outlines the whole control rectangle on the first paint.
		/// </summary>
		Pen    m_borderPen = new Pen( Color.MidnightBlue, 2.0f );	//用來flashing的pen
		Rectangle m_borderRect;							//用來flashing的rectangle

		//顯示模式用
		bool m_finishMove;								//當按下滑鼠放開會進入此模式, 直接呼叫正常重畫, 滑鼠一move馬上進入停止動作

		//
		//本node資料
		private Point m_centerPosition;
		/// <summary>
		/// Read-only from outside through ShortAddress. The parameterless constructor sets it to
		/// 65535.
		/// </summary>
		private ushort m_ShortAddress;

		//連接與否
		bool			m_bUseExternalPower;
		/// <summary>
		/// Holds the external-power state from the last paint. OnPaint compares it with
		/// m_bUseExternalPower to decide whether to swap the battery icon for the power icon.
		/// </summary>
		bool			m_bPreUseExternalPowerStatus;

		//event將滑鼠clean
		public event EventHandler_AdamWSNNodeDoubleClick Adam2kNodeDoubleClick;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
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
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AdamWSNNode";
			this.Size = new System.Drawing.Size(95, 30);
			this.Load += new System.EventHandler(this.AdamWSNNode_Load);
			this.DoubleClick += new System.EventHandler(this.AdamWSNNode_DoubleClick);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// 建構式
		/// </summary>
		public AdamWSNNode()
		{
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This constructor places the signal indicator at (31,12) and the external power icon
			// at (63,14). It creates no battery indicator, so BatteryLevel returns null for nodes
			// built this way.
			SetStyle( ControlStyles.ResizeRedraw |
				ControlStyles.DoubleBuffer | 
				ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.Selectable | 
				ControlStyles.SupportsTransparentBackColor | 
				ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint, true );


			//Mouse event handler
			MouseDown += new MouseEventHandler(OnMouseDown);
			MouseMove += new MouseEventHandler(OnMouseMove);
			MouseUp += new MouseEventHandler(OnMouseUp);
			
			//Initial attributes
			m_canvas = null;
			m_tempP = new Point();
			
			//Initial user Data
			m_nodeType = "E";
			m_moduleName = "Advantech";
			m_ShortAddress = 65535;

			//Create signal indicator
			m_signalStrength = new AdamSignalIndicator();
			m_signalStrength.Location = new Point( 31, 12 );
			m_showSignal = true;		//目前是否是在route階段
			m_signalStrength.Value = 0;
			this.Controls.Add( m_signalStrength );
			
			//create external power icon
			m_externalPower = new AdamExternalPower();
			m_externalPower.Location = new Point( 63, 14 );
			this.Controls.Add( m_externalPower );
			
		}

		/// <summary>
		/// The signal indicator is created only when showSignalIndicator is true; otherwise
		/// SignalStrength returns null. Both the battery and power icons are created at (63,14),
		/// but only the one matching useExternalPower is added as a child.
		/// </summary>
		public AdamWSNNode( 
			string moduleName, 
			ushort shortaddr, 
			bool showSignalIndicator,
			int signal,
			bool useExternalPower,
			ushort batteryStatus )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			SetStyle( ControlStyles.ResizeRedraw |
				ControlStyles.DoubleBuffer | 
				ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.Selectable | 
				ControlStyles.SupportsTransparentBackColor | 
				ControlStyles.UserPaint, true );

			//Delegation
			MouseDown += new MouseEventHandler(OnMouseDown);
			MouseMove += new MouseEventHandler(OnMouseMove);
			MouseUp += new MouseEventHandler(OnMouseUp);

			//Initial attributes
			m_canvas = null;
			m_tempP = new Point();
			m_nodeType = "E";
			m_moduleName = moduleName;
			m_ShortAddress = shortaddr;
			m_showSignal = showSignalIndicator;

			if( m_showSignal )
			{
				//Create signal indicator
				m_signalStrength = new AdamSignalIndicator();
				m_signalStrength.Value = signal ;
				m_signalStrength.Location = new Point( 31, 14 );
				this.Controls.Add( m_signalStrength );
			}

			//Create battery indicator
			m_bUseExternalPower = useExternalPower;
			// Making the previous state equal to the current one means the first paint sees no
			// power change and swaps nothing.
			m_bPreUseExternalPowerStatus = m_bUseExternalPower;

			m_batteryLevel = new AdamBatteryIndicator();
			// The ushort converts to float, and the Value setter picks the battery colour band
			// from it.
			m_batteryLevel.Value = batteryStatus ;
			m_batteryLevel.Location = new Point( 63, 14 );
			
			m_externalPower = new AdamExternalPower();
			m_externalPower.Location = new Point( 63, 14 );

			//決定member機器顯示哪一個
			if( !m_bUseExternalPower )
			{
				this.Controls.Add( m_batteryLevel );
			}
			else
			{
				this.Controls.Add( m_externalPower );
			}
			
		}
		#region Override Function

		//闖爍效果
		public void BorderFlashing( bool bStart )
		{
		}
			

		protected override void OnMove(System.EventArgs e)
		{
		}

		/// <summary>
		/// On the first paint this builds an off-screen canvas with the circle, border, type letter
		/// and module name. Each later paint redraws only the circle and letter. After drawing, it
		/// either invalidates the child indicators following a drag, or swaps the power and battery
		/// icons if the power state changed.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			if( !m_bInitDone )
			{
				if( m_canvas != null ) m_canvas.Dispose();
				m_canvas = new Bitmap(this.Width , this.Height );

				Graphics g = Graphics.FromImage(m_canvas);
				m_Rect = new Rectangle( 0, 1, NODE_WIDTH, NODE_HEIGHT );

				m_brushColor = this.BrushColor;
				// For example, the default opacity of 100 yields alpha 255.
				int alpha = opacity * 255 / 100;
				m_pen = new Pen(Color.Black);
				m_Brush = new SolidBrush(Color.FromArgb(alpha , m_brushColor));

				m_borderRect = new Rectangle();
				m_borderRect.Width = this.Width;
				m_borderRect.Height = this.Height;
				
				// NodeType stores upper case, so "C" and "R" pick the two named gradients. Every
				// other value gets the olive end-device gradient.
				if( m_nodeType == "C" )
						m_linrBrush = new LinearGradientBrush(m_Rect, Color.WhiteSmoke, Color.Orchid, LinearGradientMode.BackwardDiagonal );	//Coordinator
				else if( m_nodeType== "R" )
						m_linrBrush = new LinearGradientBrush(m_Rect, Color.WhiteSmoke, Color.LightSkyBlue, LinearGradientMode.BackwardDiagonal );//Router
				else
						m_linrBrush = new LinearGradientBrush(m_Rect, Color.WhiteSmoke, Color.Olive, LinearGradientMode.BackwardDiagonal );			//End device
				
				
				//text Display
				m_fontStyle = new Font("Arial", 16, FontStyle.Bold | FontStyle.Italic);
				// Centres the letter inside the 28-pixel circle using the font's height. If that
				// height rounds to 24, both coordinates are 1+(28−24)/2 = 3.
				m_textPoint = new Point( 1+(NODE_WIDTH-Convert.ToInt32(m_fontStyle.GetHeight()))/2, 1+(NODE_HEIGHT-Convert.ToInt32(m_fontStyle.GetHeight()))/2 );
				
				//Module Text display
				m_moduleTextPoint = new Point( 33, 1 );

				//Clear background
				g.Clear( this.BackColor );
				
				//Draw node icon
				g.FillEllipse( m_linrBrush, m_Rect );
				g.DrawEllipse( m_pen, m_Rect );
				g.DrawRectangle( m_borderPen, m_borderRect );

				//Draw node type
				g.DrawString( m_nodeType, m_fontStyle, SystemBrushes.WindowText, m_textPoint );

				g.DrawString( m_moduleName , this.Font, SystemBrushes.WindowText, m_moduleTextPoint );

				m_bInitDone = true;
			}
			else
			{
				Graphics g = Graphics.FromImage(m_canvas);
				g.FillEllipse( m_linrBrush, m_Rect );
				g.DrawEllipse( m_pen, m_Rect );

				//Draw node type
				g.DrawString( m_nodeType, m_fontStyle, SystemBrushes.WindowText, m_textPoint );
			}

			// m_finishMove is set by mouse-up. Invalidating the children makes them repaint over
			// the node at its new position.
			if( m_finishMove )
			{
				if( m_showSignal )
				{
					m_signalStrength.Invalidate();
				}

				if( !m_bUseExternalPower && m_batteryLevel != null )
				{
					m_batteryLevel.Invalidate();
				}
			}
			else
			{
				//check if external power connection change
				if( m_bUseExternalPower != m_bPreUseExternalPowerStatus )
				{
					//clean ui
					if( !m_bUseExternalPower )
					{
						// Each Contains test makes the swap repeatable. A paint nested inside
						// Refresh finds the icon already swapped and only invalidates it.
						if( this.Controls.Contains( m_externalPower ) )
						{
							this.Controls.Remove( m_externalPower );
							this.Refresh();
						}

						if( !this.Controls.Contains( m_batteryLevel ) )
						{
							this.Controls.Add( m_batteryLevel );
							this.Refresh();
						}
						else
						{
							m_batteryLevel.Invalidate();
						}
					}
					else
					{
						//clean ui
						if( this.Controls.Contains( m_batteryLevel ) )
						{
							this.Controls.Remove( m_batteryLevel );
							this.Refresh();
						}

						if( !this.Controls.Contains( m_externalPower ) )
						{
							this.Controls.Add( m_externalPower );
							this.Refresh();
						}
						else
						{
							m_externalPower.Invalidate();
						}
					}
				}
			}
		

			// m_finishMove is consumed here.
			m_finishMove = false;
			
			// Records the state that was just handled, so the swap runs once per change.
			m_bPreUseExternalPowerStatus = m_bUseExternalPower;
			e.Graphics.DrawImage( m_canvas, 0, 0);
		}
		
		/// <summary>
		/// Left empty so the background is not erased. The canvas drawn in OnPaint covers the whole
		/// control instead.
		/// </summary>
		protected override void OnPaintBackground( System.Windows.Forms.PaintEventArgs e )
		{
		}
		#endregion

		#region private function
		
		/// <summary>
		/// RecreateHandle makes the window be created again, which reads CreateParams anew.
		/// Stopping the timer afterwards limits this to one run per start.
		/// </summary>
		private void TimerOnTick( object source, EventArgs e )
		{
			this.RecreateHandle();
			delay.Stop();
		}
		
		#endregion

		#region public function

		#endregion
		#region Property
		///<summary>
		///node顏色
		///</summary>
		public Color BrushColor
		{
			get { return m_brushColor; }
			set
			{
				m_brushColor = value;
				this.Invalidate();
			}
		}
		
		///<summary>
		///中心點 Property
		///</summary>
		public Point CenterPosition
		{
			get
			{
				return m_centerPosition;
			}
			set
			{
				// The setter takes a top-left point and stores point+14, while the getter returns
				// the centre. Setting (100,50) therefore reads back as (114,64).
				m_centerPosition.X = value.X + 14;
				m_centerPosition.Y = value.Y + 14;
			}
		}

		///<summary>
		///本node的short address
		///</summary>
		public ushort ShortAddress
		{
			get
			{
				return  m_ShortAddress;
			}
		}

		///<summary>
		///外框線Property
		///</summary>
		public Color BorderColor
		{
			get 
			{ 
				return m_borderPen.Color; 
			}
			set 
			{ 
				m_borderPen.Color = value;
				this.Invalidate();
			}
		}
		
		///<summary>
		///圓圖漸層結束色 Property
		///</summary>
		public Color EndingColor
		{
			get 
			{ 
				// Index 1 of LinearColors is the gradient's ending colour. m_linrBrush is created
				// on the first OnPaint, so this property needs the node to have been painted.
				Color[] linerColors = m_linrBrush.LinearColors;
				return linerColors[1];
			}
			
			set 
			{ 
				Color[] linerColors = m_linrBrush.LinearColors;
				linerColors[1] = value;

				m_linrBrush.LinearColors = linerColors;
				this.Invalidate();
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams paras = base.CreateParams;		
				// Adds an extended window style bit to the window about to be created. It is
				// applied again whenever the handle is recreated, as TimerOnTick does.
				paras.ExStyle |= 0x0020;

				return paras;
			}
		}

		/// <summary>
		/// Node Type of Wireless Network
		/// </summary>
		[Description("Node type, must be \"c\", \"r\" or \"e\".")]
		public string NodeType
		{
			get
			{
				return m_nodeType;
			}
			set
			{
				try
				{
					// Accepts c, r or e in either case and stores it in upper case, so "r" becomes
					// "R". Any other string becomes "E". A null value throws inside ToLower, and
					// the catch also turns that into "E".
					if( (value.ToLower()=="c") || (value.ToLower()=="r" ) ||
						(value.ToLower()=="e"))
						m_nodeType = value.ToUpper();
					else
						m_nodeType = "E";
				}
				catch
				{
					m_nodeType = "E";
				}

				this.Invalidate();
			}
		}

		/// <summary>
		/// Signal strength indicator
		/// </summary>
		[Description("The signal strength object.")]
		public AdamSignalIndicator SignalStrength
		{
			get
			{
				return m_signalStrength;
			}
		}

		/// <summary>
		/// Battery level indicator
		/// </summary>
		[Description("The Battery level object.")]
		public AdamBatteryIndicator BatteryLevel
		{
			get
			{
				return m_batteryLevel;
			}
		}

		/// <summary>
		/// External power indicator
		/// </summary>
		public bool UseExternalPower
		{
			get
			{
				return m_bUseExternalPower;
			}
			set
			{
				// Only the flag changes here. The next OnPaint that is not finishing a drag
				// removes one icon and adds the other.
				if( value )
				{
					m_bUseExternalPower = true;
				}
				else
				{
					m_bUseExternalPower = false;
				}

				this.Invalidate();
			}
		}
		#endregion Property

		#region EventHandle

		#region 實體化的event
		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			// Focus is possible because the constructor sets the Selectable style.
			Focus();

			if( e.Button == MouseButtons.Left )
			{
				//記錄下滑鼠位置
				m_BtnCordX = e.X;
				m_BtnCordY = e.Y;
			}
		}
		
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			if( (e.Button & MouseButtons.Left) == MouseButtons.Left )
			{
				// New location = old location + (cursor − press point). Starting at (100,50),
				// pressed at (10,10) and moved to (15,12), the node goes to (105,52) and its
				// centre becomes (119,66).
				m_tempP.X = this.Location.X + e.X-m_BtnCordX;
				m_tempP.Y = this.Location.Y + e.Y-m_BtnCordY;
				Location = m_tempP;

				m_centerPosition.X = m_tempP.X + 14;
				m_centerPosition.Y = m_tempP.Y + 14;

				// Refresh repaints immediately, so the node follows the cursor during the drag.
				this.Refresh();
			}
		}

		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if( (e.Button & MouseButtons.Left) == MouseButtons.Left )
			{	
				// Only the left button ends a drag. The flag makes the next paint refresh the
				// child indicators, and that paint clears it.
				m_finishMove = true;
				this.Invalidate();
			}
		}

		#endregion 實體化的event

		#endregion EventHandle

		private void AdamWSNNode_Load(object sender, System.EventArgs e)
		{
			//取node的中心點
			m_centerPosition = new Point(
				NODE_WIDTH/2 + this.Location.X,
				NODE_HEIGHT/2 + this.Location.Y );
		}

		private void AdamWSNNode_DoubleClick(object sender, System.EventArgs e)
		{
			if( Adam2kNodeDoubleClick != null )
			{
				// The event is raised only when a handler is attached, and it always carries the
				// fixed arguments false and 8.
				Adam2kNodeDoubleClick( m_ShortAddress, false, 8 );
			}
		}
	}
}

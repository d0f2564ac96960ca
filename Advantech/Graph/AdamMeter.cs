/*
 * Draws a round gauge entirely in OnPaint: a radial gradient dial, ticks and labels spread over
 * 270 degrees, an optional value display handed to AdamNumLed.DrawDigits, then the needle and its
 * hub on top. Every property setter stores its field and calls Invalidate, so a change shows on
 * the next paint, and all geometry is recomputed from the control's size each time. ValueToAngle
 * and OnCircle turn values into angles and angles into points on the dial.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Advantech.Graph
{
	/// <summary>
	/// A round meter: a dial of 270 degrees from Minimum (bottom left) to Maximum (bottom right)
	/// with major and minor ticks, a needle at Value, and a seven-segment display of Value below
	/// the centre.
	/// </summary>
	[ToolboxBitmap(typeof(AdamMeter))]
	public class AdamMeter : System.Windows.Forms.Control
	{
		/// <summary>
		/// Angles are in degrees with y pointing down, so 135 lies bottom left and 135 + 270 = 405,
		/// the same as 45, lies bottom right; the dial runs clockwise between them.
		/// </summary>
		private const float START_ANGLE = 135F;
		private const float SWEEP_ANGLE = 270F;

		private float m_Maximum;
		private float m_Minimum;
		private float m_Value;
		private string m_Unit;
		private int m_MajorTickCount;
		private int m_MinorTickCount;
		private Color m_TickColor;
		private Color m_NeedleColor;
		private Color m_BackDarkColor;
		private Color m_BackLightColor;
		private Color m_CenterColor;
		private float m_CenterWidth;
		private bool m_DisplayShown;
		private bool m_DisplayAutoCenter;
		private Size m_DisplaySize;
		private int m_DisplayDecimalPoint;
		private int m_DisplayDigitalCount;
		private int m_DisplayLineWidth;
		private Color m_DisplayLedOnColor;
		private Color m_DisplayLedOffColor;
		private Color m_DisplayBackDarkColor;
		private Color m_DisplayBackLightColor;
		private string m_szRegistration;

		public AdamMeter()
		{
			// ResizeRedraw repaints the whole control on every resize so the dial rescales; the
			// double-buffer and user-paint styles keep the repaint from flickering.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			m_Maximum = 100F;
			m_Minimum = 0F;
			m_Value = 0F;
			m_Unit = "";
			m_MajorTickCount = 10;
			m_MinorTickCount = 5;
			m_TickColor = Color.White;
			m_NeedleColor = Color.Red;
			m_BackDarkColor = Color.Black;
			m_BackLightColor = Color.DimGray;
			m_CenterColor = Color.Black;
			m_CenterWidth = 10F;
			m_DisplayShown = true;
			m_DisplayAutoCenter = true;
			m_DisplaySize = new Size(80, 16);
			m_DisplayDecimalPoint = 1;
			m_DisplayDigitalCount = 6;
			m_DisplayLineWidth = 2;
			m_DisplayLedOnColor = Color.Red;
			m_DisplayLedOffColor = Color.LightGray;
			m_DisplayBackDarkColor = Color.LightGray;
			m_DisplayBackLightColor = Color.White;
			m_szRegistration = "";
			this.Size = new Size(200, 200);
		}

		#region Properties
		/// <summary>
		/// Minimum and Maximum are not checked against each other: equal values put the needle at
		/// the start and label every major tick with Minimum, and Maximum below Minimum runs the
		/// dial backwards.
		/// </summary>
		[Category("AdamMeter")] public float Maximum { get { return m_Maximum; } set { m_Maximum = value; Invalidate(); } }
		[Category("AdamMeter")] public float Minimum { get { return m_Minimum; } set { m_Minimum = value; Invalidate(); } }
		[Category("AdamMeter")] public float Value { get { return m_Value; } set { m_Value = value; Invalidate(); } }
		/// <summary>Written below the centre of the dial.</summary>
		[Category("AdamMeter")] public string Unit { get { return m_Unit; } set { m_Unit = value == null ? "" : value; Invalidate(); } }
		/// <summary>Number of labelled divisions of the dial.</summary>
		[Category("AdamMeter")] public int MajorTickCount { get { return m_MajorTickCount; } set { m_MajorTickCount = Math.Max(1, value); Invalidate(); } }
		/// <summary>Number of small divisions in each major division.</summary>
		[Category("AdamMeter")] public int MinorTickCount { get { return m_MinorTickCount; } set { m_MinorTickCount = Math.Max(1, value); Invalidate(); } }
		[Category("AdamMeter")] public Color TickColor { get { return m_TickColor; } set { m_TickColor = value; Invalidate(); } }
		[Category("AdamMeter")] public Color NeedleColor { get { return m_NeedleColor; } set { m_NeedleColor = value; Invalidate(); } }
		/// <summary>Colour of the dial's rim; the dial brightens to BackLightColor at the centre.</summary>
		[Category("AdamMeter")] public Color BackDarkColor { get { return m_BackDarkColor; } set { m_BackDarkColor = value; Invalidate(); } }
		[Category("AdamMeter")] public Color BackLightColor { get { return m_BackLightColor; } set { m_BackLightColor = value; Invalidate(); } }
		/// <summary>Colour and diameter of the needle's hub.</summary>
		[Category("AdamMeter")] public Color CenterColor { get { return m_CenterColor; } set { m_CenterColor = value; Invalidate(); } }
		[Category("AdamMeter")] public float CenterWidth { get { return m_CenterWidth; } set { m_CenterWidth = value; Invalidate(); } }
		[Category("AdamMeter")] public bool DisplayShown { get { return m_DisplayShown; } set { m_DisplayShown = value; Invalidate(); } }
		/// <summary>True: the display is centred across the meter; false: it starts at the left quarter.</summary>
		[Category("AdamMeter")] public bool DisplayAutoCenter { get { return m_DisplayAutoCenter; } set { m_DisplayAutoCenter = value; Invalidate(); } }
		[Category("AdamMeter")] public Size DisplaySize { get { return m_DisplaySize; } set { m_DisplaySize = value; Invalidate(); } }
		[Category("AdamMeter")] public int DisplayDecimalPoint { get { return m_DisplayDecimalPoint; } set { m_DisplayDecimalPoint = Math.Max(0, value); Invalidate(); } }
		[Category("AdamMeter")] public int DisplayDigitalCount { get { return m_DisplayDigitalCount; } set { m_DisplayDigitalCount = Math.Max(1, value); Invalidate(); } }
		[Category("AdamMeter")] public int DisplayLineWidth { get { return m_DisplayLineWidth; } set { m_DisplayLineWidth = value; Invalidate(); } }
		[Category("AdamMeter")] public Color DisplayLedOnColor { get { return m_DisplayLedOnColor; } set { m_DisplayLedOnColor = value; Invalidate(); } }
		[Category("AdamMeter")] public Color DisplayLedOffColor { get { return m_DisplayLedOffColor; } set { m_DisplayLedOffColor = value; Invalidate(); } }
		[Category("AdamMeter")] public Color DisplayBackDarkColor { get { return m_DisplayBackDarkColor; } set { m_DisplayBackDarkColor = value; Invalidate(); } }
		[Category("AdamMeter")] public Color DisplayBackLightColor { get { return m_DisplayBackLightColor; } set { m_DisplayBackLightColor = value; Invalidate(); } }
		/// <summary>Kept as the pages set it; the meter draws the same with any text.</summary>
		[Category("AdamMeter")] public string Registration { get { return m_szRegistration; } set { m_szRegistration = value; } }
		#endregion

		/// <summary>
		/// Angle of the needle, in degrees clockwise from the x axis; values out of range stop at
		/// the dial's ends.
		/// </summary>
		private float ValueToAngle(float i_fValue)
		{
			float fSpan = m_Maximum - m_Minimum;
			// Worked through: Minimum 0, Maximum 100, Value 25 give rate 0.25 and angle 135 + 67.5
			// = 202.5; Value 150 gives rate 1.5, clamped to 1, so 405.
			float fRate = fSpan == 0 ? 0 : (i_fValue - m_Minimum) / fSpan;
			fRate = Math.Max(0F, Math.Min(1F, fRate));
			return START_ANGLE + fRate * SWEEP_ANGLE;
		}

		private static PointF OnCircle(PointF i_center, float i_fRadius, float i_fAngle)
		{
			// Degrees become radians for Math.Cos and Math.Sin; adding the sine to Y moves points
			// downward on screen, which makes angles grow clockwise.
			double dRad = i_fAngle * Math.PI / 180.0;
			return new PointF(i_center.X + (float)(i_fRadius * Math.Cos(dRad)), i_center.Y + (float)(i_fRadius * Math.Sin(dRad)));
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// The dial is the largest square that fits, minus one pixel each side; under 10 pixels
			// nothing at all is drawn.
			int iSide = Math.Min(Width, Height) - 2;
			if(iSide < 10)
				return;
			// Centring the square leaves any extra width or height as equal margins, e.g. 300 by
			// 200 gives a 198 pixel dial at x 51, y 1.
			RectangleF dial = new RectangleF((Width - iSide) / 2F, (Height - iSide) / 2F, iSide, iSide);
			PointF center = new PointF(dial.X + iSide / 2F, dial.Y + iSide / 2F);
			float fRadius = iSide / 2F;

			using(GraphicsPath path = new GraphicsPath())
			{
				// Only the circle is filled, so the corners keep the control's own background.
				path.AddEllipse(dial);
				using(PathGradientBrush back = new PathGradientBrush(path))
				{
					back.CenterColor = m_BackLightColor;
					back.SurroundColors = new Color[] { m_BackDarkColor };
					g.FillPath(back, path);
				}
			}

			// Ticks: a long one at each major division with its value, short ones between.
			int iMinorTotal = m_MajorTickCount * m_MinorTickCount;
			using(Pen major = new Pen(m_TickColor, 2))
			using(Pen minor = new Pen(m_TickColor, 1))
			using(SolidBrush text = new SolidBrush(m_TickColor))
			using(Font font = new Font(Font.FontFamily, Math.Max(6F, iSide / 22F)))
			{
				// Both counts are at least 1 through their setters, so iMinorTotal is never zero;
				// with 10 and 5 there are 51 ticks 5.4 degrees apart, and every fifth, 11 in all,
				// is major.
				for(int i = 0; i <= iMinorTotal; i++)
				{
					float fAngle = START_ANGLE + SWEEP_ANGLE * i / iMinorTotal;
					bool bMajor = i % m_MinorTickCount == 0;
					// Major ticks start further in, at 0.78 of the radius against 0.85, and all
					// end at 0.92, so they share an outer edge.
					float fInner = fRadius * (bMajor ? 0.78F : 0.85F);
					g.DrawLine(bMajor ? major : minor, OnCircle(center, fInner, fAngle), OnCircle(center, fRadius * 0.92F, fAngle));
					if(bMajor)
					{
						// Labels follow the same linear scale: tick 25 of 50 on 0..100 gives 50,
						// written with "0.##" so 33.333 would show as 33.33 and 40 as 40.
						float fTickValue = m_Minimum + (m_Maximum - m_Minimum) * i / iMinorTotal;
						string szText = fTickValue.ToString("0.##");
						SizeF size = g.MeasureString(szText, font);
						PointF at = OnCircle(center, fRadius * 0.62F, fAngle);
						g.DrawString(szText, font, text, at.X - size.Width / 2, at.Y - size.Height / 2);
					}
				}
				if(m_Unit.Length > 0)
				{
					SizeF size = g.MeasureString(m_Unit, font);
					// The unit sits 0.15 of the radius below the centre, between the hub and the
					// display.
					g.DrawString(m_Unit, font, text, center.X - size.Width / 2, center.Y + fRadius * 0.15F);
				}
			}

			if(m_DisplayShown)
			{
				// For the default 200 by 200 control the dial is 198 pixels from x 1, so the 80
				// pixel display starts at 100 - 40 = 60 when centred and at 1 + 49.5 = 50.5,
				// truncated to 50, otherwise; its top is 100 + 59.4, truncated to 159.
				float fX = m_DisplayAutoCenter ? center.X - m_DisplaySize.Width / 2F : dial.X + iSide / 4F;
				Rectangle display = new Rectangle((int)fX, (int)(center.Y + fRadius * 0.6F), m_DisplaySize.Width, m_DisplaySize.Height);
				using(LinearGradientBrush back = new LinearGradientBrush(display, m_DisplayBackLightColor, m_DisplayBackDarkColor, LinearGradientMode.Vertical))
					g.FillRectangle(back, display);
				// Formatted with DisplayDecimalPoint places, at least 0 through its setter, so
				// 12.345 gives "12.3" with 1 and "12" with 0, using the current culture's decimal
				// separator.
				string szValue = m_Value.ToString("F" + m_DisplayDecimalPoint);
				// The digits are drawn 2 pixels inside the gradient box on every side, e.g. 80 by
				// 16 becomes 76 by 12.
				display.Inflate(-2, -2);
				AdamNumLed.DrawDigits(g, display, szValue, m_DisplayLedOnColor, m_DisplayLedOffColor, m_DisplayLineWidth, m_DisplayDigitalCount);
			}

			// Drawn after the ticks and display so the needle lies over them, then covered at its
			// root by the hub.
			using(Pen needle = new Pen(m_NeedleColor, 3))
			{
				needle.EndCap = LineCap.Triangle;
				g.DrawLine(needle, center, OnCircle(center, fRadius * 0.85F, ValueToAngle(m_Value)));
			}
			// The hub is a circle of CenterWidth diameter centred on the needle's pivot.
			using(SolidBrush hub = new SolidBrush(m_CenterColor))
				g.FillEllipse(hub, center.X - m_CenterWidth / 2, center.Y - m_CenterWidth / 2, m_CenterWidth, m_CenterWidth);
		}
	}
}

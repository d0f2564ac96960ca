using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Advantech.Graph
{
	/// <summary>
	/// A seven-segment display of a text Value: digits, '-', ' ' and '.'; other characters show
	/// every segment off.
	/// </summary>
	[ToolboxBitmap(typeof(AdamNumLed))]
	public class AdamNumLed : System.Windows.Forms.Control
	{
		// Segments a to g of each character: bit 0 = a (top) ... bit 6 = g (middle).
		private static readonly byte[] m_byDigitSegs = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F };

		private string m_Value;

		public AdamNumLed()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			m_Value = "";
			BackColor = Color.Black;
			ForeColor = Color.Red;
			this.Size = new Size(80, 24);
		}

		[Category("AdamNumLed")]
		public string Value
		{
			get { return m_Value; }
			set { m_Value = value == null ? "" : value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			pe.Graphics.Clear(BackColor);
			DrawDigits(pe.Graphics, ClientRectangle, m_Value, ForeColor, Color.FromArgb(40, ForeColor), 2, Math.Max(1, m_Value.Replace(".", "").Length));
		}

		/// <summary>
		/// Draws i_szText right-aligned in i_iDigits character cells of i_rect. A '.' lights the
		/// point of the cell before it.
		/// </summary>
		internal static void DrawDigits(Graphics g, Rectangle i_rect, string i_szText, Color i_onColor, Color i_offColor, int i_iLineWidth, int i_iDigits)
		{
			// One cell and its decimal point for each character but '.'.
			int iCount = 0;
			foreach(char c in i_szText)
				if(c != '.') iCount++;
			byte[] bySegs = new byte[Math.Max(iCount, i_iDigits)];
			bool[] bPoint = new bool[bySegs.Length];
			int iCell = bySegs.Length - iCount - 1;
			foreach(char c in i_szText)
			{
				if(c == '.')
				{
					if(iCell >= 0) bPoint[iCell] = true;
					continue;
				}
				iCell++;
				if(c >= '0' && c <= '9') bySegs[iCell] = m_byDigitSegs[c - '0'];
				else if(c == '-') bySegs[iCell] = 0x40;
			}
			// Only the rightmost i_iDigits cells fit.
			int iSkip = bySegs.Length - i_iDigits;
			float fCellWidth = (float)i_rect.Width / i_iDigits;
			float fLine = Math.Max(1, i_iLineWidth);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using(Pen onPen = new Pen(i_onColor, fLine))
			using(Pen offPen = new Pen(i_offColor, fLine))
			{
				for(int i = 0; i < i_iDigits; i++)
				{
					float fLeft = i_rect.X + i * fCellWidth + fCellWidth * 0.15F;
					float fRight = i_rect.X + (i + 1) * fCellWidth - fCellWidth * 0.3F;
					float fTop = i_rect.Y + fLine;
					float fBottom = i_rect.Bottom - fLine - 1;
					float fMid = (fTop + fBottom) / 2;
					byte bySeg = bySegs[i + iSkip];
					PointF[][] segs = {
						new PointF[] { new PointF(fLeft, fTop), new PointF(fRight, fTop) },          // a
						new PointF[] { new PointF(fRight, fTop), new PointF(fRight, fMid) },         // b
						new PointF[] { new PointF(fRight, fMid), new PointF(fRight, fBottom) },      // c
						new PointF[] { new PointF(fLeft, fBottom), new PointF(fRight, fBottom) },    // d
						new PointF[] { new PointF(fLeft, fMid), new PointF(fLeft, fBottom) },        // e
						new PointF[] { new PointF(fLeft, fTop), new PointF(fLeft, fMid) },           // f
						new PointF[] { new PointF(fLeft, fMid), new PointF(fRight, fMid) } };        // g
					for(int s = 0; s < 7; s++)
						g.DrawLine((bySeg & (1 << s)) != 0 ? onPen : offPen, segs[s][0], segs[s][1]);
					float fDot = fLine + 1;
					using(SolidBrush dot = new SolidBrush(bPoint[i + iSkip] ? i_onColor : i_offColor))
						g.FillEllipse(dot, fRight + fCellWidth * 0.1F, fBottom - fDot / 2, fDot, fDot);
				}
			}
		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Advantech.Graph
{
	/// <summary>
	/// A knob the user turns with the mouse over 270 degrees, from 0 (bottom left) to 100 (bottom
	/// right). Value follows the pointer while the left button is down.
	/// </summary>
	[ToolboxBitmap(typeof(AdamKnob))]
	public class AdamKnob : System.Windows.Forms.Control
	{
		private const float START_ANGLE = 135F;
		private const float SWEEP_ANGLE = 270F;

		private float m_Minimum;
		private float m_Maximum;
		private float m_Value;

		/// <summary>
		/// Raised when Value changes, by the mouse or by code.
		/// </summary>
		public event ValueChangedEventHandler ValueChanged;

		public AdamKnob()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			m_Minimum = 0F;
			m_Maximum = 100F;
			m_Value = 0F;
			this.Size = new Size(64, 64);
		}

		[Category("AdamKnob")]
		public float Value
		{
			get { return m_Value; }
			set
			{
				float fValue = Math.Max(m_Minimum, Math.Min(m_Maximum, value));
				if(fValue == m_Value)
					return;
				m_Value = fValue;
				Invalidate();
				if(ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if(e.Button == MouseButtons.Left)
				TurnTo(e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if(e.Button == MouseButtons.Left)
				TurnTo(e.Location);
		}

		/// <summary>
		/// Sets Value from the pointer's angle around the centre; the dead zone at the bottom
		/// goes to the nearer end.
		/// </summary>
		private void TurnTo(Point i_pt)
		{
			double dAngle = Math.Atan2(i_pt.Y - Height / 2.0, i_pt.X - Width / 2.0) * 180.0 / Math.PI;
			double dFromStart = (dAngle - START_ANGLE + 720.0) % 360.0;
			if(dFromStart > SWEEP_ANGLE)
				dFromStart = dFromStart > (SWEEP_ANGLE + 360.0) / 2 ? 0 : SWEEP_ANGLE;
			Value = m_Minimum + (float)(dFromStart / SWEEP_ANGLE) * (m_Maximum - m_Minimum);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			int iSide = Math.Min(Width, Height) - 2;
			if(iSide < 8)
				return;
			RectangleF rect = new RectangleF((Width - iSide) / 2F, (Height - iSide) / 2F, iSide, iSide);
			PointF center = new PointF(rect.X + iSide / 2F, rect.Y + iSide / 2F);
			using(LinearGradientBrush brush = new LinearGradientBrush(rect, Color.WhiteSmoke, Color.DimGray, 45F))
				g.FillEllipse(brush, rect);
			g.DrawEllipse(Pens.Black, rect);
			// The mark on the knob's edge points at Value.
			double dRad = (START_ANGLE + (m_Value - m_Minimum) / (m_Maximum - m_Minimum) * SWEEP_ANGLE) * Math.PI / 180.0;
			PointF mark = new PointF(center.X + (float)(iSide * 0.38 * Math.Cos(dRad)), center.Y + (float)(iSide * 0.38 * Math.Sin(dRad)));
			using(Pen pen = new Pen(Color.Black, Math.Max(2F, iSide / 16F)))
				g.DrawLine(pen, center, mark);
		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Advantech.Graph
{
	/// <summary>
	/// An on/off switch: a click flips Value. The lever stands up when on.
	/// </summary>
	[ToolboxBitmap(typeof(AdamSwitch))]
	public class AdamSwitch : System.Windows.Forms.Control
	{
		private bool m_Value;

		/// <summary>
		/// Raised when Value changes, by a click or by code.
		/// </summary>
		public event ValueChangedEventHandler ValueChanged;

		public AdamSwitch()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			m_Value = false;
			this.Size = new Size(32, 48);
		}

		[Category("AdamSwitch")]
		public bool Value
		{
			get { return m_Value; }
			set
			{
				if(m_Value == value)
					return;
				m_Value = value;
				Invalidate();
				if(ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Value = !m_Value;
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
			g.FillRectangle(Brushes.Gainsboro, rect);
			g.DrawRectangle(Pens.DimGray, rect);
			Rectangle slot = new Rectangle(rect.Width / 3, rect.Height / 6, rect.Width / 3, rect.Height * 2 / 3);
			g.FillRectangle(Brushes.DimGray, slot);
			// The lever fills the upper half of the slot when on, the lower half when off.
			Rectangle lever = new Rectangle(slot.X - 2, m_Value ? slot.Y : slot.Y + slot.Height / 2, slot.Width + 4, slot.Height / 2);
			using(LinearGradientBrush brush = new LinearGradientBrush(lever, Color.White, m_Value ? Color.LimeGreen : Color.Gray, LinearGradientMode.Vertical))
				g.FillRectangle(brush, lever);
			g.DrawRectangle(Pens.Black, lever);
		}
	}
}

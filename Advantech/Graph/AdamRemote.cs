using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.Graph
{
	/// <summary>
	/// A panel of a remote group: a title bar with Title and, below it, the device at RemoteIP it
	/// stands for. CanControl tells whether the user may send commands to it and ConnectionTimeout
	/// how long (ms) a connection may take; the panel keeps both for the page.
	/// </summary>
	[ToolboxBitmap(typeof(AdamRemote))]
	public class AdamRemote : System.Windows.Forms.Control
	{
		private string m_Title;
		private string m_RemoteIP;
		private int m_ConnectionTimeout;
		private bool m_CanControl;

		public AdamRemote()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			m_Title = null;
			m_RemoteIP = null;
			m_ConnectionTimeout = 4000;
			m_CanControl = false;
			this.Size = new Size(200, 150);
		}

		[Category("AdamRemote")]
		public string Title
		{
			get { return m_Title; }
			set { m_Title = value; Invalidate(); }
		}

		[Category("AdamRemote")]
		public string RemoteIP
		{
			get { return m_RemoteIP; }
			set { m_RemoteIP = value; Invalidate(); }
		}

		[Category("AdamRemote")]
		public int ConnectionTimeout
		{
			get { return m_ConnectionTimeout; }
			set { m_ConnectionTimeout = value; }
		}

		[Category("AdamRemote")]
		public bool CanControl
		{
			get { return m_CanControl; }
			set { m_CanControl = value; }
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			g.Clear(BackColor);
			Rectangle bar = new Rectangle(0, 0, Width - 1, Font.Height + 4);
			g.FillRectangle(SystemBrushes.ActiveCaption, bar);
			g.DrawString(m_Title == null ? "" : m_Title, Font, SystemBrushes.ActiveCaptionText, 2, 2);
			string szBody = string.IsNullOrEmpty(m_RemoteIP) ? "(no device)" : m_RemoteIP;
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			g.DrawString(szBody, Font, SystemBrushes.ControlText, new RectangleF(0, bar.Bottom, Width, Height - bar.Bottom), format);
			g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
		}
	}
}

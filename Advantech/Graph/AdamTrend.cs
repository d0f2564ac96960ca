using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Advantech.Graph
{
	/// <summary>
	/// How AdamTrend joins the samples of one pen. The pages name the line in several spellings.
	/// </summary>
	public enum DrawType
	{
		/// <summary>Straight lines from sample to sample.</summary>
		Line = 0,
		/// <summary>Steps: a level line for each sample, joined by vertical lines.</summary>
		Vertical = 1,

		LINE = Line,
		Lines = Line,
		StrokePath = Line,
		TrendRT = Line
	};

	/// <summary>
	/// What the horizontal labels of AdamTrend show.
	/// </summary>
	public enum enumHorLabType
	{
		/// <summary>No horizontal labels.</summary>
		None = 0,
		/// <summary>The number of the sample at each end of the graph.</summary>
		Index = 1,
		/// <summary>The clock time the sample at each end was added.</summary>
		Time = 2,
		/// <summary>The date and clock time the sample at each end was added.</summary>
		HORLABSHOWDATETIME = 3,

		labType_14 = Index
	};

	/// <summary>
	/// Where AdamTrend writes its horizontal labels.
	/// </summary>
	public enum enumHorLabOrientation
	{
		/// <summary>Below the graph.</summary>
		Horizontal = 0,
		/// <summary>Above the graph.</summary>
		Up = 1,

		HORLABHORIZONTAL = Horizontal,
		horLabOrientation_0 = Horizontal,
		Int_Left_ExtWidth_Right = Horizontal
	};

	/// <summary>
	/// Where AdamTrend writes its vertical scale.
	/// </summary>
	public enum enumVerLabOrientation
	{
		/// <summary>On the left of the graph.</summary>
		Horizontal = 0,
		/// <summary>On the right of the graph.</summary>
		Right = 1,
		/// <summary>On both sides.</summary>
		Step_Left_Right = 2,

		VERLABVERTICAL = Horizontal,
		verLabOrientation_0 = Horizontal
	};

	/// <summary>
	/// A trend graph of up to eight pens. UpdateGraph adds one sample (a value a pen) at the right
	/// and scrolls older samples to the left by StepSize pixels. UpdateGraphSequence shows a window
	/// of a recorded history instead; CopyGraphSequenceToGraph makes that window the live graph.
	/// </summary>
	[ToolboxBitmap(typeof(AdamTrend))]
	public class AdamTrend : System.Windows.Forms.Control
	{
		private const int PEN_NUM = 8;
		private const int LABEL_WIDTH = 40;
		private const int LABEL_HEIGHT = 14;

		private Color[] m_PenColor;
		private Color m_GridBackColor;
		private Color m_GridColor;
		private int m_GridLineSize;
		private int m_StepSize;
		private float m_MaximumY;
		private float m_MinimumY;
		private DrawType m_DrawType;
		private enumHorLabType m_HorLabType;
		private enumHorLabOrientation m_HorLabOrientation;
		private enumVerLabOrientation m_VerLabOrientation;
		private string m_VerLabUnit;
		private string m_szRegistration;

		/// <summary>
		/// Live samples, oldest first, with the time each was added. Only as many are kept as fit.
		/// </summary>
		private List<float[]> m_Graph;
		private List<DateTime> m_GraphTime;
		/// <summary>
		/// Number of samples added since the last clear; the index label of the newest sample.
		/// </summary>
		private int m_iGraphCount;
		/// <summary>
		/// The history window last given to UpdateGraphSequence, and the index after its last
		/// sample. Shown instead of m_Graph while m_bShowSequence is set.
		/// </summary>
		private List<float[]> m_Sequence;
		private int m_iSequenceEnd;
		private bool m_bShowSequence;
		/// <summary>
		/// Pens switched off by the last UpdateGraphSequence call.
		/// </summary>
		private bool[] m_bPenShown;

		public AdamTrend()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);

			m_PenColor = new Color[] { Color.Red, Color.Yellow, Color.Lime, Color.Cyan,
				Color.Blue, Color.Magenta, Color.Orange, Color.White };
			m_GridBackColor = Color.Black;
			m_GridColor = Color.DarkGreen;
			m_GridLineSize = 10;
			m_StepSize = 2;
			m_MaximumY = 100F;
			m_MinimumY = 0F;
			m_DrawType = DrawType.Line;
			m_HorLabType = enumHorLabType.None;
			m_HorLabOrientation = enumHorLabOrientation.Horizontal;
			m_VerLabOrientation = enumVerLabOrientation.Horizontal;
			m_VerLabUnit = "";
			m_szRegistration = "";

			m_Graph = new List<float[]>();
			m_GraphTime = new List<DateTime>();
			m_Sequence = new List<float[]>();
			m_bPenShown = new bool[PEN_NUM];
			for(int i = 0; i < PEN_NUM; i++)
				m_bPenShown[i] = true;
			this.Size = new Size(300, 160);
		}

		#region Properties
		[Category("AdamTrend")] public Color Pen0Color { get { return m_PenColor[0]; } set { SetPenColor(0, value); } }
		[Category("AdamTrend")] public Color Pen1Color { get { return m_PenColor[1]; } set { SetPenColor(1, value); } }
		[Category("AdamTrend")] public Color Pen2Color { get { return m_PenColor[2]; } set { SetPenColor(2, value); } }
		[Category("AdamTrend")] public Color Pen3Color { get { return m_PenColor[3]; } set { SetPenColor(3, value); } }
		[Category("AdamTrend")] public Color Pen4Color { get { return m_PenColor[4]; } set { SetPenColor(4, value); } }
		[Category("AdamTrend")] public Color Pen5Color { get { return m_PenColor[5]; } set { SetPenColor(5, value); } }
		[Category("AdamTrend")] public Color Pen6Color { get { return m_PenColor[6]; } set { SetPenColor(6, value); } }
		[Category("AdamTrend")] public Color Pen7Color { get { return m_PenColor[7]; } set { SetPenColor(7, value); } }

		private void SetPenColor(int i_iPen, Color i_color)
		{
			m_PenColor[i_iPen] = i_color;
			Invalidate();
		}

		[Category("AdamTrend")]
		public Color GridBackColor
		{
			get { return m_GridBackColor; }
			set { m_GridBackColor = value; Invalidate(); }
		}

		[Category("AdamTrend")]
		public Color GridColor
		{
			get { return m_GridColor; }
			set { m_GridColor = value; Invalidate(); }
		}

		/// <summary>
		/// Pixels between grid lines.
		/// </summary>
		[Category("AdamTrend")]
		public int GridLineSize
		{
			get { return m_GridLineSize; }
			set { m_GridLineSize = Math.Max(2, value); Invalidate(); }
		}

		/// <summary>
		/// Pixels between two samples.
		/// </summary>
		[Category("AdamTrend")]
		public int StepSize
		{
			get { return m_StepSize; }
			set { m_StepSize = Math.Max(1, value); Invalidate(); }
		}

		[Category("AdamTrend")]
		public float MaximumY
		{
			get { return m_MaximumY; }
			set { m_MaximumY = value; Invalidate(); }
		}

		[Category("AdamTrend")]
		public float MinimumY
		{
			get { return m_MinimumY; }
			set { m_MinimumY = value; Invalidate(); }
		}

		[Category("AdamTrend")]
		public DrawType DrawType
		{
			get { return m_DrawType; }
			set { m_DrawType = value; Invalidate(); }
		}

		[Category("AdamTrend")]
		public enumHorLabType HorLabType
		{
			get { return m_HorLabType; }
			set { m_HorLabType = value; Invalidate(); }
		}

		[Category("AdamTrend")]
		public enumHorLabOrientation HorLabOrientation
		{
			get { return m_HorLabOrientation; }
			set { m_HorLabOrientation = value; Invalidate(); }
		}

		[Category("AdamTrend")]
		public enumVerLabOrientation VerLabOrientation
		{
			get { return m_VerLabOrientation; }
			set { m_VerLabOrientation = value; Invalidate(); }
		}

		/// <summary>
		/// Unit written after the numbers of the vertical scale.
		/// </summary>
		[Category("AdamTrend")]
		public string VerLabUnit
		{
			get { return m_VerLabUnit; }
			set { m_VerLabUnit = value == null ? "" : value; Invalidate(); }
		}

		/// <summary>
		/// Kept as the pages set it; the graph draws the same with any text.
		/// </summary>
		[Category("AdamTrend")]
		public string Registration
		{
			get { return m_szRegistration; }
			set { m_szRegistration = value; }
		}
		#endregion

		#region Graph data
		/// <summary>
		/// Adds one sample at the right of the live graph: i_fValues[n] for pen n (pens past the
		/// array's length are not drawn for this sample).
		/// </summary>
		public void UpdateGraph(float[] i_fValues)
		{
			m_Graph.Add((float[])i_fValues.Clone());
			m_GraphTime.Add(DateTime.Now);
			m_iGraphCount++;
			int iFit = SampleCapacity();
			while(m_Graph.Count > iFit)
			{
				m_Graph.RemoveAt(0);
				m_GraphTime.RemoveAt(0);
			}
			m_bShowSequence = false;
			Invalidate();
		}

		/// <summary>
		/// Shows the samples of a recorded history that end before i_iEndIndex (as many as fit),
		/// with only the pens whose i_bShowPen entry is true.
		/// </summary>
		public void UpdateGraphSequence(int i_iEndIndex, float[][] i_fValues, bool[] i_bShowPen)
		{
			int iEnd = Math.Min(i_iEndIndex, i_fValues.Length);
			int iStart = Math.Max(0, iEnd - SampleCapacity());
			m_Sequence.Clear();
			for(int i = iStart; i < iEnd; i++)
				m_Sequence.Add(i_fValues[i]);
			m_iSequenceEnd = iEnd;
			for(int i = 0; i < PEN_NUM; i++)
				m_bPenShown[i] = (i_bShowPen == null || i >= i_bShowPen.Length) ? true : i_bShowPen[i];
			m_bShowSequence = true;
			Invalidate();
		}

		/// <summary>
		/// Makes the window last shown by UpdateGraphSequence the live graph; the next UpdateGraph
		/// adds to it.
		/// </summary>
		public void CopyGraphSequenceToGraph()
		{
			m_Graph.Clear();
			m_GraphTime.Clear();
			DateTime now = DateTime.Now;
			foreach(float[] fValues in m_Sequence)
			{
				m_Graph.Add((float[])fValues.Clone());
				m_GraphTime.Add(now);
			}
			m_iGraphCount = m_iSequenceEnd;
			m_bShowSequence = false;
			Invalidate();
		}

		/// <summary>
		/// Empties the live graph and the history window.
		/// </summary>
		public void ClearGraph()
		{
			m_Graph.Clear();
			m_GraphTime.Clear();
			m_Sequence.Clear();
			m_iGraphCount = 0;
			m_iSequenceEnd = 0;
			m_bShowSequence = false;
			Invalidate();
		}
		#endregion

		#region Drawing
		private Rectangle PlotRectangle()
		{
			int iLeft = 0, iRight = 0, iTop = 0, iBottom = 0;
			if(m_VerLabOrientation != enumVerLabOrientation.Right)
				iLeft = LABEL_WIDTH;
			if(m_VerLabOrientation != enumVerLabOrientation.Horizontal)
				iRight = LABEL_WIDTH;
			if(m_HorLabType != enumHorLabType.None)
			{
				int iHeight = m_HorLabType == enumHorLabType.HORLABSHOWDATETIME ? LABEL_HEIGHT * 2 : LABEL_HEIGHT;
				if(m_HorLabOrientation == enumHorLabOrientation.Up)
					iTop = iHeight;
				else
					iBottom = iHeight;
			}
			// Half a label of room so the top and bottom scale numbers are not cut.
			iTop = Math.Max(iTop, LABEL_HEIGHT / 2);
			iBottom = Math.Max(iBottom, LABEL_HEIGHT / 2);
			return new Rectangle(iLeft, iTop, Math.Max(1, Width - iLeft - iRight - 1), Math.Max(1, Height - iTop - iBottom - 1));
		}

		/// <summary>
		/// Number of samples that fit across the plot at StepSize pixels apart.
		/// </summary>
		private int SampleCapacity()
		{
			return PlotRectangle().Width / m_StepSize + 1;
		}

		private float ValueToY(Rectangle plot, float i_fValue)
		{
			float fSpan = m_MaximumY - m_MinimumY;
			if(fSpan == 0)
				return plot.Bottom;
			float fY = plot.Bottom - (i_fValue - m_MinimumY) * plot.Height / fSpan;
			// Values out of range are drawn on the edge.
			return Math.Max(plot.Top, Math.Min(plot.Bottom, fY));
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			Rectangle plot = PlotRectangle();
			g.Clear(BackColor);
			using(SolidBrush back = new SolidBrush(m_GridBackColor))
				g.FillRectangle(back, plot);
			using(Pen grid = new Pen(m_GridColor))
			{
				for(int x = plot.Right; x >= plot.Left; x -= m_GridLineSize)
					g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
				for(int y = plot.Bottom; y >= plot.Top; y -= m_GridLineSize)
					g.DrawLine(grid, plot.Left, y, plot.Right, y);
				g.DrawRectangle(grid, plot);
			}
			DrawLabels(g, plot);

			List<float[]> samples = m_bShowSequence ? m_Sequence : m_Graph;
			if(samples.Count == 0)
				return;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.SetClip(plot);
			for(int iPen = 0; iPen < PEN_NUM; iPen++)
			{
				if(m_bPenShown[iPen] == false || m_PenColor[iPen].A == 0)
					continue;
				List<PointF> points = new List<PointF>();
				for(int i = 0; i < samples.Count; i++)
				{
					if(iPen >= samples[i].Length)
						continue;
					// The newest sample sits on the right edge.
					float fX = plot.Right - (samples.Count - 1 - i) * m_StepSize;
					float fY = ValueToY(plot, samples[i][iPen]);
					if(m_DrawType == DrawType.Vertical && points.Count > 0)
						points.Add(new PointF(fX, points[points.Count - 1].Y));
					points.Add(new PointF(fX, fY));
				}
				using(Pen pen = new Pen(m_PenColor[iPen]))
				{
					if(points.Count > 1)
						g.DrawLines(pen, points.ToArray());
					else if(points.Count == 1)
						g.DrawLine(pen, points[0].X - 1, points[0].Y, points[0].X, points[0].Y);
				}
			}
			g.ResetClip();
		}

		private void DrawLabels(Graphics g, Rectangle plot)
		{
			using(SolidBrush brush = new SolidBrush(ForeColor))
			{
				// The vertical scale: maximum, middle and minimum.
				float[] fLevels = new float[] { m_MaximumY, (m_MaximumY + m_MinimumY) / 2, m_MinimumY };
				foreach(float fLevel in fLevels)
				{
					string szText = fLevel.ToString("0.##") + m_VerLabUnit;
					float fLevelY = ValueToY(plot, fLevel) - Font.Height / 2F;
					SizeF size = g.MeasureString(szText, Font);
					if(m_VerLabOrientation != enumVerLabOrientation.Right)
						g.DrawString(szText, Font, brush, plot.Left - size.Width - 1, fLevelY);
					if(m_VerLabOrientation != enumVerLabOrientation.Horizontal)
						g.DrawString(szText, Font, brush, plot.Right + 2, fLevelY);
				}
				if(m_HorLabType == enumHorLabType.None)
					return;

				// The horizontal labels: the oldest and the newest sample shown.
				List<float[]> samples = m_bShowSequence ? m_Sequence : m_Graph;
				if(samples.Count == 0)
					return;
				string szFirst, szLast;
				if(m_HorLabType == enumHorLabType.Index || m_bShowSequence)
				{
					int iEnd = m_bShowSequence ? m_iSequenceEnd : m_iGraphCount;
					szFirst = (iEnd - samples.Count + 1).ToString();
					szLast = iEnd.ToString();
				}
				else
				{
					string szFormat = m_HorLabType == enumHorLabType.HORLABSHOWDATETIME ? "yyyy/MM/dd\nHH:mm:ss" : "HH:mm:ss";
					szFirst = m_GraphTime[0].ToString(szFormat);
					szLast = m_GraphTime[m_GraphTime.Count - 1].ToString(szFormat);
				}
				float fY = m_HorLabOrientation == enumHorLabOrientation.Up ? 0 : plot.Bottom + 1;
				float fFirstX = plot.Right - (samples.Count - 1) * m_StepSize;
				g.DrawString(szFirst, Font, brush, Math.Max(plot.Left, fFirstX), fY);
				SizeF lastSize = g.MeasureString(szLast, Font);
				g.DrawString(szLast, Font, brush, plot.Right - lastSize.Width, fY);
			}
		}
		#endregion
	}
}

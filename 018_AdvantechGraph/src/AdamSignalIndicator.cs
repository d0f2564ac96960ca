using System;
using System.Windows.Forms;
using System.Drawing;

namespace Advantech.Graph
{
    [ToolboxBitmap(typeof(AdamSignalIndicator))]
    public class AdamSignalIndicator : System.Windows.Forms.UserControl
    {
        private bool m_bInitDone;
        private SolidBrush m_LightOnBrush;
        private SolidBrush m_LightOffBrush;
        private float m_Maximum;
        private float m_Minimum;
        private float m_Value;
        private int m_LineWidth;
        private int m_PreLineOnIndex;
        private int m_LineNum;
        private Orientation m_Orientation;
        private Shape m_Shape;
        private System.Drawing.Bitmap m_actImage;
        private System.Drawing.Graphics m_actGraph;

        public AdamSignalIndicator()
        {
            this.InitializeComponent();

            // To reduce flicker during a redraw, include this statement.
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);

            m_bInitDone = false;
            m_LightOnBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Lime); 
	        m_LightOffBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Gray); 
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


        [System.ComponentModel.Category("AdamIndicator")]
        [System.ComponentModel.Description("The color of the indicator when it is On.")]
        public System.Drawing.Color IndicatorOnColor
        {
            get
            {
                return m_LightOnBrush.Color;
            }
            set
            {
                m_LightOnBrush.Color = value;
                // Clearing m_bInitDone makes the next paint rebuild the background with the new
                // colour.
                m_bInitDone = false;
                this.Invalidate(); //强制控件重绘
            }
        }

        [System.ComponentModel.Category("AdamIndicator")]
        [System.ComponentModel.Description("The color of the indicator when it is Off.")]
        public System.Drawing.Color IndicatorOffColor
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

        [System.ComponentModel.Category("AdamIndicator")]
        [System.ComponentModel.Description("The maximum value of the indicator.")]
        public float Maximum
        {
            get
            {
                return m_Maximum;
            }
            set
            {
                // Values not greater than Minimum are silently ignored, which keeps the range
                // nonzero for the segment count. To move the whole range upward past the current
                // Maximum, set Maximum first.
                if (value > m_Minimum)
                {
                    m_Maximum = value;
                    this.Invalidate();
                }
            }
        }

        [System.ComponentModel.Category("AdamIndicator")]
        [System.ComponentModel.Description("The minimum value of the indicator.")]
        public float Minimum
        {
            get
            {
                return m_Minimum;
            }
            set
            {
                // Values not less than Maximum are silently ignored. To move the range downward
                // below the current Minimum, set Minimum first.
                if (value < m_Maximum)
                {
                    m_Minimum = value;
                    this.Invalidate();
                }
            }
        }

        [System.ComponentModel.Category("AdamIndicator")]
        [System.ComponentModel.Description("The value of the indicator.")]
        public float Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // The value is not clamped to Minimum..Maximum here.
                m_Value = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("AdamIndicator")]
        [System.ComponentModel.Description("The shape of the indicator.")]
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
                this.Invalidate();
            }
        }

        private void DrawValue(System.Drawing.Graphics panelGraph)
        {
            int i, lTmpPos, lTmpWidth, lOnIndex;
            System.Drawing.Rectangle aRect = this.ClientRectangle;

	        // vertical mode
	        if (m_Orientation == Orientation.Vertical)
	        {   
                // Segments lit = ceiling of (Value - Minimum) divided by one segment's share of
                // the range. With Minimum 0, Maximum 100 and 16 segments a segment covers 6.25, so
                // Value 50 lights 8 and Value 51 lights 9. With m_LineNum 0 the share is infinite
                // and the index stays 0.
                lOnIndex = (int)Math.Ceiling(((m_Value - m_Minimum)*1d/((m_Maximum - m_Minimum)*1d/(m_LineNum)))); 
		        // Only the segments between the previously lit index and the new one are
		        // repainted. This relies on m_actImage keeping the earlier state between paints.
		        if(m_PreLineOnIndex < lOnIndex)
                {
			        // short to long 
			        for (i = m_PreLineOnIndex; i < lOnIndex; i++)
			        {   
				        // Segment 0 sits at the bottom and each one is m_LineWidth high plus a
				        // 1-pixel gap. With Height 100 and width 5, segment 0 starts at y 95 and
				        // segment 1 at 89.
				        lTmpPos = aRect.Height - i * (m_LineWidth + 1) - m_LineWidth;   
                        lTmpWidth = 0;
                        switch (m_Shape)
                        {
                            case Shape.Rentangle:
                                lTmpWidth = aRect.Width;
                                break;

                            default:
                                // Triangle width grows toward the top in integer arithmetic. With
                                // Width 30 and Height 100, the segment at y 95 is 30 * 5 / 100 = 1
                                // pixel wide.
                                lTmpWidth = aRect.Width * (aRect.Height - lTmpPos) / aRect.Height;
                                break;
                        }
				        panelGraph.FillRectangle(m_LightOnBrush,  0, lTmpPos, lTmpWidth, m_LineWidth);                            
			        }

		        }
                else if (m_PreLineOnIndex > lOnIndex)
                {
			        // long to short
                    for (i = lOnIndex; i < m_PreLineOnIndex; i++)
			        {   
				        lTmpPos = aRect.Height - i * (m_LineWidth + 1) - m_LineWidth;   
                        lTmpWidth = 0;
                        switch (m_Shape)
                        {
                            case Shape.Rentangle:
                                lTmpWidth = aRect.Width;
                                break;

                            default:
                                lTmpWidth = aRect.Width * (aRect.Height - lTmpPos) / aRect.Height;
                                break;
                        }
				        panelGraph.FillRectangle(m_LightOffBrush,  0, lTmpPos, lTmpWidth, m_LineWidth);                            
                    }
		        }
	        }
	        else
	        {   
                lOnIndex = (int)Math.Ceiling(((m_Value - m_Minimum) * 1d / ((m_Maximum - m_Minimum) * 1d / (m_LineNum))));
		        if(m_PreLineOnIndex < lOnIndex)
                {
			        // short to long 
			        for (i = m_PreLineOnIndex; i < lOnIndex; i++)
			        {   
				        // Horizontal segments start at the left edge, so the lit part grows
				        // rightward.
				        lTmpPos = i * (m_LineWidth + 1);
                        lTmpWidth = 0;
                        switch (m_Shape)
                        {
                            case Shape.Rentangle:
                                lTmpWidth = aRect.Height;
                                break;

                            default:
                                // Triangle height grows to the right and is drawn up from the
                                // bottom edge. With Width 30 and Height 15, segment 0 has height 0
                                // and the segment at x 24 has 15 * 24 / 30 = 12.
                                lTmpWidth = aRect.Height * lTmpPos / aRect.Width;
                                break;
                        }
				        panelGraph.FillRectangle(m_LightOnBrush, lTmpPos, aRect.Height - lTmpWidth, m_LineWidth, lTmpWidth);  
			        }

		        }
                else if (m_PreLineOnIndex > lOnIndex)
                {
			        // long to short
			        for (i = lOnIndex; i < m_PreLineOnIndex; i++)
			        {   
				        lTmpPos = i * (m_LineWidth + 1);
                        lTmpWidth = 0;
                        switch (m_Shape)
                        {
                            case Shape.Rentangle:
                                lTmpWidth = aRect.Height;
                                break;

                            default:
                                lTmpWidth = aRect.Height * lTmpPos / aRect.Width;
                                break;
                        }
				        panelGraph.FillRectangle(m_LightOffBrush, lTmpPos, aRect.Height - lTmpWidth, m_LineWidth, lTmpWidth);  
			        }
		        }
	        }
	        // The next call repaints relative to this index, so it must match what is now in the
	        // bitmap.
	        m_PreLineOnIndex = lOnIndex;
        }

        //使用双缓冲禁止动态刷新时控件出现的"闪烁"现象   
        //动态绘画优于重绘比如动态调整控件长度时控件会有闪烁现象
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            Graphics dcGraph;
            System.Drawing.Rectangle aRect = this.ClientRectangle;

            // The off-state background is rebuilt only when m_bInitDone was cleared, as the
            // colour, shape and BackColor setters do. Value changes reuse the bitmap and go
            // straight to DrawValue.
            if (!m_bInitDone || m_actImage.Width != this.Width || m_actImage.Height != this.Height)
            {
                m_actImage = new Bitmap(this.Width, this.Height);//创建双缓冲图片，大小为控件大小
                m_actImage.MakeTransparent();//设置为透明色
                dcGraph = Graphics.FromImage(m_actImage);//GDI对象 
                dcGraph.Clear(this.BackColor);//刷新背景颜色

                int i, lPos, lWidth;

                // vertical mode
                if (m_Orientation == Orientation.Vertical)
                {
                    // calculate line number
                    m_LineNum = (aRect.Height) / (m_LineWidth + 1);

			        // draw indicator background
			        for (i = 0; i < m_LineNum; i++)
			        {   
                        lPos = aRect.Height - i * (m_LineWidth + 1) - m_LineWidth;
                        lWidth = 0;
                        switch (m_Shape)
                        {
                            case Shape.Rentangle:
                                lWidth = aRect.Width;
                                break;

                            default:
                                lWidth = aRect.Width * (aRect.Height - lPos) / aRect.Height;
                                break;
                        }
				        dcGraph.FillRectangle(m_LightOffBrush,  0, lPos, lWidth, m_LineWidth);    
			        }
                }
	            else
	            {
                    m_LineNum = (aRect.Width) / (m_LineWidth + 1);

			        // draw indicator background
                    for (i = 0; i < m_LineNum; i++)
			        {   
                        lPos = i * (m_LineWidth + 1);
                        lWidth = 0;
                        switch (m_Shape)
                        {
                            case Shape.Rentangle:
                                lWidth = aRect.Height;
                                break;

                            default:
                                lWidth = aRect.Height * lPos / aRect.Width;
                                break;
                        }
				        dcGraph.FillRectangle(m_LightOffBrush, lPos, aRect.Height - lWidth, m_LineWidth, lWidth);     
			        }
		        }
                // The fresh background has every segment off, so the lit run must be redrawn from
                // 0.
                m_PreLineOnIndex = 0;
                m_bInitDone = true;
	        }

            // The value is drawn into the buffer bitmap first and then copied to the screen in one
            // call.
            using (Graphics valueGraph = Graphics.FromImage(m_actImage))
            {
                DrawValue(valueGraph);
            }
            pe.Graphics.DrawImage(m_actImage, 0, 0);
        }

        public override System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                // The background colour is baked into the buffer bitmap, so it has to be rebuilt.
                m_bInitDone = false;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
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
    }
}

/*
 * Draws a small fixed glyph into a cached bitmap on the first paint, then copies that bitmap to
 * the screen on every paint. The glyph is a black curve leading into a filled black five-sided
 * shape, with a vertical edge line and two short dark-violet strokes to its right. Its coordinates
 * are absolute pixels that fit the designer's 30 by 15 size and do not scale with the control. The
 * bitmap keeps the size the control had at that first paint, because nothing in the class clears
 * the done flag afterwards.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Advantech.Graph
{
    public class AdamExternalPower : System.Windows.Forms.UserControl
    {
        private Bitmap m_actImage;
        /// <summary>
        /// False until the first paint has built m_actImage; once it is true, OnPaint skips all
        /// drawing and only copies the bitmap.
        /// </summary>
        private bool m_bInitDone;
        private System.ComponentModel.IContainer components = null;

        #region MyRegion
        public AdamExternalPower()
        {
            InitializeComponent();
            // ResizeRedraw repaints the whole control when it is resized, and double buffering
            // with all painting done in WM_PAINT keeps the bitmap copy from flickering.
            this.SetStyle( ControlStyles.ResizeRedraw, true );
            this.SetStyle( ControlStyles.DoubleBuffer, true );
            this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            m_bInitDone = false;
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            Rectangle offscreenSize = this.ClientRectangle;

            if( m_bInitDone == false )
            {
                m_actImage = new Bitmap( this.Width, this.Height );
                m_actImage.MakeTransparent();
                Graphics g = Graphics.FromImage( m_actImage );
                g.Clear( this.BackColor );
                Pen p = new Pen( Color.Black, 1 );

                Point[] curvePoints = 
                {
                    new Point(1 , 8),
                    new Point(4 , 9),
                    new Point(7 , 7),
                    new Point(11, 8)
                };
                Point[] triPoint =
                {
                    new Point(11, 8),
                    new Point(15, 4),
                    new Point(23, 4),
                    new Point(23, 13),
                    new Point(15, 13),
                    new Point(11, 8),
                };
                SolidBrush s = new SolidBrush( Color.Black );
                g.DrawCurve( p, curvePoints );
                g.FillPolygon( s, triPoint );
                g.DrawLine( p, new Point( 23, 3 ), new Point( 23, 13 ) );
                Pen p1 = new Pen( Color.DarkViolet, 1 );
                g.DrawLine( p1, new Point( 24, 6 ), new Point( 27, 6 ) );
                g.DrawLine( p1, new Point( 24, 10 ), new Point( 27, 10 ) );
                m_bInitDone = true;
            }
            // Runs on every paint; the glyph is drawn only once, into the bitmap.
            e.Graphics.DrawImage( m_actImage, 0, 0 );
        }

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
            // AdamExternalPower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AdamExternalPower";
            this.Size = new System.Drawing.Size(30, 15);
            this.ResumeLayout(false);

        }
		#endregion
        #endregion
    }
}

/*
 * Moves a small picture across a background along a straight line, placing it in proportion to
 * Value within Minimum..Maximum. OnPaint builds and caches a background bitmap (the background
 * image, optionally stretched, plus trial text when no valid registration is set) and a resized
 * copy of the motion image, guarded by m_bInitDone. At run time the Value setter draws directly
 * through a Graphics created in the constructor: it copies the cached background, then the picture
 * at its new spot. In design mode most setters clear m_bInitDone and invalidate, so the caches are
 * rebuilt on the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Advantech.Protocol;

namespace Advantech.Graph
{
	public class AdamMotion : System.Windows.Forms.Control
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// True once OnPaint has built the cached bitmaps. Clearing it forces a rebuild. The Value
		/// setter draws only while it is true, so Value changes before the first paint draw
		/// nothing.
		/// </summary>
		private bool m_bInitDone;

		private bool m_stretch;
		private Bitmap m_backImage;
		private Bitmap m_moveImage;
		/// <summary>
		/// Background composed at the control's size; DrawValue redraws over it to erase the
		/// picture's previous position.
		/// </summary>
		private Bitmap m_backDrawImage;
		/// <summary>
		/// Motion image scaled to m_moveDrawImageSize, built in OnPaint and drawn by DrawValue.
		/// </summary>
		private Bitmap m_moveDrawImage;
		/// <summary>
		/// Top-left pixel position of the picture when the value is at Minimum; m_maxPoint is the
		/// position at Maximum.
		/// </summary>
		private Point m_minPoint;
		private Point m_maxPoint;
		/// <summary>
		/// Created once in the constructor and reused by the Value setter to draw outside of a
		/// paint event.
		/// </summary>
		private Graphics m_actGraph;

		private bool m_bWithKey;
		private string m_szRegistration;
		private byte[] m_byRegData;
		/// <summary>
		/// Color keys taken from each image's top-left pixel; pixels of that color are drawn
		/// transparent.
		/// </summary>
		private System.Drawing.Imaging.ImageAttributes m_backAttr;
		private System.Drawing.Imaging.ImageAttributes m_moveAttr;

		private float m_Maximum;
		private float m_Minimum;
		private float m_Value;

		private Size m_moveDrawImageSize;

		private int m_DecimalPoint;
		/// <summary>
		/// Smallest change of Value that triggers a redraw, derived from DecimalPoint.
		/// </summary>
		private float m_DecimalStep;

		/// <summary>
		/// Value last drawn by DrawValue, so small changes that add up past a step still cause a
		/// redraw.
		/// </summary>
		private float m_PreValue;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		public AdamMotion()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();

			m_bInitDone = false;

			m_stretch = false;
			m_backImage = null;
			m_moveImage = null;
			m_backDrawImage = null;
			m_moveDrawImage = null;
			m_moveDrawImageSize = new Size(48,48);
			m_actGraph = this.CreateGraphics();
			
			m_bWithKey = false;
			m_szRegistration = "";
			m_backAttr = null;
			m_moveAttr = null;

			m_minPoint = new Point(0,0);
			// Uses the control's width at construction time, before any designer or caller has
			// sized it.
			m_maxPoint = new Point(this.Width, 0);

			m_Maximum = 100F;
			m_Minimum = 0F;
			m_Value = 0F;

			m_DecimalPoint = 1;
			m_DecimalStep = 0.1F;

			m_PreValue = 0F;
		}

		/// <summary>
		/// Digits 0..3 give a redraw step of 1, 0.1, 0.01 or 0.001. In design mode a value outside
		/// 0..3 is ignored. At run time any value is stored, and values outside that range use a
		/// step of 0.1.
		/// </summary>
		public int DecimalPoint
		{
			get 
			{
				return m_DecimalPoint;
			}
			set 
			{
				if(Site != null && Site.DesignMode)
				{
					if(value >= 0 && value <= 3)
					{
						m_DecimalPoint = value;

						switch(m_DecimalPoint)
						{
							case 0:
							{
								m_DecimalStep = 1F;

								break;
							}

							case 1:
							{
								m_DecimalStep = 0.1F;

								break;
							}

							case 2:
							{
								m_DecimalStep = 0.01F;

								break;
							}

							case 3:
							{
								m_DecimalStep = 0.001F;

								break;
							}

							default:
							{
								m_DecimalStep = 0.1F;

								break;
							}
						}

						m_bInitDone = false;

						this.Invalidate();
					}
				}
				else
				{
					m_DecimalPoint = value;

					switch(m_DecimalPoint)
					{
						case 0:
						{
							m_DecimalStep = 1F;

							break;
						}
						case 1:
						{
							m_DecimalStep = 0.1F;

							break;
						}

						case 2:
						{
							m_DecimalStep = 0.01F;

							break;
						}

						case 3:
						{
							m_DecimalStep = 0.001F;

							break;
						}

						default:
						{
							m_DecimalStep = 0.1F;

							break;
						}
					}
				}
			}
		}

		public string Registration
		{
			get 
			{
				return m_szRegistration;
			}
			set 
			{
				m_szRegistration = value;

				// m_bWithKey decides whether OnPaint adds the trial text. At run time this only
				// shows if the cached background has not been built yet, because nothing here
				// clears m_bInitDone.
				m_bWithKey = Crypto.IsValidKey(m_szRegistration,out m_byRegData);

				if(Site != null && Site.DesignMode)
					this.Invalidate();
			}
		}

		public float Maximum
		{
			get 
			{
				return m_Maximum;
			}
			set 
			{
				// In design mode a value not above Minimum is ignored without error. At run time
				// any value is accepted.
				if(Site != null && Site.DesignMode)
				{
					if(value > this.m_Minimum)
					{
						m_Maximum = value;

						m_bInitDone = false;

						this.Invalidate();
					}
				}
				else
				{
					m_Maximum = value;
				}
			}
		}

		public float Minimum
		{
			get 
			{
				return m_Minimum;
			}
			set 
			{
				if(Site != null && Site.DesignMode)
				{
					if(value < this.m_Maximum)
					{
						m_Minimum = value;

						m_bInitDone = false;

						this.Invalidate();
					}
				}
				else
				{
					m_Minimum = value;
				}
			}
		}

		public float Value
		{
			get 
			{
				return m_Value;
			}
			set 
			{
				float preValue = m_Value;

				m_Value = value;

				if(Site != null && Site.DesignMode)
				{
					m_bInitDone = false;

					this.Invalidate();
				}
				else
				{
					if(m_bInitDone)
					{
						// Redraws when the new value differs by at least one step from either the
						// previous value or the last drawn value. Example with a step of 0.1 and
						// 5.0 drawn: setting 5.05 redraws nothing (both differences are 0.05).
						// Setting 5.12 next differs from 5.0 by 0.12, so it redraws.
						if((preValue - m_Value) >= m_DecimalStep || (preValue - m_Value) <= -m_DecimalStep || (m_PreValue - m_Value) >= m_DecimalStep || (m_PreValue - m_Value) <= -m_DecimalStep)
						{
							// Copying the whole background first erases the picture at its old
							// position before DrawValue places it again.
							m_actGraph.DrawImage(m_backDrawImage,0, 0);
							DrawValue(m_actGraph);
						}
					}
				}
			}
		}

		public Point MotionMinimum
		{
			get 
			{
				return m_minPoint;
			}
			set 
			{
				m_minPoint = value;

				if(Site != null && Site.DesignMode)
				{
					m_bInitDone = false;

					this.Invalidate();
				}
			}
		}

		public Point MotionMaximum
		{
			get 
			{
				return m_maxPoint;
			}
			set 
			{
				m_maxPoint = value;

				if(Site != null && Site.DesignMode)
				{
					m_bInitDone = false;

					this.Invalidate();
				}
			}
		}

		public bool StretchImage
		{
			get 
			{
				return m_stretch;
			}
			set 
			{
				m_stretch = value;

				if(Site != null && Site.DesignMode)
				{
					m_bInitDone = false;

					this.Invalidate();
				}
			}
		}

		public Image BackgroundImage
		{
			get 
			{
				return (Image)m_backImage;
			}

			set 
			{
				// The control keeps its own Bitmap built from the given image and disposes the
				// previous one.
				if(m_backImage != null)
					m_backImage.Dispose();

				if(value != null)
				{
					m_backImage = new Bitmap(value);
					m_backAttr = new System.Drawing.Imaging.ImageAttributes();
					// The key is only applied when the background is stretched; the unstretched
					// path draws without attributes.
					m_backAttr.SetColorKey(m_backImage.GetPixel(0,0),m_backImage.GetPixel(0,0));
				}
				else
					m_backImage = null;

				if(Site != null && Site.DesignMode)
				{
					m_bInitDone = false;

					this.Invalidate();
				}
			}
		}

		public Image MotionImage
		{
			get 
			{
				return (Image)m_moveImage;
			}
			set 
			{
				if(m_moveImage != null)
					m_moveImage.Dispose();

				if(value != null)
				{
					m_moveImage = new Bitmap(value);
					m_moveAttr = new System.Drawing.Imaging.ImageAttributes();
					// DrawValue passes this key when drawing the scaled copy.
					m_moveAttr.SetColorKey(m_moveImage.GetPixel(0,0),m_moveImage.GetPixel(0,0));
				}
				else
					m_moveImage = null;

				if(Site != null && Site.DesignMode)
				{
					m_bInitDone = false;

					this.Invalidate();
				}
			}
		}

		public Size MotionImageSize
		{
			get 
			{
				return m_moveDrawImageSize;
			}
			set 
			{
				m_moveDrawImageSize = value;

				if(Site != null && Site.DesignMode)
				{
					m_bInitDone = false;

					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Clamps Value to Minimum..Maximum and interpolates linearly between m_minPoint and
		/// m_maxPoint on each axis. Example: range 0..100, points (10,50) and (210,50), Value 25:
		/// posX = 10 + (int)(200 × 0.25) = 60 and posY stays 50. Value 150 clamps to 100, giving
		/// posX 210. It draws nothing until OnPaint has built m_moveDrawImage.
		/// </summary>
		private void DrawValue(Graphics panelGraph)
		{
			if(m_moveDrawImage != null)
			{
				float value;
				int posX;
				int posY;

				m_PreValue = m_Value;

				if(m_Value > m_Maximum)
					value = m_Maximum;
				else if(m_Value < m_Minimum)
					value = m_Minimum;
				else
					value = m_Value;

				// When both points share a coordinate, that axis skips the formula and uses the
				// minimum point's coordinate.
				if(m_minPoint.X != m_maxPoint.X)
					posX = m_minPoint.X + (int)((m_maxPoint.X - m_minPoint.X)*((value - m_Minimum)*1.0 / ((m_Maximum - m_Minimum)*1.0)));
				else
					posX = m_minPoint.X;

				if(m_minPoint.Y != m_maxPoint.Y)
					posY = m_minPoint.Y + (int)((m_maxPoint.Y - m_minPoint.Y)*((value - m_Minimum)*1.0 / ((m_Maximum - m_Minimum)*1.0)));
				else
					posY = m_minPoint.Y;

				panelGraph.DrawImage(m_moveDrawImage,new Rectangle(posX,posY,m_moveDrawImage.Width,m_moveDrawImage.Height),0,0,m_moveDrawImage.Width,m_moveDrawImage.Height,GraphicsUnit.Pixel,m_moveAttr);
			}
		}

		/// <summary>
		/// Only design mode rebuilds the caches here. At run time a resize leaves the cached
		/// background at the size it was built with.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if(Site != null && Site.DesignMode)
			{
				m_bInitDone = false;

				this.Refresh();
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics gfx;

			if(m_bInitDone == false)
			{
				if(m_backDrawImage != null)
					m_backDrawImage.Dispose();

				m_backDrawImage = new Bitmap(this.Width, this.Height);

				gfx = Graphics.FromImage(m_backDrawImage);

				if(m_backImage != null)
				{
					// When stretched, the bitmap is first filled with BackColor so color-keyed
					// pixels show it. When unstretched, the image is drawn at its natural size at
					// the origin and the rest of the bitmap is not cleared.
					if(m_stretch == true)
					{
						gfx.Clear(BackColor);

						gfx.DrawImage((Image)m_backImage,this.ClientRectangle,0,0,m_backImage.Width,m_backImage.Height,GraphicsUnit.Pixel,m_backAttr);
					}
					else
						gfx.DrawImage((Image)m_backImage,0,0);
				}
				else
					gfx.Clear(BackColor);

				// Without a valid registration key, the trial text is baked into the cached
				// background, so every redraw shows it.
				if(m_bWithKey == false)
				{
					System.Drawing.Font font = new Font("Arial",8,FontStyle.Bold);
					SolidBrush brush = new SolidBrush(Color.Blue);
					gfx.DrawString("Advantech",font,brush,1,21);
					gfx.DrawString("LogixView Trial",font,brush,1,30);
				}

				if(m_moveImage != null)
				{
					if(m_moveDrawImage != null)
						m_moveDrawImage.Dispose();

					// The motion image is scaled once to MotionImageSize so DrawValue can copy it
					// at a fixed size.
					m_moveDrawImage = new Bitmap(m_moveDrawImageSize.Width,m_moveDrawImageSize.Height);

					Graphics tmpGfx = Graphics.FromImage(m_moveDrawImage);

					tmpGfx.DrawImage(m_moveImage,
						new Rectangle(0, 0, m_moveDrawImageSize.Width, m_moveDrawImageSize.Height),
						new Rectangle(0, 0, m_moveImage.Width, m_moveImage.Height),
						GraphicsUnit.Pixel);
				}

				m_bInitDone = true;
			}

			// The cached background is drawn first and the picture on top, matching the order the
			// Value setter uses.
			pe.Graphics.DrawImage(m_backDrawImage,0,0);

			DrawValue(pe.Graphics);
		}
	}
}

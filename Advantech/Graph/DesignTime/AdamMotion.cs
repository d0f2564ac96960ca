using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace Advantech.Graph
{
	# region AdamMotion class

	/// <summary>
	/// Form control that places MotionImage between MotionMinimum and MotionMaximum according to
	/// where Value lies between Minimum and Maximum.
	/// </summary>
	[Microsoft.CompactFramework.Design.DesktopCompatibleAttribute(true)]
	public class AdamMotion : System.Windows.Forms.Control
	{
		# region protected method

		protected override void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Override so the layout is recalculated when the control is resized.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
		}

		/// <summary>
		/// Draws the background image first and then the motion image on top of it.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
		}
		# endregion

		# region public properties

		/// <summary>
		/// The precision of the motion.
		/// </summary>
		[Category("AdamMotion"),
		Description("The precision of the motion.")]
		public int DecimalPoint 
		{
			set { } 
		}


		/// <summary>
		/// The registration key .
		/// </summary>
		[Category("AdamMotion"),
		Description("The registration key .")]
		public string Registration 
		{ 
			set { } 
		}

		/// <summary>
		///The maximum value of motion. 
		/// </summary>
		[Category("AdamMotion"),
		Description("The maximum value of motion.")]
		public float Maximum 
		{ 
			set { } 
		}
		
		/// <summary>
		/// The minimum value of motion.
		/// </summary>
		[Category("AdamMotion"),
		Description("The minimum value of motion.")]
		public float Minimum 
		{
			set { }
		}

		/// <summary>
		///Determines value of the motion. 
		/// </summary>
		[Category("AdamMotion"),
		Description("Determines value of the motion.")]
		public float Value
		{
			set { } 
		}

		/// <summary>
		/// The location of the motion object when Value equals to Minimum .
		/// </summary>
		[Category("AdamMotion"),
		Description("The location of the motion object when Value equals to Minimum .")]
		public Point MotionMinimum 
		{ 
			// Example: MotionMinimum (0,0), MotionMaximum (100,0), range 0..10 and Value 5 put the
			// image at (50,0).
			set { } 
		}
		
		/// <summary>
		/// The location of the motion object when Value equals to Maximum .
		/// </summary>
		[Category("AdamMotion"),
		Description("The location of the motion object when Value equals to Maximum .")]
		public Point MotionMaximum
		{ 
			set { }
		}
		
		/// <summary>
		/// Determines whether the background image should be stretched.
		/// </summary>
		[Category("AdamMotion"),
		Description("Determines whether the background image should be stretched.")]
		public bool StretchImage 
		{ 
			// Controls whether BackgroundImage is stretched to fill the control.
			set { }
		}

		/// <summary>
		/// The background image of the motion.
		/// </summary>
		[Category("AdamMotion"),
		Description("The background image of the motion.")]
		public Image BackgroundImage 
		{ 
			set { } 
		}

		/// <summary>
		/// The image of the motion object.
		/// </summary>
		[Category("AdamMotion"),
		Description("The image of the motion object.")]
		public Image MotionImage 
		{ 
			set { }
		}

		/// <summary>
		/// The size of the motion image.
		/// </summary>
		[Category("AdamMotion"),
		Description("The size of the motion image.")]
		public Size MotionImageSize 
		{ 
			set { }
		}

		# endregion

	}

	# endregion

}

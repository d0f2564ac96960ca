using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.ApaxForm
{
	/// <summary>
	/// Summary description for uCtl_Apax5570.
	/// </summary>
	public class uCtl_Apax5570 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Stays null because InitializeComponent creates no components; Dispose checks for this.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Shows only the module picture, stretched and double buffered to reduce flicker on
		/// resize.
		/// </summary>
		public uCtl_Apax5570()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			// uCtl_Apax5570
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = global::Advantech.ApaxForm.Properties.Resources.APAX_5570;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.DoubleBuffered = true;
			this.Name = "uCtl_Apax5570";
			this.Size = new System.Drawing.Size(220, 500);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

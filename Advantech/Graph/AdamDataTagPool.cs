/*
 * Component that owns the DataTag collection. With Content serialization, the designer writes each
 * tag into the existing collection rather than assigning a new one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace Advantech.Graph
{

	#region AdamDataTagPool Class

	public class AdamDataTagPool : System.ComponentModel.Component
	{
		/// <summary>
		/// Created with the component, so DataTags is non-null until its setter replaces the
		/// reference.
		/// </summary>
		private DataTagCollection m_dataTags = new DataTagCollection();

		#region protected method

		protected override void Dispose(bool disposing)
		{
		}

		#endregion

		#region public property
		
		/// <summary>
		/// The DataTag collection.
		/// </summary>
		[Category("AdamDataTagPool"),
		Description("The DataTag collection."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataTagCollection DataTags 
		{ 
			get { return m_dataTags; }
			set { m_dataTags = value; } 
		}

		#endregion

	}

	# endregion
}

/*
 * Holds a designer-serialized collection of data scales in a pool component, and defines the base
 * data segment that concrete segments such as ModbusDataSeg derive from. The segment base keeps a
 * start address and a point count in protected fields. Both of its properties are virtual, so a
 * subclass can override them.
 */
using System;
using System.ComponentModel;
using Advantech.Adam;
using Advantech.Protocol;

namespace Advantech.Graph
{
	#region AdamDataScalePool class	

	public class AdamDataScalePool : System.ComponentModel.Component
	{
		/// <summary>
		/// Allocated with the component, so DataScales is non-null until the setter replaces it;
		/// the setter accepts null.
		/// </summary>
		private DataScaleCollection m_dataScales = new DataScaleCollection();

		#region protected method

		protected override void Dispose(bool disposing)
		{
		}

		#endregion

		#region public property
		
		/// <summary>
		/// The DataScalecollection.
		/// </summary>
		[Category("AdamDataScalePool"),
		Description("The DataScalecollection."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataScaleCollection DataScales 
		{ 
			get { return m_dataScales; }
			set { m_dataScales = value; } 
		}


		#endregion

	}

	# endregion 

	#region DataSegmentBase class

	[System.ComponentModel.DesignTimeVisible(false)]
	public class DataSegmentBase : System.ComponentModel.Component
	{
		protected int m_iStartAddress;
		protected int m_iTotalPoint;

		public virtual int StartAddress 
		{
			get { return m_iStartAddress; }
			set { m_iStartAddress = value; } 
		}
	
		public virtual int TotalPoint 
		{ 
			get { return m_iTotalPoint; }
			set { m_iTotalPoint = value; }
		}

		protected override void Dispose(bool disposing)
		{
		}


	}

	# endregion
}

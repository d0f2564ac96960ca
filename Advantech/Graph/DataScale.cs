using System;
using System.Collections;
using System.ComponentModel;

namespace Advantech.Graph
{
	/// <summary>
	/// Summary description for DataScaleCollection.
	/// </summary>
	public class DataScaleCollection : System.Collections.CollectionBase
	{
		public DataScale this[int index] 
		{
			get 
			{
				return (DataScale)(List[index]);
			}
			set 
			{
				List[index] = value;
			}
		}

		public int Add(DataScale dataScale)
		{
			return(List.Add(dataScale));
		}
    
		public bool Contains(DataScale dataScale)
		{
			return(List.Contains(dataScale));
		}

		public int IndexOf(DataScale dataScale)
		{
			return(List.IndexOf(dataScale));
		}

		public void Insert(int index, DataScale dataScale)
		{
			List.Insert(index,dataScale);
		}

		public void Remove(DataScale dataScale)
		{
			List.Remove(dataScale);
		}
	}

	/// <summary>
	/// Summary description for DataScale.
	/// </summary>
	public class DataScale : System.ComponentModel.Component
	{
		// The data range of analog/counter input of InsRcvrThread class and actual presentation
		private float m_fSrcMax = 65535.0F;
		private float m_fSrcMin = 0F;
		private float m_fDesMax = 100.0F;
		private float m_fDesMin = 0F;
		private float m_fRatio = 0F;
		private float m_fBackRatio = 0F;

		private bool m_bSrcMaxAssign = false;
		private bool m_bSrcMinAssign = false;
		private bool m_bDesMaxAssign = false;
		private bool m_bDesMinAssign = false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		/// <summary>
		/// Defaults map a 16-bit raw range 0..65535 onto a display range of 0..100.
		/// </summary>
		public DataScale()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();

			m_fSrcMax = 65535.0F;
			m_fSrcMin = 0F;
			m_fDesMax = 100.0F;
			m_fDesMin = 0F;
			m_fRatio = 0F;
			m_fBackRatio = 0F;

			m_bSrcMaxAssign = false;
			m_bSrcMinAssign = false;
			m_bDesMaxAssign = false;
			m_bDesMinAssign = false;
		}

		public float SourceMax
		{
			get 
			{
				return m_fSrcMax;
			}
			
			set 
			{
				m_bSrcMaxAssign = true;
				m_fRatio = m_fBackRatio = 0F;

				if(Site != null && Site.DesignMode && m_bSrcMinAssign && value > m_fSrcMin)
				{
					m_fSrcMax = value;
				}
				else
				{
					m_fSrcMax = value;
				}
			}
		}

		public float SourceMin
		{
			get 
			{
				return m_fSrcMin;
			}
			
			set 
			{
				m_bSrcMinAssign = true;
				m_fRatio = m_fBackRatio = 0F;

				if(Site != null && Site.DesignMode && m_bSrcMaxAssign && value < m_fSrcMax)
				{
					m_fSrcMin = value;
				}
				else
				{
					m_fSrcMin = value;
				}
			}
		}

		public float TargetMax
		{
			get 
			{
				return m_fDesMax;
			}
			
			set 
			{
				m_bDesMaxAssign = true;
				m_fRatio = m_fBackRatio = 0F;

				if(Site != null && Site.DesignMode && m_bDesMinAssign && value > m_fDesMin)
				{
					m_fDesMax = value;
				}
				else
				{
					m_fDesMax = value;
				}
			}
		}

		public float TargetMin
		{
			get 
			{
				return m_fDesMin;
			}
			
			set 
			{
				m_bDesMinAssign = true;
				m_fRatio = m_fBackRatio = 0F;

				if(Site != null && Site.DesignMode && m_bDesMaxAssign && value < m_fDesMax)
				{
					m_fDesMin = value;
				}
				else
				{
					m_fDesMin = value;
				}
			}
		}

		/// <summary>
		/// Computed on first read and cached. For example, source 0..65535 to target 0..100 gives
		/// 100 / 65535, about 0.001526. Changing any of the limits resets the cached value.
		/// A result of zero is recomputed on every read. Equal source limits divide by zero, which
		/// in float gives infinity or NaN.
		/// </summary>
		public float Ratio
		{
			get 
			{
				if(m_fRatio == 0F)
					m_fRatio = ((m_fDesMax - m_fDesMin) / (m_fSrcMax - m_fSrcMin));

				return m_fRatio;
			}
		}

		/// <summary>
		/// Inverse of Ratio and cached the same way. For example, 65535 / 100 gives 655.35. Equal
		/// target limits divide by zero.
		/// </summary>
		public float BackRatio
		{
			get 
			{
				if(m_fBackRatio == 0F)
					m_fBackRatio = ((m_fSrcMax - m_fSrcMin) / (m_fDesMax - m_fDesMin));

				return m_fBackRatio;
			}
		}
	}
}

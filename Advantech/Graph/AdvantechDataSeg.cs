/*
 * Holds a typed collection of data segments and the segment type itself. The segment records slave
 * address, slot, start channel, module family type and data type. Its TotalPoint is derived from
 * the module type and data type through channel-count lookups. Design-mode setters check ranges
 * and throw on bad values, while run-time setters store any value. In design mode only one of the
 * two module-type properties may be non-None.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Advantech.Adam;

namespace Advantech.Graph
{
	/// <summary>
	/// Summary description for AdvantechDataSegCollection.
	/// </summary>
	public class AdvantechDataSegCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The cast throws if the slot holds an object of another type.
		/// </summary>
		public AdvantechDataSeg this[int index] 
		{
			get 
			{
				return (AdvantechDataSeg)(List[index]);
			}
			set 
			{
				List[index] = value;
			}
		}

		public int Add(AdvantechDataSeg dataSeg)
		{
			return(List.Add(dataSeg));
		}
    
		public bool Contains(AdvantechDataSeg dataSeg)
		{
			return(List.Contains(dataSeg));
		}

		public int IndexOf(AdvantechDataSeg dataSeg)
		{
			return(List.IndexOf(dataSeg));
		}

		public void Insert(int index, AdvantechDataSeg dataSeg)
		{
			List.Insert(index,dataSeg);
		}

		public void Remove(AdvantechDataSeg dataSeg)
		{
			List.Remove(dataSeg);
		}
	}

	/// <summary>
	/// Summary description for AdvantechDataSeg.
	/// </summary>
	public class AdvantechDataSeg : DataSegmentBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// Specifies the address of slave

		private int m_iSlaveAddress;

		/// <summary>
		/// Slot number of the module; the designer accepts 0..7.
		/// </summary>
		private int m_iSlotIndex;

		private Adam4000Type m_i4000Type;
		private Adam5000Type m_i5000Type;

		/// <summary>
		/// Selects which channel-count lookup CalculateTotalPoint uses.
		/// </summary>
		private AdvantechDataType m_iDataType;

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

		public AdvantechDataSeg()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();

			m_iDataType = AdvantechDataType.AnalogInput;

			m_iSlaveAddress = 1;

			m_iSlotIndex = 0;

			// Start channel, kept in the base-class field. The constructor does not compute
			// TotalPoint; that first happens when the data type or a module type is set.
			m_iStartAddress = 0;

			m_i4000Type = Adam4000Type.None;
			m_i5000Type = Adam5000Type.None;
		}

		public int SlaveAddress
		{
			get 
			{
				return m_iSlaveAddress;
			}
			set 
			{
				if(Site != null && Site.DesignMode)
				{
					// Design mode allows 0..255 and throws otherwise.
					if(value >= 0 && value < 256)
					{
						m_iSlaveAddress = value;
					}
					else
					{
						throw new Exception("The SlaveAddress must be between 0 and 255!");
					}
				}
				else
				{
					m_iSlaveAddress = value;
				}
			}
		}

		public AdvantechDataType AdvantechDataType
		{
			get 
			{
				return m_iDataType;
			}
			set 
			{
				m_iDataType = value;

				// The channel count depends on the data type, so it is recomputed on each change.
				CalculateTotalPoint();
			}
		}

		public Adam4000Type Adam4000Type
		{
			get 
			{
				return m_i4000Type;
			}
			set 
			{
				if(Site != null && Site.DesignMode)
				{
					// In design mode a 4000 type can be set only while the 5000 type is None.
					// Setting None while a 5000 type is present is silently ignored. At run time
					// both can be set, and CalculateTotalPoint then uses the 4000 type.
					if(m_i5000Type == Adam5000Type.None)
					{
						m_i4000Type = value;

						CalculateTotalPoint();
					}
					else
					{
						if(value != Adam4000Type.None)
						{
							throw new Exception("The Adam5000Type must be set to Non before set this property!");
						}
					}
				}
				else
				{
					m_i4000Type = value;

					CalculateTotalPoint();
				}
			}
		}

		public Adam5000Type Adam5000Type
		{
			get 
			{
				return m_i5000Type;
			}
			set 
			{
				if(Site != null && Site.DesignMode)
				{
					// This is the mirror of the Adam4000Type rule.
					if(m_i4000Type == Adam4000Type.None)
					{
						m_i5000Type = value;

						CalculateTotalPoint();
					}
					else
					{
						if(value != Adam5000Type.None)
						{
							throw new Exception("The Adam4000Type must be set to Non before set this property!");
						}
					}
				}
				else
				{
					m_i5000Type = value;

					CalculateTotalPoint();
				}
			}
		}

		public int SlotIndex
		{
			get 
			{
				return m_iSlotIndex;
			}
			set 
			{
				if(Site != null && Site.DesignMode)
				{
					if(value >= 0 && value < 8)
					{
						m_iSlotIndex = value;
					}
					else
					{
						throw new Exception("The SlotIndex must be between 0 and 7!");
					}
				}
				else
				{
					m_iSlotIndex = value;
				}
			}
		}
		
		public override int StartAddress
		{
			get 
			{
				return m_iStartAddress;
			}
			set 
			{
				if(Site != null && Site.DesignMode)
				{
					// Like SlotIndex, the designer accepts only 0..7.
					if(value >= 0 && value < 8)
					{
						m_iStartAddress = value;
					}
					else
					{
						throw new Exception("The StartAddress must be between 0 and 7!");
					}
				}
				else
				{
					m_iStartAddress = value;
				}
			}
		}

		public override int TotalPoint
		{
			get 
			{
				return m_iTotalPoint;
			}
			set 
			{
				// Every assignment throws; the count is only set by CalculateTotalPoint.
				throw new Exception("The TotalPoint is automatically assigned!");
			}
		}

		/// <summary>
		/// Looks up the channel count using the 4000 type first, then the 5000 type, and yields 0
		/// when both are None. Analog output is capped at one point, so a module reporting 4
		/// outputs gives 1. Any data type other than the four named ones uses the counter count.
		/// </summary>
		private void CalculateTotalPoint()
		{
			if(m_i4000Type != Adam4000Type.None)
			{
				switch(m_iDataType)
				{
					case AdvantechDataType.AnalogInput:
						m_iTotalPoint = AnalogInput.GetChannelTotal(m_i4000Type);
						
						break;

					case AdvantechDataType.AnalogOutput:
						m_iTotalPoint = AnalogOutput.GetChannelTotal(m_i4000Type);

						if(m_iTotalPoint > 1)
							m_iTotalPoint = 1;

						break;

					case AdvantechDataType.DigitalInput:
						m_iTotalPoint = DigitalInput.GetChannelTotal(m_i4000Type);

						break;

					case AdvantechDataType.DigitalOutput:
						m_iTotalPoint = DigitalOutput.GetChannelTotal(m_i4000Type);

						break;

					default:
						m_iTotalPoint = Counter.GetChannelTotal(m_i4000Type);

						break;
				}
			}
			else
			{
				if(m_i5000Type != Adam5000Type.None)
				{
					switch(m_iDataType)
					{
						case AdvantechDataType.AnalogInput:
							m_iTotalPoint = AnalogInput.GetChannelTotal(m_i5000Type);
						
							break;

						case AdvantechDataType.AnalogOutput:
							m_iTotalPoint = AnalogOutput.GetChannelTotal(m_i5000Type);

							if(m_iTotalPoint > 1)
								m_iTotalPoint = 1;

							break;

						case AdvantechDataType.DigitalInput:
							m_iTotalPoint = DigitalInput.GetChannelTotal(m_i5000Type);

							break;

						case AdvantechDataType.DigitalOutput:
							m_iTotalPoint = DigitalOutput.GetChannelTotal(m_i5000Type);

							break;

						default:
							m_iTotalPoint = Counter.GetChannelTotal(m_i5000Type);

							break;
					}
				}
				else
				{
					m_iTotalPoint = 0;
				}
			}
		}
	}
}

/*
 * Describes one block of Modbus data through its slave address, data type, start address and point
 * count. Each setter checks its range only when the component sits in a designer; at run time any
 * value is stored. The TotalPoint limit depends on the data type in force when TotalPoint is set,
 * and changing ModbusDataType afterwards does not recheck the count.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Protocol;
namespace Advantech.Graph
{
	/// <summary>
	/// Summary description for ModbusDataSeg.
	/// </summary>
	public class ModbusDataSeg : Advantech.Graph.DataSegmentBase
	{
		private int m_iSlaveAddress;
		private ModbusDataType m_iDataType;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ModbusDataSeg()
		{
			InitializeComponent();
			m_iSlaveAddress = 1;
			// Defaults: slave address 1 and coil data.
			m_iDataType = ModbusDataType.CoilStatus;
		}

		[Description("The slave address of this segment")]
		public int SlaveAddress
		{
			get{return m_iSlaveAddress;}
			set{
                if(this.Site!=null && this.Site.DesignMode)
                {
					// Accepts slave addresses 1 through 255 only.
					if(value>0 && value<256)
						m_iSlaveAddress = value;
					else
						throw new Exception("The SlaveAddress must be between 1 and 255!");
				}
				else
					m_iSlaveAddress = value;
			}
		}

		[Description("The specified modbus data type stored in the Data Segment")]
		public ModbusDataType ModbusDataType
		{
			get{return m_iDataType;}
			set{m_iDataType = value;}
		}

		[Description("The start address of this segment")]
		public override int StartAddress 
		{
			get {return m_iStartAddress;}
			set {
                if(this.Site!=null && this.Site.DesignMode)
                {
					// Accepts 1-based addresses from 1 to 65536.
					if(value>0 && value<=65536) 
						m_iStartAddress = value;
					else
						throw new Exception("The StartAddress must be between 1 and 65536!");
				}
				else
					m_iStartAddress = value;
			}
		}

		[Description("The total data points of this segment")]
		public override int TotalPoint
		{
			get {return m_iTotalPoint;}
			set {
                if(this.Site!=null && this.Site.DesignMode)
                {
					// The two bit types, coils and input status, allow up to 2040 points; every
					// other type allows up to 127.
					if(m_iDataType == ModbusDataType.CoilStatus 
						||
						m_iDataType == ModbusDataType.InputStatus 
						)
					{
						if(value>0 && value<=2040)
							m_iTotalPoint = value;
						else
                            throw new Exception("The TotalPoint must be between 1 and 2040 for DataType " + m_iDataType.ToString() + "!");
					}
					else
					{
						if(value>0 && value<=127)
							m_iTotalPoint = value;
						else
                            throw new Exception("The TotalPoint must be between 1 and 127 for DataType " + m_iDataType.ToString() + "!");
					}
				}
				else
					m_iTotalPoint = value;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}

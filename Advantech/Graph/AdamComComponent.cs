using System.ComponentModel;
using Advantech.Adam;

namespace Advantech.Graph
{
	/// <summary>
	/// The serial port a DAQ component talks through: an AdamCom on Port, opened and closed by
	/// the DAQ, with the module parts at a slave address.
	/// </summary>
	public class AdamComComponent : Advantech.Graph.AdamCommunicationBase
	{
		private int m_iPort;
		/// <summary>
		/// Null until OpenComPort is called and again after CloseComPort.
		/// </summary>
		private AdamCom m_adamCom;
		private bool m_bIsOpen;

		public AdamComComponent()
		{
			m_iPort = 1;
			m_adamCom = null;
			m_bIsOpen = false;
		}

		[Category("AdamComComponent"), Description("The COM port number.")]
		public int Port
		{
			get { return m_iPort; }
			set { m_iPort = value; }
		}

		[Browsable(false)]
		public bool IsOpen
		{
			get { return m_adamCom != null && m_bIsOpen; }
		}

		/// <summary>
		/// Opens COM Port; a port already open is closed first.
		/// </summary>
		public bool OpenComPort()
		{
			CloseComPort();
			m_adamCom = new AdamCom(m_iPort);
			m_bIsOpen = m_adamCom.OpenComPort();
			return m_bIsOpen;
		}

		public void CloseComPort()
		{
			if(m_adamCom != null)
			{
				m_adamCom.CloseComPort();
				m_adamCom = null;
			}
			m_bIsOpen = false;
		}

		public Advantech.Adam.Modbus Modbus(int i_iAddr)
		{
			return m_adamCom != null ? m_adamCom.Modbus(i_iAddr) : null;
		}

		public Advantech.Adam.DigitalInput DigitalInput(int i_iAddr)
		{
			return m_adamCom != null ? m_adamCom.DigitalInput(i_iAddr) : null;
		}

		public Advantech.Adam.DigitalOutput DigitalOutput(int i_iAddr)
		{
			return m_adamCom != null ? m_adamCom.DigitalOutput(i_iAddr) : null;
		}

		public Advantech.Adam.AnalogInput AnalogInput(int i_iAddr)
		{
			return m_adamCom != null ? m_adamCom.AnalogInput(i_iAddr) : null;
		}

		public Advantech.Adam.AnalogOutput AnalogOutput(int i_iAddr)
		{
			return m_adamCom != null ? m_adamCom.AnalogOutput(i_iAddr) : null;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
				CloseComPort();
			base.Dispose(disposing);
		}
	}
}

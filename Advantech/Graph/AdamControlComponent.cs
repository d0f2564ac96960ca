using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.Graph
{
	/// <summary>
	/// Summary description for AdamControlComponent.
	/// </summary>
    public class AdamControlComponent : Advantech.Graph.AdamCommunicationBase
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Null until OpenDevice is called and again after CloseDevice; every accessor below
        /// returns null or a default while it is null.
        /// </summary>
        private Advantech.Adam.AdamControl m_control;
        private bool m_bIsOpen;
	
		public AdamControlComponent()
		{
			InitializeComponent();
			m_bIsOpen = false;
			m_control = null;
		}
		[Description("It is valid after opening a ADAM device!"),
        DefaultValue(null)]
		public Advantech.Common.ErrorCode LastError
		{
			get
			{
				if(m_control != null)
					return m_control.LastError;
				else 
					return default(Advantech.Common.ErrorCode);
			}
		}
		[Browsable(false)]
		public Advantech.Adam.AdamControl AdamControlObject
		{
			get{return m_control;}
		}
		[Browsable(false)]
		public bool IsOpen
		{
			get
			{
				if(m_control == null)
					return false;
				else
					return m_bIsOpen;
			}
		}
		#region API

		/// <summary>
		/// Opens an ADAM device according to default config and
		/// allocate internal memory buffer
		/// </summary>
		///<return>
		/// Please refer to Error code for details
		///</return>
		public bool OpenDevice()
		{
			// Any device that is already open is closed first, so repeated calls do not leave an
			// earlier handle open.
			CloseDevice();
			m_control = new AdamControl();
			if(m_control.OpenDevice())
			{
				m_bIsOpen = true;
				return true;
			}
			// On failure m_control remains non-null but m_bIsOpen is not set, so LastError can
			// still report why the open failed.
			return false;
		}

		/// <summary>
		/// Close an ADAM device
		/// </summary>
		/// <returns>
		/// true   -close device successfully
		/// false  -close device fail
		/// </returns>
		public bool CloseDevice()
		{
			bool i_bRet = true;
			if(m_control != null)
			{ 
				// m_bIsOpen is reset here so a later failed open does not read as open.
				i_bRet = m_control.CloseDevice();
				m_control = null;
				m_bIsOpen = false;
			}
			return i_bRet;
		}

		/// <summary>
		/// Query the configuration of the ADAM device
		/// </summary>
		/// <returns></returns>
		public Advantech.Adam.Configuration Configuration()
		{
			if(m_control != null)
				return m_control.Configuration();
			return null;
		}

		public Advantech.Adam.DigitalInput DigitalInput()
		{
			if(m_control != null)
				return m_control.DigitalInput();
			return null;
		}
		public Advantech.Adam.DigitalOutput DigitalOutput()
		{
			if(m_control != null)
				return m_control.DigitalOutput();
			return null;
		}
		public Advantech.Adam.AnalogInput AnalogInput()
		{
			if(m_control != null)
				return m_control.AnalogInput();
			return null;
		}
		public Advantech.Adam.AnalogOutput AnalogOutput()
		{
			if(m_control != null)
				return m_control.AnalogOutput();
			return null;
		}
		#endregion
		

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
				// The device is closed only when disposing explicitly and components exists; the
				// finalizer path does not close it.
				if(m_control != null)
				{
					m_control.CloseDevice();
				}
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
	}
}

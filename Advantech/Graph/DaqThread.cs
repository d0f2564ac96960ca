using System.ComponentModel;
using System.Threading;
using Advantech.Adam;

namespace Advantech.Graph
{
	/// <summary>
	/// Summary description for DaqThread.
	/// </summary>
	public class DaqThread : System.ComponentModel.Component
	{
		private AdamDaqBase m_daqBase;

		private Thread m_thread;

		private ThreadPriority m_priority = ThreadPriority.Normal;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DaqThread()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();
		}

		public AdamDaqBase AdamDaq
		{
			get 
			{
				return m_daqBase;
			}
			set 
			{
				m_daqBase = value;
			}
		}

		public ThreadPriority ThreadPriority
		{
			get 
			{
				return m_priority;
			}
			set 
			{
				m_priority = value;
			}
		}

		/// <summary>
		/// Starts only when no thread exists, a DAQ object is assigned and it is not already
		/// running; otherwise the call does nothing. InitDaq runs on the caller's thread before the
		/// worker thread starts.
		/// </summary>
		public void Start()
		{
			if(m_thread == null && m_daqBase != null && m_daqBase.IsRunning == false)
			{
				m_daqBase.InitDaq();

				m_thread = new Thread(new ThreadStart (m_daqBase.DaqProc));

				m_thread.Priority = m_priority;

				m_thread.Start();
			}
		}

		/// <summary>
		/// StopDaq comes before Join so the worker loop can finish; Join then blocks the caller
		/// until it does. The reference is cleared in every case so Start can create a new thread.
		/// </summary>
		public void Stop()
		{
			if(m_thread != null)
			{
				if(m_daqBase.IsRunning)
				{
					m_daqBase.StopDaq();

					m_thread.Join();
				}
				m_thread = null;
			}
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
	}
}

using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.Graph
{
    /// <summary>
    /// The AdamStudioTask class is a non-visual control, it will activate the daq threads when main Form opened.
    /// </summary>
    public class AdamStudioTask : System.ComponentModel.Component
    {
        #region Private Members

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// DaqThread collection to assign data
        /// </summary>
        private DaqThreadCollection m_threadCollect;

        /// <summary>
        /// Set on the first Start, so the Closing handler is attached once however often Start is
        /// called.
        /// </summary>
        private bool                m_bClosingAssign;
         
        #endregion 
        
        #region Dispose

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 
        
        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor of AdamStudioTask
        /// </summary>
        public AdamStudioTask()
        {
            InitializeComponent();

            m_threadCollect = new DaqThreadCollection();
            m_bClosingAssign = false;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The DaqThread collection of the current Task.
        /// </summary>
        public DaqThreadCollection DaqThreads
        {
            get { return m_threadCollect; }
            set { m_threadCollect = value; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This function will be registered in Main Form closing event, for closing all daq threads when Form closed.
        /// </summary>
        public void MainForm_Closing(object sender, CancelEventArgs e)
        {
            foreach (DaqThread thread in m_threadCollect)
            {
                thread.Stop();
            }
        }
        #endregion
        
        #region Public Methods

        /// <summary>
        /// Assign data to Tag start the task Daq process
        /// </summary>
        public void Start(Form frmMain)
        {
            if (frmMain == null)
            {
                // Without a form there is no Closing hook to stop the threads, so nothing is
                // started.
                MessageBox.Show("No Form assign to StduioTask. Task will not run!");
                return;
            }

            if (m_bClosingAssign == false)
            {
                frmMain.Closing += new CancelEventHandler(MainForm_Closing);
                m_bClosingAssign = true;
            }

            // Threads start in collection order.
            foreach (DaqThread thread in m_threadCollect)
            {
                thread.Start();
            }
        }

        /// <summary>
        /// Stop the task Daq process
        /// </summary>
        public void Stop()
        {
            // Does not detach the Closing handler. A later Start reuses it.
            foreach (DaqThread thread in m_threadCollect)
            {
                thread.Stop();
            }
        }
        #endregion
    }
}

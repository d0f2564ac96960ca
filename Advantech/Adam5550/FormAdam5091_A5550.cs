/*
 * Shows which COM ports one ADAM-5091 slot receives, and lists the port range of every ADAM-5091
 * under the same parent tree node. The constructor reads the slot index from the node and the
 * controller name from the registry, adds the controller's line, then calls RefreshConfiguration.
 * RefreshConfiguration walks the node's siblings in tree order and keeps only those
 * GetAdam5091Type accepts. Each module's range comes from the device's module order on newer OS
 * builds, or from its position in the tree on older ones. Every module gets a list line, but only
 * the page's own module rewrites the four port labels.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.AdamForm;

namespace Advantech.Adam5550
{
	/// <summary>
	/// Page for one ADAM-5091 slot: shows the four COM numbers that slot receives and lists the
	/// ranges of every ADAM-5091 sibling in the tree.
	/// </summary>
	public class FormAdam5091_A5550 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labDescription;
		private System.Windows.Forms.Label labName;
		private System.Windows.Forms.Label labPort1;
		private System.Windows.Forms.Panel panelLine;
		private System.Windows.Forms.Label labPort2;
		private System.Windows.Forms.Label labPort3;
		private System.Windows.Forms.Label labPort4;
		private System.Windows.Forms.Panel panelPort1;
		private System.Windows.Forms.Panel panelPort2;
		private System.Windows.Forms.Panel panelPort3;
		private System.Windows.Forms.Panel panelPort4;
		/// <summary>
		/// RefreshConfiguration rewrites these four labels only when the loop reaches this page's
		/// own node, so they keep the designer's COM5 to COM8 unless that node is found and
		/// handled.
		/// </summary>
		private System.Windows.Forms.Label labShow1;
		private System.Windows.Forms.Label labShow2;
		private System.Windows.Forms.Label labShow3;
		private System.Windows.Forms.Label labShow4;
		private System.Windows.Forms.Panel panelBase;
		/// <summary>
		/// The controller's COM1 ~ COM4 line is added first, then one line per ADAM-5091 sibling in
		/// tree order, and possibly a closing footer.
		/// </summary>
		private System.Windows.Forms.ListBox listBoxInfo;

        /// <summary>
        /// At most this many ADAM-5091 modules get COM numbers; with COM5 as the first number,
        /// three modules fill COM5 to COM16.
        /// </summary>
        static int MAX_COM_PORT_MODULE_NUMBER = 3;

        /// <summary>
        /// Created only on the path for OS build 657 or later; on older builds it stays null.
        /// </summary>
        private AdamControl adamCtl;
        private System.Windows.Forms.StatusBar m_statusBarMain;
		/// <summary>
		/// Filled once in the constructor and later handed to the module-order dialog.
		/// </summary>
		private string strModuleName;
		/// <summary>
		/// Its Parent's Nodes are the siblings that get scanned, so a node without a parent makes
		/// RefreshConfiguration throw; its Index picks which sibling updates the labels.
		/// </summary>
		private TreeNode m_node;
		/// <summary>
		/// Used only to build the heading text, e.g. slot 2 shows "ADAM-5091 (S2)".
		/// </summary>
		private int m_SlotIdx;
        private System.Windows.Forms.Button btnChgModuleOrder;

		/// <summary>
		/// The node Tag must hold the slot index as a boxed int, or the cast throws.
		/// </summary>
		public FormAdam5091_A5550(ref TreeNode i_node ,ref StatusBar i_statusBarMain )
		{
			InitializeComponent();
			m_node = i_node;
			m_SlotIdx = (int)m_node.Tag;
			m_statusBarMain = i_statusBarMain;
			
			strModuleName = Registry.GetString(CoreDll.HKEY_LOCAL_MACHINE,"Ident","OrigName");
			// An empty registry value falls back to the default controller name.
			if ( strModuleName.Length == 0 )
			{
				strModuleName="ADAM-5550" ;
			}
			else if ( strModuleName.Length > 0)
			{
				// The registry string is cut at its first NUL; a value with no NUL makes IndexOf
				// return -1 and Substring throw.
				strModuleName= strModuleName.Substring(0,strModuleName.IndexOf("\0"));
			}
			labName.Text = "ADAM-5091 (S"+m_SlotIdx.ToString()+")";
			// COM1 to COM4 belong to the controller itself, so module ports start at COM5.
			listBoxInfo.Items.Add(strModuleName.ToString()+"     : COM1 ~ COM4") ;
			// Runs after the controller line is added, so that line stays at the top of the list.
			RefreshConfiguration();
		}

        #region Dispose

        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out four port panels 80 pixels apart and keeps the order button hidden until
        /// RefreshConfiguration shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBase = new System.Windows.Forms.Panel();
            this.panelPort1 = new System.Windows.Forms.Panel();
            this.labShow1 = new System.Windows.Forms.Label();
            this.panelLine = new System.Windows.Forms.Panel();
            this.labDescription = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.labPort1 = new System.Windows.Forms.Label();
            this.labPort2 = new System.Windows.Forms.Label();
            this.labPort3 = new System.Windows.Forms.Label();
            this.labPort4 = new System.Windows.Forms.Label();
            this.panelPort2 = new System.Windows.Forms.Panel();
            this.labShow2 = new System.Windows.Forms.Label();
            this.panelPort3 = new System.Windows.Forms.Panel();
            this.labShow3 = new System.Windows.Forms.Label();
            this.panelPort4 = new System.Windows.Forms.Panel();
            this.labShow4 = new System.Windows.Forms.Label();
            this.listBoxInfo = new System.Windows.Forms.ListBox();
            this.btnChgModuleOrder = new System.Windows.Forms.Button();
            this.panelBase.SuspendLayout();
            this.panelPort1.SuspendLayout();
            this.panelPort2.SuspendLayout();
            this.panelPort3.SuspendLayout();
            this.panelPort4.SuspendLayout();
            this.SuspendLayout();
            //
            // panelBase
            //
            this.panelBase.BackColor = System.Drawing.Color.SkyBlue;
            this.panelBase.Controls.Add(this.panelPort1);
            this.panelBase.Controls.Add(this.panelLine);
            this.panelBase.Controls.Add(this.labDescription);
            this.panelBase.Controls.Add(this.labName);
            this.panelBase.Controls.Add(this.labPort1);
            this.panelBase.Controls.Add(this.labPort2);
            this.panelBase.Controls.Add(this.labPort3);
            this.panelBase.Controls.Add(this.labPort4);
            this.panelBase.Controls.Add(this.panelPort2);
            this.panelBase.Controls.Add(this.panelPort3);
            this.panelBase.Controls.Add(this.panelPort4);
            this.panelBase.Location = new System.Drawing.Point(16, 16);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(128, 392);
            //
            // panelPort1
            //
            this.panelPort1.BackColor = System.Drawing.Color.DimGray;
            this.panelPort1.Controls.Add(this.labShow1);
            this.panelPort1.Location = new System.Drawing.Point(56, 88);
            this.panelPort1.Name = "panelPort1";
            this.panelPort1.Size = new System.Drawing.Size(56, 48);
            //
            // labShow1
            //
            this.labShow1.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold);
            this.labShow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labShow1.Location = new System.Drawing.Point(0, 16);
            this.labShow1.Name = "labShow1";
            this.labShow1.Size = new System.Drawing.Size(56, 20);
            this.labShow1.Text = "COM5";
            this.labShow1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // panelLine
            //
            this.panelLine.BackColor = System.Drawing.Color.SteelBlue;
            this.panelLine.Location = new System.Drawing.Point(0, 72);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(128, 8);
            //
            // labDescription
            //
            this.labDescription.Location = new System.Drawing.Point(16, 8);
            this.labDescription.Name = "labDescription";
            this.labDescription.Size = new System.Drawing.Size(96, 20);
            this.labDescription.Text = "4 RS232";
            //
            // labName
            //
            this.labName.Font = new System.Drawing.Font("PMingLiU", 11.25F);
            this.labName.Location = new System.Drawing.Point(8, 48);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(112, 20);
            this.labName.Text = "ADAM-5091(S0)";
            this.labName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // labPort1
            //
            this.labPort1.Location = new System.Drawing.Point(8, 104);
            this.labPort1.Name = "labPort1";
            this.labPort1.Size = new System.Drawing.Size(48, 20);
            this.labPort1.Text = "Port1";
            //
            // labPort2
            //
            this.labPort2.Location = new System.Drawing.Point(8, 184);
            this.labPort2.Name = "labPort2";
            this.labPort2.Size = new System.Drawing.Size(48, 20);
            this.labPort2.Text = "Port2";
            //
            // labPort3
            //
            this.labPort3.Location = new System.Drawing.Point(8, 264);
            this.labPort3.Name = "labPort3";
            this.labPort3.Size = new System.Drawing.Size(48, 20);
            this.labPort3.Text = "Port3";
            //
            // labPort4
            //
            this.labPort4.Location = new System.Drawing.Point(8, 344);
            this.labPort4.Name = "labPort4";
            this.labPort4.Size = new System.Drawing.Size(48, 20);
            this.labPort4.Text = "Port4";
            //
            // panelPort2
            //
            this.panelPort2.BackColor = System.Drawing.Color.DimGray;
            this.panelPort2.Controls.Add(this.labShow2);
            this.panelPort2.Location = new System.Drawing.Point(56, 168);
            this.panelPort2.Name = "panelPort2";
            this.panelPort2.Size = new System.Drawing.Size(56, 48);
            //
            // labShow2
            //
            this.labShow2.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold);
            this.labShow2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labShow2.Location = new System.Drawing.Point(0, 16);
            this.labShow2.Name = "labShow2";
            this.labShow2.Size = new System.Drawing.Size(56, 20);
            this.labShow2.Text = "COM6";
            this.labShow2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // panelPort3
            //
            this.panelPort3.BackColor = System.Drawing.Color.DimGray;
            this.panelPort3.Controls.Add(this.labShow3);
            this.panelPort3.Location = new System.Drawing.Point(56, 248);
            this.panelPort3.Name = "panelPort3";
            this.panelPort3.Size = new System.Drawing.Size(56, 48);
            //
            // labShow3
            //
            this.labShow3.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold);
            this.labShow3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labShow3.Location = new System.Drawing.Point(0, 16);
            this.labShow3.Name = "labShow3";
            this.labShow3.Size = new System.Drawing.Size(56, 20);
            this.labShow3.Text = "COM7";
            this.labShow3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // panelPort4
            //
            this.panelPort4.BackColor = System.Drawing.Color.DimGray;
            this.panelPort4.Controls.Add(this.labShow4);
            this.panelPort4.Location = new System.Drawing.Point(56, 328);
            this.panelPort4.Name = "panelPort4";
            this.panelPort4.Size = new System.Drawing.Size(56, 48);
            //
            // labShow4
            //
            this.labShow4.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold);
            this.labShow4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labShow4.Location = new System.Drawing.Point(0, 16);
            this.labShow4.Name = "labShow4";
            this.labShow4.Size = new System.Drawing.Size(56, 20);
            this.labShow4.Text = "COM8";
            this.labShow4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // listBoxInfo
            //
            this.listBoxInfo.Location = new System.Drawing.Point(176, 16);
            this.listBoxInfo.Name = "listBoxInfo";
            this.listBoxInfo.Size = new System.Drawing.Size(368, 386);
            this.listBoxInfo.TabIndex = 0;
            //
            // btnChgModuleOrder
            //
            this.btnChgModuleOrder.Location = new System.Drawing.Point(387, 411);
            this.btnChgModuleOrder.Name = "btnChgModuleOrder";
            this.btnChgModuleOrder.Size = new System.Drawing.Size(157, 30);
            this.btnChgModuleOrder.TabIndex = 2;
            this.btnChgModuleOrder.Text = "Change Module Order";
            this.btnChgModuleOrder.Visible = false;
            this.btnChgModuleOrder.Click += new System.EventHandler(this.btnChgModuleOrder_Click);
            //
            // FormAdam5091_A5550
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(578, 450);
            this.ControlBox = false;
            this.Controls.Add(this.btnChgModuleOrder);
            this.Controls.Add(this.listBoxInfo);
            this.Controls.Add(this.panelBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdam5091_A5550";
            this.Text = "FormAdam5091_A5550";
            this.panelBase.ResumeLayout(false);
            this.panelPort1.ResumeLayout(false);
            this.panelPort2.ResumeLayout(false);
            this.panelPort3.ResumeLayout(false);
            this.panelPort4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Refresh the Configuration of each Module.
        /// </summary>
        private void RefreshConfiguration()
        {
            // On the newer path this counts modules that received ports; on the older path it
            // counts every ADAM-5091 seen so far.
            int i32Count = 0;
            int i32Type;
            // These start values are always overwritten before any use.
            int i32COMPortStart = 5;
            int i32COMPortEnd = 8;
            int i32ModuleCount;
            // GetModuleOrder fills this by ref for each module before it is read.
            int i32ModuleOrder = 0;

            string szModuleName = null;
            TreeNode treenode;
            
            //find major version from registry

            string strOSVer = Advantech.AdamForm.Registry.GetString( CoreDll.HKEY_LOCAL_MACHINE, "Advantech\\Versions\\Operating System" , "Build" );

            // OS build 657 or later lets the device report each module's order; older builds
            // number modules by their tree position. A non-numeric Build value throws here.
            if( System.Convert.ToInt32(strOSVer) >= 657)	//new
            
            {
                btnChgModuleOrder.Visible=true;

                adamCtl = new AdamControl();
                // If the device cannot be opened, nothing is listed and the port labels keep their
                // designer defaults.
                if(adamCtl.OpenDevice())
                {
                    i32ModuleCount=0;
                    i32Count=0;
                    // Siblings are visited in tree order, so the list lines follow the tree, not
                    // the module order.
                    for(int i=0;i<m_node.Parent.Nodes.Count;i++)
                    {
                        treenode = m_node.Parent.Nodes[i];
                        // Only siblings whose text reads "5091(S...)" take part; every other
                        // module in the rack is skipped.
                        if((int)GetAdam5091Type(treenode.Text)==5091)
                        {
                            // The sibling's Tag holds its slot index, which identifies the module
                            // to GetModuleOrder and appears in its list line.
                            i32Type = (int)treenode.Tag;
                            adamCtl.Configuration().GetModuleOrder(i32Type, ref szModuleName, ref i32ModuleOrder);
                            // Each order step moves the range by four ports, e.g. order 0 gives
                            // COM5-COM8 and order 2 gives COM13-COM16.
                            i32COMPortStart=5+i32ModuleOrder*4;
                            i32COMPortEnd=i32COMPortStart+3;
                            // i32ModuleCount counts every ADAM-5091, while i32Count counts only
                            // those given ports, and the limit needs both. With orders -1, 0, 1,
                            // 2, the fourth module has ModuleCount 4 but Count 2, so it still gets
                            // COM13-COM16.
                            i32ModuleCount++;
                            // Once three modules have received ports, every further ADAM-5091 is
                            // shown as N/A.
                            if(i32ModuleCount>MAX_COM_PORT_MODULE_NUMBER && i32Count==MAX_COM_PORT_MODULE_NUMBER )
                            {
                                if(i==m_node.Index)
                                {
                                    this.labShow1.Text="N/A";
                                    this.labShow2.Text="N/A";
                                    this.labShow3.Text="N/A";
                                    this.labShow4.Text="N/A";
                                }
                                listBoxInfo.Items.Add("ADAM-5091(S"+i32Type.ToString()+"): N/A (Maximum COM: 16)");
                            }
                            else
                            {
                                // An order of -1 means the device could not match this module; it
                                // gets N/A and does not count toward the limit.
                                if ( i32ModuleOrder==-1 )
                                {
                                    if ( i == m_node.Index )
                                    {
                                        this.labShow1.Text = "N/A";
                                        this.labShow2.Text = "N/A";
                                        this.labShow3.Text = "N/A";
                                        this.labShow4.Text = "N/A";
                                        // The status bar reports the failure only when the failing
                                        // module is this page's own.
                                        this.m_statusBarMain.Text = "Module order match fail!";
                                    }
                                    listBoxInfo.Items.Add("ADAM-5091(S" + i32Type.ToString() + "): N/A (Module order match fail)");
                                }
                                else
                                {
                                    // Only the module this page was opened for updates the four
                                    // labels; every module still gets a line in the list.
                                    if(i==m_node.Index)
                                    {
                                        this.labShow1.Text="COM"+Convert.ToString(i32COMPortStart);
                                        this.labShow2.Text="COM"+Convert.ToString(i32COMPortStart+1);
                                        this.labShow3.Text="COM"+Convert.ToString(i32COMPortStart+2);
                                        this.labShow4.Text="COM"+Convert.ToString(i32COMPortStart+3);
                                    }
                                    // Only a module that receives a real range moves i32Count
                                    // toward the limit.
                                    i32Count++;
			                        listBoxInfo.Items.Add("ADAM-5091(S"+i32Type.ToString()+"): COM"+i32COMPortStart.ToString()+" ~ COM"+i32COMPortEnd.ToString()+"");
                                }
                            }
                        }
                    }
                    // The footer depends only on how many ADAM-5091 modules were seen, so it
                    // appears whenever there are four or more, whatever ports they received.
                    if(i32ModuleCount>MAX_COM_PORT_MODULE_NUMBER)
                    {
                        listBoxInfo.Items.Add("");
                        listBoxInfo.Items.Add("ADAM-5091 Maximum COM: 16");
                    }
                }
            }
            else
            {
                // i32Count starts at zero from its declaration and serves as the tree-position
                // counter here.
                for(int i=0;i<m_node.Parent.Nodes.Count;i++)
                {
                    treenode = m_node.Parent.Nodes[i];
                    if((int)GetAdam5091Type(treenode.Text)==5091)
                    {
                        i32Type = (int)treenode.Tag;
                        // Tree position decides the range here: the first ADAM-5091 gets
                        // COM5-COM8, the fourth would start at COM17, which is over 16, so it
                        // shows N/A.
                        i32COMPortStart=5+i32Count*4;
                        i32COMPortEnd=i32COMPortStart+3;
                        // Counts 0, 1 and 2 give starts 5, 9 and 13; count 3 gives 17, the first
                        // start over the limit.
                        if(i32COMPortStart>16)
                        {
                            if(i==m_node.Index)
                            {
                                this.labShow1.Text="N/A";
                                this.labShow2.Text="N/A";
                                this.labShow3.Text="N/A";
                                this.labShow4.Text="N/A";
                            }
                            listBoxInfo.Items.Add("ADAM-5091(S"+i32Type.ToString()+"): N/A (Maximum COM: 16)");
                        }
                        else
                        {
                            if(i==m_node.Index)
                            {
                                this.labShow1.Text="COM"+Convert.ToString(i32COMPortStart);
                                this.labShow2.Text="COM"+Convert.ToString(i32COMPortStart+1);
                                this.labShow3.Text="COM"+Convert.ToString(i32COMPortStart+2);
                                this.labShow4.Text="COM"+Convert.ToString(i32COMPortStart+3);
                            }
                            listBoxInfo.Items.Add("ADAM-5091(S"+i32Type.ToString()+"): COM"+i32COMPortStart.ToString()+" ~ COM"+i32COMPortEnd.ToString()+"");
                        }
                        // The count rises even for N/A modules, so every module after the limit
                        // also stays N/A.
                        i32Count++;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the type from node text such as "5091(S0)"; text without "(S" after the first
        /// character gives NONE.
        /// </summary>
        private Adam5000Type GetAdam5091Type(String i_szName)
		{
			// ex: i_szName = "5091(S0)"				
			int i32End = i_szName.IndexOf("(S");
			// IndexOf returns -1 when "(S" is missing and 0 when the text begins with it; both
			// fall through to NONE.
			if (i32End > 0)
			{	
				String szType = i_szName.Substring(0, i32End);
				// The prefix must equal "5091" exactly, so "5091(S3)" matches but "ADAM-5091(S3)"
				// or "5017(S1)" gives NONE.
				if (szType == "5091") return Adam5000Type.Adam5091;
				return Adam5000Type.NONE;
			}
			return Adam5000Type.NONE;
		}

        private void btnChgModuleOrder_Click(object sender, System.EventArgs e)
        {
            // The order dialog is modal; labels here are not refreshed after it closes.
            FormAdamModuleOrder5091 frmModuleOrder = new FormAdamModuleOrder5091(strModuleName);
            frmModuleOrder.ShowDialog();

            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here.
            frmModuleOrder.Dispose();
            frmModuleOrder = null;
        }


	}
}

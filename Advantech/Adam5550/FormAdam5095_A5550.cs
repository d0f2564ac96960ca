/*
 * Hosts two FormCanUtility panels side by side in a borderless form, choosing the port number
 * handed to each panel from the OS build number read from the registry. On builds of at least 657
 * it opens an AdamControl device and asks its configuration for the module order of the tree
 * node's Tag. A returned index n gives ports 2n and 2n+1; if the device will not open or no order
 * matches, both panels get port 4, are disabled and the status bar reports the failure. On older
 * builds the constructor index picks ports 0 and 1 for 1, otherwise 2 and 3.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.AdamForm;


namespace Advantech.Adam5550
{
    public class FormAdam5095_A5550 : Form
    {
        private FormCanUtility fCan0;
        private FormCanUtility fCan1;
        private Advantech.Adam.AdamControl adamCtl;
        TreeNode m_node;
        private System.Windows.Forms.Button btnChgModuleOrder;
        private System.Windows.Forms.StatusBar m_statusBarMain;

        /// <summary>
        /// i_idx5095 is read only on older builds, while newer builds unbox m_node.Tag as an int,
        /// which throws if the Tag holds anything else.
        /// </summary>
        public FormAdam5095_A5550(int  i_idx5095 , ref TreeNode i_node ,ref StatusBar i_statusBarMain)
        {
            InitializeComponent();

            m_node = i_node;
            m_statusBarMain = i_statusBarMain;
            
            //find major version from registry
            string strOSVer = Advantech.AdamForm.Registry.GetString( CoreDll.HKEY_LOCAL_MACHINE, "Advantech\\Versions\\Operating System" , "Build" );

            // Convert.ToInt32 maps a null string to 0, so a missing build value takes the
            // older-build branch, while non-numeric text throws FormatException.
            if( System.Convert.ToInt32(strOSVer) >= 657)	//new
        
            {
                // The module-order button stays hidden on older builds because it is visible only
                // when this branch runs.
                btnChgModuleOrder.Visible=true;

                adamCtl = new AdamControl();
                int name = 0;
                
                // If the device cannot be opened, both panels use port 4 and are disabled.
                if(adamCtl.OpenDevice())
                {
                    string MName = null;
                    adamCtl.Configuration().GetModuleOrder((int)m_node.Tag, ref MName, ref name);
                    if(name!=-1)
                    {
                        // Each module index owns two consecutive ports, so for example an index of
                        // 1 gives ports 2 and 3.
                        fCan0 = new FormCanUtility(name*2);
                        fCan1 = new FormCanUtility(name*2+1);
                    }
                    else
                    {
                        fCan0 = new FormCanUtility(4);
                        fCan1 = new FormCanUtility(4);
                        fCan0.Enabled=false;
                        fCan1.Enabled=false;
                        this.m_statusBarMain.Text = "Module order match fail!";                        
                    }
                }
                else
                {
                    fCan0 = new FormCanUtility(4);
                    fCan1 = new FormCanUtility(4);
                    fCan0.Enabled=false;
                    fCan1.Enabled=false;
                    this.m_statusBarMain.Text = "Open device fail!";
                }
            }
            else
            {
                if(i_idx5095 == 1)
                {
                    fCan0 = new FormCanUtility(0);
                    fCan1 = new FormCanUtility(1);
                }
                else
                {
                    fCan0 = new FormCanUtility(2);
                    fCan1 = new FormCanUtility(3);
                }                
            }
            fCan0.Location = new Point( 5 ,20);
            // The second panel starts 5 pixels to the right of the first panel's right edge, so
            // the first panel's width sets where the second goes.
            fCan1.Location = new Point( 5+fCan0.Right ,20 );

            // The panels are forms: only a form that is not top-level can be placed in another.
            fCan0.TopLevel = false;
            fCan1.TopLevel = false;
            fCan0.Parent = this ;
            fCan1.Parent = this ;
            fCan0.Show();
            fCan1.Show();
        }

        #region Dispose

        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }
        #endregion
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.btnChgModuleOrder = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // btnChgModuleOrder
            //
            this.btnChgModuleOrder.Location = new System.Drawing.Point(380, 427);
            this.btnChgModuleOrder.Name = "btnChgModuleOrder";
            this.btnChgModuleOrder.Size = new System.Drawing.Size(157, 30);
            this.btnChgModuleOrder.TabIndex = 3;
            this.btnChgModuleOrder.Text = "Change Module Order";
            this.btnChgModuleOrder.Visible = false;
            this.btnChgModuleOrder.Click += new System.EventHandler(this.btnChgModuleOrder_Click);
            //
            // FormAdam5095_A5550
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(560, 460);
            this.ControlBox = false;
            this.Controls.Add(this.btnChgModuleOrder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdam5095_A5550";
            this.Text = "FormAdam5095_A5550";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam5095_A5550_Closing);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Setting each field to null after disposing it makes a repeated Closing event skip that
        /// panel.
        /// </summary>
        private void FormAdam5095_A5550_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(fCan0 != null)
            {                
                fCan0.Close();
                fCan0.Dispose();
                fCan0 = null;
            }
            if(fCan1 != null)
            {                
                fCan1.Close();
                fCan1.Dispose();
                fCan1 = null;
            }            
        }

        private void btnChgModuleOrder_Click(object sender, System.EventArgs e)
        {
            FormAdamModuleOrder5095 frmModuleOrder = new FormAdamModuleOrder5095();
            // ShowDialog blocks until the dialog closes, so the dialog is disposed only after the
            // user is done with it.
            frmModuleOrder.ShowDialog();

            frmModuleOrder.Dispose();
            frmModuleOrder = null;
        }




    }
}

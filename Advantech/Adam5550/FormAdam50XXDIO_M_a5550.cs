/*
 * Shows the digital input and output channels of one ADAM-5000 I/O module in a slot as lit or
 * unlit icons, and lets the user switch its outputs. The constructor stores the shared
 * AdamControl, status bar, slot and poll interval, then gets the channel counts for the module
 * type. On Load the list is filled with DI items followed by DO items, and a timer starts. Each
 * tick calls RefreshLight, which reads every channel in one call and repaints the icons and a hex
 * summary. Output writes pause the timer, call DigitalOutput().SetValue, repaint at once, then
 * resume polling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Advantech.Adam;

namespace Advantech.Adam5550
{
    public class FormAdam50XXDIO_M_A5550 : System.Windows.Forms.Form
    {

        #region Public variable declaration

        /// <summary>
        /// Image indices shared by both image lists. Each list gets its two images in the same
        /// order, so one index is valid in small, large and details view.
        /// </summary>
        static private int IDX_LightOn = 0;
        static private int IDX_LightOff = 1;


        #endregion

        #region Private variable declaration
 
        private System.Windows.Forms.Label lblTitle;
        private AdamControl adamCtl;
        private System.Windows.Forms.StatusBar m_statusBarMain;
        private Adam5000Type m_Adam5000Type;
        /// <summary>
        /// Slot number passed to every read and write on adamCtl.
        /// </summary>
        private int         m_iSlot;
        /// <summary>
        /// DI count plus DO count. RefreshLight reads this many values and maps value i to list
        /// item i, so it must equal the number of items InitAdam50DIO adds.
        /// </summary>
        private int         m_iChTotal;
        private int         m_iDITotal;
        private int         m_iDOTotal;
        private int         m_iInterval;
        /// <summary>
        /// Consecutive failed polls. A successful poll sets it back to zero.
        /// </summary>
        private int         m_iFailCount;
        /// <summary>
        /// Successful polls since Load. It also sets the garbage-collection rhythm in timer1_Tick.
        /// </summary>
        private int         m_iScanCount;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ImageList imageListLight32;
        private System.Windows.Forms.ImageList imageListLight16;
        private System.Windows.Forms.ContextMenu ctxManuCh;
        private System.Windows.Forms.MenuItem mItemLarge;
        private System.Windows.Forms.MenuItem mItemSmall;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabChannelSetting;
        private System.Windows.Forms.Label labValue;
        private System.Windows.Forms.TextBox txtHexValue;
        private System.Windows.Forms.ListView listViewCh;
        private System.Windows.Forms.ContextMenu ctxManuDO;

        private System.Windows.Forms.Button btnOn;
        private System.Windows.Forms.Button btnOff;
        private System.Windows.Forms.MenuItem mItemDetails;
        /// <summary>
        /// Lets a double-click or Enter on an item toggle an output. It is only set for the
        /// ADAM-5057.
        /// </summary>
        private bool m_bIsDoubleClick;

        #endregion

        #region Constructor

        /// <summary>
        /// The status bar and AdamControl come from the caller and are kept as shared references.
        /// Polling does not start here; it waits for the Load event.
        /// </summary>
        public FormAdam50XXDIO_M_A5550(ref StatusBar statusBarMain, ref AdamControl i_adamCtl, int i_iSlot, Adam5000Type i_Adam5000Type, int i_iInterval)
        {
            InitializeComponent();

            adamCtl = i_adamCtl;
            m_statusBarMain = statusBarMain;
            m_iSlot = i_iSlot;
            m_Adam5000Type = i_Adam5000Type;
            m_iInterval = i_iInterval;
            m_bIsDoubleClick = false;

            // Only the ADAM-5057 shows the On/Off buttons and allows toggling by activating an
            // item. Other types keep the designer title and stay read-only.
            if (m_Adam5000Type == Adam5000Type.Adam5053)
            {
                lblTitle.Text = "ADAM-5053";
            }
            else if (m_Adam5000Type == Adam5000Type.Adam5057)
            {
                lblTitle.Text = "ADAM-5057";
                btnOn.Visible = true;
                btnOff.Visible = true;
                m_bIsDoubleClick = true;
            }

            // The channel counts depend only on the module type. They must be set before Load,
            // which builds one list item per channel.
            m_iDITotal = DigitalInput.GetChannelTotal(m_Adam5000Type);
            m_iDOTotal = DigitalOutput.GetChannelTotal(m_Adam5000Type);
            m_iChTotal = m_iDITotal + m_iDOTotal;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new ResourceManager(typeof(FormAdam50XXDIO_M_A5550));
            this.lblTitle = new System.Windows.Forms.Label();
            this.ctxManuCh = new System.Windows.Forms.ContextMenu();
            this.mItemLarge = new System.Windows.Forms.MenuItem();
            this.mItemSmall = new System.Windows.Forms.MenuItem();
            this.mItemDetails = new System.Windows.Forms.MenuItem();
            this.imageListLight32 = new System.Windows.Forms.ImageList();
            this.imageListLight16 = new System.Windows.Forms.ImageList();
            this.timer1 = new System.Windows.Forms.Timer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabChannelSetting = new System.Windows.Forms.TabPage();
            this.btnOff = new System.Windows.Forms.Button();
            this.btnOn = new System.Windows.Forms.Button();
            this.listViewCh = new System.Windows.Forms.ListView();
            this.txtHexValue = new System.Windows.Forms.TextBox();
            this.labValue = new System.Windows.Forms.Label();
            this.ctxManuDO = new System.Windows.Forms.ContextMenu();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.Text = "ADAM-50XX (MODBUS)";
            // 
            // ctxManuCh
            // 
            this.ctxManuCh.MenuItems.Add(this.mItemLarge);
            this.ctxManuCh.MenuItems.Add(this.mItemSmall);
            this.ctxManuCh.MenuItems.Add(this.mItemDetails);
            // 
            // mItemLarge
            // 
            this.mItemLarge.Text = "Large Icon";
            this.mItemLarge.Click += new System.EventHandler(this.mItemLarge_Click);
            // 
            // mItemSmall
            // 
            this.mItemSmall.Text = "Small Icon";
            this.mItemSmall.Click += new System.EventHandler(this.mItemSmall_Click);
            // 
            // mItemDetails
            // 
            this.mItemDetails.Text = "Details";
            this.mItemDetails.Click += new System.EventHandler(this.mItemDetails_Click);
            // 
            // imageListLight32
            // 
            this.imageListLight32.Images.Add((Image)(resources.GetObject("resource")));
            this.imageListLight32.Images.Add((Image)(resources.GetObject("resource1")));
            this.imageListLight32.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // imageListLight16
            // 
            this.imageListLight16.Images.Add((Image)(resources.GetObject("resource2")));
            this.imageListLight16.Images.Add((Image)(resources.GetObject("resource3")));
            this.imageListLight16.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabChannelSetting);
            this.tabControl1.Location = new System.Drawing.Point(8, 40);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(560, 360);
            // 
            // tabChannelSetting
            // 
            this.tabChannelSetting.Controls.Add(this.btnOff);
            this.tabChannelSetting.Controls.Add(this.btnOn);
            this.tabChannelSetting.Controls.Add(this.listViewCh);
            this.tabChannelSetting.Controls.Add(this.txtHexValue);
            this.tabChannelSetting.Controls.Add(this.labValue);
            this.tabChannelSetting.Location = new System.Drawing.Point(4, 21);
            this.tabChannelSetting.Size = new System.Drawing.Size(552, 335);
            this.tabChannelSetting.Text = "Channel Setting";
            // 
            // btnOff
            // 
            this.btnOff.Location = new System.Drawing.Point(468, 8);
            this.btnOff.Text = "Off";
            this.btnOff.Visible = false;
            this.btnOff.Click += new System.EventHandler(this.btnOff_Click);
            // 
            // btnOn
            // 
            this.btnOn.Location = new System.Drawing.Point(388, 8);
            this.btnOn.Text = "On";
            this.btnOn.Visible = false;
            this.btnOn.Click += new System.EventHandler(this.btnOn_Click);
            // 
            // listViewCh
            // 
            this.listViewCh.Location = new System.Drawing.Point(4, 32);
            this.listViewCh.Size = new System.Drawing.Size(544, 300);
            this.listViewCh.SmallImageList = this.imageListLight16;
            this.listViewCh.View = System.Windows.Forms.View.SmallIcon;
            this.listViewCh.ItemActivate += new System.EventHandler(this.listViewCh_ItemActivate);
            // 
            // txtHexValue
            // 
            this.txtHexValue.Location = new System.Drawing.Point(80, 4);
            this.txtHexValue.ReadOnly = true;
            this.txtHexValue.Size = new System.Drawing.Size(132, 22);
            this.txtHexValue.Text = "";
            // 
            // labValue
            // 
            this.labValue.Location = new System.Drawing.Point(8, 8);
            this.labValue.Size = new System.Drawing.Size(72, 16);
            this.labValue.Text = "Value:";
            // 
            // ctxManuDO
            // 
            this.ctxManuDO.Popup += new System.EventHandler(this.ctxManuDO_Popup);
            // 
            // FormAdam50XXDIO_M_A5550
            // 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ClientSize = new System.Drawing.Size(576, 431);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblTitle);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "FormAdam50XXDIO_M_A5550";
            this.Load += new System.EventHandler(this.FormAdam50XXDIO_M_A5550_Load);
            this.Closed += new System.EventHandler(this.FormAdam50XXDIO_M_A5550_Closed);

        }
        #endregion
        
        #region Private method

        #region for general function
        /// <summary>
        /// Clears and rebuilds the channel list, then starts polling at the constructor's interval.
        /// The counters are reset here so the fail limit and the status text count from zero each
        /// time the form loads.
        /// </summary>
        private void FormAdam50XXDIO_M_A5550_Load(object sender, System.EventArgs e)
        {
            bool                bRet=false;

            listViewCh.Items.Clear();


            bRet = InitAdam50DIO();
            
            if (bRet==true)
            {
                m_iFailCount = 0;
                m_iScanCount = 0;
                timer1.Interval = m_iInterval;
                timer1.Enabled = true;
            }
            else
            {
                MessageBox.Show("Initialize form failed!", "Error");
            }

        }


        /// <summary>
        /// Adds one item per DI channel, then one per DO channel, so list order matches the value
        /// order RefreshLight gets from GetValues. Returns false if adding items throws.
        /// </summary>
        protected bool InitAdam50DIO()
        {
            try 
            {
                
                // DI
                ListViewItem listItem;
                string strPrefix = "DI ";
                for (int i = 0; i < m_iDITotal; i++)
                {
                    // Channels 0 to 9 get two spaces after the prefix and channels from 10 up get
                    // one. Every label therefore has the number in a fixed place: "DI  3" and "DI
                    // 12" both hold it from index 3 to 4. The On/Off and activate handlers depend
                    // on this layout.
                    if (i < 10)
                    {
                        strPrefix = "DI  ";
                    }
                    else
                    {
                        strPrefix = "DI ";
                    }
                    listItem = new ListViewItem(strPrefix+i.ToString());
                    // Items show as off until the first successful poll.
                    listItem.ImageIndex = IDX_LightOff;
                    listViewCh.Items.Add(listItem);
                }

                // DO
                strPrefix = "DO ";
                for (int i = 0; i < m_iDOTotal; i++)
                {
                    if (i < 10)
                    {
                        strPrefix = "DO  ";
                    }
                    else
                    {
                        strPrefix = "DO ";
                    }
                    listItem = new ListViewItem(strPrefix + i.ToString());
                    listItem.ImageIndex = IDX_LightOff;
                    listViewCh.Items.Add(listItem);
                }

            }
            catch 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stops polling so no tick runs against the device after the form is closed.
        /// </summary>
        private void FormAdam50XXDIO_M_A5550_Closed(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
        }

        
        /// <summary>
        /// Runs one poll and writes progress to the shared status bar. A success adds to the scan
        /// count, and a failure shows the consecutive-failure count.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            m_statusBarMain.Text= "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
            bool    bRet;

            bRet = RefreshLight();
            if (bRet==true)
            {
                m_iScanCount ++;
                m_iFailCount =0;
                m_statusBarMain.Text += m_iScanCount.ToString() + " times...";
            }
            else
            {
                m_iFailCount ++;
                m_statusBarMain.Text += m_iFailCount.ToString() + " failures...";
            }

            // 5 times failure
            if (m_iFailCount > 5 )
            {
                // The check is "> 5", so polling stops on the sixth failure in a row. A success in
                // between resets the count. Once stopped, only a later btnCh_Click turns the timer
                // back on.
                timer1.Enabled = false;
                MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error");

                m_statusBarMain.Text += " polling suspended!!";
            }

            // Failed ticks leave m_iScanCount unchanged. So while it sits at 0 or at a multiple of
            // 50, each failing tick also runs a collection.
            if ( m_iScanCount % 50 == 0 )
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Reads all channels and repaints. The hex box is masked and false is returned on a failed
        /// read, so the caller can count failures.
        /// </summary>
        private bool RefreshLight()
        {
            bool[]      arrbyDIValue = null;
            bool        bRet;
            UInt32      dwValue=0;

            // One call reads DI and DO states together, in the same DI-then-DO order as the list
            // items.
            bRet = adamCtl.DigitalInput().GetValues( m_iSlot, m_iChTotal, out arrbyDIValue );
            if ( bRet==true )
            {
                for (int i = 0; i <m_iChTotal; i++)
                {
                    // Bit i of dwValue is set when channel i is on. For example, channels 0 and 3
                    // on give 1 + 8 = 9, shown as "0x00000009".
                    if ( arrbyDIValue[i] == true )
                        dwValue += (UInt32)(1<<i);
                    
                    if ( arrbyDIValue[i] == true )
                        listViewCh.Items[i].ImageIndex = IDX_LightOn;
                    else
                        listViewCh.Items[i].ImageIndex = IDX_LightOff;
                }
                
                // "X08" pads to eight uppercase hex digits, one for each four channels.
                txtHexValue.Text = "0x" + dwValue.ToString("X08");
                
                return (true);
            }
            else
            {
                txtHexValue.Text = "********";

                return (false);
            }
        }


        #endregion

        #region menu click
        private void mItemLarge_Click(object sender, System.EventArgs e)
        {
            listViewCh.View = View.LargeIcon;
        }

        private void mItemSmall_Click(object sender, System.EventArgs e)
        {
            listViewCh.View = View.SmallIcon;
        }

        private void mItemDetails_Click(object sender, System.EventArgs e)
        {
            listViewCh.View = View.Details;
        }
        #endregion

        /// <summary>
        /// Toggles an output. The new state is the opposite of the icon on list item i_iCh, so it
        /// follows the last poll. Used by item activation.
        /// </summary>
        private void btnCh_Click(int i_iCh)
        {
            // The timer is paused so no poll runs during the write. RefreshLight then shows the
            // result at once. The timer is turned back on whether the write succeeded or not.
            timer1.Enabled = false;
            bool                    bRet;
            int                     iOutValue;  // 0:off 1:on
            
            if (listViewCh.Items[i_iCh].ImageIndex == IDX_LightOn)
                iOutValue = 0;
            else
                iOutValue = 1;

            bRet = adamCtl.DigitalOutput().SetValue(
                                m_iSlot, 
                                i_iCh, 
                                ((iOutValue==1)?true:false) 
                                );
            
            if ( bRet == true )
            {
                RefreshLight();
            }
            else 
            {
                MessageBox.Show("Set digital output failed!", "Error");
            }
            timer1.Enabled = true;
        }
        /// <summary>
        /// Same flow as the toggle overload, but sets the state the On or Off button asks for,
        /// whatever the current icon shows.
        /// </summary>
        private void btnCh_Click(int i_iCh, bool bTonFoff)
        {
            timer1.Enabled = false;
            bool                    bRet;
            int                     iOutValue;  // 0:off 1:on

            if (bTonFoff == false)
                iOutValue = 0;
            else
                iOutValue = 1;

            bRet = adamCtl.DigitalOutput().SetValue(
                                m_iSlot,
                                i_iCh,
                                ((iOutValue == 1) ? true : false)
                                );

            if (bRet == true)
            {
                RefreshLight();
            }
            else
            {
                MessageBox.Show("Set digital output failed!", "Error");
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Acts only on the first selected item, and only if its label is a DO label; DI items are
        /// ignored. The channel number is taken from the label text at the offsets fixed by
        /// InitAdam50DIO.
        /// </summary>
        private void btnOn_Click(object sender, System.EventArgs e)
        {
            if (listViewCh.SelectedIndices.Count > 0)
            {
                int iCh;
                ListViewItem listViewItem = listViewCh.Items[listViewCh.SelectedIndices[0]];

                // The two-space test must come first. "DO  3" also contains "DO ", and
                // Substring(3,2) on it would give " 3" rather than the single digit.
                if( listViewItem.Text.IndexOf("DO  " ) != -1 )
                {
                    iCh = System.Convert.ToInt32( listViewItem.Text.Substring(4,1) );
                    btnCh_Click( iCh, true );
                    return;
                }
                if( listViewItem.Text.IndexOf("DO " ) != -1 )
                {
                    // For "DO 12", Substring(3,2) gives "12", so channel 12.
                    iCh = System.Convert.ToInt32( listViewItem.Text.Substring(3,2) );
                    btnCh_Click( iCh, true );
                    return;
                }
            }
        }

        /// <summary>
        /// Mirror of btnOn_Click, passing false to switch the selected output off.
        /// </summary>
        private void btnOff_Click(object sender, System.EventArgs e)
        {
            if (listViewCh.SelectedIndices.Count > 0)
            {
                int iCh;
                ListViewItem listViewItem = listViewCh.Items[listViewCh.SelectedIndices[0]];

                if( listViewItem.Text.IndexOf("DO  " ) != -1 )
                {
                    iCh = System.Convert.ToInt32( listViewItem.Text.Substring(4,1) );
                    btnCh_Click( iCh, false );
                    return;
                }
                if( listViewItem.Text.IndexOf("DO " ) != -1 )
                {
                    iCh = System.Convert.ToInt32( listViewItem.Text.Substring(3,2) );
                    btnCh_Click( iCh, false );
                    return;
                }
            }
        }

        private void ctxManuDO_Popup(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Fires on double-click or Enter. It returns at once unless the module is an ADAM-5057,
        /// then toggles the selected DO channel with the same label parsing as the On/Off buttons.
        /// </summary>
        private void listViewCh_ItemActivate(object sender, System.EventArgs e)
        {
            if( m_bIsDoubleClick == false)
                return;

            if (listViewCh.SelectedIndices.Count > 0)
            {
                int iCh;
                ListViewItem listViewItem = listViewCh.Items[listViewCh.SelectedIndices[0]];

                if( listViewItem.Text.IndexOf("DO  " ) != -1 )
                {
                    iCh = System.Convert.ToInt32( listViewItem.Text.Substring(4,1) );
                    btnCh_Click( iCh );
                    return;
                }
                if( listViewItem.Text.IndexOf("DO " ) != -1 )
                {
                    iCh = System.Convert.ToInt32( listViewItem.Text.Substring(3,2) );
                    btnCh_Click( iCh );
                    return;
                }
            }
        }
		#endregion
    }
}

/*
 * Shows a live monitor window for one APAX controller, reached either through an AdamControl
 * (showing the 5570 head panel) or through an AdamSocket plus its AdamInformation (showing the
 * 5070 head panel). Each constructor fixes the form's size limits from the screen width and then
 * calls RefreshConfiguration. RefreshConfiguration reads the slot list and adds one
 * uCtl_ApaxIOModule per occupied slot, placed left to right after the head panel. Which connection
 * field is non-null decides which branch RefreshConfiguration takes, so exactly one of adamCtl and
 * adamSocket must be set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.ApaxForm
{
    /// <summary>
    /// This is a demo project for monitoring Apax information.
    /// </summary>
    public partial class FormApaxMonitor : Form
    {
        /// <summary>
        /// Pixel sizes shared by the size limits and the module layout: the minimum form width is
        /// 155 + 2 × 90 = 335, and the form height is pinned at 385 because both the minimum and
        /// maximum heights use it.
        /// </summary>
        public static int MONITOR_SIZE_IO_WIDTH = 90;
        public static int MONITOR_SIZE_IO_HEIGHT = 360;
        public static int MONITOR_SIZE_HEAD_WIDTH = 155;
        public static int MONITOR_SIZE_HEAD_HEIGHT = 385;

        // Private data members...
        private AdamControl adamCtl;
        /// <summary>
        /// Set only by the socket constructor, while adamCtl is set only by the control
        /// constructor; RefreshConfiguration relies on one of them staying null.
        /// </summary>
        private AdamSocket adamSocket;
        private AdamInformation m_adamObject;

        private int m_iInterval;

        /// <summary>
        /// Control-based entry point: leaves adamSocket null so RefreshConfiguration uses the
        /// AdamControl branch.
        /// </summary>
        public FormApaxMonitor(ref AdamControl i_adamCtl, int i_iInterval)
        {
            InitializeComponent();

            adamCtl = i_adamCtl;
            m_iInterval = i_iInterval;

            // Calculate the width for form.
            int i_mWidth = MONITOR_SIZE_HEAD_WIDTH + MONITOR_SIZE_IO_WIDTH * 2;
            uCtl_Apax5570.Visible = true;

            // Widens the maximum by one module width at a time, for at most 14 steps (up to 1595),
            // while it still fits within the screen width minus 50. For example, on a 1280-pixel
            // screen the limit is 1230: the width grows 335, 425, … 1145, then stops because 1235
            // exceeds 1230.
            for (int i = 2; i < 16; ++i)
            {
                if (i_mWidth + MONITOR_SIZE_IO_WIDTH > Screen.PrimaryScreen.Bounds.Width - 50)
                {
                    break;
                }
                i_mWidth += MONITOR_SIZE_IO_WIDTH;
            }

            // Set the size limitation.
            this.MaximumSize = new Size(i_mWidth, MONITOR_SIZE_HEAD_HEIGHT);
            this.MinimumSize = new Size(MONITOR_SIZE_HEAD_WIDTH + MONITOR_SIZE_IO_WIDTH * 2, 
                MONITOR_SIZE_HEAD_HEIGHT);
            // Runs after MaximumSize is set, so the Width it assigns is clamped to that maximum;
            // AutoScroll on the form then lets any extra modules be scrolled into view.
            RefreshConfiguration();
        }

        /// <summary>
        /// Socket-based entry point for an Apax-5070: leaves adamCtl null, fills in the firmware
        /// versions and builds the modules only when the module is not in bootloader mode.
        /// </summary>
        public FormApaxMonitor(ref AdamSocket i_adamSocket, int i_iInterval, ref AdamInformation adamObject)
        {
            InitializeComponent();

            // Change a type from byte to string.
            // ex. IP[0] = 192, IP[1] = 168, IP[2] = 1, IP[3] = 11 to "192.168.1.11".
            string sIp = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", adamObject.IP[0],
                adamObject.IP[1], adamObject.IP[2], adamObject.IP[3]);
            string sFWinformationFromModule = "";


            adamSocket = i_adamSocket;
            m_adamObject = adamObject;
            // Hands the head panel the same information object and socket before anything else is
            // read, and the IO module controls later receive a reference to this panel.
            uCtl_Apax5070.SetInformation(ref m_adamObject, ref adamSocket);

            m_iInterval = i_iInterval;

            // Calculate the width for form.
            int i_mWidth = MONITOR_SIZE_HEAD_WIDTH + MONITOR_SIZE_IO_WIDTH * 2;
            uCtl_Apax5070.Visible = true;

            for (int i = 2; i < 16; ++i)
            {
                if (i_mWidth + MONITOR_SIZE_IO_WIDTH > Screen.PrimaryScreen.Bounds.Width - 50)
                {
                    break;
                }
                i_mWidth += MONITOR_SIZE_IO_WIDTH;
            }

            // Set the size limitation.
            this.MaximumSize = new Size(i_mWidth, MONITOR_SIZE_HEAD_HEIGHT);
            this.MinimumSize = new Size(MONITOR_SIZE_HEAD_WIDTH + MONITOR_SIZE_IO_WIDTH * 2, 
                MONITOR_SIZE_HEAD_HEIGHT);

            // Initial FW version label.
            if (adamObject.ModuleStatus[0] == 0 && adamObject.ModuleStatus[1] == 0)
            {
                // Get the Modbus address mode.
                bool bIsModbusAddressMode = false;

                // Each failed call only shows the socket's LastError, and the constructor carries
                // on with the next step.
                if (!adamSocket.Configuration().GetModbusAddressMode(out bIsModbusAddressMode))
                {
                    MessageBox.Show("GetModbusAddressMode failed. ( Err : " + adamSocket.LastError.ToString() + " )", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }


                // Get DSP firmware version...
                if (!adamSocket.GetDSPFWVer(ref sFWinformationFromModule))
                {
                    MessageBox.Show("Get DSP version failed. ( Err : " + adamSocket.LastError.ToString() + " )", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // Keeps the first four characters and inserts a dot after the second, so
                    // "0102…" shows as "01.02"; this needs a reply of at least four characters.
                    uCtl_Apax5070.SetFWVer(sFWinformationFromModule.Substring(0, 4).Insert(2, "."), 1);
                }

                // Get FPGA version...
                AdamSocket adamSocketForVersion = new AdamSocket(AdamType.Apax5070);

                // Reads the FPGA version over a separate, short-lived UDP connection to the same
                // IP instead of through adamSocket.
                if (adamSocketForVersion.Connect(AdamType.Apax5070, sIp, System.Net.Sockets.ProtocolType.Udp) == false)
                {
                    MessageBox.Show("Connection failed. ( Err : " + adamSocketForVersion.LastError.ToString() + " )", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    uint fw = new uint();
                    
                    if (adamSocketForVersion.Configuration().GetFpgaVersion(out fw) == true)
                    {
                        // Formats the value as four hexadecimal digits with a dot after two, e.g.
                        // 0x0105 becomes "01.05".
                        uCtl_Apax5070.SetFWVer(fw.ToString("X4").Insert(2, "."), 2);
                    }
                    else
                    {
                        MessageBox.Show("Get FPGA version failed. ( Err : " + adamSocketForVersion.Configuration().LastError.ToString() + " )", "Error",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }

                // Runs whether or not Connect succeeded.
                adamSocketForVersion.Disconnect();
                adamSocketForVersion = null;

                // Only reached when both status bytes are zero; in bootloader mode no IO module
                // controls are created.
                RefreshConfiguration();
            }
            else
            {
                MessageBox.Show("Apax-5070 is in bootloader mode.", "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void FormApaxMonitor_Load(object sender, EventArgs e)
        {
        }

        private void FormApaxMonitor_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Refresh data for monitor object.
        /// Create dynamic APAX monitors.
        /// </summary>
        private void RefreshConfiguration()
        {
            int i_Width = MONITOR_SIZE_IO_WIDTH;
            int i_Height = MONITOR_SIZE_IO_HEIGHT;
            string[] sSlotInfo;
            int iArrayIndex = 0;

            // Branch taken by the control-based constructor.
            if (adamCtl != null && adamSocket == null)
            {
                // Get the slot information and update.
                if (adamCtl.Configuration().GetSlotInfo(out sSlotInfo))
                {
                    if (sSlotInfo != null)
                    {
                        for (int i = 0; i < sSlotInfo.Length; ++i)
                        {
                            // Empty strings mark empty slots in this branch, while the socket
                            // branch below tests for null instead.
                            if (sSlotInfo[i].Length > 0)
                            {
                                uCtl_ApaxIOModule uCtl_ApaxIO = new uCtl_ApaxIOModule(m_iInterval, ref adamCtl, (byte)i);

                                uCtl_ApaxIO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                // Empty slots are skipped, so modules pack without gaps: with
                                // slots {"A", "", "B"}, slot 0 goes at x 141 and slot 2 at x 231,
                                // and the form width becomes 231 + 90 + 25 = 346.
                                uCtl_ApaxIO.Location = new System.Drawing.Point(uCtl_Apax5570.Right + i_Width * iArrayIndex, 0);
                                uCtl_ApaxIO.Name = "ucApaxIO" + i.ToString();
                                uCtl_ApaxIO.Size = new System.Drawing.Size(i_Width, i_Height);
                                uCtl_ApaxIO.TabIndex = i;
                                // Name and TabIndex carry the physical slot number, while Tag
                                // holds the packed display position.
                                uCtl_ApaxIO.Tag = (object)iArrayIndex;

                                this.Controls.Add(uCtl_ApaxIO);
                                ++iArrayIndex;

                                // Resize the size of form for dynamic created monitor.
                                this.Width = uCtl_ApaxIO.Right + 25;
                            }
                        }
                        // Returns after laying out the modules; if the slot array is null, the
                        // method falls through with no message.
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Failed to get slot information!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                if (adamCtl == null && adamSocket != null)
                {
                    // Get the slot information and update.
                    if (adamSocket.Configuration().GetSlotInfo(out sSlotInfo))
                    {
                        if (sSlotInfo != null)
                        {
                            for (int i = 0; i < sSlotInfo.Length; ++i)
                            {
                                if (sSlotInfo[i] != null)
                                {
                                    // The socket variant also receives the 5070 head panel by
                                    // reference.
                                    uCtl_ApaxIOModule uCtl_ApaxIO = new uCtl_ApaxIOModule(m_iInterval, ref adamSocket, (byte)i, ref this.uCtl_Apax5070);

                                    uCtl_ApaxIO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                    // The 5570 panel's right edge (141) is also the 5070 panel's
                                    // right edge, since both sit at x 0 and are 141 wide.
                                    uCtl_ApaxIO.Location = new System.Drawing.Point(uCtl_Apax5570.Right + i_Width * iArrayIndex, 0);
                                    uCtl_ApaxIO.Name = "ucApaxIO" + i.ToString();
                                    uCtl_ApaxIO.Size = new System.Drawing.Size(i_Width, i_Height);
                                    uCtl_ApaxIO.TabIndex = i;
                                    uCtl_ApaxIO.Tag = (object)iArrayIndex;

                                    this.Controls.Add(uCtl_ApaxIO);
                                    ++iArrayIndex;

                                    // Resize the size of form for dynamic created monitor.
                                    this.Width = uCtl_ApaxIO.Right + 25;
                                }
                            }
                            return;
                        }                        
                    }
                    else
                    {
                        MessageBox.Show("Failed to get slot information!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }

                }
            }
        }
    }
}

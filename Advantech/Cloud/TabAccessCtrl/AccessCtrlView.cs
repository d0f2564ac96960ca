/*
 * Edits a list of eight access entries, each an IP or MAC address with an enable flag, and passes
 * changes to whoever subscribes to its three events. RefreshSetting loads a JsonAccessCtrlCfg. It
 * clears the 8x6 box grid, switches the layout by showing or hiding panelSecurityMac, and decodes
 * each entry through GetAccessControl_Config. From then on, that panel's visibility is the shared
 * mode flag read by the key filter, GetCurrentCtrlMode and both entry-apply buttons. The radio
 * buttons only feed the mode-apply button and the ControlledMode property. Applying a row reads
 * its boxes in GetIpMacSetting, formats them in TransferIpMacToString and raises
 * ApplySecuritySetting, then shows the returned bool as a success or failure box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.AdamMqttClientHelper;
using MQTTnet.Diagnostics;
using Advantech.Common;
using System.Threading;
using System.Management;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Extensions.ManagedClient;

namespace Advantech.Cloud.TabAccessCtrl
{
    /// <summary>
    /// Panel with eight access entries. Each row has an enable checkbox, six address boxes, five
    /// separator labels and an Apply button. IP mode uses boxes 0-3 and MAC mode uses all six.
    /// Boxes 4-5 and labels 3-4 of every row sit in panelSecurityMac, and that panel's Visible flag
    /// is the mode the key filter and the Apply handlers read.
    /// </summary>
    public class AccessCtrlView : UserControl, IAccessCtrlView
    {
        #region Control Accessibility
        /// <summary>
        /// Separator labels, [8 rows][5 gaps]. They show "." in IP mode and "-" in MAC mode.
        /// </summary>
        Label[][] m_labSec;
        /// <summary>
        /// Address boxes, [8 rows][6 octets], filled from the designer fields by SecurityAssignCtl.
        /// </summary>
        TextBox[][] m_txtSec;
        /// <summary>
        /// One enable checkbox per entry. The index equals the row and the Tag of that row's Apply
        /// button. RefreshSetting writes these, and GetSecrityEnableState and both apply handlers
        /// read them.
        /// </summary>
        CheckBox[] m_chbxSec;

        public AccessCtrlView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it copies the designer-created controls
            // into the arrays. Run earlier, every slot would be null.
            SecurityAssignCtl();

             UtClass.SetToolTip(pbxSecurity, "Information", "When one or more items are selected, it means that only computers using the selected IP/MAC\r\naddresses can access this module. If none of the items are selected, this feature is disabled. This\r\nsetting only affects UDP/Modbus communication and does not impact MQTT communication.");
        }
        /// <summary>
        /// The index must be 0-7, matching the eight checkboxes.
        /// </summary>
        public bool GetSecrityEnableState(int index)
        {
            // An index outside 0-7 throws IndexOutOfRangeException rather than returning false.
            return m_chbxSec[index].Checked;
        }
        /// <summary>
        /// The row must be 0-7 and the column 0-5. In IP mode only columns 0-3 carry data.
        /// </summary>
        public string GetSecrityColumnValue(int rowIndex,int columnIndex)
        {
            // Returns the raw box text without parsing it: decimal text in IP mode, hex text in
            // MAC mode, and an empty string for a blank box.
            return m_txtSec[rowIndex][columnIndex].Text;
        }

        /// <summary>
        /// 0 means IP. Any other value is treated as MAC.
        /// </summary>
        public int ControlledMode
        {
            // This reads the radio buttons, not the panel, so right after the user clicks MAC it
            // returns 1 while GetCurrentCtrlMode still returns 0 until the next RefreshSetting.
            // With neither button checked, as after InitializeComponent, it also returns 1.
            get
            {
                if (this.rbtnSecIP.Checked)
                    return 0;
                else
                    return 1;
            }
            // This only moves the radio buttons. The panel visibility that decides how entries are
            // parsed and applied changes only in RefreshSetting.
            set
            {
                // Any nonzero value, for example 2, checks the MAC button. Because both buttons
                // share gbxSecMode, checking one unchecks the other.
                if (value == 0)
                    this.rbtnSecIP.Checked = true;
                else
                    this.rbtnSecMAC.Checked = true;

            }
        }
        #endregion

        /// <summary>
        /// MessageBox.Show is modal, so the caller waits here until the user closes the box.
        /// </summary>
        public void ShowMessage(bool isError, string message)
        {
            if (isError)
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reloads the whole grid from a JsonAccessCtrlCfg. Any other argument type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public void RefreshSetting(object accessCtrlJsonFormat)
        {
            var setting = (JsonAccessCtrlCfg)accessCtrlJsonFormat;
            // Clear all 48 boxes first. An IP load fills only four per row, so MAC octets 4-5 from
            // an earlier load would otherwise stay behind in the hidden boxes and be read again by
            // GetIpMacSetting.
            for (int i = 0; i <  8; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    m_txtSec[i][j].Text = "";
                }
            }

            // Both group boxes are re-enabled on every load, whatever state they were left in.
            this.gbxSecMode.Enabled = true;
            this.gbxSecIPMac.Enabled = true;
            bool bState = false;
            int iMode = -1;
            byte[] byIP_MAC = null;
            // CtlMd 0 selects the IP layout, and every other value selects the MAC layout, the
            // same rule as in GetAccessControl_Config.
            if (setting.CtlMd == 0)
            {
                // Hiding the one panel takes boxes 4-5 and labels 3-4 of all eight rows off screen
                // in a single step. It also switches the key filter and the apply handlers to IP
                // rules.
                this.panelSecurityMac.Visible = false;
                this.rbtnSecIP.Checked = true;
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        // BottomCenter drops the dot to the lower edge of the 8x22 label, near the
                        // digits' baseline. The MAC branch moves the dash back to the middle.
                        this.m_labSec[i][j].Text = ".";
                        this.m_labSec[i][j].TextAlign = ContentAlignment.BottomCenter;
                    }

                }
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        // Three decimal digits per octet, enough for 255.
                        this.m_txtSec[i][j].MaxLength = 3;
                    }

                }
            }
            else
            {
                // Showing the panel brings back the sixth box and the last two separators of every
                // row and switches all readers of the flag to MAC rules.
                this.panelSecurityMac.Visible = true;
                this.rbtnSecMAC.Checked = true;
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        this.m_labSec[i][j].Text = "-";
                        this.m_labSec[i][j].TextAlign = ContentAlignment.MiddleCenter;
                    }

                }
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        // Two hex digits per MAC byte, so typed values never exceed 0xFF.
                        // MaxLength limits typing only, not the Text set below.
                        this.m_txtSec[i][j].MaxLength = 2;
                    }

                }
            }

            for (int i = 0; i < 8; i++)
            {
                // A malformed IP or MAC string throws here. The rows before it are already filled,
                // and the later rows stay blank from the clearing loop.
                GetAccessControl_Config(setting, i, out bState, out iMode, out byIP_MAC);
                this.m_chbxSec[i].Checked = bState;
                // The array length decides how many boxes are filled: 4 for IP, 6 for MAC.
                for (int j = 0; j < byIP_MAC.Length; j++)
                {
                    // "X02" writes two upper-case hex digits. For example, the byte 10 shows as
                    // "0A" in MAC mode and as "10" in IP mode.
                    if (setting.CtlMd == 0)
                        this.m_txtSec[i][j].Text = byIP_MAC[j].ToString();
                    else
                        this.m_txtSec[i][j].Text = byIP_MAC[j].ToString("X02");
                }
            }
        }

        /// <summary>
        /// Returns the enable flag, mode and address bytes for one entry of the flat
        /// EN0-7/IP0-7/MAC0-7 fields. An index above 7 returns a null array.
        /// </summary>
        void GetAccessControl_Config(JsonAccessCtrlCfg setting, int i_iIndex, out bool o_bState, out int o_iMode, out byte[] o_byIP_MAC)
        {
            // The outputs get defaults first because an out parameter must be assigned on every
            // return path, including the early return for an index above 7.
            o_bState = false;
            o_iMode = -1;
            o_byIP_MAC = null;
            if (i_iIndex > 7)
                return;

            string strTmpIP_MAC = "";
            // The mode is copied straight from CtlMd, so a nonzero value such as 2 is returned
            // unchanged while the text is still taken from the MAC field.
            o_iMode = setting.CtlMd;
            // A negative index matches no case, so the empty string reaches the IP or MAC parse
            // below and fails there.
            switch (i_iIndex)
            {
                case 0:
                    // An entry counts as enabled only when its flag is exactly 1.
                    o_bState = (setting.EN0 == 1);
                    if (o_iMode == 0)
                        strTmpIP_MAC = setting.IP0;
                    else
                        strTmpIP_MAC = setting.MAC0;
                    break;
                case 1:
                    o_bState = (setting.EN1 == 1);
                    if (o_iMode == 0)
                        strTmpIP_MAC = setting.IP1;
                    else
                        strTmpIP_MAC = setting.MAC1;
                    break;
                case 2:
                    o_bState = (setting.EN2 == 1);
                    if (o_iMode == 0)
                        strTmpIP_MAC = setting.IP2;
                    else
                        strTmpIP_MAC = setting.MAC2;
                    break;
                case 3:
                    o_bState = (setting.EN3 == 1);
                    if (o_iMode == 0)
                        strTmpIP_MAC = setting.IP3;
                    else
                        strTmpIP_MAC = setting.MAC3;
                    break;
                case 4:
                    o_bState = (setting.EN4 == 1);
                    if (o_iMode == 0)
                        strTmpIP_MAC = setting.IP4;
                    else
                        strTmpIP_MAC = setting.MAC4;
                    break;
                case 5:
                    o_bState = (setting.EN5 == 1);
                    if (o_iMode == 0)
                        strTmpIP_MAC = setting.IP5;
                    else
                        strTmpIP_MAC = setting.MAC5;
                    break;
                case 6:
                    o_bState = (setting.EN6 == 1);
                    if (o_iMode == 0)
                        strTmpIP_MAC = setting.IP6;
                    else
                        strTmpIP_MAC = setting.MAC6;
                    break;
                case 7:
                    o_bState = (setting.EN7 == 1);
                    if (o_iMode == 0)
                        strTmpIP_MAC = setting.IP7;
                    else
                        strTmpIP_MAC = setting.MAC7;
                    break;
            }

            // IP text must have at least four dot-separated parts, each 0-255. Fewer parts or a
            // bad number makes the parse or the indexing throw.
            if (o_iMode == 0)
            {
                o_byIP_MAC = new byte[4];
                // Split keeps empty and extra parts. "10.0.0.1.9" uses only its first four, while
                // "10..0.1" fails on the empty second part.
                string[] array = strTmpIP_MAC.Split(new char[] { '.' });
                for (int i = 0; i < 4; i++)
                {
                    o_byIP_MAC[i] = byte.Parse(array[i]);
                }
            }
            else
            {
                // MAC text is read as 12 hex digits with no separators, two per byte. For example,
                // "0011AABBCCDD" gives 00 11 AA BB CC DD. Shorter text makes Substring throw.
                o_byIP_MAC = new byte[6];
                for (int i = 0; i < 6; i++)
                {
                    // The offsets 0, 2, 4, 6, 8 and 10 pick each pair. Characters past the twelfth
                    // are ignored.
                    string strTmp = strTmpIP_MAC.Substring(i * 2, 2);
                    // HexNumber accepts upper- and lower-case digits but not a "0x" prefix.
                    o_byIP_MAC[i] = byte.Parse(strTmp, System.Globalization.NumberStyles.HexNumber);
                }
            }
        }

        /// <summary>
        /// Builds the row/column arrays from the designer fields named txtSec{row}{col},
        /// chbxSec{row} and labSec{row}{gap}. The loops elsewhere rely on the 8x6 and 8x5 shapes
        /// built here.
        /// </summary>
        void SecurityAssignCtl()
        {
            // These are jagged arrays, so every row array must be created before its slots are
            // filled below.
            m_txtSec = new TextBox[8][];
            for (int idx = 0; idx < 8; idx++)
            {
                m_txtSec[idx] = new TextBox[6];
            }

            // Each designer field is mapped by hand. A slot left unassigned stays null, and the
            // TabIndex loop below and RefreshSetting would throw on it.
            m_txtSec[0][0] = this.txtSec00;
            m_txtSec[0][1] = this.txtSec01;
            m_txtSec[0][2] = this.txtSec02;
            m_txtSec[0][3] = this.txtSec03;
            m_txtSec[0][4] = this.txtSec04;
            m_txtSec[0][5] = this.txtSec05;

            m_txtSec[1][0] = this.txtSec10;
            m_txtSec[1][1] = this.txtSec11;
            m_txtSec[1][2] = this.txtSec12;
            m_txtSec[1][3] = this.txtSec13;
            m_txtSec[1][4] = this.txtSec14;
            m_txtSec[1][5] = this.txtSec15;

            m_txtSec[2][0] = this.txtSec20;
            m_txtSec[2][1] = this.txtSec21;
            m_txtSec[2][2] = this.txtSec22;
            m_txtSec[2][3] = this.txtSec23;
            m_txtSec[2][4] = this.txtSec24;
            m_txtSec[2][5] = this.txtSec25;

            m_txtSec[3][0] = this.txtSec30;
            m_txtSec[3][1] = this.txtSec31;
            m_txtSec[3][2] = this.txtSec32;
            m_txtSec[3][3] = this.txtSec33;
            m_txtSec[3][4] = this.txtSec34;
            m_txtSec[3][5] = this.txtSec35;

            m_txtSec[4][0] = this.txtSec40;
            m_txtSec[4][1] = this.txtSec41;
            m_txtSec[4][2] = this.txtSec42;
            m_txtSec[4][3] = this.txtSec43;
            m_txtSec[4][4] = this.txtSec44;
            m_txtSec[4][5] = this.txtSec45;

            m_txtSec[5][0] = this.txtSec50;
            m_txtSec[5][1] = this.txtSec51;
            m_txtSec[5][2] = this.txtSec52;
            m_txtSec[5][3] = this.txtSec53;
            m_txtSec[5][4] = this.txtSec54;
            m_txtSec[5][5] = this.txtSec55;

            m_txtSec[6][0] = this.txtSec60;
            m_txtSec[6][1] = this.txtSec61;
            m_txtSec[6][2] = this.txtSec62;
            m_txtSec[6][3] = this.txtSec63;
            m_txtSec[6][4] = this.txtSec64;
            m_txtSec[6][5] = this.txtSec65;

            m_txtSec[7][0] = this.txtSec70;
            m_txtSec[7][1] = this.txtSec71;
            m_txtSec[7][2] = this.txtSec72;
            m_txtSec[7][3] = this.txtSec73;
            m_txtSec[7][4] = this.txtSec74;
            m_txtSec[7][5] = this.txtSec75;

            // Tab order runs row by row, 50 + row*6 + col. For example, row 1, column 2 gets 58.
            // TabIndex orders controls only within their own parent, so boxes 4-5 inside
            // panelSecurityMac are ordered among themselves.
            int iCount = 0;
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    m_txtSec[i][j].TabIndex = 50 + iCount;
                    iCount++;
                }
            }

            // The checkbox index matches the row index used by m_txtSec and by each row button's
            // Tag.
            m_chbxSec = new CheckBox[8];
            m_chbxSec[0] = this.chbxSec0;
            m_chbxSec[1] = this.chbxSec1;
            m_chbxSec[2] = this.chbxSec2;
            m_chbxSec[3] = this.chbxSec3;
            m_chbxSec[4] = this.chbxSec4;
            m_chbxSec[5] = this.chbxSec5;
            m_chbxSec[6] = this.chbxSec6;
            m_chbxSec[7] = this.chbxSec7;

            // Each row has five labels, one between each pair of its six boxes. In IP mode, labels
            // 0-2 separate boxes 0-3 and labels 3-4 sit hidden in the panel.
            m_labSec = new Label[8][];
            for (int idx = 0; idx < 8; idx++)
            {
                m_labSec[idx] = new Label[5];
            }

            m_labSec[0][0] = this.labSec00;
            m_labSec[0][1] = this.labSec01;
            m_labSec[0][2] = this.labSec02;
            m_labSec[0][3] = this.labSec03;
            m_labSec[0][4] = this.labSec04;

            m_labSec[1][0] = this.labSec10;
            m_labSec[1][1] = this.labSec11;
            m_labSec[1][2] = this.labSec12;
            m_labSec[1][3] = this.labSec13;
            m_labSec[1][4] = this.labSec14;

            m_labSec[2][0] = this.labSec20;
            m_labSec[2][1] = this.labSec21;
            m_labSec[2][2] = this.labSec22;
            m_labSec[2][3] = this.labSec23;
            m_labSec[2][4] = this.labSec24;

            m_labSec[3][0] = this.labSec30;
            m_labSec[3][1] = this.labSec31;
            m_labSec[3][2] = this.labSec32;
            m_labSec[3][3] = this.labSec33;
            m_labSec[3][4] = this.labSec34;

            m_labSec[4][0] = this.labSec40;
            m_labSec[4][1] = this.labSec41;
            m_labSec[4][2] = this.labSec42;
            m_labSec[4][3] = this.labSec43;
            m_labSec[4][4] = this.labSec44;

            m_labSec[5][0] = this.labSec50;
            m_labSec[5][1] = this.labSec51;
            m_labSec[5][2] = this.labSec52;
            m_labSec[5][3] = this.labSec53;
            m_labSec[5][4] = this.labSec54;

            m_labSec[6][0] = this.labSec60;
            m_labSec[6][1] = this.labSec61;
            m_labSec[6][2] = this.labSec62;
            m_labSec[6][3] = this.labSec63;
            m_labSec[6][4] = this.labSec64;

            m_labSec[7][0] = this.labSec70;
            m_labSec[7][1] = this.labSec71;
            m_labSec[7][2] = this.labSec72;
            m_labSec[7][3] = this.labSec73;
            m_labSec[7][4] = this.labSec74;
        }

        /// <summary>
        /// Filters typing in every address box. The mode comes from panelSecurityMac.Visible, not
        /// from the radio buttons.
        /// </summary>
        private void txtBoxSecurity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.panelSecurityMac.Visible == false)	// IP
            {
                // CompareTo on char compares code values, so only '0' through '9' pass, not other
                // Unicode digits.
                if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
                {
                    // Handled = false lets the TextBox insert the character, still capped by
                    // MaxLength, which is 3 after an IP load.
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar == 0x08) //"BackSpace" Key
                {
                    e.Handled = false;
                    return;
                }
                // '.' jumps to the next box in the same row and is itself swallowed. Only columns
                // 0-2 are searched, so from the last IP box (column 3) it does nothing, and j + 1
                // never goes past 3.
                if (e.KeyChar == '.')
                {
                    // The cast holds because InitializeComponent attaches this handler only to the
                    // 48 address boxes.
                    TextBox tbox = (TextBox)sender;
                    bool bfind = false;
                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            if (tbox == this.m_txtSec[i][j])
                            {
                                // Focus moves to the next box of the same row. The '.' is
                                // swallowed below, so the number typed so far is unchanged.
                                this.m_txtSec[i][j + 1].Focus();
                                bfind = true;
                            }
                            if (bfind)
                                break;
                        }
                        if (bfind)
                            break;
                    }

                    e.Handled = true;
                    return;
                }
                else
                {
                    // Every other key is dropped.
                    e.Handled = true;
                    return;
                }
            }
            else	// MAC
            {
                // 接受數字鍵
                if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
                {
                    e.Handled = false;
                    return;
                }
                // Lower- and upper-case hex letters both pass. GetIpMacSetting parses either case
                // with base 16, and RefreshSetting writes upper case.
                if ((e.KeyChar.CompareTo('a') >= 0 && e.KeyChar.CompareTo('f') <= 0))
                {
                    e.Handled = false;
                    return;
                }
                if ((e.KeyChar.CompareTo('A') >= 0 && e.KeyChar.CompareTo('F') <= 0))
                {
                    e.Handled = false;
                    return;
                }
                if (e.KeyChar == 0x08) //"BackSpace" Key
                {
                    e.Handled = false;
                    return;
                }
                // Either separator advances within columns 0-4, so the sixth box never moves focus
                // and j + 1 stays within 5.
                if (e.KeyChar == '.' || e.KeyChar == '-')
                {
                    TextBox tbox = (TextBox)sender;
                    bool bfind = false;
                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            if (tbox == this.m_txtSec[i][j])
                            {
                                // For j = 3 the target is box 4, which sits inside
                                // panelSecurityMac and is visible in this mode.
                                this.m_txtSec[i][j + 1].Focus();
                                bfind = true;
                            }
                            if (bfind)
                                break;
                        }
                        if (bfind)
                            break;
                    }

                    e.Handled = true;
                    return;
                }
                else
                {
                    // Everything else is dropped, including the letters g-z and spaces.
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Turns one row's boxes into a 6-byte array. It returns false when an IP octet exceeds
        /// 255 or a MAC box is empty, after showing its own error box, so callers add no message.
        /// </summary>
        private bool GetIpMacSetting(int iIdx, int iMode, out byte[] byIP_MAC)
        {
            // The array always has six slots, even in IP mode. TransferIpMacToString then reads
            // only bytes 0-3 for IP.
            byIP_MAC = new byte[6];
            for (int i=0;i<6 ; i++)
            {
                int iTmp;
                if (iMode == 0)
                {
                    // The first empty IP box stops the loop, leaving the remaining bytes 0. For
                    // example, "192" and "168" followed by blanks becomes 192.168.0.0.
                    if (this.m_txtSec[iIdx][i].Text == "")
                        break;
                    // For text such as "300", the check below shows the error box and returns
                    // false before Convert.ToByte is reached.
                    iTmp = Convert.ToInt32(this.m_txtSec[iIdx][i].Text);
                    if (iTmp > 255)
                    {
                        MessageBox.Show("The value is between 0~255.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                else
                {
                    // MAC mode needs all six boxes filled. Each of the six boxes is parsed as hex.
                    if (this.m_txtSec[iIdx][i].Text == "")
                    {
                        MessageBox.Show("Each MAC address box needs a value between 00~FF.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    // This is a base-16 parse, so "aB" gives 171 and "ff" gives 255.
                    iTmp = Convert.ToInt32(this.m_txtSec[iIdx][i].Text, 16);
                }
                // Convert.ToByte throws OverflowException for values above 255. The IP branch
                // screens that case above with its own message.
                byIP_MAC[i] = Convert.ToByte(iTmp);
            }
            return true;
        }
        private void TransferIpMacToString(int iMode, byte[] byIP_MAC, out string ipMacStr)
        {
            // A mode other than 0 or 1 leaves this empty string. GetCurrentCtrlMode only ever
            // yields 0 or 1.
            ipMacStr = "";
            if (iMode == 0)
            {
                ipMacStr = string.Format("{0}.{1}.{2}.{3}", byIP_MAC[0], byIP_MAC[1], byIP_MAC[2], byIP_MAC[3]);
            }
            else if (iMode == 1)
            {
                // BitConverter writes "00-11-AA-BB-CC-DD". Removing the dashes gives
                // "0011AABBCCDD", the 12-digit form GetAccessControl_Config reads back.
                ipMacStr = BitConverter.ToString(byIP_MAC, 0, 6).Replace("-", "");
            }
        }

        /// <summary>
        /// Shared by all eight row buttons. The row index comes from each button's Tag "0"-"7", and
        /// nothing happens when no handler is attached.
        /// </summary>
        private void btnIndivialRowApply_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (ApplySecuritySetting != null)
            {
                // The Tag is the string set in InitializeComponent, so "3" becomes row 3.
                int iRowIdx = Convert.ToInt32(btn.Tag);
                // Entries are applied in the mode last loaded by RefreshSetting, not in an
                // unapplied radio-button choice.
                int iMode = GetCurrentCtrlMode();
                // The checkbox state is sent as it is. An unchecked row still sends its address
                // and must pass validation first.
                bool bEn = m_chbxSec[iRowIdx].Checked;
                byte[] byIP_MAC;
                if (GetIpMacSetting(iRowIdx, iMode, out byIP_MAC) == false)
                    return;
                string ipMacStr;
                TransferIpMacToString(iMode, byIP_MAC, out ipMacStr);
                // The mode, row index, enable flag and formatted address go to the subscriber,
                // whose bool result selects the message below.
                bool bRet = ApplySecuritySetting(iMode, iRowIdx, bEn, ipMacStr);
                if (bRet)
                    MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                else
                    MessageBox.Show("Failed to apply setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sends rows 0-7 in order. On a validation failure it returns silently, and the rows
        /// before it have already been sent. On the first device failure it stops and reports an
        /// error, leaving the later rows unsent.
        /// </summary>
        private void btnSecAll_Click(object sender, EventArgs e)
        {
            if (ApplySecuritySetting == null)
                return;
            bool bRet = true;
            byte[] byIP_MAC;
            string ipMacStr;
            // The mode is read once, so all eight rows go out with the same layout even if a
            // message box pops up midway.
            int iMode = GetCurrentCtrlMode();
            for (int iRowIdx = 0; iRowIdx < 8; iRowIdx++)
            {
                bool bEn = m_chbxSec[iRowIdx].Checked;
                if (GetIpMacSetting(iRowIdx, iMode, out byIP_MAC) == false)
                    return;

                TransferIpMacToString(iMode, byIP_MAC, out ipMacStr);
                // The same subscriber receives one call per row, rows 0 through 7 in order.
                bRet = ApplySecuritySetting(iMode, iRowIdx, bEn, ipMacStr);
                // Pauses 10 ms between rows on the UI thread, about 80 ms for a full pass.
                Thread.Sleep(10);
                // The sleep runs before this check, so a failed row is also followed by the 10 ms
                // pause.
                if (!bRet)
                    break;
            }
            if (bRet)
                MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show("Failed to apply setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The mode follows the visible layout, which only RefreshSetting sets.
        /// </summary>
        int GetCurrentCtrlMode()
        {
            // The initial 1 is overwritten in both branches. Only the panel's Visible flag decides
            // the result.
            int iMode = 1;
            if (this.panelSecurityMac.Visible == false)
                iMode = 0;
            else
                iMode = 1;
            return iMode;
        }

        /// <summary>
        /// Sends only the radio-button mode. The entry grid keeps its current layout until
        /// RefreshSetting runs again.
        /// </summary>
        private void btnSecApplyMode_Click(object sender, EventArgs e)
        {
            if (this.ApplySecurityMode != null)
            {
                int iMode = -1;
                // The radio buttons choose the mode sent here, read the same way as
                // ControlledMode, so 0 is IP and anything else is 1.
                if (this.rbtnSecIP.Checked)
                    iMode = 0;
                else
                    iMode = 1;

                // Only the mode goes out. The entry boxes are neither read nor sent.
                bool bRet = this.ApplySecurityMode(iMode);
                if (bRet)
                    MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                else
                    MessageBox.Show("Failed to apply setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// The "Refresh" button asks the owner to reload settings. Without a subscriber it does
        /// nothing.
        /// </summary>
        private void btnSecReset_Click(object sender, EventArgs e)
        {
            // The subscriber decides what to reload. The grid changes only if RefreshSetting is
            // then called with new settings.
            if (this.TriggerRefreshSetting != null)
            {
                this.TriggerRefreshSetting();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never assigns it, so only
            // base.Dispose runs, and that disposes the child controls in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control with fixed coordinates. Every box starts with MaxLength 3 and every
        /// separator with "-", and SecurityAssignCtl and RefreshSetting overwrite the TabIndex,
        /// MaxLength and label values. The panel is at y 43 and its inner rows at 8, 40, …, 232, so
        /// they line up with the outer rows at 51, 83, …, 275. The panel starts visible and no
        /// radio button is checked, so before the first load both GetCurrentCtrlMode and
        /// ControlledMode report MAC.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessCtrlView));
            this.label87 = new System.Windows.Forms.Label();
            this.gbxSecMode = new System.Windows.Forms.GroupBox();
            this.rbtnSecIP = new System.Windows.Forms.RadioButton();
            this.rbtnSecMAC = new System.Windows.Forms.RadioButton();
            this.btnSecApplyMode = new System.Windows.Forms.Button();
            this.btnSecReset = new System.Windows.Forms.Button();
            this.gbxSecIPMac = new System.Windows.Forms.GroupBox();
            this.pbxSecurity = new System.Windows.Forms.PictureBox();
            this.label61 = new System.Windows.Forms.Label();
            this.labSec00 = new System.Windows.Forms.Label();
            this.btnSec0 = new System.Windows.Forms.Button();
            this.txtSec00 = new System.Windows.Forms.TextBox();
            this.chbxSec0 = new System.Windows.Forms.CheckBox();
            this.btnSec7 = new System.Windows.Forms.Button();
            this.txtSec70 = new System.Windows.Forms.TextBox();
            this.chbxSec7 = new System.Windows.Forms.CheckBox();
            this.btnSec6 = new System.Windows.Forms.Button();
            this.txtSec60 = new System.Windows.Forms.TextBox();
            this.chbxSec6 = new System.Windows.Forms.CheckBox();
            this.btnSec5 = new System.Windows.Forms.Button();
            this.txtSec50 = new System.Windows.Forms.TextBox();
            this.chbxSec5 = new System.Windows.Forms.CheckBox();
            this.btnSec4 = new System.Windows.Forms.Button();
            this.txtSec40 = new System.Windows.Forms.TextBox();
            this.chbxSec4 = new System.Windows.Forms.CheckBox();
            this.btnSec3 = new System.Windows.Forms.Button();
            this.txtSec30 = new System.Windows.Forms.TextBox();
            this.chbxSec3 = new System.Windows.Forms.CheckBox();
            this.btnSec2 = new System.Windows.Forms.Button();
            this.txtSec20 = new System.Windows.Forms.TextBox();
            this.chbxSec2 = new System.Windows.Forms.CheckBox();
            this.btnSec1 = new System.Windows.Forms.Button();
            this.txtSec10 = new System.Windows.Forms.TextBox();
            this.chbxSec1 = new System.Windows.Forms.CheckBox();
            this.txtSec61 = new System.Windows.Forms.TextBox();
            this.txtSec11 = new System.Windows.Forms.TextBox();
            this.txtSec21 = new System.Windows.Forms.TextBox();
            this.txtSec31 = new System.Windows.Forms.TextBox();
            this.txtSec41 = new System.Windows.Forms.TextBox();
            this.txtSec51 = new System.Windows.Forms.TextBox();
            this.txtSec71 = new System.Windows.Forms.TextBox();
            this.txtSec01 = new System.Windows.Forms.TextBox();
            this.txtSec02 = new System.Windows.Forms.TextBox();
            this.txtSec72 = new System.Windows.Forms.TextBox();
            this.txtSec52 = new System.Windows.Forms.TextBox();
            this.txtSec42 = new System.Windows.Forms.TextBox();
            this.txtSec32 = new System.Windows.Forms.TextBox();
            this.txtSec22 = new System.Windows.Forms.TextBox();
            this.txtSec12 = new System.Windows.Forms.TextBox();
            this.txtSec62 = new System.Windows.Forms.TextBox();
            this.txtSec63 = new System.Windows.Forms.TextBox();
            this.txtSec13 = new System.Windows.Forms.TextBox();
            this.txtSec23 = new System.Windows.Forms.TextBox();
            this.txtSec33 = new System.Windows.Forms.TextBox();
            this.txtSec43 = new System.Windows.Forms.TextBox();
            this.txtSec53 = new System.Windows.Forms.TextBox();
            this.txtSec73 = new System.Windows.Forms.TextBox();
            this.txtSec03 = new System.Windows.Forms.TextBox();
            this.labSec10 = new System.Windows.Forms.Label();
            this.labSec30 = new System.Windows.Forms.Label();
            this.labSec20 = new System.Windows.Forms.Label();
            this.labSec40 = new System.Windows.Forms.Label();
            this.labSec50 = new System.Windows.Forms.Label();
            this.labSec70 = new System.Windows.Forms.Label();
            this.labSec60 = new System.Windows.Forms.Label();
            this.labSec71 = new System.Windows.Forms.Label();
            this.labSec61 = new System.Windows.Forms.Label();
            this.labSec51 = new System.Windows.Forms.Label();
            this.labSec41 = new System.Windows.Forms.Label();
            this.labSec11 = new System.Windows.Forms.Label();
            this.labSec01 = new System.Windows.Forms.Label();
            this.labSec21 = new System.Windows.Forms.Label();
            this.labSec31 = new System.Windows.Forms.Label();
            this.labSec32 = new System.Windows.Forms.Label();
            this.labSec22 = new System.Windows.Forms.Label();
            this.labSec02 = new System.Windows.Forms.Label();
            this.labSec12 = new System.Windows.Forms.Label();
            this.labSec42 = new System.Windows.Forms.Label();
            this.labSec52 = new System.Windows.Forms.Label();
            this.labSec62 = new System.Windows.Forms.Label();
            this.labSec72 = new System.Windows.Forms.Label();
            this.panelSecurityMac = new System.Windows.Forms.Panel();
            this.txtSec45 = new System.Windows.Forms.TextBox();
            this.labSec74 = new System.Windows.Forms.Label();
            this.labSec43 = new System.Windows.Forms.Label();
            this.txtSec25 = new System.Windows.Forms.TextBox();
            this.txtSec15 = new System.Windows.Forms.TextBox();
            this.labSec33 = new System.Windows.Forms.Label();
            this.labSec23 = new System.Windows.Forms.Label();
            this.labSec03 = new System.Windows.Forms.Label();
            this.labSec13 = new System.Windows.Forms.Label();
            this.txtSec35 = new System.Windows.Forms.TextBox();
            this.labSec53 = new System.Windows.Forms.Label();
            this.labSec63 = new System.Windows.Forms.Label();
            this.labSec73 = new System.Windows.Forms.Label();
            this.txtSec65 = new System.Windows.Forms.TextBox();
            this.labSec64 = new System.Windows.Forms.Label();
            this.labSec54 = new System.Windows.Forms.Label();
            this.labSec44 = new System.Windows.Forms.Label();
            this.labSec14 = new System.Windows.Forms.Label();
            this.labSec04 = new System.Windows.Forms.Label();
            this.labSec24 = new System.Windows.Forms.Label();
            this.labSec34 = new System.Windows.Forms.Label();
            this.txtSec05 = new System.Windows.Forms.TextBox();
            this.txtSec04 = new System.Windows.Forms.TextBox();
            this.txtSec74 = new System.Windows.Forms.TextBox();
            this.txtSec54 = new System.Windows.Forms.TextBox();
            this.txtSec44 = new System.Windows.Forms.TextBox();
            this.txtSec34 = new System.Windows.Forms.TextBox();
            this.txtSec24 = new System.Windows.Forms.TextBox();
            this.txtSec64 = new System.Windows.Forms.TextBox();
            this.txtSec55 = new System.Windows.Forms.TextBox();
            this.txtSec75 = new System.Windows.Forms.TextBox();
            this.txtSec14 = new System.Windows.Forms.TextBox();
            this.btnSecAll = new System.Windows.Forms.Button();
            this.gbxSecMode.SuspendLayout();
            this.gbxSecIPMac.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSecurity)).BeginInit();
            this.panelSecurityMac.SuspendLayout();
            this.SuspendLayout();
            // 
            // label87
            // 
            this.label87.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.Location = new System.Drawing.Point(13, 419);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(556, 30);
            this.label87.TabIndex = 32;
            this.label87.Text = "Warning: If access control is enabled and the host is not in the IP/MAC setting li" +
    "st, the host will not be able to set the list and can only perform restricted o" +
    "perations in the utility.";
            // 
            // gbxSecMode
            // 
            this.gbxSecMode.Controls.Add(this.rbtnSecIP);
            this.gbxSecMode.Controls.Add(this.rbtnSecMAC);
            this.gbxSecMode.Controls.Add(this.btnSecApplyMode);
            this.gbxSecMode.Controls.Add(this.btnSecReset);
            this.gbxSecMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxSecMode.Location = new System.Drawing.Point(15, 3);
            this.gbxSecMode.Name = "gbxSecMode";
            this.gbxSecMode.Size = new System.Drawing.Size(554, 64);
            this.gbxSecMode.TabIndex = 31;
            this.gbxSecMode.TabStop = false;
            this.gbxSecMode.Text = "Controlled By";
            // 
            // rbtnSecIP
            // 
            this.rbtnSecIP.Location = new System.Drawing.Point(16, 21);
            this.rbtnSecIP.Name = "rbtnSecIP";
            this.rbtnSecIP.Size = new System.Drawing.Size(96, 24);
            this.rbtnSecIP.TabIndex = 2;
            this.rbtnSecIP.Text = "IP address";
            // 
            // rbtnSecMAC
            // 
            this.rbtnSecMAC.Location = new System.Drawing.Point(128, 21);
            this.rbtnSecMAC.Name = "rbtnSecMAC";
            this.rbtnSecMAC.Size = new System.Drawing.Size(96, 24);
            this.rbtnSecMAC.TabIndex = 3;
            this.rbtnSecMAC.Text = "MAC address";
            // 
            // btnSecApplyMode
            // 
            this.btnSecApplyMode.Location = new System.Drawing.Point(464, 21);
            this.btnSecApplyMode.Name = "btnSecApplyMode";
            this.btnSecApplyMode.Size = new System.Drawing.Size(65, 24);
            this.btnSecApplyMode.TabIndex = 5;
            this.btnSecApplyMode.TabStop = false;
            this.btnSecApplyMode.Text = "Apply";
            this.btnSecApplyMode.Click += new System.EventHandler(this.btnSecApplyMode_Click);
            // 
            // btnSecReset
            // 
            this.btnSecReset.Location = new System.Drawing.Point(400, 21);
            this.btnSecReset.Name = "btnSecReset";
            this.btnSecReset.Size = new System.Drawing.Size(56, 24);
            this.btnSecReset.TabIndex = 4;
            this.btnSecReset.TabStop = false;
            this.btnSecReset.Text = "Refresh";
            this.btnSecReset.Click += new System.EventHandler(this.btnSecReset_Click);
            // 
            // gbxSecIPMac
            // 
            this.gbxSecIPMac.Controls.Add(this.pbxSecurity);
            this.gbxSecIPMac.Controls.Add(this.label61);
            this.gbxSecIPMac.Controls.Add(this.labSec00);
            this.gbxSecIPMac.Controls.Add(this.btnSec0);
            this.gbxSecIPMac.Controls.Add(this.txtSec00);
            this.gbxSecIPMac.Controls.Add(this.chbxSec0);
            this.gbxSecIPMac.Controls.Add(this.btnSec7);
            this.gbxSecIPMac.Controls.Add(this.txtSec70);
            this.gbxSecIPMac.Controls.Add(this.chbxSec7);
            this.gbxSecIPMac.Controls.Add(this.btnSec6);
            this.gbxSecIPMac.Controls.Add(this.txtSec60);
            this.gbxSecIPMac.Controls.Add(this.chbxSec6);
            this.gbxSecIPMac.Controls.Add(this.btnSec5);
            this.gbxSecIPMac.Controls.Add(this.txtSec50);
            this.gbxSecIPMac.Controls.Add(this.chbxSec5);
            this.gbxSecIPMac.Controls.Add(this.btnSec4);
            this.gbxSecIPMac.Controls.Add(this.txtSec40);
            this.gbxSecIPMac.Controls.Add(this.chbxSec4);
            this.gbxSecIPMac.Controls.Add(this.btnSec3);
            this.gbxSecIPMac.Controls.Add(this.txtSec30);
            this.gbxSecIPMac.Controls.Add(this.chbxSec3);
            this.gbxSecIPMac.Controls.Add(this.btnSec2);
            this.gbxSecIPMac.Controls.Add(this.txtSec20);
            this.gbxSecIPMac.Controls.Add(this.chbxSec2);
            this.gbxSecIPMac.Controls.Add(this.btnSec1);
            this.gbxSecIPMac.Controls.Add(this.txtSec10);
            this.gbxSecIPMac.Controls.Add(this.chbxSec1);
            this.gbxSecIPMac.Controls.Add(this.txtSec61);
            this.gbxSecIPMac.Controls.Add(this.txtSec11);
            this.gbxSecIPMac.Controls.Add(this.txtSec21);
            this.gbxSecIPMac.Controls.Add(this.txtSec31);
            this.gbxSecIPMac.Controls.Add(this.txtSec41);
            this.gbxSecIPMac.Controls.Add(this.txtSec51);
            this.gbxSecIPMac.Controls.Add(this.txtSec71);
            this.gbxSecIPMac.Controls.Add(this.txtSec01);
            this.gbxSecIPMac.Controls.Add(this.txtSec02);
            this.gbxSecIPMac.Controls.Add(this.txtSec72);
            this.gbxSecIPMac.Controls.Add(this.txtSec52);
            this.gbxSecIPMac.Controls.Add(this.txtSec42);
            this.gbxSecIPMac.Controls.Add(this.txtSec32);
            this.gbxSecIPMac.Controls.Add(this.txtSec22);
            this.gbxSecIPMac.Controls.Add(this.txtSec12);
            this.gbxSecIPMac.Controls.Add(this.txtSec62);
            this.gbxSecIPMac.Controls.Add(this.txtSec63);
            this.gbxSecIPMac.Controls.Add(this.txtSec13);
            this.gbxSecIPMac.Controls.Add(this.txtSec23);
            this.gbxSecIPMac.Controls.Add(this.txtSec33);
            this.gbxSecIPMac.Controls.Add(this.txtSec43);
            this.gbxSecIPMac.Controls.Add(this.txtSec53);
            this.gbxSecIPMac.Controls.Add(this.txtSec73);
            this.gbxSecIPMac.Controls.Add(this.txtSec03);
            this.gbxSecIPMac.Controls.Add(this.labSec10);
            this.gbxSecIPMac.Controls.Add(this.labSec30);
            this.gbxSecIPMac.Controls.Add(this.labSec20);
            this.gbxSecIPMac.Controls.Add(this.labSec40);
            this.gbxSecIPMac.Controls.Add(this.labSec50);
            this.gbxSecIPMac.Controls.Add(this.labSec70);
            this.gbxSecIPMac.Controls.Add(this.labSec60);
            this.gbxSecIPMac.Controls.Add(this.labSec71);
            this.gbxSecIPMac.Controls.Add(this.labSec61);
            this.gbxSecIPMac.Controls.Add(this.labSec51);
            this.gbxSecIPMac.Controls.Add(this.labSec41);
            this.gbxSecIPMac.Controls.Add(this.labSec11);
            this.gbxSecIPMac.Controls.Add(this.labSec01);
            this.gbxSecIPMac.Controls.Add(this.labSec21);
            this.gbxSecIPMac.Controls.Add(this.labSec31);
            this.gbxSecIPMac.Controls.Add(this.labSec32);
            this.gbxSecIPMac.Controls.Add(this.labSec22);
            this.gbxSecIPMac.Controls.Add(this.labSec02);
            this.gbxSecIPMac.Controls.Add(this.labSec12);
            this.gbxSecIPMac.Controls.Add(this.labSec42);
            this.gbxSecIPMac.Controls.Add(this.labSec52);
            this.gbxSecIPMac.Controls.Add(this.labSec62);
            this.gbxSecIPMac.Controls.Add(this.labSec72);
            this.gbxSecIPMac.Controls.Add(this.panelSecurityMac);
            this.gbxSecIPMac.Controls.Add(this.btnSecAll);
            this.gbxSecIPMac.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxSecIPMac.Location = new System.Drawing.Point(15, 83);
            this.gbxSecIPMac.Name = "gbxSecIPMac";
            this.gbxSecIPMac.Size = new System.Drawing.Size(554, 322);
            this.gbxSecIPMac.TabIndex = 30;
            this.gbxSecIPMac.TabStop = false;
            this.gbxSecIPMac.Text = "Security IP/MAC Setting";
            // 
            // pbxSecurity
            // 
            this.pbxSecurity.Image = ((System.Drawing.Image)(resources.GetObject("pbxSecurity.Image")));
            this.pbxSecurity.Location = new System.Drawing.Point(86, 24);
            this.pbxSecurity.Name = "pbxSecurity";
            this.pbxSecurity.Size = new System.Drawing.Size(22, 19);
            this.pbxSecurity.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxSecurity.TabIndex = 33;
            this.pbxSecurity.TabStop = false;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(6, 27);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(80, 16);
            this.label61.TabIndex = 65;
            this.label61.Text = "Enable/Disable";
            // 
            // labSec00
            // 
            this.labSec00.Location = new System.Drawing.Point(126, 51);
            this.labSec00.Name = "labSec00";
            this.labSec00.Size = new System.Drawing.Size(8, 22);
            this.labSec00.TabIndex = 25;
            this.labSec00.Text = "-";
            this.labSec00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSec0
            // 
            this.btnSec0.Location = new System.Drawing.Point(398, 51);
            this.btnSec0.Name = "btnSec0";
            this.btnSec0.Size = new System.Drawing.Size(56, 24);
            this.btnSec0.TabIndex = 18;
            this.btnSec0.TabStop = false;
            this.btnSec0.Tag = "0";
            this.btnSec0.Text = "Apply";
            this.btnSec0.Click += new System.EventHandler(this.btnIndivialRowApply_Click);
            // 
            // txtSec00
            // 
            this.txtSec00.Location = new System.Drawing.Point(86, 51);
            this.txtSec00.MaxLength = 3;
            this.txtSec00.Name = "txtSec00";
            this.txtSec00.Size = new System.Drawing.Size(40, 20);
            this.txtSec00.TabIndex = 12;
            this.txtSec00.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec00.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // chbxSec0
            // 
            this.chbxSec0.Location = new System.Drawing.Point(22, 51);
            this.chbxSec0.Name = "chbxSec0";
            this.chbxSec0.Size = new System.Drawing.Size(40, 24);
            this.chbxSec0.TabIndex = 4;
            this.chbxSec0.TabStop = false;
            this.chbxSec0.Text = "0.";
            // 
            // btnSec7
            // 
            this.btnSec7.Location = new System.Drawing.Point(398, 275);
            this.btnSec7.Name = "btnSec7";
            this.btnSec7.Size = new System.Drawing.Size(56, 24);
            this.btnSec7.TabIndex = 67;
            this.btnSec7.TabStop = false;
            this.btnSec7.Tag = "7";
            this.btnSec7.Text = "Apply";
            this.btnSec7.Click += new System.EventHandler(this.btnIndivialRowApply_Click);
            // 
            // txtSec70
            // 
            this.txtSec70.Location = new System.Drawing.Point(86, 275);
            this.txtSec70.MaxLength = 3;
            this.txtSec70.Name = "txtSec70";
            this.txtSec70.Size = new System.Drawing.Size(40, 20);
            this.txtSec70.TabIndex = 61;
            this.txtSec70.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec70.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // chbxSec7
            // 
            this.chbxSec7.Location = new System.Drawing.Point(22, 275);
            this.chbxSec7.Name = "chbxSec7";
            this.chbxSec7.Size = new System.Drawing.Size(40, 24);
            this.chbxSec7.TabIndex = 11;
            this.chbxSec7.TabStop = false;
            this.chbxSec7.Text = "7.";
            // 
            // btnSec6
            // 
            this.btnSec6.Location = new System.Drawing.Point(398, 243);
            this.btnSec6.Name = "btnSec6";
            this.btnSec6.Size = new System.Drawing.Size(56, 24);
            this.btnSec6.TabIndex = 60;
            this.btnSec6.TabStop = false;
            this.btnSec6.Tag = "6";
            this.btnSec6.Text = "Apply";
            this.btnSec6.Click += new System.EventHandler(this.btnIndivialRowApply_Click);
            // 
            // txtSec60
            // 
            this.txtSec60.Location = new System.Drawing.Point(86, 243);
            this.txtSec60.MaxLength = 3;
            this.txtSec60.Name = "txtSec60";
            this.txtSec60.Size = new System.Drawing.Size(40, 20);
            this.txtSec60.TabIndex = 54;
            this.txtSec60.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec60.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // chbxSec6
            // 
            this.chbxSec6.Location = new System.Drawing.Point(22, 243);
            this.chbxSec6.Name = "chbxSec6";
            this.chbxSec6.Size = new System.Drawing.Size(40, 24);
            this.chbxSec6.TabIndex = 10;
            this.chbxSec6.TabStop = false;
            this.chbxSec6.Text = "6.";
            // 
            // btnSec5
            // 
            this.btnSec5.Location = new System.Drawing.Point(398, 211);
            this.btnSec5.Name = "btnSec5";
            this.btnSec5.Size = new System.Drawing.Size(56, 24);
            this.btnSec5.TabIndex = 53;
            this.btnSec5.TabStop = false;
            this.btnSec5.Tag = "5";
            this.btnSec5.Text = "Apply";
            this.btnSec5.Click += new System.EventHandler(this.btnIndivialRowApply_Click);
            // 
            // txtSec50
            // 
            this.txtSec50.Location = new System.Drawing.Point(86, 211);
            this.txtSec50.MaxLength = 3;
            this.txtSec50.Name = "txtSec50";
            this.txtSec50.Size = new System.Drawing.Size(40, 20);
            this.txtSec50.TabIndex = 47;
            this.txtSec50.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec50.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // chbxSec5
            // 
            this.chbxSec5.Location = new System.Drawing.Point(22, 211);
            this.chbxSec5.Name = "chbxSec5";
            this.chbxSec5.Size = new System.Drawing.Size(40, 24);
            this.chbxSec5.TabIndex = 9;
            this.chbxSec5.TabStop = false;
            this.chbxSec5.Text = "5.";
            // 
            // btnSec4
            // 
            this.btnSec4.Location = new System.Drawing.Point(398, 179);
            this.btnSec4.Name = "btnSec4";
            this.btnSec4.Size = new System.Drawing.Size(56, 24);
            this.btnSec4.TabIndex = 46;
            this.btnSec4.TabStop = false;
            this.btnSec4.Tag = "4";
            this.btnSec4.Text = "Apply";
            this.btnSec4.Click += new System.EventHandler(this.btnIndivialRowApply_Click);
            // 
            // txtSec40
            // 
            this.txtSec40.Location = new System.Drawing.Point(86, 179);
            this.txtSec40.MaxLength = 3;
            this.txtSec40.Name = "txtSec40";
            this.txtSec40.Size = new System.Drawing.Size(40, 20);
            this.txtSec40.TabIndex = 40;
            this.txtSec40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec40.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // chbxSec4
            // 
            this.chbxSec4.Location = new System.Drawing.Point(22, 179);
            this.chbxSec4.Name = "chbxSec4";
            this.chbxSec4.Size = new System.Drawing.Size(40, 24);
            this.chbxSec4.TabIndex = 8;
            this.chbxSec4.TabStop = false;
            this.chbxSec4.Text = "4.";
            // 
            // btnSec3
            // 
            this.btnSec3.Location = new System.Drawing.Point(398, 147);
            this.btnSec3.Name = "btnSec3";
            this.btnSec3.Size = new System.Drawing.Size(56, 24);
            this.btnSec3.TabIndex = 39;
            this.btnSec3.TabStop = false;
            this.btnSec3.Tag = "3";
            this.btnSec3.Text = "Apply";
            this.btnSec3.Click += new System.EventHandler(this.btnIndivialRowApply_Click);
            // 
            // txtSec30
            // 
            this.txtSec30.Location = new System.Drawing.Point(86, 147);
            this.txtSec30.MaxLength = 3;
            this.txtSec30.Name = "txtSec30";
            this.txtSec30.Size = new System.Drawing.Size(40, 20);
            this.txtSec30.TabIndex = 33;
            this.txtSec30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // chbxSec3
            // 
            this.chbxSec3.Location = new System.Drawing.Point(22, 147);
            this.chbxSec3.Name = "chbxSec3";
            this.chbxSec3.Size = new System.Drawing.Size(40, 24);
            this.chbxSec3.TabIndex = 7;
            this.chbxSec3.TabStop = false;
            this.chbxSec3.Text = "3.";
            // 
            // btnSec2
            // 
            this.btnSec2.Location = new System.Drawing.Point(398, 115);
            this.btnSec2.Name = "btnSec2";
            this.btnSec2.Size = new System.Drawing.Size(56, 24);
            this.btnSec2.TabIndex = 32;
            this.btnSec2.TabStop = false;
            this.btnSec2.Tag = "2";
            this.btnSec2.Text = "Apply";
            this.btnSec2.Click += new System.EventHandler(this.btnIndivialRowApply_Click);
            // 
            // txtSec20
            // 
            this.txtSec20.Location = new System.Drawing.Point(86, 115);
            this.txtSec20.MaxLength = 3;
            this.txtSec20.Name = "txtSec20";
            this.txtSec20.Size = new System.Drawing.Size(40, 20);
            this.txtSec20.TabIndex = 26;
            this.txtSec20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // chbxSec2
            // 
            this.chbxSec2.Location = new System.Drawing.Point(22, 115);
            this.chbxSec2.Name = "chbxSec2";
            this.chbxSec2.Size = new System.Drawing.Size(40, 24);
            this.chbxSec2.TabIndex = 6;
            this.chbxSec2.TabStop = false;
            this.chbxSec2.Text = "2.";
            // 
            // btnSec1
            // 
            this.btnSec1.Location = new System.Drawing.Point(398, 83);
            this.btnSec1.Name = "btnSec1";
            this.btnSec1.Size = new System.Drawing.Size(56, 24);
            this.btnSec1.TabIndex = 25;
            this.btnSec1.TabStop = false;
            this.btnSec1.Tag = "1";
            this.btnSec1.Text = "Apply";
            this.btnSec1.Click += new System.EventHandler(this.btnIndivialRowApply_Click);
            // 
            // txtSec10
            // 
            this.txtSec10.Location = new System.Drawing.Point(86, 83);
            this.txtSec10.MaxLength = 3;
            this.txtSec10.Name = "txtSec10";
            this.txtSec10.Size = new System.Drawing.Size(40, 20);
            this.txtSec10.TabIndex = 19;
            this.txtSec10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // chbxSec1
            // 
            this.chbxSec1.Location = new System.Drawing.Point(22, 83);
            this.chbxSec1.Name = "chbxSec1";
            this.chbxSec1.Size = new System.Drawing.Size(40, 24);
            this.chbxSec1.TabIndex = 5;
            this.chbxSec1.TabStop = false;
            this.chbxSec1.Text = "1.";
            // 
            // txtSec61
            // 
            this.txtSec61.Location = new System.Drawing.Point(134, 243);
            this.txtSec61.MaxLength = 3;
            this.txtSec61.Name = "txtSec61";
            this.txtSec61.Size = new System.Drawing.Size(40, 20);
            this.txtSec61.TabIndex = 55;
            this.txtSec61.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec61.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec11
            // 
            this.txtSec11.Location = new System.Drawing.Point(134, 83);
            this.txtSec11.MaxLength = 3;
            this.txtSec11.Name = "txtSec11";
            this.txtSec11.Size = new System.Drawing.Size(40, 20);
            this.txtSec11.TabIndex = 20;
            this.txtSec11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec21
            // 
            this.txtSec21.Location = new System.Drawing.Point(134, 115);
            this.txtSec21.MaxLength = 3;
            this.txtSec21.Name = "txtSec21";
            this.txtSec21.Size = new System.Drawing.Size(40, 20);
            this.txtSec21.TabIndex = 27;
            this.txtSec21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec31
            // 
            this.txtSec31.Location = new System.Drawing.Point(134, 147);
            this.txtSec31.MaxLength = 3;
            this.txtSec31.Name = "txtSec31";
            this.txtSec31.Size = new System.Drawing.Size(40, 20);
            this.txtSec31.TabIndex = 34;
            this.txtSec31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec41
            // 
            this.txtSec41.Location = new System.Drawing.Point(134, 179);
            this.txtSec41.MaxLength = 3;
            this.txtSec41.Name = "txtSec41";
            this.txtSec41.Size = new System.Drawing.Size(40, 20);
            this.txtSec41.TabIndex = 41;
            this.txtSec41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec41.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec51
            // 
            this.txtSec51.Location = new System.Drawing.Point(134, 211);
            this.txtSec51.MaxLength = 3;
            this.txtSec51.Name = "txtSec51";
            this.txtSec51.Size = new System.Drawing.Size(40, 20);
            this.txtSec51.TabIndex = 48;
            this.txtSec51.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec51.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec71
            // 
            this.txtSec71.Location = new System.Drawing.Point(134, 275);
            this.txtSec71.MaxLength = 3;
            this.txtSec71.Name = "txtSec71";
            this.txtSec71.Size = new System.Drawing.Size(40, 20);
            this.txtSec71.TabIndex = 62;
            this.txtSec71.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec71.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec01
            // 
            this.txtSec01.Location = new System.Drawing.Point(134, 51);
            this.txtSec01.MaxLength = 3;
            this.txtSec01.Name = "txtSec01";
            this.txtSec01.Size = new System.Drawing.Size(40, 20);
            this.txtSec01.TabIndex = 13;
            this.txtSec01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec02
            // 
            this.txtSec02.Location = new System.Drawing.Point(182, 51);
            this.txtSec02.MaxLength = 3;
            this.txtSec02.Name = "txtSec02";
            this.txtSec02.Size = new System.Drawing.Size(40, 20);
            this.txtSec02.TabIndex = 14;
            this.txtSec02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec72
            // 
            this.txtSec72.Location = new System.Drawing.Point(182, 275);
            this.txtSec72.MaxLength = 3;
            this.txtSec72.Name = "txtSec72";
            this.txtSec72.Size = new System.Drawing.Size(40, 20);
            this.txtSec72.TabIndex = 63;
            this.txtSec72.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec72.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec52
            // 
            this.txtSec52.Location = new System.Drawing.Point(182, 211);
            this.txtSec52.MaxLength = 3;
            this.txtSec52.Name = "txtSec52";
            this.txtSec52.Size = new System.Drawing.Size(40, 20);
            this.txtSec52.TabIndex = 49;
            this.txtSec52.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec52.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec42
            // 
            this.txtSec42.Location = new System.Drawing.Point(182, 179);
            this.txtSec42.MaxLength = 3;
            this.txtSec42.Name = "txtSec42";
            this.txtSec42.Size = new System.Drawing.Size(40, 20);
            this.txtSec42.TabIndex = 42;
            this.txtSec42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec42.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec32
            // 
            this.txtSec32.Location = new System.Drawing.Point(182, 147);
            this.txtSec32.MaxLength = 3;
            this.txtSec32.Name = "txtSec32";
            this.txtSec32.Size = new System.Drawing.Size(40, 20);
            this.txtSec32.TabIndex = 35;
            this.txtSec32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec32.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec22
            // 
            this.txtSec22.Location = new System.Drawing.Point(182, 115);
            this.txtSec22.MaxLength = 3;
            this.txtSec22.Name = "txtSec22";
            this.txtSec22.Size = new System.Drawing.Size(40, 20);
            this.txtSec22.TabIndex = 28;
            this.txtSec22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec12
            // 
            this.txtSec12.Location = new System.Drawing.Point(182, 83);
            this.txtSec12.MaxLength = 3;
            this.txtSec12.Name = "txtSec12";
            this.txtSec12.Size = new System.Drawing.Size(40, 20);
            this.txtSec12.TabIndex = 21;
            this.txtSec12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec62
            // 
            this.txtSec62.Location = new System.Drawing.Point(182, 243);
            this.txtSec62.MaxLength = 3;
            this.txtSec62.Name = "txtSec62";
            this.txtSec62.Size = new System.Drawing.Size(40, 20);
            this.txtSec62.TabIndex = 56;
            this.txtSec62.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec62.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec63
            // 
            this.txtSec63.Location = new System.Drawing.Point(230, 243);
            this.txtSec63.MaxLength = 3;
            this.txtSec63.Name = "txtSec63";
            this.txtSec63.Size = new System.Drawing.Size(40, 20);
            this.txtSec63.TabIndex = 57;
            this.txtSec63.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec63.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec13
            // 
            this.txtSec13.Location = new System.Drawing.Point(230, 83);
            this.txtSec13.MaxLength = 3;
            this.txtSec13.Name = "txtSec13";
            this.txtSec13.Size = new System.Drawing.Size(40, 20);
            this.txtSec13.TabIndex = 22;
            this.txtSec13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec23
            // 
            this.txtSec23.Location = new System.Drawing.Point(230, 115);
            this.txtSec23.MaxLength = 3;
            this.txtSec23.Name = "txtSec23";
            this.txtSec23.Size = new System.Drawing.Size(40, 20);
            this.txtSec23.TabIndex = 29;
            this.txtSec23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec33
            // 
            this.txtSec33.Location = new System.Drawing.Point(230, 147);
            this.txtSec33.MaxLength = 3;
            this.txtSec33.Name = "txtSec33";
            this.txtSec33.Size = new System.Drawing.Size(40, 20);
            this.txtSec33.TabIndex = 36;
            this.txtSec33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec33.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec43
            // 
            this.txtSec43.Location = new System.Drawing.Point(230, 179);
            this.txtSec43.MaxLength = 3;
            this.txtSec43.Name = "txtSec43";
            this.txtSec43.Size = new System.Drawing.Size(40, 20);
            this.txtSec43.TabIndex = 43;
            this.txtSec43.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec43.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec53
            // 
            this.txtSec53.Location = new System.Drawing.Point(230, 211);
            this.txtSec53.MaxLength = 3;
            this.txtSec53.Name = "txtSec53";
            this.txtSec53.Size = new System.Drawing.Size(40, 20);
            this.txtSec53.TabIndex = 50;
            this.txtSec53.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec53.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec73
            // 
            this.txtSec73.Location = new System.Drawing.Point(230, 275);
            this.txtSec73.MaxLength = 3;
            this.txtSec73.Name = "txtSec73";
            this.txtSec73.Size = new System.Drawing.Size(40, 20);
            this.txtSec73.TabIndex = 64;
            this.txtSec73.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec73.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec03
            // 
            this.txtSec03.Location = new System.Drawing.Point(230, 51);
            this.txtSec03.MaxLength = 3;
            this.txtSec03.Name = "txtSec03";
            this.txtSec03.Size = new System.Drawing.Size(40, 20);
            this.txtSec03.TabIndex = 15;
            this.txtSec03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // labSec10
            // 
            this.labSec10.Location = new System.Drawing.Point(126, 83);
            this.labSec10.Name = "labSec10";
            this.labSec10.Size = new System.Drawing.Size(8, 22);
            this.labSec10.TabIndex = 25;
            this.labSec10.Text = "-";
            this.labSec10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec30
            // 
            this.labSec30.Location = new System.Drawing.Point(126, 147);
            this.labSec30.Name = "labSec30";
            this.labSec30.Size = new System.Drawing.Size(8, 22);
            this.labSec30.TabIndex = 25;
            this.labSec30.Text = "-";
            this.labSec30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec20
            // 
            this.labSec20.Location = new System.Drawing.Point(126, 115);
            this.labSec20.Name = "labSec20";
            this.labSec20.Size = new System.Drawing.Size(8, 22);
            this.labSec20.TabIndex = 25;
            this.labSec20.Text = "-";
            this.labSec20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec40
            // 
            this.labSec40.Location = new System.Drawing.Point(126, 179);
            this.labSec40.Name = "labSec40";
            this.labSec40.Size = new System.Drawing.Size(8, 22);
            this.labSec40.TabIndex = 25;
            this.labSec40.Text = "-";
            this.labSec40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec50
            // 
            this.labSec50.Location = new System.Drawing.Point(126, 211);
            this.labSec50.Name = "labSec50";
            this.labSec50.Size = new System.Drawing.Size(8, 22);
            this.labSec50.TabIndex = 25;
            this.labSec50.Text = "-";
            this.labSec50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec70
            // 
            this.labSec70.Location = new System.Drawing.Point(126, 275);
            this.labSec70.Name = "labSec70";
            this.labSec70.Size = new System.Drawing.Size(8, 22);
            this.labSec70.TabIndex = 25;
            this.labSec70.Text = "-";
            this.labSec70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec60
            // 
            this.labSec60.Location = new System.Drawing.Point(126, 243);
            this.labSec60.Name = "labSec60";
            this.labSec60.Size = new System.Drawing.Size(8, 22);
            this.labSec60.TabIndex = 25;
            this.labSec60.Text = "-";
            this.labSec60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec71
            // 
            this.labSec71.Location = new System.Drawing.Point(174, 275);
            this.labSec71.Name = "labSec71";
            this.labSec71.Size = new System.Drawing.Size(8, 22);
            this.labSec71.TabIndex = 25;
            this.labSec71.Text = "-";
            this.labSec71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec61
            // 
            this.labSec61.Location = new System.Drawing.Point(174, 243);
            this.labSec61.Name = "labSec61";
            this.labSec61.Size = new System.Drawing.Size(8, 22);
            this.labSec61.TabIndex = 25;
            this.labSec61.Text = "-";
            this.labSec61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec51
            // 
            this.labSec51.Location = new System.Drawing.Point(174, 211);
            this.labSec51.Name = "labSec51";
            this.labSec51.Size = new System.Drawing.Size(8, 22);
            this.labSec51.TabIndex = 25;
            this.labSec51.Text = "-";
            this.labSec51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec41
            // 
            this.labSec41.Location = new System.Drawing.Point(174, 179);
            this.labSec41.Name = "labSec41";
            this.labSec41.Size = new System.Drawing.Size(8, 22);
            this.labSec41.TabIndex = 25;
            this.labSec41.Text = "-";
            this.labSec41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec11
            // 
            this.labSec11.Location = new System.Drawing.Point(174, 83);
            this.labSec11.Name = "labSec11";
            this.labSec11.Size = new System.Drawing.Size(8, 22);
            this.labSec11.TabIndex = 25;
            this.labSec11.Text = "-";
            this.labSec11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec01
            // 
            this.labSec01.Location = new System.Drawing.Point(174, 51);
            this.labSec01.Name = "labSec01";
            this.labSec01.Size = new System.Drawing.Size(8, 22);
            this.labSec01.TabIndex = 25;
            this.labSec01.Text = "-";
            this.labSec01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec21
            // 
            this.labSec21.Location = new System.Drawing.Point(174, 115);
            this.labSec21.Name = "labSec21";
            this.labSec21.Size = new System.Drawing.Size(8, 22);
            this.labSec21.TabIndex = 25;
            this.labSec21.Text = "-";
            this.labSec21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec31
            // 
            this.labSec31.Location = new System.Drawing.Point(174, 147);
            this.labSec31.Name = "labSec31";
            this.labSec31.Size = new System.Drawing.Size(8, 22);
            this.labSec31.TabIndex = 25;
            this.labSec31.Text = "-";
            this.labSec31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec32
            // 
            this.labSec32.Location = new System.Drawing.Point(222, 147);
            this.labSec32.Name = "labSec32";
            this.labSec32.Size = new System.Drawing.Size(8, 22);
            this.labSec32.TabIndex = 25;
            this.labSec32.Text = "-";
            this.labSec32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec22
            // 
            this.labSec22.Location = new System.Drawing.Point(222, 115);
            this.labSec22.Name = "labSec22";
            this.labSec22.Size = new System.Drawing.Size(8, 22);
            this.labSec22.TabIndex = 25;
            this.labSec22.Text = "-";
            this.labSec22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec02
            // 
            this.labSec02.Location = new System.Drawing.Point(222, 51);
            this.labSec02.Name = "labSec02";
            this.labSec02.Size = new System.Drawing.Size(8, 22);
            this.labSec02.TabIndex = 25;
            this.labSec02.Text = "-";
            this.labSec02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec12
            // 
            this.labSec12.Location = new System.Drawing.Point(222, 83);
            this.labSec12.Name = "labSec12";
            this.labSec12.Size = new System.Drawing.Size(8, 22);
            this.labSec12.TabIndex = 25;
            this.labSec12.Text = "-";
            this.labSec12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec42
            // 
            this.labSec42.Location = new System.Drawing.Point(222, 179);
            this.labSec42.Name = "labSec42";
            this.labSec42.Size = new System.Drawing.Size(8, 22);
            this.labSec42.TabIndex = 25;
            this.labSec42.Text = "-";
            this.labSec42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec52
            // 
            this.labSec52.Location = new System.Drawing.Point(222, 211);
            this.labSec52.Name = "labSec52";
            this.labSec52.Size = new System.Drawing.Size(8, 22);
            this.labSec52.TabIndex = 25;
            this.labSec52.Text = "-";
            this.labSec52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec62
            // 
            this.labSec62.Location = new System.Drawing.Point(222, 243);
            this.labSec62.Name = "labSec62";
            this.labSec62.Size = new System.Drawing.Size(8, 22);
            this.labSec62.TabIndex = 25;
            this.labSec62.Text = "-";
            this.labSec62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec72
            // 
            this.labSec72.Location = new System.Drawing.Point(222, 275);
            this.labSec72.Name = "labSec72";
            this.labSec72.Size = new System.Drawing.Size(8, 22);
            this.labSec72.TabIndex = 25;
            this.labSec72.Text = "-";
            this.labSec72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSecurityMac
            // 
            this.panelSecurityMac.Controls.Add(this.txtSec45);
            this.panelSecurityMac.Controls.Add(this.labSec74);
            this.panelSecurityMac.Controls.Add(this.labSec43);
            this.panelSecurityMac.Controls.Add(this.txtSec25);
            this.panelSecurityMac.Controls.Add(this.txtSec15);
            this.panelSecurityMac.Controls.Add(this.labSec33);
            this.panelSecurityMac.Controls.Add(this.labSec23);
            this.panelSecurityMac.Controls.Add(this.labSec03);
            this.panelSecurityMac.Controls.Add(this.labSec13);
            this.panelSecurityMac.Controls.Add(this.txtSec35);
            this.panelSecurityMac.Controls.Add(this.labSec53);
            this.panelSecurityMac.Controls.Add(this.labSec63);
            this.panelSecurityMac.Controls.Add(this.labSec73);
            this.panelSecurityMac.Controls.Add(this.txtSec65);
            this.panelSecurityMac.Controls.Add(this.labSec64);
            this.panelSecurityMac.Controls.Add(this.labSec54);
            this.panelSecurityMac.Controls.Add(this.labSec44);
            this.panelSecurityMac.Controls.Add(this.labSec14);
            this.panelSecurityMac.Controls.Add(this.labSec04);
            this.panelSecurityMac.Controls.Add(this.labSec24);
            this.panelSecurityMac.Controls.Add(this.labSec34);
            this.panelSecurityMac.Controls.Add(this.txtSec05);
            this.panelSecurityMac.Controls.Add(this.txtSec04);
            this.panelSecurityMac.Controls.Add(this.txtSec74);
            this.panelSecurityMac.Controls.Add(this.txtSec54);
            this.panelSecurityMac.Controls.Add(this.txtSec44);
            this.panelSecurityMac.Controls.Add(this.txtSec34);
            this.panelSecurityMac.Controls.Add(this.txtSec24);
            this.panelSecurityMac.Controls.Add(this.txtSec64);
            this.panelSecurityMac.Controls.Add(this.txtSec55);
            this.panelSecurityMac.Controls.Add(this.txtSec75);
            this.panelSecurityMac.Controls.Add(this.txtSec14);
            this.panelSecurityMac.Location = new System.Drawing.Point(262, 43);
            this.panelSecurityMac.Name = "panelSecurityMac";
            this.panelSecurityMac.Size = new System.Drawing.Size(120, 266);
            this.panelSecurityMac.TabIndex = 18;
            // 
            // txtSec45
            // 
            this.txtSec45.Location = new System.Drawing.Point(64, 136);
            this.txtSec45.MaxLength = 3;
            this.txtSec45.Name = "txtSec45";
            this.txtSec45.Size = new System.Drawing.Size(40, 20);
            this.txtSec45.TabIndex = 45;
            this.txtSec45.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec45.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // labSec74
            // 
            this.labSec74.Location = new System.Drawing.Point(56, 232);
            this.labSec74.Name = "labSec74";
            this.labSec74.Size = new System.Drawing.Size(8, 22);
            this.labSec74.TabIndex = 25;
            this.labSec74.Text = "-";
            this.labSec74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec43
            // 
            this.labSec43.Location = new System.Drawing.Point(8, 136);
            this.labSec43.Name = "labSec43";
            this.labSec43.Size = new System.Drawing.Size(8, 22);
            this.labSec43.TabIndex = 25;
            this.labSec43.Text = "-";
            this.labSec43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSec25
            // 
            this.txtSec25.Location = new System.Drawing.Point(64, 72);
            this.txtSec25.MaxLength = 3;
            this.txtSec25.Name = "txtSec25";
            this.txtSec25.Size = new System.Drawing.Size(40, 20);
            this.txtSec25.TabIndex = 31;
            this.txtSec25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec15
            // 
            this.txtSec15.Location = new System.Drawing.Point(64, 40);
            this.txtSec15.MaxLength = 3;
            this.txtSec15.Name = "txtSec15";
            this.txtSec15.Size = new System.Drawing.Size(40, 20);
            this.txtSec15.TabIndex = 24;
            this.txtSec15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // labSec33
            // 
            this.labSec33.Location = new System.Drawing.Point(8, 104);
            this.labSec33.Name = "labSec33";
            this.labSec33.Size = new System.Drawing.Size(8, 22);
            this.labSec33.TabIndex = 25;
            this.labSec33.Text = "-";
            this.labSec33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec23
            // 
            this.labSec23.Location = new System.Drawing.Point(8, 72);
            this.labSec23.Name = "labSec23";
            this.labSec23.Size = new System.Drawing.Size(8, 22);
            this.labSec23.TabIndex = 25;
            this.labSec23.Text = "-";
            this.labSec23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec03
            // 
            this.labSec03.Location = new System.Drawing.Point(8, 8);
            this.labSec03.Name = "labSec03";
            this.labSec03.Size = new System.Drawing.Size(8, 22);
            this.labSec03.TabIndex = 25;
            this.labSec03.Text = "-";
            this.labSec03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec13
            // 
            this.labSec13.Location = new System.Drawing.Point(8, 40);
            this.labSec13.Name = "labSec13";
            this.labSec13.Size = new System.Drawing.Size(8, 22);
            this.labSec13.TabIndex = 25;
            this.labSec13.Text = "-";
            this.labSec13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSec35
            // 
            this.txtSec35.Location = new System.Drawing.Point(64, 104);
            this.txtSec35.MaxLength = 3;
            this.txtSec35.Name = "txtSec35";
            this.txtSec35.Size = new System.Drawing.Size(40, 20);
            this.txtSec35.TabIndex = 38;
            this.txtSec35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec35.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // labSec53
            // 
            this.labSec53.Location = new System.Drawing.Point(8, 168);
            this.labSec53.Name = "labSec53";
            this.labSec53.Size = new System.Drawing.Size(8, 22);
            this.labSec53.TabIndex = 25;
            this.labSec53.Text = "-";
            this.labSec53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec63
            // 
            this.labSec63.Location = new System.Drawing.Point(8, 200);
            this.labSec63.Name = "labSec63";
            this.labSec63.Size = new System.Drawing.Size(8, 22);
            this.labSec63.TabIndex = 25;
            this.labSec63.Text = "-";
            this.labSec63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec73
            // 
            this.labSec73.Location = new System.Drawing.Point(8, 232);
            this.labSec73.Name = "labSec73";
            this.labSec73.Size = new System.Drawing.Size(8, 22);
            this.labSec73.TabIndex = 25;
            this.labSec73.Text = "-";
            this.labSec73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSec65
            // 
            this.txtSec65.Location = new System.Drawing.Point(64, 200);
            this.txtSec65.MaxLength = 3;
            this.txtSec65.Name = "txtSec65";
            this.txtSec65.Size = new System.Drawing.Size(40, 20);
            this.txtSec65.TabIndex = 59;
            this.txtSec65.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec65.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // labSec64
            // 
            this.labSec64.Location = new System.Drawing.Point(56, 200);
            this.labSec64.Name = "labSec64";
            this.labSec64.Size = new System.Drawing.Size(8, 22);
            this.labSec64.TabIndex = 25;
            this.labSec64.Text = "-";
            this.labSec64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec54
            // 
            this.labSec54.Location = new System.Drawing.Point(56, 168);
            this.labSec54.Name = "labSec54";
            this.labSec54.Size = new System.Drawing.Size(8, 22);
            this.labSec54.TabIndex = 25;
            this.labSec54.Text = "-";
            this.labSec54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec44
            // 
            this.labSec44.Location = new System.Drawing.Point(56, 136);
            this.labSec44.Name = "labSec44";
            this.labSec44.Size = new System.Drawing.Size(8, 22);
            this.labSec44.TabIndex = 25;
            this.labSec44.Text = "-";
            this.labSec44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec14
            // 
            this.labSec14.Location = new System.Drawing.Point(56, 40);
            this.labSec14.Name = "labSec14";
            this.labSec14.Size = new System.Drawing.Size(8, 22);
            this.labSec14.TabIndex = 25;
            this.labSec14.Text = "-";
            this.labSec14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec04
            // 
            this.labSec04.Location = new System.Drawing.Point(56, 8);
            this.labSec04.Name = "labSec04";
            this.labSec04.Size = new System.Drawing.Size(8, 22);
            this.labSec04.TabIndex = 25;
            this.labSec04.Text = "-";
            this.labSec04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec24
            // 
            this.labSec24.Location = new System.Drawing.Point(56, 72);
            this.labSec24.Name = "labSec24";
            this.labSec24.Size = new System.Drawing.Size(8, 22);
            this.labSec24.TabIndex = 25;
            this.labSec24.Text = "-";
            this.labSec24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSec34
            // 
            this.labSec34.Location = new System.Drawing.Point(56, 104);
            this.labSec34.Name = "labSec34";
            this.labSec34.Size = new System.Drawing.Size(8, 22);
            this.labSec34.TabIndex = 25;
            this.labSec34.Text = "-";
            this.labSec34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSec05
            // 
            this.txtSec05.Location = new System.Drawing.Point(64, 8);
            this.txtSec05.MaxLength = 3;
            this.txtSec05.Name = "txtSec05";
            this.txtSec05.Size = new System.Drawing.Size(40, 20);
            this.txtSec05.TabIndex = 17;
            this.txtSec05.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec04
            // 
            this.txtSec04.Location = new System.Drawing.Point(16, 8);
            this.txtSec04.MaxLength = 3;
            this.txtSec04.Name = "txtSec04";
            this.txtSec04.Size = new System.Drawing.Size(40, 20);
            this.txtSec04.TabIndex = 16;
            this.txtSec04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec74
            // 
            this.txtSec74.Location = new System.Drawing.Point(16, 232);
            this.txtSec74.MaxLength = 3;
            this.txtSec74.Name = "txtSec74";
            this.txtSec74.Size = new System.Drawing.Size(40, 20);
            this.txtSec74.TabIndex = 65;
            this.txtSec74.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec74.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec54
            // 
            this.txtSec54.Location = new System.Drawing.Point(16, 168);
            this.txtSec54.MaxLength = 3;
            this.txtSec54.Name = "txtSec54";
            this.txtSec54.Size = new System.Drawing.Size(40, 20);
            this.txtSec54.TabIndex = 51;
            this.txtSec54.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec54.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec44
            // 
            this.txtSec44.Location = new System.Drawing.Point(16, 136);
            this.txtSec44.MaxLength = 3;
            this.txtSec44.Name = "txtSec44";
            this.txtSec44.Size = new System.Drawing.Size(40, 20);
            this.txtSec44.TabIndex = 44;
            this.txtSec44.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec44.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec34
            // 
            this.txtSec34.Location = new System.Drawing.Point(16, 104);
            this.txtSec34.MaxLength = 3;
            this.txtSec34.Name = "txtSec34";
            this.txtSec34.Size = new System.Drawing.Size(40, 20);
            this.txtSec34.TabIndex = 37;
            this.txtSec34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec34.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec24
            // 
            this.txtSec24.Location = new System.Drawing.Point(16, 72);
            this.txtSec24.MaxLength = 3;
            this.txtSec24.Name = "txtSec24";
            this.txtSec24.Size = new System.Drawing.Size(40, 20);
            this.txtSec24.TabIndex = 30;
            this.txtSec24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec64
            // 
            this.txtSec64.Location = new System.Drawing.Point(16, 200);
            this.txtSec64.MaxLength = 3;
            this.txtSec64.Name = "txtSec64";
            this.txtSec64.Size = new System.Drawing.Size(40, 20);
            this.txtSec64.TabIndex = 58;
            this.txtSec64.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec64.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec55
            // 
            this.txtSec55.Location = new System.Drawing.Point(64, 168);
            this.txtSec55.MaxLength = 3;
            this.txtSec55.Name = "txtSec55";
            this.txtSec55.Size = new System.Drawing.Size(40, 20);
            this.txtSec55.TabIndex = 52;
            this.txtSec55.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec55.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec75
            // 
            this.txtSec75.Location = new System.Drawing.Point(64, 232);
            this.txtSec75.MaxLength = 3;
            this.txtSec75.Name = "txtSec75";
            this.txtSec75.Size = new System.Drawing.Size(40, 20);
            this.txtSec75.TabIndex = 66;
            this.txtSec75.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec75.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // txtSec14
            // 
            this.txtSec14.Location = new System.Drawing.Point(16, 40);
            this.txtSec14.MaxLength = 3;
            this.txtSec14.Name = "txtSec14";
            this.txtSec14.Size = new System.Drawing.Size(40, 20);
            this.txtSec14.TabIndex = 23;
            this.txtSec14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSec14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
            // 
            // btnSecAll
            // 
            this.btnSecAll.Location = new System.Drawing.Point(462, 51);
            this.btnSecAll.Name = "btnSecAll";
            this.btnSecAll.Size = new System.Drawing.Size(73, 24);
            this.btnSecAll.TabIndex = 68;
            this.btnSecAll.TabStop = false;
            this.btnSecAll.Text = "Apply all";
            this.btnSecAll.Click += new System.EventHandler(this.btnSecAll_Click);
            // 
            // AccessCtrlView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label87);
            this.Controls.Add(this.gbxSecMode);
            this.Controls.Add(this.gbxSecIPMac);
            this.Name = "AccessCtrlView";
            this.Size = new System.Drawing.Size(591, 459);
            this.gbxSecMode.ResumeLayout(false);
            this.gbxSecIPMac.ResumeLayout(false);
            this.gbxSecIPMac.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSecurity)).EndInit();
            this.panelSecurityMac.ResumeLayout(false);
            this.panelSecurityMac.PerformLayout();
            this.ResumeLayout(false);

        }

        #region secondary Variable member definition
        /// <summary>
        /// InitializeComponent never assigns this container, so the Dispose check finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Static warning text below the two group boxes. Nothing in the code changes it.
        /// </summary>
        private System.Windows.Forms.Label label87;
        /// <summary>
        /// Holds the two mode radio buttons with the mode Apply and Refresh buttons. RefreshSetting
        /// enables it on each load.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxSecMode;
        /// <summary>
        /// Checked by RefreshSetting when CtlMd is 0, and read by ControlledMode and
        /// btnSecApplyMode_Click.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnSecIP;
        private System.Windows.Forms.RadioButton rbtnSecMAC;
        private System.Windows.Forms.Button btnSecApplyMode;
        private System.Windows.Forms.Button btnSecReset;
        /// <summary>
        /// Holds all entry controls, the per-row Apply buttons and Apply all. RefreshSetting
        /// enables it on each load.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxSecIPMac;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label labSec00;
        /// <summary>
        /// Row 0's Apply button. Like btnSec1-7, it shares btnIndivialRowApply_Click and names its
        /// row through Tag.
        /// </summary>
        private System.Windows.Forms.Button btnSec0;
        private System.Windows.Forms.TextBox txtSec00;
        private System.Windows.Forms.CheckBox chbxSec0;
        private System.Windows.Forms.Button btnSec7;
        private System.Windows.Forms.TextBox txtSec70;
        private System.Windows.Forms.CheckBox chbxSec7;
        private System.Windows.Forms.Button btnSec6;
        private System.Windows.Forms.TextBox txtSec60;
        private System.Windows.Forms.CheckBox chbxSec6;
        private System.Windows.Forms.Button btnSec5;
        private System.Windows.Forms.TextBox txtSec50;
        private System.Windows.Forms.CheckBox chbxSec5;
        private System.Windows.Forms.Button btnSec4;
        private System.Windows.Forms.TextBox txtSec40;
        private System.Windows.Forms.CheckBox chbxSec4;
        private System.Windows.Forms.Button btnSec3;
        private System.Windows.Forms.TextBox txtSec30;
        private System.Windows.Forms.CheckBox chbxSec3;
        private System.Windows.Forms.Button btnSec2;
        private System.Windows.Forms.TextBox txtSec20;
        private System.Windows.Forms.CheckBox chbxSec2;
        private System.Windows.Forms.Button btnSec1;
        private System.Windows.Forms.TextBox txtSec10;
        private System.Windows.Forms.CheckBox chbxSec1;
        private System.Windows.Forms.TextBox txtSec61;
        private System.Windows.Forms.TextBox txtSec11;
        private System.Windows.Forms.TextBox txtSec21;
        private System.Windows.Forms.TextBox txtSec31;
        private System.Windows.Forms.TextBox txtSec41;
        private System.Windows.Forms.TextBox txtSec51;
        private System.Windows.Forms.TextBox txtSec71;
        private System.Windows.Forms.TextBox txtSec01;
        private System.Windows.Forms.TextBox txtSec02;
        private System.Windows.Forms.TextBox txtSec72;
        private System.Windows.Forms.TextBox txtSec52;
        private System.Windows.Forms.TextBox txtSec42;
        private System.Windows.Forms.TextBox txtSec32;
        private System.Windows.Forms.TextBox txtSec22;
        private System.Windows.Forms.TextBox txtSec12;
        private System.Windows.Forms.TextBox txtSec62;
        private System.Windows.Forms.TextBox txtSec63;
        private System.Windows.Forms.TextBox txtSec13;
        private System.Windows.Forms.TextBox txtSec23;
        private System.Windows.Forms.TextBox txtSec33;
        private System.Windows.Forms.TextBox txtSec43;
        private System.Windows.Forms.TextBox txtSec53;
        private System.Windows.Forms.TextBox txtSec73;
        private System.Windows.Forms.TextBox txtSec03;
        private System.Windows.Forms.Label labSec10;
        private System.Windows.Forms.Label labSec30;
        private System.Windows.Forms.Label labSec20;
        private System.Windows.Forms.Label labSec40;
        private System.Windows.Forms.Label labSec50;
        private System.Windows.Forms.Label labSec70;
        private System.Windows.Forms.Label labSec60;
        private System.Windows.Forms.Label labSec71;
        private System.Windows.Forms.Label labSec61;
        private System.Windows.Forms.Label labSec51;
        private System.Windows.Forms.Label labSec41;
        private System.Windows.Forms.Label labSec11;
        private System.Windows.Forms.Label labSec01;
        private System.Windows.Forms.Label labSec21;
        private System.Windows.Forms.Label labSec31;
        private System.Windows.Forms.Label labSec32;
        private System.Windows.Forms.Label labSec22;
        private System.Windows.Forms.Label labSec02;
        private System.Windows.Forms.Label labSec12;
        private System.Windows.Forms.Label labSec42;
        private System.Windows.Forms.Label labSec52;
        private System.Windows.Forms.Label labSec62;
        private System.Windows.Forms.Label labSec72;
        /// <summary>
        /// Its Visible flag is the mode flag for the key filter, GetCurrentCtrlMode and the apply
        /// handlers: true means MAC and false means IP.
        /// </summary>
        private System.Windows.Forms.Panel panelSecurityMac;
        private System.Windows.Forms.TextBox txtSec45;
        private System.Windows.Forms.Label labSec74;
        private System.Windows.Forms.Label labSec43;
        private System.Windows.Forms.TextBox txtSec25;
        private System.Windows.Forms.TextBox txtSec15;
        private System.Windows.Forms.Label labSec33;
        private System.Windows.Forms.Label labSec23;
        private System.Windows.Forms.Label labSec03;
        private System.Windows.Forms.Label labSec13;
        private System.Windows.Forms.TextBox txtSec35;
        private System.Windows.Forms.Label labSec53;
        private System.Windows.Forms.Label labSec63;
        private System.Windows.Forms.Label labSec73;
        private System.Windows.Forms.TextBox txtSec65;
        private System.Windows.Forms.Label labSec64;
        private System.Windows.Forms.Label labSec54;
        private System.Windows.Forms.Label labSec44;
        private System.Windows.Forms.Label labSec14;
        private System.Windows.Forms.Label labSec04;
        private System.Windows.Forms.Label labSec24;
        private System.Windows.Forms.Label labSec34;
        private System.Windows.Forms.TextBox txtSec05;
        private System.Windows.Forms.TextBox txtSec04;
        private System.Windows.Forms.TextBox txtSec74;
        private System.Windows.Forms.TextBox txtSec54;
        private System.Windows.Forms.TextBox txtSec44;
        private System.Windows.Forms.TextBox txtSec34;
        private System.Windows.Forms.TextBox txtSec24;
        private System.Windows.Forms.TextBox txtSec64;
        private System.Windows.Forms.TextBox txtSec55;
        private System.Windows.Forms.TextBox txtSec75;
        private System.Windows.Forms.TextBox txtSec14;
        /// <summary>
        /// Sends all eight rows through btnSecAll_Click, stopping at the first validation or device
        /// failure.
        /// </summary>
        private System.Windows.Forms.Button btnSecAll;
        /// <summary>
        /// Info icon that the constructor passes to UtClass.SetToolTip with the explanatory text.
        /// </summary>
        private System.Windows.Forms.PictureBox pbxSecurity;
        #endregion

        #region event handle
        /// <summary>
        /// Handlers return true when the device accepted the change, and the panel shows success or
        /// failure from that value.
        /// </summary>
        public event EventHandler_TabAccessCtrl_ApplySecuritySetting ApplySecuritySetting;
        /// <summary>
        /// Receives the radio-button mode, 0 for IP and 1 for MAC. Its bool result picks the
        /// success or failure box.
        /// </summary>
        public event EventHandler_TabAccessCtrl_ApplySecurityMode ApplySecurityMode;
        /// <summary>
        /// Raised by the Refresh button with no arguments and no result.
        /// </summary>
        public event EventHandler_TabAccessCtrl_TriggerRefreshSetting TriggerRefreshSetting;
        #endregion
    }
}

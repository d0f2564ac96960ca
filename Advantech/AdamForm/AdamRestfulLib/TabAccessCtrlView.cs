/*
 * Shows eight access-control entries as a grid (each an enable check box and six byte text boxes)
 * and converts between that grid and a JsonAccessCtrlCfg. RefreshSetting takes a configuration
 * from outside and switches the grid to IP mode (four decimal boxes, '.' separators, MAC panel
 * hidden) or MAC mode (six hex boxes, '-' separators, panel shown), then fills it. The apply
 * buttons read the boxes back through GetIpMacSetting, format them with TransferIpMacToString and
 * raise ApplySecuritySetting or ApplySecurityMode. After a successful apply they raise
 * TriggerRefreshSetting so the grid is reloaded. Row applies take their mode from the MAC panel's
 * visibility, which only RefreshSetting changes, not from the radio buttons.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Cloud.MqttPayload;

#endregion

namespace Advantech.AdamForm.AdamRestfulLib
{
    public partial class TabAccessCtrlView : System.Windows.Forms.UserControl, ITabAccessCtrlView
    {
        #region Define variables

        /// <summary>
        /// Separator labels indexed [row 0-7][gap 0-4]; gap k sits between byte boxes k and k+1 of
        /// that row.
        /// </summary>
        private Label[][] m_labSec;
        /// <summary>
        /// Byte text boxes indexed [row 0-7][byte 0-5]; IP mode uses bytes 0-3 and MAC mode uses
        /// all six.
        /// </summary>
        private TextBox[][] m_txtSec;
        /// <summary>
        /// Enable check box of each of the eight rows, indexed by row.
        /// </summary>
        private CheckBox[] m_chbxSec;

        #endregion

        #region Defined event

        /// <summary>
        /// Raised per row with mode, row index, enable flag and formatted address; a false return
        /// is reported to the user as a failed apply.
        /// </summary>
        public event EventHandler_TabAccessCtrl_ApplySecuritySetting ApplySecuritySetting;
        /// <summary>
        /// Raised with 0 for IP or 1 for MAC when the mode Apply button is clicked; the bool result
        /// decides the success or failure message.
        /// </summary>
        public event EventHandler_TabAccessCtrl_ApplySecurityMode ApplySecurityMode;
        /// <summary>
        /// Asks the owner to reload the configuration; handlers are expected to answer by calling
        /// RefreshSetting.
        /// </summary>
        public event EventHandler_TabAccessCtrl_TriggerRefreshSetting TriggerRefreshSetting;

        #endregion

        #region -- ITabAccessCtrlView Members --

        public TabAccessCtrlView()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it stores references to the controls that
            // call creates; every other method indexes these arrays.
            SecurityAssignCtl();

            UtClass.SetToolTip(pbxSecurity, "Information", "When one or more items are selected, it means that only computers using the selected IP/MAC\r\naddresses can access this module. If none of the items are selected, this feature is disabled. This\r\nsetting only affects UDP/Modbus communication and does not impact MQTT communication.");
        }
        /// <summary>
        /// Index 0-7; anything outside that range throws IndexOutOfRangeException from the array.
        /// </summary>
        public bool GetSecrityEnableState(int index)
        {
            return m_chbxSec[index].Checked;
        }

        /// <summary>
        /// Returns the raw box text, unvalidated; row 0-7, column 0-5.
        /// </summary>
        public string GetSecrityColumnValue(int rowIndex, int columnIndex)
        {
            return m_txtSec[rowIndex][columnIndex].Text;
        }

        /// <summary>
        /// 0 means IP and 1 means MAC. On set, any value other than 0 selects MAC, and only the
        /// radio buttons change, not the grid layout.
        /// </summary>
        public int ControlledMode
        {
            get
            {
                if (rbtnSecIP.Checked) return 0;
                else return 1;
            }
            set
            {
                if (value == 0) rbtnSecIP.Checked = true;
                else rbtnSecMAC.Checked = true;
            }
        }
        /// <summary>
        /// isError picks the Error caption and icon, otherwise Information.
        /// </summary>
        public void ShowMessage(bool isError, string message)
        {
            if (isError)
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Rebuilds the whole grid from a JsonAccessCtrlCfg: it clears every box, lays the grid out
        /// for the stored mode, then fills check boxes and bytes row by row.
        /// </summary>
        public void RefreshSetting(object accessCtrlJsonFormat)
        {
            // A direct cast, so an argument of any other type throws InvalidCastException.
            var accessCtrlCfg = (JsonAccessCtrlCfg)accessCtrlJsonFormat;
            // All 48 boxes are cleared first, so in IP mode columns 4 and 5 stay empty and
            // GetIpMacSetting stops reading there.
            for (int i = 0; i < 8; i++)
            {
                for (int y = 0; y < 6; y++)
                {
                    m_txtSec[i][y].Text = "";
                }
            }
            // Both group boxes are made editable again on every load.
            gbxSecMode.Enabled = true;
            gbxSecIPMac.Enabled = true;
            bool bState1 = false;
            int iMode = -1;
            byte[] byIP_MAC1 = null;
            // CtlMd 0 selects IP; any other value is treated as MAC.
            if (accessCtrlCfg.CtlMd == 0)
            {
                panelSecurityMac.Visible = false;
                rbtnSecIP.Checked = true;
                for (int i = 0; i < 8; i++)
                {
                    for (int y = 0; y < 5; y++)
                    {
                        // IP separators show a dot aligned to the bottom, like a dotted address.
                        m_labSec[i][y].Text = ".";
                        m_labSec[i][y].TextAlign = ContentAlignment.BottomCenter; ;
                    }
                }
                for (int i = 0; i < 8; i++)
                {
                    for (int y = 0; y < 6; y++)
                    {
                        // Three characters fit the largest decimal byte, 255.
                        m_txtSec[i][y].MaxLength = 3;
                    }
                }
            }
            else
            {
                // Showing the panel reveals the byte boxes 4-5 and the separators placed inside
                // it, and also switches txtBoxSecurity_KeyPress and GetCurrentCtrlMode to MAC
                // handling.
                panelSecurityMac.Visible = true;
                rbtnSecMAC.Checked = true;
                for (int i = 0; i < 8; i++)
                {
                    for (int y = 0; y < 5; y++)
                    {
                        m_labSec[i][y].Text = "-";
                        m_labSec[i][y].TextAlign = ContentAlignment.MiddleCenter;
                    }
                }
                for (int i = 0; i < 8; i++)
                {
                    for (int y = 0; y < 6; y++)
                    {
                        // Two hex digits cover one byte, 00 to FF.
                        m_txtSec[i][y].MaxLength = 2;
                    }
                }
            }
            for (int i = 0; i < 8; i++)
            {
                GetAccessControl_Config(accessCtrlCfg, i, out bState1, out iMode, out byIP_MAC1);
                m_chbxSec[i].Checked = bState1;
                // The array holds 4 bytes in IP mode and 6 in MAC mode, so only that many boxes
                // per row are filled.
                for (int y = 0; y < byIP_MAC1.Length; y++)
                {
                    if (accessCtrlCfg.CtlMd == 0)
                    {
                        m_txtSec[i][y].Text = byIP_MAC1[y].ToString();
                    }
                    else
                    {
                        // Two upper-case hex digits with a leading zero, e.g. 10 becomes "0A".
                        m_txtSec[i][y].Text = byIP_MAC1[y].ToString("X02");
                    }
                }
            }
        }

        /// <summary>
        /// Picks row i_iIndex's enable flag (EN n equal to 1) and its IP n or MAC n string
        /// according to CtlMd, then parses the string into bytes.
        /// </summary>
        private void GetAccessControl_Config(JsonAccessCtrlCfg setting, int i_iIndex, out bool o_bState
                                            ,out int o_iMode, out byte[] o_byIP_MAC)
        {
            o_bState = false;
            o_iMode = -1;
            o_byIP_MAC = null;
            // Indexes above 7 return with a null array; RefreshSetting only asks for 0-7.
            if (i_iIndex > 7) return;

            string sIP_MAC = "";
            //Get controlled mode
            o_iMode = setting.CtlMd;

            // Each case maps the row number to its own EN, IP and MAC properties, since the
            // configuration exposes them as separate numbered properties.
            switch (i_iIndex)
            {
                case 0:
                    o_bState = setting.EN0 == 1;
                    if (o_iMode == 0)
                        sIP_MAC = setting.IP0;
                    else
                        sIP_MAC = setting.MAC0;
                    break;
                case 1:
                    o_bState = setting.EN1 == 1;
                    if (o_iMode == 0)
                        sIP_MAC = setting.IP1;
                    else
                        sIP_MAC = setting.MAC1;
                    break;
                case 2:
                    o_bState = setting.EN2 == 1;
                    if (o_iMode == 0)
                        sIP_MAC = setting.IP2;
                    else
                        sIP_MAC = setting.MAC2;
                    break;
                case 3:
                    o_bState = setting.EN3 == 1; ;
                    if (o_iMode == 0)
                        sIP_MAC = setting.IP3;
                    else
                        sIP_MAC = setting.MAC3;
                    break;
                case 4:
                    o_bState = setting.EN4 == 1;
                    if (o_iMode == 0)
                        sIP_MAC = setting.IP4;
                    else
                        sIP_MAC = setting.MAC4;
                    break;
                case 5:
                    o_bState = setting.EN5 == 1;
                    if (o_iMode == 0)
                        sIP_MAC = setting.IP5;
                    else
                        sIP_MAC = setting.MAC5;
                    break;
                case 6:
                    o_bState = setting.EN6 == 1;
                    if (o_iMode == 0)
                        sIP_MAC = setting.IP6;
                    else
                        sIP_MAC = setting.MAC6;
                    break;
                case 7:
                    o_bState = setting.EN7 == 1;
                    if (o_iMode == 0)
                        sIP_MAC = setting.IP7;
                    else
                        sIP_MAC = setting.MAC7;
                    break;
            }
            //Convert to array
            if (o_iMode == 0)
            {
                // The IP string must have at least four dot-separated parts, each a decimal number
                // that byte.Parse accepts (0-255); otherwise it throws.
                o_byIP_MAC = new byte[4];
                string[] arrIP = sIP_MAC.Split('.');
                for (int y = 0; y < 4; y++)
                {
                    o_byIP_MAC[y] = byte.Parse(arrIP[y]);
                }
            }
            else
            {
                // The MAC string is read as twelve hex digits with no separators; Substring throws
                // if it is shorter.
                o_byIP_MAC = new byte[6];
                for (int y = 0; y < 6; y++)
                {
                    // Byte y comes from characters 2y and 2y+1, e.g. "0A1B..." gives 0x0A for y=0
                    // and 0x1B for y=1.
                    string hex = sIP_MAC.Substring(y * 2, 2);
                    o_byIP_MAC[y] = byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
                }
            }
        }

        #endregion

        #region -- Private finctions --

        /// <summary>
        /// Collects the designer's individually named controls into the indexed arrays, where name
        /// suffix "rc" maps to [r][c], and renumbers the text boxes' tab order.
        /// </summary>
        private void SecurityAssignCtl()
        {
            m_txtSec = new TextBox[8][];
            for (int i = 0; i < 8; i++)
            {
                m_txtSec[i] = new TextBox[6];
            }
            //First Column
            m_txtSec[0][0] = txtSec00;
            m_txtSec[0][1] = txtSec01;
            m_txtSec[0][2] = txtSec02;
            m_txtSec[0][3] = txtSec03;
            m_txtSec[0][4] = txtSec04;
            m_txtSec[0][5] = txtSec05;
            //Second Column
            m_txtSec[1][0] = txtSec10;
            m_txtSec[1][1] = txtSec11;
            m_txtSec[1][2] = txtSec12;
            m_txtSec[1][3] = txtSec13;
            m_txtSec[1][4] = txtSec14;
            m_txtSec[1][5] = txtSec15;
            //Third Column
            m_txtSec[2][0] = txtSec20;
            m_txtSec[2][1] = txtSec21;
            m_txtSec[2][2] = txtSec22;
            m_txtSec[2][3] = txtSec23;
            m_txtSec[2][4] = txtSec24;
            m_txtSec[2][5] = txtSec25;
            //Fourth Column
            m_txtSec[3][0] = txtSec30;
            m_txtSec[3][1] = txtSec31;
            m_txtSec[3][2] = txtSec32;
            m_txtSec[3][3] = txtSec33;
            m_txtSec[3][4] = txtSec34;
            m_txtSec[3][5] = txtSec35;
            //Fifth Column
            m_txtSec[4][0] = txtSec40;
            m_txtSec[4][1] = txtSec41;
            m_txtSec[4][2] = txtSec42;
            m_txtSec[4][3] = txtSec43;
            m_txtSec[4][4] = txtSec44;
            m_txtSec[4][5] = txtSec45;
            //Sixth Column
            m_txtSec[5][0] = txtSec50;
            m_txtSec[5][1] = txtSec51;
            m_txtSec[5][2] = txtSec52;
            m_txtSec[5][3] = txtSec53;
            m_txtSec[5][4] = txtSec54;
            m_txtSec[5][5] = txtSec55;
            //Seventh Column
            m_txtSec[6][0] = txtSec60;
            m_txtSec[6][1] = txtSec61;
            m_txtSec[6][2] = txtSec62;
            m_txtSec[6][3] = txtSec63;
            m_txtSec[6][4] = txtSec64;
            m_txtSec[6][5] = txtSec65;
            //Eighth Column
            m_txtSec[7][0] = txtSec70;
            m_txtSec[7][1] = txtSec71;
            m_txtSec[7][2] = txtSec72;
            m_txtSec[7][3] = txtSec73;
            m_txtSec[7][4] = txtSec74;
            m_txtSec[7][5] = txtSec75;
            // Numbers the boxes row by row from 50: row 0 gets 50-55, row 1 gets 56-61, up to row
            // 7 with 92-97.
            int sTabIndex = 0;
            for (int y = 0; y < 8; y++)
            {
                for (int y1 = 0; y1 < 6; y1++)
                {
                    m_txtSec[y][y1].TabIndex = 50 + sTabIndex;
                    sTabIndex++;
                }
            }

            m_chbxSec = new CheckBox[8];
            m_chbxSec[0] = chbxSec0;
            m_chbxSec[1] = chbxSec1;
            m_chbxSec[2] = chbxSec2;
            m_chbxSec[3] = chbxSec3;
            m_chbxSec[4] = chbxSec4;
            m_chbxSec[5] = chbxSec5;
            m_chbxSec[6] = chbxSec6;
            m_chbxSec[7] = chbxSec7;
            m_labSec = new Label[8][];
            for (int i = 0; i < 8; i++)
            {
                m_labSec[i] = new Label[5];
            }

            //First Column
            m_labSec[0][0] = labSec00;
            m_labSec[0][1] = labSec01;
            m_labSec[0][2] = labSec02;
            m_labSec[0][3] = labSec03;
            m_labSec[0][4] = labSec04;
            //Second Column
            m_labSec[1][0] = labSec10;
            m_labSec[1][1] = labSec11;
            m_labSec[1][2] = labSec12;
            m_labSec[1][3] = labSec13;
            m_labSec[1][4] = labSec14;
            //Third Column
            m_labSec[2][0] = labSec20;
            m_labSec[2][1] = labSec21;
            m_labSec[2][2] = labSec22;
            m_labSec[2][3] = labSec23;
            m_labSec[2][4] = labSec24;
            //Fourth Column
            m_labSec[3][0] = labSec30;
            m_labSec[3][1] = labSec31;
            m_labSec[3][2] = labSec32;
            m_labSec[3][3] = labSec33;
            m_labSec[3][4] = labSec34;
            //Fifth Column
            m_labSec[4][0] = labSec40;
            m_labSec[4][1] = labSec41;
            m_labSec[4][2] = labSec42;
            m_labSec[4][3] = labSec43;
            m_labSec[4][4] = labSec44;
            //Sixth Column
            m_labSec[5][0] = labSec50;
            m_labSec[5][1] = labSec51;
            m_labSec[5][2] = labSec52;
            m_labSec[5][3] = labSec53;
            m_labSec[5][4] = labSec54;
            //Seventh Column
            m_labSec[6][0] = labSec60;
            m_labSec[6][1] = labSec61;
            m_labSec[6][2] = labSec62;
            m_labSec[6][3] = labSec63;
            m_labSec[6][4] = labSec64;
            //Eighth Column
            m_labSec[7][0] = labSec70;
            m_labSec[7][1] = labSec71;
            m_labSec[7][2] = labSec72;
            m_labSec[7][3] = labSec73;
            m_labSec[7][4] = labSec74;
        }
        /// <summary>
        /// Filters typing in every byte box. The MAC panel's visibility picks decimal or hex rules,
        /// and a separator key moves focus to the next box in the same row instead of being typed.
        /// </summary>
        private void txtBoxSecurity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (panelSecurityMac.Visible == false)//IP Mode
            {
                if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)//Acceptable Number.
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == (char)8)//Acceptable backspace
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == '.')
                {
                    TextBox me = (TextBox)sender;
                    bool bBreak = false;
                    // Searches the grid for the box that raised the event.
                    for (int i = 0; i < 8; i++)
                    {
                        // Only columns 0-2 are checked, so the y+1 focus target stays within the
                        // four IP boxes; a dot in column 3 only gets discarded.
                        for (int y = 0; y < 3; y++)
                        {
                            if (me == m_txtSec[i][y])
                            {
                                m_txtSec[i][y + 1].Focus();
                                bBreak = true;
                            }
                            if (bBreak) break;
                        }
                        if (bBreak) break;
                    }
                    // The dot itself is never inserted, whether or not focus moved.
                    e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                // MAC mode accepts digits, a-f, A-F and backspace.
                if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)//Acceptable Number.
                {
                    e.Handled = false;
                }
                else if (e.KeyChar.CompareTo('a') >= 0 && e.KeyChar.CompareTo('f') <= 0)//Acceptable character.
                {
                    e.Handled = false;
                }
                else if (e.KeyChar.CompareTo('A') >= 0 && e.KeyChar.CompareTo('F') <= 0)//Acceptable character.
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == (char)8)//Acceptable backspace
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == '.' || e.KeyChar == '-')
                {
                    TextBox me = (TextBox)sender;
                    bool bBreak = false;
                    for (int i = 0; i < 8; i++)
                    {
                        // Columns 0-4 are checked so that y+1 reaches at most column 5, the last
                        // MAC box.
                        for (int y = 0; y < 5; y++)
                        {
                            if (me == m_txtSec[i][y])
                            {
                                m_txtSec[i][y + 1].Focus();
                                bBreak = true;
                            }
                            if (bBreak) break;
                        }
                        if (bBreak) break;
                    }
                    e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Always returns six bytes. In IP mode it stops at the first empty box and leaves the
        /// remaining bytes 0, so an all-empty row yields all zeros. Returns false only after
        /// showing an error.
        /// </summary>
        private bool GetIpMacSetting(int iIdx, int iMode, out byte[] byIP_MAC)
        {
            byIP_MAC = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                int iValue;
                if (iMode == 0)
                {
                    // An empty IP box ends the row early and leaves the remaining bytes at 0.
                    if (m_txtSec[iIdx][i].Text == "")
                        break;
                    iValue = Convert.ToInt32(m_txtSec[iIdx][i].Text);
                    if (iValue > 255)
                    {
                        MessageBox.Show("The value is between 0~255.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                else
                {
                    if (m_txtSec[iIdx][i].Text == "")
                    {
                        MessageBox.Show("Each MAC byte needs a value between 00~FF.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    // Parses the box as base 16, e.g. "ff" gives 255; two characters cannot exceed
                    // a byte.
                    iValue = Convert.ToInt32(m_txtSec[iIdx][i].Text, 16);
                }
                // Convert.ToByte throws OverflowException for values outside 0-255; the IP check
                // above rejects values over 255 first.
                byIP_MAC[i] = Convert.ToByte(iValue);
            }
            return true;
        }
        /// <summary>
        /// Mode 0 gives four decimal numbers joined by dots from bytes 0-3; mode 1 gives twelve hex
        /// digits from bytes 0-5; any other mode gives "".
        /// </summary>
        private void TransferIpMacToString(int iMode, byte[] byIP_MAC, out string ipMacStr)
        {
            ipMacStr = "";
            if (iMode == 0)
            {
                ipMacStr = byIP_MAC[0] + "." + byIP_MAC[1] + "." + byIP_MAC[2] + "." + byIP_MAC[3];
            }
            else if (iMode == 1)
            {
                // BitConverter writes pairs such as "0A-1B-..."; removing the hyphens leaves
                // "0A1B...", the same unseparated form that GetAccessControl_Config parses.
                ipMacStr = BitConverter.ToString(byIP_MAC, 0, 6).Replace("-", "");
            }
        }

        #endregion

        #region Button event functions

        /// <summary>
        /// Shared by all eight row Apply buttons; the button's Tag holds its row number.
        /// </summary>
        private void btnIndivialRowApply_Click(object sender, EventArgs e)
        {
            Button send = (Button)sender;
            if (ApplySecuritySetting != null)
            {
                // Tags "0" to "7" are set in the designer, so the result is a valid row index.
                int iIndex = Convert.ToInt32(send.Tag);
                // The mode comes from the grid layout of the last refresh; a radio-button change
                // that has not been applied does not affect how the row is read or sent.
                int iMode = GetCurrentCtrlMode();
                bool bEnable = m_chbxSec[iIndex].Checked;
                byte[] byIP_MAC;
                // A validation error has already been shown, so the handler just stops without
                // sending anything.
                if (!GetIpMacSetting(iIndex, iMode, out byIP_MAC))
                    return;
                string sIpMacString;
                TransferIpMacToString(iMode, byIP_MAC, out sIpMacString);
                // After a successful send, TriggerRefreshSetting reloads the grid so it shows what
                // was stored.
                if (ApplySecuritySetting(iMode, iIndex, bEnable, sIpMacString))
                {
                    MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    if (TriggerRefreshSetting != null) TriggerRefreshSetting();//Refresh to check.
                }
                else
                    MessageBox.Show("Failed to apply setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sends rows 0-7 one at a time with the same mode.
        /// </summary>
        private void btnSecAll_Click(object sender, EventArgs e)
        {
            if (ApplySecuritySetting != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                bool bResult = true;
                byte[] byIP_MAC;
                int iMode = GetCurrentCtrlMode();
                // If any row fails validation or sending, the loop stops; rows already sent are
                // not rolled back.
                for (int i = 0; i < 8; i++)
                {
                    bool bEnable = m_chbxSec[i].Checked;
                    // A row that fails validation ends the whole operation; the wait cursor is
                    // restored before returning.
                    if (!GetIpMacSetting(i, iMode, out byIP_MAC))
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    string sIpMacString;
                    TransferIpMacToString(iMode, byIP_MAC, out sIpMacString);
                    bResult = ApplySecuritySetting(iMode, i, bEnable, sIpMacString);
                    // Waits 10 ms between consecutive row requests.
                    System.Threading.Thread.Sleep(10);
                    // bResult keeps the result of the last row sent, so a single failure produces
                    // the failure message.
                    if (!bResult) break;
                }
                if (bResult)
                {
                    MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    if (TriggerRefreshSetting != null) TriggerRefreshSetting();//Refresh to check.
                }
                else
                    MessageBox.Show("Failed to apply setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Returns 0 when the MAC panel is hidden (IP layout) and 1 when it is shown, i.e. the mode
        /// of the last RefreshSetting.
        /// </summary>
        private int GetCurrentCtrlMode()
        {
            int m = 1;
            if (panelSecurityMac.Visible == false)
            {
                m = 0;
            }
            else
            {
                m = 1;
            }
            return m;
        }

        /// <summary>
        /// Unlike the row applies, this reads the radio buttons, so this is the place where a new
        /// mode chosen by the user is sent.
        /// </summary>
        private void btnSecApplyMode_Click(object sender, EventArgs e)
        {
            if (ApplySecurityMode != null)
            {
                int m = -1;
                // Only two radio buttons exist, so anything other than IP means MAC.
                if (rbtnSecIP.Checked)
                {
                    m = 0;
                }
                else
                {
                    m = 1;
                }

                if (ApplySecurityMode(m))
                {
                    MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    if (TriggerRefreshSetting != null) TriggerRefreshSetting();//Refresh to check.
                }
                else
                    MessageBox.Show("Failed to apply setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Asks the owner to reload, which replaces any unsaved edits in the grid.
        /// </summary>
        private void btnSecReset_Click(object sender, EventArgs e)
        {
            if (TriggerRefreshSetting != null) TriggerRefreshSetting();//Refresh to check.
        }

        #endregion

        #region Disposable

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the designer container; it is disposed only on an explicit dispose,
            // not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

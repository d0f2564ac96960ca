/*
 * Saves and loads peer-to-peer settings as a checksummed text file, and shows and writes the
 * module's access-control table of eight IP or MAC entries. The save path turns the basic or
 * advanced list views into "@" records separated by '\r', ending in "@@@@ End" and an eight-digit
 * hex byte sum. The load path checks the header, the module ID and that sum before it refills the
 * controls, and it leaves applying the result to the user. Both file paths branch on IsDioModule,
 * which reads the adamList entry at m_iIndex. Access control is read by RefreshSecurity into 8
 * rows of six text boxes and written back through adamUDP configuration calls once the cached
 * password flag m_SecPwdPass is set; each successful write ends with another RefreshSecurity, so
 * the controls show what the module reports.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
    public partial class FormAdamTCPLocal : Form
    {
        private void btnConfP2PSave_Click(object sender, System.EventArgs e)
        {
            // The module selected by m_iIndex supplies the two DeviceID bytes used in the default
            // file name and in the "ModuleID" records, which the load path later compares against
            // the current module.
            Advantech.Adam.AdamInformation adamInfo = (Advantech.Adam.AdamInformation)adamList[m_iIndex];
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter          = "Config file (*.cfg)|*.cfg";
            saveFileDialog.RestoreDirectory = true;

            if (IsDioModule())
            {
                // The default name takes each ID byte as two uppercase hex digits, e.g. DeviceID
                // {0x60, 0x50} gives "P2P_Conf_DIO_6050".
                saveFileDialog.FileName = "P2P_Conf_DIO_"+adamInfo.DeviceID[0].ToString("X02") +
                    adamInfo.DeviceID[1].ToString("X02");
            }
            else
            {
                saveFileDialog.FileName = "P2P_Conf_AI_"+adamInfo.DeviceID[0].ToString("X02") +
                    adamInfo.DeviceID[1].ToString("X02");
            }

            FileStream     fs        = null;
            BinaryWriter   bw        = null;
            string fileName      = "";
            string stringData    = "";
            byte [] btTemplate;

            Int32 iValue      = 0;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveFileDialog.FileName;

                try
                {
                    if (fs == null)
                    {
                        // FileMode.Create overwrites an existing file of the same name without
                        // asking.
                        fs = new FileStream(fileName, FileMode.Create);
                    }

                    if (bw == null)
                    {
                        bw = new BinaryWriter(fs);
                    }

                    if (IsDioModule())
                    {
                        // The load path searches for this header text, so the "(Analog )" spelling
                        // with its space must match there exactly. Every record ends with '\r'
                        // only, and the parser cuts values at these "\r@" boundaries.
                        stringData += "@@ Peer to peer config (Digital) file:V1.00.23" + "\r";
                    }
                    else
                    {
                        stringData += "@@ Peer to peer config (Analog ) file:V1.00.23" + "\r";
                    }

                    stringData += "@ ModuleID0:"+adamInfo.DeviceID[0].ToString("X02") + "\r";
                    stringData += "@ ModuleID1:"+adamInfo.DeviceID[1].ToString("X02") + "\r";
                    // The mode is written as a decimal digit. Load reads exactly one character
                    // after "Mode:": "1" means basic, "2" means advanced, and anything else means
                    // disabled.
                    stringData += "@ Mode:"+m_byP2PMode.ToString() + "\r";

                    if (m_byP2PMode == 0x01) // basic mode
                    {
                        stringData += "@@ Basic setting" + "\r";
                        stringData += "@ Period time:"+numUDPeriodP2P_Basic.Value.ToString() + "\r";
                        stringData += "@ Change of state:"+chbxStateP2P_Basic.Checked.ToString() + "\r";
                        stringData += "@ Deviation rate:"+numUDDevRateP2P_Basic.Value.ToString() + "\r";
                        stringData += "@ Map to IP:"+txtIPToP2P_Basic.Text + "\r";

                        // Builds a bit mask from the checked channels, where item i sets bit i.
                        // E.g. with items 0 and 2 checked, the mask is 1 + 4 = 5, written as
                        // "00000005".
                        for (int i = 0; i < listViewP2P_Basic.Items.Count; i++)
                        {
                            if (listViewP2P_Basic.Items[i].Checked)
                            {
                                iValue += (0x01 << i);
                            }
                        }

                        stringData += "@ Map to mask:"+iValue.ToString("X08") + "\r";
                        stringData += "@@ Basic end" + "\r";
                        stringData += "@@ Advanced setting" + "\r";
                        // The empty advanced section still carries a "00" count, so every mode
                        // writes both sections.
                        stringData += "@@ Advanced end:00" + "\r";
                    }
                    else if (m_byP2PMode == 0x02) // advanced mode
                    {
                        stringData += "@@ Basic setting" + "\r";
                        stringData += "@@ Basic end" + "\r";
                        stringData += "@@ Advanced setting" + "\r";

                        // Writes one line per list row: "@", then seven tab-terminated "XX#value"
                        // fields from sub-items 0–6, then "\r". Each row therefore ends in "\t\r",
                        // which load uses to find the end of the DR# field.
                        for (int i = 0; i < listViewP2P_Adv.Items.Count; i++)
                        {
                            stringData += "@";
                            stringData += "CH#"+listViewP2P_Adv.Items[i].SubItems[0].Text + "\t";
                            stringData += "CS#"+listViewP2P_Adv.Items[i].SubItems[1].Text + "\t";
                            stringData += "PT#"+listViewP2P_Adv.Items[i].SubItems[2].Text + "\t";
                            stringData += "IP#"+listViewP2P_Adv.Items[i].SubItems[3].Text + "\t";
                            stringData += "MC#"+listViewP2P_Adv.Items[i].SubItems[4].Text + "\t";
                            stringData += "MM#"+listViewP2P_Adv.Items[i].SubItems[5].Text + "\t";
                            stringData += "DR#"+listViewP2P_Adv.Items[i].SubItems[6].Text + "\t";
                            stringData += "\r";
                        }

                        // The row count goes in as two hex digits after the colon. Load reads
                        // exactly these two characters as hex.
                        stringData += "@@ Advanced end:"+listViewP2P_Adv.Items.Count.ToString("X02")   +"\r";
                    }
                    else  // disable
                    {
                        stringData += "@@ Basic setting" + "\r";
                        stringData += "@@ Basic end" + "\r";
                        stringData += "@@ Advanced setting" + "\r";
                        stringData += "@@ Advanced end:00" + "\r";
                    }

                    stringData += "@@@@ End";
                    btTemplate = Encoding.ASCII.GetBytes(stringData);
                    // This reset is required because in basic mode iValue still holds the channel
                    // mask, which would otherwise be added into the checksum.
                    iValue     = 0;

                    // The checksum is the plain sum of every ASCII byte from the header through
                    // "@@@@ End". E.g. a text of "AB" would sum 65 + 66 = 131, written as
                    // "00000083".
                    for (int i = 0; i < btTemplate.Length; i++)
                    {
                        iValue += btTemplate[i];
                    }

                    // The sum is appended with no separator, so the file ends with exactly eight
                    // hex digits after the end marker.
                    stringData += iValue.ToString("X08");

                    btTemplate = Encoding.ASCII.GetBytes(stringData);
                    bw.Write(btTemplate);

                    // The writer is closed before its stream. Nulling each reference keeps the
                    // catch block from closing them a second time if a later step throws.
                    if (bw != null)
                    {
                        bw.Close();
                        bw = null;
                    }

                    if (fs != null)
                    {
                        fs.Close();
                        fs = null;
                    }

                    MessageBox.Show("Save config file successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                catch
                {
                    // Any exception from creating the file through writing it ends here. Whatever
                    // was opened gets closed, and a generic error is shown that says nothing of
                    // the cause.
                    if (bw != null)
                    {
                        bw.Close();
                        bw = null;
                    }

                    if (fs != null)
                    {
                        fs.Close();
                        fs = null;
                    }

                    MessageBox.Show("Fail to save config file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void btnConfP2PLoad_Click(object sender, System.EventArgs e)
        {
            Advantech.Adam.AdamInformation adamInfo = (Advantech.Adam.AdamInformation)adamList[m_iIndex];
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter          = "Config file (*.cfg)|*.cfg";
            openFileDialog.RestoreDirectory = true;

            FileStream     fs        = null;
            BinaryReader   br        = null;
            string fileName      = "";
            string stringData    = "";
            byte [] btTemplate;
            Int32 iValue      = 0;
            bool bCanLoad     = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;

                try
                {
                    if (fs == null)
                    {
                        // The file is opened read-only.
                        fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    }

                    if (br == null)
                    {
                        br = new BinaryReader(fs);
                    }

                    FileInfo finfo = new FileInfo(fileName);
                    // The whole file is read in one call, sized from its length on disk.
                    // Convert.ToInt32 throws for a length beyond Int32 range, which lands in the
                    // catch block.
                    iValue         = Convert.ToInt32(finfo.Length);

                    btTemplate     = new byte[iValue];

                    btTemplate     = br.ReadBytes(iValue);

                    stringData     = Encoding.ASCII.GetString(btTemplate);

                    // The expected header depends on the current module, so a digital file is
                    // rejected on an analog module and vice versa.
                    if (IsDioModule())
                    {
                        if (stringData.IndexOf("@@ Peer to peer config (Digital)") == -1)
                        {
                            MessageBox.Show("The file is not digital config file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            bCanLoad   = false;
                        }
                    }
                    else
                    {
                        if (stringData.IndexOf("@@ Peer to peer config (Analog )") == -1)
                        {
                            MessageBox.Show("The file is not analog config file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            bCanLoad   = false;
                        }
                    }

                    if (bCanLoad)
                    {
                        String strID0 = adamInfo.DeviceID[0].ToString("X02");
                        String strID1 = adamInfo.DeviceID[1].ToString("X02");

                        // "ModuleID0:" is 10 characters, so +10 points at the two hex digits the
                        // save path wrote. Both pairs must equal the current module's ID bytes in
                        // the same "X02" form, e.g. "60" and "50".
                        if (strID0 != stringData.Substring(stringData.IndexOf("ModuleID0:")+10,2) ||
                            strID1 != stringData.Substring(stringData.IndexOf("ModuleID1:")+10,2)
                            )
                        {
                            MessageBox.Show("The module ID is illegal!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            bCanLoad   = false;
                        }

                        // "@@@@ End" is 8 characters, so the sum covers the text up to and
                        // including the marker, the same span the save path summed. This check
                        // runs even when the ID check already failed, so the user can see both
                        // messages.
                        btTemplate = Encoding.ASCII.GetBytes(stringData.Substring(0, stringData.IndexOf("@@@@ End")+8));
                        iValue     = 0;

                        for (int i = 0; i < btTemplate.Length; i++)
                        {
                            iValue += btTemplate[i];
                        }

                        // Everything after the marker must equal the eight uppercase hex digits
                        // exactly. Any extra trailing character, such as a line break added in a
                        // text editor, makes the comparison fail.
                        if (iValue.ToString("X08") != stringData.Substring(stringData.IndexOf("@@@@ End")+8))
                        {
                            MessageBox.Show("The checksum is illegal!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            bCanLoad   = false;
                        }
                    }

                    if (bCanLoad)
                    {
                        // "Mode:" is 5 characters, so this takes the single mode digit that
                        // follows it.
                        String s    = stringData.Substring(stringData.IndexOf("Mode:")+5, 0x01);
                        
                        if (s == "1") // P2P Basic
                        {
                            rbtnBasicP2P.Checked   = true;
                            rbtnAdvP2P.Checked     = false;
                            rbtnDisableP2P.Checked = false;
                            gbxP2P_Basic.Visible   = true;

                            // Each basic value is cut from its label to the '\r' that starts the
                            // next record, then the label length is skipped. "@ Period time:" is
                            // 14 characters, so "@ Period time:100" yields "100". Non-numeric
                            // text, or a value outside the control's Minimum–Maximum, throws and
                            // ends in the catch block.
                            String strPeriodTime = stringData.Substring(stringData.IndexOf("@ Period time:"), stringData.IndexOf("\r@ Change of state:")-stringData.IndexOf("@ Period time:"));

                            numUDPeriodP2P_Basic.Value = Convert.ToInt32(strPeriodTime.Substring(14));

                            // This matches the "True" text that bool.ToString produced on save.
                            // Any other text unchecks the box.
                            if (stringData.IndexOf("@ Change of state:True") != -1)
                            {
                                chbxStateP2P_Basic.Checked = true;
                            }
                            else
                            {
                                chbxStateP2P_Basic.Checked = false;
                            }

                            // "@ Deviation rate:" is 17 characters, matching the Substring(17)
                            // below.
                            String strDeviationRate = stringData.Substring(stringData.IndexOf("@ Deviation rate:"), stringData.IndexOf("\r@ Map to IP:")-stringData.IndexOf("@ Deviation rate:"));

                            numUDDevRateP2P_Basic.Value = Convert.ToInt32(strDeviationRate.Substring(17));

                            String strMapingIP = stringData.Substring(stringData.IndexOf("@ Map to IP:"), stringData.IndexOf("\r@ Map to mask:")-stringData.IndexOf("@ Map to IP:"));
                            // "@ Map to IP:" is 12 characters. The IP text is copied into the box
                            // as it stands, with no parsing.
                            txtIPToP2P_Basic.Text = strMapingIP.Substring(12);

                            String strMappingMask = stringData.Substring(stringData.IndexOf("@ Map to mask:"), stringData.IndexOf("\r@@ Basic end")-stringData.IndexOf("@ Map to mask:"));

                            // The mask is parsed as hex, the inverse of the save path's "X08".
                            // E.g. "00000005" gives 5.
                            Int32 iValue0 = Convert.ToInt32(strMappingMask.Substring(14), 16);

                            listViewP2P_Basic.Items.Clear();
                            // The channel list is rebuilt from the module type's channel count,
                            // not from the file. Mask bits at or above that count are ignored. As
                            // in the refresh, a 6051's counters follow its inputs and an analog
                            // module counts its inputs.
                            Advantech.Adam.Adam6000Type eModuleType = GetAdam6000Type(adamInfo.DeviceID[0], adamInfo.DeviceID[1]);
                            Int32 iChTotal;
                            if (!IsDioModule())
                                iChTotal = Advantech.Adam.AnalogInput.GetChannelTotal(eModuleType);
                            else if ((eModuleType == Advantech.Adam.Adam6000Type.Adam6051) || (eModuleType == Advantech.Adam.Adam6000Type.Adam6051W))
                                iChTotal = Advantech.Adam.DigitalInput.GetChannelTotal(eModuleType) + Advantech.Adam.Counter.GetChannelTotal(eModuleType);
                            else
                                iChTotal = Advantech.Adam.DigitalInput.GetChannelTotal(eModuleType);

                            for (int i = 0; i < iChTotal; i++)
                            {
                                listViewP2P_Basic.Items.Add(i.ToString());

                                // The mask is shifted right by i and its low bit tested. With mask
                                // 5, channels 0 and 2 are checked and channel 1 is not.
                                if (((iValue0>>i)&0x01)>0)
                                {
                                    listViewP2P_Basic.Items[i].Checked = true;
                                }
                                else
                                {
                                    listViewP2P_Basic.Items[i].Checked = false;
                                }
                            }
                        }
                        else if (s == "2") // P2P Advanced
                        {
                            rbtnBasicP2P.Checked   = false;
                            rbtnAdvP2P.Checked     = true;
                            rbtnDisableP2P.Checked = false;
                            gbxP2P_Basic.Visible   = false;


                            // The count record runs from "@@ Advanced end:" to "\r@@@@ End". The
                            // label is 16 characters, and the next two characters are hex, e.g.
                            // "0C" gives 12 rows.
                            String strChTotal = stringData.Substring(stringData.IndexOf("@@ Advanced end:"), stringData.IndexOf("\r@@@@ End")-stringData.IndexOf("@@ Advanced end:"));
                            Int32 iChTotal = Convert.ToInt32(strChTotal.Substring(16, 0x02), 16);

                            listViewP2P_Adv.Items.Clear();

                            for (int i = 0; i < iChTotal; i++)
                            {
                                String stringP2PSetting;

                                // Rows are found by the text "@CH#" plus the row index, so the CH#
                                // values in the file must run 0, 1, 2 and so on. Each row is
                                // sliced up to the next row's start, and the last row up to the
                                // advanced end record.
                                if (i == (iChTotal-1))
                                {
                                    stringP2PSetting = stringData.Substring(stringData.IndexOf("@CH#"+i.ToString()), stringData.IndexOf("@@ Advanced end:")-stringData.IndexOf("@CH#"+i.ToString()));
                                }
                                else
                                {
                                    stringP2PSetting = stringData.Substring(stringData.IndexOf("@CH#"+i.ToString()), stringData.IndexOf("@CH#"+(i+1).ToString())-stringData.IndexOf("@CH#"+i.ToString()));
                                }

                                // In the rebuilt row, sub-item 0 is the index, and the sub-items
                                // added after it follow the file order CS, PT, IP, MC, MM, DR, the
                                // same order in which the save path reads sub-items 1–6.
                                listViewP2P_Adv.Items.Add(i.ToString());

                                // The file stores the list's "Yes" or "No" text for this column.
                                // "On" is also read as "Yes".
                                if (stringP2PSetting.IndexOf("\tCS#On") != -1 || stringP2PSetting.IndexOf("\tCS#Yes") != -1)
                                {
                                    listViewP2P_Adv.Items[i].SubItems.Add("Yes");
                                }
                                else
                                {
                                    listViewP2P_Adv.Items[i].SubItems.Add("No");
                                }

                                // Each field runs from its three-character tag to the tab before
                                // the next tag, and Substring(3) drops the tag. The DR# field ends
                                // at the "\t\r" that closes the row.
                                String sPeriodTime   = stringP2PSetting.Substring(stringP2PSetting.IndexOf("PT#"), stringP2PSetting.IndexOf("\tIP#")-stringP2PSetting.IndexOf("PT#"));
                                listViewP2P_Adv.Items[i].SubItems.Add(sPeriodTime.Substring(3));

                                String sIPValue      = stringP2PSetting.Substring(stringP2PSetting.IndexOf("IP#"), stringP2PSetting.IndexOf("\tMC#")-stringP2PSetting.IndexOf("IP#"));
                                listViewP2P_Adv.Items[i].SubItems.Add(sIPValue.Substring(3));

                                String sCompareMask  = stringP2PSetting.Substring(stringP2PSetting.IndexOf("MC#"), stringP2PSetting.IndexOf("\tMM#")-stringP2PSetting.IndexOf("MC#"));
                                listViewP2P_Adv.Items[i].SubItems.Add(sCompareMask.Substring(3));

                                String sChangeMask   = stringP2PSetting.Substring(stringP2PSetting.IndexOf("MM#"), stringP2PSetting.IndexOf("\tDR#")-stringP2PSetting.IndexOf("MM#"));
                                listViewP2P_Adv.Items[i].SubItems.Add(sChangeMask.Substring(3));

                                String sDeviationRate= stringP2PSetting.Substring(stringP2PSetting.IndexOf("DR#"), stringP2PSetting.IndexOf("\t\r")-stringP2PSetting.IndexOf("DR#"));
                                listViewP2P_Adv.Items[i].SubItems.Add(sDeviationRate.Substring(3));
                            }
                        }
                        else // disable
                        {
                            rbtnBasicP2P.Checked   = false;
                            rbtnAdvP2P.Checked     = false;
                            rbtnDisableP2P.Checked = true;

                            // In disabled mode the basic group stays visible, as it does in basic
                            // mode; only advanced mode hides it.
                            gbxP2P_Basic.Visible   = true;
                        }

                        // Loading only changes the controls, and nothing is sent to the module
                        // here.
                        MessageBox.Show("Load config file successfully!\r If you would like to apply the configuration, please push the 'Apply list' button.\rOtherwise, you could reset to the current setting.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }

                    if (br != null)
                    {
                        br.Close();
                        br = null;
                    }

                    if (fs != null)
                    {
                        fs.Close();
                        fs = null;
                    }

                    // For a rejected file (wrong type, ID or checksum), this method has not
                    // touched the P2P controls, and RefreshP2PInfo is still called to redraw them.
                    if (!bCanLoad)
                    {
                        RefreshP2PInfo();
                    }
                }
                catch
                {
                    // A parse failure or a missing label (IndexOf returning -1 and Substring
                    // throwing) lands here. The handler closes what was opened, reports a generic
                    // failure and calls RefreshP2PInfo, since by then the controls may be partly
                    // overwritten.
                    if (br != null)
                    {
                        br.Close();
                        br = null;
                    }

                    if (fs != null)
                    {
                        fs.Close();
                        fs = null;
                    }

                    MessageBox.Show("Fail to load config file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    RefreshP2PInfo();
                }
            }
        }

        /// <summary>
        /// Returns true only for these DeviceID pairs: first byte 0x60 with second byte 0x50, 0x51,
        /// 0x52, 0x60 or 0x66, or first byte 0x61 or 0x62 with 0x50, 0x51, 0x56, 0x60 or 0x66.
        /// Every other pair, including unknown first bytes, is treated as analog by the P2P file
        /// paths.
        /// </summary>
        private Boolean IsDioModule()
        {
            Advantech.Adam.AdamInformation adamInfo = (Advantech.Adam.AdamInformation)adamList[m_iIndex];

            if (adamInfo.DeviceID[0] == 0x60)
            {
                if (adamInfo.DeviceID[1] == 0x50 || adamInfo.DeviceID[1] == 0x51 || adamInfo.DeviceID[1] == 0x52 || adamInfo.DeviceID[1] == 0x60 || adamInfo.DeviceID[1] == 0x66) 
                {
                    return true;
                }
            }
            else if (adamInfo.DeviceID[0] == 0x61)
            {
                if (adamInfo.DeviceID[1] == 0x50 || adamInfo.DeviceID[1] == 0x51 || adamInfo.DeviceID[1] == 0x56 || adamInfo.DeviceID[1] == 0x60 || adamInfo.DeviceID[1] == 0x66)
                {
                    return true;
                }
            }
            else if (adamInfo.DeviceID[0] == 0x62)
            {
                if (adamInfo.DeviceID[1] == 0x50 || adamInfo.DeviceID[1] == 0x51 || adamInfo.DeviceID[1] == 0x56 || adamInfo.DeviceID[1] == 0x60 || adamInfo.DeviceID[1] == 0x66)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies channel 0's settings to every other channel of the current mode's list. Basic
        /// mode copies the check state; advanced mode copies sub-items 1 and 2, which the save path
        /// writes as CS# and PT#. An empty list, or any other mode value, changes nothing.
        /// </summary>
        private void btnP2PAdvFollowCh0_Click(object sender, System.EventArgs e)
        {
            if (m_byP2PMode == 1)
            {
                if (listViewP2P_Basic.Items.Count > 0)
                {
                    for (int i = 1; i < listViewP2P_Basic.Items.Count; i++)
                    {
                        listViewP2P_Basic.Items[i].Checked = listViewP2P_Basic.Items[0].Checked;
                    }
                }
            }
            else if (m_byP2PMode == 2)
            {
                if (listViewP2P_Adv.Items.Count > 0)
                {
                    for (int i = 1; i < listViewP2P_Adv.Items.Count; i++)
                    {
                        listViewP2P_Adv.Items[i].SubItems[1].Text = listViewP2P_Adv.Items[0].SubItems[1].Text;
                        listViewP2P_Adv.Items[i].SubItems[2].Text = listViewP2P_Adv.Items[0].SubItems[2].Text;
                    }
                }
            }
        }

        private void btnP2P_CopyTo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The list view and channel combo are passed by ref, along with this form's size.
                // An exception from building or showing the dialog gives only the generic message.
                FormP2PAdvCopyTo form = new FormP2PAdvCopyTo(ref listViewP2P_Adv, ref cbxChFromP2P_Adv, this.Width, this.Height);
                form.ShowDialog();   
            }
            catch
            {
                MessageBox.Show("Failed to load information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); 
            }
        }

        /// <summary>
        /// Rereads access control from the module into the eight rows, after first deciding from
        /// DeviceID and firmware whether the module supports it. Each path that finds no support
        /// writes "Not support." or a version note to status bar item 2, disables both group boxes
        /// and returns.
        /// </summary>
        private void RefreshSecurity()
        {
            Advantech.Adam.AdamInformation AI  = (Advantech.Adam.AdamInformation)adamList[m_iIndex];

            m_statusBarMain.Items[2].Text = string.Empty;

            // When HardwareType[1] is 2 or the ID is 0x60 0x24 or 0x60 0x22, this hides the MAC
            // option and the reset and apply-mode buttons. The rest of the refresh still runs for
            // these modules.
            if ((AI.HardwareType[1] == 2) || (AI.DeviceID[0] == 0x60 && AI.DeviceID[1] == 0x24) || (AI.DeviceID[0] == 0x60 && AI.DeviceID[1] == 0x22))
            {
                rbtnSecMAC.Visible         = false;
                btnSecReset.Visible        = false;
                btnSecApplyMode.Visible    = false;
            }
            else
            {
                rbtnSecMAC.Visible         = true;
                btnSecReset.Visible        = true;
                btnSecApplyMode.Visible    = true;
            }

            // All 8 × 6 boxes are cleared first, so an unsupported module or a failed read shows
            // empty fields rather than the previous values.
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    m_txtSec[i][j].Text = "";
                }
            }

            // check whether the module supports access control
            if (AI.DeviceID[0] == 0x60 || AI.DeviceID[0] == 0x61 )
            {
                // For first byte 0x60 or 0x61, only these second bytes continue; any other second
                // byte takes the "Not support." branch.
                if (AI.DeviceID[1] == 0x50 || 
                    AI.DeviceID[1] == 0x51 || 
                    AI.DeviceID[1] == 0x52 || 
                    AI.DeviceID[1] == 0x60 || 
                    AI.DeviceID[1] == 0x66 || 
                    AI.DeviceID[1] == 0x15 || 
                    AI.DeviceID[1] == 0x17 || 
                    AI.DeviceID[1] == 0x18 || 
                    AI.DeviceID[1] == 0x24 || 
                    AI.DeviceID[1] == 0x22 || 
                    AI.DeviceID[1] == 0x56)
                {
                    // supported module
                }
                else
                {
                    m_statusBarMain.Items[2].Text = "Not support.";
                    gbxSecMode.Enabled            = false;
                    gbxSecIPMac.Enabled           = false;
                    return;
                }
            }
            else if (AI.DeviceID[0] == 0x50)
            {
                if (AI.DeviceID[1] == 0x00)
                {
                    // For first byte 0x50, only second byte 0x00 qualifies, and only when the
                    // firmware detail check against "2.007 B17" returns 1. The VerifyAccessControl
                    // result only clears the status text: isEnabled is not used, and a false
                    // return does not stop the refresh.
                    if (UtClass.ChkFwDetailVersionSupport(ref this.adamUDP, "2.007 B17" )==1)
                    {
                        bool isEnabled = false;
                        if (this.adamUDP.Configuration().VerifyAccessControl(out isEnabled))
                        {
                            m_statusBarMain.Items[2].Text = "";
                        }
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text = "Not support.";
                        gbxSecMode.Enabled            = false;
                        gbxSecIPMac.Enabled           = false;
                        return;
                    }
                }
                else
                {
                    m_statusBarMain.Items[2].Text = "Not support.";
                    gbxSecMode.Enabled            = false;
                    gbxSecIPMac.Enabled           = false;
                    return;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text = "Not support.";
                gbxSecMode.Enabled            = false;
                gbxSecIPMac.Enabled           = false;
                return;
            }

            // Modules with first byte 0x60 pass a second gate: the firmware check against 3.01
            // must return 1.
            if (AI.DeviceID[0] == 0x60 && UtClass.ChkFwSup(ref this.adamUDP, 3.01f) != 1)
            {
                m_statusBarMain.Items[2].Text = "Above Ver 3.01 support.";
                gbxSecMode.Enabled            = false;
                gbxSecIPMac.Enabled           = false;
                return;
            }

            // Both group boxes are re-enabled here because a refresh for an earlier, unsupported
            // module may have disabled them.
            gbxSecMode.Enabled  = true;
            gbxSecIPMac.Enabled = true;

            bool isEnableOR;
            int iControlMethodOR = -1;
            byte[] szAccessDataOR = null;

            // Entry 0's control method sets the layout for all rows: 0x00 gives IP, and any other
            // value gives MAC.
            if (adamUDP.Configuration().GetAccessControl_Config(0x00, out isEnableOR, out iControlMethodOR, out szAccessDataOR))
            {
                if (iControlMethodOR == 0x00)// ip
                {
                    // In IP layout, "." separators sit at the bottom and each box takes up to 3
                    // characters. The visibility of panelSecurityMac set here is what the key
                    // filter and the apply methods later read as the current mode.
                    panelSecurityMac.Visible = false;
                    rbtnSecIP.Checked        = true;
                    for (int i = 0; i < 8; i++) 
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            m_labSec[i][j].Text      = ".";
                            m_labSec[i][j].TextAlign = ContentAlignment.BottomCenter;
                        }
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 6; j++)
                        {
                            m_txtSec[i][j].MaxLength = 3;
                        }
                    }
                }
                else
                {
                    // In MAC layout, "-" separators are centred and each box takes up to 2 hex
                    // digits.
                    panelSecurityMac.Visible = true;
                    rbtnSecMAC.Checked       = true;
                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            m_labSec[i][j].Text      = "-";
                            m_labSec[i][j].TextAlign = ContentAlignment.MiddleCenter;
                        }
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 6; j++)
                        {
                            m_txtSec[i][j].MaxLength = 2;
                        }
                    }
                }
            }
            else
            {
                // If entry 0 cannot be read, the panel and radio buttons keep their previous
                // state. The message is appended, because status item 2 collects every failure
                // from this refresh.
                m_statusBarMain.Items[2].Text += "GetAccessControl_Config(Mode) failed;";
            }

            for (int i = 0; i < 8; i++)
            {
                bool isEnable;
                int iControlMethod = -1;
                byte[] szAccessData = null;

                // All eight entries are read. Boxes are filled only for as many bytes as the
                // module returns, and each entry's own method picks decimal or hex, e.g. byte 192
                // shows as "192" or "C0".
                if (adamUDP.Configuration().GetAccessControl_Config(i, out isEnable, out iControlMethod, out szAccessData))
                {
                    m_chbxSec[i].Checked = isEnable;

                    for (int j = 0; j < szAccessData.Length; j++)
                    {
                        if (iControlMethod == 0x00)// ip
                        {
                            m_txtSec[i][j].Text = szAccessData[j].ToString();
                        }
                        else // mac
                        {
                            m_txtSec[i][j].Text = szAccessData[j].ToString("X02");
                        }
                    }
                }
                else
                {
                    // The leading space keeps each appended failure apart from the one before it.
                    m_statusBarMain.Items[2].Text += " GetAccessControl_Config(Index:"+i.ToString()+") failed;";
                }
            }
        }

        private void btnSecReset_Click(object sender, System.EventArgs e)
        {
            // Reset rereads everything from the module, discarding edits that were not applied.
            RefreshSecurity();
        }

        private void btnSecApplyMode_Click(object sender, System.EventArgs e)
        {
            string strPassword = "";

            // The password is asked for only while m_SecPwdPass is false. Once a check passes the
            // flag stays set, so later applies here, in btnSecApply and in btnSecAll skip the
            // prompt.
            if (!this.m_SecPwdPass) { this.m_SecPwdPass = UtPasswordUtility.Tool_VerifyPassword(this.adamUDP.AdamSeriesType, this.adamUDP.GetIP(), ref strPassword); }

            if (this.m_SecPwdPass)
            {
                bool isEnable = false;
                int iControlMethodOR = -1;
                byte[] szAccessDataOR = null;

                // The radio buttons choose the method: IP gives 0x00 and MAC gives 0x01.
                if (rbtnSecIP.Checked == true) { iControlMethodOR = 0x00; }
                else { iControlMethodOR = 0x01; }

                // The call uses entry index 0xff, outside the 0–7 range of the per-row calls, with
                // enable false and no address data, so only the method is carried. On success,
                // RefreshSecurity redraws all rows in the new layout.
                if (adamUDP.Configuration().SetAccessControl_Config(0xff, isEnable, iControlMethodOR, szAccessDataOR))
                {
                    MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    RefreshSecurity();
                }
                else
                {
                    MessageBox.Show("Failed to apply setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // A cancelled password dialog shows nothing, while other failures show the
                // utility's last error text.
                if (!UtPasswordUtility.isCancelled()) { MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            }
        }

        /// <summary>
        /// Filters keys for the 8 × 6 address boxes, taking the mode from panelSecurityMac.Visible
        /// as set by RefreshSecurity. Setting Handled to true discards the typed character.
        /// </summary>
        private void txtBoxSecurity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!panelSecurityMac.Visible)
            {
                if (e.KeyChar.CompareTo('0') >= 0)
                {
                    if (e.KeyChar.CompareTo('9') <= 0)
                    {
                        e.Handled = false;
                        return;
                    }
                }

                // 0x08 is backspace, which is allowed in both modes.
                if (e.KeyChar == 0x08) { e.Handled = false; return; }

                // In IP mode '.' is never typed into the box. It moves focus from box j to box j+1
                // in the same row, but only from boxes 0–2, so box 3 is the last one reached this
                // way.
                if (e.KeyChar == '.')
                {
                    TextBox textBox = (TextBox)sender;

                    bool isFound = false;

                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            if (textBox == m_txtSec[i][j])
                            {
                                m_txtSec[i][j+1].Focus();
                                isFound = true;
                            }

                            if (isFound)
                            {
                                break;
                            }
                        }

                        if (isFound)
                        {
                            break;
                        }
                    }

                    e.Handled = true;
                    return;
                }
                else
                {
                    // Any other character is discarded in IP mode.
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar.CompareTo('0') >= 0)
                {
                    if (e.KeyChar.CompareTo('9') <= 0)
                    {
                        e.Handled = false;
                        return;
                    }
                }

                // MAC mode also accepts hex letters in either case, on top of digits.
                if (e.KeyChar.CompareTo('a') >= 0)
                {
                    if (e.KeyChar.CompareTo('f') <= 0)
                    {
                        e.Handled = false;
                        return;
                    }
                }

                if (e.KeyChar.CompareTo('A') >= 0)
                {
                    if (e.KeyChar.CompareTo('F') <= 0)
                    {
                        e.Handled = false;
                        return;
                    }
                }

                if (e.KeyChar == 0x08) { e.Handled = false; return; }

                // In MAC mode either '.' or '-' moves focus from boxes 0–4 to the next box. Typed
                // in box 5, it is simply discarded.
                if (e.KeyChar == '.' || e.KeyChar == '-')
                {
                    TextBox textBox = (TextBox)sender;

                    bool isFound = false;

                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            if (textBox == m_txtSec[i][j])
                            {
                                m_txtSec[i][j+1].Focus();
                                isFound = true;
                            }

                            if (isFound)
                            {
                                break;
                            }
                        }

                        if (isFound)
                        {
                            break;
                        }
                    }

                    e.Handled = true;
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Writes row iIdx to the module; the eight button handlers below pass 0–7. The password
        /// gate and success refresh work as in btnSecApplyMode.
        /// </summary>
        private void btnSecApply(int iIdx)
        {
            string  strPassword = "";

            if (!this.m_SecPwdPass) { this.m_SecPwdPass = UtPasswordUtility.Tool_VerifyPassword(this.adamUDP.AdamSeriesType, this.adamUDP.GetIP(), ref strPassword); }

            if (this.m_SecPwdPass)
            {
                bool isEnable        = m_chbxSec[iIdx].Checked;
                int iControlMethod   = -1;
                byte[] szAccessData  = new byte[6];
                int bVal;

                // The method comes from the panel's visibility rather than the radio buttons, so
                // it matches the layout of the last refresh even if the radio choice changed
                // without Apply mode.
                if (!panelSecurityMac.Visible) 
                {
                    iControlMethod   = 0x00;
                }
                else
                {
                    iControlMethod   = 0x01;
                }

                // All six boxes are packed in both modes, and an empty box counts as 0.
                for (int i = 0; i < 6; i++)
                {
                    if (iControlMethod == 0x00)
                    {
                        // Values are parsed as decimal. E.g. "300" stops with the range message
                        // before anything is sent to the module.
                        bVal = (m_txtSec[iIdx][i].Text.Length == 0) ? 0 : Convert.ToInt32(m_txtSec[iIdx][i].Text);

                        if (bVal > 255)
                        {
                            MessageBox.Show("The value is between 0~255.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                    else
                    {
                        // Values are parsed as hex, e.g. "c0" gives 192. MaxLength 2 limits typed
                        // input to at most "FF" = 255.
                        bVal = (m_txtSec[iIdx][i].Text.Length == 0) ? 0 : Convert.ToInt32(m_txtSec[iIdx][i].Text, 16);
                    }

                    // Convert.ToByte throws for any value outside 0–255.
                    szAccessData[i] = Convert.ToByte(bVal);
                }

                if (adamUDP.Configuration().SetAccessControl_Config(iIdx, isEnable, iControlMethod, szAccessData))
                {
                    MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    RefreshSecurity();
                }
                else
                {
                    MessageBox.Show("Failed to apply setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                if (!UtPasswordUtility.isCancelled()) { MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            }
        }

        private void btnSec0_Click(object sender, System.EventArgs e)
        {
            btnSecApply(0);
        }

        private void btnSec1_Click(object sender, System.EventArgs e)
        {
            btnSecApply(1);
        }

        private void btnSec2_Click(object sender, System.EventArgs e)
        {
            btnSecApply(2);
        }

        private void btnSec3_Click(object sender, System.EventArgs e)
        {
            btnSecApply(3);
        }

        private void btnSec4_Click(object sender, System.EventArgs e)
        {
            btnSecApply(4);
        }

        private void btnSec5_Click(object sender, System.EventArgs e)
        {
            btnSecApply(5);
        }

        private void btnSec6_Click(object sender, System.EventArgs e)
        {
            btnSecApply(6);
        }

        private void btnSec7_Click(object sender, System.EventArgs e)
        {
            btnSecApply(7);
        }

        private void btnSecAll_Click(object sender, System.EventArgs e)
        {
            // Writes all eight rows in order with one password check and one message at the end.
            // isOK starts true, so the success branch is taken if every write succeeds.
            bool isOK            = true;
            string strPassword   = "";

            if (!this.m_SecPwdPass) { this.m_SecPwdPass = UtPasswordUtility.Tool_VerifyPassword(this.adamUDP.AdamSeriesType, this.adamUDP.GetIP(), ref strPassword); }

            if (this.m_SecPwdPass)
            {
                for (int k = 0; k < 8; k++)
                {

                    bool isEnable        = m_chbxSec[k].Checked;
                    int iControlMethod   = -1;
                    byte[] szAccessData  = new byte[6];
                    int bVal             = 0;

                    if (!panelSecurityMac.Visible)
                    {
                        iControlMethod   = 0x00;
                    }
                    else
                    {
                        iControlMethod   = 0x01;
                    }

                    for (int i = 0; i < 6; i++)
                    {
                        if (iControlMethod == 0x00)
                        {
                            bVal = (m_txtSec[k][i].Text.Length == 0) ? 0 : Convert.ToInt32(m_txtSec[k][i].Text);

                            // A value over 255 in row k returns at once: rows 0 to k-1 have
                            // already been written to the module, and no refresh runs.
                            if (bVal > 255)
                            {
                                MessageBox.Show("The value is between 0~255.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                return;
                            }
                        }
                        else
                        {
                            bVal = (m_txtSec[k][i].Text.Length == 0) ? 0 : Convert.ToInt32(m_txtSec[k][i].Text, 16);
                        }

                        szAccessData[i] = Convert.ToByte(bVal);
                    }

                    // isOK holds only the latest write result. Breaking on false leaves the later
                    // rows unsent and leads to the failure message.
                    isOK = adamUDP.Configuration().SetAccessControl_Config(k, isEnable, iControlMethod, szAccessData);

                    if (!isOK)
                    {
                        break;
                    }
                }
            }
            else
            {
                if (!UtPasswordUtility.isCancelled()) { MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
                return;
            }

            if (isOK)
            {
                MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                RefreshSecurity();
            }
            else
            {
                MessageBox.Show("Failed to apply setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void panelBackDoor1_DoubleClick(object sender, EventArgs e)
        {            
            // The first panel's Tag is set to true only while the second panel's Tag is still
            // null.
            if (panelBackDoor2.Tag == null)
            {
                panelBackDoor1.Tag = true;
            }
        }

        private void panelBackDoor2_DoubleClick(object sender, EventArgs e)
        {
            // The second panel turns red and gets Tag true only after the first panel's Tag is
            // true, so the double-clicks must come in the order panel 1, then panel 2.
            if (panelBackDoor1.Tag != null && (Boolean)panelBackDoor1.Tag)
            {
                panelBackDoor2.Tag       = true;  
                panelBackDoor2.BackColor = Color.Red;
            }
        }

        public void SetAccessControlTabPage()
        {
            // Switches to the tab at index 7 of tabControlMain, and then rereads access control
            // from the module.
            tabControlMain.SelectedIndex = 7;
            this.RefreshSecurity();
        }

        /// <summary>
        /// Lets through only digits and backspace. Every other typed character, including '-' and
        /// '.', is discarded.
        /// </summary>
        private void numUD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.CompareTo('0') >= 0)
            {
                if (e.KeyChar.CompareTo('9') <= 0)
                {
                    e.Handled = false;
                    return;
                }
            }

            if (e.KeyChar == 0x08) 
            { 
                e.Handled = false; 
                return; 
            }

            e.Handled = true;
        }
    }
}

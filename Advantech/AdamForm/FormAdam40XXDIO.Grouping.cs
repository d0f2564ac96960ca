/*
 * Drives the digital-output grouping and diagnostic controls of the DIO form. It reads per-channel
 * DO diagnostic flags, group enable flags and group values through helper calls, and shows them as
 * text box colours, check boxes, button enabling, and button text and tags. The layout depends on
 * m_iDITotal: when the module has DI channels, group controls 4–7 and channel buttons 8–15 are
 * used; otherwise groups 0–3 and channels 0–7. The two click handlers stop timer1 while they
 * write, then re-read the device on success so the controls match what was written.
 */
using Advantech.Adam;
using System;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    public partial class FormAdam40XXDIO : System.Windows.Forms.Form
    {
        /// <summary>
        /// Turns exactly eight per-channel flags into readable text, where a true flag marks that
        /// DO as abnormal. For example, flags true at 1 and 5 give "[DO1,DO5] abnormal", and all
        /// false gives "All normal". Any other array length returns false with an empty status.
        /// </summary>
        private bool CheckIndividualDoDiagnosticStatus(bool[] bData, out string status)
        {
            string strStatus = "";
            bool bConfirm = false;
            if (bData.Length == 8)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (bData[i])
                    {
                        if (strStatus.Length > 0)
                            strStatus += ",";
                        strStatus += "DO" + Convert.ToString(i);
                    }
                }
                if (strStatus.Length > 0)
                    strStatus = "[" + strStatus + "] abnormal";
                else
                    strStatus = "All normal";
                bConfirm = true;
            }
            status = strStatus;
            return bConfirm;
        }

        /// <summary>
        /// Chooses how to decode the DO diagnostic flags by module type, then colours and fills
        /// txtSource. For any type other than PET_4150 or PET_4168, bConfirm stays false, so the
        /// box gets neutral colours and empty text. Returns whether a status was decoded.
        /// </summary>
        private bool RefreshSRC()
        {
            string strStatus = "";
            bool bConfirm = false;
            if (m_Adam4000Type == Adam.Adam4000Type.PET_4150)
            {
                // Only a result of exactly 1 for the 4.0f check selects per-channel decoding. Any
                // other result falls back to the grouping decoding of the same flag array.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.0f) == 1)
                {
                    bool[] bAry;
                    if (GetDoDiagnosticStatus(out bAry))
                    {
                        bConfirm = CheckIndividualDoDiagnosticStatus(bAry, out strStatus);
                    }
                }
                else
                {
                    bool[] bAry;
                    if (GetDoDiagnosticStatus(out bAry))
                    {
                        bConfirm = CheckGroupingDoDiagnosticStatus(bAry, out strStatus);
                    }
                }
            }
            else if (m_Adam4000Type == Adam.Adam4000Type.PET_4168)
            {
                bool[] bAry;
                if (GetDoDiagnosticStatus(out bAry))
                {
                    bConfirm = CheckGroupingDoDiagnosticStatus(bAry, out strStatus);
                }
            }

            if (bConfirm)
            {
                // The colour depends on the exact "All normal" text from the check method. Any
                // other text, such as a list of abnormal channels, shows white on red.
                if (strStatus == "All normal")
                {
                    txtSource.BackColor = System.Drawing.Color.Lime;
                    txtSource.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    txtSource.BackColor = System.Drawing.Color.Red;
                    txtSource.ForeColor = System.Drawing.Color.White;
                }
            }
            else
            {
                // Reached when no check ran, the read failed, or the check returned false. The
                // text set below is whatever strStatus holds, which is empty when no check ran.
                txtSource.BackColor = System.Drawing.SystemColors.Control;
                txtSource.ForeColor = System.Drawing.Color.Black;
            }

            txtSource.Text = strStatus;
            return bConfirm;
        }

        private void RefreshGroupingStatus()
        {
            bool[] bAry;
            // One group per pair of DO channels, so 8 DOs give 4 groups. The returned array must
            // have exactly this length, or the read is reported as failed and no control changes.
            int iDoGrpCount = m_iDOTotal / 2;
            if (GetDoGroupingStatus(out bAry))
            {
                if (bAry.Length == iDoGrpCount)
                {
                    // Each group flag enables its group button and disables that pair's two
                    // channel buttons. A pair is therefore driven either as one group or channel
                    // by channel, never both ways at once.
                    if (m_iDITotal > 0)
                    {
                        cbxGroup4.Checked = bAry[0];
                        cbxGroup5.Checked = bAry[1];
                        cbxGroup6.Checked = bAry[2];
                        cbxGroup7.Checked = bAry[3];
                        btnGroup4.Enabled = bAry[0];
                        btnGroup5.Enabled = bAry[1];
                        btnGroup6.Enabled = bAry[2];
                        btnGroup7.Enabled = bAry[3];
                        btnCh8.Enabled = !bAry[0];
                        btnCh9.Enabled = !bAry[0];
                        btnCh10.Enabled = !bAry[1];
                        btnCh11.Enabled = !bAry[1];
                        btnCh12.Enabled = !bAry[2];
                        btnCh13.Enabled = !bAry[2];
                        btnCh14.Enabled = !bAry[3];
                        btnCh15.Enabled = !bAry[3];
                    }
                    else
                    {
                        cbxGroup0.Checked = bAry[0];
                        cbxGroup1.Checked = bAry[1];
                        cbxGroup2.Checked = bAry[2];
                        cbxGroup3.Checked = bAry[3];
                        btnGroup0.Enabled = bAry[0];
                        btnGroup1.Enabled = bAry[1];
                        btnGroup2.Enabled = bAry[2];
                        btnGroup3.Enabled = bAry[3];
                        btnCh0.Enabled = !bAry[0];
                        btnCh1.Enabled = !bAry[0];
                        btnCh2.Enabled = !bAry[1];
                        btnCh3.Enabled = !bAry[1];
                        btnCh4.Enabled = !bAry[2];
                        btnCh5.Enabled = !bAry[2];
                        btnCh6.Enabled = !bAry[3];
                        btnCh7.Enabled = !bAry[3];
                    }

                    // Keeps a copy of the flags in m_bDoGroupEnabled, indexed by group, after the
                    // controls are updated.
                    for (int i = 0; i < iDoGrpCount; i++)
                    {
                        m_bDoGroupEnabled[i] = bAry[i];
                    }
                }
                else
                {
                    // Text is appended, not replaced, so repeated failures pile up in the third
                    // status bar item until something else resets it.
                    m_statusBarMain.Items[2].Text += "GetDoGroupingStatus() failed;";
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetDoGroupingStatus() failed;";
            }
        }

        /// <summary>
        /// 1 and 0 are shown as they are. Any other value, for example 2 or -1, shows "0/1".
        /// </summary>
        private string GroupingValueString(int iValue)
        {
            if (iValue == 1)
                return "1";
            if (iValue == 0)
                return "0";
            return "0/1";
        }

        private void RefreshGroupingValue()
        {
            int[] iAry;
            int iDoGrpCount;
            // Expects eight values when DI channels exist and four otherwise. With DI, entries 4–7
            // become the text of btnGroup0–3 and entries 0–3 become the tags of btnGroup4–7.
            // Without DI, entries 0–3 only set the tags of btnGroup0–3, and the button text is
            // left unchanged. btnGroup_Click reads these tags as the current values.
            if (m_iDITotal > 0)
                iDoGrpCount = 8;
            else
                iDoGrpCount = 4;
            if (GetDioGroupingValue(out iAry))
            {
                if (iAry.Length == iDoGrpCount)
                {
                    if (m_iDITotal > 0)
                    {
                        btnGroup0.Text = GroupingValueString(iAry[4]);
                        btnGroup1.Text = GroupingValueString(iAry[5]);
                        btnGroup2.Text = GroupingValueString(iAry[6]);
                        btnGroup3.Text = GroupingValueString(iAry[7]);
                        btnGroup4.Tag = iAry[0];
                        btnGroup5.Tag = iAry[1];
                        btnGroup6.Tag = iAry[2];
                        btnGroup7.Tag = iAry[3];
                    }
                    else
                    {
                        btnGroup0.Tag = iAry[0];
                        btnGroup1.Tag = iAry[1];
                        btnGroup2.Tag = iAry[2];
                        btnGroup3.Tag = iAry[3];
                    }
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetDioGroupingValue() failed;";
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetDioGroupingValue() failed;";
            }
        }

        private void btnApplyGroup_Click(object sender, EventArgs e)
        {
            // timer1 stays stopped during the write and the modal message box. It is restarted at
            // the end on both the success and failure paths.
            timer1.Enabled = false;

            bool[] bGrp;
            // Sends the four check box states of the active bank as group enable flags. On
            // success, RefreshGroupingStatus re-reads the device so button enabling follows the
            // stored setting.
            if (m_iDITotal > 0)
                bGrp = new bool[4] { cbxGroup4.Checked, cbxGroup5.Checked, cbxGroup6.Checked, cbxGroup7.Checked };
            else
                bGrp = new bool[4] { cbxGroup0.Checked, cbxGroup1.Checked, cbxGroup2.Checked, cbxGroup3.Checked };

            if (SetDoGroupingStatus(bGrp))
            {
                MessageBox.Show("Set grouping done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                RefreshGroupingStatus();
            }
            else
            {
                MessageBox.Show("Set grouping failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            timer1.Enabled = true;
        }

        private void btnGroup_Click(object sender, EventArgs e)
        {
            // The cast assumes only Button controls are wired to this handler. The sender is
            // compared by reference with each group button to find which group to toggle.
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            timer1.Enabled = false;

            // The clicked group is toggled: tag "0" becomes true, and anything else becomes false.
            // Every other group keeps its current value, which is true only when its tag is "1".
            // For example, tags 1,0,1,0 with the second button clicked send
            // {true,true,true,false}. A tag such as 2 gives false whether clicked or not.
            bool[] bGrp = new bool[] { false, false, false, false };
            if (m_iDITotal > 0)
            {
                if (btnGroup4.Equals(btn))
                    bGrp[0] = (btnGroup4.Tag.ToString() == "0");
                else
                    bGrp[0] = (btnGroup4.Tag.ToString() == "1");
                if (btnGroup5.Equals(btn))
                    bGrp[1] = (btnGroup5.Tag.ToString() == "0");
                else
                    bGrp[1] = (btnGroup5.Tag.ToString() == "1");
                if (btnGroup6.Equals(btn))
                    bGrp[2] = (btnGroup6.Tag.ToString() == "0");
                else
                    bGrp[2] = (btnGroup6.Tag.ToString() == "1");
                if (btnGroup7.Equals(btn))
                    bGrp[3] = (btnGroup7.Tag.ToString() == "0");
                else
                    bGrp[3] = (btnGroup7.Tag.ToString() == "1");
            }
            else
            {
                if (btnGroup0.Equals(btn))
                    bGrp[0] = (btnGroup0.Tag.ToString() == "0");
                else
                    bGrp[0] = (btnGroup0.Tag.ToString() == "1");
                if (btnGroup1.Equals(btn))
                    bGrp[1] = (btnGroup1.Tag.ToString() == "0");
                else
                    bGrp[1] = (btnGroup1.Tag.ToString() == "1");
                if (btnGroup2.Equals(btn))
                    bGrp[2] = (btnGroup2.Tag.ToString() == "0");
                else
                    bGrp[2] = (btnGroup2.Tag.ToString() == "1");
                if (btnGroup3.Equals(btn))
                    bGrp[3] = (btnGroup3.Tag.ToString() == "0");
                else
                    bGrp[3] = (btnGroup3.Tag.ToString() == "1");
            }

            // On success, RefreshGroupingValue re-reads the values so the tags hold the new state
            // before the next click. On failure, the tags keep their old values.
            if (SetDoGroupingValue(bGrp))
            {
                MessageBox.Show("Set grouping DO done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                RefreshGroupingValue();
            }
            else
            {
                MessageBox.Show("Set grouping DO failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            timer1.Enabled = true;
        }
    }
}

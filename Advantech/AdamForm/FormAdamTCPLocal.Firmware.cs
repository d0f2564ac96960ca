/*
 * Implements the firmware page of this form. It shows or hides the HTML/JAR controls for the
 * selected device, lets the user pick firmware, HTML and JAR paths into text boxes, and runs a
 * firmware upgrade chosen from the device ID bytes, hardware type, file extension, file size and
 * the firmware version read from the device. Every method reads the current device as
 * adamList[m_iIndex], so m_iIndex must point at a valid AdamInformation before any handler runs.
 * The edit-HTML path fetches the device's page over HTTP, saves it under the startup folder, opens
 * an editor dialog and saves the edited text over the same file. That file's path is left in
 * txtHtml. The 5000-series routine checks the file and a five-character product tag near its end,
 * verifies the password, sends init commands, then shows a download dialog and a wait dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    public partial class FormAdamTCPLocal : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets the visibility of panelHtmlJar and btnEditHtml from DeviceID and HardwareType[1] in
        /// three branches. First byte 0x50 hides the panel. The listed 0x60 IDs show the panel,
        /// with the edit button only for second bytes 0x50, 0x51 and 0x60 on hardware type 0x02.
        /// Any other ID shows the panel, unless it is 0x22 or 0x24, and the edit button follows
        /// HardwareType[1]. Example: DeviceID {0x60,0x52} with HardwareType[1] 0x02 gives a visible
        /// panel and a hidden edit button, because 0x52 is not in the inner list.
        /// </summary>
        void RefreshFirmware01(AdamInformation adamObject)
        {
            // Only the first byte is tested here, so any second byte with first byte 0x50 takes
            // this branch; btnEditHtml keeps whatever visibility it had before.
            if (adamObject.DeviceID[0] == 0x50)
            {		// ADAM4560T
                panelHtmlJar.Visible = false;
            }
            else if ((adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x15) ||		// ADAM6015
                (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x17) ||			// ADAM6017
                (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x18) ||			// ADAM6018
                (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x50) ||			// ADAM6050
                 (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x51) ||			// ADAM6051
                 (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x52) ||			// ADAM6052
                 (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x60))			// ADAM6060
            {
                // These models support HTML/JAR download	
                panelHtmlJar.Visible = true;
                // Hidden first so that only the subset tested just below turns it back on; without
                // this the button would keep its state from a previously selected device.
                btnEditHtml.Visible = false;
                // Both the hardware-type byte and one of three device IDs must match; the edit
                // button is shown only for the IDs that WriteHTML and btnEditHtml_Click can map to
                // a file and an Adam6000Type.
                if (adamObject.HardwareType[1] == 0x02 &&
                    ((adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x50) ||			// ADAM6050
                    (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x51) ||			// ADAM6051
                    (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x60)))			// ADAM6060

                {
                    btnEditHtml.Visible = true;
                }
            }



            else
            {				// These models don't support HTML/JAR download
                // Reached by every ID not matched above, including unknown ones. Those get the
                // panel by default, and the edit button depends only on the hardware type.
                if ((adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x22) ||
                    (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x24)
                    )
                {
                    // As in the 0x50 branch, btnEditHtml is not touched when the panel is hidden.
                    panelHtmlJar.Visible = false;
                }
                else
                {
                    panelHtmlJar.Visible = true;
                    // Unlike the branch above, this decides the button from the hardware type
                    // alone, with no device ID subset.
                    if (adamObject.HardwareType[1] == 0x02)
                    {
                        btnEditHtml.Visible = true;
                    }
                    else
                    {
                        btnEditHtml.Visible = false;
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds the upload-type list from scratch on every refresh; Clear keeps repeated
        /// refreshes from stacking duplicate entries. The adamObject argument is not read, so every
        /// device gets the same four entries, with the firmware entry preselected.
        /// </summary>
        private void RefreshFirmware02(AdamInformation adamObject)
        {
            // support firmware file, HTML file, JAR file
            cbxUploadType.Items.Clear();
            // Each ComboItem bundles the label, the command string, the file-dialog filter, a
            // number and the DownloadType. The command here is the same "$01D\r" that
            // Upgrade5000TCPFirmware sends before its download dialog.
            cbxUploadType.Items.Add(new ComboItem("Firmware File", "$01D\r", "Firmware files (*.bin)|*.bin|Core firmware files(*.hex)|*.hex", 5000, DownloadType.Firmware));
            cbxUploadType.Items.Add(new ComboItem("JAR File", "$01D1\r", "Jar files (*.jar)|*.jar", 0, DownloadType.Jar));
            cbxUploadType.Items.Add(new ComboItem("HTML File", "$01D2\r", "Html files (*.htm;*.html)|*.htm;*.html", 0, DownloadType.Html));
            cbxUploadType.Items.Add(new ComboItem("Module Information", "$01DI\r", "XML files (*.xml)|*.xml", 5000, DownloadType.ModuleInfo));
            // Selecting index 0 after filling makes the firmware entry the default; setting it
            // before the Add calls would throw because the list would still be empty.
            cbxUploadType.SelectedIndex = 0;
        }

        /// <summary>
        /// Entry point for refreshing the firmware page for the device at m_iIndex.
        /// </summary>
        private void RefreshFirmware()
        {
            AdamInformation adamObject = (AdamInformation)adamList[m_iIndex];


            // Status pane 2 is where btnUpgrade_Click appends its 5000-series version error, so
            // clearing it first drops messages left from an earlier device.
            m_statusBarMain.Items[2].Text = string.Empty;
            RefreshFirmware01(adamObject);
            RefreshFirmware02(adamObject);
        }

        /// <summary>
        /// Chooses a file-dialog filter from the device ID; the ".hex" option is offered only for
        /// second bytes 0x15, 0x17, 0x18, 0x22 and 0x24, the families whose branches in
        /// btnUpgrade_Click test for that extension.
        /// </summary>
        private void btnLoadFirmware_Click(object sender, System.EventArgs e)
        {
            AdamInformation adamObject = (AdamInformation)adamList[m_iIndex];
            // A fresh dialog replaces the shared openFileDialog1 field on each click, so filter
            // settings from the HTML or JAR pickers do not carry over.
            openFileDialog1 = new OpenFileDialog();
            if ((adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x15) ||
                (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x17) ||
                (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x18)
                || (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x22)
                || (adamObject.DeviceID[0] == 0x60 && adamObject.DeviceID[1] == 0x24)
                )
            {
                openFileDialog1.Filter = "Firmware files (*.bin)|*.bin|Core firmware files(*.hex)|*.hex|All files (*.*)|*.*";
            }
            else
            {
                openFileDialog1.Filter = "Firmware files (*.bin)|*.bin|All files (*.*)|*.*";
            }
            // FilterIndex is 1-based, so the ".bin" filter is selected first.
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result writes the path; cancelling leaves any earlier txtFirmware
                // value in place.
                txtFirmware.Text = openFileDialog1.FileName;
            }

        }

        /// <summary>
        /// Puts the chosen HTML file path into txtHtml, the same box WriteHTML fills after editing,
        /// so a picked file and an edited one share one slot.
        /// </summary>
        private void btnLoadHtml_Click(object sender, System.EventArgs e)
        {
            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Html files (*.htm;*.html)|*.htm;*.html|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtHtml.Text = openFileDialog1.FileName;
            }
        }

        private bool QueryHTML(string i_sURL, out string o_strHTML)
        {
            // Assigned before the try because an out parameter must be set on every return,
            // including the false one from the catch.
            o_strHTML = "";
            StreamReader sr = null;
            try
            {
                //To assign whole URL string 
                System.Net.WebRequest webreq = System.Net.WebRequest.Create("http://" + i_sURL);
                System.Net.WebProxy webProxy = new System.Net.WebProxy("myproxy", 80);
                webProxy.BypassProxyOnLocal = true;
                // GetResponse blocks until the device answers or the request fails; a failure
                // throws and lands in the catch.
                sr = new StreamReader(webreq.GetResponse().GetResponseStream(), System.Text.Encoding.Default);
                string sRead = "";
                int i = 0;
                // ReadLine returns null at end of stream. Each line is re-terminated with "\n"
                // alone, so CRLF line ends become LF and the text always ends with one "\n" if any
                // line was read.
                while (sRead != null)
                {
                    i++;
                    sRead = sr.ReadLine();
                    // The inner null test keeps the final null read from being appended.
                    if (sRead != null)
                        o_strHTML += sRead + "\n";
                }
            }
            catch
            {
                return false;
            }
            // Reached only on success; the reader is closed here after the whole body has been
            // read.
            if (sr != null)
            {
                sr.Close();
                sr = null;
            }
            return true;
        }

        /// <summary>
        /// Saves the given text to a fixed per-device .htm path under
        /// Application.StartupPath\Firmware and points txtHtml at it. Only device second bytes
        /// 0x50, 0x51 and 0x60 have a path; any other ID returns false without writing.
        /// </summary>
        private bool WriteHTML(string i_strHTML)
        {
            FileStream fs = null;
            StreamWriter sw = null;

            string target = i_strHTML;
            string temppath = "";
            try
            {
                // Reads the device inside the try, so a bad m_iIndex or cast also ends in the
                // catch and a false return.
                AdamInformation theAdam = (AdamInformation)adamList[m_iIndex];
                if (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x50)
                {
                    temppath = Application.StartupPath + @"\Firmware\ADAM6050W\ADAM6050W.htm";
                }
                else if (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x51)
                {
                    temppath = Application.StartupPath + @"\Firmware\ADAM6051W\ADAM6051W.htm";
                }
                else if (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x60)
                {
                    temppath = Application.StartupPath + @"\Firmware\ADAM6060W\ADAM6060W.htm";
                }
                else
                {
                    return false;
                }
                if (fs == null)
                {
                    // FileMode.Create truncates an existing file or creates a new one, so each
                    // call replaces the previous copy. A missing Firmware subfolder throws here
                    // and returns false.
                    fs = new FileStream(temppath, FileMode.Create);
                }
                if (sw == null)
                {
                    sw = new StreamWriter(fs, System.Text.Encoding.Default);
                }
                // The writer uses Encoding.Default, the same encoding QueryHTML read with.
                sw.Write(target);
                if (sw != null)
                {
                    // The writer is closed before the stream so its buffered text is flushed into
                    // the file first.
                    sw.Close();
                    sw = null;
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                // Set only after a successful write, so txtHtml never points at a half-written
                // file from this method.
                txtHtml.Text = temppath;
                return true;
            }
            catch
            {
                // On any failure both objects are closed in the same writer-then-stream order, and
                // the method falls through to return false.
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Downloads the device's web page, saves a copy, lets the user edit it in
        /// FormJavaOutlookDesign, then saves the result. The IP is formatted from the first four
        /// bytes of theAdam.IP in dotted-decimal form.
        /// </summary>
        private void btnEditHtml_Click(object sender, System.EventArgs e)
        {
            AdamInformation theAdam = (AdamInformation)adamList[m_iIndex];
            byte[] address;
            string ipAddress;
            address = theAdam.IP;
            ipAddress = String.Format("{0}.{1}.{2}.{3}", address[0], address[1], address[2], address[3]);

            string strHtml;
            Adam6000Type adamType;
            // Only the three IDs WriteHTML knows map to an Adam6000Type; any other ID returns with
            // no message.
            if (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x50)
            {
                adamType = Adam6000Type.Adam6050W;
            }
            else if (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x51)
            {
                adamType = Adam6000Type.Adam6051W;
            }
            else if (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x60)
            {
                adamType = Adam6000Type.Adam6060W;
            }
            else
            {
                return;
            }

            // Each failing stage shows its own error: download, first save, or saving the edited
            // text.
            if (QueryHTML(ipAddress, out strHtml))
            {
                // The unedited page is saved before the editor opens, so txtHtml already holds a
                // valid file even if the user cancels the dialog.
                if (WriteHTML(strHtml))
                {
                    FormJavaOutlookDesign dlg = new FormJavaOutlookDesign(adamType, strHtml);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // GetModifiedHTML is read only on OK; on any other result the saved copy
                        // stays unedited.
                        string mhtml = dlg.GetModifiedHTML();
                        if (!WriteHTML(mhtml))
                        {
                            // Clearing txtHtml on a failed second write keeps a later download
                            // from picking up the stale unedited file.
                            txtHtml.Text = "";
                            MessageBox.Show("Failed to write HTML file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                    dlg = null;
                }
                else
                {
                    MessageBox.Show("Failed to write HTML file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Failed to download HTML file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Puts the chosen JAR path into txtJar; as with the other pickers, cancelling keeps the
        /// old path.
        /// </summary>
        private void btnLoadJar_Click(object sender, System.EventArgs e)
        {
            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Jar files (*.jar)|*.jar|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtJar.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// After a yes/no confirmation, sends the upgrade to one of several routines by device ID.
        /// The branches are first byte 0x50, then 0x60 with second byte 0x15/0x17/0x18, 0x22/0x24,
        /// 0x50/0x51/0x52/0x60/0x66, and every other ID last.
        /// </summary>
        private void btnUpgrade_Click(object sender, System.EventArgs e)
        {
            string strConfirmation = "Download file(s)?";
            string strTitle = "Confirm";
            MessageBoxButtons messageBoxButton = MessageBoxButtons.YesNo;
            string strVer, strPass;
            float fVer;
            int iSub;
            if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this, strConfirmation, strTitle, messageBoxButton, MessageBoxIcon.Question))
            {
                AdamInformation theAdam = (AdamInformation)adamList[m_iIndex];
                // Only the first byte is tested, matching the same check in RefreshFirmware01.
                if (theAdam.DeviceID[0] == 0x50)
                {		//ADAM-4560T
                    // The result selects the routine variant: -1 is failure, 1 or 3 run
                    // Upgrade5000TCPFirmware(1), and any other value runs
                    // Upgrade5000TCPFirmware(0).
                    int iResult = UtClass.ChkFwSup_5kTCP(ref this.adamUDP, 1.422f);
                    if (iResult != -1)
                    {
                        if (iResult == 1 || iResult == 3)
                        {
                            Upgrade5000TCPFirmware(1);			//Upgrade DHCP firmware
                        }
                        else
                        {
                            Upgrade5000TCPFirmware(0);			//Upgrade Non-DHCP firmware
                        }
                    }
                    else
                    {
                        // This failure goes to status pane 2 instead of a dialog; RefreshFirmware
                        // clears it.
                        this.m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
                        return;
                    }
                }
                else if ((theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x15) ||		//ADAM-6015
                    (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x17) ||			//ADAM-6017
                    (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x18))				//ADAM-6018
                {
                    string strDeviceIDRef;
                    // Builds two uppercase hex digits per byte; for example {0x60,0x17} gives
                    // "6017".
                    strDeviceIDRef = theAdam.DeviceID[0].ToString("X02") + theAdam.DeviceID[1].ToString("X02");
                    if (txtFirmware.Text.Length != 0)
                    {
                        System.IO.FileInfo file = new System.IO.FileInfo(txtFirmware.Text);
                        // Only the exact spellings ".hex" and ".HEX" match; any other spelling
                        // falls to the .bin path below.
                        if (file.Extension == ".hex" || file.Extension == ".HEX")
                        {
                            if (MessageBox.Show("The firmware file you choose is for ADuC-824 download.\nThe HTML and JAR files will be ignored.\nAre you sure?",
                                                "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                == DialogResult.Yes)
                            {
                                Upgrade6000ADUFirmware();
                            }
                        }
                        else
                        {
                            // Reads the version from the device and splits it into strPass, fVer
                            // and iSub; every later choice in this branch depends on an empty
                            // strPass and fVer against 2.02.
                            if (adamUDP.Configuration().GetFirmwareVer(out strVer))
                            {
                                Configuration.ParseVersion(ref strVer, out strPass, out fVer, out iSub);
                                // A file exactly m_Adam6000TCPSize_NewStyle bytes long takes the
                                // NewStyle routine. Its second argument is false only when strPass
                                // is empty and fVer is at least 2.02. For example, fVer 2.05 with
                                // empty strPass passes false, and 1.90 passes true.
                                if (IsValidBinFile(m_Adam6000TCPSize_NewStyle))
                                {
                                    if (strPass == "")
                                    {
                                        if (fVer >= 2.02f)
                                        {
                                            Upgrade6000TCPFirmware_NewStyle(strDeviceIDRef, false);
                                        }
                                        else
                                        {
                                            Upgrade6000TCPFirmware_NewStyle(strDeviceIDRef, true);
                                        }
                                    }
                                    else
                                    {
                                        Upgrade6000TCPFirmware_NewStyle(strDeviceIDRef, true);
                                    }
                                }
                                else
                                {
                                    // A file exactly m_Adam6000TCPSize bytes long takes the older
                                    // routine. If strPass is empty and fVer is 2.02 or higher, it
                                    // is allowed only through the back-door path; otherwise
                                    // Upgrade6000TCPFirmware runs.
                                    if (IsValidBinFile(m_Adam6000TCPSize))
                                    {
                                        if (strPass == "")
                                        {
                                            if (fVer >= 2.02f)
                                            {
                                                // The null tests come first so the (bool) unboxing
                                                // casts never see a null Tag; && stops at the first
                                                // false. All three conditions must hold, including
                                                // panelBackDoor2 being red.
                                                if (panelBackDoor1.Tag != null && panelBackDoor2.Tag != null &&
                                                    (bool)panelBackDoor1.Tag && (bool)panelBackDoor2.Tag && panelBackDoor2.BackColor == Color.Red)
                                                {
                                                    if (MessageBox.Show("Note:RoHS h/w can't download non-RoHS firmware!\nAre you sure to continue?",
                                                        "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        // Returns right away so nothing after the back-door
                                                        // upgrade runs. A "No" answer falls out of the if,
                                                        // and no upgrade runs.
                                                        Upgrade6000TCPFirmware_BackDoor(strDeviceIDRef);
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("The version of the firmware has to be at least 2.02!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                                    return;

                                                }
                                            }
                                            else
                                            {
                                                Upgrade6000TCPFirmware(strDeviceIDRef);
                                            }
                                        }
                                        else
                                        {
                                            Upgrade6000TCPFirmware(strDeviceIDRef);
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the file matches neither size.
                                        // IsValidBinFile shows no dialog for those two sizes, so
                                        // this is the only size message for a wrong-size file.
                                        MessageBox.Show("The file size is illegal!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("GetFirmwareVer() failed;", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        // With no firmware path, only the version decides: an empty strPass picks
                        // NewStyle(false) at 2.02 and above or the older routine below it. A
                        // non-empty strPass requires a file.
                        if (adamUDP.Configuration().GetFirmwareVer(out strVer))
                        {
                            Configuration.ParseVersion(ref strVer, out strPass, out fVer, out iSub);
                            if (strPass == "")
                            {
                                if (fVer >= 2.02f)
                                {
                                    Upgrade6000TCPFirmware_NewStyle(strDeviceIDRef, false);
                                }
                                else
                                {
                                    Upgrade6000TCPFirmware(strDeviceIDRef);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please select OEM-firmware file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            MessageBox.Show("GetFirmwareVer() failed;");
                        }
                    }
                }
                else if ((theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x22) ||		//ADAM-6022
                    (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x24))			//ADAM-6024
                {
                    // Same "60xx" reference string as the branch above, passed to the EVA routine.
                    string strDeviceIDRef;
                    strDeviceIDRef = theAdam.DeviceID[0].ToString("X02") + theAdam.DeviceID[1].ToString("X02");

                    if (txtFirmware.Text.Length != 0)
                    {
                        System.IO.FileInfo file = new System.IO.FileInfo(txtFirmware.Text);

                        // A ".hex" file goes to the ADU routine only after a second confirmation;
                        // a "No" answer ends the click with nothing sent.
                        if (file.Extension == ".hex" || file.Extension == ".HEX")
                        {
                            if (MessageBox.Show("The firmware file you choose is for ADuC-824 download.\nThe HTML and JAR files will be ignored.\nAre you sure?",
                                                "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                == DialogResult.Yes)
                            {
                                Upgrade6000ADUFirmware();
                            }
                        }
                        else
                        {
                            // Any other extension, and below an empty path, uses the EVA routine
                            // with no size or version check here.
                            Upgrade6000EVAFirmware(strDeviceIDRef);
                        }
                    }
                    else
                    {
                        Upgrade6000EVAFirmware(strDeviceIDRef);
                    }
                }
                else if ((theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x50) ||
                    (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x51) ||
                    (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x52) ||
                    (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x60) ||
                    (theAdam.DeviceID[0] == 0x60 && theAdam.DeviceID[1] == 0x66))			// ADAM6066

                {
                    string strDeviceIDRef;
                    strDeviceIDRef = theAdam.DeviceID[0].ToString("X02") + theAdam.DeviceID[1].ToString("X02");

                    // Hardware type 0x02 appends "W", for example "6050W", and skips every file
                    // and version check in this method.
                    if (theAdam.HardwareType[1] == 0x02)
                    {
                        strDeviceIDRef += "W";
                        Upgrade6000WFirmware(strDeviceIDRef);
                    }
                    else
                    {
                        // Mirrors the 0x15/0x17/0x18 branch with one difference. A NewStyle-size
                        // file with empty strPass and fVer below 2.02 goes to
                        // Upgrade6000TCPFirmware instead of NewStyle(true).
                        if (txtFirmware.Text.Length != 0)
                        {
                            if (adamUDP.Configuration().GetFirmwareVer(out strVer))
                            {
                                Configuration.ParseVersion(ref strVer, out strPass, out fVer, out iSub);
                                if (IsValidBinFile(m_Adam6000TCPSize_NewStyle))
                                {
                                    if (strPass == "")
                                    {
                                        if (fVer >= 2.02f)
                                        {
                                            Upgrade6000TCPFirmware_NewStyle(strDeviceIDRef, false);
                                        }
                                        else
                                        {
                                            Upgrade6000TCPFirmware(strDeviceIDRef);
                                        }
                                    }
                                    else
                                    {
                                        Upgrade6000TCPFirmware_NewStyle(strDeviceIDRef, true);
                                    }
                                }
                                else
                                {
                                    if (IsValidBinFile(m_Adam6000TCPSize))
                                    {
                                        if (strPass == "")
                                        {
                                            if (fVer >= 2.02f)
                                            {
                                                if (panelBackDoor1.Tag != null && panelBackDoor2.Tag != null &&
                                                    (bool)panelBackDoor1.Tag && (bool)panelBackDoor2.Tag && panelBackDoor2.BackColor == Color.Red)
                                                {
                                                    if (MessageBox.Show("Note:RoHS h/w can't download non-RoHS firmware!\nAre you sure to continue?",
                                                        "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        // As in the earlier branch, the back-door upgrade
                                                        // returns at once, and a "No" answer ends the click
                                                        // with nothing sent.
                                                        Upgrade6000TCPFirmware_BackDoor(strDeviceIDRef);
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("The version of the firmware has to be at least 2.04!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                                    return;

                                                }
                                            }
                                            else
                                            {
                                                Upgrade6000TCPFirmware(strDeviceIDRef);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            Upgrade6000TCPFirmware(strDeviceIDRef);
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the file is neither of the two legal sizes.
                                        MessageBox.Show("The file size is illegal!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("GetFirmwareVer() failed;", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            // No file chosen: same version-only routing as the no-file case in the
                            // 0x15/0x17/0x18 branch.
                            if (adamUDP.Configuration().GetFirmwareVer(out strVer))
                            {
                                Configuration.ParseVersion(ref strVer, out strPass, out fVer, out iSub);
                                if (strPass == "")
                                {
                                    if (fVer >= 2.02f)
                                    {
                                        Upgrade6000TCPFirmware_NewStyle(strDeviceIDRef, false);
                                    }
                                    else
                                    {
                                        Upgrade6000TCPFirmware(strDeviceIDRef);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Please select OEM-firmware file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("GetFirmwareVer() failed;");
                            }
                        }
                    }
                }
                else
                {    // for new TCP only product
                    // Catches every ID not matched above, including first bytes other than 0x50
                    // and 0x60. Routing here uses only the hardware type, with no file, size or
                    // version check.
                    string strDeviceIDRef;
                    strDeviceIDRef = theAdam.DeviceID[0].ToString("X02") + theAdam.DeviceID[1].ToString("X02");
                    if (theAdam.HardwareType[1] == 0x02)
                    {
                        strDeviceIDRef += "W";
                        Upgrade6000WFirmware(strDeviceIDRef);
                    }
                    else
                    {
                        Upgrade6000TCPFirmware(strDeviceIDRef);
                    }
                }

            }
        }

        /// <summary>
        /// Upgrades a 5000-series unit; i_iType 1 sets bVersion, which adds the "#01GD1\r" command
        /// and a downgrade guard. The file must be chosen and must exist. The firmware is checked
        /// by one of two paths picked from HardwareType. The product tag is checked, the password
        /// verified, then "$01D\r" is sent and FormDownload runs.
        /// </summary>
        private void Upgrade5000TCPFirmware(int i_iType)
        {
            string strCmd;
            string strResp;
            byte[] restoreVersion;
            FormDownload dlg;
            bool bVersion = false;
            bool bDHCP = false;
            int iLength;
            // iLength counts the bytes after the product tag at the end of the file: 4 on the
            // first hardware path, 4 plus FwVer.Length on the other.
            int iFwVerLength = 4;

            AdamInformation theAdam = (AdamInformation)adamList[m_iIndex];
            // Pre-sized so restoreVersion has a value on the HardwareType {0,100} path, where no
            // out call fills it.
            restoreVersion = new byte[theAdam.FwVer.Length];

            if (i_iType == 1) { bVersion = true; }

            if (txtFirmware.Text.Length == 0)
            {
                MessageBox.Show("Please select the firmware file first!", "Warning");
                return;
            }
            if (!System.IO.File.Exists(txtFirmware.Text))
            {
                MessageBox.Show("The firmware file does not exist!", "Warning");
                return;
            }

            // HardwareType {0,100} uses a checksum-only check; a failed check is still allowed to
            // continue unless bVersion is set without the back-door flags.
            if (theAdam.HardwareType[0] == 0 && theAdam.HardwareType[1] == 100)
            {
                iLength = iFwVerLength;
                if (CheckFirmwareCheckSum(false))
                {
                    bDHCP = true;
                }
                else
                {
                    bDHCP = false;

                    // The back-door flags must all be set for a failed checksum to proceed when
                    // bVersion is true; any unset Tag, or a panelBackDoor2 colour other than red,
                    // stops here.
                    if (bVersion &&
                        (panelBackDoor1.Tag == null || panelBackDoor2.Tag == null ||
                        !(bool)panelBackDoor1.Tag || !(bool)panelBackDoor2.Tag ||
                        !(panelBackDoor2.BackColor == Color.Red)))
                    {
                        MessageBox.Show("User can not downgrade the older firmware! Please contact with Application Engineer support.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }

                }
            }
            else
            {
                iLength = iFwVerLength + theAdam.FwVer.Length;
                // On the other hardware path both version and checksum must pass; failure returns
                // with no message from this method, and on success restoreVersion holds the
                // version read from the file.
                if (CheckFirmwareVersionAndCheckSum(true, out restoreVersion))
                {
                    bDHCP = true;
                }
                else
                {
                    bDHCP = false;
                    return;
                }
            }

            // Reads the whole file and takes the five bytes ending at index Length-1-iLength as
            // ASCII. For a 1000-byte file with iLength 4, that is bytes 991 to 995. A file shorter
            // than iLength+5 bytes gives a negative index and throws.
            if (bDHCP && txtFirmware.Text.Length != 0)
            {
                System.IO.FileInfo file = new System.IO.FileInfo(txtFirmware.Text);
                System.IO.FileStream fs = new System.IO.FileStream(txtFirmware.Text, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader reader = new System.IO.BinaryReader(fs);
                byte[] fimwareByte = reader.ReadBytes((int)file.Length);
                byte[] productIDByte = new byte[5];
                fs.Close();
                reader.Close();
                productIDByte[0] = fimwareByte[(int)file.Length - 1 - iLength - 4];
                productIDByte[1] = fimwareByte[(int)file.Length - 1 - iLength - 3];
                productIDByte[2] = fimwareByte[(int)file.Length - 1 - iLength - 2];
                productIDByte[3] = fimwareByte[(int)file.Length - 1 - iLength - 1];
                productIDByte[4] = fimwareByte[(int)file.Length - 1 - iLength];
                string productID = System.Text.Encoding.ASCII.GetString(productIDByte, 0, 5);
                DialogResult dlgResult = DialogResult.Yes;
                // A mismatched tag only asks; answering Yes continues with the wrong tag.
                if (productID != "5kTCP")
                {
                    dlgResult = MessageBox.Show("The firmware module '" + productID + "' does not match the target device '5kTCP'!\nContinue anyway?",
                        "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (dlgResult == DialogResult.No) { return; }
            }

            string strPass = "";
            if (UtPasswordUtility.Tool_VerifyPassword(this.adamUDP.AdamSeriesType, this.adamUDP.GetIP(), ref strPass))
            {
                // Repaints the form after the password dialog closes, before the blocking
                // transactions below.
                this.Update();

                if (bVersion)
                {
                    // Sent only for type 1; if it fails, the later "$01D\r" command is never sent.
                    strCmd = "#01GD1\r";
                    if (!adamUDP.AdamTransaction(strCmd, out strResp))
                    {
                        MessageBox.Show("Failed to send init command(1)!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }

                strCmd = "$01D\r";
                if (adamUDP.AdamTransaction(strCmd, out strResp))
                {
                    // The extra argument 5 is passed only when the checksum or version check
                    // passed (bDHCP).
                    if (bDHCP)
                        dlg = new FormDownload(txtFirmware.Text, this.adamUDP.GetIP(), Adam_FirmwareType.ADAM5000, 5);
                    else
                        dlg = new FormDownload(txtFirmware.Text, this.adamUDP.GetIP(), Adam_FirmwareType.ADAM5000);
                    dlg.ShowDialog();
                    dlg.Dispose();
                    // True only on the second hardware path, where iLength exceeds FwVer.Length.
                    // It stores the version read from the file in both theAdam and the list entry.
                    if (dlg.Succeed && iLength > theAdam.FwVer.Length)
                    {
                        theAdam.FwVer = restoreVersion;
                        ((AdamInformation)adamList[m_iIndex]).FwVer = theAdam.FwVer;
                    }
                    dlg = null;
                    // The wait dialog runs after every attempt that reached the download dialog,
                    // whether it succeeded or not.
                    FormWait fw = new FormWait(10000);
                    fw.ShowDialog();
                    fw.Dispose();
                }
                else
                {
                    MessageBox.Show("Failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // A cancelled password prompt ends silently; any other failure shows the utility's
                // last error.
                if (!UtPasswordUtility.isCancelled())
                {
                    MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }


        }
        /// <summary>
        /// Checks txtFirmware against one exact size. An empty path returns true. A missing file
        /// shows a message and returns false. A different size returns false, and shows a message
        /// only when i_lSize is neither known size. btnUpgrade_Click passes only those two sizes,
        /// so it can test both silently before showing its own error.
        /// </summary>
        private bool IsValidBinFile(int i_lSize)
        {

            if (txtFirmware.Text.Length > 0)
            {
                System.IO.FileInfo file = new System.IO.FileInfo(txtFirmware.Text);
                if (file.Exists)
                {
                    // Exact match required; for example, with a file of m_Adam6000TCPSize bytes,
                    // the NewStyle call returns false quietly and the m_Adam6000TCPSize call
                    // returns true.
                    if (i_lSize != file.Length)
                    {
                        if (i_lSize != m_Adam6000TCPSize && i_lSize != m_Adam6000TCPSize_NewStyle)
                        {
                            MessageBox.Show("The file size '" + file.Length.ToString() + "' does not equal to the legal size '" + i_lSize.ToString() + "'!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                        }
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("The file '" + txtFirmware.Text + "' does not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Range form: passes when the file size is between i_MinSize and i_MaxSize, both ends
        /// included. With 100 and 200, a 200-byte file passes and 201 fails. An empty path returns
        /// true, and a missing file returns false with a message.
        /// </summary>
        private bool IsValidBinFile(int i_MinSize, int i_MaxSize)
        {


            if (txtFirmware.Text.Length > 0)
            {
                System.IO.FileInfo file = new System.IO.FileInfo(txtFirmware.Text);
                if (file.Exists)
                {

                    if (i_MinSize > file.Length || i_MaxSize < file.Length)
                    {
                        MessageBox.Show("The file size '" + file.Length.ToString() + "' does not in the legal range '" + i_MinSize.ToString() + "~" + i_MaxSize.ToString() + "!",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("The file '" + txtFirmware.Text + "' does not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Allows an HTML file up to i_lSize bytes; exactly i_lSize passes, one byte more fails
        /// with a message. An empty txtHtml returns true, so "no HTML" counts as valid.
        /// </summary>
        private bool IsValidHtmlFile(int i_lSize)
        {
            if (txtHtml.Text.Length > 0)
            {
                System.IO.FileInfo file = new System.IO.FileInfo(txtHtml.Text);
                if (file.Exists)
                {

                    if (i_lSize < file.Length)
                    {
                        MessageBox.Show("The HTML file size '" + file.Length.ToString() + "' exceeds size limit '" + i_lSize.ToString() + "'!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("The file '" + txtHtml.Text + "' does not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same rule for txtJar: size at most i_lSize, an empty path counts as valid, and a missing
        /// file returns false with a message.
        /// </summary>
        private bool IsValidJarFile(int i_lSize)
        {
            if (txtJar.Text.Length > 0)
            {
                System.IO.FileInfo file = new System.IO.FileInfo(txtJar.Text);
                if (file.Exists)
                {

                    if (i_lSize < file.Length)
                    {
                        MessageBox.Show("The JAR file size '" + file.Length.ToString() + "' exceeds size limit '" + i_lSize.ToString() + "'!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("The file '" + txtJar.Text + "' does not exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            return true;
        }
    }
}

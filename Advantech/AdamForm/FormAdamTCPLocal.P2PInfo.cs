/*
 * Reads a connected module's Modbus address map and peer-to-peer (P2P) settings into this form,
 * and downloads firmware, web page and Java files to the module. GetModbusAddr fills the shared
 * m_iStartAddr, m_iEndAddr and m_idxLen arrays, one entry for each of eight slots; the tab handler
 * and the setting button then copy those arrays into listViewModbusAddr. RefreshP2PInfo checks the
 * selected device's ID bytes and firmware, then reads the module-wide P2P configuration to choose
 * the disabled, basic or advanced view, reading each channel again for the advanced view. The two
 * upgrade methods check the chosen files and ask for confirmation when the model name differs,
 * then verify a password and send an init command before each download dialog. All of this goes
 * through adamUDP and the entry adamList[m_iIndex], so both must be set before any of it runs.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.AdamForm
{
  public partial class FormAdamTCPLocal : System.Windows.Forms.Form
  {
    #region GetModbusAddr(), Modbus Address
    /// <summary> 
    /// Get the modbus address map of the slot modules. 
    /// </summary>
    private bool GetModbusAddr(ref string[] szSlots)
    {
      int i;
      int iStart = 0;
      int iEnd = 0;
      int iModType = 0;

      // The three arrays are created on the first call and reused after that, so a slot keeps its
      // earlier values until it is overwritten. Eight entries match the fixed loop below, and
      // szSlots must hold at least eight elements.
      if (m_iStartAddr == null)
      {
        m_iStartAddr = new int[8];
      }
      if (m_iEndAddr == null)
      {
        m_iEndAddr = new int[8];
      }
      if (m_idxLen == null)
      {
        m_idxLen = new int[8];
      }

      // ReadModType fills iModType. A value of 1 enables the setting button, and any other value
      // labels it Fixed. If the read fails, the method returns false before any slot is touched,
      // so the arrays keep their previous contents.
      if (ReadModType(ref iModType))
      {
        if (iModType == 1)
        {
          btnModAddrSet.Enabled = true;
          btnModAddrSet.Text = "Setting";
        }
        else
        {
          btnModAddrSet.Enabled = false;
          btnModAddrSet.Text = "Fixed";
        }
      }
      else
      {
        return (false);
      }

      // Slots are read in order from 0 to 7. A failed read returns false at once, so slots before
      // i are already updated and slots from i onward keep their older values.
      for (i = 0; i < 8; i++)
      {
        if (ReadModAddr(i, ref iStart, ref iEnd))
        {
          // m_idxLen keeps the raw code returned in iEnd, even for empty slots. m_iEndAddr gets
          // the computed last address instead.
          m_idxLen[i] = iEnd;
          // An empty slot name is treated as no module, so that slot's range is zeroed whatever
          // the device reported.
          if (szSlots[i].Length > 0)
          {
            m_iStartAddr[i] = iStart;

            // For codes 1 to 7 the range covers 2^(code-1) addresses, so end = start + 2^(code-1)
            // - 1. For example, start 40 with code 4 gives end 40 + 7 = 47. Code 0, and any code
            // above 7, zero both start and end.
            if (iEnd == 0)                     // 0->[0]
            {
              m_iStartAddr[i] = 0;
              m_iEndAddr[i] = 0;
            }
            else if (iEnd == 1)                 // 1->[0,0]
            {
              m_iEndAddr[i] = m_iStartAddr[i] + 0;
            }
            else if (iEnd == 2)                 // 2->[0,1]
            {
              m_iEndAddr[i] = m_iStartAddr[i] + 1;
            }
            else if (iEnd == 3)                 // 3->[0,3]
            {
              m_iEndAddr[i] = m_iStartAddr[i] + 3;
            }
            else if (iEnd == 4)                 // 4->[0,7]
            {
              m_iEndAddr[i] = m_iStartAddr[i] + 7;
            }
            else if (iEnd == 5)                 // 5->[0,15]
            {
              m_iEndAddr[i] = m_iStartAddr[i] + 15;
            }
            else if (iEnd == 6)                 // 6->[0,31]
            {
              m_iEndAddr[i] = m_iStartAddr[i] + 31;
            }
            else if (iEnd == 7)                 // 7->[0,63]
            {
              m_iEndAddr[i] = m_iStartAddr[i] + 63;
            }
            else                               // Others command return invalid.
            {
              m_iStartAddr[i] = 0;
              m_iEndAddr[i] = 0;
            }
          } // If the module is disconnect/ disable
          else
          {
            m_iStartAddr[i] = 0;
            m_iEndAddr[i] = 0;
          }
        }
        else
        {
          return (false);
        }
      }

      // Returned only when the mode read and all eight slot reads succeeded.
      return (true);
    }
    #endregion

    #region Event Handler
    #region Button/ Setting
    /// <summary>
    /// Opens the address-setting dialog modally on adamUDP, then rereads slot info and the address
    /// map and rewrites the start and end columns of the existing rows. It relies on
    /// listViewModbusAddr already having one row per slot, as built by
    /// tabControlInfo_SelectedIndexChanged. Any exception in this sequence, including one from the
    /// dialog, shows a single generic message.
    /// </summary>
    private void btnModAddrSet_Click(object sender, System.EventArgs e)
    {
      #region New Modbus Address /w 6K/7k
      try
      {
        string[] szSlots = null;
        FormModAdrSet5000 frmASet5000 = new FormModAdrSet5000(ref adamUDP);
        frmASet5000.ShowDialog();
        frmASet5000.Dispose();
        // Update forces any pending repaint of this form after the modal dialog closes, before the
        // blocking calls below.
        this.Update();

        if (adamUDP.Configuration().GetSlotInfo(out szSlots))
        {
          // Blocks the UI thread for 500 ms between the slot query and the address reads.
          Thread.Sleep(500);
          if (GetModbusAddr(ref szSlots))
          {
            for (int i = 0; i < szSlots.Length; i++)
            {
              // Sub-items 2 and 3 are the start and end columns. The "00000" format pads to five
              // digits, so 47 shows as 00047.
              listViewModbusAddr.Items[i].SubItems[2].Text = m_iStartAddr[i].ToString("00000");
              listViewModbusAddr.Items[i].SubItems[3].Text = m_iEndAddr[i].ToString("00000");
            }
          }
          else
          {
            // Failures are appended to the third status-bar item rather than replacing it, so
            // messages build up until RefreshP2PInfo clears that item.
            this.m_statusBarMain.Items[2].Text += "GetModbusAddr() failed;";
          }
        }
        else
        {
          this.m_statusBarMain.Items[2].Text += "GetSlotInfo() failed;";
        }
      }
      catch
      {
        MessageBox.Show("FormModAdrSet5000() failed !", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      #endregion
    }

    /// <summary>
    /// Only a change to tab index 1 does any work; selecting any other tab leaves everything as it
    /// is.
    /// </summary>
    private void tabControlInfo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.tabControlInfo.SelectedIndex == 1)               //# ModbusAddr tab
      {
        string szFw = "";
        string szTmp = "";
        float ver = 0f;
        int iSum = 0;

        // When the first device ID byte is 0x50, the text in txtVersion is parsed, and a warning
        // is shown if it is empty or below 1.41. The warning does not stop the table from loading
        // below, and any exception from parsing is caught and ignored.
        if (((AdamInformation)adamList[m_iIndex]).DeviceID[0] == 0x50)
        {
          if (this.txtVersion.Text.Length > 0)
          {
            try
            {
              szFw = this.txtVersion.Text;
              // Only the numeric output ver is used here. For example, 1.40 triggers the message
              // and 1.41 does not.
              Configuration.ParseVersion(ref szFw, out szTmp, out ver, out iSum);
              if (ver < 1.41f)
              {
                MessageBox.Show("Flexible modbus address is not supported! \nPlease update firmware above '1.410'!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              }
            }
            catch
            {
            }
          }
          else
          {
            MessageBox.Show("Flexible modbus address is not supported! \nPlease update firmware above '1.410'!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
        }

        // A row per slot (slot, module, start and end address), read as btnModAddrSet_Click reads
        // the map after its dialog.
        string[] szSlots = null;
        // Rows are cleared first, so a failed read leaves the table empty instead of showing an
        // older map.
        listViewModbusAddr.Items.Clear();
        // The && short-circuits, so GetModbusAddr runs only after GetSlotInfo succeeds, and one
        // status message covers either failure. Each row holds the slot index, slot name, and
        // padded start and end.
        if (adamUDP.Configuration().GetSlotInfo(out szSlots) && GetModbusAddr(ref szSlots))
        {
          for (int i = 0; i < szSlots.Length; i++)
          {
            listViewModbusAddr.Items.Add(new ListViewItem(new string[] { i.ToString(), szSlots[i], m_iStartAddr[i].ToString("00000"), m_iEndAddr[i].ToString("00000") }));
          }
        }
        else
        {
          this.m_statusBarMain.Items[2].Text += "GetModbusAddr() failed;";
        }
      }
    }

    /// <summary>
    /// Downloads up to three files: firmware, HTML page and Java archive, each selected by a
    /// non-empty text box. At least one box must be filled. All three are size-checked against
    /// their limits before anything is sent, but only the firmware also gets a checksum check and a
    /// model-name check.
    /// </summary>
    private void Upgrade6000TCPFirmware_NewStyle(string i_szModuleName, bool i_bResetAfterDownload)
    {
      bool lBoot = false;
      string szCmd;
      string szResp;
      FormDownload frmDwn;
      AdamInformation lAdamInformation = (AdamInformation)adamList[m_iIndex];

      if ((this.txtFirmware.Text.Length == 0) && (this.txtHtml.Text.Length == 0) && (this.txtJar.Text.Length == 0))
      {
        MessageBox.Show("Please select a file to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
          MessageBoxDefaultButton.Button1);
        return;
      }
      // The validators run in order and the first false stops the method, before any password
      // prompt or command.
      if (!IsValidBinFile(m_Adam6000TCPSize_NewStyle) || !IsValidHtmlFile(m_Adam6000TCPHtmlLimit) || !IsValidJarFile(m_Adam6000TCPJarLimit))
      {
        return;
      }

      if (this.txtFirmware.Text.Length != 0)
      {
        if (!CheckFirmwareCheckSum(true))
        {
          return;
        }
        // Prompt confirm information when firmware name mismatch!
        FileStream stmFile = new FileStream(txtFirmware.Text, FileMode.Open, FileAccess.Read);
        BinaryReader brFile = new BinaryReader(stmFile);
        // ReadBytes reads up to m_Adam6000TCPSize_NewStyle bytes. The four bytes at offsets size-8
        // through size-5 are decoded as ASCII and compared with the target module name. For
        // example, with a size of 1000, bytes 992 to 995 are read.
        byte[] byFile = brFile.ReadBytes(m_Adam6000TCPSize_NewStyle);
        byte[] byModName = new byte[4];
        stmFile.Close();
        brFile.Close();

        byModName[0] = byFile[m_Adam6000TCPSize_NewStyle - 8];
        byModName[1] = byFile[m_Adam6000TCPSize_NewStyle - 7];
        byModName[2] = byFile[m_Adam6000TCPSize_NewStyle - 6];
        byModName[3] = byFile[m_Adam6000TCPSize_NewStyle - 5];
        string szFwModName = System.Text.Encoding.ASCII.GetString(byModName, 0, 4);
        DialogResult drResult = DialogResult.Yes;
        // A mismatch only asks the user. Answering Yes, or a name that matches, continues;
        // answering No ends the method.
        if (szFwModName != i_szModuleName)
        {
          drResult = MessageBox.Show("The firmware module '" + szFwModName + "' does not match the target device '" + i_szModuleName + "'!\nContinue anyway?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        if (drResult == DialogResult.No)
        {
          return;
        }
      }

      string szMessage = "";
      // The password check comes after every file check, so a rejected file never leads to a
      // password prompt. When verification fails, the error is shown unless the user cancelled the
      // prompt.
      if (UtPasswordUtility.Tool_VerifyPassword(adamUDP.AdamSeriesType, adamUDP.GetIP(), ref szMessage))
      {
        // The three blocks below each test their own text box and run independently, so a failed
        // init command in one block does not stop the next.
        if ((this.txtFirmware.Text.Length != 0) || (this.txtJar.Text.Length != 0) || (this.txtHtml.Text.Length != 0))
        {
          // Send firmware Program/ Mainpage command to ADAM-6K TCP module
          if (this.txtFirmware.Text.Length != 0)
          {
            szCmd = "$01D\r";

            // The download dialog opens only when the init transaction returns true. The response
            // text in szResp is not examined.
            if (adamUDP.AdamTransaction(szCmd, out szResp))
            {
              // The last FormDownload argument selects the transfer. It is 1 or 0 for firmware,
              // depending on i_bResetAfterDownload, 2 for the HTML file and 3 for the Java file;
              // the legacy path passes 4.
              if (i_bResetAfterDownload)
              {
                frmDwn = new FormDownload(txtFirmware.Text, adamUDP.GetIP(), Adam_FirmwareType.ARM6000, 1);
              }
              else
              {
                frmDwn = new FormDownload(txtFirmware.Text, adamUDP.GetIP(), Adam_FirmwareType.ARM6000, 0);
              }

              frmDwn.ShowDialog();
              // Only a successful firmware download sends the restart request, with 1000 as its
              // argument, and then blocks on the wait dialog. A failed download skips both.
              if (frmDwn.Succeed)
              {
                UtClass.SetAdamInformationEx(Advantech.Adam.AdamInfoType.RestartSystem, 1000, lAdamInformation);
                // Module re-start, wait time count down from 10 s
                FormWait frmWait = new FormWait(10000);        // Wait 10s for module restart!
                frmWait.ShowDialog();
                frmWait.Dispose();
              }
              frmDwn.Dispose();
              frmDwn = null;
            }
            else
            {
              MessageBox.Show("Failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                MessageBoxDefaultButton.Button1);
            }
          } // end of Firmware download

          if (this.txtHtml.Text.Length != 0)
          {
            szCmd = "$01D2\r";
            if (adamUDP.AdamTransaction(szCmd, out szResp))
            {
              frmDwn = new FormDownload(txtHtml.Text, adamUDP.GetIP(), Adam_FirmwareType.ARM6000, 2);
              frmDwn.ShowDialog();
              frmDwn.Dispose();
              frmDwn = null;
              // lBoot is set only by the HTML and Java blocks, whether or not their dialogs
              // succeeded. A firmware-only download therefore never shows the final "done"
              // message.
              lBoot = true;
            }
            else
            {
              MessageBox.Show("Html file failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                MessageBoxDefaultButton.Button1);
            }
          } // end of Html.File download

          if (this.txtJar.Text.Length != 0)
          {
            szCmd = "$01D1\r";
            if (adamUDP.AdamTransaction(szCmd, out szResp))
            {
              frmDwn = new FormDownload(txtJar.Text, adamUDP.GetIP(), Adam_FirmwareType.ARM6000, 3);
              frmDwn.ShowDialog();
              frmDwn.Dispose();
              frmDwn = null;
              lBoot = true;
            }
            else
            {
              MessageBox.Show("Java file failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                MessageBoxDefaultButton.Button1);
            }
          } // end of Java.File download

          if (lBoot)
          {
            MessageBox.Show("Download file to " + adamUDP.GetIP() + " done!\n", "Information", MessageBoxButtons.OK,
              MessageBoxIcon.Asterisk);
          }
        }
      }
      else
      {
        if (!UtPasswordUtility.isCancelled())
          MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    // For Legacy Backdoors
    private void Upgrade6000TCPFirmware_BackDoor(string i_szModuleName)
    {
      // Follows the same sequence as the new-style upgrade but for firmware only. It checks the
      // size against m_Adam6000TCPSize, passes 4 to FormDownload, and ignores the HTML and Java
      // text boxes.
      string szCmd;
      string szResp;
      AdamInformation lAdamInformation = (AdamInformation)adamList[m_iIndex];

      if (this.txtFirmware.Text.Length == 0)
      {
        MessageBox.Show("Please select a file to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
          MessageBoxDefaultButton.Button1);
        return;
      }

      if (!IsValidBinFile(m_Adam6000TCPSize))
      {
        return;
      }
      // Check Firmware's TCP binary
      if (this.txtFirmware.Text.Length != 0)
      {
        if (!CheckFirmwareCheckSum(true))
        {
          return;
        }
        // Prompt confirm information when firmware name mismatch!
        FileStream stmFile = new FileStream(txtFirmware.Text, FileMode.Open, FileAccess.Read);
        BinaryReader brFile = new BinaryReader(stmFile);
        byte[] byFile = brFile.ReadBytes(m_Adam6000TCPSize);
        byte[] byModName = new byte[4];
        stmFile.Close();
        brFile.Close();
        // The model name is read from the same relative offsets, size-8 to size-5, measured
        // against the legacy image size.
        byModName[0] = byFile[m_Adam6000TCPSize - 8];
        byModName[1] = byFile[m_Adam6000TCPSize - 7];
        byModName[2] = byFile[m_Adam6000TCPSize - 6];
        byModName[3] = byFile[m_Adam6000TCPSize - 5];
        string szFwModName = System.Text.Encoding.ASCII.GetString(byModName, 0, 4);
        DialogResult drResult = DialogResult.Yes;
        if (szFwModName != i_szModuleName)
        {
          drResult = MessageBox.Show("The firmware module '" + szFwModName + "' does not match the target device '" + i_szModuleName + "'!\nContinue anyway?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        if (drResult == DialogResult.No)
        {
          return;
        }
      }

      // Verify Password
      string szMessage = "";
      // Same password gate as the new-style path: every file check has already passed by this
      // point, and a cancelled prompt shows no error.
      if (UtPasswordUtility.Tool_VerifyPassword(adamUDP.AdamSeriesType, adamUDP.GetIP(), ref szMessage))
      {
        if (this.txtFirmware.Text.Length != 0)
        {
          if (this.txtFirmware.Text.Length != 0)
          {
            szCmd = "$01D\r";
            // As in the new-style path, the init command must succeed before the download dialog
            // opens, and a successful download is followed by the restart request and the wait
            // dialog.
            if (adamUDP.AdamTransaction(szCmd, out szResp))
            {
              FormDownload frmDwn = new FormDownload(txtFirmware.Text, adamUDP.GetIP(), Adam_FirmwareType.ARM6000, 4);
              frmDwn.ShowDialog();
              if (frmDwn.Succeed)
              {
                UtClass.SetAdamInformationEx(AdamInfoType.RestartSystem, 1000, lAdamInformation);
                // Module re-start, wait time count down from 10 s
                FormWait frmWait = new FormWait(10000);        // Wait 10s for module restart!
                frmWait.ShowDialog();
                frmWait.Dispose();
              }
              frmDwn.Dispose();
            }
            else
            {
              MessageBox.Show("Failed to send init command!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                MessageBoxDefaultButton.Button1);
            }
          }
        }
      }
      else
      {
        if (!UtPasswordUtility.isCancelled())
          MessageBox.Show(UtPasswordUtility.GetLastErrorMessage() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }
    #endregion

    #region Distinguish between Basic or Advanced P2P Setting
    /// <summary>
    /// Rebuilds the peer-to-peer tab for adamList[m_iIndex] in this order: clear the status text,
    /// check the device ID bytes and firmware, fill the remote-module list, switch labels for
    /// digital or analog modules, then read the module-wide configuration and fill either the basic
    /// or the advanced view. Unsupported devices, and a failed module-wide read, disable the P2P
    /// controls. Any exception ends in a message box.
    /// </summary>
    private void RefreshP2PInfo()
    {
      try
      {
        // m_byP2PMode is reset to 0 on each refresh and stays 0 after an early return or a failed
        // read. Otherwise it is set below to the disabled, basic or advanced page value.
        m_byP2PMode = 0;
        AdamInformation lAdamInformation = (AdamInformation)adamList[m_iIndex];

        // Clearing the third status item here resets the messages that other handlers append to
        // it.
        this.m_statusBarMain.Items[2].Text = String.Empty;
        this.gbxP2P_Basic.BringToFront();

        #region //# Version control for peer to peer & status
        // A first ID byte of 0x60 needs a second byte from the listed set and also needs ChkFwSup
        // to return 1 for version 3.01. A first byte of 0x61 needs a second byte from a smaller
        // set and has no firmware check. Any other first byte is unsupported. For example, {0x61,
        // 0x52} is rejected, while {0x60, 0x52} passes if the firmware check succeeds.
        if (lAdamInformation.DeviceID[0] == 0x60)
        {
          byte currType = lAdamInformation.DeviceID[1];

          if (currType != 0x50 && currType != 0x51 && currType != 0x52 &&
            currType != 0x60 && currType != 0x66 &&
            currType != 0x15 && currType != 0x17 && currType != 0x18)
          {
            this.m_statusBarMain.Items[2].Text = "Not support.";
            this.gbxP2P_Basic.Visible = true;
            this.gbxP2P_Basic.Enabled = false;
            this.gbxP2P_Advanced.Enabled = false;
            this.gbxP2P_Mode.Enabled = false;
            this.panelConfigP2P.Enabled = false;
            return;
          }

          // Any result other than exactly 1 is treated as firmware too old.
          if (UtClass.ChkFwSup(ref adamUDP, 3.01f) != 1)
          {
            this.m_statusBarMain.Items[2].Text = "Above Ver 3.01 support.";
            this.gbxP2P_Basic.Visible = true;
            this.gbxP2P_Basic.Enabled = false;
            this.gbxP2P_Advanced.Enabled = false;
            this.gbxP2P_Mode.Enabled = false;
            this.panelConfigP2P.Enabled = false;
            return;
          }
        }
        else if (lAdamInformation.DeviceID[0] == 0x61)
        {
          byte currType = lAdamInformation.DeviceID[1];

          if (currType != 0x50 && currType != 0x51 && currType != 0x66 &&
              currType != 0x17 && currType != 0x18)
          {
            this.m_statusBarMain.Items[2].Text = "Not support.";
            this.gbxP2P_Basic.Visible = true;
            this.gbxP2P_Basic.Enabled = false;
            this.gbxP2P_Advanced.Enabled = false;
            this.gbxP2P_Mode.Enabled = false;
            this.panelConfigP2P.Enabled = false;
            return;
          }
        }
        else
        {
          this.m_statusBarMain.Items[2].Text = "Not support.";
          this.gbxP2P_Basic.Visible = true;
          this.gbxP2P_Basic.Enabled = false;
          this.gbxP2P_Advanced.Enabled = false;
          this.gbxP2P_Mode.Enabled = false;
          this.panelConfigP2P.Enabled = false;
          return;
        }
        #endregion

        // IsDioModule picks the remote-module choices: nine digital names or two analog names. The
        // first entry is preselected.
        cbxNameP2P_Adv.Items.Clear();
        if (IsDioModule())
        {
          cbxNameP2P_Adv.Items.Add("ADAM-6050/W");
          cbxNameP2P_Adv.Items.Add("ADAM-6051/W");
          cbxNameP2P_Adv.Items.Add("ADAM-6052");
          cbxNameP2P_Adv.Items.Add("ADAM-6060/W");
          cbxNameP2P_Adv.Items.Add("ADAM-6066");

          cbxNameP2P_Adv.Items.Add("ADAM-6250");
          cbxNameP2P_Adv.Items.Add("ADAM-6256");
          cbxNameP2P_Adv.Items.Add("ADAM-6260");
          cbxNameP2P_Adv.Items.Add("ADAM-6266");
        }
        else
        {
          cbxNameP2P_Adv.Items.Add("ADAM-6024");
          cbxNameP2P_Adv.Items.Add("ADAM-6224");
        }
        cbxNameP2P_Adv.SelectedIndex = 0;
        this.gbxP2P_Basic.Enabled = true;
        this.gbxP2P_Advanced.Enabled = true;
        this.gbxP2P_Mode.Enabled = true;
        this.panelConfigP2P.Enabled = true;
        this.listViewP2P_Adv.BackColor = SystemColors.Window;

        // Digital modules hide the deviation controls and turn label16 into a red note that a
        // period of 0 disables a channel. Analog modules show the deviation controls and restore
        // label16's black caption.
        if (IsDioModule())
        {
          #region DIO module - There will be a command contain period.
          label21.Enabled = false;
          numUDDevRateP2P_Basic.Enabled = false;
          label16.Enabled = true;
          numUDDevRateP2P_Adv.Enabled = false;
          label59.Enabled = false;
          label60.Enabled = false;
          label21.Visible = false;
          numUDDevRateP2P_Basic.Visible = false;
          label16.Visible = true;
          label16.Text = "Period=0 => Disable P2P of the channel";
          label16.ForeColor = Color.Red;
          numUDDevRateP2P_Adv.Visible = false;
          label59.Visible = false;
          label60.Visible = false;
          chbxStateP2P_Basic.Text = "Enable Change of State";
          chbxStateP2P_Adv.Text = "Enable Change of State";
          #endregion
        }
        else
        {
          #region AIO module - There won't be any command contain period.
          label21.Enabled = true;
          numUDDevRateP2P_Basic.Enabled = true;
          label16.Enabled = true;
          numUDDevRateP2P_Adv.Enabled = true;
          label59.Enabled = true;
          label60.Enabled = true;
          label21.Visible = true;
          numUDDevRateP2P_Basic.Visible = true;
          label16.Visible = true;
          label16.Text = "Deviation Value:";
          label16.ForeColor = Color.Black;
          numUDDevRateP2P_Adv.Visible = true;
          label59.Visible = true;
          label60.Visible = true;
          chbxStateP2P_Basic.Text = "Deviation enable";
          chbxStateP2P_Adv.Text = "Deviation enable";
          #endregion
        }

        bool bEnable;
        int intPeriod;
        byte[] ipDestination;
        int intCnf;
        byte byRemoteModuleTp;
        bool[] bDiMask;
        // Deviation keeps the value 5 when the digital overload of GetP2P_Config is used, because
        // that overload has no deviation output. The basic view then loads 5 into its hidden
        // deviation control.
        int Deviation = 5;
        bool bFlag = false;

        byte[] currIP = lAdamInformation.IP;
        this.txtIPFromP2P_Basic.Text = String.Format("{0}.{1}.{2}.{3}", currIP[0], currIP[1], currIP[2], currIP[3]);
        this.txtIPFromP2P_Adv.Text = this.txtIPFromP2P_Basic.Text;
        this.txtNameP2P_Adv.Text = lAdamInformation.DeviceName;

        // The module type from both ID bytes sets the channel count. For digital modules it is the
        // digital-input count, plus the counter count for the Adam6051 and Adam6051W types; for
        // analog modules it is the analog-input count.
        Advantech.Adam.Adam6000Type i_eModuleType = GetAdam6000Type(lAdamInformation.DeviceID[0], lAdamInformation.DeviceID[1]);
        int iCh;
        if (IsDioModule())
        {
          if ((i_eModuleType == Advantech.Adam.Adam6000Type.Adam6051) || (i_eModuleType == Advantech.Adam.Adam6000Type.Adam6051W))
            iCh = Advantech.Adam.DigitalInput.GetChannelTotal(i_eModuleType) + Advantech.Adam.Counter.GetChannelTotal(i_eModuleType);
          else
            iCh = Advantech.Adam.DigitalInput.GetChannelTotal(i_eModuleType);
        }
        else
        {
          iCh = Advantech.Adam.AnalogInput.GetChannelTotal(i_eModuleType);
        }

        // Channel argument 0xFF requests the module-wide configuration, and its outputs decide
        // which view is shown.
        if (IsDioModule())
          bFlag = adamUDP.Configuration().GetP2P_Config((byte)0xFF, out bEnable, out intPeriod, out ipDestination, out intCnf, out byRemoteModuleTp, out bDiMask);
        else
          bFlag = adamUDP.Configuration().GetP2P_Config((byte)0xFF, out bEnable, out intPeriod, out ipDestination, out intCnf, out byRemoteModuleTp, out bDiMask, out Deviation);

        if (bFlag)
        {
          // A remote-module byte other than 0xFF selects the disabled view. With 0xFF, a non-zero
          // period selects the basic view and a zero period selects the advanced view. For
          // example, 0xFF with intPeriod 0 loads the per-channel table.
          if (byRemoteModuleTp != (byte)0xFF)
          {
            this.m_byP2PMode = (byte)UtClass.P2P_Page.Cfg_Disable_P2P;
            this.rbtnBasicP2P.Checked = false;
            this.rbtnAdvP2P.Checked = false;
            this.rbtnDisableP2P.Checked = true;
            this.gbxP2P_Basic.Visible = true;
            this.gbxP2P_Basic.Enabled = false;
            this.gbxP2P_Advanced.Enabled = false;
          }
          else
          {
            this.gbxP2P_Basic.Enabled = true;
            this.gbxP2P_Advanced.Enabled = true;

            if (intPeriod != 0)
            {
              this.m_byP2PMode = (byte)UtClass.P2P_Page.Cfg_Basic_P2P;
              this.rbtnBasicP2P.Checked = true;
              this.rbtnAdvP2P.Checked = false;
              this.rbtnDisableP2P.Checked = false;
              this.gbxP2P_Basic.Visible = true;
              #region Basic P2P Mode
              this.chbxStateP2P_Basic.Checked = bEnable;
              this.numUDDevRateP2P_Basic.Value = Deviation;
              this.numUDPeriodP2P_Basic.Value = intPeriod;
              this.txtIPToP2P_Basic.Text = String.Format("{0}.{1}.{2}.{3}", ipDestination[0], ipDestination[1], ipDestination[2], ipDestination[3]);
              listViewP2P_Basic.Items.Clear();

              // Adds one row per channel, checked and marked Yes or No from bDiMask, so bDiMask
              // must hold at least iCh entries.
              for (int idx = 0; idx < iCh; idx++)
              {
                listViewP2P_Basic.Items.Add(idx.ToString());
                if (bDiMask[idx])
                {
                  listViewP2P_Basic.Items[idx].Checked = true;
                  listViewP2P_Basic.Items[idx].SubItems.Add("Yes");
                }
                else
                {
                  listViewP2P_Basic.Items[idx].Checked = false;
                  listViewP2P_Basic.Items[idx].SubItems.Add("No");
                }
              }

              bool tmpPeriodTimeEnable;
              // The period-time info box is shown only when the state read succeeds and reports
              // disabled. A failed read hides the box.
              if (this.GetP2P_PeriodTimeState(out tmpPeriodTimeEnable))
              {
                if (!tmpPeriodTimeEnable)
                {
                  this.gbxPeriodTimeInfo.Visible = true;
                }
                else
                {
                  this.gbxPeriodTimeInfo.Visible = false;
                }
              }
              else
              {
                this.gbxPeriodTimeInfo.Visible = false;
              }
              #endregion
            }
            else
            {
              this.m_byP2PMode = (byte)UtClass.P2P_Page.Cfg_Advanced_P2P;
              this.rbtnBasicP2P.Checked = false;
              this.rbtnAdvP2P.Checked = true;
              this.rbtnDisableP2P.Checked = false;
              this.gbxP2P_Basic.Visible = false;

              listViewP2P_Adv.Items.Clear();
              cbxChFromP2P_Adv.Items.Clear();

              #region Advanced P2P Mode
              // Each channel is read with its own index, overwriting the module-wide outputs. The
              // source combo selects index 0 only if channel 0's read succeeds. A failed read
              // appends a status message and leaves that row with only its index column.
              for (int idx = 0; idx < iCh; idx++)
              {
                cbxChFromP2P_Adv.Items.Add(idx.ToString());

                listViewP2P_Adv.Items.Add(idx.ToString());

                if (IsDioModule())
                  bFlag = adamUDP.Configuration().GetP2P_Config(idx, out bEnable, out intPeriod, out ipDestination, out intCnf, out byRemoteModuleTp, out bDiMask);
                else
                  bFlag = adamUDP.Configuration().GetP2P_Config(idx, out bEnable, out intPeriod, out ipDestination, out intCnf, out byRemoteModuleTp, out bDiMask, out Deviation);

                if (bFlag)
                {
                  if (idx == 0)
                    cbxChFromP2P_Adv.SelectedIndex = 0;
                  if (bEnable)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("Yes");
                  }
                  else
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("No");
                  }
                  this.listViewP2P_Adv.Items[idx].SubItems.Add(intPeriod.ToString());
                  this.listViewP2P_Adv.Items[idx].SubItems.Add(String.Format("{0}.{1}.{2}.{3}", ipDestination[0], ipDestination[1], ipDestination[2], ipDestination[3]));
                  if (IsDioModule())
                  {
                    // The displayed value is intCnf minus 17 for digital modules and minus 11 for
                    // analog ones. For example, intCnf 20 shows 3 on a digital module and 9 on an
                    // analog one.
                    this.listViewP2P_Adv.Items[idx].SubItems.Add((intCnf - 17).ToString());
                  }
                  else
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add((intCnf - 11).ToString());
                  }
                  // The one-byte GetAdam6000Type maps the remote type byte. Any resulting type not
                  // named in this chain shows "Illegal ID".
                  Adam6000Type currModuleType = GetAdam6000Type(byRemoteModuleTp);
                  if (currModuleType == Adam6000Type.Adam6050)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6050/W");
                  }
                  else if (currModuleType == Adam6000Type.Adam6051)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6051/W");
                  }
                  else if (currModuleType == Adam6000Type.Adam6052)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6052");
                  }
                  else if (currModuleType == Adam6000Type.Adam6060)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6060/W");
                  }
                  else if (currModuleType == Adam6000Type.Adam6066)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6066");
                  }
                  else if (currModuleType == Adam6000Type.Adam6024)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6024");
                  }
                  else if (currModuleType == Adam6000Type.Adam6250)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6250");
                  }
                  else if (currModuleType == Adam6000Type.Adam6256)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6256");
                  }
                  else if (currModuleType == Adam6000Type.Adam6260)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6260");
                  }
                  else if (currModuleType == Adam6000Type.Adam6266)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6266");
                  }
                  else if (currModuleType == Adam6000Type.Adam6224)
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("ADAM-6224");
                  }
                  else
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("Illegal ID");
                  }

                  // Digital rows show a placeholder in the deviation column, while analog rows
                  // show that channel's deviation.
                  if (IsDioModule())
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add("*****");
                  }
                  else
                  {
                    this.listViewP2P_Adv.Items[idx].SubItems.Add(Deviation.ToString());
                  }
                }
                else
                {
                  this.m_statusBarMain.Items[2].Text += "GetP2P_Config(Advanced:" + idx + ") failed;";
                }
              }
              #endregion
            }

          }
        }
        else
        {
          this.m_statusBarMain.Items[2].Text += "GetP2P_Config(Basic) failed;";
          this.gbxP2P_Basic.Visible = true;
          this.gbxP2P_Basic.Enabled = false;
          this.gbxP2P_Advanced.Enabled = false;
          this.gbxP2P_Mode.Enabled = false;
          this.panelConfigP2P.Enabled = false;
        }

        // Unchecking the mask box disables and greys the basic channel list through
        // chbxP2PBasicMask_CheckedChanged, but only when the value actually changes.
        this.chbxP2PBasicMask.Checked = false;

        // To confirm whether open UpperHalf value function
        if (m_bSupportGenericNetwork && lAdamInformation.DeviceID[0] == 0x60 && lAdamInformation.DeviceID[1] == 0x17)
        {
          this.chbxEnableUpperHelfValue.Visible = true;
          this.btnApplyUpperHalfValue.Visible = true;
          RefreshUpperHalfValue();
        }
        else
        {
          this.chbxEnableUpperHelfValue.Visible = false;
          this.btnApplyUpperHalfValue.Visible = false;
        }
      }
      catch (System.Exception eError)
      {
        // Any exception is reported by its message alone, and controls keep whatever state they
        // had reached.
        MessageBox.Show(eError.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// The basic channel list can be edited only while the mask box is checked. Its background
    /// colour follows that state, so a disabled list looks greyed.
    /// </summary>
    private void chbxP2PBasicMask_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.chbxP2PBasicMask.Checked)
      {
        this.listViewP2P_Basic.Enabled = true;
        this.listViewP2P_Basic.BackColor = SystemColors.Window;
      }
      else
      {
        this.listViewP2P_Basic.Enabled = false;
        this.listViewP2P_Basic.BackColor = SystemColors.Control;
      }
    }
    #endregion
    #endregion

    /// <summary>
    /// Maps a remote-module type byte, as returned by GetP2P_Config, to an Adam6000Type for the
    /// advanced table. A byte not listed, such as 0x99, returns default(Adam6000Type).
    /// </summary>
    protected Adam6000Type GetAdam6000Type(byte i_byP2pModuleID)
    {
      Adam6000Type iReturn;
      switch (i_byP2pModuleID)
      {
        case 0x15: iReturn = Adam6000Type.Adam6015; break;
        case 0x17: iReturn = Adam6000Type.Adam6017; break;
        case 0x18: iReturn = Adam6000Type.Adam6018; break;
        case 0x22: iReturn = Adam6000Type.Adam6022; break;
        case 0x24: iReturn = Adam6000Type.Adam6024; break;
        case 0x50: iReturn = Adam6000Type.Adam6050; break;
        case 0x51: iReturn = Adam6000Type.Adam6051; break;
        case 0x52: iReturn = Adam6000Type.Adam6052; break;
        case 0x55: iReturn = Adam6000Type.Adam6055; break;
        case 0x60: iReturn = Adam6000Type.Adam6060; break;
        case 0x66: iReturn = Adam6000Type.Adam6066; break;
        case 0x80: iReturn = Adam6000Type.Adam6217; break;
        case 0x81: iReturn = Adam6000Type.Adam6218; break;
        case 0x82: iReturn = Adam6000Type.Adam6222; break;
        case 0x83: iReturn = Adam6000Type.Adam6224; break;
        case 0x84: iReturn = Adam6000Type.Adam6250; break;
        case 0x85: iReturn = Adam6000Type.Adam6251; break;
        case 0x86: iReturn = Adam6000Type.Adam6256; break;
        case 0x87: iReturn = Adam6000Type.Adam6260; break;
        case 0x88: iReturn = Adam6000Type.Adam6266; break;
        default: iReturn = default(Adam6000Type); break;
      }

      return (iReturn);
    }
  }
}

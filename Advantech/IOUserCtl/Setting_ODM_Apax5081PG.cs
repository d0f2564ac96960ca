using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
	// declaration of delegate type
    
    /// <summary>
    /// This control implement ODM 5081PG Counter Config and Function Config.
    /// </summary>
	public partial class Setting_ODM_Apax5081PG : UserControl
	{
        /// <summary>
        /// This define EventHandle of Counter Config apply button for binding now. 
        /// </summary>
        /// <param name="uiPara0to4">------------
        /// [0] (...0000xxxx) PI_Type
        /// [1] 8 bits filter count (ms)
        /// [2] 8 bits pulseout width (0.1ms)
        /// [3] 16bits pulse delay (2 * ms)
        /// [4] (...oooxxxxx) Active type | High filter enable
        /// -----------------------------</param>
        /// <param name="bEnable">Counter enable</param>
        /// <param name="bApplyAll">All channel apply</param>
        public delegate void EventHandler_ApplyCntCfgClick(uint[] uiPara0to4, bool bEnable, bool bApplyAll);

        /// <summary>
        /// This define EventHandle of Function Config apply button for binding now.
        /// </summary>
        /// <param name="uiPara0to4">------------
        /// [0] Pulseout mode | Pulseout rebuild enable | Watch dog enable | Error count enable
        /// [1] Error count
        /// [2] Watch dog count (10ms)
        /// -----------------------------</param>
        public delegate void EventHandler_ApplyCntFcnClick(uint[] uiPara0to4);

        /// <summary>
        /// This define EventHandle of clear counter status button for binding now. 
        /// </summary>
        
        public delegate void EventHandler_ClearCntStatusClick();



		// declaration of event keyword

        /// <summary>
        /// Define trigger of this EventHandle as Counter Config Apply button has been clicked.
        /// </summary>
        public event EventHandler_ApplyCntCfgClick ApplyCntCfgClick;
        /// <summary>
        /// Define trigger of this EventHandle as Counter Function Config Apply button has been clicked.
        /// </summary>
        public event EventHandler_ApplyCntFcnClick ApplyCntFcnClick;
        /// <summary>
        /// Define trigger of this EventHandle as Counter Status clear has been triggered.
        /// </summary>
        public event EventHandler_ClearCntStatusClick ClearCntStatusClick;

	     // initialization in construction
        public static int LED_RED_OFF = 0;
        public static int LED_RED_ON = 1;


        /// <summary>
        /// Constructor of Setting_ODM_Apax5081PG class
        /// </summary>
        public Setting_ODM_Apax5081PG()
		{
			InitializeComponent();
            // Resourced Image Load
            pbERRSTA.Image = imageList.Images[LED_RED_OFF];
            pbMFFSTA.Image = imageList.Images[LED_RED_OFF];
            pbDIGate.Image = imageList.Images[LED_RED_OFF];
            pbDOGate.Image = imageList.Images[LED_RED_OFF];
        }

        /// <summary>
        /// This property is for TRIGGER MODE combo box items that only can be set once.
        /// </summary>
        /// <param name="i_szItem">Combo box items</param>
        public void SetTriModeCbxItem(string[] i_szItem)
        {
            ClassBasicFcn.SetCbxItem(ref cbxTriMode, i_szItem);
        }

        private void SetActTypeCbxItem(string[] i_szItem)
		{
			ClassBasicFcn.SetCbxItem(ref cbxActType, i_szItem);
		}

        /// <summary>
        /// This property is for POUT MODE combo box items that only can be set once
        /// </summary>
        /// <param name="i_szItem">Combo box items</param>
        public void SetPOModeCbxItem(string[] i_szItem)
        {
            ClassBasicFcn.SetCbxItem(ref cbxPOMode, i_szItem);
        }

        /// <summary>
        /// Update Error Count.
        /// </summary>
        /// <param name="uiValue">Error count</param>
        public void SetErrCntValue(UInt32 uiValue)
        {
            txtErrCntValue.Text = Convert.ToString(uiValue);
        }

        /// <summary>
        /// Refresh GUI by Counter Config Infomation.
        /// </summary>
        /// <param name="i_bCntEnable">Counter Enable</param>
        /// <param name="i_ui5081PGDFCnt">Digital filter time(ms)</param>
        /// <param name="i_ui5081PGPWCnt">Pulse width (0.1ms)</param>
        /// <param name="i_ui5081PGDLCnt">Pulse delay (2 * ms)</param>
        /// <param name="i_byCntCfg">
		/// Trigger Edge(1 bit shift), Active Level(1 bit shift), High filter enable</param>
        public void SetCnfCfgInfo(bool i_bCntEnable, UInt32 i_ui5081PGDFCnt, UInt32 i_ui5081PGPWCnt, UInt32 i_ui5081PGDLCnt, byte i_byCntCfg)
        {
			chbxChEnable.Checked = i_bCntEnable;
			if ((i_byCntCfg & 0x04) == 0x04)
			{
				chbxEnDF.Checked = true;
			}
			else
			{
				chbxEnDF.Checked = false;
			}
			// Trigger mode is set before active type on purpose: changing cbxTriMode refills
			// cbxActType, so its SelectedIndex is only set once the matching item list is in
			// place.
			if ((i_byCntCfg & 0x01) == 0x01)
			{
				cbxTriMode.SelectedIndex = 1;
			}
			else
			{
				cbxTriMode.SelectedIndex = 0;
			}
			if ((i_byCntCfg & 0x02) == 0x02)
			{
				cbxActType.SelectedIndex = 1;
			}
			else
			{
				cbxActType.SelectedIndex = 0;
			}
			// The filter count is held in 10 ms steps; a count of 25 shows as "250".
			txtFilter.Text =  Convert.ToString(i_ui5081PGDFCnt * 10);
			// The delay count is in half steps; a count of 5 shows as "2.5".
			txtPODelay.Text = Convert.ToString(Convert.ToSingle((float)i_ui5081PGDLCnt / 2));
			// The width count is an offset above 65 in tenths; a count of 100 shows as 65 + 10 =
			// "75".
			txtPOWidth.Text = Convert.ToString(Convert.ToSingle(i_ui5081PGPWCnt) / 10.0f + 65.0f);
        }

        /// <summary>
        /// Refresh GUI by Function Config Infomation.
        /// </summary>
        /// <param name="i_uiFcnCfg">Function configuration</param>
        /// <param name="i_uiWDTCnt">Watch dog timer (10ms)</param>
        /// <param name="i_uiERRCnt">Error count</param>
        public void SetFcnCfgInfo(UInt32 i_uiFcnCfg, UInt32 i_uiWDTCnt, UInt32 i_uiERRCnt)
        {
            // Bit 4 holds the pulse output mode and matches the SelectedIndex * 16 written by
            // btnApplyFcnCfg_Click.
            if ((i_uiFcnCfg & 0x10) == 0x10)
		    {
			    cbxPOMode.SelectedIndex = 1;
		    }
		    else
		    {
			    cbxPOMode.SelectedIndex = 0;
		    }

            if ((i_uiFcnCfg & 0x08) == 0x08)
		    {
			    chbxPOREN.Checked = true;
		    }
		    else
		    {
			    chbxPOREN.Checked = false;
		    }

            if ((i_uiFcnCfg & 0x02) == 0x02)
		    {
			    chbxECEN.Checked = true;
		    }
		    else
		    {
			    chbxECEN.Checked = false;
		    }

            if ((i_uiFcnCfg & 0x01) == 0x01)
		    {
			    chbxWDEN.Checked = true;
		    }
		    else
		    {
			    chbxWDEN.Checked = false;
		    }
			txtECENVal.Text = i_uiERRCnt.ToString();
            // The watchdog count is held in 10 ms steps; a count of 25 shows as "250".
            txtWDTENVal.Text = Convert.ToString(i_uiWDTCnt * 10);
        }

        /// <summary>
        /// Counter error status
        /// </summary>
        public bool bERRSTA
        {
            set
            {
                // Convert.ToInt32 maps false to 0 and true to 1, which picks between the two
                // images, LED_RED_OFF and LED_RED_ON.
                pbERRSTA.Image = imageList.Images[Convert.ToInt32(value)];
            }
        }

        /// <summary>
        /// MOSFET failure status
        /// </summary>
        public bool bMFFSTA
        {
            set
            {
                pbMFFSTA.Image = imageList.Images[Convert.ToInt32(value)];
            }
        }

        /// <summary>
        /// DI gate status
        /// </summary>
        public bool bDIGateTriggered
        {
            set
            {
                pbDIGate.Image = imageList.Images[Convert.ToInt32(value)];
            }
        }

        /// <summary>
        /// DO gate status
        /// </summary>
        public bool bDOGateTriggered
        {
            set
            {
                pbDOGate.Image = imageList.Images[Convert.ToInt32(value)];
            }
        }

		// --------------------------Methods-------------------------------

        private void txtNatualNumBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Digits, '.' and backspace pass through; every other key is swallowed by setting
			// Handled.
			if (e.KeyChar.CompareTo('0') >= 0)
			{
				if (e.KeyChar.CompareTo('9') <= 0)
				{
					e.Handled = false;
					return;
				}
			}
			if ((e.KeyChar.CompareTo('.') == 0))
			{
				e.Handled = false;
				return;
			}
			if (e.KeyChar == (char)Keys.Back)
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

        /// <summary>
        /// Same as the decimal filter but without '.', for boxes that are parsed with
        /// Convert.ToUInt32.
        /// </summary>
        private void txtIntegerNumBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar.CompareTo('0') >= 0)
			{
				if (e.KeyChar.CompareTo('9') <= 0)
				{
					e.Handled = false;
					return;
				}
			}
			if (e.KeyChar == (char)Keys.Back)
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}

		/// <summary>
		/// The active-type item list depends on the trigger mode, so it is rebuilt on every change;
		/// index 0 is level, index 1 is edge.
		/// </summary>
		private void cbxTriMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbxTriMode.SelectedIndex == 0) // Level
			{
				SetActTypeCbxItem(new string[] { "Low", "High" } );
			}
			else if (cbxTriMode.SelectedIndex == 1) // Edge
			{
				SetActTypeCbxItem(new string[] { "Falling", "Rising" } );
			}
		}

		private void chbxChEnable_CheckedChanged(object sender, EventArgs e)
		{
			// The input and output groups can only be edited while the channel is enabled.
			gbxPI.Enabled = chbxChEnable.Checked;
			gbxPO.Enabled = chbxChEnable.Checked;
		}

		private void chbxEnDF_CheckedChanged(object sender, EventArgs e)
		{
			txtFilter.Enabled = chbxEnDF.Checked;
		}

		private void chbxECEN_CheckedChanged(object sender, EventArgs e)
		{
			txtECENVal.Enabled = chbxECEN.Checked;
		}

		private void chbxWDEN_CheckedChanged(object sender, EventArgs e)
		{
			txtWDTENVal.Enabled = chbxWDEN.Checked;
		}

		private void btnApplyCntCfg_Click(object sender, EventArgs e)
		{
			UInt32 uiPODelay;	// 16 bits width
			UInt32 uiPOWidth;   // 8 bits width
			UInt32 uiPIDFCnt;	// 8 bits width
			UInt32 uiCfgWORD;	// 16 bits width
			UInt32 []uiBuf = new UInt32[5];
			
			// Nothing is read, validated or corrected unless a handler is attached. An empty or
			// non-numeric box shows an error and the event is not raised.
			if (ApplyCntCfgClick != null)
			{
				UInt32 uiParsed;
				float fParsed;
				if (!UInt32.TryParse(txtFilter.Text, out uiParsed) ||
					!Single.TryParse(txtPOWidth.Text, out fParsed) ||
					!Single.TryParse(txtPODelay.Text, out fParsed))
				{
					MessageBox.Show("Error setting value." +
						"\nEnter a number in every box", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (Convert.ToUInt32(txtFilter.Text) <= 2550)
				{
					// Milliseconds are turned into 10 ms steps and the remainder is dropped: 2550
					// gives 255, and 1234 gives 123.
					uiPIDFCnt = Convert.ToUInt32(txtFilter.Text) / 10;
					if (uiPIDFCnt > 255)
					{
						uiPIDFCnt = 255;
					}
				}
				else
				{
					MessageBox.Show("Error setting value of digital filter." +
						"\nSet maximum value of digital filter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Out-of-range input is clamped rather than rejected, and the box is rewritten
					// so the screen matches what is sent.
					uiPIDFCnt = 255;
					txtFilter.Text = Convert.ToString(2550);
				}

				if ((Convert.ToSingle(txtPOWidth.Text) >= 65) && (Convert.ToSingle(txtPOWidth.Text) <= 90))
				{
					// The width is sent as tenths above 65: 72.5 gives (72.5 - 65) * 10 = 75, and
					// 90 gives 250.
					uiPOWidth = Convert.ToUInt32((Convert.ToSingle(txtPOWidth.Text) - 65.0) * 10.0);
				}
				else if (Convert.ToSingle(txtPOWidth.Text) < 65)
				{
					MessageBox.Show("Error setting value of pulse output width." +
						"\nSet minimum value of pulse output width", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					uiPOWidth = 0;
					txtPOWidth.Text = Convert.ToString(65);
				}
				else
				{
					MessageBox.Show("Error setting value of pulse output width." +
						"\nSet maximum value of pulse output width", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					uiPOWidth = 250;
					txtPOWidth.Text = Convert.ToString(90);
				}

				if (Convert.ToSingle(txtPODelay.Text) <= 32767.5)
				{
                    // The delay is doubled into half steps: 12.5 gives 25, and the top value
                    // 32767.5 gives 65535, which fits 16 bits.
                    uiPODelay = Convert.ToUInt32(Convert.ToSingle(txtPODelay.Text) * 2);
				}
				else
				{
					MessageBox.Show("Error setting value of pulse output delay." +
						"\nSet maximum value of pulse output delay", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					uiPODelay = 65535;
					txtPODelay.Text = Convert.ToString(32767.5);
				}

				uiCfgWORD = 0;
				// The active-type index goes into bit 1 (0x02), the same bit SetCnfCfgInfo tests.
				uiCfgWORD = (UInt32)(2 * cbxActType.SelectedIndex);
				uiCfgWORD += (UInt32)((cbxTriMode.SelectedIndex == 1) ? 1 : 0);
				if (chbxEnDF.Checked)
				{
					// Bit 2 (0x04) carries the digital filter enable, matching the 0x04 test in
					// SetCnfCfgInfo.
					uiCfgWORD |= 0x4;
				}
			
				uiBuf[1] = uiPIDFCnt;
				// Element 2 is limited to 8 bits and element 3 to 16 bits before the array is
				// handed out.
				uiBuf[2] = (uiPOWidth > 255) ? 255 : uiPOWidth;
				uiBuf[3] = (uiPODelay > 65535) ? 65535 : uiPODelay;
				uiBuf[4] = uiCfgWORD;

                // The array is freshly allocated on each click, so a handler may keep it.
                ApplyCntCfgClick(uiBuf, chbxChEnable.Checked, chbxApplyAll.Checked);
			}
		}

		private void btnClrERRSTA_Click(object sender, EventArgs e)
		{
            if (ClearCntStatusClick != null) ClearCntStatusClick();
		}

		private void btnApplyFcnCfg_Click(object sender, EventArgs e)
		{
			UInt32 []uiBuf = new UInt32[5];
			UInt32 uiErrCount;  // 16 bits width
			UInt32 uiWDTCount;  // 8 bits width
			UInt32 uiCfg;   // 8 bits width

			if (ApplyCntFcnClick != null)
			{
				// The error count must fit 16 bits; larger values are clamped to 65535 and written
				// back to the box.
				UInt32 uiParsed;
				if (!UInt32.TryParse(txtECENVal.Text, out uiParsed) ||
					!UInt32.TryParse(txtWDTENVal.Text, out uiParsed))
				{
					MessageBox.Show("Error setting value." +
						"\nEnter a number in every box", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (Convert.ToUInt32(txtECENVal.Text) <= 65535)
				{
					uiErrCount = Convert.ToUInt32(txtECENVal.Text);
				}
				else
				{
					MessageBox.Show("Error setting value of error count." +
						"\nSet maximum value of error count", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					uiErrCount = 65535;
					txtECENVal.Text = Convert.ToString(65535);
				}

				if ((Convert.ToUInt32(txtWDTENVal.Text) <= 2550) && 
                    (Convert.ToUInt32(txtWDTENVal.Text) >= 10))
				{
					// The watchdog time is turned into 10 ms steps: 250 ms gives 25, and 10 to
					// 2550 maps to 1 to 255.
					uiWDTCount = Convert.ToUInt32(txtWDTENVal.Text) / 10;
				}
				else if (Convert.ToUInt32(txtWDTENVal.Text) < 10)
				{
					MessageBox.Show("Error setting value of WDT." +
						"\nSet minimum value of WDT", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					uiWDTCount = 1;
					txtWDTENVal.Text = Convert.ToString(10);
				}
				else
				{
					MessageBox.Show("Error setting value of WDT." +
						"\nSet maximum value of WDT", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					uiWDTCount = 255;
					txtWDTENVal.Text = Convert.ToString(2550);
				}

                uiCfg = 0;
				// SelectedIndex * 16 puts the output mode in bit 4 (0x10), the bit SetFcnCfgInfo
				// reads back.
				uiCfg = (UInt32)(cbxPOMode.SelectedIndex * 16);
				if (chbxPOREN.Checked)
				{
					uiCfg |= 0x08;
				}
				if (chbxECEN.Checked)
				{
					uiCfg |= 0x02;
				}
				if (chbxWDEN.Checked)
				{
					// Bit 2 is left clear; only bits 0, 1, 3 and 4 are used, as in SetFcnCfgInfo.
					uiCfg |= 0x01;
				}
			
				uiBuf[0] = uiCfg;
				uiBuf[1] = uiErrCount;
				uiBuf[2] = uiWDTCount;

				ApplyCntFcnClick(uiBuf);
			}
            
		}
	}


}

/*
 * Handles the rule panel of the GCL form: a context-menu popup that shows the enable-all and
 * disable-all items only for two status codes, sixteen picture-box mouse handlers that each
 * forward a fixed zero-based rule index to RefreshPanelSingle, a paint handler that redraws the
 * connector lines, and a routine that toggles one auxiliary flag bit on the device. The handlers
 * share form state held elsewhere in the partial class, chiefly m_GCL_Status, m_Rules and
 * m_IdxRule. SetAuxFlagStatus acts only when m_GCL_Status is 0x66, and it writes the device
 * through adamModbus with a read-modify-write of a single holding register.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using Advantech.Adam;
using Advantech.Common;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormGCL.
	/// </summary>
	public partial class FormGCL : Form
	{
        #region " Menu / Tool Bar Invinsible test "
		private void ctxMenuRule_Popup(object sender, System.EventArgs e)
		{
			// The two bulk items are shown together or hidden together; any status other than 0xFF
			// or 0x11 hides both.
			if( m_GCL_Status == 0xFF || m_GCL_Status == 0x11)
			{
				mItemEnableAllRules.Visible = true;
				mItemDisableAllRules.Visible = true;
			}
			else
			{
				mItemEnableAllRules.Visible = false;
				mItemDisableAllRules.Visible = false;
			}			
		}
        # endregion

        #region " Rule Panel Event Handler "
		/// <summary>
		/// Each pBoxRuleN handler passes N-1, so pBoxRule1 maps to rule index 0 and pBoxRule16 to
		/// index 15; only the left button triggers a refresh.
		/// </summary>
		private void pBoxRule1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(0);
		}
		
		private void pBoxRule2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(1);
		}
		
		private void pBoxRule3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
            if( e.Button == MouseButtons.Left )
                RefreshPanelSingle(2);
		}

		private void pBoxRule4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{		
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(3);
        }
		
		private void pBoxRule5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(4);
		}

		private void pBoxRule6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(5);
		}
		
		private void pBoxRule7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(6);
		}

		private void pBoxRule8_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(7);
		}

		private void pBoxRule9_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(8);
		}

		private void pBoxRule10_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(9);
		}

		private void pBoxRule11_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(10);
		}
		
		private void pBoxRule12_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(11);
		}

		private void pBoxRule13_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(12);
		}
		
		private void pBoxRule14_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(13);
		}

		private void pBoxRule15_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(14);
		}

		private void pBoxRule16_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(15);
		}
        # endregion

        #region " Panel GCL Event Handler "
		private void panelGCL_Paint(object sender, PaintEventArgs e)
		{
			// InitialGCLLine is called on every paint, before the loop reads ptLS and ptLE; each
			// of those arrays must hold at least 12 points.
			InitialGCLLine();
	
			Graphics g = e.Graphics; 
			for( int i = 0; i < 12; i++)
				g.DrawLine( System.Drawing.Pens.Black, ptLS[i], ptLE[i]);
		}

		private void pBoxInput1_DoubleClick(object sender, System.EventArgs e)
		{
		}
		
		private void pBoxInput2_DoubleClick(object sender, System.EventArgs e)
		{
		}
		
		private void pBoxInput3_DoubleClick(object sender, System.EventArgs e)
		{
		}
        #endregion

        #region " Others "
        /// <summary>
        /// Toggles the auxiliary flag behind input iIdx of the current rule; nothing happens unless
        /// m_GCL_Status is 0x66 and that input's type is Auxiliary_Flag_Status.
        /// </summary>
        private void SetAuxFlagStatus(int iIdx)
		{
			if( m_GCL_Status == 0x66 )
			{
				RuleClass _RuleClass = m_Rules[m_IdxRule];
				bool SetOnFlag = false;
				
                if( _RuleClass.byInputType[iIdx] == (byte)GCL_InputType.Auxiliary_Flag_Status )
				{
					// byInputIdxCh gives the bit position of this flag inside holding register
					// 305.
					Int32 CHidx = (Int32)_RuleClass.byInputIdxCh[iIdx];
					string strText;

					// An iIdx of 0 or 1 reads labInput1 or labInput2; any other value reads
					// labInput3.
					if( iIdx == 0 ) 
						strText = labInput1.Text;
					else if( iIdx == 1)
						strText = labInput2.Text;
					else
						strText = labInput3.Text;

					// The displayed state is inverted to get the new one: a label showing "True"
					// turns the flag off, and any other text turns it on.
					if( strText == "True" )
						SetOnFlag = false;
					else
						SetOnFlag = true;

                    // GCL Auxiliary Flag Status
                    int[] ret;
                    // Read-modify-write keeps the other flag bits: with ret[0] = 5 (binary 101)
                    // and CHidx 2, clearing the bit gives 1, and setting it again gives 5.
                    if (adamModbus.Modbus().ReadHoldingRegs(305, 1, out ret))
                    {
                        ret[0] = ret[0] & ~(1 << CHidx);

                        // Set ON or OFF
                        if (SetOnFlag)
                            ret[0] = ret[0] | (1 << CHidx);

                        // A failed read skips the write entirely; each failure only shows a
                        // message box.
                        if (!adamModbus.Modbus().PresetSingleReg(305, ret[0]))
                            MessageBox.Show("Failed to set GCL Auxiliary Flag Status.\n Please check communication or firmware version.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                        MessageBox.Show("Failed to get GCL Auxiliary Flag Status.\n Please check communication or firmware version.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
			}			
		}
        # endregion

    }

}

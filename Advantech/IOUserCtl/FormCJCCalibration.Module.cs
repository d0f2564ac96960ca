/*
 * Supplies FormCJCCalibration's constructor for a module reached through an AdamCom, and the body
 * of ApplyToModule, which converts the offset text to a float and writes it with SetCJCOffset, by
 * address alone or by address and slot, reporting the outcome in a message box.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// FormCJCCalibration for a serial module: Apply writes the offset through its AdamCom.
    /// </summary>
    public partial class FormCJCCalibration
    {
        private AdamCom m_adamCom;
        private int m_iAddr;
        private int m_iSlot;

        /// <param name="i_iSlot">slot of an ADAM-5000 module, -1 for a module of its own</param>
        public FormCJCCalibration(ref AdamCom i_adamCom, int i_iAddr, int i_iSlot, string i_szTitle, string i_szCJCValue)
            : this(i_szCJCValue)
        {
            m_adamCom = i_adamCom;
            m_iAddr = i_iAddr;
            m_iSlot = i_iSlot;
            this.Text = i_szTitle;
        }

        partial void ApplyToModule(string i_szOffset, ref bool io_bApplied)
        {
            // With no connection the method returns before touching io_bApplied, leaving it as the
            // caller passed it.
            if (m_adamCom == null)
                return;
            // Set before parsing, so a bad number or a failed write still counts as applied; the
            // message box is the only report of either.
            io_bApplied = true;
            float fOffset;
            try
            {
                // Any exception from the conversion is treated as text that is not a number, and
                // nothing is written.
                fOffset = ClassBasicFcn.ConvertUSSingle(i_szOffset);
            }
            catch (Exception)
            {
                MessageBox.Show("The CJC offset is not a number!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Any negative slot, not only -1, selects the overload without a slot; 0 and up
            // address that slot behind m_iAddr.
            bool bRet = (m_iSlot < 0)
                ? m_adamCom.AnalogInput(m_iAddr).SetCJCOffset(fOffset)
                : m_adamCom.AnalogInput(m_iAddr).SetCJCOffset(m_iSlot, fOffset);
            if (bRet)
                MessageBox.Show("Set CJC offset done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Set CJC offset failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

/*
 * Groups a tree node, a 16-bit slave ID and a conflict flag into one record whose properties only
 * store and return the values.
 */
using System;
using System.Windows.Forms;
namespace Advantech.WsnForm
{
    public class SlaveIdConflictCheck
    {
        TreeNode m_A2kTreeNode;
        ushort m_usSlaveId;
        bool m_bSlaveIdConflict;

        /// <summary>
        /// Starts with no node, ID 0 and the flag cleared, so callers must set what they rely on.
        /// </summary>
        public SlaveIdConflictCheck()
        {
            m_A2kTreeNode = null;
            m_usSlaveId = 0;
            m_bSlaveIdConflict = false;
        }

        public TreeNode A2kTreeNode
        {
            get { return m_A2kTreeNode; }
            set { m_A2kTreeNode = value; }
        }

        public UInt16 SlaveID
        {
            get { return m_usSlaveId; }
            set 
            {
                try { m_usSlaveId = value; }
                catch { MessageBox.Show("Slave ID illegal!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }

        /// <summary>
        /// This class never compares IDs; the flag holds whatever a caller last set.
        /// </summary>
        public Boolean SlaveIdConflict
        {
            get { return m_bSlaveIdConflict; }
            set { m_bSlaveIdConflict = value; }
        }
    }
}

/*
 * Folds a panel down to its header and back. The Header setter docks one control at the top and
 * keeps it in the panel, while Expanded hides or shows every other child and stores the full
 * height before collapsing so it can be restored. StateChanged fires only on a real change, and
 * Toggle flips Expanded.
 */
using System;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// A setting group that folds up to its header: the header stays on top, the other controls
    /// show only while it is expanded.
    /// </summary>
    public class SettingExpanderContainer : Panel
    {
        private Control m_header;
        private bool m_bExpanded = true;
        private int m_iExpandedHeight;

        public event EventHandler StateChanged;

        public Control Header
        {
            get { return m_header; }
            set
            {
                if (m_header != null)
                    Controls.Remove(m_header);
                m_header = value;
                if (m_header != null)
                {
                    m_header.Dock = DockStyle.Top;
                    Controls.Add(m_header);
                    // The last child index docks first, so the header takes the top edge ahead of
                    // other docked children.
                    Controls.SetChildIndex(m_header, Controls.Count - 1);
                }
            }
        }

        public bool Expanded
        {
            get { return m_bExpanded; }
            set
            {
                if (m_bExpanded == value)
                    return;
                // The panel starts expanded and equal values return early, so a collapse always
                // stores the height before an expand reads it.
                if (!value)
                    m_iExpandedHeight = Height;
                m_bExpanded = value;
                foreach (Control control in Controls)
                {
                    if (control != m_header)
                        control.Visible = value;
                }
                // For example, a 200 px panel with a 24 px header shrinks to 24, or to 0 with no
                // header, then returns to 200.
                Height = value ? m_iExpandedHeight : (m_header != null ? m_header.Height : 0);
                if (StateChanged != null)
                    StateChanged(this, EventArgs.Empty);
            }
        }

        public void Toggle()
        {
            Expanded = !Expanded;
        }
    }
}

/*
 * Hosts another form as a borderless child and scrolls it by moving the form rather than by
 * scrolling this one. Callers pass the form to ScrollBarEnable, or call ScrollBarRefresh after
 * sizes change. ReLayout then shows the docked vertical and horizontal bar panels as needed and
 * sets their ranges. The ValueChanged handlers turn the bar values into a negative Location for
 * m_frm, the state they all share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.Adam5550
{
	public class FormPanelMain : Form
	{
		/// <summary>
		/// Hosted form; null until ScrollBarEnable is called, and ReLayout does nothing while it is
		/// null.
		/// </summary>
		public Form m_frm;

		private IContainer components = null;

		private VScrollBar vScrollBar1;

		private Panel hPanel;

		private HScrollBar hScrollBar1;

		private Panel hPanelx;

		private Panel vPanelx;

		private Panel vPanel;

		public FormPanelMain()
		{
			InitializeComponent();
			// the panel and the form it scrolls are child windows: a form is placed in another only so
			TopLevel = false;
		}

		private void FormPanelMain_Load(object sender, EventArgs e)
		{
			vPanel.Visible = false;
			hPanel.Visible = false;
		}

		public void ScrollBarInitial()
		{
			vPanel.Visible = false;
			hPanel.Visible = false;
		}

		public void ScrollBarEnable(ref Form frm)
		{
			m_frm = frm;
			ReLayout();
		}

		/// <summary>
		/// Both handlers build the location from both bars, so moving one bar leaves the other axis
		/// offset as it was.
		/// </summary>
		private void vScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			Point location = new Point(-hScrollBar1.Value, -vScrollBar1.Value);
			m_frm.Location = location;
		}

		private void hScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			Point location = new Point(-hScrollBar1.Value, -vScrollBar1.Value);
			m_frm.Location = location;
		}

		private void ReLayout()
		{
			if (m_frm != null)
			{
				Cursor current = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				vPanel.SuspendLayout();
				hPanel.SuspendLayout();
				SuspendLayout();
				// Width is tested first because a visible horizontal bar takes hPanel.Height off
				// the view, so the height test uses the reduced height; the next branch mirrors
				// this. At 480x380 with 16-pixel panels, a 600x370 form shows hPanel, then 370 >
				// 364 shows vPanel too.
				if (m_frm.Width > Width)
				{
					hPanel.Visible = true;
					if (m_frm.Height > Height - hPanel.Height)
					{
						vPanel.Visible = true;
					}
					else
					{
						vPanel.Visible = false;
					}
				}
				else if (m_frm.Height > Height)
				{
					vPanel.Visible = true;
					if (m_frm.Width > Width - vPanel.Width)
					{
						hPanel.Visible = true;
					}
					else
					{
						hPanel.Visible = false;
					}
				}
				else
				{
					vPanel.Visible = false;
					hPanel.Visible = false;
				}
				if (vPanel.Visible)
				{
					if (hPanel.Visible)
					{
						// With both bars shown, only vPanelx, the 16x16 block at the bottom of
						// vPanel, fills the corner where the bars meet.
						hPanelx.Visible = false;
						vScrollBar1.Minimum = 1;
						// With a view of 364 and a form of 500, the overflow is 136, giving Maximum 500 and LargeChange
						// 364. With a form of 400, the overflow of 36 is smaller than the view,
						// giving Maximum 72 and LargeChange 36, so the thumb fills half the track.
						int iVisibleHeight = Height - hPanel.Height;
						int iOverflowHeight = m_frm.Height - iVisibleHeight;
						// A scroll bar's highest reachable Value is Maximum - LargeChange + 1, so
						// the form can move by overflow + 1: 500 - 364 + 1 = 137 in the first
						// example.
						if (iOverflowHeight > iVisibleHeight)
						{
							vScrollBar1.Maximum = iVisibleHeight + iOverflowHeight;
							vScrollBar1.LargeChange = iVisibleHeight;
						}
						else
						{
							vScrollBar1.Maximum = 2 * iOverflowHeight;
							vScrollBar1.LargeChange = iOverflowHeight;
						}
						vScrollBar1.Value = 1;
						hScrollBar1.Minimum = 1;
						int iVisibleWidth = Width - vPanel.Width;
						int iOverflowWidth = m_frm.Width - iVisibleWidth;
						if (iOverflowWidth > iVisibleWidth)
						{
							hScrollBar1.Maximum = iVisibleWidth + iOverflowWidth;
							hScrollBar1.LargeChange = iVisibleWidth;
						}
						else
						{
							hScrollBar1.Maximum = 2 * iOverflowWidth;
							hScrollBar1.LargeChange = iOverflowWidth;
						}
						hScrollBar1.Value = 1;
					}
					else
					{
						// With only the vertical bar, its corner block is hidden so the bar runs
						// the full height.
						vPanelx.Visible = false;
						vScrollBar1.Minimum = 1;
						int iVisibleHeight = Height - hPanel.Height;
						int iOverflowHeight = m_frm.Height - iVisibleHeight;
						if (iOverflowHeight > iVisibleHeight)
						{
							vScrollBar1.Maximum = iVisibleHeight + iOverflowHeight;
							vScrollBar1.LargeChange = iVisibleHeight;
						}
						else
						{
							vScrollBar1.Maximum = 2 * iOverflowHeight;
							vScrollBar1.LargeChange = iOverflowHeight;
						}
						vScrollBar1.Value = 1;
					}
				}
				else if (hPanel.Visible)
				{
					hPanelx.Visible = false;
					hScrollBar1.Minimum = 1;
					int iVisibleWidth = Width - vPanel.Width;
					int iOverflowWidth = m_frm.Width - iVisibleWidth;
					if (iOverflowWidth > iVisibleWidth)
					{
						hScrollBar1.Maximum = iVisibleWidth + iOverflowWidth;
						hScrollBar1.LargeChange = iVisibleWidth;
					}
					else
					{
						hScrollBar1.Maximum = 2 * iOverflowWidth;
						hScrollBar1.LargeChange = iOverflowWidth;
					}
					hScrollBar1.Value = 1;
				}
				else
				{
					// The form fits, so it goes back to the origin in case an earlier layout left
					// it scrolled.
					m_frm.Location = new Point(0, 0);
				}
				// TopLevel must be false before Controls.Add, since Windows Forms rejects a
				// top-level form as a child control.
				m_frm.TopLevel = false;
				Controls.Add(m_frm);
				vPanel.ResumeLayout(performLayout: false);
				hPanel.ResumeLayout(performLayout: false);
				ResumeLayout(performLayout: false);
				Cursor.Current = current;
			}
		}

		/// <summary>
		/// Both panels are hidden first, then ReLayout decides again for the current sizes.
		/// </summary>
		public void ScrollBarRefresh()
		{
			ScrollBarInitial();
			ReLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.hPanel = new System.Windows.Forms.Panel();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.hPanelx = new System.Windows.Forms.Panel();
			this.vPanelx = new System.Windows.Forms.Panel();
			this.vPanel = new System.Windows.Forms.Panel();
			this.hPanel.SuspendLayout();
			this.vPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vScrollBar1.Location = new System.Drawing.Point(0, 0);
			this.vScrollBar1.Maximum = 50;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(16, 364);
			this.vScrollBar1.TabIndex = 1;
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// hPanel
			// 
			this.hPanel.Controls.Add(this.hScrollBar1);
			this.hPanel.Controls.Add(this.hPanelx);
			this.hPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hPanel.Location = new System.Drawing.Point(0, 364);
			this.hPanel.Name = "hPanel";
			this.hPanel.Size = new System.Drawing.Size(464, 16);
			this.hPanel.TabIndex = 2;
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hScrollBar1.Location = new System.Drawing.Point(0, 0);
			this.hScrollBar1.Maximum = 50;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(448, 16);
			this.hScrollBar1.TabIndex = 2;
			this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
			// 
			// hPanelx
			// 
			this.hPanelx.Dock = System.Windows.Forms.DockStyle.Right;
			this.hPanelx.Location = new System.Drawing.Point(448, 0);
			this.hPanelx.Name = "hPanelx";
			this.hPanelx.Size = new System.Drawing.Size(16, 16);
			this.hPanelx.TabIndex = 3;
			// 
			// vPanelx
			// 
			this.vPanelx.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.vPanelx.Location = new System.Drawing.Point(0, 364);
			this.vPanelx.Name = "vPanelx";
			this.vPanelx.Size = new System.Drawing.Size(16, 16);
			this.vPanelx.TabIndex = 2;
			// 
			// vPanel
			// 
			this.vPanel.Controls.Add(this.vScrollBar1);
			this.vPanel.Controls.Add(this.vPanelx);
			this.vPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.vPanel.Location = new System.Drawing.Point(464, 0);
			this.vPanel.Name = "vPanel";
			this.vPanel.Size = new System.Drawing.Size(16, 380);
			this.vPanel.TabIndex = 3;
			// 
			// FormPanelMain
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(480, 380);
			this.Controls.Add(this.hPanel);
			this.Controls.Add(this.vPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPanelMain";
			this.Text = "panelMain";
			this.Load += new System.EventHandler(this.FormPanelMain_Load);
			this.hPanel.ResumeLayout(false);
			this.vPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

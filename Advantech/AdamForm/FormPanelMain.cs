/*
 * Hosts another form inside this borderless form and scrolls it with its own scroll bars, one
 * docked right and one docked bottom, each in a panel with a small square filler. A caller passes
 * the form to ScrollBarEnable, which stores it in m_frm and calls ReLayout. ReLayout compares the
 * hosted form's size with this form's size, shows only the bars needed, sets their ranges and adds
 * the form as a child control. Moving either bar moves the hosted form to negative coordinates
 * equal to both bar values.
 */
namespace Advantech.AdamForm
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FormPanelMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.Panel vPanel;
		private System.Windows.Forms.Panel vPanelx;
		private System.Windows.Forms.Panel hPanel;
		private System.Windows.Forms.Panel hPanelx;
		
		//The form that will be loaded in this form
		public Form m_frm;

		public FormPanelMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			
			this.vPanel = new System.Windows.Forms.Panel();
			this.vPanelx = new System.Windows.Forms.Panel();
			this.hPanel = new System.Windows.Forms.Panel();
			this.hPanelx = new System.Windows.Forms.Panel();
			
			this.vPanel.SuspendLayout();
			this.hPanel.SuspendLayout();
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
			// vPanel
			// 
			this.vPanel.Controls.Add(this.vScrollBar1);
			this.vPanel.Controls.Add(this.vPanelx);
			this.vPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.vPanel.Location = new System.Drawing.Point(464, 0);
			this.vPanel.Name = "vPanel";
			this.vPanel.Size = new System.Drawing.Size(16, 380);
			// 
			// vPanelx
			// 
			this.vPanelx.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.vPanelx.Location = new System.Drawing.Point(0, 364);
			this.vPanelx.Name = "vPanelx";
			this.vPanelx.Size = new System.Drawing.Size(16, 16);
			// 
			// hPanel
			// 
			this.hPanel.Controls.Add(this.hScrollBar1);
			this.hPanel.Controls.Add(this.hPanelx);
			this.hPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hPanel.Location = new System.Drawing.Point(0, 364);
			this.hPanel.Name = "hPanel";
			this.hPanel.Size = new System.Drawing.Size(464, 16);
			// 
			// hPanelx
			// 
			this.hPanelx.Dock = System.Windows.Forms.DockStyle.Right;
			this.hPanelx.Location = new System.Drawing.Point(448, 0);
			this.hPanelx.Name = "hPanelx";
			this.hPanelx.Size = new System.Drawing.Size(16, 16);
			// 
			// FormPanelMain
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(480, 380);
			ControlBox = false;
			this.Controls.Add(this.hPanel);
			this.Controls.Add(this.vPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPanelMain";
			this.Text = "panelMain";
			this.Load += new System.EventHandler(this.FormPanelMain_Load);
			this.vPanel.ResumeLayout(false);
			this.hPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void FormPanelMain_Load(object sender, System.EventArgs e)
		{
			
			// Both scroll panels start hidden; ReLayout shows them only when the hosted form is
			// larger than this form.
			vPanel.Visible = false; 
			hPanel.Visible = false;
		}

		public void ScrollBarInitial()
		{
			vPanel.Visible = false; 
			hPanel.Visible = false;
		}

		public void ScrollBarEnable( ref Form frm )
		{
			m_frm = frm;
			
			// Does nothing visible unless frm is non-null, because ReLayout skips a null form.
			ReLayout();
		}
		

		private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			// Both offsets are read from both bars, so scrolling one axis keeps the other axis's
			// current offset; a value of 40 shifts the hosted form 40 pixels up or left.
			Point loc = new Point( -hScrollBar1.Value, -vScrollBar1.Value );
			m_frm.Location = loc;
		}

		private void hScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			Point loc = new Point( -hScrollBar1.Value, -vScrollBar1.Value );
			m_frm.Location = loc;
		}

		private void ReLayout()
		{
			// Nothing is laid out until ScrollBarEnable has supplied a form.
			if( m_frm != null)
			{
				int hDiffMax;
				int hDiffRange;
				int vDiffMax;
				int vDiffRange;

				// The wait cursor is shown during layout and the previous cursor is restored at
				// the end.
				Cursor oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				vPanel.SuspendLayout();
				hPanel.SuspendLayout();
				this.SuspendLayout();

				// Showing one bar takes 16 pixels from the other direction, so the second bar is
				// checked against the reduced size: with this form 380 high and the horizontal bar
				// shown, a hosted form 370 high still gets a vertical bar because 370 > 364.
				if( m_frm.Width > this.Width )
				{
					hPanel.Visible = true; 
					if( m_frm.Height > (this.Height - hPanel.Height ) )
					{
						vPanel.Visible = true; 
					}
					else
					{
                        vPanel.Visible = false; 
					}
				}
				else if( m_frm.Height > this.Height )
				{
					vPanel.Visible = true; 
					if( m_frm.Width > (this.Width - vPanel.Width ) )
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

				if( vPanel.Visible )
				{
					if( hPanel.Visible )
					{
						hPanelx.Visible = false;
						////Calculate 
						vScrollBar1.Minimum = 1; 
						
						// vDiffMax is the visible height and vDiffRange the hidden part. A
						// 500-high form gives 364 and 136, so Maximum is 272 and LargeChange 136;
						// a scroll bar reaches at most Maximum minus LargeChange plus 1, so values
						// run 1 to 137. A 1000-high form gives Maximum 1000 and LargeChange 364,
						// reaching 637.
						vDiffMax = this.Height - hPanel.Height;
						vDiffRange = m_frm.Height - vDiffMax;
						if( vDiffRange > vDiffMax )
						{
							vScrollBar1.Maximum = vDiffMax + vDiffRange;
							vScrollBar1.LargeChange = vDiffMax;
						}
						else
						{
							vScrollBar1.Maximum = 2 * vDiffRange;
							vScrollBar1.LargeChange = vDiffRange;
						}
						vScrollBar1.Value = 1;


						hScrollBar1.Minimum = 1; 
						// Same sizing as the vertical bar, using the width left beside the
						// vertical panel.
						hDiffMax = this.Width - vPanel.Width;
						hDiffRange = m_frm.Width - hDiffMax;
						if( hDiffRange > hDiffMax )
						{
							hScrollBar1.Maximum = hDiffMax + hDiffRange;
							hScrollBar1.LargeChange = hDiffMax;
						}
						else
						{
							hScrollBar1.Maximum = 2 * hDiffRange;
							hScrollBar1.LargeChange = hDiffRange;
						}
						hScrollBar1.Value = 1;
					}
					else
					{
						vPanelx.Visible = false;

						vScrollBar1.Minimum = 1; 
						vDiffMax = this.Height - hPanel.Height;
						vDiffRange = m_frm.Height - vDiffMax;
						if( vDiffRange > vDiffMax )
						{
							vScrollBar1.Maximum = vDiffMax + vDiffRange;
							vScrollBar1.LargeChange = vDiffMax;
						}
						else
						{
							vScrollBar1.Maximum = 2 * vDiffRange;
							vScrollBar1.LargeChange = vDiffRange;
						}
						vScrollBar1.Value = 1;
					}
				}
				else
				{
					if( hPanel.Visible )
					{
						hPanelx.Visible = false;
						hScrollBar1.Minimum = 1; 
						hDiffMax = this.Width - vPanel.Width;
						hDiffRange = m_frm.Width - hDiffMax;
						if( hDiffRange > hDiffMax )
						{
							hScrollBar1.Maximum = hDiffMax + hDiffRange;
							hScrollBar1.LargeChange = hDiffMax;
						}
						else
						{
							hScrollBar1.Maximum = 2 * hDiffRange;
							hScrollBar1.LargeChange = hDiffRange;
						}
						hScrollBar1.Value = 1;
					}
					else
					{
						 // With no bar shown the hosted form is placed at the top-left corner.
						 m_frm.Location = new Point( 0, 0 ); 
						////Just reorganize
					}
				}

				// A Form added as a child control must have TopLevel set to false, or WinForms
				// throws.
				this.Controls.Add( m_frm );

				vPanel.ResumeLayout(false);
				hPanel.ResumeLayout(false);
				this.ResumeLayout(false);

				Cursor.Current = oldCursor;
			}
		}

		public void ScrollBarRefresh()
		{
			// Hides both panels first, then recomputes visibility and ranges for the current
			// m_frm.
			ScrollBarInitial();
			ReLayout();
		}
	}
}

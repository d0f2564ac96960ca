/*
 * Shows debug messages in a list box and the window title, and can be called from any thread.
 * Calls from other threads are queued to the UI thread with BeginInvoke. Messages are dropped
 * outside the span between the form's Load and Closing events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.Graph
{
	/// <summary>
	/// Summary description for DaqDebugWin.
	/// </summary>
	internal class DaqDebugWin : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set on Load and cleared on Closing. SetTitle and SetText return early while it is false.
		/// </summary>
		private bool m_bAlive;

		private int m_iBufLenfth;

		/// <summary>
		/// These delegates let SetTitle and SetText re-enter themselves on the UI thread.
		/// </summary>
		private delegate void SetTitleCallback(string text);
		private delegate void SetTextCallback(string text);

		private SetTitleCallback setTitletCall;
		private SetTextCallback setTextCall;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ListBox listBox1;

		public DaqDebugWin()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.m_iBufLenfth = 200;

			this.Text = "DaqDebug";

			setTitletCall = new SetTitleCallback(this.SetTitle);
			setTextCall = new SetTextCallback(this.SetText);
		}

		public int MessageBufferLength
		{
			get 
			{
				return m_iBufLenfth;
			}
			set 
			{
				// Values below 20 throw and leave the current length unchanged.
				if(value >= 20)
				{
					m_iBufLenfth = value;
				}
				else
				{
					throw (new Exception("The MessageBufferLength must be greater than or equal to 20!"));
				}
			}
		}

		public void SetTitle(string szTitle)
		{
			if(m_bAlive == false)
			{
				return;
			}
			
			if(this.InvokeRequired)
			{
				// Queues the call without waiting. The queued call checks m_bAlive again on the UI
				// thread.
				BeginInvoke(setTitletCall, new object[]{szTitle});
			}
			else
			{
				this.Text = szTitle;
			}
		}

		public void SetText(string text)
		{
			if(m_bAlive == false)
			{
				return;
			}
			
			if(this.listBox1.InvokeRequired)
			{
				this.listBox1.BeginInvoke(setTextCall, new object[]{text});
			}
			else
			{
				// The list is cleared once it holds more than the buffer length. With the default
				// of 200, it grows to 201 entries and the next message empties it, leaving one
				// entry.
				if(this.listBox1.Items.Count > m_iBufLenfth)
				{
					this.listBox1.Items.Clear();
				}
				this.listBox1.Items.Add(text);
				// Selecting the newest entry scrolls it into view.
				this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
			}
		}

		private void DaqDebugWin_Load(object sender, System.EventArgs e)
		{
			m_bAlive = true;
		}

		private void DaqDebugWin_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			m_bAlive = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem3});
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Setup";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(360, 28);
			// 
			// listBox1
			// 
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.Location = new System.Drawing.Point(0, 28);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(360, 162);
			this.listBox1.TabIndex = 1;
			// 
			// DaqDebugWin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(360, 193);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.listBox1,
																		  this.panel1});
			this.Menu = this.mainMenu1;
			this.Name = "DaqDebugWin";
			this.Text = "DaqDebugWin";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DaqDebugWin_Closing);
			this.Load += new System.EventHandler(this.DaqDebugWin_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * Reads eight slot names from the device and builds one FormWaveScan for each slot, typed for the
 * four analog-input names and Adam5000Type.None for any other name. Each tab is then labelled with
 * its slot's name, and a FormPanelMain is created below the tab strip. Choosing a tab hands that
 * slot's form to the panel, which works out its scroll bars, hosts it and brings it to the front.
 * If setup fails, a message is shown and timer1 closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.IOUserCtl;

namespace Advantech.Adam5550
{
	/// <summary>
	/// Shows one tab per slot. The selected slot's FormWaveScan is hosted in panelMain below the
	/// tab strip.
	/// </summary>
	public class FormTrendLog5550 : Form
	{
		private AdamControl adamCtl;

		/// <summary>
		/// Passed unchanged to every FormWaveScan this form creates.
		/// </summary>
		private int m_ScanTime;

		/// <summary>
		/// Count of slots whose name matched the analog-input list; it is set only when that count
		/// is above zero.
		/// </summary>
		private int m_cntAI;

		private string m_strModuleName;

		private FormPanelMain panelMain;

		/// <summary>
		/// One entry per slot, indexed like the tab pages; entries are filled only once Load gets
		/// past its slot checks.
		/// </summary>
		private FormWaveScan[] frmWaveScan;

		private IContainer components = null;

		private Timer timer1;

		private TabControl tabControl1;

		private TabPage tabPage0;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private TabPage tabPage3;

		private TabPage tabPage4;

		private TabPage tabPage5;

		private TabPage tabPage6;

		private TabPage tabPage7;

		public FormTrendLog5550(int i_ScanTime)
		{
			InitializeComponent();
			adamCtl = new AdamControl();
			m_ScanTime = i_ScanTime;
			// Eight entries, matching tabPage0 to tabPage7 and the required slot count.
			frmWaveScan = new FormWaveScan[8];
			// Used in the window title and the driver-open error message.
			m_strModuleName = "ADAM-5560";
			base.Text = "FormTrendLog " + m_strModuleName;
		}

		private void FormTrendLog5550_Load(object sender, EventArgs e)
		{
			int iAiCount = 0;
			// Every failure path enables timer1 instead of closing here, so Close runs on a tick
			// after Load has returned.
			if (!adamCtl.OpenDevice())
			{
				MessageBox.Show("Failed to open " + m_strModuleName + "device driver!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				timer1.Enabled = true;
				return;
			}
			string[] arraySlotName;
			if (adamCtl.Configuration().GetSlotInfo(out arraySlotName))
			{
				// Exactly eight names are required because the tab pages and frmWaveScan are
				// indexed by slot 0 to 7.
				if (arraySlotName.Length != 8)
				{
					MessageBox.Show("Failed to get all slot information!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					timer1.Enabled = true;
					return;
				}
				for (int i = 0; i < arraySlotName.Length; i++)
				{
					// This list of analog-input types is repeated in the loop below and at the end
					// of Load. Keep the three lists in step.
					if (arraySlotName[i] == "5013" || arraySlotName[i] == "5017" || arraySlotName[i] == "5018" || arraySlotName[i] == "5017UH")
					{
						iAiCount++;
					}
				}
				// With no matching slot at all, the window shows an information box and closes on
				// the next tick.
				if (iAiCount > 0)
				{
					m_cntAI = iAiCount;
				}
				else
				{
					MessageBox.Show("There is not any Adam-50XX AI module!", "Information");
					timer1.Enabled = true;
					return;
				}
				for (int j = 0; j < arraySlotName.Length; j++)
				{
					if (arraySlotName[j] == "5013" || arraySlotName[j] == "5017" || arraySlotName[j] == "5018" || arraySlotName[j] == "5017UH")
					{
						if (arraySlotName[j] == "5013")
						{
							frmWaveScan[j] = new FormWaveScan(Adam5000Type.Adam5013, j, m_ScanTime);
						}
						else if (arraySlotName[j] == "5017")
						{
							frmWaveScan[j] = new FormWaveScan(Adam5000Type.Adam5017, j, m_ScanTime);
						}
						else if (arraySlotName[j] == "5017UH")
						{
							frmWaveScan[j] = new FormWaveScan(Adam5000Type.Adam5017UH, j, m_ScanTime);
						}
						else if (arraySlotName[j] == "5018")
						{
							frmWaveScan[j] = new FormWaveScan(Adam5000Type.Adam5018, j, m_ScanTime);
						}
					}
					else
					{
						// Slots without an analog-input module still get a form, because the tab
						// handler indexes frmWaveScan without a null check.
						frmWaveScan[j] = new FormWaveScan(Adam5000Type.None, j, m_ScanTime);
					}
					frmWaveScan[j].FormBorderStyle = FormBorderStyle.None;
				}
				// A slot 2 named "5017", for example, gets the label "(S2)5017".
				tabPage0.Text = "(S0)" + arraySlotName[0];
				tabPage1.Text = "(S1)" + arraySlotName[1];
				tabPage2.Text = "(S2)" + arraySlotName[2];
				tabPage3.Text = "(S3)" + arraySlotName[3];
				tabPage4.Text = "(S4)" + arraySlotName[4];
				tabPage5.Text = "(S5)" + arraySlotName[5];
				tabPage6.Text = "(S6)" + arraySlotName[6];
				tabPage7.Text = "(S7)" + arraySlotName[7];
			}
			else
			{
				MessageBox.Show("Failed to get slot information!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				timer1.Enabled = true;
				return;
			}
			// The panel fills the area under the tab strip. A strip 24 high places it at y = 24.
			panelMain = new FormPanelMain();
			panelMain.Parent = this;
			// The panel spans the full form width; a form 450 high with a 24-high strip gives a
			// panel 426 high.
			panelMain.Width = base.Width;
			panelMain.Height = base.Height - tabControl1.Height;
			Point location = new Point(0, tabControl1.Height);
			panelMain.Location = location;
			panelMain.Show();
			tabControl1.SelectedIndex = 0;
			// Index 0 is already selected, so no change event hosts slot 0's form: an AI slot's is
			// hosted here.
			if (arraySlotName[0] == "5013" || arraySlotName[0] == "5017" || arraySlotName[0] == "5018" || arraySlotName[0] == "5017UH")
				tabControl1_SelectedIndexChanged(tabControl1, EventArgs.Empty);
		}

		/// <summary>
		/// SelectedIndex 0 to 7 doubles as the slot number and the frmWaveScan index.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The form goes to the panel first, so the scroll range is computed from its size
			// before it is shown on top.
			Form frm = frmWaveScan[tabControl1.SelectedIndex];
			// ScrollBarEnable stores the form as the panel's m_frm, sets its scroll ranges, clears
			// TopLevel and adds it to the panel's controls.
			panelMain.ScrollBarEnable(ref frm);
			frmWaveScan[tabControl1.SelectedIndex].Show();
			frmWaveScan[tabControl1.SelectedIndex].BringToFront();
		}

		private void FormTrendLog5550_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Only the reference is cleared; no call is made on adamCtl here.
			if (adamCtl != null)
			{
				adamCtl = null;
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabled first, so a later tick cannot call Close again.
			timer1.Enabled = false;
			Close();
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Advantech.Adam5550.FormTrendLog5550));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage0 = new System.Windows.Forms.TabPage();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage0);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Location = new System.Drawing.Point(0, 1);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(696, 24);
			this.tabControl1.TabIndex = 1;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage0
			// 
			this.tabPage0.Location = new System.Drawing.Point(4, 22);
			this.tabPage0.Name = "tabPage0";
			this.tabPage0.Size = new System.Drawing.Size(688, 0);
			this.tabPage0.TabIndex = 0;
			this.tabPage0.Text = "Slot0";
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(688, 0);
			this.tabPage1.TabIndex = 1;
			this.tabPage1.Text = "Slot1";
			// 
			// tabPage2
			// 
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(688, 0);
			this.tabPage2.TabIndex = 2;
			this.tabPage2.Text = "Slot2";
			// 
			// tabPage3
			// 
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(688, 0);
			this.tabPage3.TabIndex = 3;
			this.tabPage3.Text = "Slot3";
			// 
			// tabPage4
			// 
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(688, 0);
			this.tabPage4.TabIndex = 4;
			this.tabPage4.Text = "Slot4";
			// 
			// tabPage5
			// 
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(688, 0);
			this.tabPage5.TabIndex = 5;
			this.tabPage5.Text = "Slot5";
			// 
			// tabPage6
			// 
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(688, 0);
			this.tabPage6.TabIndex = 6;
			this.tabPage6.Text = "Slot6";
			// 
			// tabPage7
			// 
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(688, 0);
			this.tabPage7.TabIndex = 7;
			this.tabPage7.Text = "Slot7";
			// 
			// FormTrendLog5550
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(650, 420);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
			this.Name = "FormTrendLog5550";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormTrendLog5550";
			this.Load += new System.EventHandler(this.FormTrendLog5550_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTrendLog5550_FormClosed);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

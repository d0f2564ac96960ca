using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.Adam5550
{
	/// <summary>
	/// The ADAM-5550 local controller, as FormApax5000 shows the APAX controller: its name, the
	/// scan interval of the slot pages (element 0 of the program's array, shared) and its slots
	/// with the module each one holds, read through the controller's driver.
	/// </summary>
	public class FormAdam5550 : Form
	{
		private StatusStrip m_statusBarMain;
		private int[] m_iScanTime;
		private AdamControl adamCtl;
		private PlatformInfoSetting platformInfoSetting;
		private PlatformInfoDescription platformInfoDescription;

		public FormAdam5550(ref StatusStrip i_statusBarMain, ref int[] i_iScanTime, ref AdamControl i_adamCtl)
		{
			InitializeComponent();
			m_statusBarMain = i_statusBarMain;
			m_iScanTime = i_iScanTime;
			adamCtl = i_adamCtl;
		}

		private void FormAdam5550_Load(object sender, EventArgs e)
		{
			RefreshConfiguration();
		}

		private void RefreshConfiguration()
		{
			// the FPGA and backup system groups are the APAX controller's: hidden here
			platformInfoSetting.GBXVisibleFPGA(false);
			platformInfoSetting.GBXVisibleBackupSystemSetting(false);
			platformInfoSetting.SetInfoString(Adam5550_inter.Adam5550Info.PRODUCT, "");
			platformInfoSetting.SetInfoValue(m_iScanTime[0]);
			string[] szSlots;
			if (adamCtl.Configuration().GetSlotInfo(out szSlots))
			{
				// one row a slot: its number and the module's name, blank for an empty slot
				ListViewItem[] items = new ListViewItem[szSlots.Length];
				for (int i = 0; i < szSlots.Length; i++)
				{
					items[i] = new ListViewItem(i.ToString());
					items[i].SubItems.Add(szSlots[i]);
					items[i].SubItems.Add(szSlots[i].Length > 0 ? "ADAM-" + szSlots[i] : "");
				}
				platformInfoDescription.SetDescriptionListView(items);
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetSlotInfo() failed (ApiErr:" + adamCtl.Configuration().ApiLastError.ToString() + ") ";
			}
		}

		private void platformInfoSetting_Scan_ValueChanged(int iScanInterval)
		{
			m_iScanTime[0] = iScanInterval;
		}

		private void InitializeComponent()
		{
			this.platformInfoDescription = new Advantech.IOUserCtl.PlatformInfoDescription();
			this.platformInfoSetting = new Advantech.IOUserCtl.PlatformInfoSetting();
			this.SuspendLayout();
			this.platformInfoDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.platformInfoDescription.Name = "platformInfoDescription";
			this.platformInfoSetting.Dock = System.Windows.Forms.DockStyle.Top;
			this.platformInfoSetting.Name = "platformInfoSetting";
			this.platformInfoSetting.Size = new System.Drawing.Size(542, 242);
			this.platformInfoSetting.Scan_ValueChanged += new Advantech.IOUserCtl.PlatformInfoSetting.EventHandler_Scan_ValueChanged(this.platformInfoSetting_Scan_ValueChanged);
			this.ClientSize = new System.Drawing.Size(542, 466);
			this.Controls.Add(this.platformInfoDescription);
			this.Controls.Add(this.platformInfoSetting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAdam5550";
			this.Text = "FormAdam5550";
			this.Load += new System.EventHandler(this.FormAdam5550_Load);
			this.ResumeLayout(false);
		}
	}
}

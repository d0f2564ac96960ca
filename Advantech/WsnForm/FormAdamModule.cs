/*
 * Reads how many end devices are registered, stores the count, and fills the embedded
 * settingModuleInfo1 list view with placeholder rows. The constructor only stores the references
 * it is given, and the Load event then runs RefreshTotalEndDevice, so m_adamCom must already be
 * usable when the form is shown.
 */
using System;
using System.Windows.Forms;

using Advantech.Common;
using Advantech.Adam;//AdamCom
using Advantech.IOUserCtl;



namespace Advantech.WsnForm
{
    public partial class FormAdamModule : System.Windows.Forms.Form
    {
        private string txtShortAddr = "0";

        private static int ENDDEVICE_MAX_NUMBER = 64;
        int m_iComPort;
        StatusBar m_statusBarMain;
        AdamCom m_adamCom;
        Adam2000Config m_a2kConfig;
        int m_iCoordinatorId;
        int i_iSlaveID;
        ComPort com;
        int TotalEndDevice;


        public FormAdamModule(ref System.Windows.Forms.StatusBar i_statusBarMain, ref System.Windows.Forms.TreeView tree, int i_iComPort, ref AdamCom i_com)
        {
            InitializeComponent();
            m_a2kConfig = new Adam2000Config();
            m_iComPort = i_iComPort;
            m_statusBarMain = i_statusBarMain;
            tcpTree = tree;
            m_adamCom = i_com;
        }

        private void FormAdamModule_Load(object sender, System.EventArgs e)
        {
            RefreshTotalEndDevice();
        }



        private void RefreshTotalEndDevice()
        {
            int iCount = 0;
            int[] iRegs = new int[64];

            // The register count is ENDDEVICE_MAX_NUMBER, but the loop below is fixed at 64, so
            // both must change together. If the read fails, the loop is skipped and the count
            // stays 0.
            if (m_adamCom.Modbus(0x41).ReadHoldingRegs(20001, ENDDEVICE_MAX_NUMBER, out iRegs))
            {
                for (i = 0; i < 64; i++)
                {
                    // Each nonzero register counts as one end device. For example, registers {5,
                    // 0, 9, 0, …} with all later values zero give TotalEndDevice = 2.
                    if (iRegs[i] != 0)
                    {
                        iCount++;
                    }
                }
            }

            TotalEndDevice = iCount;

            ListViewItem dataItem;
            SettingModuleInfo settingModuleInfo = settingModuleInfo1;
            settingModuleInfo.DataListView.BeginUpdate();
            // The row count is fixed at 10, whatever TotalEndDevice is.
            for (int j = 0; j < 10; j++)
            {
                dataItem = new System.Windows.Forms.ListViewItem("2051");
                dataItem.Tag = j; // Store index to Tag property for quick access after ListView sorting
                // The row text fills the first column, and NUM_DATACOLUMN - 1 blank subitems fill
                // the rest. Without them, the indexed assignment on the next line would have no
                // cell to write to.
                for (int jj = 0; jj < SettingModuleInfo.NUM_DATACOLUMN - 1; jj++)
                    dataItem.SubItems.Add("");
                dataItem.SubItems[SettingModuleInfo.IDX_COLUMN_COORDINATORID].Text = "0";
                settingModuleInfo.DataListView.Items.Add(dataItem);
            }
            settingModuleInfo.DataListView.EndUpdate();
            settingModuleInfo.AdjustListViewColumns();
        }

    }
}

/*
 * A window that hosts a uCtl_UdpServer control and decodes the packets it has received. On Load it
 * connects over Modbus TCP (port 502) to the address given to the constructor, reads a 32-bit slot
 * mask, and stores each set slot's module configuration in m_apaxConfig. When a packet row is
 * clicked, its hex text is turned back into bytes. A 30-byte header and one 16-byte record per
 * module are then parsed, and one analysis row per module is pushed back to the control. The
 * digital path reads m_apaxConfig, so it depends on Load having filled it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.ApaxForm
{
    /// <summary>FormApaxUdpServer 的摘要描述。</summary>
    public class FormApaxUdpServer : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private uCtl_UdpServer uctl_UdpServer;
        /// <summary>
        /// Packet layout: a 30-byte header, then 16-byte module records; the offsets below are
        /// positions inside one record.
        /// </summary>
        public static int HEADERINFO_LENGTH = 30;
        public static int MODULEINFO_LENGTH = 16;
        public static int STARTIDX_OFFSET = 4;
        public static int DATALENGTH_OFFSET = 6;
        public static int DATATYPE_OFFSET = 7;
        public static int RESERVED_OFFSET = 8;
        string m_szIP;
        /// <summary>
        /// Indexed by slot number; entries stay unset for slots absent from the mask or when the
        /// connection fails.
        /// </summary>
        Apax5000Config[] m_apaxConfig;

        public FormApaxUdpServer(string o_szIP)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            m_szIP = o_szIP;
            uctl_UdpServer.DataLvClick += new uCtl_UdpServer.EventHandler_DataLvClick(uctl_UdpServer_DataLvClick);
        }

        // 點選收到的封包時，進行數據解析
        void uctl_UdpServer_DataLvClick(ListViewItem selItem)
        {
            // The raw data column holds two hex characters per byte, so "0A1F" yields the bytes
            // 0x0A and 0x1F.
            int iTotalData = selItem.SubItems[uCtl_UdpServer.IDX_RAWDATA].Text.Length / 2;
            byte[] data = new byte[iTotalData];

            for (int j = 0; j < iTotalData; j++)
            {
                data[j] = Convert.ToByte(selItem.SubItems[uCtl_UdpServer.IDX_RAWDATA].Text.Substring(j * 2, 2), 16);
            }

            byte byMode = data[12];
            int iModCnt = data[25];
            // Bytes 17..20 form a big-endian 32-bit mask of occupied slots; bytes 00 00 00 05 give
            // 5, meaning slots 0 and 2.
            int iCfgMap = data[17] * 0x1000000 + data[18] * 0x10000 + data[19] * 0x100 + data[20];
            int iOutMap = data[21] * 0x1000000 + data[22] * 0x10000 + data[23] * 0x100 + data[24];

            //double map to alias
            int[] iAlias = new int[iModCnt];
            int[] iSrcSearchIdx = new int[iModCnt];//輸入來源
            int i = 0, j_alias = 0;
            // Shifts until no higher bits remain, appending each set bit's position in ascending
            // order; a mask of 5 gives iAlias = {0, 2}.
            for (; (iCfgMap >> i) != 0; i++)
            {
                if (((iCfgMap >> i) & 1) == 1)
                {
                    iAlias[j_alias] = i;
                    j_alias++;
                }
            }
            // Each alias's source index is its slot when the slot's bit is set in iOutMap, else -1.
            for (j_alias = 0; j_alias < iModCnt; j_alias++)
            {
                iSrcSearchIdx[j_alias] = -1;
                if (((iOutMap >> iAlias[j_alias]) & 1) == 1)
                {
                    iSrcSearchIdx[j_alias] = iAlias[j_alias];
                }
            }
            for (int Alias = 0; Alias < iModCnt; Alias++)
            {
                ListViewItem item = new ListViewItem(iAlias[Alias].ToString());
                string szModel_spr;
                string szModel;
                string szSpecialData = "";
                int iModStart, iModLength;
                Boolean blIsDIO = false;
                // The record's second byte decides the path: values from 0x40 upward, except 0x80,
                // are decoded as digital bits.
                if ((data[HEADERINFO_LENGTH + MODULEINFO_LENGTH * Alias + 1] >= 0x40) && (data[HEADERINFO_LENGTH + MODULEINFO_LENGTH * Alias + 1] != 0x80)) // validate DIO module
                {
                    blIsDIO = true;
                }
                // The first four record bytes become eight hex digits. A trailing "0000" is
                // dropped, so 12 34 00 00 shows as APAX-1234.
                szModel_spr = String.Format("{0:X2}{1:X2}{2:X2}{3:X2}"
                                            , data[HEADERINFO_LENGTH + MODULEINFO_LENGTH * Alias]
                                            , data[HEADERINFO_LENGTH + MODULEINFO_LENGTH * Alias + 1]
                                            , data[HEADERINFO_LENGTH + MODULEINFO_LENGTH * Alias + 2]
                                            , data[HEADERINFO_LENGTH + MODULEINFO_LENGTH * Alias + 3]);
                if (szModel_spr.Substring(szModel_spr.Length - 4, szModel_spr.Length - 4) == "0000")
                    szModel = szModel_spr.Substring(0, szModel_spr.Length - 4);
                else
                    szModel = szModel_spr;
                item.SubItems.Add("APAX-" + szModel);
                szModel_spr = String.Format("{0:X2}", data[HEADERINFO_LENGTH + MODULEINFO_LENGTH * Alias + DATATYPE_OFFSET]);
                item.SubItems.Add(szModel_spr);
                // The start index is big-endian at offsets 4 and 5 and is an absolute index into
                // the whole packet. The length at offset 6 is a byte count.
                iModStart = (int)((data[HEADERINFO_LENGTH + MODULEINFO_LENGTH * Alias + STARTIDX_OFFSET] << 0x8)
                            + data[HEADERINFO_LENGTH + MODULEINFO_LENGTH * Alias + STARTIDX_OFFSET + 1]);
                iModLength = (int)data[HEADERINFO_LENGTH + MODULEINFO_LENGTH * Alias + DATALENGTH_OFFSET];
                if (blIsDIO == false)
                {
                    // Analog data is two bytes per channel, so bytes 01 02 03 04 give "Ch0=0102,
                    // Ch1=0304".
                    for (i = 0; i < iModLength; i++)
                    {
                        if (i % 2 == 0)
                            szSpecialData = szSpecialData + "Ch" + Convert.ToString(i / 2) + "=";
                        szSpecialData += String.Format("{0:X2}", data[iModStart + i]);
                        if ((i % 2 == 1) && (i != iModLength - 1))
                            szSpecialData += ", ";
                    }
                }
                else // DIO
                {
                    Apax5000Config mod_cfg = m_apaxConfig[iAlias[Alias]];
                    // find the module lenth with channel number
                    for (int Ch = 0; Ch < mod_cfg.byChTotal; Ch++)
                    {
                        // Channels are packed LSB-first, eight per byte; channel 9 is bit 1 of the
                        // second byte. The channel count comes from the configuration read in
                        // Load.
                        if (((data[iModStart + (Ch / 8)] >> (Ch % 8)) & 1) == 1)
                            szSpecialData = szSpecialData + "Ch" + Ch.ToString() + "=1, ";
                        else
                            szSpecialData = szSpecialData + "Ch" + Ch.ToString() + "=0, ";

                    }
                    // Removes the trailing ", " left by the last channel.
                    szSpecialData = szSpecialData.Substring(0, szSpecialData.Length - 2);
                }
                item.SubItems.Add(szSpecialData);
                // A row turns red only in mode 0x02 when the slot's bit is set in the output map;
                // otherwise its source index is -1.
                if ((byMode == 0x02) && (iAlias[Alias] == iSrcSearchIdx[Alias]))
                {
                    item.ForeColor = Color.Red;
                }
                uctl_UdpServer.UpdataAnalysisListView(item);
            }
        }

        private void FormApaxUdpServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            uctl_UdpServer.uCtl_UdpServerClosingProcess();
        }

        // 讀取各槽位 Apax Module 的設定
        private void FormApaxUdpServer_Load(object sender, EventArgs e)
        {
            m_apaxConfig = new Apax5000Config[AdamControl.APAX_MaxSlot];
            AdamSocket ctlAdam = new AdamSocket(AdamType.Apax5070);
            int[] pdwValues;
            if (ctlAdam.Connect(m_szIP, ProtocolType.Tcp, 502) && ctlAdam.Modbus().ReadHoldingRegs(0x4e21, 2, out pdwValues))
            {
                // The first register is the high word, so {0x0000, 0x0005} gives 5, and slots 0
                // and 2 are queried.
                int iValue = pdwValues[0] * 0x10000 + pdwValues[1];

                for (int i = 0; i < AdamControl.APAX_MaxSlot; i++)
                {
                    if ((iValue & (1 << i)) != 0)
                    {
                        ctlAdam.Configuration().GetModuleConfig(i, out m_apaxConfig[i]);
                    }
                }
            }
        }

        /// <summary>清除任何使用中的資源。</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗體設計工具產生的程式碼
        private void InitializeComponent()
        {
            this.uctl_UdpServer = new Advantech.ApaxForm.uCtl_UdpServer();
            this.SuspendLayout();
            // 
            // uctl_UdpServer
            // 
            this.uctl_UdpServer.AutoSize = true;
            this.uctl_UdpServer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctl_UdpServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctl_UdpServer.Location = new System.Drawing.Point(0, 0);
            this.uctl_UdpServer.Name = "uctl_UdpServer";
            this.uctl_UdpServer.Size = new System.Drawing.Size(902, 660);
            this.uctl_UdpServer.TabIndex = 0;
            // 
            // FormApaxUdpServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(902, 660);
            this.Controls.Add(this.uctl_UdpServer);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormApaxUdpServer";
            this.Text = "Apax Data Stream Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormApaxUdpServer_FormClosing);
            this.Load += new System.EventHandler(this.FormApaxUdpServer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
        #endregion
    }
}

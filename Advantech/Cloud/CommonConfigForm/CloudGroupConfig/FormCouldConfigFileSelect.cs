/*
 * Lists the files that cloud storage holds for one device and lets the user upload, delete or pick
 * one. Subscribers do all storage work through three events, and the form only shows their
 * results. Loading the form fills a three-column list through the refresh event, and a successful
 * add or delete refills it. In IIoTFirmware mode the add and delete controls are hidden and the
 * first column shows a version instead of a file name. Every handler gets m_isTokenExpired by ref,
 * and the form closes when a call fails with that flag set; Apply stores the chosen row in
 * SelectedFileIndex and SelectedFirmwareStr and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamMqttClientHelper;

namespace Advantech.Cloud.CommonConfigForm.CloudGroupConfig
{
    public partial class FormCouldConfigFileSelect : Form
    {
        /// <summary>
        /// The handler returns true on success; when it returns false, the form reads
        /// isTokenExpired to decide whether to close.
        /// </summary>
        public delegate bool EventHandler_AddToEdgeHubOtaFileList(MqttDeviceInfo mqttDeviceInfo, ref bool isTokenExpired);
        /// <summary>
        /// The three out lists run in parallel: the refresh reads dateList[i] and descList[i] for
        /// every index of titleList, so the other two lists must be at least as long as titleList.
        /// </summary>
        public delegate bool EventHandler_RefreshEdgeHubOtaFileList(MqttDeviceInfo mqttDeviceInfo, FileTransferType fileTransferType, out List<string> titleList, out List<string> dateList, out List<string> descList, ref bool isTokenExpired);
        /// <summary>
        /// fileIndex is the list view row index, which matches the position in the titleList from
        /// the last refresh because rows are added in list order.
        /// </summary>
        public delegate bool EventHandler_DeleteFromEdgeHubOtaFileList(int fileIndex, ref bool isTokenExpired);

        public event EventHandler_AddToEdgeHubOtaFileList AddToEdgeHubOtaFileList;
        public event EventHandler_DeleteFromEdgeHubOtaFileList DeleteFromEdgeHubOtaFileList;
        public event EventHandler_RefreshEdgeHubOtaFileList RefreshEdgeHubOtaFileList;

        /// <summary>
        /// Shows a cell's full text when the column is too narrow to show it.
        /// </summary>
        ToolTip m_listViewOtaFileListToolTip = new ToolTip();
        MqttDeviceInfo m_mqttDeviceInfo;
        FileTransferType m_fileTransferType;
        /// <summary>
        /// Handlers can set this because it is passed by ref; IsTokenExpired lets the caller see it
        /// after the form closes.
        /// </summary>
        bool m_isTokenExpired = false;
        /// <summary>
        /// Stays -1 unless Apply succeeds with a row selected.
        /// </summary>
        int m_selectedFileIndex = -1;

        public bool IsTokenExpired
        {
            get
            {
                return m_isTokenExpired;
            }
            set
            {
                m_isTokenExpired = value;
            }
        }

        public int SelectedFileIndex
        {
            get
            {
                return m_selectedFileIndex;
            }
            set
            {
                m_selectedFileIndex = value;
            }
        }

        /// <summary>
        /// Holds the first-column text of the applied row, which is a file name or a version
        /// depending on the mode; it stays null unless Apply succeeds.
        /// </summary>
        public string SelectedFirmwareStr { get;private set; }

        public FormCouldConfigFileSelect(MqttDeviceInfo mqttDeviceInfo, FileTransferType fileTransferType)
        {
            InitializeComponent();

            m_mqttDeviceInfo = mqttDeviceInfo;
            m_fileTransferType = fileTransferType;

            // Firmware mode only selects from the list, so the upload and remove controls and the
            // add-file hint icon are hidden.
            if (m_fileTransferType == FileTransferType.IIoTFirmware)
            {
                btnDelete.Visible = false;
                btnAddToList.Visible = false;
                pbxAddConfigFile.Visible = false;

                this.listViewOtaFileList.Columns.Clear();
                this.listViewOtaFileList.Columns.Add("Version", 100, HorizontalAlignment.Left);
                this.listViewOtaFileList.Columns.Add("Release Date", 100, HorizontalAlignment.Left);
                this.listViewOtaFileList.Columns.Add("Description", 100, HorizontalAlignment.Left);
            }
            else
            {
                this.listViewOtaFileList.Columns.Clear();
                this.listViewOtaFileList.Columns.Add("File Name", 100, HorizontalAlignment.Left);
                this.listViewOtaFileList.Columns.Add("Release Date", 100, HorizontalAlignment.Left);
                this.listViewOtaFileList.Columns.Add("Description", 100, HorizontalAlignment.Left);
            }

            m_isTokenExpired = false;
            SelectedFileIndex = -1;

            string tipTitle = "Add Configuration File to EdgeHub Cloud Storage";
            string tipText = "This Feature allows uploading a configuration (CFG) file to EdgeHub Cloud Storage.\r\n" +
                "Regarding the generation of the CFG file, please select your module under the Ethernet node. \r\n" +
                "Then, in the Firmware tab, use the File Export section to specify a local path and upload \r\n" +
                "the configuration file from the module to your local disk.";
            Advantech.AdamForm.UtClass.SetToolTip(this.pbxAddConfigFile, tipTitle, tipText);

            // All delays are in milliseconds: the tip stays up for about 32.8 seconds, appears
            // after 100 ms, and moves between cells with no extra delay.
            this.m_listViewOtaFileListToolTip.AutoPopDelay = 32767;
            this.m_listViewOtaFileListToolTip.InitialDelay = 100;
            this.m_listViewOtaFileListToolTip.ReshowDelay = 0;
        }

        /// <summary>
        /// The first refresh runs here and not in the constructor, so callers can subscribe the
        /// events between construction and showing the form.
        /// </summary>
        private void FormCouldConfigFileSelect_Load(object sender, EventArgs e)
        {
            RefreshOtaFileList();
        }

        private void ListViewOtaFileList_MouseMove(object sender, MouseEventArgs e)
        {
            var hitInfo = this.listViewOtaFileList.HitTest(e.X, e.Y);

            if (hitInfo.Item != null && hitInfo.SubItem != null)
            {
                // Index 0 is the item's own text, which is the first column; 1 and 2 are the date
                // and description.
                int subItemIndex = hitInfo.Item.SubItems.IndexOf(hitInfo.SubItem);

                if (subItemIndex >= 0)
                {
                    string targetCellText = hitInfo.Item.SubItems[subItemIndex].Text;

                    SizeF textSize;
                    using (Graphics g = this.listViewOtaFileList.CreateGraphics())
                        textSize = g.MeasureString(targetCellText, this.listViewOtaFileList.Font);

                    // 計算子項目的起訖位置
                    int columnStart = 0;
                    // Column offsets are summed from the list's left edge, ignoring horizontal
                    // scroll; with widths 100, 120 and 100 and the cursor on cell 2, columnStart
                    // is 220 and columnEnd is 320.
                    for (int i = 0; i < subItemIndex; i++)
                    {
                        columnStart += this.listViewOtaFileList.Columns[i].Width;
                    }
                    int columnEnd = columnStart + this.listViewOtaFileList.Columns[subItemIndex].Width;

                    // The tip shows when the measured text is wider than its column, or when the
                    // column's computed span falls outside the client area.
                    if (textSize.Width > this.listViewOtaFileList.Columns[subItemIndex].Width ||
                        (columnStart < this.listViewOtaFileList.ClientRectangle.Left || columnEnd > this.listViewOtaFileList.ClientRectangle.Right))
                    {
                        // 子項目的文字被截斷或欄位超出可視區域時，顯示ToolTip
                        m_listViewOtaFileListToolTip.Show(targetCellText, this.listViewOtaFileList, this.listViewOtaFileList.PointToClient(Cursor.Position));
                        m_listViewOtaFileListToolTip.Active = true; // 確保ToolTip是活動的
                    }
                    else
                    {
                        // Showing empty text and deactivating hides a tip left from an earlier
                        // clipped cell.
                        m_listViewOtaFileListToolTip.Show(string.Empty, this.listViewOtaFileList, this.listViewOtaFileList.PointToClient(Cursor.Position));
                        m_listViewOtaFileListToolTip.Active = false; // 設置ToolTip非活動
                    }
                }
            }
            else
            {
                // The cursor is off any cell, so any tip still showing is hidden.
                m_listViewOtaFileListToolTip.Show(string.Empty, this.listViewOtaFileList, this.listViewOtaFileList.PointToClient(Cursor.Position));
                m_listViewOtaFileListToolTip.Active = false; // 設置ToolTip非活動
            }
        }

        private void RefreshOtaFileList() 
        {
            // With no subscriber, nothing is requested and the list keeps its current rows.
            if (RefreshEdgeHubOtaFileList != null)
            {
                List<string> titleList = new List<string>();
                List<string> dateList = new List<string>();
                List<string> descList = new List<string>();

                // If the handler returns false, the existing rows stay on screen unless the form
                // closes below.
                if (RefreshEdgeHubOtaFileList(m_mqttDeviceInfo, m_fileTransferType, out titleList, out dateList, out descList,ref m_isTokenExpired))
                {
                    // 更新ListView，添加新的文件名
                    this.listViewOtaFileList.Items.Clear();
                    // Example: titles ["a","b"] with dates ["d1","d2"] and descriptions ["x","y"]
                    // produce rows (a,d1,x) and (b,d2,y).
                    for (int i = 0; i < titleList.Count; i++)
                    {

                        ListViewItem listViewItem = new ListViewItem(titleList[i]);
                        listViewItem.SubItems.Add(dateList[i]);
                        listViewItem.SubItems.Add(descList[i]);

                        listViewOtaFileList.Items.Add(listViewItem);
                    }

                    // 調整所有列的寬度
                    for (int i = 0; i < this.listViewOtaFileList.Columns.Count; i++)
                    {
                        ColumnHeader column = this.listViewOtaFileList.Columns[i];
                        // Sizing to content would leave an all-empty column almost invisible, so
                        // the check below restores a width of 100 for such columns.
                        column.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

                        // 檢查每個列的所有項是否除了標題之外都為空
                        bool isColumnEmpty = true;
                        // When the list has no items, this loop never runs and isColumnEmpty stays
                        // true, so every column falls back to 100.
                        foreach (ListViewItem item in this.listViewOtaFileList.Items)
                        {
                            if (!string.IsNullOrEmpty(item.SubItems[i].Text))
                            {
                                isColumnEmpty = false;
                                break;
                            }
                        }

                        if (isColumnEmpty)
                        {
                            column.Width = 100;
                        }
                    }
                }
                else
                {
                    // A failure that is not caused by an expired token leaves the form open so the
                    // user can try again.
                    if (IsTokenExpired)
                    {
                        this.Close();
                    }
                }
            }
        }

        private void btnAddToList_Click(object sender, EventArgs e)
        {
            if (AddToEdgeHubOtaFileList != null)
            {
                // The refresh after success makes the uploaded file appear in the list.
                if (AddToEdgeHubOtaFileList(m_mqttDeviceInfo,ref m_isTokenExpired))
                {
                    MessageBox.Show("Upload file successfully.");
                    RefreshOtaFileList();
                }
                else
                {
                    if (IsTokenExpired)
                    {
                        this.Close();
                    }
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Without this check, SelectedIndices[0] below would throw when no row is selected.
            if (this.listViewOtaFileList.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Please select a file first.", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return; 
            }

            if (DeleteFromEdgeHubOtaFileList != null)
            {
                // MultiSelect is off, so index 0 is the only selected row.
                if (DeleteFromEdgeHubOtaFileList(listViewOtaFileList.SelectedIndices[0],ref m_isTokenExpired))
                {
                    MessageBox.Show("Remove file successfully.");
                    RefreshOtaFileList();
                }
                else
                {
                    if (IsTokenExpired)
                    {
                        this.Close();
                    }
                }
            }
        }

        private void btnApplyFile_Click(object sender, EventArgs e)
        {
            if (this.listViewOtaFileList.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Please select a file first.", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Both values are set before closing, so the caller can read them once the form is
                // closed.
                m_selectedFileIndex = this.listViewOtaFileList.SelectedIndices[0];
                this.SelectedFirmwareStr = this.listViewOtaFileList.SelectedItems[0].SubItems[0].Text;
                this.Close(); 
            }
        }
    }
}

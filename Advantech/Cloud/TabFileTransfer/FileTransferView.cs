/*
 * A WinForms user control where the user picks a transfer type (firmware or configuration file)
 * and a file source, then asks for a download or edits a remote file list. It does no transfer
 * itself: it raises events for a host to act on, and the host pushes data back through
 * RefreshFileServerIp, SetFileServerIp and RefreshOtaFwFileList. Start-up order matters. Load
 * selects the first transfer type, which rebuilds the source options and selects the first one.
 * That selection then runs cboOptions_SelectedIndexChanged, which chooses the visible panels and
 * the list columns. The file list tooltip is driven separately by mouse movement over
 * listViewOtaFileList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.Properties;
using System.Drawing;

namespace Advantech.Cloud.TabFileTransfer
{
    /// <summary>
    /// Implements IFileTransferlView so a host can drive the control through the interface and
    /// subscribe to its events.
    /// </summary>
    public class FileTransferView : UserControl, IFileTransferlView
    {
        private Label label65;
        private ComboBox cbxUploadType;
        private Button btnUpgrade;
        private Label lblSourceType;
        private Button btnLoadFirmware;
        private TextBox txtFirmware;
        private Label label1;
        private ComboBox cboOptions;
        private Label lblFileServerIp;
        private ComboBox cbxFileServerIp;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel pannelSourcePath;
        private Panel pannelEdgeHubFwList;
        private Label label2;
        private Panel panelLocalFileServer;
        /// <summary>
        /// Set once in the constructor and read only by RefreshCbxFileSrcOptions, where it is
        /// passed to FileTransferHelper.GetFileSrcOptions to decide which source options are
        /// offered.
        /// </summary>
        private bool m_bIsEdgeHub;
        private PictureBox pbxSourceOptions;
        private OpenFileDialog openFileDialog1;
        private Button btnDelete;
        private Button btnAddToList;
        private PictureBox pbxAddConfigFile;
        private ListView listViewOtaFileList;

        /// <summary>
        /// Every event below is raised only after a null check, so an unsubscribed event turns the
        /// matching button or selection into a no-op.
        /// </summary>
        public event EventHandler_TabFileTransfer_Download ExecuteMqttDownload;
        public event EventHandler_TabFileTransfer_EdgeHubDownload ExecuteEdgeHubDownload;
        public event EventHandler_TabFileTransfer_LocalFileServerSelected LocalFileServerSelected;
        public event EventHandler_TabFileTransfer_CallParentToSwithToLogoutState CallParentToSwithToLogoutState;
        public event EventHandler_TabFileTransfer_EdgeHubBlobSelected EdgeHubBlobSelected;
        public event EventHandler_TabFileTransfer_EdgeHubDeleteFile EdgeHubDeleteFile;
        public event EventHandler_TabFileTransfer_EdgeHubAddFile EdgeHubAddFile;

        /// <summary>
        /// Separate ToolTip instances let the two info icons keep their own titles and styling, and
        /// let the list tooltip be shown and hidden by hand.
        /// </summary>
        private ToolTip m_toolTipFileSource = new ToolTip();
        private ToolTip m_toolTipAddCfgFile = new ToolTip();
        private ToolTip m_listViewOtaFileListToolTip = new ToolTip();

        /// <summary>
        /// InitializeComponent must run first because it creates the combo boxes filled below.
        /// Nothing is selected here; FileTransferView_Load makes the first selection.
        /// </summary>
        public FileTransferView(bool isEdgeHub)
        {
            InitializeComponent();
            m_bIsEdgeHub = isEdgeHub;

            this.cbxUploadType.Items.Clear();
            // Each ComboTransferType carries a display text, an OpenFileDialog filter string and a
            // FileTransferType. The filter uses "description|pattern" pairs, so the firmware entry
            // offers two filters (*.bin, then *.hex).
            this.cbxUploadType.Items.Add(new ComboTransferType("Firmware File", "Firmware files (*.bin)|*.bin|Core firmware files(*.hex)|*.hex", FileTransferType.Firmware));
            this.cbxUploadType.Items.Add(new ComboTransferType("Configuration files", "Configuration files (*.cfg)|*.cfg", FileTransferType.ConfigurationFileWithoutCloudAndNetworkSetting));

            m_toolTipFileSource.ToolTipIcon = ToolTipIcon.Info;
            m_toolTipFileSource.ForeColor = Color.Blue;
            m_toolTipFileSource.BackColor = Color.Gray;
            m_toolTipFileSource.ShowAlways = true;
            // 32767 ms keeps the info text on screen for about 33 seconds, long enough to read the
            // multi-line messages.
            m_toolTipFileSource.AutoPopDelay = 32767;
            m_toolTipFileSource.ToolTipTitle = "File Source Options";

            m_toolTipAddCfgFile.ToolTipIcon = ToolTipIcon.Info;
            m_toolTipAddCfgFile.ForeColor = Color.Blue;
            m_toolTipAddCfgFile.BackColor = Color.Gray;
            m_toolTipAddCfgFile.ShowAlways = true;
            m_toolTipAddCfgFile.AutoPopDelay = 32767;
            m_toolTipAddCfgFile.ToolTipTitle = "Add Configuration File";

            // A 100 ms initial delay and zero reshow delay make the list tooltip follow the
            // pointer from cell to cell without lag.
            m_listViewOtaFileListToolTip.AutoPopDelay = 32767;
            m_listViewOtaFileListToolTip.InitialDelay = 100;
            m_listViewOtaFileListToolTip.ReshowDelay = 0;
        }

        /// <summary>
        /// Rebuilds the source option list for the current transfer type. The helper returns the
        /// options and appends their descriptions to msg through the ref parameter, so the tooltip
        /// starts with the fixed first sentence. Selecting index 0 assumes the helper returned at
        /// least one option, and it fires cboOptions_SelectedIndexChanged, which rearranges the
        /// panels.
        /// </summary>
        private void RefreshCbxFileSrcOptions()
        {
            string msg = "Select the file source options for downloading the file.\r\n";

            this.cboOptions.Items.Clear();
            FileTransferHelper.GetFileSrcOptions(m_bIsEdgeHub, out List<ComboOptions> cboFileSourceList, ref msg);
            this.cboOptions.Items.AddRange(cboFileSourceList.ToArray());
            this.cboOptions.SelectedIndex = 0;
            m_toolTipFileSource.SetToolTip(this.pbxSourceOptions, msg);

            msg = "Regarding the generation of the CFG file, please select your module under the Ethernet node. \r\n" +
                  "Then, in the Firmware tab, use the File Export section to specify a local path and upload \r\n" +
                  "the configuration file from the module to your local disk.";
            m_toolTipAddCfgFile.SetToolTip(this.pbxAddConfigFile, msg);
        }

        /// <summary>
        /// The argument is typed object but is cast to List&lt;string&gt;, so passing any other
        /// type throws InvalidCastException. The first address is selected whenever the list is
        /// non-empty, so btnUpgrade_Click normally finds a selected IP.
        /// </summary>
        public void RefreshFileServerIp(object fileServerIpList)
        {
            this.cbxFileServerIp.Items.Clear();
            foreach (string rOneIP in (List<string>)fileServerIpList)
            {
                this.cbxFileServerIp.Items.Add(rOneIP);
            }

            if (this.cbxFileServerIp.Items.Count > 0)
            {
                this.cbxFileServerIp.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Selects the matching address among the strings added by RefreshFileServerIp.
        /// </summary>
        public void SetFileServerIp(string fileServerIp)
        {
            this.cbxFileServerIp.SelectedItem = fileServerIp;
        }

        /// <summary>
        /// Shows a cell's full text as a tooltip only when the cell can't show it all. The hit test
        /// finds the sub-item under the pointer, and its horizontal span is found by summing the
        /// widths of the columns to its left. For example, with three 100-pixel columns, sub-item 2
        /// spans 200..300. If that span lies inside the client area, the tip appears only when the
        /// measured text is wider than 100 pixels.
        /// </summary>
        private void ListViewOtaFileList_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = listViewOtaFileList.HitTest(e.X, e.Y);

            if (info != null && info.Item != null && info.SubItem != null)
            {
                var idx = info.Item.SubItems.IndexOf(info.SubItem);
                if (idx >= 0)
                {
                    var text = info.Item.SubItems[idx].Text;

                    //檢查內容長度是否超出cell can display 的長度
                    var g = this.listViewOtaFileList.CreateGraphics();
                    var size = g.MeasureString(text, this.listViewOtaFileList.Font);
                    g.Dispose();
                    //calc col range
                    var leftRange = 0;
                    for (int i = 0; i < idx; i++)
                    {
                        leftRange += this.listViewOtaFileList.Columns[i].Width;
                    }
                    var rightRange = leftRange + this.listViewOtaFileList.Columns[idx].Width;

                    if (size.Width > this.listViewOtaFileList.Columns[idx].Width  //item content width is over column visible width
                        || (leftRange < this.listViewOtaFileList.ClientRectangle.Left || rightRange > this.listViewOtaFileList.ClientRectangle.Right))  //item is not display to layout range
                    {
                        m_listViewOtaFileListToolTip.Show(text, this.listViewOtaFileList, this.listViewOtaFileList.PointToClient(Control.MousePosition));
                        m_listViewOtaFileListToolTip.Active = true;
                    }
                    else
                    {
                        // An empty Show followed by Active = false removes a tip left over from a
                        // previously hovered truncated cell.
                        m_listViewOtaFileListToolTip.Show(string.Empty, this.listViewOtaFileList, this.listViewOtaFileList.PointToClient(Control.MousePosition));
                        m_listViewOtaFileListToolTip.Active = false;
                    }
                }
            }
            else
            {
                // Reached when the pointer is over empty list space or no sub-item, so any visible
                // tip is cleared the same way.
                m_listViewOtaFileListToolTip.Show(string.Empty, this.listViewOtaFileList, this.listViewOtaFileList.PointToClient(Control.MousePosition));
                m_listViewOtaFileListToolTip.Active = false;
            }
        }

        /// <summary>
        /// Designer layout. flowLayoutPanel1 holds pannelSourcePath and pannelEdgeHubFwList, so
        /// hiding one lets the flow layout move the other up. The SelectedIndexChanged, Click,
        /// MouseMove and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label65 = new Label();
            this.cbxUploadType = new ComboBox();
            this.btnUpgrade = new Button();
            this.btnLoadFirmware = new Button();
            this.lblSourceType = new Label();
            this.label1 = new Label();
            this.txtFirmware = new TextBox();
            this.cboOptions = new ComboBox();
            this.lblFileServerIp = new Label();
            this.cbxFileServerIp = new ComboBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.pannelSourcePath = new Panel();
            this.pannelEdgeHubFwList = new Panel();
            this.listViewOtaFileList = new ListView();
            this.pbxAddConfigFile = new PictureBox();
            this.btnDelete = new Button();
            this.btnAddToList = new Button();
            this.label2 = new Label();
            this.panelLocalFileServer = new Panel();
            this.pbxSourceOptions = new PictureBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.pannelSourcePath.SuspendLayout();
            this.pannelEdgeHubFwList.SuspendLayout();
            ((ISupportInitialize)(this.pbxAddConfigFile)).BeginInit();
            this.panelLocalFileServer.SuspendLayout();
            ((ISupportInitialize)(this.pbxSourceOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // label65
            // 
            this.label65.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label65.AutoSize = true;
            this.label65.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new Point(10, 25);
            this.label65.Name = "label65";
            this.label65.Size = new Size(33, 14);
            this.label65.TabIndex = 11;
            this.label65.Text = "Type:";
            // 
            // cbxUploadType
            // 
            this.cbxUploadType.Anchor = AnchorStyles.Left;
            this.cbxUploadType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxUploadType.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbxUploadType.FormattingEnabled = true;
            this.cbxUploadType.Location = new Point(97, 21);
            this.cbxUploadType.Name = "cbxUploadType";
            this.cbxUploadType.Size = new Size(155, 22);
            this.cbxUploadType.TabIndex = 10;
            this.cbxUploadType.SelectedIndexChanged += new EventHandler(this.cbxUploadType_SelectedIndexChanged);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnUpgrade.Location = new Point(540, 92);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new Size(104, 25);
            this.btnUpgrade.TabIndex = 9;
            this.btnUpgrade.Text = "Download";
            this.btnUpgrade.Click += new EventHandler(this.btnUpgrade_Click);
            // 
            // btnLoadFirmware
            // 
            this.btnLoadFirmware.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadFirmware.Location = new Point(251, 3);
            this.btnLoadFirmware.Name = "btnLoadFirmware";
            this.btnLoadFirmware.Size = new Size(104, 24);
            this.btnLoadFirmware.TabIndex = 3;
            this.btnLoadFirmware.Text = "Browse...";
            this.btnLoadFirmware.Click += new EventHandler(this.btnLoadFirmware_Click);
            // 
            // lblSourceType
            // 
            this.lblSourceType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblSourceType.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceType.Location = new Point(5, 11);
            this.lblSourceType.Name = "lblSourceType";
            this.lblSourceType.Size = new Size(79, 19);
            this.lblSourceType.TabIndex = 0;
            this.lblSourceType.Text = "URL:";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(10, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source Options:";
            // 
            // txtFirmware
            // 
            this.txtFirmware.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFirmware.Location = new Point(90, 7);
            this.txtFirmware.Name = "txtFirmware";
            this.txtFirmware.Size = new Size(401, 20);
            this.txtFirmware.TabIndex = 2;
            // 
            // cboOptions
            // 
            this.cboOptions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboOptions.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboOptions.FormattingEnabled = true;
            this.cboOptions.Location = new Point(97, 55);
            this.cboOptions.Name = "cboOptions";
            this.cboOptions.Size = new Size(155, 22);
            this.cboOptions.TabIndex = 14;
            this.cboOptions.SelectedIndexChanged += new EventHandler(this.cboOptions_SelectedIndexChanged);
            // 
            // lblFileServerIp
            // 
            this.lblFileServerIp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblFileServerIp.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFileServerIp.Location = new Point(9, 8);
            this.lblFileServerIp.Name = "lblFileServerIp";
            this.lblFileServerIp.Size = new Size(72, 19);
            this.lblFileServerIp.TabIndex = 0;
            this.lblFileServerIp.Text = "File Server Ip:";
            // 
            // cbxFileServerIp
            // 
            this.cbxFileServerIp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxFileServerIp.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbxFileServerIp.FormattingEnabled = true;
            this.cbxFileServerIp.Location = new Point(87, 5);
            this.cbxFileServerIp.Name = "cbxFileServerIp";
            this.cbxFileServerIp.Size = new Size(155, 22);
            this.cbxFileServerIp.TabIndex = 14;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.pannelSourcePath);
            this.flowLayoutPanel1.Controls.Add(this.pannelEdgeHubFwList);
            this.flowLayoutPanel1.Location = new Point(3, 83);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(531, 288);
            this.flowLayoutPanel1.TabIndex = 15;
            // 
            // pannelSourcePath
            // 
            this.pannelSourcePath.Controls.Add(this.txtFirmware);
            this.pannelSourcePath.Controls.Add(this.lblSourceType);
            this.pannelSourcePath.Location = new Point(3, 3);
            this.pannelSourcePath.Name = "pannelSourcePath";
            this.pannelSourcePath.Size = new Size(518, 36);
            this.pannelSourcePath.TabIndex = 16;
            // 
            // pannelEdgeHubFwList
            // 
            this.pannelEdgeHubFwList.Controls.Add(this.listViewOtaFileList);
            this.pannelEdgeHubFwList.Controls.Add(this.pbxAddConfigFile);
            this.pannelEdgeHubFwList.Controls.Add(this.btnDelete);
            this.pannelEdgeHubFwList.Controls.Add(this.btnAddToList);
            this.pannelEdgeHubFwList.Controls.Add(this.label2);
            this.pannelEdgeHubFwList.Location = new Point(3, 45);
            this.pannelEdgeHubFwList.Name = "pannelEdgeHubFwList";
            this.pannelEdgeHubFwList.Size = new Size(518, 226);
            this.pannelEdgeHubFwList.TabIndex = 18;
            // 
            // listViewOtaFileList
            // 
            this.listViewOtaFileList.FullRowSelect = true;
            this.listViewOtaFileList.HideSelection = false;
            this.listViewOtaFileList.Location = new Point(90, 18);
            this.listViewOtaFileList.MultiSelect = false;
            this.listViewOtaFileList.Name = "listViewOtaFileList";
            this.listViewOtaFileList.Size = new Size(336, 192);
            this.listViewOtaFileList.TabIndex = 19;
            this.listViewOtaFileList.UseCompatibleStateImageBehavior = false;
            this.listViewOtaFileList.View = View.Details;
            this.listViewOtaFileList.MouseMove += new MouseEventHandler(this.ListViewOtaFileList_MouseMove);
            // 
            // pbxAddConfigFile
            // 
            this.pbxAddConfigFile.Image = Resources.info;
            this.pbxAddConfigFile.Location = new Point(487, 158);
            this.pbxAddConfigFile.Name = "pbxAddConfigFile";
            this.pbxAddConfigFile.Size = new Size(24, 26);
            this.pbxAddConfigFile.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbxAddConfigFile.TabIndex = 17;
            this.pbxAddConfigFile.TabStop = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new Point(432, 187);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(49, 23);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnAddToList
            // 
            this.btnAddToList.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAddToList.Location = new Point(432, 161);
            this.btnAddToList.Name = "btnAddToList";
            this.btnAddToList.Size = new Size(49, 23);
            this.btnAddToList.TabIndex = 18;
            this.btnAddToList.Text = "Add";
            this.btnAddToList.UseVisualStyleBackColor = true;
            this.btnAddToList.Click += new EventHandler(this.btnAddToList_Click);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(4, 46);
            this.label2.Name = "label2";
            this.label2.Size = new Size(83, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "File list:";
            // 
            // panelLocalFileServer
            // 
            this.panelLocalFileServer.Controls.Add(this.btnLoadFirmware);
            this.panelLocalFileServer.Controls.Add(this.lblFileServerIp);
            this.panelLocalFileServer.Controls.Add(this.cbxFileServerIp);
            this.panelLocalFileServer.Location = new Point(289, 48);
            this.panelLocalFileServer.Name = "panelLocalFileServer";
            this.panelLocalFileServer.Size = new Size(370, 32);
            this.panelLocalFileServer.TabIndex = 16;
            // 
            // pbxSourceOptions
            // 
            this.pbxSourceOptions.Image = Resources.info;
            this.pbxSourceOptions.Location = new Point(258, 51);
            this.pbxSourceOptions.Name = "pbxSourceOptions";
            this.pbxSourceOptions.Size = new Size(24, 26);
            this.pbxSourceOptions.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbxSourceOptions.TabIndex = 17;
            this.pbxSourceOptions.TabStop = false;
            // 
            // FileTransferView
            // 
            this.Controls.Add(this.pbxSourceOptions);
            this.Controls.Add(this.panelLocalFileServer);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label65);
            this.Controls.Add(this.cbxUploadType);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.cboOptions);
            this.Controls.Add(this.label1);
            this.Name = "FileTransferView";
            this.Size = new Size(667, 570);
            this.Load += new EventHandler(this.FileTransferView_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pannelSourcePath.ResumeLayout(false);
            this.pannelSourcePath.PerformLayout();
            this.pannelEdgeHubFwList.ResumeLayout(false);
            ((ISupportInitialize)(this.pbxAddConfigFile)).EndInit();
            this.panelLocalFileServer.ResumeLayout(false);
            ((ISupportInitialize)(this.pbxSourceOptions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Modal message box whose caption and icon depend on isError; it blocks until the user
        /// dismisses it.
        /// </summary>
        public void ShowMessage(bool isError, string message)
        {
            if (isError)
            {
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds a new dialog on every click, using the filter of the selected transfer type.
        /// FilterIndex is 1-based, so 1 picks the first filter (*.bin for firmware). Cancelling
        /// leaves txtFirmware unchanged.
        /// </summary>
        private void btnLoadFirmware_Click(object sender, EventArgs e)
        {
            this.openFileDialog1 = new OpenFileDialog();
            this.openFileDialog1.Filter = ((ComboTransferType)(this.cbxUploadType.SelectedItem)).GetFileFilter();
            this.openFileDialog1.FilterIndex = 1;
            this.openFileDialog1.RestoreDirectory = true;

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtFirmware.Text = this.openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// The download request takes one of two forms depending on the selected source. For
        /// EdgeHubBlob it sends the selected row index and transfer type, and the host must map
        /// that index back to its own list. Otherwise it sends the transfer type, source option,
        /// path or URL text and the selected file server IP string.
        /// </summary>
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            FileSourceOption fileSourceOption = ((ComboOptions)(this.cboOptions.SelectedItem)).GetFileSourceOptions();
            if (fileSourceOption.Equals(FileSourceOption.EdgeHubBlob))
            {
                if (this.listViewOtaFileList.SelectedIndices.Count == 0)
                {
                    MessageBox.Show("Please select a file to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (this.ExecuteEdgeHubDownload != null)
                {
                    this.ExecuteEdgeHubDownload(this.listViewOtaFileList.SelectedIndices[0], ((ComboTransferType)(this.cbxUploadType.SelectedItem)).GetDownloadType());
                }
            }
            else
            {
                if (this.txtFirmware.Text.Length == 0)
                {
                    MessageBox.Show("Please select a file to download!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (this.ExecuteMqttDownload != null)
                {
                    this.ExecuteMqttDownload(((ComboTransferType)(this.cbxUploadType.SelectedItem)).GetDownloadType(), fileSourceOption, this.txtFirmware.Text, this.cbxFileServerIp.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Changing the transfer type rebuilds the source options. That resets the source to index
        /// 0 and, through cboOptions_SelectedIndexChanged, rebuilds the panels and the list columns
        /// for the new type.
        /// </summary>
        private void cbxUploadType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshCbxFileSrcOptions();
        }

        /// <summary>
        /// There are three layouts. Local file server shows the path box and IP picker, EdgeHubBlob
        /// shows only the file list, and any other option shows the path box as a URL field. Any
        /// text containing "http" counts as a URL. For example, "C:\fw\a.bin" survives switching to
        /// the local server but is cleared when switching to a URL option, and a URL is cleared in
        /// the opposite direction.
        /// </summary>
        private void cboOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboOptions objOption = (ComboOptions)this.cboOptions.SelectedItem;
            if (objOption.GetFileSourceOptions().Equals(FileSourceOption.LocalFileServer))
            {
                this.lblSourceType.Text = "File:";
                if (this.txtFirmware.Text.Contains("http"))
                {
                    this.txtFirmware.Text = "";
                }

                panelLocalFileServer.Visible = true;
                pannelSourcePath.Visible = true;
                pannelEdgeHubFwList.Visible = false;

                if (this.LocalFileServerSelected != null)
                {
                    // Lets the host load the file server addresses, normally by calling
                    // RefreshFileServerIp.
                    this.LocalFileServerSelected();
                }
            }
            else if (objOption.GetFileSourceOptions().Equals(FileSourceOption.EdgeHubBlob))
            {
                this.panelLocalFileServer.Visible = false;
                this.pannelSourcePath.Visible = false;
                this.pannelEdgeHubFwList.Visible = true;

                // Firmware lists are read-only and keyed by version, while configuration lists
                // show file names and allow Add and Delete, so buttons and columns are rebuilt for
                // each case.
                bool isFirmwareBinType = ((ComboTransferType)this.cbxUploadType.SelectedItem).GetDownloadType().Equals(FileTransferType.Firmware);

                if (isFirmwareBinType)
                {
                    this.btnAddToList.Visible = false;
                    this.btnDelete.Visible = false;
                    this.pbxAddConfigFile.Visible = false;

                    this.listViewOtaFileList.Columns.Clear();
                    this.listViewOtaFileList.Columns.Add("Version", 100, HorizontalAlignment.Left);
                    this.listViewOtaFileList.Columns.Add("Release Date", 100, HorizontalAlignment.Left);
                    this.listViewOtaFileList.Columns.Add("Description", 100, HorizontalAlignment.Left);
                }
                else
                {
                    this.btnAddToList.Visible = true;
                    this.btnDelete.Visible = true;
                    this.pbxAddConfigFile.Visible = true;

                    this.listViewOtaFileList.Columns.Clear();
                    this.listViewOtaFileList.Columns.Add("File Name", 100, HorizontalAlignment.Left);
                    this.listViewOtaFileList.Columns.Add("Release Date", 100, HorizontalAlignment.Left);
                    this.listViewOtaFileList.Columns.Add("Description", 100, HorizontalAlignment.Left);
                }

                if (this.EdgeHubBlobSelected != null)
                {
                    // The host uses the flag to fetch the matching remote list and pass it to
                    // RefreshOtaFwFileList.
                    this.EdgeHubBlobSelected(isFirmwareBinType);
                }
            }
            else
            {
                // This branch raises no event; the URL is read from txtFirmware only when Download
                // is clicked.
                this.lblSourceType.Text = "URL:";
                if (!this.txtFirmware.Text.Contains("http"))
                {
                    this.txtFirmware.Text = "";
                }

                panelLocalFileServer.Visible = false;
                pannelSourcePath.Visible = true;
                pannelEdgeHubFwList.Visible = false;
            }
        }

        /// <summary>
        /// Relays the request to whoever subscribed; with no subscriber nothing happens.
        /// </summary>
        public void CloseFormAndSwitchToLogoutState()
        {
            if (this.CallParentToSwithToLogoutState != null)
            {
                this.CallParentToSwithToLogoutState();
            }
        }

        /// <summary>
        /// The three lists are parallel, and the item count comes from titleList, so dateList and
        /// descList need at least as many entries. After filling, each column is auto-sized to its
        /// content. A column whose cells are all empty would shrink almost to nothing, so it is
        /// reset to 100 pixels.
        /// </summary>
        public void RefreshOtaFwFileList(List<string> titleList, List<string> dateList, List<string> descList)
        {
            this.listViewOtaFileList.Items.Clear();
            for (int idx = 0; idx < titleList.Count; idx++)
            {
                ListViewItem item = new ListViewItem(titleList[idx]);
                item.SubItems.Add(dateList[idx]);
                item.SubItems.Add(descList[idx]);
                this.listViewOtaFileList.Items.Add(item);
            }

            for (int i = 0; i < this.listViewOtaFileList.Columns.Count; i++)
            {
                ColumnHeader rCol = this.listViewOtaFileList.Columns[i];

                rCol.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

                bool isAllItemEmpty = true;
                foreach (ListViewItem item in this.listViewOtaFileList.Items)
                {
                    // SubItems[i] is valid because every item has exactly three sub-items,
                    // matching the three columns created in cboOptions_SelectedIndexChanged.
                    if (!String.IsNullOrEmpty(item.SubItems[i].Text))
                    {
                        isAllItemEmpty = false;
                        break;
                    }
                }

                if (isAllItemEmpty)
                {
                    rCol.Width = 100;
                }
            }
        }

        /// <summary>
        /// Moves the first transfer type from no selection to index 0. This fires
        /// cbxUploadType_SelectedIndexChanged and so starts the whole initialisation chain.
        /// </summary>
        private void FileTransferView_Load(object sender, EventArgs e)
        {
            this.cbxUploadType.SelectedIndex = 0;
        }

        /// <summary>
        /// Only the selected row index is sent; the host performs the deletion and is expected to
        /// refresh the list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewOtaFileList.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Please select a file to delete!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            if (this.EdgeHubDeleteFile != null)
            {
                this.EdgeHubDeleteFile(this.listViewOtaFileList.SelectedIndices[0]);
            }
        }

        /// <summary>
        /// The limit is checked against the rows currently shown. With 5 rows the event is raised,
        /// while with 6 rows the error appears. The count only changes when the host calls
        /// RefreshOtaFwFileList after adding.
        /// </summary>
        private void btnAddToList_Click(object sender, EventArgs e)
        {
            int edgeHubUploadFileLimit = 6;
            if (this.listViewOtaFileList.Items.Count >= edgeHubUploadFileLimit)
            {
                MessageBox.Show($"The maximum number of files is {edgeHubUploadFileLimit}!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            if (this.EdgeHubAddFile != null)
            {
                this.EdgeHubAddFile();
            }
        }
    }
}

/*
 * Lists the RS-485 modules under one COM port node and lets the user flash a firmware file to the
 * ticked ones, while the presenter does the port work. The constructor turns the node's children
 * into DeviceInfo entries and hands them to the presenter. The presenter calls back through the
 * view methods, often from its own tasks, so each of them routes its UI change through OnUiThread.
 * Filtering waits for the first list. Apply gathers the tick state of every row by address, lets
 * the presenter validate, locks the controls and starts the upgrade with a fresh token that Cancel
 * and closing both trip.
 */
namespace Advantech.AdamForm.FormGroupConfigRS485
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Advantech.Adam;

    /// <summary>
    /// Group Configuration of a COM port's RS-485 modules: the multi-module firmware upgrade. The
    /// modules are the port node's children in the tree (Tag the address, the image the series,
    /// protocol and checksum setting, the text the model before "("); the presenter asks them
    /// their firmware, and downloads a file to the ticked ones.
    /// </summary>
    public class FormGroupConfigRS485 : Form, FormGroupConfigRS485IView
    {
        private FormGroupConfigRS485Presenter m_presenter;
        /// <summary>
        /// Created anew for each Apply; null until the first one, which the cancel paths check.
        /// </summary>
        private CancellationTokenSource m_cts;
        // the context of the dialog's own thread, where OnUiThread runs what the presenter's tasks give
        private SynchronizationContext m_context;
        // set once the presenter has listed the modules, which the filter works on
        private bool m_bListed;
        private ComboBox cbxSeries;
        private TextBox txtTargetModule;
        private DataGridView dgvModule;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnRefresh;
        private Button btnApply;
        private Button btnCancel;
        private ProgressBar progressBar;
        private Label lblMessage;

        public FormGroupConfigRS485(System.Windows.Forms.TreeNode node, ref AdamCom adamCom, AdamType adamType)
        {
            InitializeComponent();
            // Captured on the thread building the dialog, because OnUiThread compares against it
            // to tell whether a caller is already on that thread.
            m_context = SynchronizationContext.Current;
            cbxSeries.Items.AddRange(new object[] { new ComboItem("All", default(AdamType)), new ComboItem("ADAM-4000", AdamType.Adam4000),
                new ComboItem("ADAM-5000", AdamType.Adam5000), new ComboItem("ADAM-500", AdamType.Adam500) });
            m_presenter = new FormGroupConfigRS485Presenter(this);
            // When the port cannot be opened the dialog stays up with every control disabled and
            // no module list.
            if (!m_presenter.Initialize(ref adamCom))
            {
                ShowMessage(true, "Open " + node.Text + " failed! Please make sure no other application using the port!");
                SetEnabled(false);
                return;
            }
            List<DeviceInfo> devices = new List<DeviceInfo>();
            foreach (TreeNode child in node.Nodes)
            {
                // Children whose image index has no entry in NewDeviceInfo are skipped.
                DeviceInfo dev = NewDeviceInfo(child.ImageIndex);
                if (dev == null)
                    continue;
                dev.Address = Convert.ToInt32(child.Tag);
                // A text such as 4017P(x) gives 4017P; with no '(' or one at position 0 the whole
                // text is kept.
                int p = child.Text.IndexOf("(");
                dev.ModuleName = p > 0 ? child.Text.Substring(0, p) : child.Text;
                devices.Add(dev);
            }
            // The loop keeps the last match; the change event it raises does nothing yet, since
            // m_bListed is still false.
            for (int i = 0; i < cbxSeries.Items.Count; i++)
                if (((ComboItem)cbxSeries.Items[i]).GetAdamType() == adamType)
                    cbxSeries.SelectedIndex = i;
            m_presenter.RefreshDeviceInfo(devices);
        }

        /// <summary>The series, protocol and checksum setting of a module node's image; null for a node that is no module.</summary>
        private static DeviceInfo NewDeviceInfo(int i_iImageIndex)
        {
            // Each series has three image indices: ASCII with the last argument true, ASCII with
            // it false, and Modbus with it false.
            switch (i_iImageIndex)
            {
                case 13: return new DeviceInfo(AdamType.Adam4000, Adam_Protocol.AdamAscii, true);
                case 11: return new DeviceInfo(AdamType.Adam4000, Adam_Protocol.AdamAscii, false);
                case 15: return new DeviceInfo(AdamType.Adam4000, Adam_Protocol.Modbus, false);
                case 19: return new DeviceInfo(AdamType.Adam5000, Adam_Protocol.AdamAscii, true);
                case 17: return new DeviceInfo(AdamType.Adam5000, Adam_Protocol.AdamAscii, false);
                case 21: return new DeviceInfo(AdamType.Adam5000, Adam_Protocol.Modbus, false);
                case 84: return new DeviceInfo(AdamType.Adam500, Adam_Protocol.AdamAscii, true);
                case 82: return new DeviceInfo(AdamType.Adam500, Adam_Protocol.AdamAscii, false);
                case 86: return new DeviceInfo(AdamType.Adam500, Adam_Protocol.Modbus, false);
                default: return null;
            }
        }

        /// <summary>Runs i_action on the form's thread (the presenter calls from its tasks), also before its window exists.</summary>
        private void OnUiThread(Action i_action)
        {
            // From a presenter task the current context differs, so the action is posted and runs
            // later on the dialog's thread; on that thread it runs at once.
            if (SynchronizationContext.Current != m_context)
                m_context.Post(state => i_action(), null);
            else
                i_action();
        }

        private DataGridViewRow FindRow(int i_iAddress)
        {
            // Matches on the text of the address cell, so rows hidden by a filter return null and
            // updates for them are dropped.
            foreach (DataGridViewRow row in dgvModule.Rows)
                if (row.Cells[(int)DataGridColumn.ADDRESS].Value.ToString() == i_iAddress.ToString())
                    return row;
            return null;
        }

        private void SetEnabled(bool i_bEnabled)
        {
            // Cancel is left out because SetUIStatus always sets it opposite to the others.
            cbxSeries.Enabled = txtTargetModule.Enabled = dgvModule.Enabled = txtFile.Enabled = btnBrowse.Enabled = btnRefresh.Enabled = btnApply.Enabled = i_bEnabled;
        }

        public void ShowMessage(bool is_error, string msg)
        {
            OnUiThread(() =>
            {
                lblMessage.ForeColor = is_error ? Color.Red : SystemColors.ControlText;
                lblMessage.Text = msg;
            });
        }

        public void SetUIStatus(UIStatus ui_status)
        {
            OnUiThread(() =>
            {
                SetEnabled(ui_status != UIStatus.Upgrading);
                btnCancel.Enabled = ui_status == UIStatus.Upgrading;
                // This nested ShowMessage runs at once, as it is already on the dialog's thread.
                if (ui_status == UIStatus.Finish)
                    ShowMessage(false, "Firmware upgrade finished.");
            });
        }

        public void AddModuleDataItem(DataGridRow row_data)
        {
            // Values go in column order: tick, address, module, protocol, version, supported,
            // status, which the DataGridColumn indices used elsewhere rely on.
            OnUiThread(() => dgvModule.Rows.Add(row_data.Select, row_data.Address, row_data.Module, row_data.Protocol, row_data.Version, row_data.Supported, row_data.Status));
        }

        public void UpdateDeviceName(int address, string name)
        {
            OnUiThread(() =>
            {
                DataGridViewRow row = FindRow(address);
                if (row != null)
                    row.Cells[(int)DataGridColumn.MODULE].Value = name;
            });
        }

        public void UpdateDeviceStatus(int address, string status)
        {
            OnUiThread(() =>
            {
                DataGridViewRow row = FindRow(address);
                if (row != null)
                    row.Cells[(int)DataGridColumn.STATUS].Value = status;
            });
        }

        public void RefreshModuleList(List<DataGridRow> row_data_list)
        {
            OnUiThread(() =>
            {
                // Set on the dialog's thread, so filtering is allowed only after the first list
                // has actually been shown.
                m_bListed = true;
                dgvModule.Rows.Clear();
                foreach (DataGridRow row in row_data_list)
                    AddModuleDataItem(row);
            });
        }

        public void UpdateProgressPercentage(int max, int value)
        {
            OnUiThread(() =>
            {
                // Maximum is set first and floored at 1, and Value is clamped to it, since a
                // ProgressBar throws when Value exceeds Maximum; max 0 with value 0 shows 0 of 1,
                // and value 7 of max 5 shows full.
                progressBar.Maximum = Math.Max(max, 1);
                progressBar.Value = Math.Min(value, progressBar.Maximum);
            });
        }

        private void cbxSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bListed)
                m_presenter.FilterModuleList(((ComboItem)cbxSeries.SelectedItem).GetAdamType(), txtTargetModule.Text.Trim());
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The Filter button reruns the series filter with the current target text.
            cbxSeries_SelectedIndexChanged(sender, e);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Firmware files (*.bin;*.hex)|*.bin;*.hex|All files (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtFile.Text = dialog.FileName;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The trimmed path is used both for this check and for the upgrade.
            if (!System.IO.File.Exists(txtFile.Text.Trim()))
            {
                ShowMessage(true, "Please select a firmware file.");
                return;
            }
            Dictionary<int, bool> selected = new Dictionary<int, bool>();
            foreach (DataGridViewRow row in dgvModule.Rows)
                selected[Convert.ToInt32(row.Cells[(int)DataGridColumn.ADDRESS].Value)] = Convert.ToBoolean(row.Cells[(int)DataGridColumn.SELECT].Value);
            if (!selected.ContainsValue(true))
            {
                ShowMessage(true, "Please select the modules to upgrade.");
                return;
            }
            // When the presenter finds the selection invalid, nothing is started and the controls
            // stay enabled.
            if (!m_presenter.CheckSelectedModulesValid(selected, txtTargetModule.Text.Trim()))
                return;
            ShowMessage(false, "");
            // Controls are locked before the token is made and the upgrade begins, so Apply cannot
            // start a second run meanwhile.
            SetUIStatus(UIStatus.Upgrading);
            m_cts = new CancellationTokenSource();
            m_presenter.ApplyGroupFwUpgrade(selected, txtFile.Text.Trim(), m_cts.Token);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only requests cancellation through the token; the buttons stay as SetUIStatus last
            // set them.
            if (m_cts != null)
                m_cts.Cancel();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing mid-upgrade cancels the run; cancelling again, or after the run has
            // finished, is harmless.
            if (m_cts != null)
                m_cts.Cancel();
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            Label labSeries = new Label();
            Label labTarget = new Label();
            Label labFile = new Label();
            this.cbxSeries = new ComboBox();
            this.txtTargetModule = new TextBox();
            this.dgvModule = new DataGridView();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnRefresh = new Button();
            this.btnApply = new Button();
            this.btnCancel = new Button();
            this.progressBar = new ProgressBar();
            this.lblMessage = new Label();
            this.SuspendLayout();

            labSeries.Text = "Series";
            labSeries.Location = new Point(12, 15);
            labSeries.AutoSize = true;
            this.cbxSeries.Name = "cbxSeries";
            this.cbxSeries.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSeries.Location = new Point(70, 12);
            this.cbxSeries.Size = new Size(120, 21);
            this.cbxSeries.SelectedIndexChanged += new EventHandler(this.cbxSeries_SelectedIndexChanged);
            labTarget.Text = "Target module";
            labTarget.Location = new Point(200, 15);
            labTarget.AutoSize = true;
            this.txtTargetModule.Name = "txtTargetModule";
            this.txtTargetModule.Location = new Point(290, 12);
            this.txtTargetModule.Size = new Size(100, 21);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Filter";
            this.btnRefresh.Location = new Point(400, 11);
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);

            this.dgvModule.Name = "dgvModule";
            this.dgvModule.Location = new Point(12, 42);
            this.dgvModule.Size = new Size(600, 220);
            this.dgvModule.AllowUserToAddRows = false;
            this.dgvModule.AllowUserToDeleteRows = false;
            this.dgvModule.RowHeadersVisible = false;
            this.dgvModule.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "", Width = 30 });
            foreach (string szHeader in new string[] { "Address", "Module", "Protocol", "Version", "Supported", "Status" })
                this.dgvModule.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = szHeader, ReadOnly = true, Width = 90 });

            labFile.Text = "Firmware";
            labFile.Location = new Point(12, 275);
            labFile.AutoSize = true;
            this.txtFile.Name = "txtFile";
            this.txtFile.Location = new Point(70, 272);
            this.txtFile.Size = new Size(455, 21);
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Location = new Point(537, 271);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.progressBar.Name = "progressBar";
            this.progressBar.Location = new Point(12, 302);
            this.progressBar.Size = new Size(600, 18);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Location = new Point(12, 330);
            this.lblMessage.Size = new Size(430, 36);
            this.btnApply.Name = "btnApply";
            this.btnApply.Text = "Apply";
            this.btnApply.Location = new Point(456, 330);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new Point(537, 330);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.ClientSize = new Size(624, 376);
            this.Controls.AddRange(new Control[] { labSeries, this.cbxSeries, labTarget, this.txtTargetModule, this.btnRefresh, this.dgvModule,
                labFile, this.txtFile, this.btnBrowse, this.progressBar, this.lblMessage, this.btnApply, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormGroupConfigRS485";
            this.Text = "Group Configuration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows the devices of a shared list in a six-column, read-only grid inside a fixed dialog with no
 * close box. Each row holds the device's name, online state, model, MAC, IP and firmware version.
 * The grid is drawn when the form is shown and again after Refresh. For each connected device, its
 * profile is fetched over HTTP through the EdgeHubLib and stored on the item before its row is
 * added. Refresh asks the owner, through EdgeHubRefreshDeviceList, to rebuild the list for the
 * first organization path, then redraws. An expired token at either point logs out, closes the
 * form and raises SwithToLogoutState.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Advantech.AdamMqttClientHelper;
using Advantech.EdgeHub.Library;

namespace Advantech.EdgeHub
{
    public class FormDeviceStatusInOrg : Form
    {
        /// <summary>
        /// Holds the same ArrayList object the caller passed in, so changes to that object show on
        /// the next redraw; reassigning the caller's variable afterwards is not seen here.
        /// </summary>
        private ArrayList m_deviceList;
        private EdgeHubLib m_edgeHubLib;

        private IContainer components = null;
        private DataGridView dgvDeviceStatus;
        private Label label1;
        private Button btnRefresh;

        public delegate void EventHandler_EdgeHubRefreshDeviceList(string org, bool expendTree);
        public event EventHandler_EdgeHubRefreshDeviceList EdgeHubRefreshDeviceList;

        public delegate void EventHandler_SwithToLogoutState();
        public event EventHandler_SwithToLogoutState SwithToLogoutState;

        /// <summary>
        /// The six columns must be added before InitCommStatusDvg, which indexes Columns[0] to
        /// Columns[5] and would throw on an empty grid.
        /// </summary>
        public FormDeviceStatusInOrg(EdgeHubLib edgeHubLib, ref ArrayList deviceList)
        {
            InitializeComponent();

            m_edgeHubLib = edgeHubLib;
            m_deviceList = deviceList;

            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;

            dgvDeviceStatus.Columns.Add("ColDeviceName", "Device Name");
            dgvDeviceStatus.Columns.Add("ColStatus", "Status");
            dgvDeviceStatus.Columns.Add("ColModelType", "Model");
            dgvDeviceStatus.Columns.Add("ColMac", "MAC Address");
            dgvDeviceStatus.Columns.Add("ColIpAddr", "IP Address");
            dgvDeviceStatus.Columns.Add("ColFwVer", "Firmware Ver.");
            
            InitCommStatusDvg(ref dgvDeviceStatus);
        }

        private void RefreshDeviceList(ArrayList deviceList)
        {
            Cursor.Current = Cursors.WaitCursor;

            // initial datagrid
            dgvDeviceStatus.Rows.Clear();

            // Every element must be an MqttDeviceInfo, or the implicit cast in foreach throws
            // InvalidCastException.
            foreach (MqttDeviceInfo item in deviceList)
            {
                if (item.Connected == true)
                {
                    // Only connected devices get a fresh profile; offline ones keep whatever
                    // Profile they already carry.
                    if (m_edgeHubLib.HttpGetDeviceProfile(item.EdgeHubDeviceId) == true)
                    {
                        EdgeHubDeviceProfile edgeHubProfile = m_edgeHubLib.RetrivedDeviceProfile;
                        item.Profile = EdgeHubHelpFunc.GetEdgeHubDeviceProfile(edgeHubProfile);
                    }
                    else
                    {
                        // If the fetch fails for another reason, the row is still added, using the
                        // item's previous profile.
                        if (m_edgeHubLib.IsTokenExpired() == true)
                        {
                            m_edgeHubLib.Logout();

                            MessageBox.Show("Token expired, please login again!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            this.Close();

                            if (SwithToLogoutState != null)
                                SwithToLogoutState();

                            // Stops the loop before the current device gets a row; rows already
                            // added stay, and the cursor is still reset below.
                            break;
                        }
                    }
                }

                string isConnected = item.Connected == true ? "Online" : "Offline";

                // Each item's Profile must be non-null here, since FwVer is read from it for every
                // row, offline or not.
                dgvDeviceStatus.Rows.Add(item.UserDefinedName,
                                         isConnected,
                                         item.DeviceName,
                                         item.MacId,
                                         item.IpAddress,
                                         item.Profile.FwVer);
                // Cells[1] is the Status column; the last row is the one just added.
                if (item.Connected == true)
                    dgvDeviceStatus.Rows[dgvDeviceStatus.Rows.Count - 1].Cells[1].Style.ForeColor = Color.Green;
                else
                    dgvDeviceStatus.Rows[dgvDeviceStatus.Rows.Count - 1].Cells[1].Style.ForeColor = Color.DarkRed;
            }

            Cursor.Current = Cursors.Default;
        }


        private void InitCommStatusDvg(ref DataGridView dvg)
        {
            // [Setting]
            dvg.AllowUserToAddRows = false;
            // ReadOnly is set further down, so no cell can actually be edited despite this mode.
            dvg.EditMode = DataGridViewEditMode.EditOnEnter;  //Call by click, and using keyboard to change value is enable
            dvg.RowHeadersVisible = false;  //Hide row headers

            foreach (DataGridViewColumn col in dvg.Columns)
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

            dvg.ReadOnly = true;
            dvg.AllowUserToResizeRows = false;

            // The widths add up to 700 pixels inside the 742-pixel grid.
            dvg.Columns[0].Width = 200;
            dvg.Columns[1].Width = 100;
            dvg.Columns[2].Width = 100;
            dvg.Columns[3].Width = 100;
            dvg.Columns[4].Width = 100;
            dvg.Columns[5].Width = 100;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The result of this call is not used; the token check after it decides whether to go
            // on.
            m_edgeHubLib.HttpGetAdamSupportList();

            if (m_edgeHubLib.IsTokenExpired() == true)
            {
                m_edgeHubLib.Logout();

                MessageBox.Show("Token expired, please login again!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.Close();

                if (SwithToLogoutState != null)
                    SwithToLogoutState();

                return;
            }

            List<string> subOrgList;
            // The first organization path is used, or an empty string when the list is empty.
            m_edgeHubLib.GetOrgList(out subOrgList);
            string selectedOrgPath = "";
            if (subOrgList.Count > 0)
                selectedOrgPath = subOrgList[0];

            // With no subscriber, Refresh neither rebuilds nor redraws anything.
            if (EdgeHubRefreshDeviceList != null)
            {
                EdgeHubRefreshDeviceList(selectedOrgPath, true);
                RefreshDeviceList(m_deviceList);
            }
        }

        private void FormDeviceStatusInOrg_Shown(object sender, EventArgs e)
        {
            RefreshDeviceList(m_deviceList);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvDeviceStatus = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDeviceStatus
            // 
            this.dgvDeviceStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeviceStatus.Location = new System.Drawing.Point(12, 43);
            this.dgvDeviceStatus.Name = "dgvDeviceStatus";
            this.dgvDeviceStatus.RowHeadersWidth = 51;
            this.dgvDeviceStatus.RowTemplate.Height = 24;
            this.dgvDeviceStatus.Size = new System.Drawing.Size(742, 374);
            this.dgvDeviceStatus.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Device Status:";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(683, 11);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(71, 29);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FormDeviceStatusInOrg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 465);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvDeviceStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDeviceStatusInOrg";
            this.Text = "FormDeviceStatusInOrg";
            this.Shown += new System.EventHandler(this.FormDeviceStatusInOrg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Three WinForms user controls for a coordinator setup screen. SettingCoordinator shows the
 * coordinator's firmware versions, device name and serial port choices, and raises events for
 * Apply, the two firmware downloads and double-clicks on the version labels. The host fills it
 * with Refresh_Info and Refresh_InfoII first, then AddKernalBuild and AddZigbeeBuild, because the
 * refresh calls overwrite the build suffix. SettingInfo is a fixed two-tab layout with empty list
 * views. SettingModuleInfo shows a six-column module list, exposes a delegate that rewrites one
 * column from any thread, and reports the first selected row to the host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.IOUserCtl;

namespace Advantech.WsnForm
{
    /// <summary>
    /// WISN Coordinator UIs Management.
    /// </summary>
    public class SettingCoordinator : UserControl
    {
        #region Controls

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxFw;
        /// <summary>
        /// Public, so the host can enable or disable this button directly.
        /// </summary>
        public System.Windows.Forms.Button btnDownloadMSP430;
        private System.Windows.Forms.Label labKernal;
        private System.Windows.Forms.TextBox txtFwVerKernal;
        public System.Windows.Forms.Button btnDownloadCC2530;
        private System.Windows.Forms.TextBox txtFwVerZigBee;
        private System.Windows.Forms.Label labWireless;
        private System.Windows.Forms.Label labDescription;
        private System.Windows.Forms.Label labAdamDevice;
        private System.Windows.Forms.GroupBox gbxDevice;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.GroupBox gbxComPortSet;
        private System.Windows.Forms.Button btnApplyCoordinator;
        private System.Windows.Forms.Label labBaudRate;
        private System.Windows.Forms.ComboBox cbxBaudRate;
        private System.Windows.Forms.Button btnCoorDes;
        private System.Windows.Forms.ComboBox cbxComPortSet;
        private System.Windows.Forms.Label labComPortSet;
        private System.Windows.Forms.TextBox txtDeviceName;

        #endregion Controls

        #region Delegates & Events

        /// <summary>
        /// The boxes are passed by ref, so a handler can read the selections and can also replace
        /// the field itself.
        /// </summary>
        public delegate void EventHandler_ApplyCoordinator(ref ComboBox cbxBaudRate, ref ComboBox cbxComPortSet);
        /// <summary>
        /// Button "Apply" click callback function for Coordinator settings.
        /// </summary>
        public event EventHandler_ApplyCoordinator ApplyCoordinator;

        /// <summary>
        /// Parameterless, so a handler gets no sender and must take any state it needs from the
        /// host.
        /// </summary>
        public delegate void EventHandler_DownloadMSP430Click();
        /// <summary>
        /// Button "Download" of MSP430 firmware for Coordinator click callback function.
        /// </summary>
        public event EventHandler_DownloadMSP430Click DownloadMSP430FwClick;

        public delegate void EventHandler_DownloadCC2530Click();
        /// <summary>
        /// Button "Download" of CC2530 firmware for Coordinator click callback function.
        /// </summary>
        public event EventHandler_DownloadCC2530Click DownloadCC2530FwClick;

        public delegate void EventHandler_KernalDoubleClick();
        /// <summary>
        /// Double click on label Kernal callback function.
        /// </summary>
        public event EventHandler_KernalDoubleClick KernalDoubleClick;

        public delegate void EventHandler_ZigBeeDoubleClick();
        /// <summary>
        /// Double click on label ZigBee callback function.
        /// </summary>
        public event EventHandler_ZigBeeDoubleClick ZigBeeDoubleClick;

        #endregion Delegates & Events

        /// <summary>
        /// No events are subscribed at this point, so every click does nothing beyond the button
        /// toggling until the host attaches handlers.
        /// </summary>
        public SettingCoordinator()
        {
            InitializeComponent();
        }

        #region Event Handler

        /// <summary>
        /// Button "Apply" click callback function.
        /// </summary>
        private void btnApplyCoordinator_Click(object sender, EventArgs e)
        {
            // Disabling Apply for the duration of the synchronous handler stops a second click
            // from re-entering it. With no handler attached, the button just turns off and back
            // on.
            btnApplyCoordinator.Enabled = false;
            // Raising an event that has no subscribers would throw NullReferenceException, so the
            // handler is called only when one is attached.
            if (ApplyCoordinator != null)
                ApplyCoordinator(ref cbxBaudRate, ref cbxComPortSet);
            btnApplyCoordinator.Enabled = true;
        }

        /// <summary>
        /// Double click on label Zigbee callback function.
        /// </summary>
        private void labZigBee_DoubleClick(object sender, EventArgs e)
        {
            // The Wireless Module label's DoubleClick is wired to this method in
            // InitializeComponent.
            if (ZigBeeDoubleClick != null)
                ZigBeeDoubleClick();
        }

        /// <summary>
        /// Double click on label Kernal callback function.
        /// </summary>
        private void labKernal_DoubleClick(object sender, EventArgs e)
        {
            if (KernalDoubleClick != null)
                KernalDoubleClick();
        }

        #endregion Event Handler

        #region Public Method

        /// <summary>
        /// Update data and info to UIs for Coordinator
        /// </summary>
        /// <param name="i_strZigbee">Firmware version ,withouth build number. Ex: 0104</param>
        /// <param name="i_strModule">Module name, ex: NA-5800</param>
        /// <param name="i_strSerialPort">Serial port being used in Coordinator. Ex: COM1</param>
        public void Refresh_InfoII(string i_strZigbee, string i_strModule, string i_strSerialPort)
        {
            // A four-character version gets a dot after its first two characters, so "0104" shows
            // as "01.04". Any other length is shown unchanged, and a null argument throws on
            // Length.
            if (i_strZigbee.Length == 4)
                txtFwVerZigBee.Text = i_strZigbee.Insert(2, ".");
            else
                txtFwVerZigBee.Text = i_strZigbee;
            
            // The module name is shown exactly as given.
            txtDeviceName.Text = i_strModule;
        }

        /// <summary>
        /// True enables the baud rate, port and Apply controls. False disables all three.
        /// </summary>
        public void ButtonDisplayUpdate(bool bInitialMode)
        {
            if (bInitialMode == true)
            {
                cbxBaudRate.Enabled = true;
                cbxComPortSet.Enabled = true;
                btnApplyCoordinator.Enabled = true;
            }
            else
            {
                cbxBaudRate.Enabled = false;
                cbxComPortSet.Enabled = false;
                btnApplyCoordinator.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the kernel version text and both combo lists. The ports come from i_strPortSet
        /// with the first one selected, and the baud list comes from i_strBaudRate with
        /// i_strCBaudRate selected. For example, rates {"9600","115200"} with current "115200"
        /// select index 1. A null array throws on Length.
        /// </summary>
        public void Refresh_Info(
            string i_strKernal,
            string[] i_strPortSet, 
            string[] i_strBaudRate,
            string i_strCBaudRate
            )
        {
            // Same rule as the wireless version: "0104" becomes "01.04", other lengths are shown
            // as given.
            if (i_strKernal.Length == 4)
                txtFwVerKernal.Text = i_strKernal.Insert(2, ".");
            else
                txtFwVerKernal.Text = i_strKernal;

            #region update serial port list
            // BeginUpdate and EndUpdate keep the combo box from redrawing after every Add.
            cbxComPortSet.BeginUpdate();
            // Clear also drops the previous selection, so the user's earlier port choice is lost
            // on every refresh.
            cbxComPortSet.Items.Clear();
            for (int intIdxPort = 0; intIdxPort < i_strPortSet.Length; intIdxPort++)
            {
                cbxComPortSet.Items.Add(i_strPortSet[intIdxPort]);
            }

            // The first port is selected by default. An empty port array leaves the list empty
            // with nothing selected.
            if (cbxComPortSet.Items.Count > 0)
                cbxComPortSet.SelectedIndex = 0;

            // The box redraws once here with the complete list.
            cbxComPortSet.EndUpdate();
            #endregion

            #region update baud rate list
            // Same batching as the port list, so the baud box redraws only once.
            cbxBaudRate.BeginUpdate();
            cbxBaudRate.Items.Clear();
            for (int intIdxBaudRate = 0; intIdxBaudRate < i_strBaudRate.Length; intIdxBaudRate++)
            {
                cbxBaudRate.Items.Add(i_strBaudRate[intIdxBaudRate]);
                // The match is an exact, case-sensitive string compare. If no entry matches, the
                // list stays unselected after Clear. If the value appears twice, the last match
                // wins.
                if (i_strCBaudRate == i_strBaudRate[intIdxBaudRate])
                {
                    cbxBaudRate.SelectedIndex = intIdxBaudRate;
                }
            }
            cbxBaudRate.EndUpdate();
            #endregion
        }

        public void AddKernalBuild(string i_strKernalBuild)
        {
            // Cuts off everything from the first "(" so repeated calls replace the build suffix
            // instead of stacking it. For example, "01.04(B12)" with build "13" becomes
            // "01.04(B13)". Refresh_Info rewrites this box without the suffix, so call this after
            // Refresh_Info.
            if (txtFwVerKernal.Text.IndexOf("(") != -1)
            {
                // Substring(0, index) keeps only the text before the parenthesis: "01.04(B12)"
                // becomes "01.04" before the new suffix is added.
                txtFwVerKernal.Text = txtFwVerKernal.Text.Substring(0, txtFwVerKernal.Text.IndexOf("("));
            }
            // String concatenation treats null as empty, so a null build gives "(B)".
            txtFwVerKernal.Text += ("(B" + i_strKernalBuild + ")");
        }


        public void AddZigbeeBuild(string i_strZigbeeBuild)
        {
            // Cuts off everything from the first "(" so repeated calls replace the build suffix.
            // For example, "01.04(B7)" with build "8" becomes "01.04(B8)". Refresh_Info does not
            // touch this box, but Refresh_InfoII does, so call this after Refresh_InfoII.
            if (txtFwVerZigBee.Text.IndexOf("(") != -1)
            {
                txtFwVerZigBee.Text = txtFwVerZigBee.Text.Substring(0, txtFwVerZigBee.Text.IndexOf("("));
            }
            // Same suffix format as the kernel box, for example "01.04" with build "8" becomes
            // "01.04(B8)".
            txtFwVerZigBee.Text += ("(B" + i_strZigbeeBuild + ")");
        }

        /// <summary>
        /// Only the device group, the port group and the CC2530 download are disabled. The MSP430
        /// download stays usable, and nothing in this class re-enables the disabled parts.
        /// </summary>
        public void SetFormConfigForBootlooderMode()
        {
            // A disabled GroupBox also disables its children. The port combos and Apply stay
            // unusable even if ButtonDisplayUpdate(true) is called later.
            this.gbxDevice.Enabled = false;
            this.gbxComPortSet.Enabled = false;
            this.btnDownloadCC2530.Enabled = false;
        }
            

        /// <summary>
        /// Setting Handled to true makes the TextBox discard the character. Setting it to false
        /// lets the box insert it.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            /*鍵盤鍵入時, 只接受==> 0 ~ 9 & 退格鍵(8)*/
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9')) e.Handled = false;
            else if (e.KeyChar == (char)8) e.Handled = false;
            else e.Handled = true;
        }

        /// <summary>
        /// Button "Download" of CC2530 firmware for Coordinator click callback function.
        /// </summary>
        private void btnDownloadCC2530_Click(object sender, EventArgs e)
        {
            if (DownloadCC2530FwClick != null)
                DownloadCC2530FwClick();
        }

        /// <summary>
        /// Button "Download" of MSP430 firmware for Coordinator click callback function.
        /// </summary>
        private void btnDownloadMSP430_Click(object sender, EventArgs e)
        {
            if (DownloadMSP430FwClick != null)
                DownloadMSP430FwClick();
        }

        #endregion Public Method

        /// <summary>
        /// ReadOnly stops the user from typing in this box but not this method from writing to it.
        /// </summary>
        public void SetModuleDescription(string descriptString)
        {
            this.txtDescription.Text = descriptString;
        }

        #region Component Designer

        /// <summary>
        /// The components container is released only when disposing is true. base.Dispose then
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three group boxes and wires the Apply, download and label double-click
        /// handlers. SuspendLayout and ResumeLayout batch the layout passes. Both combos use
        /// DropDownList, so the user can only pick listed items, and SelectedIndex -1 means nothing
        /// is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxFw = new System.Windows.Forms.GroupBox();
            this.btnDownloadCC2530 = new System.Windows.Forms.Button();
            this.txtFwVerZigBee = new System.Windows.Forms.TextBox();
            this.btnDownloadMSP430 = new System.Windows.Forms.Button();
            this.labKernal = new System.Windows.Forms.Label();
            this.labWireless = new System.Windows.Forms.Label();
            this.txtFwVerKernal = new System.Windows.Forms.TextBox();
            this.labDescription = new System.Windows.Forms.Label();
            this.labAdamDevice = new System.Windows.Forms.Label();
            this.gbxDevice = new System.Windows.Forms.GroupBox();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.btnCoorDes = new System.Windows.Forms.Button();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.gbxComPortSet = new System.Windows.Forms.GroupBox();
            this.labComPortSet = new System.Windows.Forms.Label();
            this.cbxComPortSet = new System.Windows.Forms.ComboBox();
            this.btnApplyCoordinator = new System.Windows.Forms.Button();
            this.labBaudRate = new System.Windows.Forms.Label();
            this.cbxBaudRate = new System.Windows.Forms.ComboBox();
            this.gbxFw.SuspendLayout();
            this.gbxDevice.SuspendLayout();
            this.gbxComPortSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxFw
            // 
            this.gbxFw.Controls.Add(this.btnDownloadCC2530);
            this.gbxFw.Controls.Add(this.txtFwVerZigBee);
            this.gbxFw.Controls.Add(this.btnDownloadMSP430);
            this.gbxFw.Controls.Add(this.labKernal);
            this.gbxFw.Controls.Add(this.labWireless);
            this.gbxFw.Controls.Add(this.txtFwVerKernal);
            this.gbxFw.Location = new System.Drawing.Point(5, 85);
            this.gbxFw.Name = "gbxFw";
            this.gbxFw.Size = new System.Drawing.Size(358, 76);
            this.gbxFw.TabIndex = 20;
            this.gbxFw.TabStop = false;
            this.gbxFw.Text = "Firmware Version";
            // 
            // btnDownloadCC2530
            // 
            this.btnDownloadCC2530.Location = new System.Drawing.Point(282, 44);
            this.btnDownloadCC2530.Name = "btnDownloadCC2530";
            this.btnDownloadCC2530.Size = new System.Drawing.Size(70, 23);
            this.btnDownloadCC2530.TabIndex = 1;
            this.btnDownloadCC2530.Text = "Download";
            this.btnDownloadCC2530.UseVisualStyleBackColor = true;
            this.btnDownloadCC2530.Click += new System.EventHandler(this.btnDownloadCC2530_Click);
            // 
            // txtFwVerZigBee
            // 
            this.txtFwVerZigBee.Location = new System.Drawing.Point(95, 46);
            this.txtFwVerZigBee.Name = "txtFwVerZigBee";
            this.txtFwVerZigBee.ReadOnly = true;
            this.txtFwVerZigBee.Size = new System.Drawing.Size(184, 22);
            this.txtFwVerZigBee.TabIndex = 3;
            // 
            // btnDownloadMSP430
            // 
            this.btnDownloadMSP430.Location = new System.Drawing.Point(282, 16);
            this.btnDownloadMSP430.Name = "btnDownloadMSP430";
            this.btnDownloadMSP430.Size = new System.Drawing.Size(70, 23);
            this.btnDownloadMSP430.TabIndex = 0;
            this.btnDownloadMSP430.Text = "Download";
            this.btnDownloadMSP430.UseVisualStyleBackColor = true;
            this.btnDownloadMSP430.Click += new System.EventHandler(this.btnDownloadMSP430_Click);
            // 
            // labKernal
            // 
            this.labKernal.AutoSize = true;
            this.labKernal.Location = new System.Drawing.Point(6, 20);
            this.labKernal.Name = "labKernal";
            this.labKernal.Size = new System.Drawing.Size(36, 12);
            this.labKernal.TabIndex = 0;
            this.labKernal.Text = "Kernel";
            this.labKernal.DoubleClick += new System.EventHandler(this.labKernal_DoubleClick);
            // 
            // labWireless
            // 
            this.labWireless.AutoSize = true;
            this.labWireless.Location = new System.Drawing.Point(6, 49);
            this.labWireless.Name = "labWireless";
            this.labWireless.Size = new System.Drawing.Size(83, 12);
            this.labWireless.TabIndex = 0;
            this.labWireless.Text = "Wireless Module";
            this.labWireless.DoubleClick += new System.EventHandler(this.labZigBee_DoubleClick);
            // 
            // txtFwVerKernal
            // 
            this.txtFwVerKernal.Location = new System.Drawing.Point(95, 17);
            this.txtFwVerKernal.Name = "txtFwVerKernal";
            this.txtFwVerKernal.ReadOnly = true;
            this.txtFwVerKernal.Size = new System.Drawing.Size(184, 22);
            this.txtFwVerKernal.TabIndex = 1;
            // 
            // labDescription
            // 
            this.labDescription.AutoSize = true;
            this.labDescription.Location = new System.Drawing.Point(6, 47);
            this.labDescription.Name = "labDescription";
            this.labDescription.Size = new System.Drawing.Size(58, 12);
            this.labDescription.TabIndex = 4;
            this.labDescription.Text = "Description";
            // 
            // labAdamDevice
            // 
            this.labAdamDevice.AutoSize = true;
            this.labAdamDevice.Location = new System.Drawing.Point(6, 19);
            this.labAdamDevice.Name = "labAdamDevice";
            this.labAdamDevice.Size = new System.Drawing.Size(32, 12);
            this.labAdamDevice.TabIndex = 4;
            this.labAdamDevice.Text = "Name";
            // 
            // gbxDevice
            // 
            this.gbxDevice.Controls.Add(this.txtDeviceName);
            this.gbxDevice.Controls.Add(this.btnCoorDes);
            this.gbxDevice.Controls.Add(this.txtDescription);
            this.gbxDevice.Controls.Add(this.labDescription);
            this.gbxDevice.Controls.Add(this.labAdamDevice);
            this.gbxDevice.Location = new System.Drawing.Point(5, 5);
            this.gbxDevice.Name = "gbxDevice";
            this.gbxDevice.Size = new System.Drawing.Size(358, 74);
            this.gbxDevice.TabIndex = 24;
            this.gbxDevice.TabStop = false;
            this.gbxDevice.Text = "Device";
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Location = new System.Drawing.Point(95, 16);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.ReadOnly = true;
            this.txtDeviceName.Size = new System.Drawing.Size(184, 22);
            this.txtDeviceName.TabIndex = 87;
            // 
            // btnCoorDes
            // 
            this.btnCoorDes.Location = new System.Drawing.Point(283, 14);
            this.btnCoorDes.Name = "btnCoorDes";
            this.btnCoorDes.Size = new System.Drawing.Size(69, 23);
            this.btnCoorDes.TabIndex = 86;
            this.btnCoorDes.Text = "Apply";
            this.btnCoorDes.UseVisualStyleBackColor = true;
            this.btnCoorDes.Visible = false;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(95, 44);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(257, 22);
            this.txtDescription.TabIndex = 85;
            // 
            // gbxComPortSet
            // 
            this.gbxComPortSet.Controls.Add(this.labComPortSet);
            this.gbxComPortSet.Controls.Add(this.cbxComPortSet);
            this.gbxComPortSet.Controls.Add(this.btnApplyCoordinator);
            this.gbxComPortSet.Controls.Add(this.labBaudRate);
            this.gbxComPortSet.Controls.Add(this.cbxBaudRate);
            this.gbxComPortSet.Location = new System.Drawing.Point(3, 167);
            this.gbxComPortSet.Name = "gbxComPortSet";
            this.gbxComPortSet.Size = new System.Drawing.Size(360, 70);
            this.gbxComPortSet.TabIndex = 26;
            this.gbxComPortSet.TabStop = false;
            this.gbxComPortSet.Text = "COM Port (Normal mode)";
            // 
            // labComPortSet
            // 
            this.labComPortSet.AutoSize = true;
            this.labComPortSet.Location = new System.Drawing.Point(6, 45);
            this.labComPortSet.Name = "labComPortSet";
            this.labComPortSet.Size = new System.Drawing.Size(41, 12);
            this.labComPortSet.TabIndex = 116;
            this.labComPortSet.Text = "Port Set";
            // 
            // cbxComPortSet
            // 
            this.cbxComPortSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxComPortSet.FormattingEnabled = true;
            this.cbxComPortSet.Location = new System.Drawing.Point(99, 42);
            this.cbxComPortSet.Name = "cbxComPortSet";
            this.cbxComPortSet.Size = new System.Drawing.Size(184, 20);
            this.cbxComPortSet.TabIndex = 115;
            // 
            // btnApplyCoordinator
            // 
            this.btnApplyCoordinator.Location = new System.Drawing.Point(286, 40);
            this.btnApplyCoordinator.Name = "btnApplyCoordinator";
            this.btnApplyCoordinator.Size = new System.Drawing.Size(70, 23);
            this.btnApplyCoordinator.TabIndex = 110;
            this.btnApplyCoordinator.Text = "Apply";
            this.btnApplyCoordinator.UseVisualStyleBackColor = true;
            this.btnApplyCoordinator.Click += new System.EventHandler(this.btnApplyCoordinator_Click);
            // 
            // labBaudRate
            // 
            this.labBaudRate.AutoSize = true;
            this.labBaudRate.Location = new System.Drawing.Point(6, 18);
            this.labBaudRate.Name = "labBaudRate";
            this.labBaudRate.Size = new System.Drawing.Size(54, 12);
            this.labBaudRate.TabIndex = 104;
            this.labBaudRate.Text = "Baud Rate";
            // 
            // cbxBaudRate
            // 
            this.cbxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBaudRate.FormattingEnabled = true;
            this.cbxBaudRate.Location = new System.Drawing.Point(99, 15);
            this.cbxBaudRate.Name = "cbxBaudRate";
            this.cbxBaudRate.Size = new System.Drawing.Size(184, 20);
            this.cbxBaudRate.TabIndex = 108;
            // 
            // SettingCoordinator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gbxComPortSet);
            this.Controls.Add(this.gbxDevice);
            this.Controls.Add(this.gbxFw);
            this.Name = "SettingCoordinator";
            this.Size = new System.Drawing.Size(366, 246);
            this.gbxFw.ResumeLayout(false);
            this.gbxFw.PerformLayout();
            this.gbxDevice.ResumeLayout(false);
            this.gbxDevice.PerformLayout();
            this.gbxComPortSet.ResumeLayout(false);
            this.gbxComPortSet.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Component Designer
    }

    /// <summary>
    /// A fixed two-tab layout. Its list views are private, and this class exposes no members to
    /// fill them.
    /// </summary>
    public class SettingInfo : UserControl
    {
        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tpDescription;
        private System.Windows.Forms.TabPage tpSupportModules;
        private System.Windows.Forms.ListView listViewSupportModules;
        private System.Windows.Forms.ListView listViewDescription;

        public SettingInfo()
        {
            InitializeComponent();
        }

        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab control fills this control but is capped at 550x300. Both list views use Details
        /// view with full-row selection and keep their highlight when focus leaves.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tpDescription = new System.Windows.Forms.TabPage();
            this.tpSupportModules = new System.Windows.Forms.TabPage();
            this.listViewSupportModules = new System.Windows.Forms.ListView();
            this.listViewDescription = new System.Windows.Forms.ListView();
            this.tabControlMain.SuspendLayout();
            this.tpDescription.SuspendLayout();
            this.tpSupportModules.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpDescription);
            this.tabControlMain.Controls.Add(this.tpSupportModules);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.MaximumSize = new System.Drawing.Size(550, 300);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(368, 150);
            this.tabControlMain.TabIndex = 26;
            // 
            // tpDescription
            // 
            this.tpDescription.Controls.Add(this.listViewDescription);
            this.tpDescription.Location = new System.Drawing.Point(4, 21);
            this.tpDescription.Name = "tpDescription";
            this.tpDescription.Padding = new System.Windows.Forms.Padding(3);
            this.tpDescription.Size = new System.Drawing.Size(360, 125);
            this.tpDescription.TabIndex = 0;
            this.tpDescription.Text = "Description";
            this.tpDescription.UseVisualStyleBackColor = true;
            // 
            // tpSupportModules
            // 
            this.tpSupportModules.Controls.Add(this.listViewSupportModules);
            this.tpSupportModules.Location = new System.Drawing.Point(4, 21);
            this.tpSupportModules.Name = "tpSupportModules";
            this.tpSupportModules.Size = new System.Drawing.Size(360, 125);
            this.tpSupportModules.TabIndex = 1;
            this.tpSupportModules.Text = "Support Modules";
            this.tpSupportModules.UseVisualStyleBackColor = true;
            // 
            // listViewSupportModules
            // 
            this.listViewSupportModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSupportModules.FullRowSelect = true;
            this.listViewSupportModules.HideSelection = false;
            this.listViewSupportModules.Location = new System.Drawing.Point(0, 0);
            this.listViewSupportModules.Name = "listViewSupportModules";
            this.listViewSupportModules.Size = new System.Drawing.Size(360, 125);
            this.listViewSupportModules.TabIndex = 0;
            this.listViewSupportModules.UseCompatibleStateImageBehavior = false;
            this.listViewSupportModules.View = System.Windows.Forms.View.Details;
            // 
            // listViewDescription
            // 
            this.listViewDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDescription.FullRowSelect = true;
            this.listViewDescription.HideSelection = false;
            this.listViewDescription.Location = new System.Drawing.Point(3, 3);
            this.listViewDescription.MaximumSize = new System.Drawing.Size(536, 269);
            this.listViewDescription.Name = "listViewDescription";
            this.listViewDescription.Size = new System.Drawing.Size(354, 119);
            this.listViewDescription.TabIndex = 0;
            this.listViewDescription.UseCompatibleStateImageBehavior = false;
            this.listViewDescription.View = System.Windows.Forms.View.Details;
            // 
            // SettingInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "SettingInfo";
            this.Size = new System.Drawing.Size(368, 150);
            this.tabControlMain.ResumeLayout(false);
            this.tpDescription.ResumeLayout(false);
            this.tpSupportModules.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component Designer
    }


    /// <summary>
    /// WISN module list UIs Management.
    /// </summary>
    public class SettingModuleInfo : UserControl
    {
        #region Const
        /// <summary>
        /// These are column positions in DataAreaColumnNames, and DataListView_ThreadUpdate uses
        /// them as SubItems indices.
        /// </summary>
        public static int IDX_COLUMN_TYPE = 0;
        public static int IDX_COLUMN_COORDINATORID = 1;
        public static int IDX_COLUMN_SLAVEID = 2;
        public static int IDX_COLUMN_SHORTADDRESS = 3;
        public static int IDX_COLUMN_PARENTADDRESS = 4;
        public static int IDX_COLUMN_MODBUSADD = 5;
        /// <summary>
        /// Must equal the number of entries in DataAreaColumnNames.
        /// </summary>
        public static int NUM_DATACOLUMN = 6;
        #endregion Const

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxModuleList;
        private System.Windows.Forms.ListView listViewChInfo;
        #endregion Controls

        #region Data Declaration
        /// <summary>
        /// Set once in the constructor. readonly blocks reassigning the array but not changing its
        /// elements.
        /// </summary>
        readonly string[] DataAreaColumnNames;
        /// <summary>
        /// Delegates for UIs update.
        /// </summary>
        public DataListViewCallback UpdateDataListView;
        /// <summary>
        /// idxColumn selects the SubItems column, and strVal holds one value per row, starting at
        /// row 0.
        /// </summary>
        public delegate void DataListViewCallback(int idxColumn, string[] strVal);
        #endregion Data Declaration

        /// <summary>
        /// Receives the lowest selected row index, the same value SelectedListIndex returns.
        /// </summary>
        public event EventHandler_LvChInfo_SelectedIndexChanged LvChInfo_SelectedIndexChanged;
        public delegate void EventHandler_LvChInfo_SelectedIndexChanged(int idxSel);

        public SettingModuleInfo()
        {
            // The order must match the IDX_COLUMN_* indices, and the count must match
            // NUM_DATACOLUMN (6).
            DataAreaColumnNames = new string[] 
            {
                "Type", "Coordinator ID", "Slave ID", "Short Addr", 
                "Parent Addr", "Modbus Addr" 
            };
            InitializeComponent();
            IsColumnWidthChanged = false;
            // Must run after InitializeComponent, because that is where listViewChInfo is created.
            ClassBasicFcn.SetListViewColumns(ref listViewChInfo, DataAreaColumnNames);
            // External code calls this delegate from any thread. It routes to
            // DataListView_ThreadUpdate, which handles the thread switch.
            UpdateDataListView = new DataListViewCallback(DataListView_ThreadUpdate);
        }

        /// <summary>
        /// Returns the control itself, so callers can add rows through it.
        /// DataListView_ThreadUpdate only edits rows that already exist, so rows must be added here
        /// first.
        /// </summary>
        public System.Windows.Forms.ListView DataListView
        {
            get
            {
                return listViewChInfo;
            }
        }

        /// <summary>
        /// Data area list view index selection change callback function.
        /// </summary>
        private void listViewChInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checked before scanning, so the item loop is skipped when nobody listens.
            if (LvChInfo_SelectedIndexChanged != null)
            {
                // With several rows selected, only the lowest index is reported. Nothing fires
                // when no row is selected.
                for (int idxItem = 0; idxItem < listViewChInfo.Items.Count; idxItem++)
                {
                    if (listViewChInfo.Items[idxItem].Selected == true)
                    {
                        LvChInfo_SelectedIndexChanged(idxItem);                        
                        break;
                    }
                }                
            }
        }

        /// <summary>
        /// Thread function for DataListView display update
        /// </summary>
        /// <param name="idxColumn">Column index</param>
        /// <param name="strVal">Data content to be updated</param>
        private void DataListView_ThreadUpdate(int idxColumn, string[] strVal)
        {
            // Calls from a worker thread are re-sent to the UI thread through Invoke, which blocks
            // the caller until the update finishes.
            if (this.listViewChInfo.InvokeRequired)
            {
                // The re-sent call runs this same method on the UI thread, where InvokeRequired is
                // false, and the return keeps the worker from touching the control.
                this.listViewChInfo.Invoke(new DataListViewCallback(DataListView_ThreadUpdate), new object[] { idxColumn, strVal });
                return;
            }

            // A null array is ignored. On a worker thread this is checked only after the call has
            // been sent to the UI thread.
            if (strVal == null)
                return;

            // Value i goes to row i in column idxColumn. Values past the last row are dropped. If
            // there are fewer values than rows, the remaining rows keep their text. An idxColumn
            // outside a row's subitems throws.
            for (int intItem = 0; intItem < strVal.Length; intItem++)
            {
                // With 3 rows and 5 values, values 0 to 2 are written and the loop stops at
                // intItem 3.
                if (intItem >= listViewChInfo.Items.Count)
                    break;

                // Text is written only when it differs, which avoids repainting rows that did not
                // change.
                if (listViewChInfo.Items[intItem].SubItems[idxColumn].Text != strVal[intItem])
                {
                    listViewChInfo.Items[intItem].SubItems[idxColumn].Text = strVal[intItem];
                }
            }
        }

        /// <summary>
        /// listViewChInfo_ColumnWidthChanged sets this to true and AdjustListViewColumns resets it
        /// to false. The host reads it to decide when to readjust.
        /// </summary>
        public bool IsColumnWidthChanged;

        /// <summary>
        /// Adjust list view column widths.
        /// </summary>
        public void AdjustListViewColumns()
        {
            ClassBasicFcn.AdjustListViewColumns(ref listViewChInfo);
            // The flag is cleared after adjusting so the next width change can be detected.
            IsColumnWidthChanged = false;
        }

        /// <summary>
        /// 是否有 Item 被選取
        /// </summary>
        /// <returns>回傳目前 Item 有沒有被選取, 索引值(int) </returns>
        public int SelectedListIndex
        {
            get
            {
                // Scans rows in order, so the cost grows with the row count.
                for (int intItem = 0; intItem < listViewChInfo.Items.Count; intItem++)
                {
                    if (listViewChInfo.Items[intItem].Selected == true)
                    {
                        return intItem;
                    }
                }
                // -1 means no row is selected. Otherwise this returns the lowest selected index.
                return -1;
            }
        }

        private void listViewChInfo_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            IsColumnWidthChanged = true;
        }

        #region Component Designer

        /// <summary>
        /// Same disposal order as the other controls: the container first when disposing, then the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list view fills the Module List group box. Only SelectedIndexChanged is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxModuleList = new System.Windows.Forms.GroupBox();
            this.listViewChInfo = new System.Windows.Forms.ListView();
            this.gbxModuleList.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxModuleList
            // 
            this.gbxModuleList.Controls.Add(this.listViewChInfo);
            this.gbxModuleList.Location = new System.Drawing.Point(3, 3);
            this.gbxModuleList.Name = "gbxModuleList";
            this.gbxModuleList.Size = new System.Drawing.Size(358, 318);
            this.gbxModuleList.TabIndex = 1;
            this.gbxModuleList.TabStop = false;
            this.gbxModuleList.Text = "Module List";
            // 
            // listViewChInfo
            // 
            this.listViewChInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewChInfo.Location = new System.Drawing.Point(3, 18);
            this.listViewChInfo.Name = "listViewChInfo";
            this.listViewChInfo.Size = new System.Drawing.Size(352, 297);
            this.listViewChInfo.TabIndex = 1;
            this.listViewChInfo.UseCompatibleStateImageBehavior = false;
            this.listViewChInfo.SelectedIndexChanged += new System.EventHandler(this.listViewChInfo_SelectedIndexChanged);
            // 
            // SettingModuleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxModuleList);
            this.Name = "SettingModuleInfo";
            this.Size = new System.Drawing.Size(366, 329);
            this.gbxModuleList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component Designer
    }
}

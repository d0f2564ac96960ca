/*
 * Drives a borderless WinForms page for one ADAM-6024 module reached through MQTT, covering analog
 * inputs, one analog output panel, the DI/DO lights and two Modbus register tables. The
 * constructor sizes every combo box and Modbus row from the channel counts of the module type,
 * then creates FormCloudAiAoPres with this view as its argument. Each public Refresh or Set method
 * can be called from any thread: it hands its work to the UI thread with BeginInvoke, which
 * returns without waiting, or runs it directly on the UI thread. Button handlers read the current
 * selections, call a presenter setter and report the result in a message box. m_aoSettingAction,
 * set by the last of Apply output or Set as startup, decides whether later output or startup
 * refreshes also move the slider and the output text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using Advantech.AdamForm;
using Advantech.Adam;

namespace Advantech.Cloud.CloudIoPage.Cloud6024
{
    public partial class FormCloudAiAoView : Form, IFormCloudAiAoView
    {
        /// <summary>
        /// Stays null until the last step of the constructor and is set back to null on
        /// FormClosing, so the combo-box handlers test it before use.
        /// </summary>
        private FormCloudAiAoPres m_presenter = null;
        /// <summary>
        /// Shared with the caller; InitialConstructor overwrites the text of its first item.
        /// </summary>
        private StatusStrip m_statusBarMain;

        private AdamMqttClientHelper.MqttDeviceInfo m_deviceInfo;

        /// <summary>
        /// Looked up once from the device name and passed to every AnalogInput and AnalogOutput
        /// range, format and unit lookup below.
        /// </summary>
        Adam6000Type m_Adam6000Type;
        /// <summary>
        /// Filled by InitialConstructor; the AI and AO counts decide how many combo entries and
        /// Modbus list rows exist, and the Modbus row methods index those rows by channel.
        /// </summary>
        int m_iAiTotal;
        int m_iAoTotal;
        int m_iDiTotal;
        int m_iDoTotal;

        /// <summary>
        /// These lists map a channel number to its control: six checkboxes and six value boxes, two
        /// DO lights and two DI lights. Channel numbers from callers are used as indexes directly,
        /// so a number outside the list raises ArgumentOutOfRangeException.
        /// </summary>
        List<CheckBox> m_chkBoxChList = null;
        List<TextBox> m_txtChValueList = null;
        List<Graph.AdamLight> m_lightDOList = null;
        List<Graph.AdamLight> m_lightDIList = null;

        /// <summary>
        /// Records which AO button last sent a command to the device.
        /// </summary>
        enum AoSettingAction : int
        {
            SetCurrentValue = 0,
            SetStartupValue,
        }

        /// <summary>
        /// Starts as SetCurrentValue, the zero value of the enum, until a button sets it.
        /// </summary>
        AoSettingAction m_aoSettingAction;

        enum StartupMode : int
        {
            [Description("Load Startup Value")]
            LoadStartupValue = 0,
            [Description("Keep Last Value")]
            KeepLastValue,
        }

        /// <summary>
        /// InitializeComponent must come first because every later step fills designer controls.
        /// m_statusBarMain is assigned before InitialConstructor, which writes to it.
        /// </summary>
        public FormCloudAiAoView(ref StatusStrip statusBarMain, ref TreeView tree, AdamMqttClientHelper.MqttDeviceInfo deviceInfo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_deviceInfo = deviceInfo;
            m_statusBarMain = statusBarMain;

            // For example a device name "ADAM-6024" is looked up as "6024".
            m_Adam6000Type = UtClass.GetAdam6000Type(m_deviceInfo.DeviceName.Replace("ADAM-", ""));

            // The position of each entry is the value sent by btnApplyIntegration_Click and the
            // index set by RefreshIntegration, so this order must match the device codes.
            cbxIntegration.Items.AddRange(new object[] { "Auto", "50Hz", "60Hz", "High Speed" });
            // Setting SelectedIndex inside this call fires the channel handlers, which return
            // early because m_presenter is still null.
            InitialConstructor();

            m_chkBoxChList = new List<CheckBox>();
            m_chkBoxChList.AddRange(new CheckBox[] { chkboxCh0, chkboxCh1, chkboxCh2, chkboxCh3, chkboxCh4, chkboxCh5 });

            m_txtChValueList = new List<TextBox>();
            m_txtChValueList.AddRange(new TextBox[] { txtCh0, txtCh1, txtCh2, txtCh3, txtCh4, txtCh5 });

            m_lightDOList = new List<Graph.AdamLight>();
            m_lightDOList.AddRange(new Graph.AdamLight[] { adamLightDO0, adamLightDO1 });

            m_lightDIList = new List<Graph.AdamLight>();
            m_lightDIList.AddRange(new Graph.AdamLight[] { adamLightDI0, adamLightDI1 });

            // When the firmware check for "6.04 B01" fails, the input Modbus tab is removed; its
            // list rows are still built and updated, just not shown.
            if (!UtClass.ChkFwDetailVersionSupport(m_deviceInfo.Profile.FwVer, "6.04 B01"))
            {
                this.tabControlInput.TabPages.Remove(this.tabPageModbus);
            }
            // Created last so that every list and combo box is ready before the presenter can call
            // back into the view.
            m_presenter = new FormCloudAiAoPres(this, m_deviceInfo);
        }


        /// <summary>
        /// Adds one placeholder row per channel with five cells in column order: address, type,
        /// decimal value, hex value, description. Later refreshes write cells 0, 2, 3 and 4 by
        /// index, so these rows must exist first.
        /// </summary>
        private void InitialModbusList()
        {
            for (int i = 0; i < m_iAiTotal; i++)
            {
                listViewModbusAI.Items.Add(new ListViewItem("----"));
                listViewModbusAI.Items[i].SubItems.Add("Word");
                listViewModbusAI.Items[i].SubItems.Add("*****");
                listViewModbusAI.Items[i].SubItems.Add("****");
                listViewModbusAI.Items[i].SubItems.Add("----");
            }

            for (int i = 0; i < m_iAoTotal; i++)
            {
                listViewModbusAO.Items.Add(new ListViewItem("----"));
                listViewModbusAO.Items[i].SubItems.Add("Word");
                listViewModbusAO.Items[i].SubItems.Add("*****");
                listViewModbusAO.Items[i].SubItems.Add("****");
                listViewModbusAO.Items[i].SubItems.Add("----");
            }
        }

        /// <summary>
        /// Range combo boxes are filled so that entry i holds the range with code
        /// GetRangeCode(type, i); the apply handlers reverse this by calling GetRangeCode on the
        /// selected index.
        /// </summary>
        private void InitialConstructor()
        {
            int iTotalRange;
            int iIndex;

            //Initial combobox selection item
            //Initial analog input selection
            iTotalRange = AnalogInput.GetRangeTotal(m_Adam6000Type);
            for (iIndex = 0; iIndex < iTotalRange; iIndex++)
            {
                string strRangeName;
                byte byRangeIndex;
                byRangeIndex = AnalogInput.GetRangeCode(m_Adam6000Type, iIndex);
                strRangeName = AnalogInput.GetRangeName(m_Adam6000Type, byRangeIndex);
                this.cbxInputRange.Items.Add(strRangeName);
            }

            //Initial analog output selection
            iTotalRange = AnalogOutput.GetRangeTotal(m_Adam6000Type);
            for (iIndex = 0; iIndex < iTotalRange; iIndex++)
            {
                string strRangeName;
                byte byRangeIndex;
                byRangeIndex = AnalogOutput.GetRangeCode(m_Adam6000Type, iIndex);
                strRangeName = AnalogOutput.GetRangeName(m_Adam6000Type, byRangeIndex);
                this.cbxOutputRange.Items.Add(strRangeName);
            }
            // The title and the status text are fixed strings, whatever the device name holds.
            lblTitle.Text = "ADAM-6024-D";
            m_statusBarMain.Items[0].Text = "ADAM-6024-D:";

            // The totals must be set before the channel combo boxes and the Modbus rows are built
            // from them.
            m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam6000Type);
            m_iDiTotal = DigitalInput.GetChannelTotal(m_Adam6000Type);
            m_iAoTotal = AnalogOutput.GetChannelTotal(m_Adam6000Type);
            m_iDoTotal = DigitalOutput.GetChannelTotal(m_Adam6000Type);

            //Initial analog input channel selection
            int iTotal = m_iAiTotal;
            for (iIndex = 0; iIndex < iTotal; iIndex++)
            {
                this.cbxAIChannel.Items.Add(iIndex.ToString());
            }
            // If the module type reports no AI channels, the list is empty and this assignment
            // throws ArgumentOutOfRangeException.
            this.cbxAIChannel.SelectedIndex = 0;

            //Initial analog output channel selection
            iTotal = m_iAoTotal;
            for (iIndex = 0; iIndex < iTotal; iIndex++)
            {
                this.cbxAOChannel.Items.Add(iIndex.ToString());
            }

            this.cbxAOChannel.SelectedIndex = 0;//First channel

            InitialModbusList();
        }

        /// <summary>
        /// Sets the checkbox for the channel and, when the channel is turned off, clears its value
        /// box so no stale reading stays shown.
        /// </summary>
        public void RefreshAiChannelEnabled(int channel, bool enable)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    m_chkBoxChList[channel].Checked = enable;
                    if (!enable)
                    {
                        m_txtChValueList[channel].Text = "";
                    }
                }));
            }
            else
            {
                m_chkBoxChList[channel].Checked = enable;
                if (!enable)
                {
                    m_txtChValueList[channel].Text = "";
                }
            }
        }

        /// <summary>
        /// Converts the slider position, 0 to Maximum (4096), into engineering units for the
        /// selected AO channel's range. Example: 0-20 mA at 2048 gives 2048*20/4096 = 10.000; 4-20
        /// mA at 1024 gives 4+1024*16/4096 = 8.000. Any other range code leaves the raw slider
        /// number. This handler also fires when UpdateTrackBarValue moves the slider, so it
        /// rewrites txtOutputValue in "0.000" format at that point.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, System.EventArgs e)
        {
            int iChannel = this.cbxAOChannel.SelectedIndex;//Get current channel
            float fValue = Convert.ToSingle(trackBar1.Value);
            Adam6024_OutputRange range = (Adam6024_OutputRange)m_presenter.GetAoRange(iChannel);
            switch (range)
            {
                case Adam6024_OutputRange.OutRange_0_20mA:
                    fValue = fValue * 20.0f / trackBar1.Maximum;
                    break;
                case Adam6024_OutputRange.OutRange_4_20mA:
                    fValue = 4.0f + (fValue * 16.0f / trackBar1.Maximum);
                    break;
                case Adam6024_OutputRange.OutRange_0_10V:
                    fValue = fValue * 10.0f / trackBar1.Maximum;
                    break;
            }

            this.txtOutputValue.Text = fValue.ToString("0.000");
        }
        /// <summary>
        /// An enabled channel with status 0 shows its value with the range's format and unit.
        /// Status bits are tested over-range first, then under-range, then invalid reading. A
        /// nonzero status with none of those bits leaves the previous text. A disabled channel's
        /// box is left as it is. The Modbus row is refreshed in every case.
        /// </summary>
        public void RefreshAiValueHelper(int channel, bool enable, byte range, float fValue, int iRawValue, int i_iStatus)
        {
            string strRange = AnalogInput.GetRangeName(m_Adam6000Type, range);
            if (enable)
            {
                if (i_iStatus == 0)
                {
                    string strFormat = AnalogInput.GetFloatFormat(m_Adam6000Type, range);
                    m_txtChValueList[channel].Text = fValue.ToString(strFormat) + " " + AnalogInput.GetUnitName(m_Adam6000Type, range);
                }
                if ((i_iStatus & (int)DevMgr.AiStatusDescription.OverRange) == (int)DevMgr.AiStatusDescription.OverRange)
                {
                    m_txtChValueList[channel].Text = "Over(H)";
                }
                else if ((i_iStatus & (int)DevMgr.AiStatusDescription.UnderRange) == (int)DevMgr.AiStatusDescription.UnderRange)
                {
                    m_txtChValueList[channel].Text = "Over(L)";
                }
                else if ((i_iStatus & (int)DevMgr.AiStatusDescription.InvalidReading) == (int)DevMgr.AiStatusDescription.InvalidReading)
                {
                    m_txtChValueList[channel].Text = "Invalid(R)";
                } 
            }
            RefreshModbusAiValue(channel, enable, range, fValue);
        }

        /// <summary>
        /// Rebuilds the 12-bit count from the engineering value as round((v - min) * 4095 / (max -
        /// min)). Example: for a 0..10 range, 5.0 gives round(2047.5) = 2048 because Math.Round
        /// rounds halves to even, shown as "2048" and "0800". A disabled channel shows placeholders
        /// and only the description.
        /// </summary>
        private void RefreshModbusAiValue(int channel, bool enable, byte range, float i_fValue)
        {
            string range_name = AnalogInput.GetRangeName(m_Adam6000Type, range);
            if (!enable)
            {
                listViewModbusAI.Items[channel].SubItems[2].Text = "*****";
                listViewModbusAI.Items[channel].SubItems[3].Text = "****";
                listViewModbusAI.Items[channel].SubItems[4].Text = "Ch-" + channel.ToString() + " : " + range_name;
            }
            else
            {
                float max;
                float min = 0;
                float margin = 4095;
                ushort data;
                // min is overwritten here by the out parameter; its initial 0 only satisfies
                // definite assignment.
                AnalogInput.GetRangeHighLow(range, out max, out min);
                data = (ushort)Math.Round((i_fValue - min) * margin / (max - min));
                listViewModbusAI.Items[channel].SubItems[2].Text = Convert.ToUInt16(data).ToString();
                listViewModbusAI.Items[channel].SubItems[3].Text = data.ToString("X04");
                listViewModbusAI.Items[channel].SubItems[4].Text = "Ch-" + channel.ToString() + " : " + range_name;
            }
        }

        /// <summary>
        /// Same scaling as the AI rows, with the AO range limits; the result always goes to the row
        /// for the given channel, whichever channel is selected.
        /// </summary>
        private void RefreshModbusAoValueHelper(int channel, ushort range, float i_fValue)
        {
            float max;
            float min = 0;
            float margin = 4095;
            ushort data;
            string range_name = AnalogOutput.GetRangeName(m_Adam6000Type, range);
            AnalogOutput.GetRangeHighLow(range, out max, out min);
            data = (ushort)Math.Round((i_fValue - min) * margin / (max - min));
            listViewModbusAO.Items[channel].SubItems[2].Text = Convert.ToUInt16(data).ToString();
            listViewModbusAO.Items[channel].SubItems[3].Text = data.ToString("X04");
            listViewModbusAO.Items[channel].SubItems[4].Text = "Ch-" + channel.ToString() + " : " + range_name;
        }

        /// <summary>
        /// Queues the row update onto the UI thread when called from another thread.
        /// </summary>
        public void RefreshModbusAoValue(int channel, ushort range, float i_fValue)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    RefreshModbusAoValueHelper(channel, range, i_fValue);
                }));
            }
            else
            {
                RefreshModbusAoValueHelper(channel, range, i_fValue);
            }
        }

        public void RefreshAiValue(int channel, bool enable, byte range, float fValue, int iRawValue, int i_iStatus)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    RefreshAiValueHelper(channel, enable, range, fValue, iRawValue, i_iStatus);
                }));
            }
            else
            {
                RefreshAiValueHelper(channel, enable, range, fValue, iRawValue, i_iStatus);
            }
        }

        /// <summary>
        /// Replaces the channel's value text until the next RefreshAiValue with status 0 writes a
        /// reading.
        /// </summary>
        public void SetAiChannelNotUpdatedState(int channel)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    m_txtChValueList[channel].Text = "Not Updated";
                }));
            }
            else
            {
                m_txtChValueList[channel].Text = "Not Updated";
            }
        }

        /// <summary>
        /// Only the selected AO channel is shown in txtCurrentValue, so a report for any other
        /// channel is dropped.
        /// </summary>
        public void SetAoChannelNotUpdatedState(int channel)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    if (this.cbxAOChannel.SelectedIndex == channel)
                    {
                        this.txtCurrentValue.Text = "Not Updated";
                    }
                }));
            }
            else
            {
                if (this.cbxAOChannel.SelectedIndex == channel)
                {
                    this.txtCurrentValue.Text = "Not Updated";
                }
            }
        }


        /// <summary>
        /// Parses the payload as a flat string-to-string dictionary. For each key present, the
        /// first two characters of the value are dropped, the rest is read as an integer and added
        /// to 40000, and row i gets that base plus i. Example: a remainder of "10" labels the rows
        /// 40010, 40011, and so on.
        /// </summary>
        public void RefreshModbusInfoHelper(string jsonPayload)
        {
            int iAddr = 0;
            try
            {
                var jsonObj = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(jsonPayload);
                if (jsonObj.ContainsKey("4x_AIVal"))
                {
                    iAddr = 40000 + Convert.ToInt32(jsonObj["4x_AIVal"].Remove(0, 2));
                    for (int i = 0; i < this.m_iAiTotal; i++)
                    {
                        this.listViewModbusAI.Items[i].SubItems[0].Text = (iAddr + i).ToString();
                    }
                }

                if (jsonObj.ContainsKey("4x_AOVal"))
                {
                    iAddr = 40000 + Convert.ToInt32(jsonObj["4x_AOVal"].Remove(0, 2));
                    for (int i = 0; i < this.m_iAoTotal; i++)
                    {
                        this.listViewModbusAO.Items[i].SubItems[0].Text = (iAddr + i).ToString();
                    }
                }
            }
            catch(Exception repMsg)
            {
                // Any failure here (bad JSON, null result, short or non-numeric value) is
                // swallowed; rows already relabelled keep their new address and the rest keep
                // their old text.
                string strRepMsg = repMsg.Message;
            }
        }

        public void RefreshModbusInfo(string jsonPayload)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    RefreshModbusInfoHelper(jsonPayload);
                }));
            }
            else
            {
                RefreshModbusInfoHelper(jsonPayload);
            }
        }

        /// <summary>
        /// Scales the raw startup count to engineering units; the startup box is always updated.
        /// The slider and output box follow only after Set as startup. The slider moves first so
        /// its ValueChanged text is then replaced by the range-specific format.
        /// </summary>
        public void RefreshStartupHelper(int i_iChannel, byte range, int startup)
        {
            float fScaleStartupValue = AnalogOutput.GetScaledValue(m_Adam6000Type, range, startup);
            string sFormat = AnalogOutput.GetFloatFormat(m_Adam6000Type, range);
            if (m_aoSettingAction == AoSettingAction.SetStartupValue)
            {
                UpdateTrackBarValue(fScaleStartupValue, range);
                txtOutputValue.Text = fScaleStartupValue.ToString(sFormat);
            }
            txtStartupValue.Text = fScaleStartupValue.ToString(sFormat) + " " + AnalogOutput.GetUnitName(m_Adam6000Type, range);
        }

        /// <summary>
        /// The light's Value is also the state btnDOCh_Click reads when toggling, so it must track
        /// the device's DO state.
        /// </summary>
        public void RefreshDoValue(int channel, bool doStatus)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    (m_lightDOList[channel]).Value = doStatus;
                }));
            }
            else
            {
                (m_lightDOList[channel]).Value = doStatus;
            }
        }

        /// <summary>
        /// Updates the DI light for the channel; the DI buttons are disabled in the designer, so
        /// the lights are display only.
        /// </summary>
        public void RefreshDiValue(int channel, bool diStatus)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    m_lightDIList[channel].Value = diStatus;
                }));
            }
            else
            {
                m_lightDIList[channel].Value = diStatus;
            }
        }

        /// <summary>
        /// Startup values for channels other than the one selected are ignored.
        /// </summary>
        public void RefreshStartup(int i_iChannel, byte range, int startup)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    if (this.cbxAOChannel.SelectedIndex == i_iChannel)
                    {
                        RefreshStartupHelper(i_iChannel, range, startup);
                    }
                }));
            }
            else
            {
                if (this.cbxAOChannel.SelectedIndex == i_iChannel)
                {
                    RefreshStartupHelper(i_iChannel, range, startup);
                }
            }
        }

        /// <summary>
        /// Only the selected AI channel's range is shown, converted from range code to combo index.
        /// </summary>
        public void RefreshAiRange(int i_iChannel, byte range, bool i_bRefresh)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    if (this.cbxAIChannel.SelectedIndex == i_iChannel)
                    {
                        this.cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam6000Type, range);
                    }
                }));
            }
            else
            {
                if (this.cbxAIChannel.SelectedIndex == i_iChannel)
                {
                    this.cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam6000Type, range);
                }
            }
        }

        /// <summary>
        /// Queues the current-value text update onto the UI thread when needed.
        /// </summary>
        public void RefreshAoValue(int i_iChannel, byte range, float fValue)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    RefreshAoValueHelper(i_iChannel, range, fValue);
                }));
            }
            else
            {
                RefreshAoValueHelper(i_iChannel, range, fValue);
            }
        }

        /// <summary>
        /// Shows the value in the range's format and unit, for the selected channel only.
        /// </summary>
        private void RefreshAoValueHelper(int i_iChannel, byte range, float fValue)
        {
            if (this.cbxAOChannel.SelectedIndex == i_iChannel)
            {
                string fmt = AnalogOutput.GetFloatFormat(m_Adam6000Type, range);
                this.txtCurrentValue.Text = fValue.ToString(fmt) + " " + AnalogOutput.GetUnitName(m_Adam6000Type, range);
            }
        }

        public void RefreshAoModbus(int i_iChannel, byte range, int iRawData)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    RefreshAoModbusHelper(i_iChannel, range, iRawData);
                }));
            }
            else
            {
                RefreshAoModbusHelper(i_iChannel, range, iRawData);
            }
        }

        /// <summary>
        /// Writes the raw count unscaled, unlike RefreshModbusAoValueHelper. Example: 4095 shows as
        /// "4095" and "0FFF".
        /// </summary>
        private void RefreshAoModbusHelper(int i_iChannel, byte range, int iRawData)
        {
            string str_range = AnalogOutput.GetRangeName(m_Adam6000Type, range);
            listViewModbusAO.Items[i_iChannel].SubItems[2].Text = iRawData.ToString();
            listViewModbusAO.Items[i_iChannel].SubItems[3].Text = iRawData.ToString("X04");
            listViewModbusAO.Items[i_iChannel].SubItems[4].Text = "Ch-" + i_iChannel.ToString() + " : " + str_range;

        }

        /// <summary>
        /// Moves the output panel only for the selected channel.
        /// </summary>
        public void RefreshOutputPannel(int i_iChannel, byte range, float fValue)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    if (this.cbxAOChannel.SelectedIndex == i_iChannel)
                    {
                        RefreshOutputValueHelper(i_iChannel, range, fValue);
                    }
                }));
            }
            else
            {
                if (this.cbxAOChannel.SelectedIndex == i_iChannel)
                {
                    RefreshOutputValueHelper(i_iChannel, range, fValue);
                }
            }
        }

        /// <summary>
        /// Has no thread check of its own, so it must run on the UI thread. The slider and text
        /// follow the device value only after Apply output; the text is written after the slider so
        /// the range format wins.
        /// </summary>
        public void RefreshOutputValueHelper(int i_iChannel, byte range, float fValue)
        {
            string fmt = AnalogOutput.GetFloatFormat(m_Adam6000Type, range);
            if (m_aoSettingAction == AoSettingAction.SetCurrentValue)
            {
                UpdateTrackBarValue(fValue, range);
                this.txtOutputValue.Text = fValue.ToString(fmt);
            }
        }

        #region Combobox event functions
        /// <summary>
        /// Needed because the constructor selects index 0 before the presenter exists. The range
        /// code for the chosen channel is turned back into a combo index.
        /// </summary>
        private void cbxAIChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_presenter == null)
                return;
            //Get current channel
            int iChannel = this.cbxAIChannel.SelectedIndex;
            byte range = m_presenter.GetAiChannelRange(iChannel);
            this.cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam6000Type, range);
        }

        /// <summary>
        /// Updates the range first so the labels and range box match, then the current value, the
        /// output panel and the startup value. On the UI thread each Refresh call runs right away,
        /// in this order.
        /// </summary>
        private void cbxAOChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_presenter == null)
                return;
            //Get current checked channel
            int iChannel = this.cbxAOChannel.SelectedIndex;
            byte range = m_presenter.GetAoRange(iChannel);
            RefreshAoRange(iChannel, range);
            float fValue = m_presenter.GetAoValue(iChannel);
            RefreshAoValue(iChannel, range, fValue);
            RefreshOutputPannel(iChannel, range, fValue);
            int iStartup = m_presenter.GetAoStartup(iChannel);
            RefreshStartup(iChannel, range, iStartup);
        }
        #endregion

        #region Button event functions
        /// <summary>
        /// The range index is turned back into a device code through the same GetRangeCode order
        /// used to fill the combo box.
        /// </summary>
        private void btnApplyAIConfig_Click(object sender, System.EventArgs e)
        {
            int iChannel = this.cbxAIChannel.SelectedIndex;
            int iRange = this.cbxInputRange.SelectedIndex;
            if ((iChannel == -1) || (iRange == -1))
            {
                MessageBox.Show("Please select channel and range!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            byte range = AnalogInput.GetRangeCode(m_Adam6000Type, iRange);
            bool success = m_presenter.SetAiRange(iChannel, range);
            if (success)
            {
                MessageBox.Show("Change range configuration done!", "Information");
            }
            else
            {
                MessageBox.Show("Change range configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the combo position as the integration code. On success the UI thread sleeps 50 ms
        /// before showing the message.
        /// </summary>
        private void btnApplyIntegration_Click(object sender, System.EventArgs e)
        {
            int iIntegration = this.cbxIntegration.SelectedIndex;
            if (iIntegration == -1)
            {
                MessageBox.Show("Please select integration time!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool success = m_presenter.SetIntergrationTime((byte)iIntegration);
            if (success)
            {
                Thread.Sleep(50);
                MessageBox.Show("Change integration time configuration done!", "Information");
            }
            else
            {
                MessageBox.Show("Change integration time configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the enable state of all six checkboxes in channel order and stops at the first
        /// failure, naming that channel. The done message appears only if every call succeeded. The
        /// wait cursor is reset in both cases.
        /// </summary>
        private void btnApplyCh_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            bool success = false;
            for (int i = 0; i < m_chkBoxChList.Count; i++)
            {
                bool enable = m_chkBoxChList[i].Checked;
                success = m_presenter.SetChannelEnable(i, enable);
                if (!success)
                {
                    MessageBox.Show("Change channel " + i.ToString() + " configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }
            if (success)
            {
                MessageBox.Show("Change channel configuration done!", "Information");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same flow as the AI apply: the combo index is mapped back to a range code before it is
        /// sent.
        /// </summary>
        private void btnApplyAOConfig_Click(object sender, System.EventArgs e)
        {
            int iChannel = this.cbxAOChannel.SelectedIndex;
            int iRange = this.cbxOutputRange.SelectedIndex;
            if ((iChannel == -1) || (iRange == -1))
            {
                MessageBox.Show("Please select channel and range!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            byte range = AnalogOutput.GetRangeCode(m_Adam6000Type, iRange);
            bool success = m_presenter.SetAoRange(iChannel, range);
            if (success)
            {
                MessageBox.Show("Change range configuration done!", "Information");
            }
            else
            {
                MessageBox.Show("Change range configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Parses the text box and moves the slider, which clamps to the range, then sends the
        /// slider position as the startup count rather than the parsed float. The slider can reach
        /// 4096, one above the 12-bit top, hence the cap. Example: 10 V on 0-10 V gives 4096, sent
        /// as 4095. The action is set before sending so the next RefreshStartup moves the slider.
        /// </summary>
        private void btnSetAsStartup_Click(object sender, System.EventArgs e)
        {
            int iChannel = this.cbxAOChannel.SelectedIndex;
            if (iChannel == -1)
            {
                MessageBox.Show("Please select channel!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            float fValue;
            if (!UpdateOutTraceBarFromTxtValue(iChannel, out fValue))
            {
                MessageBox.Show("The value is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int iDa = this.trackBar1.Value;
            if (iDa > 4095)//12bit max value
            {
                iDa = 4095;
            }
            this.m_aoSettingAction = AoSettingAction.SetStartupValue;
            bool success = m_presenter.SetAoStartup(iChannel, iDa);
            if (success)
            {
                MessageBox.Show("Set to startup value done!", "Information");
            }
            else
            {
                MessageBox.Show("Set to startup value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Parses the text, clamps it to the range, marks the action as a current-value set and
        /// sends the float. timer1 is enabled whether or not the call succeeded.
        /// </summary>
        private void btnApplyOutput_Click(object sender, System.EventArgs e)
        {
            int iChannel = this.cbxAOChannel.SelectedIndex;
            if (iChannel == -1)
            {
                MessageBox.Show("Please select channel!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            float fValue;
            if (!UpdateOutTraceBarFromTxtValue(iChannel, out fValue))
            {
                MessageBox.Show("The value is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // fValue is clamped to the same limits the slider uses.
            Adam6024_OutputRange outRange = (Adam6024_OutputRange)m_presenter.GetAoRange(iChannel);
            // Low is 4 only for 4-20 mA and high is 20 for either mA range; any other code is
            // treated as 0-10 V, as in UpdateTrackBarValue. Example: 2.5 on 4-20 mA is sent as
            // 4.0.
            float fLow = (outRange == Adam6024_OutputRange.OutRange_4_20mA) ? 4.0f : 0.0f;
            float fHigh = (outRange == Adam6024_OutputRange.OutRange_0_20mA || outRange == Adam6024_OutputRange.OutRange_4_20mA) ? 20.0f : 10.0f;
            fValue = Math.Max(fLow, Math.Min(fHigh, fValue));
            this.m_aoSettingAction = AoSettingAction.SetCurrentValue;
            if (!m_presenter.SetAoValue(iChannel, fValue))
            {
                MessageBox.Show("Change current value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.timer1.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Returns false if parsing or the presenter call throws; on success fValue is the parsed,
        /// unclamped number. Moving the slider fires trackBar1_ValueChanged, which may rewrite the
        /// text box with the clamped value, e.g. 25 on 0-10 V becomes "10.000".
        /// </summary>
        private bool UpdateOutTraceBarFromTxtValue(int iChannel, out float fValue)
        {
            fValue = 0;
            try
            {
                fValue = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtOutputValue.Text);
                byte byRange = m_presenter.GetAoRange(iChannel);
                UpdateTrackBarValue(fValue, byRange);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clamps the value to the range limits, then scales it to 0..Maximum, so the slider
        /// assignment cannot go out of range. Example: 12 mA on 4-20 mA gives (12-4)*4096/16 =
        /// 2048. The int cast truncates fractions.
        /// </summary>
        private void UpdateTrackBarValue(float fValue, byte byRange)
        {
            float fDa;
            Adam6024_OutputRange range = (Adam6024_OutputRange)byRange;
            switch (range)
            {
                case Adam6024_OutputRange.OutRange_0_20mA:
                    if (fValue > 20)
                    {
                        fValue = 20;
                    }
                    else if (fValue < 0)
                    {
                        fValue = 0;
                    }
                    fDa = (float)(fValue * trackBar1.Maximum / 20.0);
                    break;
                case Adam6024_OutputRange.OutRange_4_20mA:
                    if (fValue > 20)
                    {
                        fValue = 20;
                    }
                    else if (fValue < 4)
                    {
                        fValue = 4;
                    }
                    fDa = (float)((fValue-4) * trackBar1.Maximum / 16.0);
                    break;
                default://OutRange_0_10V
                    if (fValue > 10)
                    {
                        fValue = 10;
                    }
                    else if (fValue < 0)
                    {
                        fValue = 0;
                    }
                    fDa = (float)(fValue * trackBar1.Maximum / 10.0);
                    break;
            }
            trackBar1.Value = (int)fDa;
        }

        /// <summary>
        /// The channel comes from the button name after its first seven characters, so "btnDOCh1"
        /// gives 1; the name pattern must be kept. The command asks for the opposite of the light's
        /// state, and the light itself is not changed here.
        /// </summary>
        private void btnDOCh_Click(object sender, System.EventArgs e)
        {
            int iChannel;
            iChannel = System.Convert.ToInt32((((Button)sender).Name).Substring(7));
            bool doValue = m_lightDOList[iChannel].Value;
            if (!m_presenter.SetDoValue(iChannel, !doValue))
            {
                MessageBox.Show("Set digital output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RefreshAoRangeHelper(int i_iChannel, byte range)
        {
            // The range box and the low/high labels follow only the selected channel.
            if (this.cbxAOChannel.SelectedIndex != i_iChannel)
                return;
            // Converts the range code back to the combo index from the same table used to fill
            // cbxOutputRange; codes that are not mA ranges show 0 V to 10 V.
            this.cbxOutputRange.SelectedIndex = AnalogOutput.GetRangeIndex(m_Adam6000Type, range);
            Adam6024_OutputRange outRange = (Adam6024_OutputRange)range;
            switch (outRange)
            {
                case Adam6024_OutputRange.OutRange_0_20mA:
                    lblLow.Text = "0 mA";
                    lblHigh.Text = "20 mA";
                    break;
                case Adam6024_OutputRange.OutRange_4_20mA:
                    lblLow.Text = "4 mA";
                    lblHigh.Text = "20 mA";
                    break;
                default:
                    lblLow.Text = "0 V";
                    lblHigh.Text = "10 V";
                    break;
            }
        }
        /// <summary>
        /// Queues the range update onto the UI thread when needed; the helper ignores channels that
        /// are not selected.
        /// </summary>
        public void RefreshAoRange(int i_iChannel, byte range)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    RefreshAoRangeHelper(i_iChannel, range);
                }));
            }
            else
            {
                RefreshAoRangeHelper(i_iChannel, range);                
            }
        }

        /// <summary>
        /// The byte is used directly as the combo index, so values 0 to 3 select the four entries
        /// added in the constructor and a larger value throws ArgumentOutOfRangeException.
        /// </summary>
        public void RefreshIntegration(byte byIntegration)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => {
                    this.cbxIntegration.SelectedIndex = byIntegration;
                }));
            }
            else
            {
                this.cbxIntegration.SelectedIndex = byIntegration;
            }
        }

        /// <summary>
        /// Disposes the presenter once and clears the field, so a later combo event returns early
        /// instead of using a disposed object.
        /// </summary>
        private void FormCloudAoView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_presenter != null)
            {
                m_presenter.Dispose();
                m_presenter = null;
            }
        }
    }
}

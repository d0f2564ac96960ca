/*
 * Runs zero or span ADC calibration on an analog-input module, over either a UDP socket or a
 * serial COM link. The static BuildCalibItemList helpers turn a per-channel range array into one
 * CalibrationItem per block of eight channels, holding the block's first channel and the
 * calibration value to apply. The caller passes that list to a constructor, which fills the
 * channel combo. Changing the selection shows the value and the channel span it affects. Apply
 * converts the chosen channel to a block index and calls the zero or span calibration on the COM
 * link if one is set, otherwise on the UDP socket.
 */
#region Using Directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Common;
using Advantech.Adam;
using Advantech.Graph;
using Advantech.IOUserCtl;
using System.Collections.Generic;
#endregion

namespace Advantech.AdamForm
{
    #region Class FormAICalibrationMultiAdc
    /// <summary>
    /// Summary description for FormAICalibrationMultiAdc.
    /// </summary>
    public class FormAICalibrationMultiAdc : System.Windows.Forms.Form
    {
        #region Enum CaliType
        /// <summary>
        /// Enum of calibration type.
        /// </summary>
        public enum CaliType : int
        {
            ///<summary>
            ///Type for zero calibration 
            ///</summary>
            Zero = 0,

            ///<summary>
            ///Type for span calibration 
            ///</summary>
            Span = 1,

            ///<summary>
            ///Type for channel zero calibration 
            ///</summary>
            ChannelZero = 2,

            ///<summary>
            ///Type for channel span calibration 
            ///</summary>
            ChannelSpan = 3,

            ///<summary>
            ///Type for channel negative input calibration 
            ///</summary>
            ChannelNeg = 4,
        }
        #endregion

        #region const
        private const string allChannels = "All Channels";
        private const string channelDefaultInfo = "*This calibration setting will be applied to Voltage or Thermocouple range of All channels.";
        private const string channelmARangeInfo = "*This calibration setting will be applied to channel";
        /// <summary>
        /// Channels served by one ADC, used to group channels into blocks: channel 8 falls in block
        /// 1, and the info label shows "8~15".
        /// </summary>
        private const int AdcSupportedChannelCount = 8;
        #endregion

        #region UI
        private System.Windows.Forms.Label labelInfo03;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label labelInfo02;
        private System.Windows.Forms.TextBox txtCalibVal;
        private System.Windows.Forms.Label labelInfo01;
        private System.ComponentModel.Container components;
        private Advantech.Adam.AdamSocket adamUDP;
        private Advantech.Adam.AdamCom adamCom;
        /// <summary>
        /// Selects which calibration btnApply_Click runs; m_iAddr is read only on the COM path.
        /// </summary>
        private CaliType m_iType;
        private Int32 m_iAddr;
        #endregion

        private Label label1;
        private ComboBox cbxChannel;
        private Label labChannelInfo;
        private List<CalibrationItem> m_caliItems;
        private Panel panelChSelect;
        private FlowLayoutPanel flowLayoutPanelCali;
        private Panel panelCaliProcedure;
        /// <summary>
        /// Extra pixels added to the flow panel height when sizing the form, e.g. 188 + 50 = 238.
        /// </summary>
        private const int fillHight = 50;
        #region Constructor
        /// <summary>
        /// UDP variant: adamCom is set to null so that btnApply_Click takes the UDP branch, and
        /// m_iAddr keeps its default of 0.
        /// </summary>
        public FormAICalibrationMultiAdc(ref AdamSocket adamUDP, CaliType i_iType, string i_szTitle, List<CalibrationItem> caliItems)
        {
            InitializeComponent();

            this.adamUDP = adamUDP;
            this.adamCom = null;

            this.m_iType = i_iType;
            Text = i_szTitle;
            // The designer creates this panel hidden, so each constructor shows it.
            panelChSelect.Visible = true;
            Height = flowLayoutPanelCali.Height + fillHight;

            this.m_caliItems = caliItems;
            // Must run after m_caliItems is assigned, because setting the combo's SelectedIndex
            // raises cbxChannel_SelectedIndexChanged, which indexes that list.
            InitializeChannelCombobox();
        }


        /// <summary>
        /// COM variant: i_iAddr is kept for AnalogInput(m_iAddr) calls, and adamUDP is cleared.
        /// </summary>
        public FormAICalibrationMultiAdc(ref AdamCom adamCom, CaliType i_iType, Int32 i_iAddr, string i_szTitle, List<CalibrationItem> caliItems)
        {
            InitializeComponent();

            this.adamCom = adamCom;
            this.m_iAddr = i_iAddr;
            this.adamUDP = null;

            this.m_iType = i_iType;
            Text = i_szTitle;
            panelChSelect.Visible = true;
            Height = flowLayoutPanelCali.Height + fillHight;

            this.m_caliItems = caliItems;
            InitializeChannelCombobox();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases designer components when disposing, then lets the base form dispose its
        /// controls.
        /// </summary>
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
        #endregion

        /// <summary>
        /// Items are added in list order, so combo index i matches m_caliItems[i]. With an empty
        /// list, setting SelectedIndex to 0 throws ArgumentOutOfRangeException.
        /// </summary>
        private void InitializeChannelCombobox()
        {
            for (int i = 0; i < m_caliItems.Count; ++i)
                cbxChannel.Items.Add(m_caliItems[i].Channel);
            cbxChannel.SelectedIndex = 0;
        }

        private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem holds a boxed int channel number. For channel 16 the label reads
            // "channel 16~23." and labelInfo02 reads "to the Ch-16 of the module."
            txtCalibVal.Text = m_caliItems[cbxChannel.SelectedIndex].CalibValue;

            Int32 chDefalt = Convert.ToInt32(cbxChannel.SelectedItem);
            labChannelInfo.Text = channelmARangeInfo + $" {chDefalt}~{chDefalt + AdcSupportedChannelCount - 1}.";
            labelInfo02.Text = $"to the Ch-{m_caliItems[cbxChannel.SelectedIndex].Channel} of the module.";
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAICalibrationMultiAdc));
            this.labelInfo03 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.labelInfo02 = new System.Windows.Forms.Label();
            this.txtCalibVal = new System.Windows.Forms.TextBox();
            this.labelInfo01 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.labChannelInfo = new System.Windows.Forms.Label();
            this.panelChSelect = new System.Windows.Forms.Panel();
            this.flowLayoutPanelCali = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCaliProcedure = new System.Windows.Forms.Panel();
            this.panelChSelect.SuspendLayout();
            this.flowLayoutPanelCali.SuspendLayout();
            this.panelCaliProcedure.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInfo03
            // 
            this.labelInfo03.Location = new System.Drawing.Point(10, 33);
            this.labelInfo03.Name = "labelInfo03";
            this.labelInfo03.Size = new System.Drawing.Size(360, 24);
            this.labelInfo03.TabIndex = 5;
            this.labelInfo03.Text = "Press \'Apply\' button to do the calibration!";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(122, 56);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(128, 32);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // labelInfo02
            // 
            this.labelInfo02.Location = new System.Drawing.Point(197, 9);
            this.labelInfo02.Name = "labelInfo02";
            this.labelInfo02.Size = new System.Drawing.Size(160, 24);
            this.labelInfo02.TabIndex = 7;
            this.labelInfo02.Text = "to the Ch-0 of the module.";
            // 
            // txtCalibVal
            // 
            this.txtCalibVal.Location = new System.Drawing.Point(85, 9);
            this.txtCalibVal.Name = "txtCalibVal";
            this.txtCalibVal.ReadOnly = true;
            this.txtCalibVal.Size = new System.Drawing.Size(104, 20);
            this.txtCalibVal.TabIndex = 8;
            // 
            // labelInfo01
            // 
            this.labelInfo01.Location = new System.Drawing.Point(10, 9);
            this.labelInfo01.Name = "labelInfo01";
            this.labelInfo01.Size = new System.Drawing.Size(73, 24);
            this.labelInfo01.TabIndex = 9;
            this.labelInfo01.Text = "Please apply";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 24);
            this.label1.TabIndex = 9;
            this.label1.Text = "Channel:";
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(85, 11);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(104, 22);
            this.cbxChannel.TabIndex = 13;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // labChannelInfo
            // 
            this.labChannelInfo.Location = new System.Drawing.Point(10, 38);
            this.labChannelInfo.Name = "labChannelInfo";
            this.labChannelInfo.Size = new System.Drawing.Size(347, 46);
            this.labChannelInfo.TabIndex = 7;
            this.labChannelInfo.Text = "Channel Info";
            // 
            // panelChSelect
            // 
            this.panelChSelect.Controls.Add(this.label1);
            this.panelChSelect.Controls.Add(this.cbxChannel);
            this.panelChSelect.Controls.Add(this.labChannelInfo);
            this.panelChSelect.Location = new System.Drawing.Point(3, 3);
            this.panelChSelect.Name = "panelChSelect";
            this.panelChSelect.Size = new System.Drawing.Size(374, 84);
            this.panelChSelect.TabIndex = 14;
            this.panelChSelect.Visible = false;
            // 
            // flowLayoutPanelCali
            // 
            this.flowLayoutPanelCali.Controls.Add(this.panelChSelect);
            this.flowLayoutPanelCali.Controls.Add(this.panelCaliProcedure);
            this.flowLayoutPanelCali.Location = new System.Drawing.Point(-5, 3);
            this.flowLayoutPanelCali.Name = "flowLayoutPanelCali";
            this.flowLayoutPanelCali.Size = new System.Drawing.Size(387, 188);
            this.flowLayoutPanelCali.TabIndex = 15;
            // 
            // panelCaliProcedure
            // 
            this.panelCaliProcedure.Controls.Add(this.labelInfo01);
            this.panelCaliProcedure.Controls.Add(this.txtCalibVal);
            this.panelCaliProcedure.Controls.Add(this.labelInfo03);
            this.panelCaliProcedure.Controls.Add(this.labelInfo02);
            this.panelCaliProcedure.Controls.Add(this.btnApply);
            this.panelCaliProcedure.Location = new System.Drawing.Point(3, 93);
            this.panelCaliProcedure.Name = "panelCaliProcedure";
            this.panelCaliProcedure.Size = new System.Drawing.Size(374, 94);
            this.panelCaliProcedure.TabIndex = 16;
            // 
            // FormAICalibrationMultiAdc
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(384, 192);
            this.Controls.Add(this.flowLayoutPanelCali);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAICalibrationEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormAICalibration";
            this.panelChSelect.ResumeLayout(false);
            this.flowLayoutPanelCali.ResumeLayout(false);
            this.panelCaliProcedure.ResumeLayout(false);
            this.panelCaliProcedure.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Asks for confirmation first. Answering No returns without touching the module.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // Confirm dialog
            string szInfo = "You have to use accurate instrument to calibrate the module, otherwise the channel value will not be accurate.\nContinue?";
            string szCaption = "Confirm";
            MessageBoxButtons mbBtn = MessageBoxButtons.YesNo;
            DialogResult dlgRes = MessageBox.Show(this, szInfo, szCaption, mbBtn, MessageBoxIcon.Question);
            // Repaints the form after the message box closes, before the possibly slow device
            // call.
            this.Update();
            if (dlgRes == DialogResult.No)
                return;

            bool bRes = false;
            // Block index of the selected item's start channel, e.g. channel 16 / 8 = 2.
            int nBaseIdx = m_caliItems[cbxChannel.SelectedIndex].Channel / AdcSupportedChannelCount;
            switch (m_iType)
            {
                case CaliType.Zero:
                    if (this.adamCom != null)
                        bRes = this.adamCom.AnalogInput(m_iAddr).SetAdcZeroCalibration(nBaseIdx);
                    else
                        bRes = this.adamUDP.AnalogInput().SetAdcZeroCalibration(nBaseIdx);
                    break;

                case CaliType.Span:
                    if (this.adamCom != null)
                        bRes = this.adamCom.AnalogInput(m_iAddr).SetAdcSpanCalibration(nBaseIdx);
                    else
                        bRes = this.adamUDP.AnalogInput().SetAdcSpanCalibration(nBaseIdx);
                    break;

                // ChannelZero, ChannelSpan and ChannelNeg run nothing here, so bRes stays false
                // and the failure message is shown.
                default:
                    break;
            }

            // Show result
            if (bRes)
            {
                // On success, a modal FormWait built with 4000 is shown and disposed before the
                // done message, and then the form closes. On failure the form stays open for
                // another try.
                FormWait formWait = new FormWait(4000);
                formWait.ShowDialog();
                formWait.Dispose();
                MessageBox.Show("Set calibration done!", "Information");
                Close();
            }
            else
            {
                MessageBox.Show("Set calibration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Builds one item per index that is a multiple of 8, using the range code of that block's
        /// first channel. For example, 16 range bytes give items for channels 0 and 8, 20 give 0, 8
        /// and 16, and an empty array gives an empty list. Any caliType other than Zero is treated
        /// as span.
        /// </summary>
        public static List<CalibrationItem> BuildCalibItemList(byte[] byRanges, Adam500Type adam500Type, CaliType caliType, bool isEnhanceMode)
        {
            List<CalibrationItem> caliItems = new List<CalibrationItem>();
            string szCal = "";
            for (int i = 0; i < byRanges.Length; ++i)
            {
                if (i % AdcSupportedChannelCount == 0)
                {
                    // Zero
                    if (caliType == CaliType.Zero)
                        szCal = AnalogInput.GetZeroCalibrationName(adam500Type, byRanges[i]);
                    // Span
                    else
                    {
                        // Enhance mode uses "300 mV" for span calibration
                        if (isEnhanceMode)
                            szCal = "300 mV";
                        else
                            szCal = AnalogInput.GetSpanCalibrationName(adam500Type, byRanges[i]);
                    }

                    CalibrationItem caliItem = new CalibrationItem { Channel = i, CalibValue = szCal };
                    caliItems.Add(caliItem);
                }
            }
            return caliItems;
        }

        /// <summary>
        /// Same grouping as the byte overload, for modules whose range codes are 16-bit values;
        /// e.g. 8 codes give a single item for channel 0.
        /// </summary>
        public static List<CalibrationItem> BuildCalibItemList(ushort[] usRanges, Adam500Type adam500Type, CaliType caliType, bool isEnhanceMode)
        {
            List<CalibrationItem> caliItems = new List<CalibrationItem>();
            string szCal = "";
            for (int i = 0; i < usRanges.Length; ++i)
            {
                if (i % AdcSupportedChannelCount == 0)
                {
                    // Zero
                    if (caliType == CaliType.Zero)
                        szCal = AnalogInput.GetZeroCalibrationName(adam500Type, usRanges[i]);
                    // Span
                    else
                    {
                        // Enhance mode uses "300 mV" for span calibration
                        if (isEnhanceMode)
                            szCal = "300 mV";
                        else
                            szCal = AnalogInput.GetSpanCalibrationName(adam500Type, usRanges[i]);
                    }                        

                    // Channel stores the block's first channel, which btnApply_Click later divides
                    // by 8 to recover the block index.
                    CalibrationItem caliItem = new CalibrationItem { Channel = i, CalibValue = szCal };
                    caliItems.Add(caliItem);
                }
            }
            return caliItems;
        }
    }
    #endregion
}

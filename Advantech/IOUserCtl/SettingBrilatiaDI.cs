/*
 * Builds a digital-input status display at run time and refreshes it from raw port bytes.
 * InitialDiDsiplay must run first. For each full group of 8 channels it creates a disabled port
 * button and a hex text box in the port group box, plus a row button in the channel group box. It
 * then adds one light per channel and records the text boxes and lights in two lists. SetDiStatus
 * later writes one byte per text box through the first list; the light list is filled here, but
 * SetDiStatus does not touch it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Graph;
using Advantech.Adam;

namespace Advantech.IOUserCtl
{
    public partial class SettingBrilatiaDI : UserControl
    {
        public delegate void EventHandler_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll);
        public event EventHandler_ApplySetRangeClick ApplySetRangeClick;
        
        public delegate void EventHandler_CalAutoClick();
        public event EventHandler_CalAutoClick CalAutoClick;

        public delegate void EventHandler_MaskEnableClick(bool i_bApplyAll);
        public event EventHandler_MaskEnableClick MaskEnableClick;

        public delegate void EventHandler_MaskDisableClick(bool i_bApplyAll);
        public event EventHandler_MaskDisableClick MaskDisableClick;

        public delegate void EventHandler_ApplyEnableBurnoutFcnClick(bool bApplyAll, bool bEnable, int idx);
        public event EventHandler_ApplyEnableBurnoutFcnClick ApplyBurnoutDetectClick;

        public delegate void EventHandler_TrendLogClick();
        public event EventHandler_TrendLogClick TrendLogClick;

        public delegate void EventHandler_ApplySampleRateClick(int idx);
        public event EventHandler_ApplySampleRateClick ApplySampleRateClick;

        public delegate void EventHandler_ApplyUnderWindFlowClick(bool bEnable);
        public event EventHandler_ApplyUnderWindFlowClick ApplyUnderWindFlowClick;

        /// <summary>
        /// Both lists stay null until InitialDiDsiplay runs, and the helpers that add to them need
        /// InitialDiDsiplay to have created them first.
        /// </summary>
        List<TextBox> m_adamPortStatusCtrlList = null;
        List<AdamLight> m_adamLightCtrlList = null;

        public SettingBrilatiaDI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button is disabled, so it acts only as a label. Ports sit side by side 200 pixels
        /// apart: port 1 is at x=210, and its text box is at x=300.
        /// </summary>
        Button InitialDiPortButtons(int chIdx)
        {
            Button btn = new Button()
            {
                Text = "DI Port" + chIdx.ToString(),
                Enabled = false,
                Tag = chIdx,
                Location = new Point(10 + 200 * chIdx, 30)
            };
            return btn;
        }

        /// <summary>
        /// Adding the box to m_adamPortStatusCtrlList in creation order makes list index equal port
        /// index, which SetDiStatus depends on.
        /// </summary>
        TextBox InitialDiStatusTextBox(int chIdx)
        {
            TextBox txt = new TextBox()
            {
                Size = new Size(60, 20),
                Location = new Point(100 + 200 * chIdx, 30)
            };

            m_adamPortStatusCtrlList.Add(txt);
            return txt;
        }

        /// <summary>
        /// The row caption spans the port's eight channels: port 0 gives "DI0-7" and port 1 gives
        /// "DI8-15". Rows are 35 pixels apart.
        /// </summary>
        Button InitialDiChannelButtons(int portIdx)
        {
            Button btn = new Button()
            {
                Text = "DI" + (portIdx * 8).ToString() + "-" + (portIdx * 8 + 7).ToString(),
                Enabled = false,
                Tag = portIdx,
                Location = new Point(10, 20 + 35 * portIdx)
            };
            return btn;
        }

        AdamLight InitialAdamLight(int chIdx)
        {
            AdamLight adamLight = new AdamLight();
            // Lights go eight to a row. Channel 10 lands in row 1 at x=100+35*2=170 and
            // y=15+35=50, level with the port-1 row button.
            int y_offset = (chIdx / 8) * 35;
            adamLight.Size = new System.Drawing.Size(30, 30);
            adamLight.LightOnColor = System.Drawing.Color.Red;
            adamLight.Location = new System.Drawing.Point(
                100 + 35 * (chIdx % 8), 15 + y_offset);
            m_adamLightCtrlList.Add(adamLight); 

            return adamLight;
        }

        public void InitialDiDsiplay(uint channelCount)
        {
            // Integer division drops a partial byte. With 12 channels there is 1 port, so channels
            // 8-11 get lights but no port box or row button.
            uint portCount = channelCount / 8;

            m_adamPortStatusCtrlList = new List<TextBox>();
            for (int i = 0; i < portCount; i++)
            {
                gbxDiPortStatus.Controls.Add(InitialDiPortButtons(i));
                gbxDiPortStatus.Controls.Add(InitialDiStatusTextBox(i));
            }
            for (int i = 0; i < portCount; i++)
            {
                gbxDiChannelStatus.Controls.Add(InitialDiChannelButtons(i));
            }
            m_adamLightCtrlList = new List<AdamLight>();
            for (int i = 0; i < channelCount; i++)
            {
               gbxDiChannelStatus.Controls.Add(InitialAdamLight(i));
            }
        }

        public void SetDiStatus(byte[] status)
        {
            // Calls made before initialisation, and arrays longer than the number of port boxes,
            // are ignored. A shorter array updates only the first boxes, and a null array throws.
            if (m_adamPortStatusCtrlList == null) return;
            if (status.Length > m_adamPortStatusCtrlList.Count) return;

            for (int i = 0; i < status.Length; i++)
            {
                // Each byte is shown as two uppercase hex digits, so 5 becomes "0x05" and 165
                // becomes "0xA5".
                m_adamPortStatusCtrlList[i].Text = "0x"+status[i].ToString("X02");
            }
        }
    }
}

/*
 * Shows one current reading and two voltage readings, each with an alarm light and a message, plus
 * an optional digital-input group. The host pushes preformatted value strings and alarm flags
 * through SetVoltageInfo and SetCurrentInfo, which only set text and light states. The DI group
 * starts hidden. InitialDiLed reveals it and builds one button and one light per channel, keeping
 * the lights in a list. SetDiStatus returns without effect until InitialDiLed has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Graph;
using Advantech.Adam;

namespace Advantech.IOUserCtl
{
    public partial class SettingBrilatiaPower : UserControl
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
        /// This list stays null until InitialDiLed runs, and InitialAdamLight adds to it, so
        /// InitialDiLed creates it before its loop.
        /// </summary>
        List<AdamLight> m_adamLightCtrlList = null;

        public SettingBrilatiaPower()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button is disabled, so it serves only as a channel caption. It is stacked 35 pixels
        /// per channel: channel 2 sits at y=90.
        /// </summary>
        Button InitialButtons(int chIdx)
        {
            Button btn = new Button()
            {
                Text = "DI" + chIdx.ToString(),
                Enabled = false,
                Tag = chIdx,
                Location = new Point(10, 20 + 35 * chIdx)
            };
            return btn;
        }

        /// <summary>
        /// Each light sits to the right of its caption button, 5 pixels higher: channel 2 is at
        /// y=85. It glows yellow when on, unlike the red alarm lights.
        /// </summary>
        AdamLight InitialAdamLight(int chIdx)
        {
            AdamLight adamLight = new AdamLight();
            adamLight.Size = new System.Drawing.Size(30, 30);
            adamLight.LightOnColor = System.Drawing.Color.Yellow;
            adamLight.Location = new System.Drawing.Point(
                110, 15 + 35 * chIdx);
            m_adamLightCtrlList.Add(adamLight); 

            return adamLight;
        }

        /// <summary>
        /// Every call adds another full set of buttons and lights to the group box and replaces the
        /// list with a fresh one.
        /// </summary>
        public void InitialDiLed(uint channelCount)
        {
            gbxDiGroup.Visible = true;
            m_adamLightCtrlList = new List<AdamLight>();
            for (int i = 0; i < channelCount; i++)
            {
                gbxDiGroup.Controls.Add(InitialButtons(i));
                gbxDiGroup.Controls.Add(InitialAdamLight(i));           
            }
        }

        /// <summary>
        /// List index equals channel index. An array longer than the light list is ignored
        /// entirely, a shorter one updates only the first lights, and a null array throws.
        /// </summary>
        public void SetDiStatus(bool[] status)
        {
            if (m_adamLightCtrlList == null) return;
            if (status.Length > m_adamLightCtrlList.Count) return;

            for (int i = 0; i < status.Length; i++)
            {
                m_adamLightCtrlList[i].Value = status[i];
            }
        }

        /// <summary>
        /// Channel 0 drives the Voltage1 row and channel 1 drives the Voltage2 row. Any other
        /// channel number changes nothing. The string is displayed as given, without parsing.
        /// </summary>
        public void SetVoltageInfo(int channel, string volt, bool overVoltage, bool underVoltage)
        {
            
            
            //update ui     
            if (channel == 0)
            {              
                txbVolt1Value.Text = volt;
                // The light turns on if either flag is set. When both are set, the message reports
                // over-voltage, because the conditional checks overVoltage first.
                if (overVoltage | underVoltage)
                {
                    adamLightVolt1Over.Value = true;
                    lblVoltage1AlarmMsg.Text = overVoltage ? "Over Voltage!" : "Under Voltage!";
                 
                }
                else
                {
                    adamLightVolt1Over.Value = false;
                    // An empty message replaces the designer's initial "Normal" text, so after the
                    // first normal update the label is blank.
                    lblVoltage1AlarmMsg.Text = "";
              
                }
            }
            else if (channel == 1)
            {
               
                    txbVolt2Value.Text = volt;
                    if (overVoltage | underVoltage)
                    {
                        adamLightVolt2Over.Value = true;
                        lblVoltage2AlarmMsg.Text = overVoltage ? "Over Voltage!" : "Under Voltage!";
                       
                    }
                    else
                    {
                        adamLightVolt2Over.Value = false;
                        lblVoltage2AlarmMsg.Text = "";
                        
                    }
            }
        }
        /// <summary>
        /// The current string is displayed as given. One flag drives both the light and the
        /// message.
        /// </summary>
        public void SetCurrentInfo( string current, bool overCurrent)
        {       

            //update ui
            txbCurrnetValue.Text = current;
            if (overCurrent)
            {
                adamLightOverCurrent.Value = true;
                lblCurrentAlarmMsg.Text = "Over Current!";
            }
            else
            {
                adamLightOverCurrent.Value = false;
                // Clearing the message here matches the voltage rows, so a normal reading leaves
                // the label blank rather than showing "Normal".
                lblCurrentAlarmMsg.Text = "";
            }
        }
    }
}

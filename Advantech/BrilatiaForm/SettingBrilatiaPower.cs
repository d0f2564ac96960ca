/*
 * A WinForms user control that shows power readings: two voltage channels and one current value,
 * each with a text box, an indicator light and an alarm label, plus an optional column of
 * digital-input lights built at run time. Callers push every value in through the public setters,
 * and the control stores no readings of its own. InitialDiLed must run before SetDiStatus, because
 * it creates the light list that SetDiStatus writes to; until then SetDiStatus does nothing.
 */
using Advantech.Graph;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm
{
    public partial class SettingBrilatiaPower : UserControl, ISettingBrilatiaPower
    {
        /// <summary>
        /// Digital-input lights in channel order, so list index equals channel index; null until
        /// InitialDiLed runs.
        /// </summary>
        List<AdamLight> m_adamLightCtrlList;

        public SettingBrilatiaPower()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button is disabled and only labels the row; its Tag holds the channel, and y = 20 +
        /// 35 * chIdx, so channel 2 sits at y 90.
        /// </summary>
        Button InitialButtons(int chIdx)
        {
            return new Button()
            {
                Text = string.Format("DI{0}", chIdx),
                Enabled = false,
                Tag = chIdx,
                Location = new Point(10, 20 + (35 * chIdx))
            };
        }

        /// <summary>
        /// The light sits 5 pixels above its button's row at x 110, so channel 2 lands at (110,
        /// 85); adding it to the list here is what SetDiStatus later relies on.
        /// </summary>
        AdamLight InitialAdamLight(int chIdx)
        {
            AdamLight adamLightTemp = new AdamLight();
            adamLightTemp.Size = new Size(30, 30);
            adamLightTemp.LightOnColor = Color.Yellow;
            adamLightTemp.Location = new Point(110, 15 + (35 * chIdx));
            m_adamLightCtrlList.Add(adamLightTemp);
            return adamLightTemp;
        }

        /// <summary>
        /// Each call shows the group, starts a new empty light list and adds one button and one
        /// light per channel.
        /// </summary>
        public void InitialDiLed(uint channelCount)
        {
            gbxDiGroup.Visible = true;
            m_adamLightCtrlList = new List<AdamLight>();
            for (int chIdx = 0; chIdx < channelCount; chIdx++)
            {
                this.gbxDiGroup.Controls.Add(InitialButtons(chIdx));
                this.gbxDiGroup.Controls.Add(InitialAdamLight(chIdx));
            }
        }

        /// <summary>
        /// A status array longer than the light count is ignored whole; a shorter one updates only
        /// the first status.Length lights and leaves the rest unchanged.
        /// </summary>
        public void SetDiStatus(bool[] status)
        {
            if (m_adamLightCtrlList == null) return;
            if (status.Length > m_adamLightCtrlList.Count) return;
            for (int chIdx = 0; chIdx < status.Length; chIdx++)
            {
                m_adamLightCtrlList[chIdx].Value = status[chIdx];
            }
        }

        /// <summary>
        /// Channel 0 drives the Voltage1 row and channel 1 the Voltage2 row; any other channel
        /// changes nothing.
        /// </summary>
        public void SetVoltageInfo(int channel, string volt, bool overVoltage,bool underVoltage)
        {
            if (channel == 0)
            {
                txbVolt1Value.Text = volt;
                if (overVoltage||underVoltage)
                {
                    adamLightVolt1Over.Value = true;
                    if (overVoltage)
                    {
                        lblVoltage1AlarmMsg.Text = "Over Voltage!";
                    }
                    // If both flags are set, this assignment runs last, so "Under Voltage!" is the
                    // message shown.
                    if (underVoltage)
                    {
                        lblVoltage1AlarmMsg.Text = "Under Voltage!";
                    }
                }
                else
                {
                    adamLightVolt1Over.Value = false;
                    lblVoltage1AlarmMsg.Text = "";
                }

            }
            else if (channel == 1)
            {
                txbVolt2Value.Text = volt;
                if (overVoltage || underVoltage)
                {
                    adamLightVolt2Over.Value = true;
                    if (overVoltage )
                    {
                        lblVoltage2AlarmMsg.Text = "Over Voltage!";
                    }
                    if (underVoltage)
                    {
                        lblVoltage2AlarmMsg.Text = "Under Voltage!";
                    }
                }
                else
                {
                    adamLightVolt2Over.Value = false;
                    lblVoltage2AlarmMsg.Text = "";
                }
            }
        }

        /// <summary>
        /// When not over current, the label is cleared to an empty string rather than set back to
        /// its initial "Normal" text.
        /// </summary>
        public void SetCurrentInfo(string current,bool overCurrent)
        {
            txbCurrnetValue.Text = current;
            if (overCurrent)
            {
                adamLightOverCurrent.Value = true;
                lblCurrentAlarmMsg.Text = "Over Current!";
            }
            else
            {
                adamLightOverCurrent.Value = false;
                lblCurrentAlarmMsg.Text = "";
            }
        }
    }
}

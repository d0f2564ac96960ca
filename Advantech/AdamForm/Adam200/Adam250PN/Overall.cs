/*
 * Shows sixteen digital channels, each as a button and a light, plus a list of diagnostic
 * messages. The constructor puts the designer's buttons and lights into two lists ordered by
 * channel number, so list index equals channel; each panel labelled Xn holds channels n-1 and n+7.
 * Callers push state in through the Refresh methods. Every button shares one click handler that
 * maps the button back to its channel and raises ApplyToggleDoStatusClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.AdamForm.Adam200.Adam250PN
{
    public partial class Overall : UserControl, IOverall
    {
        /// <summary>
        /// Receives the zero-based channel of the clicked button, taken from its position in
        /// m_btnDioArray.
        /// </summary>
        public delegate void EventHandler_ApplyToggleDoStatusClick(int channel);

        public event EventHandler_ApplyToggleDoStatusClick ApplyToggleDoStatusClick;

        private List<Button> m_btnDioArray;
        private List<Graph.AdamLight> m_lightDioArray;

        public Overall()
        {
            // Must run first: before InitializeComponent the btnDio and adamLightDi fields are
            // null, and the lists would hold nulls.
            InitializeComponent();
            m_btnDioArray = new List<Button>();
            m_btnDioArray.AddRange(new Button[] {
                btnDio0,
                btnDio1,
                btnDio2,
                btnDio3,
                btnDio4,
                btnDio5,
                btnDio6,
                btnDio7,
                btnDio8,
                btnDio9,
                btnDio10,
                btnDio11,
                btnDio12,
                btnDio13,
                btnDio14,
                btnDio15
            });
            m_lightDioArray = new List<Graph.AdamLight>();
            m_lightDioArray.AddRange(new Graph.AdamLight[] {
                adamLightDi0,
                adamLightDi1,
                adamLightDi2,
                adamLightDi3,
                adamLightDi4,
                adamLightDi5,
                adamLightDi6,
                adamLightDi7,
                adamLightDi8,
                adamLightDi9,
                adamLightDi10,
                adamLightDi11,
                adamLightDi12,
                adamLightDi13,
                adamLightDi14,
                adamLightDi15
            });
        }

        /// <summary>
        /// Mode 0 makes the channel an enabled "DO n" button; any other value makes it a disabled
        /// "DI n" button. The loop stops at the shorter of the array and the 16 buttons, so extra
        /// entries are ignored and missing ones leave buttons unchanged.
        /// </summary>
        public void RefreshDioMode(int[] dioMode)
        {
            for (int i = 0; i < dioMode.Length && i < m_btnDioArray.Count; i++)
            {
                m_btnDioArray[i].Enabled = (dioMode[i] == 0 ? true : false);
                m_btnDioArray[i].Text = (dioMode[i] == 0 ? string.Format("DO {0}", i) : string.Format("DI {0}", i));
            }
        }

        /// <summary>
        /// An error alarm overrides diValue: the light turns red and lit. Otherwise it is yellow
        /// and lit only when diValue is true. Out-of-range channels are ignored.
        /// </summary>
        public void RefreshDiValue(int channel, bool diValue, bool isErrorAlarm, bool isMaintainAlarm)
        {
            if (channel >= 0 && channel < m_lightDioArray.Count)
            {
                if (isErrorAlarm)
                {
                    m_lightDioArray[channel].LightOnColor = Color.Red;
                    m_lightDioArray[channel].Value = true;
                }
                else
                {
                    m_lightDioArray[channel].LightOnColor = Color.Yellow;
                    m_lightDioArray[channel].Value = diValue;
                }
            }
        }

        /// <summary>
        /// Replaces all items each call; a null or empty list shows the single line "No Fault".
        /// </summary>
        public void RefreshDiagnosticsStatus(List<string> status)
        {
            listBoxDiagStatus.Items.Clear();
            if (status != null && status.Count > 0)
            {
                foreach (string s in status)
                {
                    listBoxDiagStatus.Items.Add(s);
                }
            }
            else
            {
                listBoxDiagStatus.Items.Add("No Fault");
            }
        }
        
        /// <summary>
        /// Updates the same light as RefreshDiValue, so the most recent call for a channel decides
        /// what it shows.
        /// </summary>
        public void RefreshDoValue(int channel, bool doValue, bool isErrorAlarm, bool isMaintainAlarm)
        {
            if (channel >= 0 && channel < m_btnDioArray.Count)
            {
                if (isErrorAlarm)
                {
                    m_lightDioArray[channel].LightOnColor = Color.Red;
                    m_lightDioArray[channel].Value = true;
                }
                else
                {
                    m_lightDioArray[channel].LightOnColor = Color.Yellow;
                    m_lightDioArray[channel].Value = doValue;
                }
            }
        }

        private void btnDio_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                int index = m_btnDioArray.IndexOf(btn);
                // IndexOf returns -1 for a button not in the list, and then no event is raised.
                if (index >= 0 && index < m_lightDioArray.Count)
                {
                    if (this.ApplyToggleDoStatusClick != null) this.ApplyToggleDoStatusClick(index);
                }
            }
        }
    }
}

using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    public class AOCalibrationTests
    {
        // Runs i_action while a timer answers each message box it opens with its i_szAnswer button; returns their captions.
        private static List<string> Answering(string i_szAnswer, MethodInvoker i_action)
        {
            List<string> szShown = new List<string>();
            // A Windows Forms timer ticks on this thread, so it fires only while a message loop
            // runs: either the modal boxes' own loops or the DoEvents call inside i_action.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // One box is handled per tick, so when a second box follows the first (as after
                // Apply), it is found on a later tick, about 100 ms on.
                foreach (Form frm in Application.OpenForms)
                {
                    if (!frm.GetType().Name.Contains("MessageBox"))
                        continue;
                    szShown.Add(frm.Text);
                    // Mnemonic ampersands are removed before comparing, so "&Yes" matches "Yes".
                    // OK is also accepted, which answers the Information box that follows a
                    // Confirm answered Yes. A box with neither button is closed instead.
                    foreach (Control c in frm.Controls)
                        if (c is Button && (c.Text.Replace("&", "") == i_szAnswer || c.Text.Replace("&", "") == "OK"))
                        {
                            ((Button)c).PerformClick();
                            return;
                        }
                    frm.Close();
                    return;
                }
            };
            timer.Start();
            i_action();
            timer.Stop();
            timer.Dispose();
            return szShown;
        }

        [Fact]
        public void RawTrimStartsAtTheStoredZeroStepsItAndStoresTheCountReached()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.0.66", "--type", "6024" });
            module.Settings["RZC1"] = "7F8";
            module.Start();
            AdamSocket adamUDP = new AdamSocket();
            try
            {
                adamUDP.SetTimeout(1000, 1000, 1000);
                Assert.True(adamUDP.Connect(AdamType.Adam6000, "127.0.0.66", ProtocolType.Udp));
                using (FormAOCalibration form = new FormAOCalibration(ref adamUDP, 0, -3, 1, "trim for 0 mA", "0 mA"))
                {
                    // the dialog drives channel 1 with the zero's stored count (2040)
                    Assert.Empty(Answering("OK", () => { form.Show(); Application.DoEvents(); }));
                    Assert.Equal("7F8", module.Settings["ROC1"]);

                    ((Button)form.Controls.Find("btnPlus10", true)[0]).PerformClick();
                    ((Button)form.Controls.Find("btnMinus1", true)[0]).PerformClick();
                    // Plus 10 and then minus 1 from 7F8h (2040) gives 2049, which is 801h. ROC1
                    // follows each step.
                    Assert.Equal("801", module.Settings["ROC1"]);

                    // Apply first asks (Confirm, answered Yes) and then reports (Information,
                    // answered OK). The count reached is found in RZC1 afterwards.
                    Assert.Equal(new[] { "Confirm", "Information" }, Answering("Yes", () => ((Button)form.Controls.Find("Apply", true)[0]).PerformClick()));
                    Assert.Equal("801", module.Settings["RZC1"]);
                }
            }
            finally
            {
                adamUDP.Disconnect();
                module.Stop();
            }
        }
    }
}

using System.Linq;
using System.Windows.Forms;
using Advantech.Wise;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// WISE ▸ AP Configuration as FormMain opens it, against the Ethernet stand-in reporting two
    /// access points.
    /// </summary>
    public class WiseScannerTests
    {
        [Fact]
        public void ScannerListsTheAccessPointsTheModuleReports()
        {
            EthernetModule module = EthernetModule.FromArgs(new[] { "--ip", "127.0.18.30", "--type", "4051" });
            module.Settings["%GETAPNUM"] = "02";
            module.Settings["%GETAPINF00"] = "00D0C90000A10B014BPlant";
            module.Settings["%GETAPINF01"] = "00D0C90000A2062032Office";
            module.Start();
            try
            {
                using (WiseScanner scanner = new WiseScanner())
                {
                    scanner.Show();
                    scanner.Controls.Find("txtIP", true)[0].Text = "127.0.18.30";
                    ((Button)scanner.Controls.Find("btnScan", true)[0]).PerformClick();
                    ListView list = (ListView)scanner.Controls.Find("listViewAP", true)[0];
                    Assert.Equal(2, list.Items.Count);
                    Assert.Equal(new[] { "Plant", "00-D0-C9-00-00-A1", "11", "Infrastructure", "Yes", "75%" },
                        new[] { 0, 1, 2, 3, 4, 5 }.Select(i => list.Items[0].SubItems[i].Text));
                    // The second row skips the MAC and channel columns and checks only the name
                    // and the last three columns.
                    Assert.Equal(new[] { "Office", "Ad hoc", "No", "50%" },
                        new[] { 0, 3, 4, 5 }.Select(i => list.Items[1].SubItems[i].Text));
                }
            }
            finally
            {
                module.Stop();
            }
        }
    }
}

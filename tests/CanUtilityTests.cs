using System.Reflection;
using System.Windows.Forms;
using Advantech.IOUserCtl;
using Xunit;

namespace AdamNET.Tests
{
    public class CanUtilityTests
    {
        [Fact]
        public void OpeningAPortWithoutACanDeviceReportsFailureAndLeavesThePortClosed()
        {
            using (FormCanUtility form = new FormCanUtility(0, 1))
            {
                form.Show();
                Button btnOpen = (Button)form.Controls.Find("btnOpen", true)[0];
                Button btnClose = (Button)form.Controls.Find("btnClose", true)[0];
                string szShown = null;
                Timer timer = new Timer();
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.GetType().Name.Contains("MessageBox"))
                        {
                            FieldInfo fi = frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            szShown = (fi != null) ? (string)fi.GetValue(frm) : frm.Text;
                            frm.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                btnOpen.PerformClick();
                timer.Dispose();

                Assert.Equal("Failed to open the CAN port, please check the CAN port name!", szShown);
                Assert.True(btnOpen.Enabled);
                Assert.False(btnClose.Enabled);
            }
        }
    }
}

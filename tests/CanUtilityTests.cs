/*
 * Opens the CAN utility form on a machine with no CAN device and clicks Open while CloseMessageBox
 * dismisses the error box. It checks the reported text and that the Open and Close buttons stay as
 * they are for a closed port. The using block disposes the form.
 */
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
                string szShown = BrilatiaMappingPageTests.CloseMessageBox(btnOpen.PerformClick);

                Assert.Equal("Failed to open the CAN port, please check the CAN port name!", szShown);
                Assert.True(btnOpen.Enabled);
                Assert.False(btnClose.Enabled);
            }
        }
    }
}

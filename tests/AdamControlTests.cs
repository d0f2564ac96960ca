using Advantech.Adam;
using Advantech.Common;
using Advantech.Graph;
using Xunit;

namespace AdamNET.Tests
{
    public class AdamControlTests
    {
        // No local controller here: opening it reports failure (the ADAM-5550 and APAX driver
        // stand-ins without a controller: map address failed), and the parts' driver calls fail
        // with the driver's error code instead of throwing.
        [Fact]
        public void WithoutALocalControllerOpenDeviceFails()
        {
            var component = new AdamControlComponent();
            Assert.False(component.OpenDevice());
            Assert.False(component.IsOpen);
            Assert.Equal((ErrorCode)AdsdioAPI.MapAddressFailed, component.LastError);

            var apax = new AdamControl(AdamType.Apax5000);
            Assert.False(apax.OpenDevice());
            Apax5000Config config;
            Assert.False(apax.Configuration().GetModuleConfig(0, out config));
            Assert.Equal(ApaxAPI.ERR_HANDLE_INVALID, apax.Configuration().ApiLastError);
            bool[] bValues;
            Assert.False(apax.DigitalInput().GetValues(0, 8, out bValues));
            Assert.Null(bValues);
        }
    }
}

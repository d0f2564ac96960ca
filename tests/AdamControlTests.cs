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

        // The controller's watchdog ("WDT1:", the coredll stand-in): the timeout and enable set
        // stay in the driver, where the next open reads them.
        [Fact]
        public void WatchdogSettingsAreReadBackFromTheDriver()
        {
            var wdt = new Watchdog();
            Assert.True(wdt.Initialize());
            wdt.Timeout = 5000;
            wdt.EnableStatus = true;
            Assert.True(wdt.Strobe());
            Assert.True(wdt.Terminate());
            var again = new Watchdog();
            Assert.True(again.Initialize());
            Assert.Equal(5000, again.Timeout);
            Assert.True(again.EnableStatus);
            Assert.True(again.Terminate());
        }
    }
}

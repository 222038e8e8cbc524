/*
 * Checks the Utils helpers for version comparison, JSON preset lookup, IPv4 validation and wizard
 * text splitting, then license activation against an unreachable server. The activation test
 * changes the process-wide default web proxy and restores it in a finally block.
 */
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;
using tgui.utils;
using Xunit;

namespace tgui.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void VersionsCompareWithThisServersVersion()
        {
            // Here 2.1.6 is newer but 2.1.5 is not, a trailing newline is tolerated, and
            // non-version text or null gives false.
            Assert.True(Utils.isNewerVersion("2.1.6"));
            Assert.True(Utils.isNewerVersion("2.10.0\n"));
            Assert.False(Utils.isNewerVersion("2.1.5"));
            Assert.False(Utils.isNewerVersion("2.0.9"));
            Assert.False(Utils.isNewerVersion("<html>"));
            Assert.False(Utils.isNewerVersion(null));
            Assert.True(Utils.isClientVersionValid("2.1.0"));
            Assert.False(Utils.isClientVersionValid("1.9"));
        }

        [Fact]
        public void HeadmountPresetsAreFoundByName()
        {
            var presets = JArray.Parse("[{\"name\":\"Custom_Any\",\"scaleX\":1},{\"name\":\"Cardboard_5in\",\"scaleX\":2}]");

            // Values come back in array order; getJToken gives null for a missing name or a null
            // array.
            Assert.Equal(new[] { "Custom_Any", "Cardboard_5in" }, Utils.getJTokenValues(presets, "name"));
            Assert.Equal(2, presets.getJToken("name", "Cardboard_5in").Value<int>("scaleX"));
            Assert.Null(presets.getJToken("name", "Missing"));
            Assert.Empty(Utils.getJTokenValues(null, "name"));
            Assert.Null(Utils.getJToken(null, "name", "Custom_Any"));
        }

        [Fact]
        public void OnlyDottedIPv4AddressesAreValid()
        {
            // Only four dotted numbers from 0 to 255 pass.
            Assert.True(Utils.isIPValid("192.168.42.129"));
            Assert.False(Utils.isIPValid("192.168.1.256"));
            Assert.False(Utils.isIPValid("192.168.1"));
            Assert.False(Utils.isIPValid("phone.local"));
            Assert.False(Utils.isIPValid(""));
            Assert.False(Utils.isIPValid(null));
        }

        [Fact]
        public void WizardTextsSplitIntoTitleAndBody()
        {
            // The text splits at its first newline; without one, the body is empty.
            Assert.Equal(new[] { "USB", "Plug in the phone.\nThen start." }, Utils.splitTitleBody("USB\nPlug in the phone.\nThen start."));
            Assert.Equal(new[] { "Title only", "" }, Utils.splitTitleBody("Title only"));
        }

        [Fact]
        public void ActivationWithUnreachableServerReportsFailure()
        {
            // Everything goes through a proxy on a closed local port, so nothing leaves the machine.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                Licensing.Result result = null;
                var done = new ManualResetEvent(false);
                // An empty key returns false; a real key returns true and later reports through
                // the callback, which sets the event.
                Assert.False(Licensing.activateValidateLicense("", true, "id", r => { }));
                Assert.True(Licensing.activateValidateLicense("KEY-1", true, Utils.getUniqueId(), r => { result = r; done.Set(); }));

                // Waits up to 30 seconds; the refused connection comes back as an unsuccessful
                // activation with license "failed".
                Assert.True(done.WaitOne(30000));
                Assert.False(result.success);
                Assert.True(result.isActivation);
                Assert.Equal("failed", result.license);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}

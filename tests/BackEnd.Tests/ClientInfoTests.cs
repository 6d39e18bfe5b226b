/*
 * Checks with xUnit how ClientInfo reads a user agent string and a screen size: the browser, major
 * version, platform name and client platform it reports, and which of its flag getters return
 * true. Each case builds a ClientInfo straight from a user agent, width and height and compares
 * its getters with expected values. Flags folds every flag getter into one string, so a single
 * assertion covers them all. Other cases check the image name and PNG checks in
 * ClientInfoUtilities, the setup file ClientsData holds for a client type and edition, and how
 * Windows NT version tokens map to platform names.
 */
using System;
using System.Linq;
using com.obrotro.wi.config.client;
using com.obrotro.wi.types;
using com.obrotro.wi.util;
using Xunit;

namespace BackEnd.Tests
{
    public class ClientInfoTests
    {
        /// <summary>
        /// These two agents are shared by the parsing theory and the image-choice theory below.
        /// </summary>
        private const string IE6_XP = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1)";
        private const string FIREFOX_WIN7 = "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:10.0) Gecko/20100101 Firefox/10.0";

        // The flags that are set, by name, so that each case states all of them.
        private static string Flags(ClientInfo c)
        {
            // The array order fixes the order of names in the result, so an expected string such
            // as "firefox mozilla netscape win64" must list its flags in this order.
            var flags = new (string, bool)[] {
                ("ie", c.isIE()), ("firefox", c.isFirefox()), ("iceweasel", c.isIceweasel()), ("mozilla", c.isMozillaBased()),
                ("netscape", c.isNetscape()), ("safari", c.isSafari()), ("safari1", c.isSafariOne()), ("mobile", c.isSafariMobile()),
                ("opera", c.isOpera()), ("chrome", c.isChrome()), ("webkit", c.isWebKit()), ("x64", c.isX64Browser()),
                ("win32", c.osWin32()), ("win64", c.osWin64()), ("wince", c.osWinCE()), ("pocketpc", c.osPocketPC()),
                ("mac", c.osMac()), ("macosx", c.osMacOSX()), ("ios", c.osIOS()), ("linux", c.osLinux()), ("sun", c.osSun()),
                ("sgi", c.osSgi()), ("hpux", c.osHpux()), ("aix", c.osAix()), ("sco", c.osSco()), ("tru64", c.osTru64()),
                ("unix", c.osUnix()), ("symbian", c.osSymbian()) };
            // Only the true flags are kept, joined by single spaces; with no flag set the result
            // is the empty string that UnknownUserAgentSetsNothing expects.
            return string.Join(" ", flags.Where(f => f.Item2).Select(f => f.Item1));
        }

        /// <summary>
        /// The columns are the user agent, then the expected browser, major version, platform,
        /// client platform text and flags. The rows require that the "Iceweasel" agent reports
        /// "Firefox", an agent naming both "Chrome" and "Safari" sets only chrome and webkit,
        /// "WOW64" on NT 6.1 sets win64 but keeps client platform "Win32", and "Safari/" without
        /// "Version/" gives major 0.
        /// </summary>
        [Theory]
        [InlineData(IE6_XP, "IE", 6, "WinXP_SV1", "Win32", "ie win32")]
        [InlineData(FIREFOX_WIN7, "Firefox", 10, "Win7", "Win32", "firefox mozilla netscape win64")]
        [InlineData("Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; Win64; x64)", "IE", 7, "WinVista", "Win32", "ie x64 win64")]
        [InlineData("Mozilla/5.0 (X11; U; Linux i686; en-US; rv:1.9.0.6) Gecko/2009020409 Iceweasel/3.0.6 (Debian-3.0.6-1)", "Firefox", 3, "Linux", "Linux", "firefox iceweasel mozilla netscape linux")]
        [InlineData("Mozilla/5.0 (Macintosh; Intel Mac OS X 10_6_8) AppleWebKit/534.57.2 (KHTML, like Gecko) Version/5.1.7 Safari/534.57.2", "Safari", 5, "MacOSX", "Mac", "safari webkit mac macosx")]
        [InlineData("Mozilla/5.0 (Macintosh; U; PPC Mac OS X; en) AppleWebKit/312.8 (KHTML, like Gecko) Safari/312.6", "Safari", 0, "MacOSX", "Mac", "safari1 webkit mac macosx")]
        [InlineData("Mozilla/5.0 (iPhone; CPU iPhone OS 4_3 like Mac OS X) AppleWebKit/533.17.9 (KHTML, like Gecko) Version/5.0.2 Mobile/8J2 Safari/6533.18.5", "Safari", 5, "iOS", "Other", "safari mobile webkit ios")]
        [InlineData("Opera/9.80 (Windows NT 6.1; U; en) Presto/2.10.229 Version/11.62", "Opera", 11, "Win7", "Win32", "opera win32")]
        [InlineData("Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/41.0.2228.0 Safari/537.36", "Chrome", 41, "Linux", "Linux", "chrome webkit linux")]
        [InlineData("Mozilla/4.0 (compatible; MSIE 4.01; Windows CE; PPC; 240x320)", "IE", 4, "PocketPC", "WinCE", "ie wince pocketpc")]
        [InlineData("Mozilla/5.0 (X11; U; SunOS i86pc; en-US; rv:1.8.1) Gecko/20061024 Firefox/2.0", "Firefox", 2, "Sun", "Solaris_x86", "firefox mozilla netscape sun unix")]
        [InlineData("Mozilla/4.7 [en] (X11; I; OSF1 V5.1 alpha)", "Unknown", 4, "Unix", "Tru64", "netscape tru64 unix")]
        [InlineData("Mozilla/5.0 (SymbianOS/9.1; U; en-us) AppleWebKit/413 (KHTML, like Gecko) Safari/413", "Safari", 0, "Symbian", "Symbian", "safari webkit symbian")]
        public void ReadsBrowserAndSystemFromUserAgent(string userAgent, string browser, int major, string platform, string clientPlatform, string flags)
        {
            // The test expects the width 40000 to read back as 32768, while the height 768 comes
            // back unchanged.
            ClientInfo c = new ClientInfo(userAgent, 40000, 768);
            Assert.Equal(flags, Flags(c));
            Assert.Equal(browser, c.getBrowser());
            Assert.Equal(major, c.getBrowserVersionMajor());
            Assert.Equal(platform, c.getPlatform());
            // The client platform is compared as text, so names such as "Solaris_x86" must equal
            // what its ToString gives.
            Assert.Equal(clientPlatform, c.getClientPlatform().ToString());
            Assert.Equal(32768, c.getScreenWidth());
            Assert.Equal(768, c.getScreenHeight());
        }

        /// <summary>
        /// The first row keeps the PNG name. The second, an MSIE 6 agent, gets "logo.gif" and must
        /// report that PNG alpha needs the DirectX filter.
        /// </summary>
        [Theory]
        [InlineData(FIREFOX_WIN7, "logo.png", true, false)]
        [InlineData(IE6_XP, "logo.gif", false, true)]
        public void ChoosesPngOrGifForTheBrowser(string userAgent, string image, bool pngSupported, bool directX)
        {
            ClientInfo c = new ClientInfo(userAgent, 1024, 768);
            Assert.Equal(image, ClientInfoUtilities.getImageName(c, "logo.png"));
            Assert.Equal(pngSupported, ClientInfoUtilities.isPNGFullySupported(c));
            Assert.Equal(directX, ClientInfoUtilities.requiresDirectXFilterToShowPngAlpha(c));
        }

        [Fact]
        public void FindsSetupFileForPlatformAndEdition()
        {
            // Assert.Same requires the shared ClientPlatform.WIN32 instance itself, not an equal
            // copy.
            PlatformClientData win = ClientsData.getPlatformClientData(ClientInfo.ICA_CLIENT_TYPE_WIN32, ProductType.XEN_DESKTOP);
            Assert.Same(ClientPlatform.WIN32, win.getPlatform());
            Assert.Equal(ClientsData.ICA_WEB_CLIENT_FILENAME_WIN_XD, win.getSetupInfo().getFileName());
            // Registered once for both editions.
            Assert.Equal(ClientsData.ICA_WEB_CLIENT_FILENAME_MACOSX,
                ClientsData.getPlatformClientData(ClientInfo.ICA_CLIENT_TYPE_MAC_UNIVERSAL, ProductType.XEN_DESKTOP).getSetupInfo().getFileName());
            // A client type with no registered data yields null rather than an exception.
            Assert.Null(ClientsData.getPlatformClientData(ClientInfo.ICA_CLIENT_TYPE_UNSUPPORTED, ProductType.XEN_APP));
        }

        /// <summary>
        /// A null user agent and one that names no known browser or system must both leave every
        /// flag false and report "Unknown" and ClientPlatform.OTHER.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("curl/7.68.0")]
        public void UnknownUserAgentSetsNothing(string userAgent)
        {
            ClientInfo c = new ClientInfo(userAgent, 1024, 768);
            Assert.Equal("", Flags(c));
            Assert.Equal("Unknown", c.getBrowser());
            Assert.Equal("Unknown", c.getPlatform());
            Assert.Same(ClientPlatform.OTHER, c.getClientPlatform());
        }

        [Fact]
        public void VersionWithoutDigitsStaysZero()
        {
            // MSIE followed by a word instead of digits still sets the IE flag, and the Windows
            // token after it is still read.
            ClientInfo c = new ClientInfo("Mozilla/4.0 (compatible; MSIE beta; Windows NT 5.1)", 1024, 768);
            Assert.True(c.isIE());
            Assert.Equal(0, c.getBrowserVersionMajor());
            Assert.Equal(0, c.getIEBrowserVersionMinor());
            Assert.Equal("WinXP", c.getPlatform());
        }

        /// <summary>
        /// NT 5.1 and 5.2 gain "_SV1" when "SV1" follows, and NT 5.2 with "WOW64" reads as "WinXP".
        /// NT 5.0, 6.2, 10.0 and "Windows 98" all fall back to "Windows".
        /// </summary>
        [Theory]
        [InlineData("Windows NT 5.0", "Windows")]
        [InlineData("Windows NT 5.1", "WinXP")]
        [InlineData("Windows NT 5.1; SV1", "WinXP_SV1")]
        [InlineData("Windows NT 5.2", "WinServer2003")]
        [InlineData("Windows NT 5.2; SV1", "WinServer2003_SV1")]
        [InlineData("Windows NT 5.2; WOW64", "WinXP")]
        [InlineData("Windows NT 6.0", "WinVista")]
        [InlineData("Windows NT 6.1", "Win7")]
        [InlineData("Windows NT 6.2", "Windows")]
        [InlineData("Windows NT 10.0; Win64; x64", "Windows")]
        [InlineData("Windows 98", "Windows")]
        public void TellsWindowsVersionsApart(string system, string platform)
        {
            // For example, "Windows NT 5.1; SV1" becomes "Mozilla/4.0 (compatible; MSIE 8.0;
            // Windows NT 5.1; SV1)".
            ClientInfo c = new ClientInfo("Mozilla/4.0 (compatible; MSIE 8.0; " + system + ")", 1024, 768);
            Assert.Equal(platform, c.getPlatform());
        }
    }
}

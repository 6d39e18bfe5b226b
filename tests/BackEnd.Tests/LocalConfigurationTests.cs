/*
 * Runs ConfigurationBootstrapper and LocalConfigurationProvider against a private copy of the conf
 * folder, made in the constructor and deleted in Dispose. Bootstrap points a
 * SiteEnvironmentAdaptor at that copy and passes a Handler that counts reload calls. Started also
 * calls setSiteInfo, which must come before any configuration is asked for. The tests follow the
 * provider from bootstrap through the first build, caching, a trusted reload and different
 * locations, and they read the adaptor's logger to see what a missing or broken file reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using com.obrotro.wi.config;
using com.obrotro.wi.types;
using com.obrotro.wing.config;
using host;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// ConfigurationBootstrapper and LocalConfigurationProvider on a copy of conf/ in a temp
    /// folder, through the web host's stand-in.
    /// </summary>
    public class LocalConfigurationTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance, so no two tests share files.
        /// </summary>
        private readonly string site = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
        private readonly Handler handler = new Handler();
        private SiteEnvironmentAdaptor env;

        /// <summary>
        /// Counts reloadConfiguration calls. The tests expect one from the first setSiteInfo and
        /// one more for each trusted reload.
        /// </summary>
        private class Handler : ReloadHandler
        {
            public int calls;

            public void reloadConfiguration(ConfigurationProvider provider)
            {
                calls++;
            }
        }

        public LocalConfigurationTests()
        {
            Directory.CreateDirectory(site);
            foreach (string file in Directory.GetFiles(ConfFolder()))
            {
                File.Copy(file, Path.Combine(site, Path.GetFileName(file)));
            }
        }

        public void Dispose()
        {
            Directory.Delete(site, true);
        }

        /// <summary>
        /// The compiler fills source with this file's path, so conf is found two folders above the
        /// test file's folder, wherever the tests run from.
        /// </summary>
        private static string ConfFolder([CallerFilePath] string source = null)
        {
            return Path.Combine(Path.GetDirectoryName(source), "..", "..", "conf");
        }

        private void Write(string name, string text)
        {
            // Creates any parent folders first, so names such as boot/site.conf can be written.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(site, name)));
            File.WriteAllText(Path.Combine(site, name), text);
        }

        private string Conf(string name)
        {
            return File.ReadAllText(Path.Combine(site, name));
        }

        /// <summary>
        /// A null path leaves BOOTSTRAP_RESOURCE_PATH unset, and the default names the
        /// bootstrap.conf copied from conf. The adaptor is kept in env so tests can read its
        /// logger.
        /// </summary>
        private ConfigurationProvider Bootstrap(string bootstrapPath = "bootstrap.conf")
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            if (bootstrapPath != null)
            {
                settings["BOOTSTRAP_RESOURCE_PATH"] = bootstrapPath;
            }
            env = new SiteEnvironmentAdaptor(site, settings);
            return ConfigurationBootstrapper.bootstrap(env, handler);
        }

        private ConfigurationProvider Started()
        {
            ConfigurationProvider provider = Bootstrap();
            provider.setSiteInfo("http://localhost/site/", "/site");
            return provider;
        }

        private static string FarmName(Configuration cfg)
        {
            return ((MPSFarmConfig)cfg.getMPSFarmConfigs().get(0)).getName();
        }

        [Fact]
        public void Bootstrap_GivesALocalProviderForTheBootstrapFilesLocationAndLocale()
        {
            // The location is written with a backslash and comes back with a forward slash, and
            // de_DE becomes the locale de, DE. The bootstrap path starts with a slash yet is still
            // found under the site folder.
            Write("boot/site.conf", "ConfigurationLocation=conf\\WebInterface.conf\nDefaultLocale=de_DE\n");
            ConfigurationProvider provider = Bootstrap("/boot/site.conf");
            Assert.IsType<LocalConfigurationProvider>(provider);
            Assert.Equal("conf/WebInterface.conf", provider.getConfigurationLocation());
            Assert.Equal(new java.util.Locale("de", "DE"), provider.getDefaultLocale());
            // Bootstrapping alone calls no reload.
            Assert.Equal(0, handler.calls);
        }

        [Fact]
        public void SetSiteInfo_CallsTheHandlerOnce_ThenTheSiteConfigurationIsBuiltAndLogged()
        {
            ConfigurationProvider provider = Bootstrap();
            // Before setSiteInfo the provider refuses to build. A second setSiteInfo, even with
            // other values, does not call the handler again.
            Assert.Throws<java.lang.IllegalStateException>(() => provider.getWIConfiguration());
            provider.setSiteInfo("http://localhost/site/", "/site");
            provider.setSiteInfo("http://localhost/other/", "/other");
            Assert.Equal(1, handler.calls);

            WIConfiguration wi = provider.getWIConfiguration();
            Assert.Equal("Farm1", FarmName(wi));
            Assert.Same(LayoutType.NORMAL, wi.getUIConfiguration().getSiteLayout());
            Assert.Equal(new java.util.Locale("en", "US"), wi.getDefaultLocale());
            // Later gets return the same built object, and the single log entry shows the build
            // ran once.
            Assert.Same(wi, provider.getWIConfiguration());
            Assert.Equal(new[] { "Information: The configuration was loaded." }, env.getLogger().getEntries());
        }

        [Fact]
        public void PNAServerSideConfiguration_IsBuiltFromTheSameFile()
        {
            PNAConfiguration pna = Started().getPNAServerSideConfiguration();
            Assert.Equal("Farm1", FarmName(pna));
            Assert.Equal(new java.util.Locale("en", "US"), pna.getDefaultLocale());
        }

        [Fact]
        public void ClientSideFiles_AreTheTextOfConfigXmlAndTheDtd()
        {
            ConfigurationProvider provider = Started();
            // Both are the files' text unchanged, compared with what is on disk.
            Assert.Equal(Conf("config.xml"), provider.getPNAClientSideConfiguration());
            Assert.Equal(Conf("PNAgent.dtd"), provider.getPNAClientSideConfigurationDTD());
        }

        [Fact]
        public void TrustedReload_CallsTheHandler_AndTheNextGetReadsTheEditedFile()
        {
            ConfigurationProvider provider = Started();
            Assert.Equal("Farm1", FarmName(provider.getWIConfiguration()));
            Assert.Equal("Farm1", FarmName(provider.getPNAServerSideConfiguration()));
            // The gets above have already built the old versions, so the new names below show that
            // the reload dropped them.
            Write("WebInterface.conf", Conf("WebInterface.conf").Replace("Name:Farm1", "Name:Edited"));
            Write("config.xml", "<Config/>");

            provider.trustedReloadConfiguration();
            // Two calls: the first from setSiteInfo in Started, the second from the reload.
            Assert.Equal(2, handler.calls);
            Assert.Equal("Edited", FarmName(provider.getWIConfiguration()));
            Assert.Equal("Edited", FarmName(provider.getPNAServerSideConfiguration()));
            Assert.Equal("<Config/>", provider.getPNAClientSideConfiguration());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ConfigurationLocation_RelativeIsAConfigResource_AbsoluteIsReadFromDisk(bool absolute)
        {
            // Moves the three files the provider reads into sub, so they can be found only through
            // the location written next.
            Directory.CreateDirectory(Path.Combine(site, "sub"));
            foreach (string name in new[] { "WebInterface.conf", "config.xml", "PNAgent.dtd" })
            {
                File.Move(Path.Combine(site, name), Path.Combine(site, "sub", name));
            }
            // The relative form is resolved against the site folder, and the absolute form is a
            // full path on disk. In both cases config.xml is read from the same folder as
            // WebInterface.conf.
            string location = absolute ? Path.Combine(site, "sub", "WebInterface.conf") : "sub/WebInterface.conf";
            Write("bootstrap.conf", "ConfigurationLocation=" + location + "\nDefaultLocale=en_US\n");

            ConfigurationProvider provider = Started();
            Assert.Equal("Farm1", FarmName(provider.getWIConfiguration()));
            Assert.Equal(Conf("sub/config.xml"), provider.getPNAClientSideConfiguration());
        }

        /// <summary>
        /// A bootstrap path that names no file, and no path at all, both fail in the same way.
        /// </summary>
        [Theory]
        [InlineData("missing.conf")]
        [InlineData(null)]
        public void Bootstrap_WithoutItsResource_ThrowsBootstrapLoadError(string bootstrapPath)
        {
            ConfigurationException e = Assert.Throws<ConfigurationException>(() => Bootstrap(bootstrapPath));
            Assert.Equal("BootstrapLoadError", e.getMessageKey());
        }

        [Fact]
        public void BrokenFile_GivesNull_AndLogsTheParsersOwnMessage_UntilAReload()
        {
            // Appending a second UserInterfaceLayout line with a bad value gives two entries: a
            // warning naming the repeated key, then the parse error with the parser's message key
            // and argument.
            Write("WebInterface.conf", Conf("WebInterface.conf") + "UserInterfaceLayout=Bogus\n");
            ConfigurationProvider provider = Started();
            Assert.Null(provider.getWIConfiguration());
            // The second get logs nothing more, so the failure is reported once rather than on
            // every call.
            Assert.Null(provider.getWIConfiguration());
            Assert.Equal(new[]
            {
                "Warning: The configuration file gives these keys more than once; the last value of each is used: USERINTERFACELAYOUT",
                "Error: The configuration could not be parsed: InvalidLayoutType(Bogus) [com.obrotro.wi.config.ConfigurationException: InvalidLayoutType]",
            }, env.getLogger().getEntries());

            // After the value is replaced and the provider reloads, the next get builds with the
            // Compact layout.
            Write("WebInterface.conf", Conf("WebInterface.conf").Replace("Bogus", "Compact"));
            provider.trustedReloadConfiguration();
            Assert.Same(LayoutType.COMPACT, provider.getWIConfiguration().getUIConfiguration().getSiteLayout());
        }

        [Fact]
        public void MissingFile_GivesNull_AndLogsConfLoadError()
        {
            // With WebInterface.conf gone, all three configurations are null and a single read
            // error is logged.
            File.Delete(Path.Combine(site, "WebInterface.conf"));
            ConfigurationProvider provider = Started();
            Assert.Null(provider.getWIConfiguration());
            Assert.Null(provider.getPNAServerSideConfiguration());
            Assert.Null(provider.getPNAClientSideConfiguration());
            Assert.StartsWith("Error: The configuration could not be read. [java.io.FileNotFoundException", Assert.Single(env.getLogger().getEntries()));
        }
    }
}

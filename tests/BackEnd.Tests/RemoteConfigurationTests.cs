/*
 * Runs RemoteConfigurationProvider against ConfigService instances on loopback ports. Each service
 * serves a folder of chunk files and, for a registered site, a registrations file. The location
 * string lists the services, and the provider tries them in order. Started builds the provider for
 * instance site1, calls setSiteInfo and requires the handler to have been signalled by then. The
 * tests cover registering an unknown site, fetching all three chunks, skipping a service that is
 * down or has nothing, logging a chunk that fails to parse, and parsing and refusing location
 * strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Linq;
using com.obrotro.wi.config;
using com.obrotro.wi.types;
using com.obrotro.wing.config;
using com.obrotro.wing.types;
using host;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// RemoteConfigurationProvider against stand-in configuration services on free loopback
    /// ports, each serving a temp folder; the site's own files are a copy of conf/. Every test
    /// ends its fetch at a service that gives chunks, so none waits for the pause between passes.
    /// </summary>
    public class RemoteConfigurationTests : IDisposable
    {
        /// <summary>
        /// Chunk paths inside a service's folder: the web site settings, the agent service settings
        /// and the client config.xml.
        /// </summary>
        private const string WI_CHUNK = "Obrotro/MPSWI/Config/WebInterface.conf";
        private const string PNA_CHUNK = "Obrotro/PNASvcs/Config/WebInterface.conf";
        private const string CLIENT_CHUNK = "Obrotro/PNASvcs/ClientConfig/config.xml";

        private readonly string root = Path.Combine(Path.GetTempPath(), "remote-" + Guid.NewGuid().ToString("N"));
        private readonly List<ConfigService> services = new List<ConfigService>();
        private readonly Handler handler = new Handler();
        private readonly SiteEnvironmentAdaptor env;

        /// <summary>
        /// Each reload releases the semaphore once, so a test can wait for a reload that finishes
        /// after the call that started it returns.
        /// </summary>
        private class Handler : ReloadHandler
        {
            public readonly SemaphoreSlim reloads = new SemaphoreSlim(0);

            public void reloadConfiguration(ConfigurationProvider provider)
            {
                reloads.Release();
            }
        }

        public RemoteConfigurationTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "site"));
            foreach (string file in Directory.GetFiles(ConfFolder()))
            {
                File.Copy(file, Path.Combine(root, "site", Path.GetFileName(file)));
            }
            env = new SiteEnvironmentAdaptor(Path.Combine(root, "site"), new Dictionary<string, string>());
        }

        public void Dispose()
        {
            // Services are stopped before their folders are deleted.
            services.ForEach(s => s.Stop());
            Directory.Delete(root, true);
        }

        private static string ConfFolder([CallerFilePath] string source = null)
        {
            return Path.Combine(Path.GetDirectoryName(source), "..", "..", "conf");
        }

        private string Conf(string name)
        {
            return File.ReadAllText(Path.Combine(root, "site", name));
        }

        /// <summary>
        /// Port 0 lets the system choose a port that is free at that moment. The probe is stopped
        /// so the port can be bound again, and the down case uses such a port with nothing
        /// listening.
        /// </summary>
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Starts a service whose folder holds the given chunks (path, text) and, if registered,
        /// a registration of the site; returns its "127.0.0.1:port".
        /// </summary>
        private string Service(string name, bool registered, params string[] chunks)
        {
            // chunks holds pairs, a path and then its text, so it must have an even length. Each
            // file's folders are created first.
            string folder = Path.Combine(root, name);
            Directory.CreateDirectory(folder);
            for (int i = 0; i < chunks.Length; i += 2)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, chunks[i])));
                File.WriteAllText(Path.Combine(folder, chunks[i]), chunks[i + 1]);
            }
            if (registered)
            {
                // The registration names site1, the instance id that Started gives the provider.
                File.WriteAllText(Path.Combine(folder, ConfigService.REGISTRATIONS_FILE),
                    "<registrations><site instanceId=\"site1\"/></registrations>");
            }
            int port = FreePort();
            ConfigService service = new ConfigService(port, folder);
            service.Start();
            services.Add(service);
            return "127.0.0.1:" + port;
        }

        private string[] Farm(string name)
        {
            // A copy of the site's own file with the first farm renamed, so the farm name shows
            // which service answered.
            return new[] { WI_CHUNK, Conf("WebInterface.conf").Replace("Name:Farm1", "Name:" + name) };
        }

        private RemoteConfigurationProvider Started(string location)
        {
            RemoteConfigurationProvider provider = new RemoteConfigurationProvider(env, handler, location, "site1",
                new java.util.Locale("en", "US"), "/reload.aspx", "Tech", "Product", "1.0", false, true);
            provider.setSiteInfo("http://web/site/", "/site");
            // Wait(0) does not block, so setSiteInfo must already have called the handler.
            Assert.True(handler.reloads.Wait(0));
            return provider;
        }

        private static string FarmName(Configuration cfg)
        {
            return ((MPSFarmConfig)cfg.getMPSFarmConfigs().get(0)).getName();
        }

        private List<string> Log()
        {
            return env.getLogger().getEntries();
        }

        [Fact]
        public void UnregisteredSite_Registers_ThenTheNextServiceServesIt_AndAReloadGetsItFromTheFirst()
        {
            string first = Service("first", false, Farm("First"));
            // first is unregistered and listed before second, which is registered. The provider
            // registers the site with first, yet this first build is served by second.
            RemoteConfigurationProvider provider = Started(first + ", " + Service("second", true, Farm("Second")));
            Assert.Equal("Second", FarmName(provider.getWIConfiguration()));
            Assert.Contains("Information: The site registered with the configuration service " + first + ".", Log());

            XElement site = XDocument.Load(Path.Combine(root, "first", ConfigService.REGISTRATIONS_FILE)).Root.Element("site");
            Assert.Equal("site1", (string)site.Attribute("instanceId"));
            Assert.Equal("1.0", (string)site.Attribute("version"));
            Dictionary<string, string> info = site.Elements("info").ToDictionary(e => (string)e.Attribute("name"), e => (string)e.Attribute("value"));
            // Ordinal sorting makes the key check independent of the order of the info elements.
            Assert.Equal(new[] { "ADFS", "LoginURL", "PlatformOS", "Technology", "Type", "UpdateURL" }, info.Keys.OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal(new[] { "Product", "Tech", "http://web/site", "http://web/site/reload.aspx", "On" },
                new[] { info["Type"], info["Technology"], info["LoginURL"], info["UpdateURL"], info["ADFS"] });
            Assert.NotEmpty(info["PlatformOS"]);

            provider.trustedReloadConfiguration();
            // The reload completes later, so the test waits up to 20 seconds. first now knows the
            // site and serves it.
            Assert.True(handler.reloads.Wait(TimeSpan.FromSeconds(20)));
            Assert.Equal("First", FarmName(provider.getWIConfiguration()));
        }

        [Fact]
        public void RegisteredSite_GetsItsWIAndPNAConfigurationsAndConfigXml()
        {
            List<string> chunks = new List<string>(Farm("Web"));
            // The agent chunk is a second copy with its farm named Agent, so the two server-side
            // configurations can be told apart.
            chunks.AddRange(new[] { PNA_CHUNK, Conf("WebInterface.conf").Replace("Name:Farm1", "Name:Agent"), CLIENT_CHUNK, Conf("config.xml") });
            RemoteConfigurationProvider provider = Started(Service("only", true, chunks.ToArray()));

            WIConfiguration wi = provider.getWIConfiguration();
            Assert.Equal("Web", FarmName(wi));
            Assert.Equal(new java.util.Locale("en", "US"), wi.getDefaultLocale());
            Assert.Same(wi, provider.getWIConfiguration());
            Assert.Equal("Agent", FarmName(provider.getPNAServerSideConfiguration()));
            // The served config.xml comes back with \n line endings, while the DTD matches the
            // site folder's own file, which no service chunk holds.
            Assert.Equal(Conf("config.xml").Replace("\r\n", "\n"), provider.getPNAClientSideConfiguration());
            Assert.Equal(Conf("PNAgent.dtd"), provider.getPNAClientSideConfigurationDTD());
            Assert.DoesNotContain(Log(), e => e.StartsWith("Error"));
        }

        [Theory]
        [InlineData("down", "Error: The configuration service {0} failed. [com.obrotro.wing.core.xmlclient.types.WireException: http://{0}/", "Ok")]
        [InlineData("empty", "Information: No configuration is available.", "Ok")]
        [InlineData("unparsable", "Error: The configuration could not be parsed: InvalidLayoutType(Bogus)", null)]
        public void ServiceDownOrWithoutChunks_IsSkippedForTheNext_AndABadChunkIsLogged(string kind, string logged, string farm)
        {
            // down uses a port with nothing listening, empty a registered service with no chunks,
            // and unparsable a registered service whose chunk has a bad layout; ok follows in
            // every case.
            string first = kind == "down" ? "127.0.0.1:" + FreePort()
                : Service(kind, true, kind == "empty" ? new string[0] : new[] { WI_CHUNK, Conf("WebInterface.conf") + "UserInterfaceLayout=Bogus\n" });
            RemoteConfigurationProvider provider = Started(first + "," + Service("ok", true, Farm("Ok")));
            WIConfiguration wi = provider.getWIConfiguration();
            // A bad chunk is not skipped: the build stays null instead of falling through to ok.
            Assert.Equal(farm, wi == null ? null : FarmName(wi));
            // {0} in the expected entry is replaced with the first service's address.
            Assert.Contains(Log(), e => e.StartsWith(string.Format(logged, first)));
        }

        [Fact]
        public void Location_ListsServicesWithTransportAndSSLRelayPort()
        {
            // Spaces around the addresses are trimmed, options after semicolons are read without
            // regard to case, and transport=ssl means the SSL relay.
            ConfigurationSource source = ConfigurationSource.parseBootstrapConfigurationLocationStr(" cfg1:8080 , 10.0.0.2:81 ;transport=ssl; SSLRelayPort=8443");
            Assert.Equal(new[] { new ServiceAddress("cfg1", 8080), new ServiceAddress("10.0.0.2", 81) }, source.getServices());
            Assert.Same(XMLServiceTransport.SSL_RELAY, source.getTransportType());
            Assert.Equal(8443, source.getSSLrelayPort());
            ConfigurationSource plain = ConfigurationSource.parseBootstrapConfigurationLocationStr("cfg1:8080");
            Assert.Same(XMLServiceTransport.HTTP, plain.getTransportType());
            // Without options, the transport is HTTP and the relay port is 443.
            Assert.Equal(443, plain.getSSLrelayPort());
        }

        /// <summary>
        /// An empty entry, including one after a trailing comma, is a missing address. A missing,
        /// zero or non-numeric port is InvalidServicePort, and an unknown option is
        /// InvalidConfigurationLocation.
        /// </summary>
        [Theory]
        [InlineData("", "MissingServiceAddress")]
        [InlineData("cfg1:80,", "MissingServiceAddress")]
        [InlineData("cfg1", "InvalidServicePort")]
        [InlineData("cfg1:0", "InvalidServicePort")]
        [InlineData("cfg1:80;SSLRelayPort=x", "InvalidServicePort")]
        [InlineData("cfg1:80;Colour=red", "InvalidConfigurationLocation")]
        [InlineData("cfg1:80;Transport=ftp", "InvalidTransport")]
        public void BadLocation_IsRefusedWithItsMessageKey(string location, string key)
        {
            // The constructor itself parses the location and throws, before setSiteInfo is ever
            // called.
            ConfigurationException e = Assert.Throws<ConfigurationException>(() => new RemoteConfigurationProvider(env, handler, location, "site1",
                new java.util.Locale("en", "US"), "/reload.aspx", "Tech", "Product", "1.0", false, false));
            Assert.Equal(key, e.getMessageKey());
        }
    }
}

/*
 * Builds site and agent service configurations with ConfigurationParser from settings that
 * CtxConfig reads out of key=value text, and checks both the built objects and the refusals. SITE
 * is one complete, valid site, and every test reads it afresh through Settings, so no test sees
 * another's changes. Site lays a few replacement or removal lines over it, so each refusal case
 * differs from a valid site only by the lines that break it. The two facts walk the built object
 * graph from farms and authentication to routing, proxies, client packages and global values,
 * while the theory compares only the message key of the ConfigurationException.
 */
using System;
using com.obrotro.wi.config;
using com.obrotro.wi.config.auth;
using com.obrotro.wi.config.client;
using com.obrotro.wi.types;
using com.obrotro.wi.util;
using com.obrotro.wing.client;
using com.obrotro.wing.config;
using com.obrotro.wing.types;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// ConfigurationParser and FarmConfigurationParser on settings read by CtxConfig, as the
    /// program reads WebInterface.conf.
    /// </summary>
    public class ConfigurationParserTests
    {
        /// <summary>
        /// Farm1 and RadiusServers put spaces after their commas, and the tests expect the parsed
        /// addresses without them. DomainSelection repeats CORP in lower case, and the first test
        /// expects that repeat to be dropped.
        /// </summary>
        private const string SITE =
            "AuthenticationPoint=web-interface\n" +
            "Farm1=xml1.example.test, xml2.example.test:8080, Name:Main, XMLPort:8081, Transport:HTTPS, SSLRelayPort:444, LoadBalance:Off\n" +
            "Farm2=10.0.0.5,Name:Branch,Transport:SSL\n" +
            "RecoveryFarm1=backup.example.test,Name:Backup\n" +
            "WIAuthenticationMethods=Explicit\n" +
            "LoginType=Default\n" +
            "DomainSelection=CORP,lab,corp\n" +
            "LoginDomains=CORP,LAB\n" +
            "RestrictDomains=On\n" +
            "AdditionalExplicitAuthentication=RADIUS\n" +
            "RadiusServers=radius1.example.test, radius2.example.test:1645\n" +
            "RadiusRequestTimeout=10\n" +
            "AlternateAddress=Mapped\n" +
            "ClientAddressMap=10.0.0.0/255.0.0.0,Normal,192.168.0.0/16,Alternate,*,SG\n" +
            "CSG_Server=gw.example.test\n" +
            "CSG_ServerPort=443\n" +
            "CSG_STA_URL=http://sta1.example.test/sta,https://sta2.example.test/sta\n" +
            "ClientProxy=172.16.0.0/12,SOCKS,proxy.example.test:1080,*,Client,-\n" +
            "ClientIcaWin32=Filename:Setup.exe,Directory:Windows,Version:11.2\n" +
            "AppTab1=Applications\n" +
            "AppTab2=Desktops\n" +
            "AppTab3=Content\n" +
            "MultiFarmAuthenticationMode=Any\n" +
            "EnableServerLoadBalancing=Off\n" +
            "DuplicateLogLimit=5\n" +
            "WebSessionTimeout=30\n" +
            "ApplianceEmbeddedSmartCardSSOPinTimeout=15\n" +
            "ShowPasswordExpiryWarning=Custom\n" +
            "PasswordExpiryWarningPeriod=7\n";

        /// <summary>
        /// CtxConfig gives back keys trimmed and upper-cased (see CtxConfigTests), so a key written
        /// in any case lands on the same map entry.
        /// </summary>
        private static java.util.Map Settings(string text)
        {
            return new CtxConfig(new java.io.StringReader(text)).getSettingsMap();
        }

        /// <summary>
        /// The site's settings with some lines replaced or added ("KEY=" with no value removes
        /// the line).
        /// </summary>
        private static java.util.Map Site(params string[] changes)
        {
            java.util.Map settings = Settings(SITE);
            // The changes are parsed the same way, so "FARM1=" and "Farm1=" both name the site's
            // FARM1 entry.
            java.util.Map changed = Settings(string.Join("\n", changes));
            java.util.Iterator keys = changed.keySet().iterator();
            while (keys.hasNext())
            {
                string key = (string)keys.next();
                string value = (string)changed.get(key);
                // CtxConfig keeps "KEY=" as an empty string rather than dropping it, so an empty
                // value is the signal to remove the line. With Farm1 and Farm2 both removed, the
                // parser sees no farms at all.
                if (value.Length == 0)
                {
                    settings.remove(key);
                }
                else
                {
                    settings.put(key, value);
                }
            }
            return settings;
        }

        /// <summary>
        /// Joins each element's ToString with bare commas, so two addresses compare as one string
        /// such as "radius1.example.test:1812,radius2.example.test:1645". An empty list gives an
        /// empty string.
        /// </summary>
        private static string Addresses(java.util.List list)
        {
            string[] parts = new string[list.size()];
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = list.get(i).ToString();
            }
            return string.Join(",", parts);
        }

        [Fact]
        public void BuildsTheWebSiteFromASmallSite()
        {
            WIConfiguration cfg = ConfigurationParser.buildWIConfiguration(Settings(SITE));

            // Farms, in order, with their XML services, transport and options.
            Assert.Equal(2, cfg.getMPSFarmConfigs().size());
            MPSFarmConfig main = (MPSFarmConfig)cfg.getMPSFarmConfigs().get(0);
            Assert.Equal("Main", main.getName());
            // XMLPort:8081 fills in the port only for xml1.example.test, which has none;
            // xml2.example.test keeps the 8080 written on it.
            Assert.Equal("xml1.example.test:8081,xml2.example.test:8080", Addresses(main.getXMLServices()));
            Assert.Same(XMLServiceTransport.HTTPS, main.getTransport());
            Assert.Equal(444, main.getSSLRelayPort());
            Assert.False(main.getLoadBalance());
            MPSFarmConfig branch = (MPSFarmConfig)cfg.getMPSFarmConfigs().get(1);
            Assert.Equal("Branch", branch.getName());
            // Branch gives no XMLPort, so its one address gets port 80, and Transport:SSL reads as
            // the SSL relay transport.
            Assert.Equal("10.0.0.5:80", Addresses(branch.getXMLServices()));
            Assert.Same(XMLServiceTransport.SSL_RELAY, branch.getTransport());
            // The farm's default load balancing is the site's.
            Assert.False(branch.getLoadBalance());
            // The RecoveryFarm1 line fills the recovery farm list, and recovery is reported as
            // enabled. The backup farm has no Transport option, so it gets HTTP.
            Assert.True(cfg.isDisasterRecoveryEnabled());
            MPSFarmConfig backup = (MPSFarmConfig)cfg.getRecoveryMPSFarmConfigs().get(0);
            Assert.Equal("Backup", backup.getName());
            Assert.Same(XMLServiceTransport.HTTP, backup.getTransport());

            // Explicit domain login with RADIUS as the second factor.
            WIAuthPoint point = (WIAuthPoint)cfg.getAuthenticationConfiguration().getAuthPoint();
            ExplicitUDPAuth explicitAuth = (ExplicitUDPAuth)point.getAuthMethod(WIAuthType.EXPLICIT);
            // CORP,lab,corp comes back as CORP and lab. The later corp is dropped as a repeat of
            // CORP when case is ignored, and the first spelling is the one kept.
            Assert.Equal(new[] { "CORP", "lab" }, explicitAuth.getDomainSelectionArray());
            Assert.Equal(new[] { "CORP", "LAB" }, explicitAuth.getDomainsArray());
            Assert.Same(ShowPasswordExpiryWarning.CUSTOM, explicitAuth.getPasswordExpiryWarnPolicy().getWarnMode());
            Assert.Equal(7, explicitAuth.getPasswordExpiryWarnPolicy().getWarnPeriod());
            RADIUSAuth radius = (RADIUSAuth)explicitAuth.getTwoFactorAuth();
            // radius1.example.test is written without a port and gets 1812; radius2 keeps its
            // 1645.
            Assert.Equal("radius1.example.test:1812,radius2.example.test:1645", Addresses(radius.getServers()));
            Assert.Equal(10, radius.getRequestTimeout());

            // Client address map: two subnet rules, and the gateway for everyone else.
            ConnectionRoutingPolicy routing = cfg.getDMZRoutingPolicy();
            ConnectionRoutingRule first = (ConnectionRoutingRule)routing.getRules().get(0);
            // Conditions print as address/mask. A mask written out stays as it is, while the /16
            // prefix of the second rule prints as 255.255.0.0. Normal gives a route without the
            // alternate address, and Alternate gives one with it.
            Assert.Equal("10.0.0.0/255.0.0.0", first.getCondition().ToString());
            Assert.False(((SimpleConnectionRoute)first.getResult()).getUseAlternateAddress());
            ConnectionRoutingRule second = (ConnectionRoutingRule)routing.getRules().get(1);
            Assert.Equal("192.168.0.0/255.255.0.0", second.getCondition().ToString());
            Assert.True(((SimpleConnectionRoute)second.getResult()).getUseAlternateAddress());
            // The "*,SG" pair becomes the default route rather than a rule. Its gateway joins
            // CSG_Server and CSG_ServerPort, and both CSG_STA_URL entries are kept.
            GatewayConnectionRoute gateway = (GatewayConnectionRoute)routing.getDefault();
            Assert.Equal("gw.example.test:443", gateway.getGateway().ToString());
            Assert.Equal(2, gateway.getSTAURLs().size());

            // Client proxy: SOCKS for one subnet, the client's own setting otherwise.
            ClientProxyRule proxyRule = (ClientProxyRule)cfg.getClientProxyPolicy().getRules().get(0);
            // A /12 prefix gives the mask 255.240.0.0. The "*,Client,-" pair becomes the policy's
            // default, of the client type.
            Assert.Equal("172.16.0.0/255.240.0.0", proxyRule.getCondition().ToString());
            DirectProxySpecification socks = (DirectProxySpecification)proxyRule.getProxy();
            Assert.Same(ProxyType.SOCKS, socks.getType());
            Assert.Equal("proxy.example.test:1080", socks.getAddress().ToString());
            Assert.Same(ProxyType.CLIENT, cfg.getClientProxyPolicy().getDefault().getType());

            // The client package line updates the platform's default package.
            ClientPackageConfig win32 = cfg.getClientDeploymentConfiguration().getClientPackageConfig(ClientPlatform.WIN32);
            Assert.Equal("Setup.exe", win32.getFilename());
            Assert.Equal("11.2", win32.getVersion().ToString());
            // Written with ToString and read back, a URL keeps its colon and comma.
            win32.setUrl("http://dl.example.test/a,b");
            // Commas and colons also separate entries and name:value pairs in the package line, as
            // in ClientIcaWin32 above, which is why this URL is the hard case for the round trip.
            ClientPackageConfig copy = new ClientPackageConfig();
            copy.updateFromString(win32.ToString());
            Assert.Equal(win32, copy);

            // AppTab1 to AppTab3 give the tabs in number order. Dropping AppTab3 or repeating
            // Desktops is refused in the theory below.
            Assert.Equal(new[] { ApplistTabConfig.APPS, ApplistTabConfig.DESKTOPS, ApplistTabConfig.CONTENT },
                cfg.getUIConfiguration().getAccessPointTabs());

            // Global, logging, session and appliance settings.
            Assert.Same(MultiFarmAuthMode.ANY, cfg.getGlobalConfig().getMultiFarmAuthMode());
            // SITE sets no client type, so these two come from the web site build. The agent
            // service build in the next test, with ApplicationAccessMethods set, also lists RADE.
            Assert.Equal(new[] { ClientType.ICA_30, ClientType.RDP }, cfg.getGlobalConfig().getClientTypes());
            Assert.Equal(5, cfg.getDiagnosticLoggerConfiguration().getDuplicateLogLimit());
            Assert.Equal(30, cfg.getWebSessionTimeout());
            Assert.Equal(15, cfg.getDesktopApplianceConfiguration().getEmbeddedSmartCardSSOPinTimeout());
        }

        [Fact]
        public void BuildsTheAgentServiceConfiguration()
        {
            // Starts from SITE with five lines overlaid and builds with buildPNAConfiguration.
            // Both of SITE's farms carry over.
            PNAConfiguration cfg = ConfigurationParser.buildPNAConfiguration(Site(
                "PNAChangePasswordMethod=Proxy", "ApplicationAccessMethods=Remote,Streaming",
                "AdditionalExplicitAuthentication=SecurID", "TwoFactorPasswordIntegration=On",
                "AllowUserPasswordChange=Always"));

            Assert.Same(PNAChangePasswordMethod.PROXY, cfg.getChangePasswordMethod());
            Assert.Equal(2, cfg.getMPSFarmConfigs().size());
            Assert.Equal(new[] { ClientType.ICA_30, ClientType.RDP, ClientType.RADE }, cfg.getGlobalConfig().getClientTypes());
            // SecurID password integration lowers ALWAYS to EXPIRED_ONLY.
            WIAuthPoint point = (WIAuthPoint)cfg.getAuthenticationConfiguration().getAuthPoint();
            ExplicitUDPAuth explicitAuth = (ExplicitUDPAuth)point.getAuthMethod(WIAuthType.EXPLICIT);
            Assert.True(((SecurIDAuth)explicitAuth.getTwoFactorAuth()).getUsePasswordIntegration());
            Assert.Same(AllowChangePassword.EXPIRED_ONLY, explicitAuth.getPasswordChangePolicy());
        }

        [Theory]
        // Farms.
        [InlineData("NoFarmsConfigured", "FARM1=", "FARM2=")]
        [InlineData("DuplicateFarmName", "Farm2=10.0.0.5,Name:Main")]
        [InlineData("DuplicateFarmName", "RecoveryFarm1=backup.example.test,Name:Branch")]
        [InlineData("NoFarmName", "Farm2=10.0.0.5,Transport:SSL")]
        [InlineData("NoXmlService", "Farm2=Name:Branch")]
        [InlineData("GroupsNotAssignedToFarms", "Farm1Groups=Sales")]
        [InlineData("InvalidTransport", "Farm2=10.0.0.5,Name:Branch,Transport:FTP")]
        [InlineData("NoTransport", "Farm2=10.0.0.5,Name:Branch,Transport:")]
        [InlineData("InvalidServicePort", "Farm2=10.0.0.5,Name:Branch,XMLPort:70000")]
        // ON/OFF values, app tabs, routing and proxies.
        [InlineData("InvalidOnOffWithConfigKey", "KioskMode=Yes")]
        [InlineData("InvalidAppTabCombination", "AppTab3=")]
        [InlineData("InvalidAppTabCombination", "AppTab3=Desktops")]
        [InlineData("ClientAddressMapError", "ClientAddressMap=10.0.0.0/8,Normal,*")]
        [InlineData("InvalidAddressCondition", "ClientAddressMap=10.0.0.0/255.0.255.0,Normal")]
        [InlineData("NoSTAURL", "CSG_STA_URL=")]
        [InlineData("TwoTicketsMisconfigured", "CSG_UseTwoTickets=On")]
        [InlineData("ClientProxyMapError", "ClientProxy=*,SOCKS")]
        [InlineData("InvalidServicePort", "ClientProxy=*,SOCKS,proxy.example.test")]
        // Numbers and other settings.
        [InlineData("InvalidLogLimitFormat", "DuplicateLogLimit=many")]
        [InlineData("InvalidLogLimit", "DuplicateLogLimit=0")]
        [InlineData("InvalidWebSessionTimeout", "WebSessionTimeout=0")]
        [InlineData("NoIcaFileSigningCertificateThumbprint", "IcaFileSigningEnabled=On")]
        [InlineData("InvalidEmbeddedSmartCardSSOPinTimeout", "ApplianceEmbeddedSmartCardSSOPinTimeout=0")]
        [InlineData("InvalidClientSettings", "ClientIcaWin32=Colour:Blue")]
        [InlineData("InvalidPasswordExpiryWarningPeriod", "PasswordExpiryWarningPeriod=1000")]
        [InlineData("InvalidPasswordExpiryWarningPeriod", "PasswordExpiryWarningPeriod=soon")]
        [InlineData("NoRadiusServer", "RadiusServers=")]
        [InlineData("UnrecognizedAdditionalExplicitAuthMethod", "AdditionalExplicitAuthentication=Token")]
        [InlineData("NoAGEWebServiceURL", "AuthenticationPoint=access-gateway")]
        [InlineData("InvalidAGAuthMethod", "AuthenticationPoint=access-gateway", "AGEWebServiceUrl=https://ag.example.test/auth", "AGAuthenticationMethod=Voice")]
        public void RejectsABadSetting(string messageKey, params string[] changes)
        {
            // Every row goes through buildWIConfiguration, and only the message key is compared,
            // not the message text or its arguments.
            ConfigurationException e = Assert.Throws<ConfigurationException>(() => ConfigurationParser.buildWIConfiguration(Site(changes)));
            Assert.Equal(messageKey, e.getMessageKey());
        }
    }
}

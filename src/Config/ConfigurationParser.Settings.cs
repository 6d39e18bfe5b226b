/*
 * Turns a site's settings map, with upper-case keys and text values, into configuration objects.
 * Each builder looks up its keys, skips absent ones so earlier values stand, parses the text and
 * calls the matching setter. Numbers pass through parseInteger, then through parsePort,
 * parseNonNegative, a local range test or a setter. A setter's IllegalArgumentException is
 * rethrown as ConfigurationException with a message key and the offending text. The address
 * helpers are static and shared: ConfigurationSource parses its service list with
 * parseServiceAddress and parsePort, and the RADIUS servers reuse parseServiceAddress with
 * DEFAULT_RADIUS_PORT.
 */
using System;
using System.Globalization;
using com.obrotro.wi.config.auth;
using com.obrotro.wi.config.client;
using com.obrotro.wi.types;
using com.obrotro.wing.config;
using com.obrotro.wing.types;
using com.obrotro.wing.util;

namespace com.obrotro.wi.config
{
    /// <summary>
    /// The site-wide, logging, appliance, gateway, client package, Access Gateway and two-factor
    /// parts of the configuration, and the parsers of addresses and subnets.
    /// </summary>
    public partial class ConfigurationParser
    {
        /// <summary>
        /// The port of a RADIUS server given without one.
        /// </summary>
        private const int DEFAULT_RADIUS_PORT = 1812;

        /// <summary>
        /// Reads the duplicate log limit and interval. Text that is not a whole number throws the
        /// key ending in Format, while a number the setter refuses throws the plain key, so the
        /// allowed range is enforced by the configuration object, not here.
        /// </summary>
        public static void buildDiagnosticLoggerConfiguration(DiagnosticLoggerConfiguration cfg, java.util.Map settings)
        {
            // Duplicate log limit: more than 0.
            string limitStr = (string)settings.get("DUPLICATELOGLIMIT");
            if (null != limitStr)
            {
                int limit = parseInteger(limitStr, "InvalidLogLimitFormat");
                try
                {
                    cfg.setDuplicateLogLimit(limit);
                }
                catch (java.lang.IllegalArgumentException)
                {
                    throw new ConfigurationException("InvalidLogLimit", limitStr);
                }
            }

            // Duplicate log interval: 0 or more.
            string intervalStr = (string)settings.get("DUPLICATELOGINTERVAL");
            if (null != intervalStr)
            {
                int interval = parseInteger(intervalStr, "InvalidLogIntervalFormat");
                try
                {
                    cfg.setDuplicateLogInterval(interval);
                }
                catch (java.lang.IllegalArgumentException)
                {
                    throw new ConfigurationException("InvalidLogInterval", intervalStr);
                }
            }
        }

        /// <summary>
        /// Copies the site-wide switches, timeouts and ICA file signing settings into the
        /// WIConfiguration. Every key is optional, and an absent key leaves the current value.
        /// Switches go through parseOnOff with the setting's name as message key, and each timeout
        /// uses one key for both bad format and a value its setter refuses.
        /// </summary>
        public static void buildWISettings(WIConfiguration cfg, java.util.Map settings)
        {
            string allowCustomizeSettings = (string)settings.get("ALLOWCUSTOMIZESETTINGS");
            if (null != allowCustomizeSettings)
            {
                cfg.setAllowCustomizeSettings(parseOnOff(allowCustomizeSettings, "AllowCustomizeSettings"));
            }

            string allowDisplayInFrames = (string)settings.get("ALLOWDISPLAYINFRAMES");
            if (null != allowDisplayInFrames)
            {
                cfg.setAllowDisplayInFrames(parseOnOff(allowDisplayInFrames, "AllowDisplayInFrames"));
            }

            string kioskMode = (string)settings.get("KIOSKMODE");
            if (null != kioskMode)
            {
                cfg.setKioskMode(parseOnOff(kioskMode, "KioskMode"));
            }

            string enablePassthroughURLs = (string)settings.get("ENABLEPASSTHROUGHURLS");
            if (null != enablePassthroughURLs)
            {
                cfg.setEnablePassthroughURLs(parseOnOff(enablePassthroughURLs, "EnablePassthroughURLs"));
            }

            string autoLaunchDesktop = (string)settings.get("AUTOLAUNCHDESKTOP");
            if (null != autoLaunchDesktop)
            {
                cfg.setAutoLaunchDesktop(parseOnOff(autoLaunchDesktop, "AutoLaunchDesktop"));
            }

            // Multi launch timeout: 0 or more.
            string multiLaunchTimeout = (string)settings.get("MULTILAUNCHTIMEOUT");
            if (null != multiLaunchTimeout)
            {
                int timeout = parseInteger(multiLaunchTimeout, "InvalidMultiLaunchTimeout");
                try
                {
                    cfg.setMultiLaunchTimeout(timeout);
                }
                catch (java.lang.IllegalArgumentException)
                {
                    throw new ConfigurationException("InvalidMultiLaunchTimeout", multiLaunchTimeout);
                }
            }

            // Web session timeout: 1 to 524160.
            string webSessionTimeout = (string)settings.get("WEBSESSIONTIMEOUT");
            if (null != webSessionTimeout)
            {
                int timeout = parseInteger(webSessionTimeout, "InvalidWebSessionTimeout");
                try
                {
                    cfg.setWebSessionTimeout(timeout);
                }
                catch (java.lang.IllegalArgumentException)
                {
                    throw new ConfigurationException("InvalidWebSessionTimeout", webSessionTimeout);
                }
            }

            // ICA file signing needs the thumbprint of the signing certificate.
            string icaFileSigningEnabled = (string)settings.get("ICAFILESIGNINGENABLED");
            if (null != icaFileSigningEnabled)
            {
                // Read before the thumbprint so that the check below sees this setting; when
                // ICAFILESIGNINGENABLED is absent, the check uses whatever value cfg already held.
                cfg.setIcaFileSigningEnabled(parseOnOff(icaFileSigningEnabled, "IcaFileSigningEnabled"));
            }

            string thumbPrint = (string)settings.get("ICAFILESIGNINGCERTIFICATETHUMBPRINT");
            // A missing or blank thumbprint leaves any earlier one in place and is an error only
            // when signing is on; a given thumbprint is stored trimmed.
            if (!Strings.isEmptyOrWhiteSpace(thumbPrint))
            {
                cfg.setIcaFileSigningThumbPrint(thumbPrint.Trim());
            }
            else if (cfg.getIcaFileSigningEnabled())
            {
                throw new ConfigurationException("NoIcaFileSigningCertificateThumbprint");
            }

            string hashAlgorithm = (string)settings.get("ICAFILESIGNINGHASHALGORITHM");
            if (null != hashAlgorithm)
            {
                // fromString gets the trimmed name; a null result throws
                // InvalidIcaFileSigningHashAlgorithm with the untrimmed text.
                IcaFileSigningHashAlgorithm algorithm = IcaFileSigningHashAlgorithm.fromString(hashAlgorithm.Trim());
                if (null == algorithm)
                {
                    throw new ConfigurationException("InvalidIcaFileSigningHashAlgorithm", hashAlgorithm);
                }
                cfg.setIcaFileSigningHashAlgorithm(algorithm);
            }
        }

        /// <summary>
        /// Runs before the farms are read, so a farm can take its defaults from here.
        /// </summary>
        public static void buildGlobalConfiguration(Configuration cfg, java.util.Map settings)
        {
            // Every value read below is written through this GlobalConfiguration object.
            GlobalConfiguration globalCfg = cfg.getGlobalConfig();

            // Communication with the servers: attempts and timeout are at least 1.
            string attempts = (string)settings.get("SERVERCOMMUNICATIONATTEMPTS");
            if (null != attempts)
            {
                int n = parseInteger(attempts, "InvalidServerCommunicationAttempts");
                // The lower bound is tested here rather than in the setter, so "0" and "-2" throw
                // the same key as unparsable text.
                if (n < 1)
                {
                    throw new ConfigurationException("InvalidServerCommunicationAttempts", attempts);
                }
                globalCfg.setServerCommunicationAttempts(n);
            }

            string timeout = (string)settings.get("TIMEOUT");
            if (null != timeout)
            {
                // Same rule as the attempts: a timeout of 0 or less throws InvalidTimeout with the
                // original text.
                int t = parseInteger(timeout, "InvalidTimeout");
                if (t < 1)
                {
                    throw new ConfigurationException("InvalidTimeout", timeout);
                }
                globalCfg.setTimeout(t);
            }

            string pooledSockets = (string)settings.get("POOLEDSOCKETS");
            if (null != pooledSockets)
            {
                globalCfg.setSocketPooling(parseOnOff(pooledSockets, "PooledSockets"));
            }

            // Load balancing, and how long a failed ticket authority is bypassed.
            string serverLoadBalancing = (string)settings.get("ENABLESERVERLOADBALANCING");
            if (null != serverLoadBalancing)
            {
                globalCfg.setServerLoadBalancing(parseOnOff(serverLoadBalancing, "EnableServerLoadBalancing"));
            }

            string staLoadBalancing = (string)settings.get("ENABLESTALOADBALANCING");
            if (null != staLoadBalancing)
            {
                globalCfg.setSTALoadBalancing(parseOnOff(staLoadBalancing, "EnableSTALoadBalancing"));
            }

            string bypassDuration = (string)settings.get("BYPASSFAILEDSTADURATION");
            if (null != bypassDuration)
            {
                // parseNonNegative accepts 0, so a bypass duration of 0 passes, while "-1" throws
                // InvalidBypassDuration.
                globalCfg.setBypassFailedSTADuration(parseNonNegative(bypassDuration, "InvalidBypassDuration"));
            }

            // What is asked of the servers.
            string addressType = (string)settings.get("ADDRESSRESOLUTIONTYPE");
            if (null != addressType)
            {
                // The parsing of the resolution type, and of the secure channel mode below, is
                // done by helpers of this class; the setter receives only their result.
                globalCfg.setAddressResolutionType(parseAddressResolutionType(addressType));
            }

            string secureChannel = (string)settings.get("REQUESTICACLIENTSECURECHANNEL");
            if (null != secureChannel)
            {
                globalCfg.setSSLConnectionMode(parseSSLConnectionMode(secureChannel));
            }

            // Missing or empty means all farms.
            globalCfg.setMultiFarmAuthMode(parseAuthModeOption((string)settings.get("MULTIFARMAUTHENTICATIONMODE")));

            string highColorIcons = (string)settings.get("REQUESTEDHIGHCOLORICONS");
            if (null != highColorIcons)
            {
                globalCfg.setHighColorIconSize(parseHighColorIconSize(highColorIcons));
            }

            string ignoreClientAddress = (string)settings.get("IGNORECLIENTPROVIDEDCLIENTADDRESS");
            if (null != ignoreClientAddress)
            {
                globalCfg.setIgnoreClientProvidedClientAddress(parseOnOff(ignoreClientAddress, "IgnoreClientProvidedClientAddress"));
            }

            string overrideClientName = (string)settings.get("OVERRIDEICACLIENTNAME");
            if (null != overrideClientName)
            {
                globalCfg.setOverrideIcaClientname(parseOnOff(overrideClientName, "OverrideIcaClientname"));
            }

            string fileTypeAssociation = (string)settings.get("ENABLEFILETYPEASSOCIATION");
            if (null != fileTypeAssociation)
            {
                globalCfg.setEnableFileTypeAssociation(parseOnOff(fileTypeAssociation, "EnableFileTypeAssociation"));
            }

            string overlayCreds = (string)settings.get("OVERLAYAUTOLOGONCREDSWITHTICKET");
            if (null != overlayCreds)
            {
                globalCfg.setOverlayAutologonCredsWithTicket(parseOnOff(overlayCreds, "OverlayAutologonCredsWithTicket"));
            }

            string requireLaunchReference = (string)settings.get("REQUIRELAUNCHREFERENCE");
            if (null != requireLaunchReference)
            {
                globalCfg.setRequireLaunchReference(parseOnOff(requireLaunchReference, "RequireLaunchReference"));
            }

            string suppressDuplicates = (string)settings.get("SUPPRESSDUPLICATERESOURCES");
            if (null != suppressDuplicates)
            {
                globalCfg.setSuppressDuplicateResources(parseOnOff(suppressDuplicates, "SuppressDuplicateResources"));
            }

            string noLoadBias = (string)settings.get("SETNOLOADBIASFLAG");
            if (null != noLoadBias)
            {
                globalCfg.setNoLoadBiasFlag(parseOnOff(noLoadBias, "SetNoLoadBiasFlag"));
            }

            string radeRequestValidation = (string)settings.get("RADEREQUESTVALIDATION");
            if (null != radeRequestValidation)
            {
                globalCfg.setRADERequestValidation(parseOnOff(radeRequestValidation, "RADERequestValidation"));
            }

            string showDesktopViewer = (string)settings.get("SHOWDESKTOPVIEWER");
            if (null != showDesktopViewer)
            {
                globalCfg.setShowDesktopViewer(parseOnOff(showDesktopViewer, "ShowDesktopViewer"));
            }

            // Same form as SERVERADDRESSMAP: pairs of address and translated address.
            string internalMap = (string)settings.get("INTERNALSERVERADDRESSMAP");
            if (null != internalMap)
            {
                globalCfg.setInternalServerAddressMap(parseAddressTranslationMap(internalMap));
            }
        }

        /// <summary>
        /// Reads the desktop appliance switches and the smart card PIN timeout. An unparsable
        /// timeout and one the setter refuses both throw InvalidEmbeddedSmartCardSSOPinTimeout with
        /// the original text.
        /// </summary>
        public static void buildDesktopApplianceConfiguration(DACConfiguration cfg, java.util.Map settings)
        {
            string multiDesktop = (string)settings.get("APPLIANCEMULTIDESKTOP");
            if (null != multiDesktop)
            {
                cfg.setMultipleDesktopChoice(parseOnOff(multiDesktop, "ApplianceMultiDesktop"));
            }

            string smartCardSSO = (string)settings.get("APPLIANCEEMBEDDEDSMARTCARDSSO");
            if (null != smartCardSSO)
            {
                cfg.setEmbeddedSmartCardSSO(parseOnOff(smartCardSSO, "ApplianceEmbeddedSmartCardSSO"));
            }

            // PIN timeout in seconds: more than 0.
            string pinTimeout = (string)settings.get("APPLIANCEEMBEDDEDSMARTCARDSSOPINTIMEOUT");
            if (null != pinTimeout)
            {
                int secs = parseInteger(pinTimeout, "InvalidEmbeddedSmartCardSSOPinTimeout");
                try
                {
                    cfg.setEmbeddedSmartCardSSOPinTimeout(secs);
                }
                catch (java.lang.IllegalArgumentException)
                {
                    throw new ConfigurationException("InvalidEmbeddedSmartCardSSOPinTimeout", pinTimeout);
                }
            }
        }

        /// <summary>
        /// The route through the secure gateway for an SG route type of CLIENTADDRESSMAP. The
        /// gateway's server and port are both needed, and so is at least one ticket authority URL
        /// (CSG_STA_URL, a comma-separated list of absolute URLs). Two tickets need session
        /// reliability.
        /// </summary>
        private static ConnectionRoute buildSGRoute(java.util.Map settings, string routeType)
        {
            string server = (string)settings.get("CSG_SERVER");
            string portStr = (string)settings.get("CSG_SERVERPORT");
            // A missing or blank server or port share one error. The port is parsed only once both
            // are present, so CSG_SERVER=gw with CSG_SERVERPORT=70000 passes this test and then
            // fails in parsePort with InvalidSGPort.
            if (Strings.isEmptyOrWhiteSpace(server) || Strings.isEmptyOrWhiteSpace(portStr))
            {
                throw new ConfigurationException("NoSGServerAndPort");
            }
            int port = parsePort(portStr, "InvalidSGPort");

            java.util.List staURLs = parseStringList((string)settings.get("CSG_STA_URL"));
            // An empty ticket authority list throws before any URL is checked.
            if (staURLs.isEmpty())
            {
                throw new ConfigurationException("NoSTAURL");
            }
            java.util.Iterator urls = staURLs.iterator();
            while (urls.hasNext())
            {
                string url = (string)urls.next();
                // Each URL must pass. The first bad one is named in the error, and no route is
                // built.
                if (!HttpURLChecker.isWellFormedAbsolute(url))
                {
                    throw new ConfigurationException("InvalidSTAURL", url);
                }
            }

            bool sessionReliability = false;
            string sessionReliabilityStr = (string)settings.get("CSG_ENABLESESSIONRELIABILITY");
            if (null != sessionReliabilityStr)
            {
                sessionReliability = parseOnOff(sessionReliabilityStr, "CSG_EnableSessionReliability");
            }

            bool useTwoTickets = false;
            string useTwoTicketsStr = (string)settings.get("CSG_USETWOTICKETS");
            if (null != useTwoTicketsStr)
            {
                useTwoTickets = parseOnOff(useTwoTicketsStr, "CSG_UseTwoTickets");
            }
            // Tested after both flags are read, so the order of the keys does not matter. Two
            // tickets with session reliability absent or off throw.
            if (useTwoTickets && !sessionReliability)
            {
                throw new ConfigurationException("TwoTicketsMisconfigured");
            }

            // The server is trimmed here because the blank test above only looked at it; the URL
            // list is passed on as parsed.
            return new GatewayConnectionRoute(routeType, new ServiceAddress(server.Trim(), port), staURLs, sessionReliability, useTwoTickets);
        }

        /// <summary>
        /// A subnet: an IPv4 address followed by a dotted mask ("10.0.0.0/255.0.0.0") or a
        /// prefix length ("10.0.0.0/8"); an address alone stands for itself (mask /32). The mask
        /// must be contiguous. Never returns null.
        /// </summary>
        public static AddressCondition parseAddressCondition(string subnet)
        {
            if (Strings.isEmptyOrWhiteSpace(subnet))
            {
                throw new ConfigurationException("NoAddressCondition");
            }

            string s = subnet.Trim();
            int slash = s.IndexOf('/');
            // Without a slash, the whole text is the address. parseIPv4 returns -1 for bad text,
            // and the test below catches it rather than this line.
            long network = parseIPv4(slash < 0 ? s : s.Substring(0, slash).Trim());
            long mask = 0xFFFFFFFFL;
            if (slash >= 0)
            {
                string maskStr = s.Substring(slash + 1).Trim();
                int bits;
                // A dot marks a dotted mask. Otherwise the text must be a plain decimal prefix
                // length from 0 to 32; NumberStyles.None refuses signs and spaces.
                if (maskStr.IndexOf('.') >= 0)
                {
                    mask = parseIPv4(maskStr);
                }
                else if (int.TryParse(maskStr, NumberStyles.None, CultureInfo.InvariantCulture, out bits) && bits <= 32)
                {
                    // Shifts 32 one-bits left by the number of host bits: /8 gives 0xFF000000, /32
                    // gives 0xFFFFFFFF, and /0 shifts a long by 32, so after masking it becomes 0,
                    // which matches every address.
                    mask = (0xFFFFFFFFL << (32 - bits)) & 0xFFFFFFFFL;
                }
                else
                {
                    // -1 marks a prefix that is not a number or is above 32, so the single test
                    // below reports it.
                    mask = -1;
                }
            }

            // A contiguous mask, inverted, is one less than a power of two.
            long inverted = ~mask & 0xFFFFFFFFL;
            if (network < 0 || mask < 0 || (inverted & (inverted + 1)) != 0)
            {
                throw new ConfigurationException("InvalidAddressCondition", subnet);
            }

            return new AddressCondition((int)network, (int)mask);
        }

        /// <summary>
        /// The value of a dotted IPv4 address, or -1 when the text is not one.
        /// </summary>
        private static long parseIPv4(string str)
        {
            string[] octets = Strings.split(str, '.');
            // Exactly four parts are needed, so "10.0.0" gives -1.
            if (octets.Length != 4)
            {
                return -1;
            }

            long value = 0;
            foreach (string octet in octets)
            {
                int n;
                // NumberStyles.None takes digits only, so empty parts, signs and spaces fail, as
                // does any value over 255.
                if (!int.TryParse(octet, NumberStyles.None, CultureInfo.InvariantCulture, out n) || n > 255)
                {
                    return -1;
                }
                value = (value << 8) | (long)n;
            }
            return value;
        }

        /// <summary>
        /// "host:port"; the port is needed.
        /// </summary>
        public static ServiceAddress parseServiceAddress(string address)
        {
            // A default port of 0 means there is none, so text without ":port" throws
            // InvalidServicePort.
            return parseServiceAddress(address, 0);
        }

        /// <summary>
        /// "host" or "host:port"; a missing port is the default port, and is an error when that is
        /// 0. Ports run from 1 to 65535.
        /// </summary>
        public static ServiceAddress parseServiceAddress(string address, int defaultPort)
        {
            if (Strings.isEmptyOrWhiteSpace(address))
            {
                throw new ConfigurationException("MissingServiceAddress");
            }

            string s = address.Trim();
            // The first colon splits host from port, so everything after it goes to parsePort:
            // "a:b:c" throws with "b:c".
            int colon = s.IndexOf(':');
            string host = (colon < 0) ? s : s.Substring(0, colon).Trim();
            // Catches text such as ":443", whose host part is empty.
            if (host.Length == 0)
            {
                throw new ConfigurationException("MissingServiceAddress");
            }

            int port = defaultPort;
            if (colon >= 0)
            {
                // parsePort trims, so "rad1: 1645" gives port 1645, while an empty port, as in
                // "rad1:", fails.
                port = parsePort(s.Substring(colon + 1), "InvalidServicePort");
            }
            else if (port == 0)
            {
                // This error carries the whole address, while a bad explicit port carries only the
                // text after the colon.
                throw new ConfigurationException("InvalidServicePort", address);
            }

            return new ServiceAddress(host, port);
        }

        /// <summary>
        /// A TCP port, 1 to 65535; anything else throws the given message key with the text.
        /// </summary>
        internal static int parsePort(string str, string msgKey)
        {
            int port = parseInteger(str, msgKey);
            // Format and range errors share msgKey: "0", "70000" and "x" all throw it with their
            // text.
            if (port < 1 || port > 65535)
            {
                throw new ConfigurationException(msgKey, str);
            }
            return port;
        }

        /// <summary>
        /// A whole number of 0 or more; anything else throws the given message key with the text.
        /// </summary>
        internal static int parseNonNegative(string str, string msgKey)
        {
            int n = parseInteger(str, msgKey);
            // The text has already parsed, so only a negative number reaches this test.
            if (n < 0)
            {
                throw new ConfigurationException(msgKey, str);
            }
            return n;
        }

        /// <summary>
        /// A whole number, surrounding spaces ignored; anything else throws the given message key
        /// with the text.
        /// </summary>
        internal static int parseInteger(string str, string msgKey)
        {
            try
            {
                // Integer.parseInt accepts a leading minus sign, so negative numbers reach the
                // callers' range tests. Values beyond the int range throw NumberFormatException
                // and so get msgKey. Callers test for null first, since Trim needs a non-null
                // string.
                return java.lang.Integer.parseInt(str.Trim());
            }
            catch (java.lang.NumberFormatException)
            {
                throw new ConfigurationException(msgKey, str);
            }
        }

        /// <summary>
        /// Updates the default package of a platform from its setting, a list like
        /// "Filename:a.msi,Version:1.2"; an absent setting leaves it as it is.
        /// </summary>
        private static void addClientPackageConfig(ClientDeploymentConfiguration cfg, string value, ClientPlatform platform)
        {
            if (null == value)
            {
                return;
            }

            // The platform's existing package config is fetched, updated in place from the text
            // and stored again. A null means the platform has no entry and throws with the
            // platform name alone.
            ClientPackageConfig config = cfg.getClientPackageConfig(platform);
            if (null == config)
            {
                throw new ConfigurationException("InvalidClientSettings", platform.ToString());
            }

            try
            {
                config.updateFromString(value);
            }
            catch (java.lang.IllegalArgumentException)
            {
                // Text that updateFromString refuses throws with both the platform and the text.
                throw new ConfigurationException("InvalidClientSettings", new String[] { platform.ToString(), value });
            }

            cfg.addClientPackageConfig(platform, config);
        }

        /// <summary>
        /// Authentication at Access Gateway: its authentication service URL is needed; the
        /// password prompt is off and the method EXPLICIT unless set. Password change and expiry
        /// warning are read as for explicit login.
        /// </summary>
        private static AuthPoint buildAgAuthPoint(java.util.Map settings)
        {
            string url = (string)settings.get("AGEWEBSERVICEURL");
            if (Strings.isEmptyOrWhiteSpace(url))
            {
                throw new ConfigurationException("NoAGEWebServiceURL");
            }
            // The URL is trimmed before the absolute-URL check and is stored trimmed.
            url = url.Trim();
            if (!HttpURLChecker.isWellFormedAbsolute(url))
            {
                throw new ConfigurationException("InvalidAGEWebServiceURL", url);
            }

            bool promptPassword = false;
            string promptPasswordStr = (string)settings.get("AGEPROMPTPASSWORD");
            if (null != promptPasswordStr)
            {
                promptPassword = parseOnOff(promptPasswordStr, "AGEPromptPassword");
            }

            AGAuthenticationMethod authMethod = AGAuthenticationMethod.EXPLICIT;
            string authMethodStr = (string)settings.get("AGAUTHENTICATIONMETHOD");
            if (null != authMethodStr)
            {
                // The method name is trimmed; a null from fromString is reported with the
                // untrimmed text.
                authMethod = AGAuthenticationMethod.fromString(authMethodStr.Trim());
                if (null == authMethod)
                {
                    throw new ConfigurationException("InvalidAGAuthMethod", authMethodStr);
                }
            }

            // Null keeps AGAuthPoint's default.
            AllowChangePassword passwordChangePolicy = null;
            string allowChangePasswordStr = (string)settings.get("ALLOWUSERPASSWORDCHANGE");
            if (null != allowChangePasswordStr)
            {
                passwordChangePolicy = parseAllowChangePassword(allowChangePasswordStr);
            }

            // Both warning settings go in as raw text, null when absent, for
            // PasswordExpiryWarningPolicy to read.
            PasswordExpiryWarningPolicy expiryWarningPolicy = new PasswordExpiryWarningPolicy(
                (string)settings.get("SHOWPASSWORDEXPIRYWARNING"), (string)settings.get("PASSWORDEXPIRYWARNINGPERIOD"));

            return new AGAuthPoint(promptPassword, url, authMethod, passwordChangePolicy, expiryWarningPolicy);
        }

        /// <summary>
        /// The two-factor method named by ADDITIONALEXPLICITAUTHENTICATION (SecurID, SafeWord or
        /// RADIUS, in any case); null when it is absent, blank or "None".
        /// </summary>
        private static TwoFactorAuthMethod buildTwoFactor(java.util.Map settings)
        {
            string name = (string)settings.get("ADDITIONALEXPLICITAUTHENTICATION");
            // Two-factor authentication is off only for an absent or blank value or for "None" in
            // any case; other names are compared after trimming.
            if (Strings.isEmptyOrWhiteSpace(name) || "None".Equals(name.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            name = name.Trim();

            // The names match in any case, so "securid" selects SecurID. Only its two options are
            // read, and each one that is absent keeps the object's default.
            if (SecurIDAuth.NAME.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                SecurIDAuth securID = new SecurIDAuth();
                string passwordIntegration = (string)settings.get("TWOFACTORPASSWORDINTEGRATION");
                if (null != passwordIntegration)
                {
                    securID.setUsePasswordIntegration(parseOnOff(passwordIntegration, "TwoFactorPasswordIntegration"));
                }
                string fullyQualified = (string)settings.get("TWOFACTORUSEFULLYQUALIFIEDUSERNAMES");
                if (null != fullyQualified)
                {
                    securID.setUseFullyQualifiedUsernames(parseOnOff(fullyQualified, "TwoFactorUseFullyQualifiedUserNames"));
                }
                return securID;
            }

            if (SafeWordAuth.NAME.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                // SafeWord reads no further settings.
                return new SafeWordAuth();
            }

            if (RADIUSAuth.NAME.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                RADIUSAuth radius = new RADIUSAuth();

                // At least one server, "host" or "host:port".
                java.util.List servers = parseStringList((string)settings.get("RADIUSSERVERS"));
                // RADIUS needs at least one server. An entry without a port gets 1812, so "rad1"
                // becomes rad1:1812 while "rad2:1645" keeps 1645, and the first bad entry stops
                // the build.
                if (servers.isEmpty())
                {
                    throw new ConfigurationException("NoRadiusServer");
                }
                java.util.Iterator it = servers.iterator();
                while (it.hasNext())
                {
                    radius.addServer(parseServiceAddress((string)it.next(), DEFAULT_RADIUS_PORT));
                }

                string requestTimeout = (string)settings.get("RADIUSREQUESTTIMEOUT");
                if (null != requestTimeout)
                {
                    int t = parseInteger(requestTimeout, "InvalidTimeout");
                    // The request timeout must be 1 or more; it shares the InvalidTimeout key with
                    // the global TIMEOUT setting.
                    if (t < 1)
                    {
                        throw new ConfigurationException("InvalidTimeout", requestTimeout);
                    }
                    radius.setRequestTimeout(t);
                }

                string loadBalancing = (string)settings.get("ENABLERADIUSSERVERLOADBALANCING");
                if (null != loadBalancing)
                {
                    radius.setLoadBalancingEnabled(parseOnOff(loadBalancing, "EnableRadiusServerLoadBalancing"));
                }

                string bypassDuration = (string)settings.get("BYPASSFAILEDRADIUSSERVERDURATION");
                if (null != bypassDuration)
                {
                    // As for ticket authorities, 0 is an accepted bypass duration.
                    radius.setFailedServerDuration(parseNonNegative(bypassDuration, "InvalidBypassDuration"));
                }

                return radius;
            }

            // Any other name is reported trimmed, so an unknown method fails the load instead of
            // being ignored.
            throw new ConfigurationException("UnrecognizedAdditionalExplicitAuthMethod", name);
        }
    }
}

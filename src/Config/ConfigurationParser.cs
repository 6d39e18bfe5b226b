/*
 * Turns a flat map of setting names to string values into a filled configuration object, either
 * for the web interface site (buildWIConfiguration) or for the PNA site (buildPNAConfiguration).
 * Each entry point creates the top-level object, hands it the raw map, and then calls a series of
 * build methods; most of them read their own keys from the map and fill one sub-configuration
 * owned by that top-level object. The build methods pass single values to small parse methods that
 * trim, upper-case and match fixed words, and invalid values stop the build with a
 * ConfigurationException whose message key matches a constant in MSGKEY. Some build steps read
 * what earlier steps wrote, so the call order in the two entry points matters.
 */
using System;
using System.Collections;
using System.IO;
using com.obrotro.wi.config;
using com.obrotro.wi.config.auth;
using com.obrotro.wi.config.client;
using com.obrotro.wi.types;
using com.obrotro.wing.config;
using com.obrotro.wing.client;
using com.obrotro.wing.types;
using com.obrotro.wing.util;
using com.obrotro.wi.util;

namespace com.obrotro.wi.config
{
    public partial class ConfigurationParser
    {


        // Can't make instances.
        private ConfigurationParser()
        {
        }

        /// <summary>
        /// Builds the web interface configuration from the settings map. The order of the build
        /// calls is significant: the UI configuration must be filled before the application tabs
        /// are checked, the client deployment configuration must exist before the access method
        /// step may reset its enabled clients, and the global client types are set last because
        /// they depend on the access methods parsed just before.
        /// </summary>
        public static WIConfiguration buildWIConfiguration(java.util.Map settings)
        {
            // A null map is rejected at once with the NullSettings key, before any object is
            // created, so none of the build steps needs its own null check on the map.
            if (null == settings)
            {
                throw new ConfigurationException("NullSettings");
            }
            WIConfiguration wiConfiguration = new WIConfiguration();
            // The raw map is handed to the configuration object before any parsing, so it is
            // attached even when a later build step throws.
            wiConfiguration.setSettings(settings);

            buildDiagnosticLoggerConfiguration(wiConfiguration.getDiagnosticLoggerConfiguration(), settings);
            buildWISettings(wiConfiguration, settings);
            buildGlobalConfiguration(wiConfiguration, settings);
            buildDMZRoutingPolicy(wiConfiguration.getDMZRoutingPolicy(), settings);
            buildClientProxyPolicy(wiConfiguration.getClientProxyPolicy(), settings);
            buildAuthenticationConfiguration(wiConfiguration.getAuthenticationConfiguration(), settings);
            // Unlike the other steps, the farm parser receives the whole configuration object
            // rather than one sub-configuration, together with the same settings map.
            FarmConfigurationParser.buildFarmConfiguration(wiConfiguration, settings);
            buildClearTypeRemotingConfiguration(wiConfiguration.getClearTypeRemotingConfiguration(), settings);
            buildClientConnectionConfiguration(wiConfiguration.getClientConnectionConfiguration(), settings);
            // Must run before buildAppAccessMethodConfiguration, which may clear the clients
            // enabled here and replace them with the local client only.
            buildClientDeploymentConfiguration(wiConfiguration.getClientDeploymentConfiguration(), settings);
            buildBrandingConfiguration(wiConfiguration.getBrandingConfiguration(), settings);
            buildLocalisedTextConfiguration(wiConfiguration.getLocalisedTextConfiguration(), settings);
            // Fills the UI configuration that buildApplistTabConfiguration later adds access point
            // tabs to, so this call has to stay ahead of the tab step.
            buildWIUIConfiguration(wiConfiguration.getUIConfiguration(), settings);
            buildWorkspaceControlConfiguration(wiConfiguration.getWorkspaceControlConfiguration(), settings);
            buildAccountSelfServiceConfiguration(wiConfiguration.getAccountSelfServiceConfiguration(), settings);
            // The client deployment configuration is passed in so that enabling both STREAMING and
            // REMOTE can override the LAUNCHCLIENTS choice made above.
            buildAppAccessMethodConfiguration(wiConfiguration.getAppAccessMethodConfiguration(), wiConfiguration.getClientDeploymentConfiguration(), settings);
            // The hash is computed from the whole settings map, not from the parsed objects, so
            // any change to any key or value changes its input.
            buildHash(wiConfiguration, settings);

            // tab config needs to know about the web interface configuration but not about the PNA configuration
            buildApplistTabConfiguration(
                wiConfiguration.getUIConfiguration(),
                wiConfiguration.getLocalisedTextConfiguration(),
                settings);
            // Desktop appliance settings are read after the tabs; no other step in this method
            // reads the result.
            buildDesktopApplianceConfiguration(wiConfiguration.getDesktopApplianceConfiguration(), settings);

            // finish off GlobalConfiguration configuration.
            setGlobalConfigurationClientTypes(wiConfiguration.getGlobalConfig(), wiConfiguration.getAppAccessMethodConfiguration().getAppAccessMethods());

            // Reaching this point means every build step ran without throwing; a
            // ConfigurationException from any step leaves the caller with no configuration at all.
            return wiConfiguration;
        }

        /// <summary>
        /// Builds the PNA configuration from the same kind of settings map, using a smaller set of
        /// build steps than the web interface path and sharing the generic ones (global, farm,
        /// routing, proxy, authentication, access methods) with it.
        /// </summary>
        public static PNAConfiguration buildPNAConfiguration(java.util.Map settings)
        {
            if (null == settings)
            {
                throw new ConfigurationException("NullSettings");
            }

            PNAConfiguration pnaConfiguration = new PNAConfiguration();
            pnaConfiguration.setSettings(settings);

            // The PNA change-password method is read first; it only sets a value when
            // PNACHANGEPASSWORDMETHOD is present.
            buildPNAChangePasswordMethodConfiguration(pnaConfiguration, settings);
            buildDiagnosticLoggerConfiguration(pnaConfiguration.getDiagnosticLoggerConfiguration(), settings);
            buildGlobalConfiguration(pnaConfiguration, settings);
            FarmConfigurationParser.buildFarmConfiguration(pnaConfiguration, settings);
            buildClearTypeRemotingConfiguration(pnaConfiguration.getClearTypeRemotingConfiguration(), settings);
            buildDMZRoutingPolicy(pnaConfiguration.getDMZRoutingPolicy(), settings);
            buildClientProxyPolicy(pnaConfiguration.getClientProxyPolicy(), settings);
            buildAuthenticationConfiguration(pnaConfiguration.getAuthenticationConfiguration(), settings);
            // The PNA configuration has no client deployment configuration, so null is passed and
            // the streaming-plus-remote client reset in buildAppAccessMethodConfiguration is
            // skipped.
            buildAppAccessMethodConfiguration(pnaConfiguration.getAppAccessMethodConfiguration(), null, settings);


            // finish off GlobalConfiguration configuration.
            setGlobalConfigurationClientTypes(pnaConfiguration.getGlobalConfig(), pnaConfiguration.getAppAccessMethodConfiguration().getAppAccessMethods());

            // As in the web interface path, the client types are set only after the access methods
            // have been parsed, and the configuration is returned only if no step threw.
            return pnaConfiguration;
        }

        /// <summary>
        /// Reads APPTAB1 up to APPTAB&lt;Tabs_MaxNo&gt; and adds one access point tab per non-blank
        /// value, in key order. Accepted layouts are: no tabs at all (the three defaults are
        /// added), exactly one AllResources tab, or exactly three tabs without AllResources. For
        /// example APPTAB1=Desktops, APPTAB2=Applications, APPTAB3=Content is accepted;
        /// APPTAB1=AllResources, APPTAB2=Content is rejected because AllResources must stand alone.
        /// </summary>
        public static void buildApplistTabConfiguration(
            WIUIConfiguration uiCfg,
            LocalisedTextConfiguration l10nCfg,
            java.util.Map settings)
        {
            // Holds the unique names of tabs already added, so a second occurrence of the same tab
            // under a different APPTAB number is detected.
            ArrayList usedTabNames = new ArrayList();
            const string tabKeyPrefix = "APPTAB"; // handled in upper case - internal only!
            // Set when an AllResources tab is seen; together with enabledAppTabs it decides
            // whether the final combination is legal.
            bool allResourcesUsed = false;
            int enabledAppTabs = 0;
            // Passed as the message arguments of InvalidAppTabCombination so the error can list
            // the accepted tab names.
            string[] validTabNames = new string[] { "AllResources", "Applications", "Desktops", "Content" };
            // The index starts at 1, so the keys read are APPTAB1 to APPTAB<Tabs_MaxNo>; gaps are
            // allowed because blank or missing entries are simply skipped.
            for (int i = 1; i <= ConfigurationKeys.Tabs_MaxNo; ++i)
            {
                ApplistTabConfig curTab = null;
                // Builds the key by appending the index to the upper-case prefix, for example
                // APPTAB2 when i is 2.
                String curTabKey = tabKeyPrefix + i;
                string value = (string)settings.get(curTabKey);
                // Missing and whitespace-only values are skipped without error, so an empty APPTAB
                // slot does not count as a tab.
                if (null == value || value.Trim().Length == 0) continue;
                value = value.Trim();

                // Tab names are matched without regard to case, so "applications" and
                // "APPLICATIONS" both select the APPS tab.
                if (value.Equals("Applications", StringComparison.CurrentCultureIgnoreCase))
                {
                    curTab = ApplistTabConfig.APPS;
                }
                else if (value.Equals("Desktops", StringComparison.CurrentCultureIgnoreCase))
                {
                    curTab = ApplistTabConfig.DESKTOPS;
                }
                else if (value.Equals("Content", StringComparison.CurrentCultureIgnoreCase))
                {
                    curTab = ApplistTabConfig.CONTENT;
                }
                else if (value.Equals("AllResources", StringComparison.CurrentCultureIgnoreCase))
                {
                    curTab = ApplistTabConfig.ALL_RESOURCES;
                    allResourcesUsed = true;
                }

                // An unknown tab name is reported with both the key and the trimmed value, for
                // example APPTAB2 and "Apps".
                if (curTab == null)
                {
                    throw new ConfigurationException("InvalidAppTabIdentifier", new String[] { curTabKey, value });
                }
                // With three fixed names besides AllResources and duplicates rejected here, the
                // only three-tab set that passes the final check is Applications, Desktops and
                // Content in some order.
                if (usedTabNames.Contains(curTab.getUniqueName()))
                {
                    throw new ConfigurationException("InvalidAppTabCombination", validTabNames);
                }

                // Tabs are added to the UI configuration as they are read, before the combination
                // check below, so they are already in place when that check throws.
                uiCfg.addAccessPointTab(curTab);
                usedTabNames.Add(curTab.getUniqueName());
                enabledAppTabs++;
            }

            // When no APPTAB key has a usable value, the three default tabs are added in the order
            // APPS, DESKTOPS, CONTENT.
            if (usedTabNames.Count == 0) // nothing defined in user settings - use default
            {
                uiCfg.addAccessPointTab(ApplistTabConfig.APPS);
                uiCfg.addAccessPointTab(ApplistTabConfig.DESKTOPS);
                uiCfg.addAccessPointTab(ApplistTabConfig.CONTENT);
            }
            else if ((allResourcesUsed && enabledAppTabs != 1) || (!allResourcesUsed && enabledAppTabs != 3))
            {
                // Worked cases: AllResources alone gives allResourcesUsed true and a count of 1,
                // which passes; Applications and Desktops alone give a count of 2 without
                // AllResources, which fails; AllResources plus Content gives a count of 2 with
                // AllResources, which fails.
                throw new ConfigurationException("InvalidAppTabCombination", validTabNames);
            }
        }

        /// <summary>
        /// Sets how client connections are routed from ALTERNATEADDRESS: OFF or missing gives a
        /// default route that does not use the alternate address, ON gives one that does, and
        /// MAPPED reads CLIENTADDRESSMAP as subnet and route pairs. Any other value throws
        /// InvalidAlternateAddress with that value.
        /// </summary>
        public static void buildDMZRoutingPolicy(ConnectionRoutingPolicy crp, java.util.Map settings)
        {
            string value = (string)settings.get("ALTERNATEADDRESS");

            // A missing ALTERNATEADDRESS key is treated exactly like OFF, and the match ignores
            // case.
            if (null == value || value.Equals("OFF", StringComparison.CurrentCultureIgnoreCase))
            {
                crp.setDefault(new SimpleConnectionRoute(false /* always use virt IP */));
            }
            else if (value.Equals("ON", StringComparison.CurrentCultureIgnoreCase))
            {
                crp.setDefault(new SimpleConnectionRoute(true /*alternate address*/));
            }
            else if (value.Equals("MAPPED", StringComparison.CurrentCultureIgnoreCase))
            {
                // The pairs in CLIENTADDRESSMAP are only read when the mode is MAPPED.
                string subnetMap = (string)settings.get("CLIENTADDRESSMAP");
                if (null == subnetMap)
                {
                    // MAPPED with no CLIENTADDRESSMAP returns without setting a default route or
                    // adding any rule, leaving the policy as it was.
                    return;
                }

                String[] segments = Strings.split(subnetMap, ',');
                // The list must hold complete pairs; for example "A,NORMAL,*" gives three segments
                // and throws ClientAddressMapError.
                if (segments.Length % 2 != 0)
                {
                    throw new ConfigurationException("ClientAddressMapError");
                }

                // Read alternating pairs of subnet definitions and resulting connection routes.
                for (int i = 0; i < segments.Length; i += 2)
                {
                    string subnet = segments[i].Trim();
                    // The route type is trimmed and upper-cased, so it can then be compared with
                    // plain case-sensitive Equals against the fixed upper-case words.
                    string type = segments[i + 1].Trim().ToUpper();

                    ConnectionRoute route;
                    if (type.Equals("NORMAL"))
                    {
                        route = new SimpleConnectionRoute(false);
                    }
                    else if (type.Equals("ALTERNATE"))
                    {
                        route = new SimpleConnectionRoute(true);
                    }
                    else if (type.Equals("TRANSLATED"))
                    {
                        // SERVERADDRESSMAP is only needed when at least one pair uses TRANSLATED;
                        // its absence then throws NoServerAddressMap.
                        string transMap = (string)settings.get("SERVERADDRESSMAP");
                        if (null == transMap)
                        {
                            throw new ConfigurationException("NoServerAddressMap");
                        }

                        // Each TRANSLATED pair parses SERVERADDRESSMAP again, so each such pair
                        // gets its own translation map object built from the same text.
                        route = parseAddressTranslationMap(transMap);

                    }
                    else if (type.StartsWith("SG"))
                    {
                        // Any route type that starts with SG is handed, together with the whole
                        // settings map, to buildSGRoute, which receives the full upper-cased word.
                        route = buildSGRoute(settings, type);
                    }
                    else
                    {
                        throw new ConfigurationException("UnrecognizedConnRoute");
                    }

                    // A "*" subnet sets the default route instead of adding a rule; if "*" appears
                    // more than once, the last one wins.
                    if (subnet.Equals("*"))
                    {
                        crp.setDefault(route);
                    }
                    else
                    {
                        // A subnet that parseAddressCondition cannot turn into a condition
                        // (returns null) is rejected with InvalidSubnet.
                        AddressCondition cond = parseAddressCondition(subnet);
                        if (null == cond)
                        {
                            throw new ConfigurationException("InvalidSubnet");
                        }

                        ConnectionRoutingRule rule = new ConnectionRoutingRule();
                        rule.setCondition(cond);
                        rule.setResult(route);
                        // Rules are appended in the order of the pairs in CLIENTADDRESSMAP, so the
                        // rule order follows the settings text.
                        crp.appendRule(rule);
                    }
                }
            }
            else
            {
                throw new ConfigurationException("InvalidAlternateAddress", value);
            }
        }

        /// <summary>
        /// Reads CLIENTPROXY as a list of subnet, proxy type and proxy address triples. "*" as the
        /// subnet sets the default proxy, and every other subnet adds a rule in list order. For
        /// example "*,SOCKS,host:1080" sets a SOCKS default, while "*,NONE,-" sets a proxy
        /// specification with no address.
        /// </summary>
        public static void buildClientProxyPolicy(ClientProxyPolicy cpp, java.util.Map settings)
        {
            string value = (string)settings.get("CLIENTPROXY");
            // With no CLIENTPROXY key the policy is left untouched.
            if (null == value)
            {
                return;
            }

            String[] segments = Strings.split(value, ',');
            // Only complete triples are accepted; a value with five segments throws
            // ClientProxyMapError.
            if (segments.Length % 3 != 0)
            {
                throw new ConfigurationException("ClientProxyMapError");
            }

            // Read triples of subnet definitions, proxy types and proxy addresses.
            for (int i = 0; i < segments.Length; i += 3)
            {
                string subnet = segments[i].Trim();
                // The proxy type segment is passed untrimmed because parseProxyType trims and
                // upper-cases it itself.
                ProxyType proxyType = parseProxyType(segments[i + 1]);
                string addr = segments[i + 2].Trim();

                ProxySpecification spec;
                // Only SOCKS and SECURE (mapped to HTTPS by parseProxyType) carry an address; for
                // the other types the third segment is read but not used.
                if (proxyType == ProxyType.SOCKS || proxyType == ProxyType.HTTPS)
                {
                    // A single "-" is the placeholder for "no address"; it is accepted for the
                    // other types but rejected here because these two types need a real address.
                    if (addr.Equals("-"))
                    {
                        throw new ConfigurationException("NoProxyAddress");
                    }

                    ServiceAddress proxyAddr = parseServiceAddress(addr);
                    spec = new DirectProxySpecification(proxyType, proxyAddr);
                }
                else
                {
                    spec = new SimpleProxySpecification(proxyType);
                }

                // As with routing, a later "*" triple replaces the default set by an earlier one.
                if (subnet.Equals("*"))
                {
                    cpp.setDefault(spec);
                }
                else
                {
                    AddressCondition cond = parseAddressCondition(subnet);
                    // Unlike buildDMZRoutingPolicy, this path passes the parsed condition on
                    // without checking it for null.
                    ClientProxyRule rule = new ClientProxyRule(cond, spec);
                    cpp.appendRule(rule);
                }
            }
        }

        /// <summary>
        /// Sets ClearType remoting only when ALLOWFONTSMOOTHING is present; the value must be ON or
        /// OFF, otherwise parseOnOff throws.
        /// </summary>
        public static void buildClearTypeRemotingConfiguration(ClearTypeRemotingConfiguration ctrConfig, java.util.Map settings)
        {
            // Get Clear Type Remoting
            string allowClearTypeRemoting = (string)settings.get("ALLOWFONTSMOOTHING");
            if (null != allowClearTypeRemoting)
            {
                ctrConfig.setAllowClearTypeRemoting(parseOnOff(allowClearTypeRemoting));
            }
        }

        /// <summary>
        /// Fills the client connection defaults and the "allow customize" flags. Optional keys are
        /// applied only when present. Audio quality, printer mapping and colour depth may only be
        /// set while the bandwidth profile is CUSTOM, so the profile is resolved first and the
        /// later checks read it back from the configuration.
        /// </summary>
        public static void buildClientConnectionConfiguration(ClientConnectionConfiguration cfg, java.util.Map settings)
        {
            // Get Virtual COM
            string virtualCOMStr = (string)settings.get("ENABLEVIRTUALCOMPORTEMULATION");
            if (null != virtualCOMStr)
            {
                cfg.setVirtualCOMEnabled(parseOnOff(virtualCOMStr));
            }

            // Get Bandwidth profile
            string profileStr = (string)settings.get("DEFAULTBANDWIDTHPROFILE");
            BandwidthProfilePreference bwProfilePref;
            if (null != profileStr)
            {
                // An unknown profile name makes fromString return null, which is turned into
                // UnknownBandwidthProfile carrying the raw value.
                bwProfilePref = BandwidthProfilePreference.fromString(profileStr);
                if (bwProfilePref == null)
                {
                    throw new ConfigurationException("UnknownBandwidthProfile", profileStr);
                }
                cfg.setDefaultBandwidthProfile(bwProfilePref);
            }
            else
            {
                // With no DEFAULTBANDWIDTHPROFILE the profile becomes CUSTOM, which is what lets
                // the audio, printer and colour settings below be given on their own.
                cfg.setDefaultBandwidthProfile(BandwidthProfilePreference.CUSTOM);
            }

            // Get allow customize bandwidth.
            string allowCustomizeBwStr = (string)settings.get("ALLOWBANDWIDTHSELECTION");
            if (null != allowCustomizeBwStr)
            {
                cfg.setAllowCustomizeBandwidth(parseOnOff(allowCustomizeBwStr));
            }

            // Get Audio
            string audioStr = (string)settings.get("DEFAULTAUDIOQUALITY");
            if (null != audioStr)
            {
                // Setting audio quality together with a non-CUSTOM profile is rejected, and the
                // message names DefaultAudioQuality as the conflicting setting.
                if (cfg.getDefaultBandwidthProfile() != BandwidthProfilePreference.CUSTOM)
                {
                    throw new ConfigurationException("InvalidBandwidthConfiguration", "DefaultAudioQuality");
                }
                AudioQualityPreference audioQualityPref = AudioQualityPreference.fromString(audioStr);
                if (audioQualityPref == null)
                {
                    throw new ConfigurationException("UnknownAudioQualitySetting", audioStr);
                }
                cfg.setDefaultAudioQuality(audioQualityPref);
            }

            // Get allow customize Audio.
            string allowCustomizeSoundStr = (string)settings.get("ALLOWCUSTOMIZEAUDIO");
            if (null != allowCustomizeSoundStr)
            {
                cfg.setAllowCustomizeAudio(parseOnOff(allowCustomizeSoundStr));
            }

            // Get Printer Mapping
            string printerMappingStr = (string)settings.get("DEFAULTPRINTERMAPPING");
            if (null != printerMappingStr)
            {
                // The same profile rule as for audio: a fixed profile and an explicit printer
                // mapping cannot be combined.
                if (cfg.getDefaultBandwidthProfile() != BandwidthProfilePreference.CUSTOM)
                {
                    throw new ConfigurationException("InvalidBandwidthConfiguration", "DefaultPrinterMapping");
                }
                cfg.setDefaultPrinterMapping(parseOnOff(printerMappingStr));
            }

            // Get allow customize printer mapping.
            string allowCustomizePrinterMappingStr = (string)settings.get("ALLOWCUSTOMIZECLIENTPRINTERMAPPING");
            if (null != allowCustomizePrinterMappingStr)
            {
                cfg.setAllowCustomizePrinterMapping(parseOnOff(allowCustomizePrinterMappingStr));
            }

            //Get Allow customization of Special folder
            string allowCustomizeSpecialFoldersStr = (string)settings.get("ALLOWCUSTOMIZESPECIALFOLDERREDIRECTION");
            if (null != allowCustomizeSpecialFoldersStr)
            {
                // This and the next key pass their setting name to parseOnOff so a bad value is
                // reported with the key, unlike the one-argument calls above.
                cfg.setAllowCustomizeSpecialFolderRedirection(parseOnOff(allowCustomizeSpecialFoldersStr, "AllowCustomizeSpecialFolderRedirection"));
            }

            // Get set Special folder
            string specialFoldersStr = (string)settings.get("SPECIALFOLDERREDIRECTION");
            if (null != specialFoldersStr)
            {
                cfg.setSpecialFolderRedirectionEnabled(parseOnOff(specialFoldersStr, "SpecialFolderRedirection"));
            }

            // Get allow customize Virtual COM.
            string allowCustomizeCOMStr = (string)settings.get("ALLOWCUSTOMIZEVIRTUALCOMPORTEMULATION");
            if (null != allowCustomizeCOMStr)
            {
                cfg.setAllowCustomizeVirtualCOM(parseOnOff(allowCustomizeCOMStr));
            }

            // Get Colors
            string colorsStr = (string)settings.get("DEFAULTCOLORDEPTH");
            ColorDepthPreference colorDepthPref;
            if (null != colorsStr)
            {
                // Colour depth follows the same CUSTOM-only rule; the profile check comes before
                // the value is parsed, so an invalid colour depth under a fixed profile reports
                // the bandwidth conflict first.
                if (cfg.getDefaultBandwidthProfile() != BandwidthProfilePreference.CUSTOM)
                {
                    throw new ConfigurationException("InvalidBandwidthConfiguration", "DefaultColorDepth");
                }
                colorDepthPref = ColorDepthPreference.fromString(colorsStr);
                if (colorDepthPref == null)
                {
                    throw new ConfigurationException("UnknownColorDepthSetting", colorsStr);
                }
                cfg.setDefaultColorDepth(colorDepthPref);
            }

            // Get allow customize Colors.
            string allowCustomizeWinColorStr = (string)settings.get("ALLOWCUSTOMIZEWINCOLOR");
            if (null != allowCustomizeWinColorStr)
            {
                cfg.setAllowCustomizeWinColor(parseOnOff(allowCustomizeWinColorStr));
            }

            // Get default window size
            string windowSizeStr = (string)settings.get("DEFAULTWINDOWSIZE");
            AppDisplaySizePreference sizeTypePref;
            if (null != windowSizeStr)
            {
                // Window size is not tied to the bandwidth profile and may be set with any
                // profile.
                sizeTypePref = AppDisplaySizePreference.fromString(windowSizeStr);
                if (sizeTypePref == null)
                {
                    throw new ConfigurationException("UnknownWindowSize", windowSizeStr);
                }
                cfg.setDefaultWindowSize(sizeTypePref);
            }

            // Get allow customize window size.
            string allowCustomizeWinSizeStr = (string)settings.get("ALLOWCUSTOMIZEWINSIZE");
            if (null != allowCustomizeWinSizeStr)
            {
                cfg.setAllowCustomizeWinSize(parseOnOff(allowCustomizeWinSizeStr));
            }

            // Get allow customize key pass through.
            string allowCustomizeKeyPassThruStr = (string)settings.get("ALLOWCUSTOMIZETRANSPARENTKEYPASSTHROUGH");
            if (null != allowCustomizeKeyPassThruStr)
            {
                cfg.setAllowCustomizeKeyPassthrough(parseOnOff(allowCustomizeKeyPassThruStr));
            }

            // Get Key pass through.
            string keyPassthruStr = (string)settings.get("TRANSPARENTKEYPASSTHROUGH");
            if (null != keyPassthruStr)
            {
                // Accepts LOCAL, REMOTE or FULLSCREENONLY in any case; other values throw
                // InvalidKeyPassthroughOption.
                cfg.setKeyPassthrough(parseKeyPassthrough(keyPassthruStr));
            }
        }

        /// <summary>
        /// Fills the client deployment configuration: legacy and wizard flags, which client types
        /// may be launched, the Java client packages, one package configuration per platform key,
        /// the default client URL and the Java fallback mode.
        /// </summary>
        public static void buildClientDeploymentConfiguration(ClientDeploymentConfiguration cfg, java.util.Map settings)
        {
            // Get legacy ICA client choice
            string legacyClientSupport = (string)settings.get("ENABLELEGACYICACLIENTSUPPORT");
            if (null != legacyClientSupport)
            {
                cfg.setLegacyClientSupportEnabled(parseOnOff(legacyClientSupport));
            }

            // Wizard mode
            string wizardAuto = (string)settings.get("ENABLEWIZARDAUTOMODE");
            if (null != wizardAuto)
            {
                cfg.setEnableClientWizardAuto(parseOnOff(wizardAuto));
            }

            // Get allow customise client packages.
            string allowCustomizeClientPackages = (string)settings.get("ALLOWCUSTOMIZEJAVACLIENTPACKAGES");
            if (null != allowCustomizeClientPackages)
            {
                cfg.setAllowCustomizeJavaPackages(parseOnOff(allowCustomizeClientPackages));
            }

            // Upgrade clients at login?
            string upgradeClientsAtLogin = (string)settings.get("UPGRADECLIENTSATLOGIN");
            if (null != upgradeClientsAtLogin)
            {
                cfg.setUpgradeClientsAtLogin(parseOnOff(upgradeClientsAtLogin));
            }

            // Show client install caption
            string showInstallCaption = (string)settings.get("SHOWCLIENTINSTALLCAPTION");
            if (null != showInstallCaption)
            {
                cfg.setShowInstallCaption(parseInstallCaptionState(showInstallCaption));
            }

            // Get Launch Clients
            string launchClients = (string)settings.get("LAUNCHCLIENTS");
            if (null != launchClients)
            {
                // Collects the parsed client types only to test membership; the order and any
                // repeats in LAUNCHCLIENTS do not reach the configuration.
                ArrayList types = new ArrayList(3);
                String[] subList = Strings.split(launchClients, ',');

                for (int i = 0; i < subList.Length; i++)
                {
                    // Each entry is parsed on its own, so a single unknown entry such as
                    // "ICA-NATIVE" aborts the whole build with InvalidClientType.
                    types.Add(parseMPSClientType(subList[i]));
                }

                // Clients are enabled in the fixed order LOCAL_ICA, JAVA, EMBEDDED_RDP whatever
                // the list order; "ICA-JAVA,ICA-LOCAL,ICA-JAVA" enables LOCAL_ICA then JAVA, each
                // once.
                if (types.Contains(MPSClientType.LOCAL_ICA))
                {
                    cfg.addEnabledClient(MPSClientType.LOCAL_ICA);
                }

                if (types.Contains(MPSClientType.JAVA))
                {
                    cfg.addEnabledClient(MPSClientType.JAVA);
                }

                if (types.Contains(MPSClientType.EMBEDDED_RDP))
                {
                    cfg.addEnabledClient(MPSClientType.EMBEDDED_RDP);
                }
            }
            else
            {
                // With no LAUNCHCLIENTS key only the local client is enabled.
                cfg.addEnabledClient(MPSClientType.LOCAL_ICA);
            }

            // Get Java Client
            cfg.setJavaClientConfig(buildJavaClient(settings));

            //  General client package environment stuff, one setting per platform:
            //  CLIENTSTREAMINGWIN32
            //  CLIENTICAWIN32
            //  CLIENTICASOLARISSPARC
            //  CLIENTICASOLARISX86
            //  CLIENTICALINUXX86
            //  CLIENTICAIBMAIX
            //  CLIENTICAHPUXUNIX
            //  CLIENTICAMAC

            // Get Client Options
            string clientStreamingWin32 = (string)settings.get("CLIENTSTREAMINGWIN32");
            // Each platform value is passed on as read, including null when the key is missing, so
            // addClientPackageConfig receives every platform whether or not it was configured.
            addClientPackageConfig(cfg, clientStreamingWin32, ClientPlatform.STREAMING_WIN32);


            string clientIcaWin32 = (string)settings.get("CLIENTICAWIN32");
            addClientPackageConfig(cfg, clientIcaWin32, ClientPlatform.WIN32);

            string clientIcaSolarisSparc = (string)settings.get("CLIENTICASOLARISSPARC");
            addClientPackageConfig(cfg, clientIcaSolarisSparc, ClientPlatform.SOLARIS_SPARC);

            string clientIcaSolarisX86 = (string)settings.get("CLIENTICASOLARISX86");
            addClientPackageConfig(cfg, clientIcaSolarisX86, ClientPlatform.SOLARIS_X86);

            string clientIcaLinuxX86 = (string)settings.get("CLIENTICALINUXX86");
            addClientPackageConfig(cfg, clientIcaLinuxX86, ClientPlatform.LINUX);

            string clientIcaIBMAIX = (string)settings.get("CLIENTICAIBMAIX");
            addClientPackageConfig(cfg, clientIcaIBMAIX, ClientPlatform.IBM_AIX);

            string clientIcaHpUx = (string)settings.get("CLIENTICAHPUXUNIX");
            addClientPackageConfig(cfg, clientIcaHpUx, ClientPlatform.HP_UX);

            string clientIcaMac = (string)settings.get("CLIENTICAMAC");
            addClientPackageConfig(cfg, clientIcaMac, ClientPlatform.MAC);
           
            // Get Client default Web Page
            string clientDefaultUrl = (string)settings.get("CLIENTDEFAULTURL");
            // The client default URL is stored as given, without trimming or URL checks, unlike
            // the branding URLs.
            if (clientDefaultUrl != null)
            {
                cfg.setClientDefaultUrl(clientDefaultUrl);
            }

            // Global Java Fallback:
            String globalJavaFallbackString = (String)settings.get("JAVAFALLBACKMODE");
            if (globalJavaFallbackString != null)
            {
                // An unrecognised fallback mode makes fromString return null and is reported as
                // InvalidJavaFallback with the raw text.
                JavaFallbackMode mode = JavaFallbackMode.fromString(globalJavaFallbackString);
                if (mode != null)
                {
                    cfg.setJavaFallbackMode(mode);
                }
                else
                {
                    throw new ConfigurationException("InvalidJavaFallback", globalJavaFallbackString);
                }
            }
        }

        /// <summary>
        /// Reads the branding settings. URL values are trimmed and must pass
        /// HttpURLChecker.isWellFormed before they are stored, and each URL setting has its own
        /// error key; the colour values are only trimmed.
        /// </summary>
        public static void buildBrandingConfiguration(BrandingConfiguration cfg, java.util.Map settings)
        {
            // Heading home page
            string hpUrl = (string)settings.get("HEADINGHOMEPAGE");
            if (null != hpUrl)
            {
                // Trimming happens before the check, so surrounding spaces are neither rejected
                // nor stored.
                hpUrl = hpUrl.Trim();
                if (!HttpURLChecker.isWellFormed(hpUrl))
                {
                    throw new ConfigurationException("InvalidHeadingHomePageURL", hpUrl);
                }
                cfg.setHeadingHomePageURL(hpUrl);
            }

            // Heading image home page
            string imageUrl = (string)settings.get("HEADINGIMAGE");
            if (null != imageUrl)
            {
                imageUrl = imageUrl.Trim();
                if (!HttpURLChecker.isWellFormed(imageUrl))
                {
                    throw new ConfigurationException("InvalidHeadingImageURL", imageUrl);
                }
                cfg.setHeadingImageURL(imageUrl);
            }

            // Compact Page Image
            string compactPageImageUrl = (string)settings.get("COMPACTHEADERIMAGE");
            if (null != compactPageImageUrl)
            {
                compactPageImageUrl = compactPageImageUrl.Trim();
                if (!HttpURLChecker.isWellFormed(compactPageImageUrl))
                {
                    // A bad compact header image URL is reported with the same
                    // InvalidHeadingImageURL key as the heading image.
                    throw new ConfigurationException("InvalidHeadingImageURL", compactPageImageUrl);
                }
                cfg.setCompactHeaderImageURL(compactPageImageUrl);
            }
            
            //Text colour
            string brandingColor = (string)settings.get("BRANDINGCOLOR");

            if (null != brandingColor)
            {
                // Colour strings are stored trimmed but are not checked against any format here.
                cfg.setBrandingColor(brandingColor.Trim());
            }

            // Display Branding Image
            string displayBrandingImages = (string)settings.get("DISPLAYBRANDINGIMAGE");
            if (null != displayBrandingImages)
            {
                // DISPLAYBRANDINGIMAGE must be ON or OFF; it is independent of whether
                // BRANDINGIMAGE is set.
                cfg.setDisplayBrandingImage(parseOnOff(displayBrandingImages));
            }

            // Branding image
            string brandingImageUrl = (string)settings.get("BRANDINGIMAGE");
            if (null != brandingImageUrl)
            {
                brandingImageUrl = brandingImageUrl.Trim();
                if (!HttpURLChecker.isWellFormed(brandingImageUrl))
                {
                    throw new ConfigurationException("InvalidBrandingImageURL", brandingImageUrl);
                }
                cfg.setBrandingImageURL(brandingImageUrl);
            }

            // Header Font Color
            string headerFontColor = (string)settings.get("HEADERFONTCOLOR");
            if (null != headerFontColor)
            {
                cfg.setHeaderFontColor(headerFontColor.Trim());
            }
        }

        /// <summary>
        /// Sets the default custom text locale and then collects every per-language text setting.
        /// Each of the nine prefixes triggers a full scan of the settings keys in
        /// setLocalisedTexts, so the number of localized entries found depends only on the keys
        /// present.
        /// </summary>
        public static void buildLocalisedTextConfiguration(LocalisedTextConfiguration cfg, java.util.Map settings)
        {
            // DefaultCustomTextLocale
            string curLocale = (string)settings.get("DEFAULTCUSTOMTEXTLOCALE");
            // The locale name is trimmed before Locales.fromString converts it.
            if (null != curLocale)
            {
                cfg.setDefaultCustomTextLocale(
                     com.obrotro.wing.util.Locales.fromString(curLocale.Trim()));
            }

            // Each setting key that starts with one of the prefixes below is followed by a
            // language code; its value is stored as the localized text for that language.
            // Welcome Message
            setLocalisedTexts(settings, "WELCOMEMESSAGE_", cfg);

            // Footer text
            setLocalisedTexts(settings, "FOOTERTEXT_", cfg);

            // Login Title
            setLocalisedTexts(settings, "LOGINTITLE_", cfg);

            // Login Syetm Message
            setLocalisedTexts(settings, "LOGINSYSMESSAGE_", cfg);

            // App System Messages
            setLocalisedTexts(settings, "APPSYSMESSAGE_", cfg);

             // App Welcome Message
            setLocalisedTexts(settings, "APPWELCOMEMESSAGE_", cfg);

            // Pre Login Message
            setLocalisedTexts(settings, "PRELOGINMESSAGEBUTTON_", cfg);
            // The three pre-login keys use separate prefixes, so a language can have a button
            // label, text and title set independently.
            setLocalisedTexts(settings, "PRELOGINMESSAGETEXT_", cfg);
            setLocalisedTexts(settings, "PRELOGINMESSAGETITLE_", cfg);
        }

        /// <summary>
        /// Walks every key of the settings map and, for each one that starts with messagePrefix,
        /// takes the rest of the key as the language name. For example, with prefix FOOTERTEXT_ the
        /// key FOOTERTEXT_FR gives the language "FR", whose value is stored as that language's
        /// footer text.
        /// </summary>
        private static void setLocalisedTexts(java.util.Map settings, string messagePrefix, LocalisedTextConfiguration cfg)
        {
            java.util.Iterator keys = settings.keySet().iterator();
            while (keys.hasNext())
            {
                String key = (String)keys.next();
                if (key.StartsWith(messagePrefix))
                {
                    // The language is everything after the prefix, taken as is; a key equal to the
                    // prefix alone gives an empty language string.
                    String lang = key.Substring(messagePrefix.Length);
                    // The value is read again by key and the prefix is passed along so
                    // setLocalizedMessage can choose which localized field to set.
                    setLocalizedMessage(com.obrotro.wing.util.Locales.fromString(lang), (string)settings.get(key), messagePrefix, cfg);
                }
            }
        }


        /// <summary>
        /// Stores one trimmed localized text under the given locale, choosing the target field by
        /// exact match on the key prefix. A prefix that matches none of the nine branches is
        /// ignored.
        /// </summary>
        private static void setLocalizedMessage(java.util.Locale currentLocale, String localizedText, string messageKeyPrefix, LocalisedTextConfiguration cfg)
        {
            // Values are stored trimmed, so leading and trailing spaces in a message setting are
            // dropped.
            localizedText = localizedText.Trim();
            if (messageKeyPrefix.Equals("WELCOMEMESSAGE_"))
            {
                cfg.setLocalizedWelcomeMessage(currentLocale, localizedText);
            }
            else if (messageKeyPrefix.Equals("FOOTERTEXT_"))
            {
                cfg.setLocalizedFooterMessage(currentLocale, localizedText);
            }
            else if (messageKeyPrefix.Equals("LOGINTITLE_"))
            {
                cfg.setLocalizedLoginTitle(currentLocale, localizedText);
            }
            else if (messageKeyPrefix.Equals("LOGINSYSMESSAGE_"))
            {
                cfg.setLocalizedLoginSysMessage(currentLocale, localizedText);
            }
            else if (messageKeyPrefix.Equals("APPSYSMESSAGE_"))
            {
                cfg.setLocalizedAppSysMessage(currentLocale, localizedText);
            }
            else if (messageKeyPrefix.Equals("APPWELCOMEMESSAGE_"))
            {
                cfg.setLocalizedAppWelcomeMessage(currentLocale, localizedText);
            }
            else if (messageKeyPrefix.Equals("PRELOGINMESSAGEBUTTON_"))
            {
                cfg.setLocalizedPreLoginMessageButton(currentLocale, localizedText);
            }
            else if (messageKeyPrefix.Equals("PRELOGINMESSAGETEXT_"))
            {
                cfg.setLocalizedPreLoginMessageText(currentLocale, localizedText);
            }
            else if (messageKeyPrefix.Equals("PRELOGINMESSAGETITLE_"))
            {
                cfg.setLocalizedPreLoginMessageTitle(currentLocale, localizedText);
            }
        }

        /// <summary>
        /// Fills the web interface UI configuration: first the settings shared with every UI
        /// configuration, then search, hints, folder and refresh flags, the layout mode, the
        /// enabled normal and compact view styles with their defaults, and the optional UI
        /// branding.
        /// </summary>
        public static void buildWIUIConfiguration(WIUIConfiguration cfg, java.util.Map settings)
        {
            // The shared layout, error callback URL and site layout settings go through
            // buildUIConfiguration so the base settings are handled in one place.
            buildUIConfiguration(cfg, settings);

            // Show Search?
            string showSearchStr = (string)settings.get("SHOWSEARCH");
            if (null != showSearchStr)
            {
                cfg.setShowSearch(parseOnOff(showSearchStr, "ShowSearch"));
            }

            // Allow customize Show Search?
            string allowCustomizeShowSearch = (string)settings.get("ALLOWCUSTOMIZESHOWSEARCH");
            if (null != allowCustomizeShowSearch)
            {
                cfg.setAllowCustomizeShowSearch(parseOnOff(allowCustomizeShowSearch, "AllowCustomizeShowSearch"));
            }

            // Show Hints?
            string showHintsStr = (string)settings.get("SHOWHINTS");
            if (null != showHintsStr)
            {
                cfg.setShowHints(parseOnOff(showHintsStr, "ShowHints"));
            }

            // Allow customize Show Hints?
            string allowCustomizeShowHints = (string)settings.get("ALLOWCUSTOMIZESHOWHINTS");
            if (null != allowCustomizeShowHints)
            {
                cfg.setAllowCustomizeShowHints(parseOnOff(allowCustomizeShowHints, "AllowCustomizeShowHints"));
            }

            // Persist folder location
            string persistFolderLocation = (string)settings.get("PERSISTFOLDERLOCATION");
            if (null != persistFolderLocation)
            {
                cfg.setPersistFolderLocation(parseOnOff(persistFolderLocation, "PersistFolderLocation"));
            }

            // Allow customize Persist folder location
            string allowCustomizePersistFolderLocation = (string)settings.get("ALLOWCUSTOMIZEPERSISTFOLDERLOCATION");
            if (null != allowCustomizePersistFolderLocation)
            {
                cfg.setAllowCustomizePersistFolderLocation(parseOnOff(allowCustomizePersistFolderLocation, "AllowCustomizePersistFolderLocation"));
            }

            // Show Refresh?
            string showRefresh = (string)settings.get("SHOWREFRESH");
            if (null != showRefresh)
            {
                cfg.setShowRefresh(parseOnOff(showRefresh, "ShowRefresh"));
            }

             // User interface mode
            String uiModeStr = (String)settings.get("USERINTERFACEMODE");
            if (null != uiModeStr)
            {
                // USERINTERFACEMODE accepts only SIMPLE or ADVANCED, in any case.
                cfg.setSiteLayoutMode(parseLayoutMode(uiModeStr));
            }

            // ViewStyles
            string viewStyles = (string)settings.get("VIEWSTYLES");
            if (null != viewStyles)
            {
                // An explicit VIEWSTYLES list replaces the defaults entirely; every entry must be
                // a valid view style or the whole build fails.
                populateViewStyles(cfg, viewStyles);
            }
            else
            {
                // Without VIEWSTYLES the five styles ICONS, DETAILS, LIST, TREE and GROUPS are
                // enabled.
                cfg.addViewStyle(ApplicationView.ICONS);
                cfg.addViewStyle(ApplicationView.DETAILS);
                cfg.addViewStyle(ApplicationView.LIST);
                cfg.addViewStyle(ApplicationView.TREE);
                cfg.addViewStyle(ApplicationView.GROUPS);
            }     

            // CompactViewStyles
            viewStyles = (string)settings.get("COMPACTVIEWSTYLES");
            if (null != viewStyles)
            {
                populateCompactViewStyles(cfg, viewStyles);
            }
            else
            {
                // Without COMPACTVIEWSTYLES the compact layout gets ICONS and LIST.
                cfg.addCompactViewStyle(CompactApplicationView.ICONS);
                cfg.addCompactViewStyle(CompactApplicationView.LIST);
            }

            // final checks on which view modes are legal
            string userSpecifiedDefaultViewStyle = (string)settings.get("DEFAULTVIEWSTYLE");
            // Runs after the enabled styles are in place because the default must be one of them;
            // a null value means "keep the built-in default", which is then checked against the
            // enabled list.
            populateDefaultViewStyle(cfg, userSpecifiedDefaultViewStyle);

            string userSpecifiedCompactDefaultViewStyle = (string)settings.get("DEFAULTCOMPACTVIEWSTYLE");
            populateDefaultCompactViewStyle(cfg, userSpecifiedCompactDefaultViewStyle);

            // Specific UI branding
            UserInterfaceBranding brand = findUserInterfaceBranding(settings);
            // The branding is only set when USERINTERFACEBRANDING is present; a present but blank
            // value has already thrown NoUIBranding.
            if (null != brand)
            {
                cfg.setUIBranding(brand);
            }
        }

        /// <summary>
        /// Returns null when USERINTERFACEBRANDING is missing; otherwise parseUserInterfaceBranding
        /// either returns a brand or throws, so a present value never yields null here.
        /// </summary>
        private static UserInterfaceBranding findUserInterfaceBranding(java.util.Map settings)
        {
            UserInterfaceBranding brand = null;
            string value = (string)settings.get("USERINTERFACEBRANDING");
            if (null != value)
            {
                brand = parseUserInterfaceBranding(value);
            }

            return brand;
        }

        /// <summary>
        /// Splits the comma-separated style list and adds each entry in order; the first invalid
        /// entry throws InvalidViewStyle.
        /// </summary>
        private static void populateViewStyles(WIUIConfiguration cfg, string styleStr)
        {
            // Read the list of view styles and add only valid ones.
            String[] viewStyles = Strings.split(styleStr, ',');
            for (int i = 0; i < viewStyles.Length; i++)
            {
                // Each entry is checked with isValidViewStyle and then converted again with
                // fromString for the add, so both calls see the same string.
                if (isValidViewStyle(viewStyles[i]))
                {
                    cfg.addViewStyle(ApplicationView.fromString(viewStyles[i]));
                }
                else
                {
                    throw new ConfigurationException("InvalidViewStyle");
                }
            }
        }

        /// <summary>
        /// A style is valid when fromString recognises it and it is not DESKTOPS, so DESKTOPS
        /// cannot be listed as an enabled or default style.
        /// </summary>
        private static bool isValidViewStyle(string vStyle)
        {
            ApplicationView viewStyle = ApplicationView.fromString(vStyle);
            return !(null == viewStyle || viewStyle == ApplicationView.DESKTOPS);
        }

        /// <summary>
        /// The compact counterpart of isValidViewStyle: unknown names and
        /// CompactApplicationView.DESKTOPS are both invalid.
        /// </summary>
        private static bool isValidCompactViewStyle(string vStyle)
        {
            CompactApplicationView viewStyle = CompactApplicationView.fromString(vStyle);
            return !(null == viewStyle || viewStyle == CompactApplicationView.DESKTOPS);
        }

        /// <summary>
        /// With an explicit default, it must be a valid style and already enabled; for example
        /// DEFAULTVIEWSTYLE=Tree with VIEWSTYLES=Icons,List throws InvalidDefaultViewStyle. With no
        /// explicit default, the configuration's existing default must be among the enabled styles.
        /// </summary>
        private static void populateDefaultViewStyle(WIUIConfiguration cfg, string defaultViewStyle)
        {
            if (null != defaultViewStyle)
            {
                if (isValidViewStyle(defaultViewStyle) && cfg.isEnabledViewStyle(ApplicationView.fromString(defaultViewStyle)))
                {
                    cfg.setDefaultViewStyle(ApplicationView.fromString(defaultViewStyle));
                }
                else
                {
                    throw new ConfigurationException("InvalidDefaultViewStyle");
                }
            }
            else
            {
                // This branch fails when VIEWSTYLES left out whatever getDefaultViewStyle returns
                // and no DEFAULTVIEWSTYLE was given to pick another.
                if (!cfg.isEnabledViewStyle(cfg.getDefaultViewStyle()))
                {
                    throw new ConfigurationException("InvalidDefaultViewStyle");
                }
            }
        }


        /// <summary>
        /// Same as populateViewStyles but for the compact layout, adding CompactApplicationView
        /// values and throwing the same InvalidViewStyle key.
        /// </summary>
        private static void populateCompactViewStyles(WIUIConfiguration cfg, string styleStr)
        {
            // Read the list of view styles and add only valid ones.
            String[] viewStyles = Strings.split(styleStr, ',');
            for (int i = 0; i < viewStyles.Length; i++)
            {
                if (isValidCompactViewStyle(viewStyles[i]))
                {
                    cfg.addCompactViewStyle(CompactApplicationView.fromString(viewStyles[i]));
                }
                else
                {
                    throw new ConfigurationException("InvalidViewStyle");
                }
            }
        }

        /// <summary>
        /// Compact counterpart of populateDefaultViewStyle: an explicit default must be valid and
        /// enabled, otherwise the existing default must be enabled; both failures use
        /// InvalidDefaultViewStyle.
        /// </summary>
        private static void populateDefaultCompactViewStyle(WIUIConfiguration cfg, string defaultViewStyle)
        {
            if (null != defaultViewStyle)
            {
                if (isValidCompactViewStyle(defaultViewStyle) && cfg.isEnabledCompactViewStyle(CompactApplicationView.fromString(defaultViewStyle)))
                {
                    cfg.setDefaultCompactViewStyle(CompactApplicationView.fromString(defaultViewStyle));
                }
                else
                {
                    throw new ConfigurationException("InvalidDefaultViewStyle");
                }
            }
            else
            {
                if (!cfg.isEnabledCompactViewStyle(cfg.getDefaultCompactViewStyle()))
                {
                    throw new ConfigurationException("InvalidDefaultViewStyle");
                }
            }
        }

        /// <summary>
        /// Reads the settings common to UI configurations: the allow-customize-layout flag, a
        /// client-side error callback URL and the site layout type.
        /// </summary>
        public static void buildUIConfiguration(UIConfiguration cfg, java.util.Map settings)
        {
            // Get allow customize layout.
            string customLayoutStr = (string)settings.get("ALLOWCUSTOMIZELAYOUT");
            if (null != customLayoutStr)
            {
                cfg.setAllowCustomizeLayout(parseOnOff(customLayoutStr));
            }

            // Get client-side error callback URL
            string callbackURL = (string)settings.get("ERRORCALLBACKURL");
            if (null != callbackURL)
            {
                // The callback URL is trimmed and must be well formed; unlike the self-service and
                // RADE URLs, it only needs to pass isWellFormed, not isWellFormedAbsolute.
                callbackURL = callbackURL.Trim();
                if (!HttpURLChecker.isWellFormed(callbackURL))
                {
                    throw new ConfigurationException("InvalidErrorCallbackURL", callbackURL);
                }
                cfg.setErrorCallbackURL(callbackURL);
            }

            // Get site layout type
            string siteLayoutStr = (string)settings.get("USERINTERFACELAYOUT");
            if (null != siteLayoutStr)
            {
                // USERINTERFACELAYOUT accepts AUTO, COMPACT or NORMAL in any case.
                cfg.setSiteLayout(parseLayoutType(siteLayoutStr));
            }
        }

        /// <summary>
        /// Used only by the PNA path; a missing PNACHANGEPASSWORDMETHOD leaves the configuration's
        /// own default in place.
        /// </summary>
        private static void buildPNAChangePasswordMethodConfiguration(PNAConfiguration config, java.util.Map settings)
        {
            String changePasswordMethodString = (String)settings.get("PNACHANGEPASSWORDMETHOD");
            if (null != changePasswordMethodString)
            {
                config.setChangePasswordMethod(parsePNAChangePasswordMethod(changePasswordMethodString));
            }
        }
        /**
         * Create an AuthPoint from the settings.
         */
        public static AuthPoint buildAuthenticationPoint(java.util.Map settings)
        {
            // getString upper-cases the name, so this reads the AUTHENTICATIONPOINT key.
            string type = getString(settings, "AuthenticationPoint");
            AuthPointType authPointType = AuthPointType.fromString(type);
            AuthPoint authPoint;

            // Equals is called on the constant, so a null result from fromString fails every
            // comparison and ends in UnknownAuthPoint instead of a null dereference.
            if (AuthPointType.ACCESS_GATEWAY.Equals(authPointType))
            {
                authPoint = buildAgAuthPoint(settings);
            }
            else if (AuthPointType.ADFS.Equals(authPointType))
            {
                authPoint = buildAdfsAuthPoint(settings);
            }
            else if (AuthPointType.THIRD_PARTY.Equals(authPointType))
            {
                authPoint = new ThirdPartyAuthPoint();
            }
            else if (AuthPointType.WEB_INTERFACE.Equals(authPointType))
            {
                authPoint = buildWiAuthPoint(settings);
            }
            else if (AuthPointType.WEB_SERVER.Equals(authPointType))
            {
                authPoint = new WebServerAuthPoint();
            }
            else
            {
                // The raw setting value is reported, which is null in the message when the key is
                // missing.
                throw new ConfigurationException("UnknownAuthPoint", new object[] { type });
            }

            return authPoint;
        }

        /**
         * Create an Auth Point configuration for Web Interface.
         */
        private static AuthPoint buildWiAuthPoint(java.util.Map settings)
        {
            // The web interface auth point is the only one built from the authentication method
            // list.
            java.util.Set authMethods = buildAuthenticationMethods(settings);
            AuthPoint authPoint = new WIAuthPoint(authMethods);

            return authPoint;
        }

        /**
         * Create an Auth Point configuration for ADFS.
         */
        private static AuthPoint buildAdfsAuthPoint(java.util.Map settings)
        {
            // LOGOFFFEDERATIONSERVICE defaults to off; when present it must be ON or OFF and
            // errors name LogoffFederationService.
            bool shouldLogoffADFSFederationService;
            String shouldLogoffADFSFSTemp = (String)settings.get("LOGOFFFEDERATIONSERVICE");
            if (null != shouldLogoffADFSFSTemp)
            {
                shouldLogoffADFSFederationService = parseOnOff(shouldLogoffADFSFSTemp, "LogoffFederationService");
            }
            else
            {
                shouldLogoffADFSFederationService = false;
            }
            ADFSAuthPoint authPoint = new ADFSAuthPoint(shouldLogoffADFSFederationService);

            return authPoint;
        }

        /// <summary>
        /// Builds one AuthMethod per name in WIAUTHENTICATIONMETHODS (EXPLICIT when unset).
        /// Settings read once here are applied to every method: the two-factor method, the Kerberos
        /// choice for single sign-on, restricted domains, credential format, login domains and UPN
        /// suffixes. For example "Explicit,SingleSignOn" with ENABLEKERBEROSTOMPS=ON gives an
        /// explicit method and an integrated method using Kerberos pass-through.
        /// </summary>
        private static java.util.Set buildAuthenticationMethods(java.util.Map settings)
        {
            java.util.HashSet authenticationMethods = new java.util.HashSet();

            //2FA
            TwoFactorAuthMethod twoFactorAuthMethod = buildTwoFactor(settings);

            // Kerberos pass-through is off unless ENABLEKERBEROSTOMPS is present and ON; it only
            // affects SINGLESIGNON.
            bool enableKerberosPassthrough = false;

            string enableKerberos = (string)settings.get("ENABLEKERBEROSTOMPS");
            if (null != enableKerberos)
            {
                enableKerberosPassthrough = parseOnOff(enableKerberos);
            }

            // Restricted Domains
            bool restrictDomains = false;
            string restrictDomainStr = (string)settings.get("RESTRICTDOMAINS");
            if (null != restrictDomainStr)
            {
                restrictDomains = parseOnOff(restrictDomainStr);
            }
            // Credential format defaults to ALL when CREDENTIALFORMAT is missing.
            CredentialFormat credentialFormat = CredentialFormat.ALL;
            string credentialFormatStr = (string)settings.get("CREDENTIALFORMAT");
            if (null != credentialFormatStr)
            {
                credentialFormat = parseCredentialFormat(credentialFormatStr);
            }
            //Domain List. Not needed for single sign on or smart card logon, but harmless
            string domainStr = (string)settings.get("LOGINDOMAINS");
            // parseStringList returns an empty list for a missing key, so methods still get a
            // non-null domain list.
            java.util.List domains = parseStringList(domainStr);

            string upnSuffixStr = (string)settings.get("UPNSUFFIXES");
            java.util.List upnSuffixes = parseStringList(upnSuffixStr);

            // Names are trimmed and compared without case below, so " certificate " selects the
            // smart card method.
            string[] methods = readAuthMethodNames(settings);

            for (int i = 0; i < methods.Length; i++)
            {
                AuthMethod method = null;

                if ("EXPLICIT".Equals(methods[i].Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    method = parseExplicitAuth(settings);
                    // Password integration is only considered when the two-factor method is
                    // SecurIDAuth with it switched on.
                    if (twoFactorAuthMethod is SecurIDAuth && ((SecurIDAuth)twoFactorAuthMethod).getUsePasswordIntegration())
                    {
                        if (method is ExplicitNDSAuth)
                        {
                            throw new ConfigurationException("InvalidPasswordIntegration");
                        }

                        // parseExplicitAuth returns either ExplicitNDSAuth or ExplicitUDPAuth, and
                        // the NDS case has just thrown, so this cast holds.
                        ExplicitUDPAuth udp = (ExplicitUDPAuth)method;

                        // With password integration, ALWAYS is narrowed to EXPIRED_ONLY;
                        // EXPIRED_ONLY and NEVER stay as configured.
                        if (AllowChangePassword.ALWAYS.Equals(udp.getPasswordChangePolicy()))
                        {
                            udp.setPasswordChangePolicy(AllowChangePassword.EXPIRED_ONLY);
                        }
                    }
                }
                else if ("ANONYMOUS".Equals(methods[i].Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    method = new AnonymousAuth();
                    method.setAuthToICAServer(IcaAuthType.ANONYMOUS);
                }
                else if ("CERTIFICATESINGLESIGNON".Equals(methods[i].Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    method = new IntegratedAuth();
                    method.setAuthToICAServer(IcaAuthType.SMARTCARD_PASSTHROUGH);
                    method.setWIAuthType(WIAuthType.CERTIFICATE_SINGLE_SIGN_ON);
                    
                }
                else if ("CERTIFICATE".Equals(methods[i].Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    method = new SmartCardAuth();
                    method.setAuthToICAServer(IcaAuthType.SMARTCARD);
                    
                }
                else if ("SINGLESIGNON".Equals(methods[i].Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    method = new IntegratedAuth();
                    // Both single sign-on variants use IntegratedAuth; only the ICA server
                    // authentication type differs.
                    if (enableKerberosPassthrough)
                    {
                        method.setAuthToICAServer(IcaAuthType.KERBEROS_PASSTHROUGH);
                    }
                    else
                    {
                        method.setAuthToICAServer(IcaAuthType.PASSTHROUGH);
                    }                   
                }
                else
                {
                    throw new ConfigurationException("UnrecognizedAuthMethod", methods[i]);
                }

           
                // Every method, including anonymous, receives the same two-factor method built
                // above.
                method.setTwoFactorAuth(twoFactorAuthMethod);

                // NDS explicit and anonymous methods take no domain, UPN suffix or credential
                // format settings; all other methods get the same values.
                if (!(method is ExplicitNDSAuth) && !(method is AnonymousAuth))
                {
                    method.setDomainsRestricted(restrictDomains);
                    method.setDomains(domains);
                    method.setUPNSuffixes(upnSuffixes);
                    method.setCredentialFormat(credentialFormat);
                }

                // With restricted domains, keep only the valid domains in the selection.
                if (restrictDomains && method is ExplicitUDPAuth)
                {
                    ExplicitUDPAuth udp = (ExplicitUDPAuth)method;
                    // The domain selection is filtered after setDomains and setDomainsRestricted
                    // have run on this method, so isValidDomain is called with those settings in
                    // place.
                    java.util.List validDomains = new java.util.ArrayList();
                    foreach (string domain in udp.getDomainSelectionArray())
                    {
                        if (udp.isValidDomain(domain))
                        {
                            validDomains.add(domain);
                        }
                    }

                    // The filtered list replaces the selection, keeping the original order of the
                    // valid entries.
                    udp.setDomainSelection(validDomains);
                }

                // Methods are collected in a set and returned to buildWiAuthPoint.
                authenticationMethods.add(method);
             }
            return authenticationMethods;
        }

        /// <summary>
        /// Sets the auto-login defaults, the flag for hiding locked or disabled account errors, and
        /// finally the auth point. Auto-login and its customize flag are written even when their
        /// keys are missing.
        /// </summary>
        public static void buildAuthenticationConfiguration(AuthenticationConfiguration cfg, java.util.Map settings)
        {

            // Auto login default
            string autoLoginStr = (string)settings.get("AUTOLOGINDEFAULT");
            // Auto-login defaults to on when AUTOLOGINDEFAULT is missing.
            bool autoLoginState = true;
            if (null != autoLoginStr)
            {
                autoLoginState = parseOnOff(autoLoginStr);
            }
            cfg.setAutoLoginDefault(autoLoginState);

            // Allow customize auto login.
            string allowCustomizeAutoLoginStr = (string)settings.get("ALLOWCUSTOMIZEAUTOLOGIN");
            // Customizing auto-login is allowed unless ALLOWCUSTOMIZEAUTOLOGIN is present and OFF.
            bool allowCustomizeAutoLoginState = true;
            if (null != allowCustomizeAutoLoginStr)
            {
                allowCustomizeAutoLoginState = parseOnOff(allowCustomizeAutoLoginStr);
            }
            cfg.setAllowCustomizeAutoLogin(allowCustomizeAutoLoginState);

            // AccountLocked and AccountDisabled errors flag
            string hideErrorsStr = (string)settings.get("HIDEACCOUNTLOCKEDDISABLEDERRORS");
            if (null != hideErrorsStr)
            {
                cfg.setHideAccountLockedDisabledErrors(
                   parseOnOff(hideErrorsStr, "HideAccountLockedDisabledErrors"));
            }

            // Auth Point Configuration
            AuthPoint point = buildAuthenticationPoint(settings);
            // The auth point is built last, so a bad auth point setting throws only after the
            // flags above have been set.
            cfg.setAuthPoint(point);
        }

        /// <summary>
        /// Upper-cases the name before the lookup, which lets callers write a mixed-case key such
        /// as "AuthenticationPoint" for a map whose keys are upper case.
        /// </summary>
        private static string getString(java.util.Map settings, string name)
        {
            return (string)settings.get(name.ToUpper());
        }

        /// <summary>
        /// Splits WIAUTHENTICATIONMETHODS on commas, with EXPLICIT used when the key is missing or
        /// empty.
        /// </summary>
        private static string[] readAuthMethodNames(java.util.Map settings)
        {
            // Authencation Methods
            string authMethods = (string)settings.get("WIAUTHENTICATIONMETHODS");
            // Only a zero-length value is replaced; a value of spaces is split as is and its
            // trimmed name matches no method in buildAuthenticationMethods.
            if (null == authMethods || authMethods.Length == 0)
            {
                authMethods = "EXPLICIT";
            }
            
            String[] methods = Strings.split(authMethods, ',');

            return methods;
        }

        /// <summary>
        /// Maps All, UPN or DomainUsername, in any case and with surrounding spaces, to a
        /// CredentialFormat. A null input reports "&lt;null&gt;" as the value.
        /// </summary>
        public static CredentialFormat parseCredentialFormat(string str)
        {
            if (null == str)
            {
                throw new ConfigurationException("InvalidCredentialFormat", "<null>");
            }
            string value = str.Trim().ToUpper();

            // The expected words are upper-cased at run time so they match the upper-cased input;
            // "upn" becomes "UPN" and returns CredentialFormat.UPN.
            if (value.Equals("All".ToUpper()))
            {
                return CredentialFormat.ALL;
            }
            else if (value.Equals("UPN".ToUpper()))
            {
                return CredentialFormat.UPN;
            }
            else if (value.Equals("DomainUsername".ToUpper()))
            {
                return CredentialFormat.DOMAIN_USERNAME;
            }
            else
            {
                throw new ConfigurationException("InvalidCredentialFormat", str);
            }
        }

        /// <summary>
        /// Reads the workspace control flags and the two reconnect options; each key is applied
        /// only when present.
        /// </summary>
        public static void buildWorkspaceControlConfiguration(WorkspaceControlConfiguration cfg, java.util.Map settings)
        {

            // Enable Workspace Control
            string enabledStr = (string)settings.get("ENABLEWORKSPACECONTROL");
            if (null != enabledStr)
            {
                cfg.setEnabled(parseOnOff(enabledStr));
            }

            // Log Off Applications
            string logOffAppsEnabled = (string)settings.get("ENABLELOGOFFAPPLICATIONS");
            if (null != logOffAppsEnabled)
            {
                cfg.setLogOffAppsEnabled(parseOnOff(logOffAppsEnabled));
            }

            // Allow customizing log off.
            string allowCustomizeLogOff = (string)settings.get("ALLOWCUSTOMIZELOGOFF");
            if (null != allowCustomizeLogOff)
            {
                cfg.setAllowCustomizeLogOff(parseOnOff(allowCustomizeLogOff));
            }

            // Allow customize reconnect at login.
            string allowCustomizeReconnectAtLogin =
                (string)settings.get("ALLOWCUSTOMIZERECONNECTATLOGIN");
            if (null != allowCustomizeReconnectAtLogin)
            {
                cfg.setAllowCustomizeReconnectAtLogin(
                    parseOnOff(allowCustomizeReconnectAtLogin));
            }


            // Allow customize reconnect button.
            string allowCustomizeReconnectButton =
                (string)settings.get("ALLOWCUSTOMIZERECONNECTBUTTON");
            if (null != allowCustomizeReconnectButton)
            {
                cfg.setAllowCustomizeReconnectButton(
                    parseOnOff(allowCustomizeReconnectButton));
            }

            // Reconnect at login
            string reconnectAtLogin = (string)settings.get("RECONNECTATLOGIN");
            if (null != reconnectAtLogin)
            {
                // RECONNECTATLOGIN and RECONNECTBUTTON both accept NONE, DISCONNECTED or
                // DISCONNECTEDANDACTIVE.
                cfg.setReconnectAtLogin(parseReconnectOption(reconnectAtLogin));
            }

            // Reconnect button
            string reconnectButton = (string)settings.get("RECONNECTBUTTON");
            if (null != reconnectButton)
            {
                cfg.setReconnectButton(parseReconnectOption(reconnectButton));
            }
        }


        /// <summary>
        /// Reads the self-service URL and the unlock and reset permissions. A URL is required, and
        /// must be absolute, only when at least one permission is on; with both off, the URL is
        /// stored unchecked, and null if the key is missing.
        /// </summary>
        public static void buildAccountSelfServiceConfiguration(AccountSelfServiceConfiguration cfg, java.util.Map settings)
        {

            // Account Self Service URL.
            string url = (string)settings.get("ACCOUNTSELFSERVICEURL");

            // Account Self Service permissions
            string allowAccountUnlock = (string)settings.get("ALLOWUSERACCOUNTUNLOCK");
            string allowPasswordReset = (string)settings.get("ALLOWUSERPASSWORDRESET");
            bool allow_unlock_bool = false;
            bool allow_reset_bool = false;

            if (null != allowAccountUnlock)
            {
                allow_unlock_bool = parseOnOff(allowAccountUnlock);
            }

            if (null != allowPasswordReset)
            {
                allow_reset_bool = parseOnOff(allowPasswordReset);
            }

            // For example ALLOWUSERPASSWORDRESET=ON without ACCOUNTSELFSERVICEURL throws
            // NoSelfServiceURL, and a relative URL throws InvalidSelfServiceURL.
            if (allow_unlock_bool || allow_reset_bool)
            {
                if (null == url)
                {
                    throw new ConfigurationException("NoSelfServiceURL");
                }
                else if (!HttpURLChecker.isWellFormedAbsolute(url))
                {
                    throw new ConfigurationException("InvalidSelfServiceURL", url);
                }
            }

            // Both permissions are written even when their keys are missing, so they end up off by
            // default.
            cfg.setAllowAccountUnlock(allow_unlock_bool);
            cfg.setAllowPasswordReset(allow_reset_bool);
            cfg.setServiceBaseURL(url);
        }

        /// <summary>
        /// Creates a JavaClient and, if JAVACLIENTPACKAGES is present, replaces its selected
        /// packages with the listed ones; with no key the JavaClient keeps the packages it was
        /// created with.
        /// </summary>
        public static JavaClient buildJavaClient(java.util.Map settings)
        {
            JavaClient javaClient = new JavaClient();

            // Selected packages
            string selectedPackages = (string)settings.get("JAVACLIENTPACKAGES");
            if (null != selectedPackages)
            {
                // Clearing first means the list names the complete set of packages.
                javaClient.getSelectedPackages().clear();
                // An empty value leaves no package selected; each non-empty entry must be a known
                // package or the build fails.
                if (selectedPackages.Length > 0)
                {
                    String[] packages = Strings.split(selectedPackages, ',');
                    for (int i = 0; i < packages.Length; i++)
                    {
                        javaClient.addSelectedPackage(parseJavaPackage(packages[i]));
                    }
                }
            }

            return javaClient;
        }

        /// <summary>
        /// Reads the application access methods (REMOTE when unset) and the RADE session URL, then
        /// adjusts the enabled clients when both STREAMING and REMOTE are on.
        /// clientDeploymentConfiguration may be null; the client adjustment is then skipped.
        /// </summary>
        public static void buildAppAccessMethodConfiguration(AppAccessMethodConfiguration cfg, ClientDeploymentConfiguration clientDeploymentConfiguration, java.util.Map settings)
        {
            // Application Access Methods
            string applicationAccessMethods = (string)settings.get("APPLICATIONACCESSMETHODS");
            if (null == applicationAccessMethods)
            {
                // With no APPLICATIONACCESSMETHODS only REMOTE is enabled.
                cfg.addAppAccessMethod(AppAccessMethod.REMOTE);
            }
            else
            {
               String[] methods = Strings.split(applicationAccessMethods, ',');
               for (int i = 0; i < methods.Length; i++)
               {
                   cfg.addAppAccessMethod(parseAppAccessMethod(methods[i], "ApplicationAccessMethods"));
               }
            }

            // RADE Session URL
            cfg.setRADESessionUrl("Auto");
            // The URL is "Auto" unless a non-blank RADESESSIONURL replaces it.
            string radeSessionUrl = (string)settings.get("RADESESSIONURL");
            if (null != radeSessionUrl)
            {
                radeSessionUrl = radeSessionUrl.Trim();
                // A blank value after trimming keeps "Auto".
                if (radeSessionUrl.Length != 0)
                {
                    // "auto" in any case is accepted and stored as written; any other value must
                    // be an absolute URL.
                    if (!"Auto".Equals(radeSessionUrl, StringComparison.CurrentCultureIgnoreCase) &&
                        !HttpURLChecker.isWellFormedAbsolute(radeSessionUrl))
                    {
                        throw new ConfigurationException("InvalidRadeSessionURL", radeSessionUrl);
                    }
                    cfg.setRADESessionUrl(radeSessionUrl);
                }
            }

            // For example APPLICATIONACCESSMETHODS=Remote,Streaming with LAUNCHCLIENTS=ICA-Java
            // ends with only LOCAL_ICA enabled.
            if (null != clientDeploymentConfiguration &&
                cfg.isEnabledAppAccessMethod(AppAccessMethod.STREAMING) &&
                cfg.isEnabledAppAccessMethod(AppAccessMethod.REMOTE))
            {
                // If the user has defined Streaming and Remote Access, replace the user defined clients
                // with the local client only.
                clientDeploymentConfiguration.getEnabledClients().clear();
                clientDeploymentConfiguration.addEnabledClient(MPSClientType.LOCAL_ICA);
            }

        }

        /// <summary>
        /// Builds the explicit authentication method from LOGINTYPE: NDS gives an ExplicitNDSAuth
        /// with a required tree name and optional contexts and LDAP servers, while DEFAULT (or no
        /// value) gives an ExplicitUDPAuth with password expiry warning, hidden domain field and
        /// deduplicated domain selection. Any other login type throws UnrecognizedLoginType.
        /// </summary>
        public static ExplicitAuth parseExplicitAuth(java.util.Map settings)
        {
            // Allow user to change password
            string allowChangePasswordStr = (string)settings.get("ALLOWUSERPASSWORDCHANGE");

            // Password expiry warning
            string pwdExpiryFlagStr = (string)settings.get("SHOWPASSWORDEXPIRYWARNING");
            string pwdExpiryDayStr = (string)settings.get("PASSWORDEXPIRYWARNINGPERIOD");

            // Login Type
            string loginType = (string)settings.get("LOGINTYPE");
            // Only a missing or zero-length LOGINTYPE becomes DEFAULT; a value of spaces trims to
            // an empty word and throws.
            if (null == loginType || loginType.Length == 0)
            {
                loginType = "DEFAULT";
            }
            string value = loginType.Trim().ToUpper();

            // The comparison runs on the trimmed, upper-cased value, so "nds" selects the NDS
            // branch.
            if (value.Equals("NDS"))
            {
                // Create NDS Auth
                ExplicitNDSAuth auth = new ExplicitNDSAuth();
                // Allow change password
                if (null != allowChangePasswordStr)
                {
                    auth.setPasswordChangePolicy(parseAllowChangePassword(allowChangePasswordStr));
                }

                // NDS Tree Name
                string treeName = (string)settings.get("NDSTREENAME");
                // NDS login cannot work without a tree, so a missing NDSTREENAME aborts the build.
                if (null == treeName)
                {
                    throw new ConfigurationException("NoNDSTreeName");
                }
                auth.setTreeName(treeName.Trim());

                // Search Context List
                string contextList = (string)settings.get("SEARCHCONTEXTLIST");
                if (null != contextList)
                {
                    String[] contexts = Strings.split(contextList, ',');
                    for (int i = 0; i < contexts.Length; i++)
                    {
                        auth.addContext(contexts[i].Trim());
                    }
                }

                // NDS Context lookup servers
                string serverList = (string)settings.get("NDSCONTEXTLOOKUPSERVERS");
                if (null != serverList)
                {
                    String[] names = Strings.split(serverList, ',');
                    for (int i = 0; i < names.Length; i++)
                    {
                        String name = names[i].Trim();
                        if (!(name.ToLower().StartsWith("ldap://") || name.ToLower().StartsWith("ldaps://")))
                        {
                            throw new ConfigurationException("InvalidNDSServerName", name);
                        }

                        auth.addServer(name);
                    }
                }

                // use lb with nds auth model object flags
                string useLoadBalancing = (string)settings.get("NDSCONTEXTLOOKUPLOADBALANCING");
                if (null != useLoadBalancing)
                {
                    auth.setUseLoadBalancing(parseOnOff(useLoadBalancing));
                }


                return auth;

            }
            else if (value.Equals("DEFAULT"))
            {
                // The default login type builds an ExplicitUDPAuth, which
                // buildAuthenticationMethods may later adjust for password integration and
                // restricted domains.
                ExplicitUDPAuth auth = new ExplicitUDPAuth();
                // Allow change password
                if (null != allowChangePasswordStr)
                {
                    auth.setPasswordChangePolicy(parseAllowChangePassword(allowChangePasswordStr));
                }

                // Password Expiry Flags
                auth.setPasswordExpiryWarnPolicy(new PasswordExpiryWarningPolicy(pwdExpiryFlagStr, pwdExpiryDayStr));

                // HIDEDOMAINFIELD is applied only when present and must be ON or OFF.
                string domainFieldHidden = (string)settings.get("HIDEDOMAINFIELD");
                if (null != domainFieldHidden)
                {
                    auth.setDomainFieldHidden(parseOnOff(domainFieldHidden));
                }

                // Domain Selection
                string systemDomains = (string)settings.get("DOMAINSELECTION");
                java.util.List domains = parseStringList(systemDomains);

                // parseStringList trims and drops blank entries, then removeDuplicates drops
                // repeats ignoring case, so "Corp, corp ,Lab" gives Corp and Lab.
                auth.setDomainSelection(removeDuplicates(domains));
                
                return auth;
            }

            // Both supported login types return above, so reaching this line means the value was
            // neither.
            throw new ConfigurationException("UnrecognizedLoginType"); // A login type other than NDS or DEFAULT.
        }

        /// <summary>
        /// Parses a comma-separated list of address pairs into an AddressTranslationMap, each pair
        /// becoming one rule from the first address to the second. A null string throws
        /// NoAddressTranslationMap and an odd segment count throws InvalidAddressTranslationMap
        /// with the whole text.
        /// </summary>
        public static AddressTranslationMap parseAddressTranslationMap(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoAddressTranslationMap");
            }

            String[] elements = Strings.split(str, ',');
            // For example four segments give two rules, while three segments are rejected before
            // any address is parsed.
            if (elements.Length % 2 != 0)
            {
                throw new ConfigurationException("InvalidAddressTranslationMap", str);
            }

            // Read pairs of external and internal addresses.  Parse, and then add them
            // to the subnet/translation map.
            AddressTranslationMap map = new AddressTranslationMap();
            // Rules are appended in the order the pairs appear in the setting.
            for (int i = 0; i < elements.Length; i += 2)
            {
                ServiceAddress fromAddr = parseServiceAddress(elements[i]);
                ServiceAddress toAddr = parseServiceAddress(elements[i + 1]);
                AddressTranslationRule transRule = new AddressTranslationRule(fromAddr, toAddr);
                map.appendRule(transRule);
            }

            return map;
        }

        /// <summary>
        /// Maps DNS, DNS-PORT, IPV4 and IPV4-PORT, ignoring case and surrounding spaces, to an
        /// addressing type; null and other values throw.
        /// </summary>
        public static MPSAddressingType parseAddressResolutionType(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoAddressType");
            }

            String upperType = str.Trim().ToUpper();

            if (upperType.Equals("DNS"))
            {
                return MPSAddressingType.DNS;
            }

            else if (upperType.Equals("DNS-PORT"))
            {
                return MPSAddressingType.DNS_PORT;
            }

            else if (upperType.Equals("IPV4"))
            {
                return MPSAddressingType.IPv4;
            }
            else if (upperType.Equals("IPV4-PORT"))
            {
                return MPSAddressingType.IPv4_PORT;
            }

            throw new ConfigurationException("InvalidAddressType", str);
        }

        public static SSLConnectionMode parseSSLConnectionMode(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoSSLConnMode");
            }

            String upperType = str.Trim().ToUpper();

            // SSL-ANYCIPHERS fixes the protocol but leaves the cipher suite null, TLS-GOVCIPHERS
            // fixes both, and DETECT-ANYCIPHERS leaves both null.
            if (upperType.Equals("SSL-ANYCIPHERS"))
            {
                return new SSLConnectionMode(SSLProtocol.SSL, null);
            }
            else if (upperType.Equals("TLS-GOVCIPHERS"))
            {
                return new SSLConnectionMode(SSLProtocol.TLS, CipherSuite.GOV);
            }
            else if (upperType.Equals("DETECT-ANYCIPHERS"))
            {
                return new SSLConnectionMode(null, null);
            }

            throw new ConfigurationException("InvalidSSLConnMode", str);
        }

        /// <summary>
        /// Maps NONE, CLIENT, SOCKS, SECURE, AUTO and WPADAUTO to proxy types, ignoring case and
        /// spaces.
        /// </summary>
        public static ProxyType parseProxyType(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoProxyType");
            }

            String upperType = str.Trim().ToUpper();

            if (upperType.Equals("NONE"))
            {
                return ProxyType.NONE;
            }
            else if (upperType.Equals("CLIENT"))
            {
                return ProxyType.CLIENT;
            }
            else if (upperType.Equals("SOCKS"))
            {
                return ProxyType.SOCKS;
            }
            else if (upperType.Equals("SECURE"))
            {
                // The setting word SECURE is the one that yields ProxyType.HTTPS.
                return ProxyType.HTTPS;
            }
            else if (upperType.Equals("AUTO"))
            {
                return ProxyType.AUTO;
            }
            else if (upperType.Equals("WPADAUTO"))
            {
                return ProxyType.WPAD_AUTO;
            }


            throw new ConfigurationException("InvalidProxyType", str);
        }

        /// <summary>
        /// Maps a Java package name to a JavaPackage value; matching ignores case and spaces, so "
        /// clipboard" gives CLIPBOARD, and unknown names throw InvalidJavaPackage.
        /// </summary>
        public static JavaPackage parseJavaPackage(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoJavaPackage");
            }

            String searchString = str.Trim().ToUpper();
            if (searchString.Equals("AUDIO"))
            {
                return JavaPackage.AUDIO;
            }
            else if (searchString.Equals("CLIENTDRIVEMAPPING"))
            {
                return JavaPackage.CLIENT_DRIVE_MAPPING;
            }
            else if (searchString.Equals("CLIPBOARD"))
            {
                return JavaPackage.CLIPBOARD;
            }
            else if (searchString.Equals("CONFIGUI"))
            {
                return JavaPackage.CONFIG_UI;
            }
            else if (searchString.Equals("PRINTERMAPPING"))
            {
                return JavaPackage.PRINTER_MAPPING;
            }
            else if (searchString.Equals("SECUREICA"))
            {
                return JavaPackage.SECURE_ICA;
            }
            else if (searchString.Equals("SSL"))
            {
                return JavaPackage.SSL;
            }
            else if (searchString.Equals("ZEROLATENCY"))
            {
                return JavaPackage.ZERO_LATENCY;
            }

            throw new ConfigurationException("InvalidJavaPackage", str);
        }

        /// <summary>
        /// Maps LOCAL, REMOTE or FULLSCREENONLY to a key passthrough option; null and other values
        /// throw with their own keys.
        /// </summary>
        public static KeyPassthroughOption parseKeyPassthrough(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoKeyPassthroughOption");
            }

            String searchString = str.Trim().ToUpper();
            if (searchString.Equals("LOCAL"))
            {
                return KeyPassthroughOption.LOCAL;
            }
            else if (searchString.Equals("REMOTE"))
            {
                return KeyPassthroughOption.REMOTE;
            }
            else if (searchString.Equals("FULLSCREENONLY"))
            {
                return KeyPassthroughOption.FULL_SCREEN_ONLY;
            }

            throw new ConfigurationException("InvalidKeyPassthroughOption", str);
        }

        /// <summary>
        /// Maps NONE, DISCONNECTED or DISCONNECTEDANDACTIVE to a reconnect option, ignoring case
        /// and spaces.
        /// </summary>
        public static ReconnectOption parseReconnectOption(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoReconnectOption");
            }

            String searchString = str.Trim().ToUpper();
            if (searchString.Equals("NONE"))
            {
                return ReconnectOption.NONE;
            }
            else if (searchString.Equals("DISCONNECTED"))
            {
                return ReconnectOption.DISCONNECTED;
            }
            else if (searchString.Equals("DISCONNECTEDANDACTIVE"))
            {
                return ReconnectOption.DISCONNECTED_AND_ACTIVE;
            }

            throw new ConfigurationException("InvalidReconnectOption", str);
        }

        /// <summary>
        /// Maps AUTO, COMPACT or NORMAL to a layout type; any other value throws InvalidLayoutType.
        /// </summary>
        public static LayoutType parseLayoutType(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoLayoutType");
            }

            LayoutType theType = null;

            String searchString = str.Trim().ToUpper();
            // Client layout type
            if (searchString.Equals("AUTO"))
            {
                theType = LayoutType.AUTO;
            }
            else if (searchString.Equals("COMPACT"))
            {
                theType = LayoutType.COMPACT;
            }
            else if (searchString.Equals("NORMAL"))
            {
                theType = LayoutType.NORMAL;
            }
            else
            {
                throw new ConfigurationException("InvalidLayoutType", str);
            }

            return theType;
        }

        /// <summary>
        /// Maps SIMPLE or ADVANCED to a layout mode; any other value throws InvalidLayoutMode.
        /// </summary>
        public static LayoutMode parseLayoutMode(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoLayoutMode");
            }

            LayoutMode theMode = null;

            String searchString = str.Trim().ToUpper();
            // UI layout mode
            if (searchString.Equals("SIMPLE"))
            {
                theMode = LayoutMode.SIMPLE;
            }
            else if (searchString.Equals("ADVANCED"))
            {
                theMode = LayoutMode.ADVANCED;
            }
            else
            {
                throw new ConfigurationException("InvalidLayoutMode", str);
            }

            return theMode;
        }

        /// <summary>
        /// Unlike most parsers here, a blank value is treated like a missing one and throws
        /// NoUIBranding.
        /// </summary>
        public static UserInterfaceBranding parseUserInterfaceBranding(String str)
        {
            if ((null == str) || (str.Trim().Length == 0))
            {
                throw new ConfigurationException("NoUIBranding");
            }

            // The untrimmed string is passed to fromString; a null result throws InvalidUIBranding
            // with that string.
            UserInterfaceBranding theBrand = UserInterfaceBranding.fromString(str);
            if (theBrand == null)
            {
                throw new ConfigurationException("InvalidUIBranding", str);
            }

            return theBrand;
        }

        /// <summary>
        /// Maps ICA-JAVA, RDP-EMBEDDED and ICA-LOCAL to client types, ignoring case and spaces.
        /// </summary>
        public static MPSClientType parseMPSClientType(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoClientType");
            }

            String searchString = str.Trim().ToUpper();
            if (searchString.Equals("ICA-JAVA"))
            {
                return MPSClientType.JAVA;
            }
            else if (searchString.Equals("RDP-EMBEDDED"))
            {
                return MPSClientType.EMBEDDED_RDP;
            }
            else if (searchString.Equals("ICA-LOCAL"))
            {
                return MPSClientType.LOCAL_ICA;
            }

            throw new ConfigurationException("InvalidClientType", str);
        }

        /// <summary>
        /// Maps NONE, 16, 32 and 48 to the integers 0, 1, 2 and 4 in that order; for example "32"
        /// returns 2 and "24" throws InvalidHighColorIconSize.
        /// </summary>
        public static int parseHighColorIconSize(String str)
        {
            if (null == str)
            {
                throw new ConfigurationException("NoHighColorIconSize");
            }

            String searchString = str.Trim().ToUpper();
            if (searchString.Equals("NONE"))
            {
                return 0;
            }
            else if (searchString.Equals("16"))
            {
                return 1;
            }
            else if (searchString.Equals("32"))
            {
                return 2;
            }
            else if (searchString.Equals("48"))
            {
                return 4;
            }

            throw new ConfigurationException("InvalidHighColorIconSize", str);
        }

        /// <summary>
        /// Maps REMOTE or STREAMING to an access method. configKey is only used in the error
        /// message.
        /// </summary>
        public static AppAccessMethod parseAppAccessMethod(String str, String configKey)
        {
            if (null == str)
            {
                // A null value is reported with the NoClientType key.
                throw new ConfigurationException("NoClientType");
            }

            String searchString = str.Trim().ToUpper();
            if (searchString.Equals("REMOTE"))
            {
                return AppAccessMethod.REMOTE;
            }
            else if (searchString.Equals("STREAMING"))
            {
                return AppAccessMethod.STREAMING;
            }

            // The error carries both the bad value and the setting name, for example "Local" and
            // "ApplicationAccessMethods".
            throw new ConfigurationException("InvalidAppAccessMethod", new String[] {str, configKey});
        }

        /// <summary>
        /// Maps ALWAYS, EXPIRED-ONLY or NEVER to a password change policy; the middle word needs
        /// its hyphen.
        /// </summary>
        public static AllowChangePassword parseAllowChangePassword(String str)
        {
            if (null == str)
            {
                // No default, won't get here anyway.
                throw new ConfigurationException("NoACP");
            }

            String searchString = str.Trim().ToUpper();
            if (searchString.Equals("ALWAYS"))
            {
                return AllowChangePassword.ALWAYS;
            }
            else if (searchString.Equals("EXPIRED-ONLY"))
            {
                return AllowChangePassword.EXPIRED_ONLY;
            }
            else if (searchString.Equals("NEVER"))
            {
                return AllowChangePassword.NEVER;
            }

            throw new ConfigurationException("InvalidACP", str);
        }

        /// <summary>
        /// Converts the PNA change-password method with fromString; an unknown value throws
        /// InvalidPNACPMethod with the raw string.
        /// </summary>
        public static PNAChangePasswordMethod parsePNAChangePasswordMethod(String str)
        {
            if (null == str)
            {
                // No default, won't get here anyway.
                throw new ConfigurationException("NoPNACPMethod");
            }

            PNAChangePasswordMethod theMethod = PNAChangePasswordMethod.fromString(str);
            if (theMethod == null)
            {
                throw new ConfigurationException("InvalidPNACPMethod", str);
            }

            return theMethod;
        }

        /// <summary>
        /// Maps ON, OFF or AUTO to a TriState, ignoring case and spaces.
        /// </summary>
        public static TriState parseTriState(String str)
        {
            if (null == str)
            {
                // No default, won't get here anyway.
                throw new ConfigurationException("NoTriState");
            }

            String searchString = str.Trim().ToUpper();
            if (searchString.Equals("ON"))
            {
                return TriState.ON;
            }
            else if (searchString.Equals("OFF"))
            {
                return TriState.OFF;
            }
            else if (searchString.Equals("AUTO"))
            {
                return TriState.AUTO;
            }

            throw new ConfigurationException("InvalidTriState", str);
        }

        /// <summary>
        /// Parses ON or OFF with no setting name, so errors use the plain NoOnOff or InvalidOnOff
        /// keys.
        /// </summary>
        public static bool parseOnOff(String str)
        {
            return (parseOnOff(str, null));
        }

        /// <summary>
        /// Returns true for ON and false for OFF, ignoring case and surrounding spaces. When
        /// configKey is given, errors use the WithConfigKey message keys and include it; for
        /// example parseOnOff("yes", "ShowSearch") throws InvalidOnOffWithConfigKey with "yes" and
        /// "ShowSearch".
        /// </summary>
        public static bool parseOnOff(String str, String configKey)
        {
            // Callers check for null before calling, so this branch is reached only by a direct
            // call with null.
            if (null == str)
            {
                if (null == configKey)
                {
                    throw new ConfigurationException("NoOnOff");
                }
                throw new ConfigurationException("NoOnOffWithConfigKey", configKey);
            }

            String searchString = str.Trim().ToUpper();
            if (searchString.Equals("ON"))
            {
                return true;
            }
            else if (searchString.Equals("OFF"))
            {
                return false;
            }

            // A value that is neither ON nor OFF, such as "TRUE", ends here.
            if (null == configKey)
            {
                throw new ConfigurationException("InvalidOnOff", str);
            }

            throw new ConfigurationException("InvalidOnOffWithConfigKey", new String[] { str, configKey});
        }


        /**
         * Attempts to parse the value as an InstallCaptionState value. Throws if the value is not a valid value.
         * 
         * @param String The string value to convert
         * @return InstallCaptionState the client install caption state operation
         * @throws ConfigurationException if the value is not a valid value.
         */
        public static InstallCaptionState parseInstallCaptionState(String str)
        {
            // The value is handed to fromString as is, with no trimming or case change here; a
            // null result throws InvalidInstallCaptionState.
            InstallCaptionState theMode = InstallCaptionState.fromString(str);
            if (theMode != null)
            {
                return theMode;
            }

            throw new ConfigurationException("InvalidInstallCaptionState", str);
        }

        /// <summary>
        /// Returns a new list with entries that Strings.isEmpty reports as empty removed and later
        /// repeats dropped, comparing in lower case and keeping the first spelling. For example
        /// ["Dom", "DOM", "Other"] gives ["Dom", "Other"]. A null input gives an empty list.
        /// </summary>
        public static java.util.List removeDuplicates(java.util.List input)
        {
            java.util.List output = new java.util.ArrayList();
            java.util.List uniqueValues = new java.util.ArrayList();

            if (null != input)
            {
                java.util.Iterator values = input.iterator();
                while (values.hasNext())
                {
                    String value = (String)values.next();
                    if (Strings.isEmpty(value))
                    {
                        continue; // skip empty entries
                    }

                    // uniqueValues holds the lowercased forms only to detect repeats; the output
                    // keeps each value as first written.
                    if (!uniqueValues.contains(value.ToLower()))
                    {
                        uniqueValues.add(value.ToLower());
                        output.add(value);
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Splits a comma-separated string, trims each entry and drops empty ones, so " a , ,b "
        /// gives ["a", "b"]. A null input gives an empty list rather than null.
        /// </summary>
        public static java.util.List parseStringList(String input)
        {
            java.util.List output = new java.util.ArrayList();

            if (input != null)
            {
                String[] values = Strings.split(input, ',');

                foreach (String value in values)
                {
                    String trimValue = value.Trim();
                    if (trimValue.Length > 0)
                    {
                        output.add(trimValue);
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Maps ANY, PRIMARY or ALL to a multi-farm authentication mode, with null or an empty
        /// string meaning ALL. The empty check runs before trimming, so a value of spaces trims to
        /// an empty word and throws.
        /// </summary>
        public static MultiFarmAuthMode parseAuthModeOption(String str)
        {
            if (null == str || str.Equals(""))
            {
                return MultiFarmAuthMode.ALL;
            }

            String searchString = str.Trim().ToUpper();

            if (searchString.Equals("ANY"))
            {
                return MultiFarmAuthMode.ANY;
            }
            else if (searchString.Equals("PRIMARY"))
            {
                return MultiFarmAuthMode.PRIMARY;
            }
            else if (searchString.Equals("ALL"))
            {
                return MultiFarmAuthMode.ALL;
            }

            throw new ConfigurationException("InvalidMultiFarmAuthentication", str);
        }

        /// <summary>
        /// Derives the global client types from the enabled access methods: REMOTE adds ICA_30 and
        /// RDP, and STREAMING adds RADE. With both the array is ICA_30, RDP, RADE; with neither it
        /// is empty.
        /// </summary>
        public static void setGlobalConfigurationClientTypes(
            GlobalConfiguration globalcfg, java.util.List appAccessMethods)
        {
            // client types enabled by the configured application access methods
            ArrayList clientTypes = new ArrayList(4);
            
            if (appAccessMethods.contains(AppAccessMethod.REMOTE))
            {
                clientTypes.Add(ClientType.ICA_30);
                clientTypes.Add(ClientType.RDP);
            }

            if (appAccessMethods.contains(AppAccessMethod.STREAMING))
            {
                clientTypes.Add(ClientType.RADE);
            }

            // ArrayList.ToArray(Type) builds an array of the requested element type, so the cast
            // to ClientType[] holds.
            globalcfg.setClientTypes((ClientType[])(clientTypes.ToArray(typeof(ClientType))));
        }

        /// <summary>
        /// Writes every non-null value and then every non-null key of the settings map into one
        /// string, with nothing between them, and stores the result of Strings.getCryptoHash over
        /// that text on the configuration. The text follows the map's iteration order.
        /// </summary>
        private static void buildHash(WIConfiguration config, java.util.Map settings)
        {
            StringWriter sw = new StringWriter();

            // Values are written before keys, so moving this loop after the key loop changes the
            // hash.
            java.util.Iterator values = settings.values().iterator();
            while (values.hasNext())
            {
                object value = values.next();
                if (null != value)
                {
                    sw.Write(value.ToString());
                }
            }

            java.util.Iterator keys = settings.keySet().iterator();
            while (keys.hasNext())
            {
                object key = keys.next();
                if (null != key)
                {
                    sw.Write(key.ToString());
                }
            }
            
            // The hash depends only on the raw settings, not on the parsed configuration objects.
            config.setHash(Strings.getCryptoHash(sw.ToString()));

        }

        /// <summary>
        /// Holds the message keys passed to ConfigurationException. The parser methods above pass
        /// string literals rather than these constants, so a key changed here must also be changed
        /// where the literal is thrown.
        /// </summary>
        public class MSGKEY
        {
            /** User settings is null. */
            public const String NULL_SETTINGS = "NullSettings";

            /** Number of server communicatin attempts setting is not an integer. */
            public const String INVALID_SERVER_COMMUNICATION_ATTEMPTS =
                "InvalidServerCommunicationAttempts";
            
            /** Only "ON", "OFF" and "MAPPED" are acceptable as alternate address settings. */
            public const String INVALID_ALTERNATE_ADDRESS = "InvalidAlternateAddress";

            /** Mapping of client addresses to connection resolution types is incomplete. */
            public const String CLIENT_ADDRESS_MAP_ERROR = "ClientAddressMapError";

            /** Used the TRANSLATED route, but no server address map. */
            public const String NO_SERVER_ADDRESS_MAP = "NoServerAddressMap";

            /** Acceptable routes are NORMAL, ALTERNATE, TRANSLATED and SG routes. */
            public const String UNRECOGNIZED_CONN_ROUTE = "UnrecognizedConnRoute";

            /** Client address condition does not make sense. */
            public const String INVALID_SUBNET = "InvalidSubnet";

            /** Mapping of client addresses to proxy types is incomplete. */
            public const String CLIENT_PROXY_MAP_ERROR = "ClientProxyMapError";

            /** SOCKS or SECURE proxy type needs a proxy address. */
            public const String NO_PROXY_ADDRESS = "NoProxyAddress";

            /** The type of an authentication method was not recognized. */
            public const String UNRECOGNIZED_AUTH_METHOD = "UnrecognizedAuthMethod";

            public const String INVALID_LOG_INTERVAL_FORMAT = "InvalidLogIntervalFormat";

            /** The log limit setting is not well-formed. */
            public const String INVALID_LOG_LIMIT_FORMAT = "InvalidLogLimitFormat";

            public const String INVALID_LOG_INTERVAL = "InvalidLogInterval";

            /** The log limit setting is not a valid value. */
            public const String INVALID_LOG_LIMIT = "InvalidLogLimit";

            /** Secure gateway needed. */
            public const String NO_SG_SERVER_AND_PORT = "NoSGServerAndPort";

            /** Secure gateway port specified is not valid. */
            public const String INVALID_SG_PORT = "InvalidSGPort";

            /**  Security ticket authority URL not present. */
            public const String NO_STA_URL = "NoSTAURL";

            /** Security ticket authority URL is not valid. */
            public const String INVALID_STA_URL = "InvalidSTAURL";

            /** Bypass duration is not an integer. */
            public const String INVALID_BYPASS_DURATION = "InvalidBypassDuration";

            /** Password integration is for SecurID only. */
            public const String INVALID_PASSWORD_INTEGRATION = "InvalidPasswordIntegration";

            /** Session timeout and/or login attempts is not specified (RADIUS authentication). */
            public const String MISSING_PARAMETERS = "MissingParameters";

            /** Timeout and/or login attempts is not an integer (RADIUS authentication). */
            public const String INVALID_TIMEOUT = "InvalidTimeout";

            /** No RADIUS server specified. */
            public const String NO_RADIUS_SERVER = "NoRadiusServer";

            /** NDS login requested, but no NDS tree specified. */
            public const String NO_NDS_TREE_NAME = "NoNDSTreeName";

            /** Invalid or unknown login type. */
            public const String UNRECOGNIZED_LOGIN_TYPE = "UnrecognizedLoginType";

            /** Needed a client address condition. */
            public const String NO_ADDRESS_CONDITION = "NoAddressCondition";

            /** Client address condition does not make sense. */
            public const String INVALID_ADDRESS_CONDITION = "InvalidAddressCondition";

            /** An address translation map is needed here. */
            public const String NO_ADDRESS_TRANSLATION_MAP = "NoAddressTranslationMap";

            /** Incorrectly formatted address translation map. */
            public const String INVALID_ADDRESS_TRANSLATION_MAP = "InvalidAddressTranslationMap";

            /** A server address resolution type is needed here. */
            public const String NO_ADDRESS_TYPE = "NoAddressType";

            /** Acceptable settings are DNS, DNS-PORT, IPV4, and IPV4-PORT. */
            public const String INVALID_ADDRESS_TYPE = "InvalidAddressType";

            /** An SSL connection mode is needed here. */
            public const String NO_SSL_CONN_MODE = "NoSSLConnMode";

            /** Acceptable settings are SSL-ANYCIPHERS, TLS-GOVCIPHERS, and DETECT-ANYCIPHERS. */
            public const String INVALID_SSL_CONN_MODE = "InvalidSSLConnMode";

            /** A proxy type is needed here. */
            public const String NO_PROXY_TYPE = "NoProxyType";

            /** Acceptable settings are NONE, SOCKS, SECURE, AUTO, WPADAUTO, and CLIENT Prexy types. */
            public const String INVALID_PROXY_TYPE = "InvalidProxyType";

            /** Need a Java package type. */
            public const String NO_JAVA_PACKAGE = "NoJavaPackage";

            /** Acceptable settings are AUDIO, CLIENTDRIVEMAPPING, CLIPBOARD, CONFIGUI, PRINTERMAPPING, SECUREICA ,SSL and ZEROLATENCY. */
            public const String INVALID_JAVA_PACKAGE = "InvalidJavaPackage";

            /** Key passthrough option is needed here. */
            public const String NO_KEY_PASSTHROUGH_OPTION = "NoKeyPassthroughOption";

            /** Acceptable settings are LOCAL, REMOTE and FULLSCREENONLY Key passthrough options. */
            public const String INVALID_KEY_PASSTHROUGH_OPTION = "InvalidKeyPassthroughOption";

            /** Target client not in table (assertion). */
            public const String INVALID_CLIENT_SETTING = "InvalidClientSettings";

            /** Reconnect option. */
            public const String NO_RECONNECT_OPTION = "NoReconnectOption";

            /** Invalid reconnect option setting found. */
            public const String INVALID_RECONNECT_OPTION = "InvalidReconnectOption";

            /** Client layout type. */
            public const String NO_LAYOUT_TYPE = "NoLayoutType";

            /** Invalid layout type. */
            public const String INVALID_LAYOUT_TYPE = "InvalidLayoutType";

            /** UI layout mode */
            public const String NO_LAYOUT_MODE = "NoLayoutMode";

            /** Invalid UI layout mode */
            public const String INVALID_LAYOUT_MODE = "InvalidLayoutMode";

            /** Client type. */
            public const String NO_CLIENT_TYPE = "NoClientType";

            /** Invalid client type. */
            public const String INVALID_CLIENT_TYPE = "InvalidClientType";

            /** Need default high color icon size. */
            public const String NO_HIGH_COLOR_ICON_SIZE = "NoHighColorIconSize";

            /** Invalid default high color icon size. */
            public const String INVALID_HIGH_COLOR_ICON_SIZE = "InvalidHighColorIconSize";

            /** Allow change password. */
            public const String NO_ACP = "NoACP";

            /** Invalid change password setting found. */
            public const String INVALID_ACP = "InvalidACP";

            /** PNA change password method */
            public const String NO_PNA_CP_METHOD = "NoPNACPMethod";

            /** Invalid PNA change password method. */
            public const String INVALID_PNA_CP_METHOD = "InvalidPNACPMethod";

            /** Need at least one entity specifying the server address. */
            public const String MISSING_SERVICE_ADDRESS = "MissingServiceAddress";

            /** Service port value specified is not a valid TCP port number. */
            public const String INVALID_SERVICE_PORT = "InvalidServicePort";

            /** Expecting TriState value. */
            public const String NO_TRISTATE = "NoTriState";

            /** Invalid "TriState" field option. */
            public const String INVALID_TRISTATE = "InvalidTriState";

            /** Client install caption state */
            public const String INVALID_INSTALL_CAPTION_STATE = "InvalidInstallCaptionState";

            /** Expecting an "ON" or "OFF" value. */
            public const String NO_ONOFF = "NoOnOff";
            /// <summary>
            /// Used by parseOnOff when the value is null and a setting name was given; the setting
            /// name is the message argument.
            /// </summary>
            public const String NO_ONOFF_WITH_CONFIGKEY = "NoOnOffWithConfigKey";

            /** Invalid "ON"/"OFF" field option. */
            public const String INVALID_ONOFF = "InvalidOnOff";
            /// <summary>
            /// Used by parseOnOff when a non-null value is neither ON nor OFF and a setting name
            /// was given; the arguments are the value and then the setting name.
            /// </summary>
            public const String INVALID_ONOFF_WITH_CONFIGKEY = "InvalidOnOffWithConfigKey";

            /** Invalid NDS context lookup server name. */
            public const String INVALID_NDS_SERVER_NAME = "InvalidNDSServerName";

            /** Invalid application access method */
            public const String INVALID_APP_ACCESS_METHOD = "InvalidAppAccessMethod";

            /** Invalid credential format. */
            public const String INVALID_CREDENTIAL_FORMAT_VALUE = "InvalidCredentialFormat";

            /** Account Self Service URL not present. */
            public const String NO_SELF_SERVICE_URL = "NoSelfServiceURL";

            /** Account Self Service URL is not valid. */
            public const String INVALID_SELF_SERVICE_URL = "InvalidSelfServiceURL";

            /** Invalid authentication mode option */
            public const String INVALID_AUTH_MODE_OPTION = "InvalidMultiFarmAuthentication";

            /** Invalid client-side error callback URL. */
            public const String INVALID_ERROR_CALLBACK_URL = "InvalidErrorCallbackURL";

            /** Invalid heading image URL. */
            public const String INVALID_HEADING_IMAGE_URL = "InvalidHeadingImageURL";

            /** Invalid Rade Session URL */
            public const String INVALID_RADE_SESSION_URL = "InvalidRadeSessionURL";

            /** Invalid multi launch timeout. */
            public const String INVALID_MULTI_LAUNCH_TIMEOUT = "InvalidMultiLaunchTimeout";

            /** Session timeout. */
            public const String INVALID_WEB_SESSION_TIMEOUT = "InvalidWebSessionTimeout";

            /** Invalid enabled view style. */
            public const String INVALID_VIEW_STYLE = "InvalidViewStyle";

            /** Invalid default style. */
            public const String INVALID_DEFAULT_VIEW_STYLE = "InvalidDefaultViewStyle";

            /** Invalid heading homepage URL. */
            public const String INVALID_HEADING_HOMEPAGE_URL = "InvalidHeadingHomePageURL";

            /** Invalid branding image URL. */
            public const String INVALID_BRANDING_IMAGE_URL = "InvalidBrandingImageURL";

            /** Invalid navigation link background image URL. */
            public const String INVALID_NAV_LINK_BG_IMAGE_URL = "InvalidNavLinkBackgroundImageURL";

            /** Invalid navigation link current background image URL. */
            public const String INVALID_NAV_CURRENT_LINK_BG_IMAGE_URL = "InvalidNavCurrentLinkBackgroundImageURL";

            /** Invalid content background image URL. */
            public const String INVALID_CONTENT_BG_IMAGE_URL = "InvalidContentBgImageURL";

            /** Invalid app tab settings. */
            public const string APPTAB_INVALID_IDENTIFIER = "InvalidAppTabIdentifier";
            /// <summary>
            /// Thrown by buildApplistTabConfiguration both for a repeated tab and for a tab count
            /// that fits neither allowed layout; the arguments list the four valid tab names.
            /// </summary>
            public const string APPTAB_INVALID_COMBINATION = "InvalidAppTabCombination";

            /**
             * UI branding settings.
             */
            public const String NO_UI_BRANDING = "NoUIBranding";
            /// <summary>
            /// Thrown by parseUserInterfaceBranding when fromString finds no match; the untrimmed
            /// value is the argument.
            /// </summary>
            public const String INVALID_UI_BRANDING = "InvalidUIBranding";

            /** Invalid javaFallback setting. */
            public const String INVALID_JAVAFALLBACK = "InvalidJavaFallback";

            public const String TWO_TICKETS_MISCONFIGURED = "TwoTicketsMisconfigured";

            public const String INVALID_AG_WEB_SERVICE_URL = "InvalidAGEWebServiceURL";
            public const String INVALID_AG_AUTH_METHOD = "InvalidAGAuthMethod";
            public const String NO_AG_WEB_SERVICE_URL = "NoAGEWebServiceURL";

            // 2FA embedded support
            public const String UNRECOGNIZED_ADDITIONAL_EXPLICIT_AUTH_METHOD = "UnrecognizedAdditionalExplicitAuthMethod";

            /// <summary>
            /// Thrown by buildAuthenticationPoint with the raw AuthenticationPoint value when no
            /// auth point type matches.
            /// </summary>
            public const String UNKNOWN_AUTH_POINT = "UnknownAuthPoint";

            public const String INVALID_EMBEDDED_SSO_PIN_TIMEOUT = "InvalidEmbeddedSmartCardSSOPinTimeout";

            // New Bandwidth Setting keys
            public const String INVALID_BANDWIDTH_CONFIGURATION = "InvalidBandwidthConfiguration";
            /// <summary>
            /// Together with the next two keys, used by buildClientConnectionConfiguration when
            /// fromString cannot parse the window size, audio quality or colour depth.
            /// </summary>
            public const String UNKNOWN_WINDOW_SIZE = "UnknownWindowSize";
            public const String UNKNOWN_AUDIO_QUALITY_SETTING = "UnknownAudioQualitySetting";
            public const String UNKNOWN_COLOR_DEPTH_SETTING = "UnknownColorDepthSetting";

            //ica file signing
            public const String NO_IFS_THUMBPRINT = "NoIcaFileSigningCertificateThumbprint";
            public const String WRONG_IFS_HASH_ALGORITHM = "InvalidIcaFileSigningHashAlgorithm";

            // New bandwidth profile
            public const string UNKNOWN_BANDWIDTH_PROFILE = "UnknownBandwidthProfile";

            /// <summary>
            /// The private constructor keeps this constant holder from being instantiated.
            /// </summary>
            private MSGKEY()
            {
            } // MSGKEY
        }
    }
}

/*
 * Turns flat settings into farm configurations. Numbered keys RECOVERYFARM1, RECOVERYFARM2, ...
 * and FARM1, FARM2, ... each hold a comma-separated farm line, and FARMnGROUPS keys hold
 * comma-separated group lists for the farm with the same number. buildFarmConfiguration drives the
 * build: under a lock on the static name set it clears the set, reads recovery farms, then regular
 * farms, so a name may appear only once across both lists. Each farm line goes through
 * buildSingleFarmConfig, which relies on parseFarmName, parseTransport and the number parsers of
 * ConfigurationParser. Results are added to the given Configuration as they are read, so an
 * invalid value stops the build with a ConfigurationException and leaves the farms read before it
 * in cfg.
 */
using com.obrotro.wing.config;
using com.obrotro.wing.util;
using System;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using System.Resources;
namespace com.obrotro.wi.config
{
    public partial class FarmConfigurationParser
    {
        /// <summary>
        /// Message keys passed to ConfigurationException; several are raised together with an
        /// argument such as the farm name, the settings key, or the index and name of a repeated
        /// group.
        /// </summary>
        private const System.String MSGKEY_INVALID_GROUP_NAME = "InvalidGroupName";
        private const System.String MSGKEY_NO_XML_SERVICE = "NoXmlService";
        private const System.String MSGKEY_INVALID_FARM_NUMBER = "InvalidFarmNumber";
        private const System.String MSGKEY_NO_VALUES = "NoValues";
        private const System.String MSGKEY_NO_FARMS_CONFIGURED = "NoFarmsConfigured";
        private const System.String MSGKEY_NO_FARM_NAME = "NoFarmName";
        private const System.String MSGKEY_DUPLICATE_FARM_GROUP_NAME = "DuplicateFarmGroupName";
        private const System.String MSGKEY_DUPLICATE_FARM_NAME = "DuplicateFarmName";
        private const System.String MSGKEY_NO_TRANSPORT = "NoTransport";
        private const System.String MSGKEY_INVALID_TRANSPORT = "InvalidTransport";
        private const System.String MSGKEY_GROUPS_NOT_ASSIGNED_TO_FARM = "GroupsNotAssignedToFarm";
        private const System.String MSGKEY_GROUPS_NOT_ASSIGNED_TO_FARMS = "GroupsNotAssignedToFarms";
        private const System.String MSGKEY_TOO_MANY_FARM_GROUPS = "TooManyFarmGroups";

        /// <summary>
        /// Static and shared by every call; buildFarmConfiguration holds its lock for the whole
        /// build, so two builds running at once wait for each other.
        /// </summary>
        private static java.util.Set storedFarmNames = new java.util.HashSet();

        /// <summary>
        /// The private constructor keeps other classes from creating instances; the parser is used
        /// through its static methods.
        /// </summary>
        private FarmConfigurationParser() { }

        public static void buildFarmConfiguration(Configuration cfg, java.util.Map settings)
        {
            lock (storedFarmNames)
            {
                // clearStoredFarmNames must become before the call to buildRecoveryFarmsConfigs().
                clearStoredFarmNames();

                // Recovery farms are read first and add their names to the set, so a regular farm
                // that reuses a recovery farm's name fails with DuplicateFarmName.
                buildRecoveryFarmsConfigs(cfg, settings);
                buildFarmsConfigs(cfg, settings);
            }
        }

        private static void clearStoredFarmNames()
        {
            storedFarmNames.clear();
        }

        private static void buildRecoveryFarmsConfigs(Configuration cfg, java.util.Map settings)
        {
            // Keys are built in upper case, so the map lookup only matches setting keys stored in
            // that form, e.g. RECOVERYFARM1.
            System.String upperCaseFarmRecovery = ("RecoveryFarm").ToUpper();

            // Reading stops at the first missing index, so having no recovery farms is allowed,
            // and a RECOVERYFARM3 after a missing RECOVERYFARM2 is never read.
            for (int i = 1; i < ConfigurationKeys.Farm_MaxNo; i++)
            {
                object[] nameCfg = buildSingleFarmConfig(cfg, settings, upperCaseFarmRecovery + i);
                if (nameCfg == null)
                    break;

                System.String farmName = (System.String)nameCfg[0];
                if (storedFarmNames.contains(farmName))
                    throw new ConfigurationException(MSGKEY_DUPLICATE_FARM_NAME);
                storedFarmNames.add(farmName);

                MPSFarmConfig farmCfg = (MPSFarmConfig)nameCfg[1];
                cfg.addRecoveryMPSFarmConfig(farmCfg);
            }
        }

        private static System.String parseFarmName(System.String farmConfStr, System.String farmNamePrefix)
        {
            System.String farmName = null;

            // Each entry is trimmed and upper-cased only for the prefix test; the name is cut from
            // the trimmed entry, so its case is kept, e.g. " name:Farm1 " gives "Farm1".
            System.String[] exprs = com.obrotro.wing.util.Strings.split(farmConfStr, ',');
            foreach (System.String expr in exprs)
            {
                System.String strippedExpr = expr.Trim();
                if (strippedExpr.ToUpper().StartsWith(farmNamePrefix, StringComparison.Ordinal))
                {
                    farmName = strippedExpr.Substring(farmNamePrefix.Length);
                    break;
                }
            }

            // Thrown both when no entry has the prefix and when nothing follows the colon.
            if (com.obrotro.wing.util.Strings.isEmpty(farmName))
                throw new ConfigurationException(MSGKEY_NO_FARM_NAME);

            return farmName;
        }

        public static XMLServiceTransport parseTransport(System.String str)
        {
            if (str == null)
                throw new ConfigurationException(MSGKEY_NO_TRANSPORT);

            // Matching ignores case and surrounding spaces, so " https " gives HTTPS; the
            // exception for an unknown value carries the untrimmed input.
            System.String s = str.ToUpper().Trim();
            if ("HTTPS".Equals(s))
                return XMLServiceTransport.HTTPS;
            if ("HTTP".Equals(s))
                return XMLServiceTransport.HTTP;
            if ("SSL".Equals(s))
                return XMLServiceTransport.SSL_RELAY;

            throw new ConfigurationException(MSGKEY_INVALID_TRANSPORT, str);
        }

        private static void buildFarmsConfigs(Configuration cfg, java.util.Map settings)
        {
            // Builds keys such as FARM2 for a farm line and FARM2GROUPS for its groups.
            System.String upperCaseFarm = ("Farm").ToUpper();
            System.String upperCaseGroups = ("Groups").ToUpper();
            int farmsConf = 0;
            int groupsConf = 0;
            // Stays 512 when all 511 farm indexes are filled, so the later scan then has nothing
            // left to check.
            int lastIndexChecked = ConfigurationKeys.Farm_MaxNo;

            // As with recovery farms, the first missing index ends the loop and records where the
            // leftover-groups check starts; e.g. with FARM1 and FARM2 set and FARM3 absent,
            // lastIndexChecked becomes 3.
            for (int i = 1; i < ConfigurationKeys.Farm_MaxNo; i++)
            {
                object[] nameCfg = buildSingleFarmConfig(cfg, settings, upperCaseFarm + i);
                if (nameCfg == null)
                {
                    lastIndexChecked = i;
                    break;
                }

                System.String farmName = (System.String)nameCfg[0];
                if (storedFarmNames.contains(farmName))
                    throw new ConfigurationException(MSGKEY_DUPLICATE_FARM_NAME);
                storedFarmNames.add(farmName);

                MPSFarmConfig farmCfg = (MPSFarmConfig)nameCfg[1];
                cfg.addMPSFarmConfig(farmCfg);
                farmsConf++;

                //ascending search for groups as long as the corresponding farm is defined
                java.util.Set groups = parseSingleFarmGroups(cfg, settings, (upperCaseFarm + i + upperCaseGroups), farmName);
                if (groups != null)
                {
                    groupsConf++;
                    cfg.addFarmGroups(farmName, groups);
                }
            }

            // At least one regular farm is required, unlike recovery farms.
            if (farmsConf == 0)
                throw new ConfigurationException(MSGKEY_NO_FARMS_CONFIGURED);

            // Groups are all or nothing: once any farm has a groups key every farm needs one, e.g.
            // three farms with groups on only two fails here.
            if (groupsConf != 0 && farmsConf != groupsConf)
                throw new ConfigurationException(MSGKEY_GROUPS_NOT_ASSIGNED_TO_FARMS);


            //check all remaining options that the user may erroneously have provided for
            for (int i = lastIndexChecked; i < ConfigurationKeys.Farm_MaxNo; i++)
            {
                // A groups key past the last defined farm, e.g. FARM3GROUPS when only FARM1 and
                // FARM2 exist, has no farm to belong to and is reported with its key.
                System.String groupDefinition = (System.String)settings.get(upperCaseFarm + i + upperCaseGroups);
                if (!com.obrotro.wing.util.Strings.isEmpty(groupDefinition))
                    throw new ConfigurationException(MSGKEY_GROUPS_NOT_ASSIGNED_TO_FARM, upperCaseFarm + i + upperCaseGroups);
            }
        }

        private static java.util.Set parseSingleFarmGroups(Configuration cfg, java.util.Map settings, System.String groupsSettingKey, System.String farmName)
        {
            System.String groupDefinition = (System.String)settings.get(groupsSettingKey);
            // A missing key means the farm has no groups; an empty or blank value is an error
            // instead.
            if (groupDefinition == null)
                return null;

            System.String[] groups = com.obrotro.wing.util.Strings.split(groupDefinition, ',');
            if (groups.Length == 0 || groupDefinition.Trim().Length == 0)
                throw new ConfigurationException(MSGKEY_NO_VALUES, groupsSettingKey);

            // Caps one farm at 512 group entries, counting entries before they are checked.
            if (groups.Length > 512)
                throw new ConfigurationException(MSGKEY_TOO_MANY_FARM_GROUPS, groupsSettingKey);


            //build the Set and validate the values
            java.util.Set farmGroups = new java.util.HashSet(groups.Length);
            // Entries are trimmed before checking, and duplicates are compared by exact text, so
            // "Sales, Sales" fails at index 1 while "Sales,sales" is accepted as two groups.
            for (int i = 0; i < groups.Length; i++)
            {
                System.String group = groups[i].Trim();
                if (!isGroupNameValid(group))
                    throw new ConfigurationException(MSGKEY_INVALID_GROUP_NAME, farmName);
                if (farmGroups.contains(group))
                    throw new ConfigurationException(MSGKEY_DUPLICATE_FARM_GROUP_NAME, new object[] { new java.lang.Integer(i), group });

                farmGroups.add(group);
            }

            return farmGroups;
        }

        private static bool isGroupNameValid(System.String group)
        {
            // Blank means empty after trimming, so "  " is rejected like null.
            if (group == null || group.Trim().Length == 0)
                return false;

            return true;
        }

        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// Reads one farm line, for example
        /// "server1,server2:8080,Name:Farm1,XMLPort:80,Transport:HTTP,SSLRelayPort:443". Entries
        /// that start with an option name and a colon are options (names ignore case); every other
        /// entry is the address of an XML service, whose port is XMLPort unless it gives its own.
        /// Defaults: XMLPort 80, Transport HTTP, SSLRelayPort 443, BypassDuration 60, LoadBalance
        /// as the site's server load balancing, TicketTimeToLive and RADETicketTimeToLive 200.
        /// Returns null when the key is absent, else { farm name, MPSFarmConfig }.
        /// </summary>
        private static object[] buildSingleFarmConfig(Configuration cfg, java.util.Map settings, System.String farmKey)
        {
            // A missing key returns null, which both callers treat as the end of the numbered
            // farms.
            System.String farmConfStr = (System.String)settings.get(farmKey);
            if (farmConfStr == null)
                return null;

            // The name is read in its own pass first so it can appear anywhere in the line and is
            // known for the NoXmlService message below.
            System.String farmName = parseFarmName(farmConfStr, "NAME:");

            int xmlPort = 80;
            XMLServiceTransport transport = XMLServiceTransport.HTTP;
            int sslRelayPort = 443;
            int bypassDuration = 60;
            // Load balancing falls back to the site-wide setting, while the other defaults are
            // fixed numbers.
            bool loadBalance = cfg.getGlobalConfig().getServerLoadBalancing();
            int ticketTimeToLive = 200;
            int radeTicketTimeToLive = 200;
            java.util.List serverEntries = new java.util.ArrayList();

            System.String[] exprs = com.obrotro.wing.util.Strings.split(farmConfStr, ',');
            foreach (System.String expr in exprs)
            {
                System.String entry = expr.Trim();
                System.String upperEntry = entry.ToUpper();
                // The text after the option's colon.
                System.String value = entry.Substring(entry.IndexOf(':') + 1).Trim();
                // Blank entries are dropped, and the name entry is skipped since it was already
                // read.
                if (entry.Length == 0 || upperEntry.StartsWith("NAME:", StringComparison.Ordinal))
                    continue;

                // Option prefixes are matched on the upper-cased entry and each value has its own
                // range check in ConfigurationParser, raising the message key given as the second
                // argument.
                if (upperEntry.StartsWith("XMLPORT:", StringComparison.Ordinal))
                    xmlPort = ConfigurationParser.parsePort(value, "InvalidServicePort");
                else if (upperEntry.StartsWith("TRANSPORT:", StringComparison.Ordinal))
                    transport = parseTransport(value.Length == 0 ? null : value);
                else if (upperEntry.StartsWith("SSLRELAYPORT:", StringComparison.Ordinal))
                    sslRelayPort = ConfigurationParser.parsePort(value, "InvalidServicePort");
                else if (upperEntry.StartsWith("BYPASSDURATION:", StringComparison.Ordinal))
                    bypassDuration = ConfigurationParser.parseNonNegative(value, "InvalidBypassDuration");
                else if (upperEntry.StartsWith("LOADBALANCE:", StringComparison.Ordinal))
                    loadBalance = ConfigurationParser.parseOnOff(value, "LoadBalance");
                else if (upperEntry.StartsWith("TICKETTIMETOLIVE:", StringComparison.Ordinal))
                    ticketTimeToLive = ConfigurationParser.parseNonNegative(value, "InvalidTimeout");
                else if (upperEntry.StartsWith("RADETICKETTIMETOLIVE:", StringComparison.Ordinal))
                    radeTicketTimeToLive = ConfigurationParser.parseNonNegative(value, "InvalidTimeout");
                else
                    serverEntries.add(entry);
            }

            // A farm line must list at least one XML service besides its options.
            if (serverEntries.isEmpty())
                throw new ConfigurationException(MSGKEY_NO_XML_SERVICE, farmName);

            // Read last, so that an XMLPort given after the servers still applies to them.
            java.util.List xmlServices = new java.util.ArrayList();
            java.util.Iterator it = serverEntries.iterator();
            while (it.hasNext())
                xmlServices.add(ConfigurationParser.parseServiceAddress((System.String)it.next(), xmlPort));

            MPSFarmConfig farmCfg = new MPSFarmConfig(farmName, xmlServices, transport, sslRelayPort, bypassDuration,
                loadBalance, ticketTimeToLive, radeTicketTimeToLive);
            // Both builders use element 0 for the duplicate-name check and cast element 1 to
            // MPSFarmConfig.
            return new object[] { farmName, farmCfg };
        }
    }
}

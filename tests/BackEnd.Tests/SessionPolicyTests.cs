/*
 * Builds real configurations from settings text and checks two behaviours: when the
 * password-expiry warning policy asks to notify the user for a given token validity, and which
 * differences between two session configurations hasCriticalUpdates reports. Policy and Session
 * each parse a small settings string with a fixed authentication point and farm, splicing in only
 * the values under test, while Validity and Farms build the other inputs.
 */
using com.obrotro.wi.config;
using com.obrotro.wi.config.auth;
using com.obrotro.wi.types;
using com.obrotro.wi.util;
using com.obrotro.wing.types;
using Xunit;

// Configuration builds share FarmConfigurationParser's static set of farm names, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>
    /// The password-expiry warning policy as ConfigurationParser builds it, and the session
    /// configuration's test for critical changes.
    /// </summary>
    public class SessionPolicyTests
    {
        /// <summary>
        /// Wraps a validation result with the flag and day count the policy reads; the theory below
        /// shows that under WindowsPolicy the flag alone decides whether a warning is given.
        /// </summary>
        private static AccessTokenValidity Validity(AccessTokenValidationResult result, bool flag, int days)
        {
            return new AccessTokenValidity(result, flag, days);
        }

        /// <summary>
        /// Goes through the full settings path: CtxConfig reads the text into a map,
        /// ConfigurationParser builds the site, and the policy comes from the explicit method of
        /// the auth point, which casts to WIAuthPoint because AuthenticationPoint=web-interface is
        /// set.
        /// </summary>
        private static PasswordExpiryWarningPolicy Policy(string mode, string period)
        {
            java.util.Map settings = new CtxConfig(new java.io.StringReader(
                "AuthenticationPoint=web-interface\nFarm1=xml.example.test,Name:Main\nShowPasswordExpiryWarning=" + mode + "\nPasswordExpiryWarningPeriod=" + period + "\n")).getSettingsMap();
            WIAuthPoint point = (WIAuthPoint) ConfigurationParser.buildWIConfiguration(settings).getAuthenticationConfiguration().getAuthPoint();
            return ((ExplicitAuth) point.getAuthMethod(WIAuthType.EXPLICIT)).getPasswordExpiryWarnPolicy();
        }

        /// <summary>
        /// Traced cases, all with period 14: Never does not warn even with the flag set;
        /// WindowsPolicy warns with the flag at 30 days, beyond the period, and not without it;
        /// Custom warns at 14 days but not at 15, at 0 days only with the flag, and not at -1 or
        /// 1000 days even with it.
        /// </summary>
        [Theory]
        [InlineData("Never", "14", true, 3, false)]
        [InlineData("WindowsPolicy", "14", true, 30, true)]
        [InlineData("WindowsPolicy", "14", false, 3, false)]
        [InlineData("Custom", "14", false, 14, true)]
        [InlineData("Custom", "14", false, 15, false)]
        [InlineData("Custom", "14", true, 0, true)]
        [InlineData("Custom", "14", false, 0, false)]
        [InlineData("Custom", "14", true, -1, false)]
        [InlineData("Custom", "14", true, 1000, false)]
        public void WarnsAsThePolicySays(string mode, string period, bool flag, int days, bool expected)
        {
            PasswordExpiryWarningPolicy policy = Policy(mode, period);
            Assert.Equal(expected, policy.isUserNotificationRequired(Validity(AccessTokenValidationResult.SUCCESS_IN_EXPIRY_PERIOD, flag, days)));
        }

        [Fact]
        public void FailedValidationNeverWarns()
        {
            PasswordExpiryWarningPolicy policy = Policy("WindowsPolicy", "14");
            // The same policy warns for neither a FAILURE result nor a null validity, yet does
            // warn for plain SUCCESS with the flag set, so a success result is needed but not the
            // expiry-period variant.
            Assert.False(policy.isUserNotificationRequired(Validity(AccessTokenValidationResult.FAILURE, true, 3)));
            Assert.False(policy.isUserNotificationRequired(null));
            Assert.True(policy.isUserNotificationRequired(Validity(AccessTokenValidationResult.SUCCESS, true, 3)));
        }

        /// <summary>
        /// Turns name:item,item entries into a table from each name to a set of its items. An entry
        /// without a colon throws on parts[1], text after a second colon is dropped, and a repeated
        /// name replaces the earlier set.
        /// </summary>
        private static java.util.Hashtable Farms(params string[] farmAndServers)
        {
            java.util.Hashtable farms = new java.util.Hashtable();
            foreach (string entry in farmAndServers)
            {
                string[] parts = entry.Split(':');
                java.util.HashSet names = new java.util.HashSet();
                foreach (string name in parts[1].Split(',')) names.add(name);
                farms.put(parts[0], names);
            }
            return farms;
        }

        /// <summary>
        /// The authentication part is parsed from settings, while the three tables are set exactly
        /// as given, nulls included. Because auth is spliced in as its own line,
        /// "Explicit\nDomainSelection=CORP" adds a second setting.
        /// </summary>
        private static IntermediateSessionConfiguration Session(string auth, java.util.Hashtable farms, java.util.Hashtable recovery, java.util.Hashtable groups)
        {
            java.util.Map settings = new CtxConfig(new java.io.StringReader(
                "AuthenticationPoint=web-interface\nFarm1=xml.example.test,Name:Main\nWIAuthenticationMethods=" + auth + "\n")).getSettingsMap();
            IntermediateSessionConfiguration session = new IntermediateSessionConfiguration();
            session.setAuthenticationConfiguration(ConfigurationParser.buildWIConfiguration(settings).getAuthenticationConfiguration());
            session.setFarmConfiguration(farms);
            session.setRecoveryFarmConfiguration(recovery);
            session.setFarmGroupsConfiguration(groups);
            return session;
        }

        [Fact]
        public void CriticalUpdatesAreTheCountedChanges()
        {
            IntermediateSessionConfiguration current = Session("Explicit", Farms("A:s1,s2", "B:s3"), Farms("R:r1"), Farms("G:A,B"));
            Assert.False(current.hasCriticalUpdates(Session("Explicit", Farms("A:s1,s2", "B:s3"), Farms("R:r1"), Farms("G:A,B"))));
            // One shared server name keeps a farm the same; removing a farm is not critical.
            Assert.False(current.hasCriticalUpdates(Session("Explicit", Farms("A:s2,s9", "B:s3"), Farms("R:r1"), Farms("G:A,B"))));
            // Here B disappears and A keeps only s1, a server it still shares with the baseline.
            Assert.False(current.hasCriticalUpdates(Session("Explicit", Farms("A:s1"), Farms("R:r1"), Farms("G:A,B"))));
            // Critical: another authentication or domain list, a new farm, a farm with other servers, a changed
            // recovery farm list, changed groups, an object of another type.
            Assert.True(current.hasCriticalUpdates(Session("Anonymous", Farms("A:s1,s2", "B:s3"), Farms("R:r1"), Farms("G:A,B"))));
            Assert.True(current.hasCriticalUpdates(Session("Explicit\nDomainSelection=CORP", Farms("A:s1,s2", "B:s3"), Farms("R:r1"), Farms("G:A,B"))));
            Assert.True(current.hasCriticalUpdates(Session("Explicit", Farms("A:s1,s2", "B:s3", "C:s4"), Farms("R:r1"), Farms("G:A,B"))));
            // Unlike s2,s9 above, s8,s9 shares no server with s1,s2, so A now counts as a farm
            // with other servers.
            Assert.True(current.hasCriticalUpdates(Session("Explicit", Farms("A:s8,s9", "B:s3"), Farms("R:r1"), Farms("G:A,B"))));
            Assert.True(current.hasCriticalUpdates(Session("Explicit", Farms("A:s1,s2", "B:s3"), Farms("R:r1", "S:r2"), Farms("G:A,B"))));
            Assert.True(current.hasCriticalUpdates(Session("Explicit", Farms("A:s1,s2", "B:s3"), Farms("R:r1"), Farms("G:A"))));
            // A null recovery table set against the baseline's R:r1 is also reported as a change.
            Assert.True(current.hasCriticalUpdates(Session("Explicit", Farms("A:s1,s2", "B:s3"), null, Farms("G:A,B"))));
        }
    }
}

/*
 * Exercises UserPreferences along four paths: built from a site configuration or from getDefaults,
 * merged with overriddenBy and copyFrom, narrowed by restrictedBy against a UserPreferencesFilter
 * and a defaults set, and converted by UserPreferencesStore to and from a map of CTX_ keyed
 * strings. Site parses one fixed farm line plus the settings under test, and Map builds the Java
 * maps that both the store and the view styles use. The serialized map also serves as the
 * comparison tool: two preference sets count as equal when their serialized maps are equal.
 */
using System;
using com.obrotro.wi;
using com.obrotro.wi.config;
using com.obrotro.wi.types;
using com.obrotro.wi.util;
using com.obrotro.wing;
using com.obrotro.wing.types;
using Xunit;

namespace BackEnd.Tests
{
    public class UserPreferencesTests
    {
        /// <summary>
        /// FARM ends in a newline so the appended settings start on their own line.
        /// </summary>
        private const string FARM = "AuthenticationPoint=web-interface\nFarm1=127.0.0.1,Name:Farm1,XMLPort:80,Transport:HTTP\n";

        private static WIConfiguration Site(string settings)
        {
            return ConfigurationParser.buildWIConfiguration(new CtxConfig(new java.io.StringReader(FARM + settings)).getSettingsMap());
        }

        // The defaults the web layer restricts against: the site's over the built-in ones.
        private static UserPreferences Defaults(WIConfiguration site)
        {
            // getDefaults is the base and the site's values are laid over it; as the overriddenBy
            // test shows, values left unset in the overlay keep the base's.
            return UserPreferences.getDefaults().overriddenBy(new UserPreferences(site));
        }

        /// <summary>
        /// Takes alternating keys and values; an odd count throws IndexOutOfRangeException when
        /// reading the last key's value, and a repeated key keeps its last value.
        /// </summary>
        private static java.util.HashMap Map(params object[] keysAndValues)
        {
            java.util.HashMap map = new java.util.HashMap();
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                map.put(keysAndValues[i], keysAndValues[i + 1]);
            }
            return map;
        }

        [Fact]
        public void SiteDefaultsComeFromTheConfigurationAndBuiltInOnesFromGetDefaults()
        {
            // Each site setting maps to one preference: 800x600 to PIXELS_800X600, Low to LOW,
            // ICA-Java to JAVA, Remote to REMOTE, and On/Off to Boolean TRUE/FALSE for the folder
            // and font-smoothing settings.
            UserPreferences site = new UserPreferences(Site("DefaultWindowSize=800x600\nDefaultAudioQuality=Low\nLaunchClients=ICA-Java\n"
                + "TransparentKeyPassthrough=Remote\nPersistFolderLocation=On\nAllowFontSmoothing=Off\n"));
            Assert.Same(AppDisplaySizePreference.PIXELS_800X600, site.getAppDisplaySizePreference());
            Assert.Same(AudioQualityPreference.LOW, site.getAudioQualityPreference());
            Assert.Same(MPSClientType.JAVA, site.getClientType());
            Assert.Same(KeyPassthroughOption.REMOTE, site.getKeyPassthrough());
            Assert.Equal(java.lang.Boolean.TRUE, site.getRememberFolder());
            Assert.Equal(java.lang.Boolean.FALSE, site.getAllowClearTypeRemoting());
            // A site built without WIAuthenticationMethods yields no auth method, while the
            // built-in defaults below choose EXPLICIT.
            Assert.Null(site.getAuthMethod());

            UserPreferences builtIn = UserPreferences.getDefaults();
            Assert.Same(WIAuthType.EXPLICIT, builtIn.getAuthMethod());
            Assert.Same(MPSClientType.LOCAL_ICA, builtIn.getClientType());
            Assert.Same(AppDisplaySizePreference.NO_PREFERENCE, builtIn.getAppDisplaySizePreference());
            // The built-in Java package set has seven entries; the copy test below checks against
            // the same count.
            Assert.Equal(7, builtIn.getJavaClientPackages().size());
        }

        [Fact]
        public void RestrictedByKeepsWhatTheSiteAllowsAndPutsTheDefaultsBackElsewhere()
        {
            // Customizing is allowed overall but not for window size or audio, so the user's
            // 1024x768 and HIGH give way to SEAMLESS and NO_PREFERENCE. JAVA falls back to
            // LOCAL_ICA, the only client LaunchClients lists, and the permitted true-colour choice
            // is kept.
            WIConfiguration site = Site("AllowCustomizeSettings=On\nAllowCustomizeWinSize=Off\nAllowCustomizeAudio=Off\n"
                + "AllowCustomizeWinColor=On\nLaunchClients=ICA-Local\n");
            UserPreferences user = new UserPreferences();
            user.setAppDisplaySizePreference(AppDisplaySizePreference.PIXELS_1024X768);
            user.setAudioQualityPreference(AudioQualityPreference.HIGH);
            user.setClientType(MPSClientType.JAVA);
            user.setColorDepthPreference(ColorDepthPreference.COLOR_TRUE);

            UserPreferences restricted = user.restrictedBy(new UserPreferencesFilter(site), Defaults(site));
            Assert.Same(AppDisplaySizePreference.SEAMLESS, restricted.getAppDisplaySizePreference());
            Assert.Same(AudioQualityPreference.NO_PREFERENCE, restricted.getAudioQualityPreference());
            Assert.Same(MPSClientType.LOCAL_ICA, restricted.getClientType());
            Assert.Same(ColorDepthPreference.COLOR_TRUE, restricted.getColorDepthPreference());
        }

        [Fact]
        public void OverriddenByLaysOneSetOverAnotherAndCopyFromCopiesOne()
        {
            UserPreferences over = new UserPreferences();
            over.setLayoutType(LayoutType.COMPACT);
            over.setPrinterEnabled(java.lang.Boolean.FALSE);
            // overriddenBy returns a new set: the values set in over (layout and printer) win, the
            // unset client type comes from the defaults, and over itself still has no client type
            // afterwards.
            UserPreferences merged = UserPreferences.getDefaults().overriddenBy(over);
            Assert.Same(LayoutType.COMPACT, merged.getLayoutType());
            Assert.Equal(java.lang.Boolean.FALSE, merged.getPrinterEnabled());
            Assert.Same(MPSClientType.LOCAL_ICA, merged.getClientType());
            Assert.Null(over.getClientType());

            UserPreferences copy = new UserPreferences();
            copy.setCurrentTab("tab");
            // copyFrom overwrites every stored value, including the current tab set on copy just
            // before, which ends up as merged's null.
            copy.copyFrom(merged);
            Assert.Equal(UserPreferencesStore.serialize(merged), UserPreferencesStore.serialize(copy));
            Assert.Null(copy.getCurrentTab());
            // Clearing the copy's package set leaves merged with its seven, so copyFrom gives the
            // copy its own set rather than sharing merged's.
            copy.getJavaClientPackages().clear();
            Assert.Equal(7, merged.getJavaClientPackages().size());
        }

        [Fact]
        public void SerializeWritesStringsThatDeserializeReadsBack()
        {
            UserPreferences prefs = UserPreferences.getDefaults();
            // fromString accepts a free pixel size such as 1100x700, not only the named sizes, and
            // serialize writes it back as the same text.
            prefs.setAppDisplaySizePreference(AppDisplaySizePreference.fromString("1100x700"));
            prefs.setColorDepthPreference(ColorDepthPreference.COLOR_HIGH);
            prefs.setBandwidthBandwidthProfilePreference(BandwidthProfilePreference.MEDIUM_HIGH);
            prefs.setLocale(new java.util.Locale("de", "AT"));
            prefs.setLoginDomainPreference("CORP");
            prefs.setCurrentTab("Desktops");
            prefs.setCurrentFolders(Map("Farm1", "/Office/Tools", "Farm2", "/"));
            prefs.setViewStyles(Map("Farm1", ApplicationView.DETAILS));
            // A fresh set replaces the defaults' seven packages, so only SSL and AUDIO go through
            // the round trip.
            prefs.setJavaClientPackages(new java.util.HashSet());
            prefs.getJavaClientPackages().add(JavaPackage.SSL);
            prefs.getJavaClientPackages().add(JavaPackage.AUDIO);

            java.util.Map stored = UserPreferencesStore.serialize(prefs);
            Assert.Equal("1100x700", stored.get("CTX_AppDisplaySize"));
            // The printer was never set here, so its On comes from getDefaults; the locale de-AT
            // is written as de_AT.
            Assert.Equal("On", stored.get("CTX_Printer"));
            Assert.Equal("de_AT", stored.get("CTX_Locale"));
            UserPreferences back = UserPreferencesStore.deserialize(stored);
            // Serializing the deserialized set must reproduce the stored map exactly, and the
            // maps, package set, tab and locale are also compared directly.
            Assert.Equal(stored, UserPreferencesStore.serialize(back));
            Assert.Equal(prefs.getCurrentFolders(), back.getCurrentFolders());
            Assert.Equal(prefs.getViewStyles(), back.getViewStyles());
            Assert.Equal(prefs.getJavaClientPackages(), back.getJavaClientPackages());
            Assert.Equal("Desktops", back.getCurrentTab());
            Assert.Equal(prefs.getLocale(), back.getLocale());
            // The constructor taking a map reads it the same way deserialize does, as far as
            // serialize can tell.
            Assert.Equal(stored, UserPreferencesStore.serialize(new UserPreferences(stored)));
        }

        [Fact]
        public void UpdateAccessPrefsFillsTheConnectionSettings()
        {
            UserPreferences prefs = UserPreferences.getDefaults();
            prefs.setAppDisplaySizePreference(AppDisplaySizePreference.PIXELS_1280X1024);
            prefs.setColorDepthPreference(ColorDepthPreference.COLOR_TRUE);
            prefs.setAudioQualityPreference(AudioQualityPreference.MEDIUM);
            prefs.setBandwidthBandwidthProfilePreference(BandwidthProfilePreference.LOW);
            prefs.setPrinterEnabled(java.lang.Boolean.FALSE);
            prefs.setVirtualCOMPortEnabled(java.lang.Boolean.TRUE);
            prefs.setSpecialFolderRedirectionEnabled(java.lang.Boolean.TRUE);
            prefs.setKeyPassthrough(KeyPassthroughOption.LOCAL);
            prefs.setLocale(java.util.Locale.ENGLISH);

            AccessPrefs access = new AccessPrefs();
            prefs.updateAccessPrefs(access);
            // Each preference becomes its connection counterpart: PIXELS_1280X1024 turns into a
            // pixel AppDisplaySize of 1280 by 1024, and the colour, audio and bandwidth values
            // turn into their namesakes.
            Assert.Equal(AppDisplaySize.createPixelSize(1280L, 1024L), access.getAppDisplaySize());
            Assert.Same(ColorDepth.COLOR_TRUE, access.getColorDepth());
            Assert.Same(AudioQuality.MEDIUM, access.getAudioQuality());
            Assert.Same(BandwidthProfile.LOW, access.getBandwidthProfile());
            Assert.Equal(java.lang.Boolean.FALSE, access.getPrinterEnabled());
            Assert.Equal(java.lang.Boolean.TRUE, access.getVirtualCOMPortEnabled());
            // Enabling the virtual COM port also turns on COMPortEnabled, though no separate COM
            // port preference was set.
            Assert.Equal(java.lang.Boolean.TRUE, access.getCOMPortEnabled());
            Assert.Equal(java.lang.Boolean.TRUE, access.getSpecialFolderRedirectionEnabled());
            Assert.Same(KeyPassthroughOption.LOCAL, access.getKeyPassthroughOption());
            Assert.Equal(java.util.Locale.ENGLISH, access.getLocale());
            // No font-smoothing value was set on prefs, so the connection gets
            // FONT_SMOOTHING_CLIENT_DEFAULT.
            Assert.Same(ClearTypeRemoting.FONT_SMOOTHING_CLIENT_DEFAULT, access.getAllowClearTypeRemoting());
        }

        // Each site forbids one preference that the user has changed; the default comes back.
        [Theory]
        [InlineData("AllowCustomizeSettings=Off\nAllowCustomizeWinColor=On\n", "CTX_WindowColors", "TrueColor")]
        [InlineData("AllowCustomizeSettings=On\nAllowCustomizeTransparentKeyPassthrough=Off\n", "CTX_TransparentKeyPassthrough", "Local")]
        [InlineData("AllowCustomizeSettings=On\nAllowCustomizePersistFolderLocation=Off\n", "CTX_RememberFolder", "On")]
        [InlineData("AllowCustomizeSettings=On\nAllowCustomizeLayout=Off\n", "CTX_UILayout", "Compact")]
        [InlineData("AllowCustomizeSettings=On\nCompactViewStyles=Icons\nDefaultCompactViewStyle=Icons\n", "CTX_CompactViewStyle", "List")]
        [InlineData("AllowCustomizeSettings=On\nWIAuthenticationMethods=Explicit\n", "CTX_AuthMethod", "Anonymous")]
        public void APreferenceTheFilterForbidsGetsTheDefault(string settings, string key, string value)
        {
            // Each case stores one value the user changed and expects restrictedBy to replace it
            // with what the site's defaults serialize under that key. TrueColor is replaced when
            // customizing is off overall, even though window colours alone are allowed; Compact
            // when the layout is locked; List when the site offers only the Icons compact view;
            // and Anonymous when only Explicit authentication is allowed.
            WIConfiguration site = Site(settings);
            UserPreferences defaults = Defaults(site);
            // The map constructor reads the key and value as stored text, so each case names a
            // stored CTX_ key rather than a setter.
            UserPreferences restricted = new UserPreferences(Map(key, value)).restrictedBy(new UserPreferencesFilter(site), defaults);
            Assert.Equal(UserPreferencesStore.serialize(defaults).get(key), UserPreferencesStore.serialize(restricted).get(key));
            // Checks that the value really changed, so a case cannot pass by matching the default
            // by chance.
            Assert.NotEqual(value, UserPreferencesStore.serialize(restricted).get(key));
        }

        [Fact]
        public void ViewStylesTheSiteDoesNotOfferAreDroppedWithoutTouchingTheUsersOwnMap()
        {
            WIConfiguration site = Site("AllowCustomizeSettings=On\nViewStyles=Icons,List\n");
            UserPreferences user = new UserPreferences();
            user.setViewStyles(Map("Farm1", ApplicationView.TREE, "Farm2", ApplicationView.LIST));
            // The site offers only Icons and List views: the Farm1 TREE entry is dropped from the
            // result while Farm2's LIST stays, and the user's own map still holds both entries, so
            // restrictedBy builds a new map instead of editing the user's.
            UserPreferences restricted = user.restrictedBy(new UserPreferencesFilter(site), Defaults(site));
            Assert.Equal(Map("Farm2", ApplicationView.LIST), restricted.getViewStyles());
            Assert.Equal(2, user.getViewStyles().size());
        }

        [Theory]
        [InlineData("CTX_AppDisplaySize", "huge")]
        [InlineData("CTX_WindowColors", "purple")]
        [InlineData("CTX_IcaAudioType", "loud")]
        [InlineData("CTX_Bandwidth", "fast")]
        [InlineData("CTX_LaunchMethod", "telnet")]
        [InlineData("CTX_AuthMethod", "password")]
        [InlineData("CTX_ReconnectAtLogin", "always")]
        [InlineData("CTX_JavaClientPackages", "Teleport")]
        public void AStoredValueThatDoesNotParseReadsAsNoPreference(string key, string value)
        {
            // Each value is invalid for its key, yet reading it throws nothing: deserialize leaves
            // the preference unset and serialize writes no entries at all, and one unknown package
            // name leaves no package entry either. The map's text is the failure message.
            java.util.Map stored = UserPreferencesStore.serialize(UserPreferencesStore.deserialize(Map(key, value)));
            Assert.True(stored.isEmpty(), stored.ToString());
        }

        [Theory]
        [InlineData("seamless", true)]
        [InlineData("1024x768", false)]
        [InlineData("fullscreen", false)]
        [InlineData("NoPreference", false)]
        public void SeamlessOnlyForTheSeamlessWindowSize(string size, bool seamless)
        {
            // Only the text seamless sets getUseSeamless; a fixed size, fullscreen and
            // NoPreference all leave it false.
            UserPreferences prefs = UserPreferencesStore.deserialize(Map("CTX_AppDisplaySize", size));
            Assert.Equal(seamless, prefs.getUseSeamless());
        }
    }
}

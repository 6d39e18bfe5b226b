/*
 * Holds the names of configuration settings as public string constants, along with a few fixed
 * option words and two integer limits, so that every reader and writer of the configuration store
 * uses one spelling of each key. Nothing is computed or kept at run time. Each member is a const,
 * so the compiler copies its value into every place that uses it, and an assembly built against an
 * older value keeps that value until it is rebuilt. Most constants are whole key names. Those
 * ending in an underscore, or named Prefix or Suffix, are fragments that are joined with other
 * text.
 */
using System;
namespace com.obrotro.wi.config
{

    /// <summary>
    /// This class mirrors configuration keys used in the configuration store. With one exception, it does not include the prefix or the suffix, since they are handled elsewhere.
    /// </summary>
    public class ConfigurationKeys
    {
        #region Website properties
        /// <summary>
        /// Lookups go by the string text, not the member name. Renaming a constant leaves the
        /// stored key alone, while editing a string points every user at a different stored entry.
        /// </summary>
        public const System.String ConfKey_ServerCommunicationAttempts = "ServerCommunicationAttempts";
        public const System.String ConfKey_Timeout = "Timeout";
        /// <summary>
        /// The member name and the stored text differ here, and the text
        /// "EnableFileTypeAssociation" is what must match the store.
        /// </summary>
        public const System.String ConfKey_EnableFTA = "EnableFileTypeAssociation";
        public const System.String ConfKey_PooledSockets = "PooledSockets";
        public const System.String ConfKey_AllowCustomizeWinSize = "AllowCustomizeWinSize";
        public const System.String ConfKey_AllowCustomizeWinColor = "AllowCustomizeWinColor";
        public const System.String ConfKey_AllowCustomizeAudio = "AllowCustomizeAudio";
        public const System.String ConfKey_AllowCustomizeSpecialFolderRedirection = "AllowCustomizeSpecialFolderRedirection";
        public const System.String ConfKey_AllowFontSmoothing = "AllowFontSmoothing";
        /// <summary>
        /// The name ends in Enabled but the stored text is just "SpecialFolderRedirection", the
        /// same words as the customise key above without the AllowCustomize start.
        /// </summary>
        public const System.String ConfKey_SpecialFolderRedirectionEnabled = "SpecialFolderRedirection";
        public const System.String ConfKey_AllowDisplayInFrames = "AllowDisplayInFrames";
        public const System.String ConfKey_OverlayAutologonCredsWithTicket = "OverlayAutologonCredsWithTicket";

        public const System.String ConfKey_RequireLaunchReference = "RequireLaunchReference";
        #endregion

        #region Login page properties
        #region Authentication Properties
        /// <summary>
        /// The stored text carries a leading "WI" that the member name lacks, so searching the
        /// store for "AuthenticationMethods" alone finds a different spelling.
        /// </summary>
        public const System.String ConfKey_AuthenticationMethods = "WIAuthenticationMethods";
        public const System.String ConfKey_LoginDomains = "LoginDomains";
        public const System.String ConfKey_DomainSelection = "DomainSelection";
        public const System.String ConfKey_UPNSuffixes = "UPNSuffixes";
        public const System.String ConfKey_HideDomainField = "HideDomainField";
        public const System.String ConfKey_RestrictDomains = "RestrictDomains";
        public const System.String ConfKey_CredentialFormat = "CredentialFormat";
        /// <summary>
        /// These three share the CredentialFormat naming of the key above, and their texts "All",
        /// "UPN" and "DomainUsername" are option words rather than ConfKey_ names.
        /// </summary>
        public const System.String CredentialFormat_All = "All";
        public const System.String CredentialFormat_UPN = "UPN";
        public const System.String CredentialFormat_DomainUsername = "DomainUsername";

        public const System.String ConfKey_AddressResolutionType = "AddressResolutionType";
        #endregion

        #region Application Page Properties
        public const System.String ConfKey_AllowCustomizeSettings = "AllowCustomizeSettings";
        /// <summary>
        /// Each client key names one platform, and the texts match the member names without
        /// ConfKey_. Adding a platform means adding both a constant and a stored entry spelled the
        /// same way.
        /// </summary>
        public const System.String ConfKey_ClientStreamingWin32 = "ClientStreamingWin32";
        public const System.String ConfKey_ClientIcaWin32 = "ClientIcaWin32";
        public const System.String ConfKey_ClientIcaSolarisSparc = "ClientIcaSolarisSparc";
        public const System.String ConfKey_ClientIcaSolarisX86 = "ClientIcaSolarisX86";
        public const System.String ConfKey_ClientIcaLinuxX86 = "ClientIcaLinuxX86";
        public const System.String ConfKey_ClientIcaIbmAix = "ClientIcaIbmAix";
        public const System.String ConfKey_ClientIcaHpUxUnix = "ClientIcaHpUxUnix";
        public const System.String ConfKey_ClientIcaMac = "ClientIcaMac";
        public const System.String ConfKey_ClientDefaultURL = "ClientDefaultURL";
        public const System.String ConfKey_LoginType = "LoginType";
        public const System.String ConfKey_NDSContextLookupLoadbalancing = "NDSContextLookupLoadbalancing";
        public const System.String ConfKey_NDSContextLookupServers = "NDSContextLookupServers";
        public const System.String ConfKey_NDSTreeName = "NDSTreeName";
        /// <summary>
        /// The stored key is "SearchContextList", which shares no words with the member name
        /// PreferredContext.
        /// </summary>
        public const System.String ConfKey_PreferredContext = "SearchContextList";
        /// <summary>
        /// The member adds Control, but the stored text is only "AlternateAddress".
        /// </summary>
        public const System.String ConfKey_AlternateAddressControl = "AlternateAddress";

        // two factor server authentication support
        public const System.String ConfKey_TwoFactorPasswordIntegration = "TwoFactorPasswordIntegration";
        public const System.String ConfKey_TwoFactorUseFullyQualifiedUserNames = "TwoFactorUseFullyQualifiedUserNames";

        /// <summary>
        /// The stored text is the plural "ApplicationAccessMethods", spelled out in full, while the
        /// member name is short and singular.
        /// </summary>
        public const System.String ConfKey_AppAccessMethod = "ApplicationAccessMethods";
        public const System.String ConfKey_EnablePassthroughURLs = "EnablePassthroughURLs";

        public const System.String ConfKey_AutoLaunchDesktop = "AutoLaunchDesktop";
        /// <summary>
        /// The three signing keys all start with "IcaFileSigning" in their text even though the
        /// member names are shorter. For example, ConfKey_IcaFileThumbPrint maps to
        /// "IcaFileSigningCertificateThumbprint".
        /// </summary>
        public const System.String ConfKey_IcaFileSigning = "IcaFileSigningEnabled";
        public const System.String ConfKey_IcaFileThumbPrint = "IcaFileSigningCertificateThumbprint";
        public const System.String ConfKey_IFSHashAlgorithm = "IcaFileSigningHashAlgorithm";

        public const System.String AuthenticationTypeKey_Anonymous = "Anonymous";
        /// <summary>
        /// "CertificateSingleSignOn" contains both "Certificate" and "SingleSignOn" as substrings.
        /// A Contains or StartsWith test for either of those two would also match this value, so
        /// these words need whole-string comparison.
        /// </summary>
        public const System.String AuthenticationTypeKey_CertificateSingleSignOn = "CertificateSingleSignOn";
        public const System.String AuthenticationTypeKey_Certificate = "Certificate";
        public const System.String AuthenticationTypeKey_SingleSignOn = "SingleSignOn";
        public const System.String AuthenticationTypeKey_Explicit = "Explicit";

        public const System.String ConfKey_ClientAddressMap = "ClientAddressMap";
        public const System.String ConfKey_ServerAddressMap = "ServerAddressMap";

        //NAPS 2.0 support
        public const System.String ConfKey_InternalServerAddressMap = "InternalServerAddressMap";
        public const System.String ConfKey_ClientProxy = "ClientProxy";
        /// <summary>
        /// "SOCKS" is all capitals while the other proxy words are capitalised words. A
        /// case-sensitive comparison against "Socks" would not match it.
        /// </summary>
        public const System.String ClientProxyKey_Auto = "Auto";
        public const System.String ClientProxyKey_Client = "Client";
        public const System.String ClientProxyKey_None = "None";
        public const System.String ClientProxyKey_Socks = "SOCKS";
        public const System.String ClientProxyKey_Secure = "Secure";

        public const System.String ConfKey_RADESessionURL = "RADESessionURL";
        #endregion

        #region Advanced properties
        // STA settings
        public const System.String ConfKey_EnableServerLoadBalancing = "EnableServerLoadBalancing";
        public const System.String ConfKey_EnableSTALoadBalancing = "EnableSTALoadBalancing";
        public const System.String ConfKey_BypassFailedSTADuration = "BypassFailedSTADuration";

        // Client address
        public const System.String ConfKey_IgnoreClientProvidedClientAddress = "IgnoreClientProvidedClientAddress";

        // Client properties
        public const System.String ConfKey_ShowClientInstallCaption = "ShowClientInstallCaption";

        //Secure ica clients
        public const System.String ConfKey_RequestICAClientSecureChannel = "RequestICAClientSecureChannel";
        /// <summary>
        /// These values are hyphenated compounds such as "TLS-GovCiphers", not the bare word in the
        /// member name. A comparison against "TLS" alone would not match.
        /// </summary>
        public const System.String RequestICAClientSecureChannel_TLS = "TLS-GovCiphers";
        public const System.String RequestICAClientSecureChannel_SSL = "SSL-AnyCiphers";
        public const System.String RequestICAClientSecureChannel_Detect = "Detect-AnyCiphers";

        public const System.String ConfKey_LaunchClients = "LaunchClients";
        /// <summary>
        /// "ICA-Local" and "ICA-Java" share the start "ICA-". A prefix test on that start cannot
        /// tell them apart.
        /// </summary>
        public const System.String LaunchClients_ICALocal = "ICA-Local";
        public const System.String LaunchClients_ICAJava = "ICA-Java";
        public const System.String LaunchClients_RDPEmbedded = "RDP-Embedded";
        /// <summary>
        /// The stored text "EnableWizardAutoMode" drops the ClientWizard words and underscores that
        /// the member name has.
        /// </summary>
        public const System.String ConfKey_Enable_ClientWizard_Auto_Mode = "EnableWizardAutoMode";

        // Java client properties
        public const System.String ConfKey_JavaClientPackages = "JavaClientPackages";
        /// <summary>
        /// These nine package words are plain texts. "SSL" here is the same string as
        /// Transport_SSL, so an equal string alone does not show which list it came from.
        /// </summary>
        public const System.String JavaClientPackages_Seamless = "Seamless";
        public const System.String JavaClientPackages_PrinterMapping = "PrinterMapping";
        public const System.String JavaClientPackages_CryptoJ = "CryptoJ";
        public const System.String JavaClientPackages_SSL = "SSL";
        public const System.String JavaClientPackages_Audio = "Audio";
        public const System.String JavaClientPackages_ClientDriveMapping = "ClientDriveMapping";
        public const System.String JavaClientPackages_Clipboard = "Clipboard";
        public const System.String JavaClientPackages_SecureICA = "SecureICA";
        public const System.String JavaClientPackages_ZeroLatency = "ZeroLatency";

        public const System.String ConfKey_AllowCustomizeJavaClientPackages = "AllowCustomizeJavaClientPackages";

        // Password change
        public const System.String ConfKey_AllowUserPasswordChange = "AllowUserPasswordChange";
        public const System.String ConfKey_PNAChangePasswordMethod = "PNAChangePasswordMethod";
        /// <summary>
        /// "Never" is also the text of ShowPasswordExpiryWarning_Never. The same word serves both
        /// settings, so only the key it was read from tells them apart.
        /// </summary>
        public const System.String AllowUserPasswordChange_Never = "Never";
        /// <summary>
        /// The text is hyphenated with a lower-case "only", so "ExpiredOnly" or "Expired-Only"
        /// would not equal it under case-sensitive comparison.
        /// </summary>
        public const System.String AllowUserPasswordChange_ExpiredOnly = "Expired-only";
        public const System.String AllowUserPasswordChange_Always = "Always";

        // Advance warning period of expiring password
        public const System.String ConfKey_ShowPasswordExpiryWarning = "ShowPasswordExpiryWarning";
        public const System.String ShowPasswordExpiryWarning_Never = "Never";
        /// <summary>
        /// "WindowsPolicy" and "Custom" are option words for the key above and sit beside "Never"
        /// at the same level.
        /// </summary>
        public const System.String ShowPasswordExpiryWarning_WindowsPolicy = "WindowsPolicy";
        public const System.String ShowPasswordExpiryWarning_Custom = "Custom";

        public const System.String ConfKey_PasswordExpiryWarningPeriod = "PasswordExpiryWarningPeriod";

        // Account unlock
        public const System.String ConfKey_AllowUserAccountUnlock = "AllowUserAccountUnlock";

        // Password reset
        public const System.String ConfKey_AllowUserPasswordReset = "AllowUserPasswordReset";

        // Account Self Service
        public const System.String ConfKey_AccountSelfServiceUrl = "AccountSelfServiceUrl";

        #endregion

        #region Automation Properties
        /// <summary>
        /// "SSL" and "HTTPS" are separate strings, so code comparing a transport value must list
        /// each of them.
        /// </summary>
        public const System.String Transport_HTTP = "HTTP";
        public const System.String Transport_SSL = "SSL";
        public const System.String Transport_HTTPS = "HTTPS";
        /// <summary>
        /// The member names here match their stored texts after removing ConfKey_, unlike the
        /// transport words above, which carry no such prefix.
        /// </summary>
        public const System.String ConfKey_AdditionalExplicitAuthentication = "AdditionalExplicitAuthentication";
        public const System.String ConfKey_EnableLegacyICAClientSupport = "EnableLegacyICAClientSupport";
        #endregion

        #region Workspace Control Properties
        /// <summary>
        /// Each reconnect and logoff setting has a paired AllowCustomize key. The text of the pair
        /// is the same words with "AllowCustomize" in front, except for "EnableLogoffApplications",
        /// whose pair is "AllowCustomizeLogoff".
        /// </summary>
        public const System.String ConfKey_EnableWorkspaceControl = "EnableWorkspaceControl";
        public const System.String ConfKey_ReconnectAtLogin = "ReconnectAtLogin";
        public const System.String ConfKey_AllowCustomizeReconnectAtLogin = "AllowCustomizeReconnectAtLogin";
        public const System.String ConfKey_ReconnectButton = "ReconnectButton";
        public const System.String ConfKey_AllowCustomizeReconnectButton = "AllowCustomizeReconnectButton";
        public const System.String ConfKey_EnableLogoffApplications = "EnableLogoffApplications";
        public const System.String ConfKey_AllowCustomizeLogoff = "AllowCustomizeLogoff";

        public const System.String ConfKey_OverrideIcaClientname = "OverrideIcaClientname";
        public const System.String ConfKey_RequestedHighColorIcons = "RequestedHighColorIcons";
        /// <summary>
        /// The stored text "EnableVirtualCOMPortEmulation" is longer than the member name. The
        /// customise key further down repeats the long form, as
        /// "AllowCustomizeVirtualCOMPortEmulation".
        /// </summary>
        public const System.String ConfKey_EnableVirtualCOM = "EnableVirtualCOMPortEmulation";
        /// <summary>
        /// Stored as "TransparentKeyPassthrough", so the member name KeyPassthrough is not the text
        /// that must match.
        /// </summary>
        public const System.String ConfKey_KeyPassthrough = "TransparentKeyPassthrough";

        public const System.String ConfKey_ErrorCallbackURL = "ErrorCallbackURL";
        #endregion

        #region Other properties that could not be grouped
        /// <summary>
        /// The member is called SiteLayout but the stored key is "UserInterfaceLayout".
        /// </summary>
        public const System.String ConfKey_SiteLayout = "UserInterfaceLayout";
        public const System.String ConfKey_UserInterfaceMode = "UserInterfaceMode";
        public const System.String ConfKey_UserInterfaceBranding = "UserInterfaceBranding";
        public const System.String ConfKey_BrandingColor = "BrandingColor";
        public const System.String ConfKey_HeadingImage = "HeadingImage";
        public const System.String ConfKey_CompactHeaderImage = "CompactHeaderImage";
        public const System.String ConfKey_DefaultCustomTextLocale = "DefaultCustomTextLocale";
        /// <summary>
        /// A prefix ending in an underscore is joined directly to what follows. For example,
        /// "WelcomeMessage_" followed by X gives "WelcomeMessage_X", so the added part must not
        /// bring its own separator.
        /// </summary>
        public const System.String ConfKey_WelcomeMessagePrefix = "WelcomeMessage_";
        public const System.String ConfKey_FooterTextPrefix = "FooterText_";

        public const System.String ConfKey_EnableKerberosToMPS = "EnableKerberosToMPS";

        /// <summary>
        /// The stored text ends in "Url" with lower-case letters although the member name ends in
        /// URL. ConfKey_ErrorCallbackURL keeps "URL" in capitals, so the two casings must each be
        /// kept as written.
        /// </summary>
        public const System.String ConfKey_AGEWebServiceURL = "AGEWebServiceUrl";

        public const System.String ConfKey_AGEPromptPassword = "AGEPromptPassword";
        public const System.String ConfKey_AGAuthenticationMethod = "AGAuthenticationMethod";

        public const System.String ConfKey_AllowBandwidthSelection = "AllowBandwidthSelection";
        /// <summary>
        /// The stored text adds "Client" to the middle: "AllowCustomizeClientPrinterMapping".
        /// </summary>
        public const System.String ConfKey_AllowCustomizePrinterMapping = "AllowCustomizeClientPrinterMapping";
        public const System.String ConfKey_AllowCustomizeVirtualCOM = "AllowCustomizeVirtualCOMPortEmulation";
        public const System.String ConfKey_AllowCustomizeKeyPassthrough = "AllowCustomizeTransparentKeyPassthrough";
        public const System.String ConfKey_AllowCustomizeLayout = "AllowCustomizeLayout";

        public const System.String ConfKey_KioskMode = "KioskMode";
        #endregion

        #region Radius auth settings
        public const System.String ConfKey_RadiusServers = "RadiusServers";
        public const System.String ConfKey_RadiusSecret = "RadiusSecret";
        public const System.String ConfKey_RadiusRequestTimeout = "RadiusRequestTimeout";
        /// <summary>
        /// The member name drops words that the stored text has, "EnableRadiusServerLoadBalancing".
        /// </summary>
        public const System.String ConfKey_RadiusLoadBalancing = "EnableRadiusServerLoadBalancing";
        public const System.String ConfKey_BypassFailedRadiusServerDuration = "BypassFailedRadiusServerDuration";
        #endregion

        #region Log limiting configuration keys
        public const System.String ConfKey_DuplicateLogLimit = "DuplicateLogLimit";
        public const System.String ConfKey_DuplicateLogInterval = "DuplicateLogInterval";
        #endregion

        #region Secure Gateway details configuration keys
        /// <summary>
        /// Unlike the other keys, the CSG_ part here is inside the stored text itself, so it is not
        /// among the parts added on at lookup.
        /// </summary>
        public const System.String ConfKey_CSG_EnableSessionReliability = "CSG_EnableSessionReliability";
        public const System.String ConfKey_CSG_Server = "CSG_Server";
        public const System.String ConfKey_CSG_ServerPort = "CSG_ServerPort";
        public const System.String ConfKey_CSG_STA_URL = "CSG_STA_URL";
        public const System.String ConfKey_CSG_UseTwoTickets = "CSG_UseTwoTickets";
        #endregion

        #region Farm settings and common farm names
        public const System.String ConfKey_MultiFarmAuthenticationMode = "MultiFarmAuthenticationMode";
        public const System.String ConfKey_SuppressDuplicateResources = "SuppressDuplicateResources";
        public const System.String ConfKey_MultiLaunchTimeout = "MultiLaunchTimeout";
        public const System.String ConfKey_WebSessionTimeout = "WebSessionTimeout";
        /// <summary>
        /// "RecoveryFarm" ends with the text "Farm" but does not begin with it, so a prefix test on
        /// ConfKey_FarmPrefix, with or without case, does not match it.
        /// </summary>
        public const System.String ConfKey_RecoveryFarmPrefix = "RecoveryFarm";
        /// <summary>
        /// Joining this with ConfKey_FarmGroupSuffix gives "FarmGroups", which itself begins with
        /// "Farm". A prefix test on "Farm" alone therefore does not tell a group key from any other
        /// key starting with those letters.
        /// </summary>
        public const System.String ConfKey_FarmPrefix = "Farm";
        public const System.String ConfKey_FarmGroupSuffix = "Groups";
        public const System.String ConfKey_LogoffFederationService = "LogoffFederationService";

        /// <summary>
        /// "Name" is also the value of TabNameKey further down. The same text is used under farm
        /// entries and under tab entries.
        /// </summary>
        public const System.String Farm_Name = "Name";
        public const System.String Farm_XmlPort = "XMLPort";
        public const System.String Farm_SslRelayPort = "SSLRelayPort";
        public const System.String Farm_Transport = "Transport";
        public const System.String Farm_BypassDuration = "BypassDuration";
        public const System.String Farm_LoadBalance = "LoadBalance";
        /// <summary>
        /// "RADETicketTimeToLive" ends with "TicketTimeToLive", so a suffix test on Farm_TTL
        /// matches both of these keys.
        /// </summary>
        public const System.String Farm_TTL = "TicketTimeToLive";
        public const System.String Farm_RADE_TTL = "RADETicketTimeToLive";
        /// <summary>
        /// This is one of the two int constants in the class, the other being Tabs_MaxNo. As a
        /// const, a changed limit reaches other assemblies only when they are rebuilt.
        /// </summary>
        public const int Farm_MaxNo = 512;
        #endregion
        #endregion

        #region Other configuration keys
        /// <summary>
        /// The auto-login default and its AllowCustomize key follow the pairing pattern used
        /// elsewhere. The customise key is the same words with "AllowCustomize" in front.
        /// </summary>
        public const System.String ConfKey_AutoLoginDefault = "AutoLoginDefault";
        public const System.String ConfKey_AllowCustomizeAutoLogin = "AllowCustomizeAutoLogin";
        public const System.String ConfKey_HideAccountLockedDisabledErrors = "HideAccountLockedDisabledErrors";
        #endregion

        #region Web client properties
        public const System.String ConfKey_AuthenticationPoint = "AuthenticationPoint";
        public const System.String ConfKey_HeadingHomePage = "HeadingHomePage";
        public const System.String ConfKey_DisplayBrandingImage = "DisplayBrandingImage";
        public const System.String ConfKey_BrandingImage = "BrandingImage";
        public const System.String ConfKey_HeaderFontColor = "HeaderFontColor";
        public const System.String ConfKey_ShowSearch = "ShowSearch";
        public const System.String ConfKey_AllowCustomizeShowSearch = "AllowCustomizeShowSearch";
        /// <summary>
        /// Each view style setting has a compact twin whose text adds "Compact" after "Default", or
        /// at the start for the list key.
        /// </summary>
        public const System.String ConfKey_DefaultViewStyle = "DefaultViewStyle";
        public const System.String ConfKey_DefaultCompactViewStyle = "DefaultCompactViewStyle";
        public const System.String ConfKey_ViewStyles = "ViewStyles";
        public const System.String ConfKey_CompactViewStyles = "CompactViewStyles";
        public const System.String ConfKey_ShowHints = "ShowHints";
        public const System.String ConfKey_AllowCustomizeShowHints = "AllowCustomizeShowHints";
        public const System.String ConfKey_PersistFolderLocation = "PersistFolderLocation";
        public const System.String ConfKey_AllowCustomizePersistFolderLocation = "AllowCustomizePersistFolderLocation";
        public const System.String ConfKey_ShowRefresh = "ShowRefresh";
        /// <summary>
        /// These prefixes all end in an underscore, like the welcome and footer prefixes. For
        /// example, "LoginTitle_" followed by X gives "LoginTitle_X".
        /// </summary>
        public const System.String ConfKey_LoginTitlePrefix = "LoginTitle_";
        public const System.String ConfKey_LoginSysMessagePrefix = "LoginSysMessage_";
        public const System.String ConfKey_AppSysMessagePrefix = "AppSysMessage_";
        public const System.String ConfKey_AppWelcomeMessagePrefix = "AppWelcomeMessage_";
        public const System.String ConfKey_PreLoginMessageTitlePrefix = "PreLoginMessageTitle_";
        public const System.String ConfKey_PreLoginMessageTextPrefix = "PreLoginMessageText_";
        public const System.String ConfKey_PreLoginMessageButtonPrefix = "PreLoginMessageButton_";
        /// <summary>
        /// Unlike the prefixes above, "AppTab" has no trailing underscore, so "AppTab" followed by
        /// X gives "AppTabX" with nothing between them.
        /// </summary>
        public const System.String ConfKey_AppTabPrefix = "AppTab";
        public const System.String ConfKey_SetNoLoadBiasFlag = "SetNoLoadBiasFlag";

        // Store fronting Web Client configuration Tabs
        public const System.String Tab_AllResources = "AllResources";
        /// <summary>
        /// The tab name texts match the member names after removing Tab_.
        /// </summary>
        public const System.String Tab_Applications = "Applications";
        public const System.String Tab_Desktops = "Desktops";
        public const System.String Tab_Content = "Content";

        public const System.String TabNameKey = "Name";
        /// <summary>
        /// "Title_" ends in an underscore while "Name" does not, so only the title key is meant to
        /// be followed by further text.
        /// </summary>
        public const System.String TabTitleKey = "Title_";
        public const System.String TabHomeFolder = "Home";
        /// <summary>
        /// Both resource list keys start with a lower-case letter, unlike every other key text
        /// here. A case-sensitive lookup must use "hideResources" and "showResources" exactly.
        /// </summary>
        public const System.String TabDisallowedResources = "hideResources";
        public const System.String TabAllowedResources = "showResources";
        /// <summary>
        /// The tab limit is 8, far below the farm limit of 512. Because it is const, code built
        /// against it keeps the old number until it is rebuilt.
        /// </summary>
        public const int Tabs_MaxNo = 8;
        #endregion

        #region De facto unused properties
        public const System.String ConfKey_JavaFallbackMode = "JavaFallbackMode";
        public const System.String ConfKey_UpgradeClientsAtLogin = "UpgradeClientsAtLogin";
        public const System.String ConfKey_ShowDesktopViewer = "ShowDesktopViewer";
        #endregion

        /// <summary>
        /// The member says AdvancedRade but the stored text is "RADERequestValidation", in capitals
        /// and without Advanced.
        /// </summary>
        public const System.String ConfKey_AdvancedRadeRequestValidation = "RADERequestValidation";
        public const System.String ConfKey_ApplianceMultiDesktop = "ApplianceMultiDesktop";
        public const System.String ConfKey_ApplianceEmbeddedSmartCardSSO = "ApplianceEmbeddedSmartCardSSO";
        public const System.String ConfKey_ApplianceEmbeddedSmartCardSSOPinTimeout = "ApplianceEmbeddedSmartCardSSOPinTimeout";

        /// <summary>
        /// These five default keys sit outside any region. Each stored text equals the member name
        /// after removing ConfKey_.
        /// </summary>
        public const System.String ConfKey_DefaultBandwidthProfile = "DefaultBandwidthProfile";
        public const System.String ConfKey_DefaultWindowSize = "DefaultWindowSize";
        public const System.String ConfKey_DefaultAudioQuality = "DefaultAudioQuality";
        public const System.String ConfKey_DefaultColorDepth = "DefaultColorDepth";
        public const System.String ConfKey_DefaultPrinterMapping = "DefaultPrinterMapping";
    }
}

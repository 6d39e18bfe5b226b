/*
 * Holds the main web configuration that ConfigurationParser.buildWIConfiguration returns. It
 * contains simple flags and timeouts, ICA file signing settings, a hash string, and
 * sub-configuration objects for connections, client deployment, branding, UI, workspace control,
 * account self-service, app access, localised text, ClearType remoting and desktop appliances. The
 * constructor gives every field a default. Each sub-configuration getter returns the non-null
 * object created there, and callers change it in place. Of the setters, only the two timeout
 * setters validate their input.
 */
namespace com.obrotro.wi.config
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using javaLang = java.lang;
    using javaUtil = java.util;
    using com.obrotro.wi.types;
    
    
    public class WIConfiguration : Configuration
    {
        
        private bool allowCustomizeSettings;
        
        private bool allowDisplayInFrames;
        
        private bool enablePassthroughURLs;
        
        private bool kioskMode;
        
        /// <summary>
        /// Defaults to 2; setMultiLaunchTimeout accepts zero and positive values.
        /// </summary>
        private int multiLaunchTimeout;
        
        /// <summary>
        /// Defaults to 20; setWebSessionTimeout accepts values from 1 up to
        /// MAX_WEB_SESSION_TIMEOUT.
        /// </summary>
        private int webSessionTimeout;
        
        private bool autoLaunchDesktop;
        
        /// <summary>
        /// Signing starts disabled, with no thumbprint and SHA1 as the hash algorithm. The three
        /// values are set independently, so this class does not require a thumbprint when signing
        /// is enabled.
        /// </summary>
        private bool icaFileSigningEnabled;
        
        private string icaFileThumbPrint;
        
        private IcaFileSigningHashAlgorithm ifsHashAlgorithm;
        
        private ClientConnectionConfiguration connConfig;
        
        private ClientDeploymentConfiguration clientConfig;
        
        private BrandingConfiguration brandingConfig;
        
        private WIUIConfiguration uiConfig;
        
        private WorkspaceControlConfiguration wscConfig;
        
        private AccountSelfServiceConfiguration ssConfig;
        
        private AppAccessMethodConfiguration appAccessMethodConfig;
        
        private LocalisedTextConfiguration localisedTextConfig;
        
        private ClearTypeRemotingConfiguration ctrConfig;
        
        private DACConfiguration dacConfig;
        
        /// <summary>
        /// Stored only through setHash; this class does not derive it from the other settings.
        /// </summary>
        private string hash;
        
        /// <summary>
        /// Inclusive upper limit for the web session timeout.
        /// </summary>
        private const int MAX_WEB_SESSION_TIMEOUT = 524160;
        
        public WIConfiguration()
        {
            this.allowCustomizeSettings = true;
            this.allowDisplayInFrames = true;
            this.enablePassthroughURLs = false;
            this.kioskMode = false;
            this.multiLaunchTimeout = 2;
            this.webSessionTimeout = 20;
            this.autoLaunchDesktop = false;
            this.icaFileSigningEnabled = false;
            this.icaFileThumbPrint = null;
            this.ifsHashAlgorithm = IcaFileSigningHashAlgorithm.SHA1;
            this.connConfig = new ClientConnectionConfiguration();
            this.clientConfig = new ClientDeploymentConfiguration();
            this.brandingConfig = new BrandingConfiguration();
            this.uiConfig = new WIUIConfiguration();
            this.wscConfig = new WorkspaceControlConfiguration();
            this.ssConfig = new AccountSelfServiceConfiguration();
            this.appAccessMethodConfig = new AppAccessMethodConfiguration();
            this.localisedTextConfig = new LocalisedTextConfiguration();
            this.ctrConfig = new ClearTypeRemotingConfiguration();
            this.dacConfig = new DACConfiguration();
            this.hash = "";
        }
        
        public virtual DACConfiguration getDesktopApplianceConfiguration()
        {
            return this.dacConfig;
        }
        
        public virtual ClientConnectionConfiguration getClientConnectionConfiguration()
        {
            return this.connConfig;
        }
        
        public virtual ClientDeploymentConfiguration getClientDeploymentConfiguration()
        {
            return this.clientConfig;
        }
        
        public virtual BrandingConfiguration getBrandingConfiguration()
        {
            return this.brandingConfig;
        }
        
        public virtual WIUIConfiguration getUIConfiguration()
        {
            return this.uiConfig;
        }
        
        public virtual WorkspaceControlConfiguration getWorkspaceControlConfiguration()
        {
            return this.wscConfig;
        }
        
        public virtual AccountSelfServiceConfiguration getAccountSelfServiceConfiguration()
        {
            return this.ssConfig;
        }
        
        public virtual bool getAllowCustomizeSettings()
        {
            return this.allowCustomizeSettings;
        }
        
        public virtual void setAllowCustomizeSettings(bool c)
        {
            this.allowCustomizeSettings = c;
        }
        
        public virtual bool getAllowDisplayInFrames()
        {
            return this.allowDisplayInFrames;
        }
        
        public virtual void setAllowDisplayInFrames(bool displayInFrames)
        {
            this.allowDisplayInFrames = displayInFrames;
        }
        
        public virtual bool getKioskMode()
        {
            return this.kioskMode;
        }
        
        public virtual void setKioskMode(bool m)
        {
            this.kioskMode = m;
        }
        
        public virtual bool getEnablePassthroughURLs()
        {
            return this.enablePassthroughURLs;
        }
        
        public virtual void setEnablePassthroughURLs(bool m)
        {
            this.enablePassthroughURLs = m;
        }
        
        public virtual AppAccessMethodConfiguration getAppAccessMethodConfiguration()
        {
            return this.appAccessMethodConfig;
        }
        
        public virtual int getMultiLaunchTimeout()
        {
            return this.multiLaunchTimeout;
        }
        
        public virtual void setMultiLaunchTimeout(int t)
        {
            // Only negative values are rejected: 0 and 2 are stored, while -1 throws
            // IllegalArgumentException.
            if ((t < 0))
            {
                throw new javaLang.IllegalArgumentException("Multi launch timeout must be a positive value");
            }
            this.multiLaunchTimeout = t;
        }
        
        public virtual int getWebSessionTimeout()
        {
            return this.webSessionTimeout;
        }
        
        public virtual void setWebSessionTimeout(int t)
        {
            // Both ends are checked: 0 and 524161 throw, while 1 and 524160 are stored.
            if (t <= 0 || t > MAX_WEB_SESSION_TIMEOUT)
            {
                throw new javaLang.IllegalArgumentException("Web session timeout was outside of allowed range");
            }
            this.webSessionTimeout = t;
        }
        
        public virtual LocalisedTextConfiguration getLocalisedTextConfiguration()
        {
            return this.localisedTextConfig;
        }
        
        public virtual ClearTypeRemotingConfiguration getClearTypeRemotingConfiguration()
        {
            return this.ctrConfig;
        }
        
        public virtual string getHash()
        {
            return this.hash;
        }
        
        /// <summary>
        /// Any string, including null, replaces the empty-string default set by the constructor.
        /// </summary>
        public virtual void setHash(string hash)
        {
            this.hash = hash;
        }

        public virtual bool getAutoLaunchDesktop ()
        {
            return this.autoLaunchDesktop;
        }

        public virtual void setAutoLaunchDesktop (bool autoLaunch)
        {
            this.autoLaunchDesktop = autoLaunch;
        }

        public virtual bool getIcaFileSigningEnabled ()
        {
            return this.icaFileSigningEnabled;
        }

        public virtual string getIcaFileSigningThumbPrint ()
        {
            return this.icaFileThumbPrint;
        }

        public virtual IcaFileSigningHashAlgorithm getIcaFileSigningHashAlgorithm ()
        {
            return this.ifsHashAlgorithm;
        }

        public virtual void setIcaFileSigningEnabled (bool enabled)
        {
            this.icaFileSigningEnabled = enabled;
        }

        /// <summary>
        /// Changing one signing setting leaves the enabled flag and the hash algorithm untouched.
        /// </summary>
        public virtual void setIcaFileSigningThumbPrint (string thumbPrint)
        {
            this.icaFileThumbPrint = thumbPrint;
        }

        public virtual void setIcaFileSigningHashAlgorithm (IcaFileSigningHashAlgorithm hashAlgorithm)
        {
            this.ifsHashAlgorithm = hashAlgorithm;
        }
    }
}

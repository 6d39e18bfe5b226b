/*
 * Loads, caches and reloads the web configuration and the server-side and client-side PNA
 * configuration, all read through the abstract getConfigStream. Nothing can be read until
 * setSiteInfo has been called once; that call marks the provider initialized and passes it to the
 * reload handler. Each getter builds its object lazily under a lock on the instance and caches it.
 * A getter skips the build while a load or parse error flag is set. trustedReloadConfiguration
 * clears the caches and the flags and calls the reload handler again, and failures are logged
 * through the adaptor's diagnostic logger using messages from a chained bundle factory.
 */
namespace com.obrotro.wi.config
{
    using System;
    using System.Runtime.CompilerServices;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using javaIO = java.io;
    using javaLang = java.lang;
    using java.util;
    using com.obrotro.wi.util;
    using com.obrotro.wing;
    using com.obrotro.wing.util;
    
    
    public abstract class LocalConfigurationProviderBase : ConfigurationProvider
    {
        
        /// <summary>
        /// Bundle names are looked up through the environment adaptor; the constructor chains their
        /// factories in this order, event log first, for every LocalizableString this class logs.
        /// </summary>
        private const string RESBUNDLE_EVENT_LOG = "eventlog_strings";
        
        private const string RESBUNDLE_COMMON_STRINGS = "common_strings";
        
        /// <summary>
        /// Message keys resolved against the chained bundles when logging; the duplicate entry
        /// message takes the comma-separated list of repeated keys as its argument.
        /// </summary>
        public const string MSGKEY_DUPLICATE_ENTRY = "ConfDuplicateEntry";
        
        public const string MSGKEY_CONF_RELOADED = "ConfReloaded";
        
        public const string MSGKEY_CONF_PARSE_ERROR = "ConfParseError";
        
        public const string MSGKEY_CONF_LOAD_ERROR = "ConfLoadError";
        
        public const string MSGKEY_PNACLIENT_CONF_LOAD_ERROR = "PNAClientConfLoadError";
        
        /// <summary>
        /// Supplies resource streams, bundle factories and the diagnostic logger; the constructor
        /// rejects null.
        /// </summary>
        [JavaFlags(4)]
        public StaticEnvironmentAdaptor envAdaptor;
        
        /// <summary>
        /// Holds the location with backslashes already turned into forward slashes, so splitting
        /// the folder from the file name only has to look for '/'.
        /// </summary>
        [JavaFlags(4)]
        public string configurationLocation;
        
        // effectively final, because it can only be set once in the constructor
        private ReloadHandler reloadHandler;
        
        // configuration filename
        private string wiConfigurationFile;
        
        // default locale
        private Locale defaultLocale;
        
        // cached built configuration objects
        private WIConfiguration wiConfig;
        
        /// <summary>
        /// Each cache stays null until first requested after setSiteInfo, and stays null if
        /// building or reading it failed.
        /// </summary>
        private PNAConfiguration pnaConfig;
        
        private string pnaClientConfig;
        
        private string pnaClientConfigDTD;
        
        // full resource bundle support
        private ResourceBundleFactory bundleFactory;
        
        // flag to indicate if the object has been initialized via setSiteInfo
        private bool initialized;
        
        // flags indicating if the configuration is broken
        private bool configBrokenParseError;
        
        /// <summary>
        /// While either flag is set, the getters return their current cached value, possibly null,
        /// without trying again; clearConfigBrokenFlags, called from trustedReloadConfiguration,
        /// resets them.
        /// </summary>
        private bool configBrokenLoadError;
        
        /// <summary>
        /// Opens the named file relative to the configuration folder; an IOException from here
        /// becomes a load error in readRawConfigFile and in the build methods.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        [JavaFlags(1024)]
        public abstract javaIO.InputStream getConfigStream(string filename);
        
        public LocalConfigurationProviderBase(StaticEnvironmentAdaptor envAdaptor, ReloadHandler reloadHandler, string configurationLocation, Locale defaultLocale)
        {
            this.wiConfig = null;
            this.pnaConfig = null;
            this.pnaClientConfig = null;
            this.pnaClientConfigDTD = null;
            this.configBrokenParseError = false;
            this.configBrokenLoadError = false;
            // Every argument must be non-null; the first null one found raises
            // IllegalArgumentException naming it.
            if (envAdaptor == null)
            {
                throw new javaLang.IllegalArgumentException("envAdaptor cannot be null");
            }
            if (reloadHandler == null)
            {
                throw new javaLang.IllegalArgumentException("reloadHandler cannot be null");
            }
            if (configurationLocation == null)
            {
                throw new javaLang.IllegalArgumentException("configurationLocation cannot be null");
            }
            if (defaultLocale == null)
            {
                throw new javaLang.IllegalArgumentException("defaultLocale cannot be null");
            }
            this.initialized = false;
            this.envAdaptor = envAdaptor;
            this.reloadHandler = reloadHandler;
            this.defaultLocale = defaultLocale;
            this.bundleFactory = new CachedChainedResourceBundleFactory(new ResourceBundleFactory[] {
                        envAdaptor.getResourceBundleFactory(RESBUNDLE_EVENT_LOG),
                        envAdaptor.getResourceBundleFactory(RESBUNDLE_COMMON_STRINGS)});
            // Normalizing separators means a location written as conf\site\app.conf is stored as
            // conf/site/app.conf.
            configurationLocation = Strings.replace(configurationLocation, "\\", "/");
            this.configurationLocation = configurationLocation;
            // The file name is the part after the last slash, or the whole location if there is
            // none: conf/site/app.conf gives app.conf, and app.conf stays app.conf.
            this.wiConfigurationFile = (((StringImpl.indexOf(configurationLocation, "/") >= 0) ? (StringImpl.substring(configurationLocation, (StringImpl.lastIndexOf(configurationLocation, "/") + 1))) : configurationLocation));
        }
        
        public virtual WIConfiguration getWIConfiguration()
        {
            if (!this.initialized)
            {
                throw new javaLang.IllegalStateException("setSiteInfo must be called first");
            }
            // Unlocked fast path, so once the object is built it is returned without taking the
            // lock.
            if (this.wiConfig != null)
            {
                return this.wiConfig;
            }
            lock (this)
            {
                // Checked again under the lock because another thread may have built it, or marked
                // the configuration broken, while this one waited; a broken configuration gives
                // null until a reload.
                if ((this.wiConfig == null) && (!this.isConfigurationBroken()))
                {
                    this.wiConfig = this.buildWIConfig();
                }
            }
            return this.wiConfig;
        }
        
        private WIConfiguration buildWIConfig()
        {
            WIConfiguration retVal = null;
            try
            {
                // Reads and parses the main configuration file through getConfigMap, applies the
                // provider's default locale, then logs that the configuration was loaded.
                retVal = ConfigurationParser.buildWIConfiguration(this.getConfigMap());
                retVal.setDefaultLocale(this.defaultLocale);
                this.envAdaptor.getDiagnosticLogger().log(MessageType.INFORMATION, new LocalizableString(this.bundleFactory, MSGKEY_CONF_RELOADED));
            }
            catch (ConfigurationException e)
            {
                // The parser's own message key and arguments become the nested detail of the
                // general parse error message.
                LocalizableString ls = new LocalizableString(this.bundleFactory, e.getMessageKey(), e.getMessageArguments());
                this.envAdaptor.getDiagnosticLogger().log(MessageType.ERROR, new LocalizableString(this.bundleFactory, MSGKEY_CONF_PARSE_ERROR, ls), e);
                // Recording the parse failure stops later getters from retrying until the next
                // reload.
                this.configBrokenParseError = true;
            }
            catch (javaIO.IOException e)
            {
                this.envAdaptor.getDiagnosticLogger().log(MessageType.ERROR, new LocalizableString(this.bundleFactory, MSGKEY_CONF_LOAD_ERROR), e);
                // A failure opening or reading the file counts as a load error.
                this.configBrokenLoadError = true;
            }
            catch (System.Exception exception)
            {
                // Any other exception is wrapped as a Java Throwable for the logger and also
                // treated as a load error, so failures reach the caller as a null result.
                javaLang.Throwable absorbException = ThrowableWrapper.wrapThrowable(exception);
                this.envAdaptor.getDiagnosticLogger().log(MessageType.ERROR, new LocalizableString(this.bundleFactory, MSGKEY_CONF_LOAD_ERROR), absorbException);
                this.configBrokenLoadError = true;
            }
            return retVal;
        }
        
        public virtual string getConfigurationLocation()
        {
            return this.configurationLocation;
        }
        
        /// <summary>
        /// Returns the location up to and including the last slash, for example conf/site/ for
        /// conf/site/app.conf, or "" when there is no slash, so callers can put it directly in
        /// front of a file name.
        /// </summary>
        [JavaFlags(4)]
        public virtual string getConfigurationFolder()
        {
            if (StringImpl.indexOf(this.configurationLocation, "/") < 0)
            {
                return "";
            }
            return StringImpl.substring(this.configurationLocation, 0, (StringImpl.lastIndexOf(this.configurationLocation, "/") + 1));
        }
        
        public virtual PNAConfiguration getPNAServerSideConfiguration()
        {
            if (!this.initialized)
            {
                throw new javaLang.IllegalStateException("setSiteInfo must be called first");
            }
            if (this.pnaConfig != null)
            {
                return this.pnaConfig;
            }
            lock (this)
            {
                // This is the same double-checked lazy build as getWIConfiguration and shares the
                // broken flags, so a failed web configuration build also stops this one until a
                // reload.
                if ((this.pnaConfig == null) && (!this.isConfigurationBroken()))
                {
                    this.pnaConfig = this.buildPNAConfig();
                }
            }
            return this.pnaConfig;
        }
        
        private PNAConfiguration buildPNAConfig()
        {
            PNAConfiguration retVal = null;
            try
            {
                // Parses the same main configuration file as the web configuration; getConfigMap
                // opens a new stream for each build, so the file is read again.
                retVal = ConfigurationParser.buildPNAConfiguration(this.getConfigMap());
                retVal.setDefaultLocale(this.defaultLocale);
                this.envAdaptor.getDiagnosticLogger().log(MessageType.INFORMATION, new LocalizableString(this.bundleFactory, MSGKEY_CONF_RELOADED));
            }
            catch (ConfigurationException e)
            {
                LocalizableString ls = new LocalizableString(this.bundleFactory, e.getMessageKey(), e.getMessageArguments());
                this.envAdaptor.getDiagnosticLogger().log(MessageType.ERROR, new LocalizableString(this.bundleFactory, MSGKEY_CONF_PARSE_ERROR, ls), e);
                this.configBrokenParseError = false;
            }
            catch (javaIO.IOException e)
            {
                this.envAdaptor.getDiagnosticLogger().log(MessageType.ERROR, new LocalizableString(this.bundleFactory, MSGKEY_CONF_LOAD_ERROR), e);
                this.configBrokenLoadError = false;
            }
            return retVal;
        }
        
        public virtual string getPNAClientSideConfiguration()
        {
            if (!this.initialized)
            {
                throw new javaLang.IllegalStateException("setSiteInfo must be called first");
            }
            if (this.pnaClientConfig != null)
            {
                return this.pnaClientConfig;
            }
            lock (this)
            {
                if ((this.pnaClientConfig == null) && (!this.isConfigurationBroken()))
                {
                    // Returned as the raw text of config.xml from the configuration folder,
                    // without parsing it.
                    this.pnaClientConfig = this.readRawConfigFile("config.xml");
                }
            }
            return this.pnaClientConfig;
        }
        
        public virtual string getPNAClientSideConfigurationDTD()
        {
            if (!this.initialized)
            {
                throw new javaLang.IllegalStateException("setSiteInfo must be called first");
            }
            if (this.pnaClientConfigDTD != null)
            {
                return this.pnaClientConfigDTD;
            }
            lock (this)
            {
                if ((this.pnaClientConfigDTD == null) && (!this.isConfigurationBroken()))
                {
                    // The DTD for the client-side file is likewise served as raw text.
                    this.pnaClientConfigDTD = this.readRawConfigFile("PNAgent.dtd");
                }
            }
            return this.pnaClientConfigDTD;
        }
        
        private string readRawConfigFile(string filename)
        {
            string retVal = null;
            try
            {
                // getConfigStream resolves the name against the configuration folder, so these
                // files sit beside the main configuration file.
                javaIO.InputStream inputStream = this.getConfigStream(filename);
                retVal = IOUtilities.readUTF8InputStreamToString(inputStream);
            }
            catch (javaIO.IOException e)
            {
                // A read failure sets the load error flag, so any configuration not yet cached
                // stays null until the next reload, and this method returns null.
                this.configBrokenLoadError = true;
                this.envAdaptor.getDiagnosticLogger().log(MessageType.ERROR, new LocalizableString(this.bundleFactory, MSGKEY_PNACLIENT_CONF_LOAD_ERROR), e);
            }
            return retVal;
        }
        
        /// <summary>
        /// Synchronized on the instance, the same monitor the getters lock, so a reload cannot
        /// interleave with a lazy build.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void trustedReloadConfiguration()
        {
            try
            {
                if (!this.initialized)
                {
                    // ok, fine - the setSiteInfo method will trigger a reload.
                    return;
                }
                // dump any cached configuration
                this.wiConfig = null;
                this.pnaConfig = null;
                this.pnaClientConfig = null;
                // The flags are cleared before the handler runs, so any getter it calls builds
                // afresh instead of returning null from an earlier failure.
                this.clearConfigBrokenFlags();
                this.reloadHandler.reloadConfiguration(this);
            }
            catch (System.Exception exception)
            {
                // Any failure during reload is logged, with the exception, and swallowed. The caches
                // stay cleared.
                javaLang.Throwable t = ThrowableWrapper.wrapThrowable(exception);
                this.envAdaptor.getDiagnosticLogger().log(MessageType.ERROR, new LocalizableString(this.bundleFactory, MSGKEY_CONF_LOAD_ERROR), t);
            }
        }
        
        private void clearConfigBrokenFlags()
        {
            this.configBrokenLoadError = false;
            this.configBrokenParseError = false;
        }
        
        private bool isConfigurationBroken()
        {
            return (this.configBrokenLoadError || this.configBrokenParseError);
        }
        
        /// <summary>
        /// Runs once: the first call marks the provider initialized and triggers the initial load
        /// through the reload handler, and later calls return at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setSiteInfo(string baseSiteURL, string sitePath)
        {
            if (this.initialized)
            {
                // cannot change these after the initial time!
                return;
            }
            // Set before the handler is called so that getters used during the reload pass the
            // initialized check instead of throwing IllegalStateException.
            this.initialized = true;
            this.reloadHandler.reloadConfiguration(this);
        }
        
        [JavaThrownExceptions("1;java/io/IOException;")]
        [JavaFlags(4)]
        public virtual Map getConfigMap()
        {
            // Reads the main configuration file as a UTF-8 properties bundle, which also records
            // any key that appears more than once.
            UTF8PropertyResourceBundle pr = new UTF8PropertyResourceBundle(null, this.getConfigStream(this.wiConfigurationFile), true, true, false);
            Set duplicateKeys = pr.getDuplicateKeys();
            if (!duplicateKeys.isEmpty())
            {
                // Builds a comma-separated list: keys A and B give "A, B". The separator is added
                // only when another key follows, so the list has no trailing comma.
                string dupStr = "";
                Iterator it = duplicateKeys.iterator();
                while (it.hasNext())
                {
                    string key = (string)it.next();
                    dupStr = (dupStr + key);
                    if (it.hasNext())
                    {
                        dupStr = (dupStr + ", ");
                    }
                }
                // Duplicates only raise a warning; loading goes on with whatever values the bundle
                // kept.
                this.envAdaptor.getDiagnosticLogger().log(MessageType.WARNING, new LocalizableString(this.bundleFactory, MSGKEY_DUPLICATE_ENTRY, dupStr));
            }
            return pr.getAsMap();
        }
        
        public virtual Locale getDefaultLocale()
        {
            return this.defaultLocale;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}

namespace com.obrotro.wi.config {
	using System;
	using Locale = java.util.Locale;
	using Locales = com.obrotro.wing.util.Locales;
	using StaticEnvironmentAdaptor = com.obrotro.wing.StaticEnvironmentAdaptor;
	using UTF8PropertyResourceBundle = com.obrotro.wi.util.UTF8PropertyResourceBundle;
	/// <summary> <p>
	/// When the MPS is started, its configuration can be defined in two ways:
	/// </p>
	/// 
	/// <ol>
	/// <li> By locating a file containing configuration values using the 
	/// {@link com.obrotro.wing.EnvironmentAdaptor} </li>
	/// <li> By contacting the configuration server </li>
	/// </ol>
	/// 
	/// <p>
	/// This class implements case 1.
	/// </p>
	/// 
	/// </summary>
	public class ConfigurationBootstrapper {
		public static ConfigurationProvider bootstrap(StaticEnvironmentAdaptor envAdaptor, ReloadHandler handler) {
			// The bootstrap resource path comes from the environment, and that resource then
			// supplies the real configuration location and default locale.
			System.String bootstrapPath = envAdaptor.getConfigurationValue(BOOTSTRAP_KEY);
			UTF8PropertyResourceBundle bundleProperties;
			try {
				bundleProperties = new UTF8PropertyResourceBundle(null, envAdaptor.getResourceStream("Config", bootstrapPath), true, true, false);
			} catch (java.io.IOException) {
				throw new ConfigurationException(MSG_KEY_BOOTSTRAP_LOAD_ERROR);
			}
			
			System.String configurationLocation = bundleProperties.getString(KEY_CONF_LOC);
			
			// The locale text is turned into a Locale with Locales.fromString.
			Locale defaultLocale = Locales.fromString(bundleProperties.getString(KEY_LOCALE));
			
			return new LocalConfigurationProvider(envAdaptor, handler, configurationLocation, defaultLocale);
		}
		
		private const System.String BOOTSTRAP_KEY = "BOOTSTRAP_RESOURCE_PATH";
		private const System.String KEY_CONF_LOC = "ConfigurationLocation";
		private const System.String KEY_LOCALE = "DefaultLocale";
		private const System.String MSG_KEY_BOOTSTRAP_LOAD_ERROR = "BootstrapLoadError";
	}
}

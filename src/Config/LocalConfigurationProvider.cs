/*
 * Opens configuration files for the base provider, choosing the source by whether the
 * configuration location is an absolute path. An absolute location is read straight from the file
 * system under the location's folder, while a relative one is requested from the environment
 * adaptor as a "Config" resource whose path starts with a slash.
 */
namespace com.obrotro.wi.config
{
    using com.ms.vjsharp.cor;
    using javaIO = java.io;
    using javaLang = java.lang;
    using java.util;
    using com.obrotro.wing;

    public class LocalConfigurationProvider : LocalConfigurationProviderBase
    {

        public LocalConfigurationProvider(StaticEnvironmentAdaptor envAdaptor, ReloadHandler reloadHandler, string configurationLocation, Locale defaultLocale)
                    : base(envAdaptor, reloadHandler, configurationLocation, defaultLocale)
        {
        }

        [JavaFlags(4)]
        [JavaThrownExceptions("1;java/io/IOException;")]
        public override javaIO.InputStream getConfigStream(string filename)
        {
            javaIO.InputStream retVal = null;
            // For example, a relative location such as conf/app.conf makes a request for
            // conf/app.conf's sibling file as resource /conf/<filename>.
            if (new javaIO.File(configurationLocation).isAbsolute())
            {
                retVal = new javaIO.FileInputStream(new javaIO.File((getConfigurationFolder() + filename)));
            }
            else
            {
                retVal = this.envAdaptor.getResourceStream("Config", ("/" + getConfigurationFolder() + filename));
            }
            // Only the resource branch can yield null here, because FileInputStream throws when
            // the file is missing. Either way the caller sees FileNotFoundException, and it names
            // the configuration location rather than the requested filename.
            if (retVal == null)
            {
                throw new javaIO.FileNotFoundException(configurationLocation);
            }
            return retVal;
        }
    }

}

// Stand-in for the web host's message bundles (the ResourceBundleFactory that the web layer
// hands the back end): one .properties file of the site folder, in one language.
using System;
using com.obrotro.wi.util;
using com.obrotro.wing.util;

namespace host
{
    /// <summary>
    /// Reads the bundle with UTF8PropertyResourceBundle, which upper-cases keys; getString looks
    /// keys up through it, so they are found the same way. The locale is not used. With no
    /// bundle file, every key is absent.
    /// </summary>
    public class PropertiesBundleFactory : ResourceBundleFactory
    {
        private readonly UTF8PropertyResourceBundle bundle;

        public PropertiesBundleFactory(java.io.InputStream stream)
        {
            bundle = (stream == null) ? null : new UTF8PropertyResourceBundle(null, stream, true, true, false);
        }

        public string getString(string key, java.util.Locale locale)
        {
            return (bundle == null) ? null : bundle.getString(key);
        }
    }
}

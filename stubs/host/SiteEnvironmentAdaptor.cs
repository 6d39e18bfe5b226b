// Stand-in for the web host's environment (the StaticEnvironmentAdaptor that the web layer hands
// the back end): settings, resource files, message bundles and logging, over one site folder.
using System;
using System.Collections.Generic;
using System.IO;
using com.obrotro.wing;
using com.obrotro.wing.util;

namespace host
{
    /// <summary>
    /// The "Config" resources are the files of the site folder: a path such as "/WebInterface.conf"
    /// or "sub/config.xml" names a file under it. A bundle name such as "common_strings" names the
    /// folder's common_strings.properties.
    /// </summary>
    public class SiteEnvironmentAdaptor : StaticEnvironmentAdaptor
    {
        private const string CONFIG_CATEGORY = "Config";

        private readonly string siteFolder;
        private readonly IDictionary<string, string> settings;
        private readonly ConsoleDiagnosticLogger logger = new ConsoleDiagnosticLogger();

        public SiteEnvironmentAdaptor(string siteFolder, IDictionary<string, string> settings)
        {
            this.siteFolder = siteFolder;
            this.settings = settings;
        }

        public ConsoleDiagnosticLogger getLogger()
        {
            return logger;
        }

        public DiagnosticLogger getDiagnosticLogger()
        {
            return logger;
        }

        public ResourceBundleFactory getResourceBundleFactory(string bundleName)
        {
            return new PropertiesBundleFactory(getResourceStream(CONFIG_CATEGORY, bundleName + ".properties"));
        }

        /// <summary>
        /// Null when the category is not "Config", the path is null or the file does not exist.
        /// </summary>
        public java.io.InputStream getResourceStream(string category, string path)
        {
            if (!CONFIG_CATEGORY.Equals(category) || path == null)
            {
                return null;
            }
            string file = Path.Combine(siteFolder, path.TrimStart('/', '\\'));
            if (!File.Exists(file))
            {
                return null;
            }
            return new java.io.FileInputStream(new java.io.File(file));
        }

        public string getConfigurationValue(string key)
        {
            string value;
            return settings.TryGetValue(key, out value) ? value : null;
        }
    }
}

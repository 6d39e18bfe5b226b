// The one short example: plays the web layer's part. It bootstraps the site folder (conf/ unless
// another is given) through the web host's stand-in and prints what configuration it got.
using System;
using System.Collections.Generic;
using com.obrotro.wi.config;
using com.obrotro.wi.config.auth;
using com.obrotro.wi.types;
using com.obrotro.wing.config;
using host;

namespace Example
{
    /// <summary>
    /// Implements ReloadHandler so that an instance can be passed to
    /// ConfigurationBootstrapper.bootstrap as the handler it reports reloads to; the same class
    /// also holds Main.
    /// </summary>
    public class Program : ReloadHandler
    {
        // The web layer's reload handler: here it only reports that a (re)load happened.
        public void reloadConfiguration(ConfigurationProvider provider)
        {
            Console.WriteLine("Reload requested for " + provider.getConfigurationLocation());
        }

        public static int Main(string[] args)
        {
            // The first argument, when given, replaces the default site folder; any further
            // arguments are ignored.
            string siteFolder = (args.Length > 0) ? args[0] : "conf";
            Dictionary<string, string> settings = new Dictionary<string, string>();
            // The only setting handed to the environment adaptor: the name of the bootstrap file.
            settings["BOOTSTRAP_RESOURCE_PATH"] = "bootstrap.conf";
            SiteEnvironmentAdaptor environment = new SiteEnvironmentAdaptor(siteFolder, settings);

            ConfigurationProvider provider = ConfigurationBootstrapper.bootstrap(environment, new Program());
            // The site URL and path are set on the provider after bootstrapping and before any
            // configuration is read from it.
            provider.setSiteInfo("http://localhost/site/", "/site");

            WIConfiguration wi = provider.getWIConfiguration();
            // A null WIConfiguration means the site could not be configured; exit code 1 tells
            // this apart from success, which returns 0.
            if (wi == null)
            {
                Console.WriteLine("No configuration: see the log above.");
                return 1;
            }
            Console.WriteLine("Default locale: " + wi.getDefaultLocale());
            // These are java.util collections, so they are walked with an Iterator and each item
            // is cast.
            for (java.util.Iterator it = wi.getMPSFarmConfigs().iterator(); it.hasNext(); )
            {
                MPSFarmConfig farm = (MPSFarmConfig)it.next();
                Console.WriteLine("Farm: " + farm.getName() + ", " + farm.getTransport() + ", services " + farm.getXMLServices());
            }
            AuthPoint authPoint = wi.getAuthenticationConfiguration().getAuthPoint();
            Console.WriteLine("Authentication point: " + authPoint.GetType().Name);
            // Only a WIAuthPoint can list its enabled methods; any other authentication point
            // prints just its type name.
            if (authPoint is WIAuthPoint)
            {
                for (java.util.Iterator it = ((WIAuthPoint)authPoint).getAllEnabledAuthMethods().iterator(); it.hasNext(); )
                {
                    WIAuthType type = (WIAuthType)it.next();
                    Console.WriteLine("Authentication method: " + type + " (" + ((WIAuthPoint)authPoint).getAuthMethod(type).GetType().Name + ")");
                }
            }
            Console.WriteLine("Layout: " + wi.getUIConfiguration().getSiteLayout());
            // Only the lengths are printed, so the generated client-side XML and DTD are not
            // echoed.
            Console.WriteLine("config.xml: " + provider.getPNAClientSideConfiguration().Length + " characters");
            Console.WriteLine("PNAgent.dtd: " + provider.getPNAClientSideConfigurationDTD().Length + " characters");
            return 0;
        }
    }
}

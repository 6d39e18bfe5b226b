/*
 * Declares what a configuration source supplies: WI and server-side PNA configuration, client-side
 * PNA configuration and DTD strings, the configuration location, site information, the default
 * locale, and a reload call.
 */
using System;

namespace com.obrotro.wi.config
{
    using java.util;


    [com.ms.vjsharp.cor.JavaInterface]
    public interface ConfigurationProvider
    {
        /// <summary>
        /// Names of the client-side configuration file and its DTD.
        /// </summary>
        public const System.String PNA_CLIENT_CONFIG = "config.xml";
        public const System.String PNA_CLIENT_DTD = "PNAgent.dtd";

        WIConfiguration getWIConfiguration();
        System.String getConfigurationLocation();
        PNAConfiguration getPNAServerSideConfiguration();
        System.String getPNAClientSideConfiguration();
        System.String getPNAClientSideConfigurationDTD();
        void trustedReloadConfiguration();
        void setSiteInfo(System.String baseSiteURL, System.String sitePath);
        Locale getDefaultLocale();
    }
}

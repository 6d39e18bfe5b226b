using System;
using ConfigurationException = com.obrotro.wi.config.ConfigurationException;
using ConfigurationParser = com.obrotro.wi.config.ConfigurationParser;
using FarmConfigurationParser = com.obrotro.wi.config.FarmConfigurationParser;
using ServiceAddress = com.obrotro.wing.types.ServiceAddress;
using XMLServiceTransport = com.obrotro.wing.config.XMLServiceTransport;

namespace com.obrotro.wi.types
{
    /// <summary>
    /// Where a remotely configured site gets its configuration: one or more configuration
    /// services, asked in the order given, and how to reach them. The location text is
    /// <c>host:port[,host:port...][;Transport=http|https|ssl][;SSLRelayPort=port]</c>, e.g.
    /// "cfg1:8080, cfg2:8080" or "cfg1:8080;Transport=ssl;SSLRelayPort=443". Spaces around the
    /// parts and the case of the option names are ignored; the transport word is read as a farm's
    /// Transport setting is. Without options the transport is http and the SSL relay port 443.
    /// </summary>
    public sealed class ConfigurationSource
    {
        private const string MSGKEY_INVALID_LOCATION = "InvalidConfigurationLocation";
        private const string MSGKEY_INVALID_SERVICE_PORT = "InvalidServicePort";
        private const int DEFAULT_SSL_RELAY_PORT = 443;

        private readonly ServiceAddress[] services;
        private readonly XMLServiceTransport transportType;
        private readonly int sslRelayPort;

        private ConfigurationSource(ServiceAddress[] services, XMLServiceTransport transportType, int sslRelayPort)
        {
            this.services = services;
            this.transportType = transportType;
            this.sslRelayPort = sslRelayPort;
        }

        public ServiceAddress[] getServices()
        {
            return services;
        }

        public XMLServiceTransport getTransportType()
        {
            return transportType;
        }

        public int getSSLrelayPort()
        {
            return sslRelayPort;
        }

        /// <summary>
        /// Throws ConfigurationException: MissingServiceAddress when a service or its host is
        /// missing, InvalidServicePort for a port that is not 1-65535, InvalidTransport for an
        /// unknown transport, InvalidConfigurationLocation for an unknown option.
        /// </summary>
        public static ConfigurationSource parseBootstrapConfigurationLocationStr(string location)
        {
            string[] parts = location.Split(';');
            string[] entries = parts[0].Split(',');
            ServiceAddress[] services = new ServiceAddress[entries.Length];
            for (int i = 0; i < entries.Length; i++)
            {
                services[i] = ConfigurationParser.parseServiceAddress(entries[i]);
            }
            XMLServiceTransport transportType = XMLServiceTransport.HTTP;
            int sslRelayPort = DEFAULT_SSL_RELAY_PORT;
            for (int i = 1; i < parts.Length; i++)
            {
                int equals = parts[i].IndexOf('=');
                string name = equals < 0 ? parts[i].Trim() : parts[i].Substring(0, equals).Trim();
                string value = equals < 0 ? null : parts[i].Substring(equals + 1);
                if (string.Equals(name, "Transport", StringComparison.OrdinalIgnoreCase))
                {
                    transportType = FarmConfigurationParser.parseTransport(value);
                }
                else if (string.Equals(name, "SSLRelayPort", StringComparison.OrdinalIgnoreCase) && value != null)
                {
                    sslRelayPort = ConfigurationParser.parsePort(value, MSGKEY_INVALID_SERVICE_PORT);
                }
                else
                {
                    throw new ConfigurationException(MSGKEY_INVALID_LOCATION, location);
                }
            }
            return new ConfigurationSource(services, transportType, sslRelayPort);
        }
    }
}

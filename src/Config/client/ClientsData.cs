/*
 * Static lookup table that maps a pair of ClientInfo platform number and ProductType to the client
 * platform and its setup file details. The static constructor fills one map through
 * registerClient. The five-argument overload stores the same entry under both product types, while
 * Windows is registered once per product type with a different setup file. getPlatformClientData
 * builds a ClientDataKey from its arguments and reads the map, so equal keys must hash and compare
 * alike.
 */
namespace com.obrotro.wi.config.client
{
    using System;
    using com.obrotro.wi.types;
    
    
    public class ClientsData
    {
        
        public const string ICA_WEB_CLIENT_FILENAME_WIN_XA = "XenAppWeb.msi";
        
        public const string ICA_WEB_CLIENT_FILENAME_WIN_XD = "DesktopReceiver.msi";
        
        public const string ICA_WEB_CLIENT_CLASSID_XA = "238f6f83-b8b4-11cf-8771-00a024541ee3";
        
        /// <summary>
        /// This holds the same class ID string as the constant above it.
        /// </summary>
        public const string ICA_WEB_CLIENT_CLASSID_XD = "238f6f83-b8b4-11cf-8771-00a024541ee3";
        
        public const string ICA_WEB_CLIENT_FILENAME_MACOSX = "MacICA_OSX.dmg.zip";
        
        /// <summary>
        /// Keys are ClientDataKey and values PlatformClientData; the map is written only in the
        /// static constructor and only read afterwards.
        /// </summary>
        private static java.util.Map platformClientData = new java.util.HashMap();
        
        /// <summary>
        /// Fills the table with the setup file of each ClientInfo platform that has one; the other
        /// platforms stay unregistered. Only the Windows file differs between the editions.
        /// </summary>
        static ClientsData()
        {
            registerClient(com.obrotro.wi.util.ClientInfo.ICA_CLIENT_TYPE_WIN32, com.obrotro.wi.types.ClientPlatform.WIN32, "ClientName_Win32", "Windows", ICA_WEB_CLIENT_FILENAME_WIN_XA, com.obrotro.wi.types.ProductType.XEN_APP);
            registerClient(com.obrotro.wi.util.ClientInfo.ICA_CLIENT_TYPE_WIN32, com.obrotro.wi.types.ClientPlatform.WIN32, "ClientName_Win32", "Windows", ICA_WEB_CLIENT_FILENAME_WIN_XD, com.obrotro.wi.types.ProductType.XEN_DESKTOP);
            registerClient(com.obrotro.wi.util.ClientInfo.ICA_CLIENT_TYPE_MAC_UNIVERSAL, com.obrotro.wi.types.ClientPlatform.MAC, "ClientName_Mac", "Mac", ICA_WEB_CLIENT_FILENAME_MACOSX);
            registerClient(com.obrotro.wi.util.ClientInfo.ICA_CLIENT_TYPE_LINUX, com.obrotro.wi.types.ClientPlatform.LINUX, "ClientName_Linux", "Linux", "linuxx86-11.100.158406.tar.gz");
            registerClient(com.obrotro.wi.util.ClientInfo.ICA_CLIENT_TYPE_SOLARIS_SPARC, com.obrotro.wi.types.ClientPlatform.SOLARIS_SPARC, "ClientName_Solaris_SPARC", "Unix", "solaris.tar.Z");
            registerClient(com.obrotro.wi.util.ClientInfo.ICA_CLIENT_TYPE_SOLARIS_X86, com.obrotro.wi.types.ClientPlatform.SOLARIS_X86, "ClientName_Solaris_x86", "Unix", "solx86.tar.Z");
            registerClient(com.obrotro.wi.util.ClientInfo.ICA_CLIENT_TYPE_HPUX, com.obrotro.wi.types.ClientPlatform.HP_UX, "ClientName_HPUX", "Unix", "hp.tar.Z");
            registerClient(com.obrotro.wi.util.ClientInfo.ICA_CLIENT_TYPE_AIX, com.obrotro.wi.types.ClientPlatform.IBM_AIX, "ClientName_AIX", "Unix", "ibm.tar.Z");
            registerClient(com.obrotro.wi.util.ClientInfo.ICA_CLIENT_TYPE_JAVA, com.obrotro.wi.types.ClientPlatform.JAVA, "ClientName_Java", "Java", "JICA-coreN.jar");
        }
        
        /// <summary>
        /// Prevents creating instances; every member used from outside is static.
        /// </summary>
        private ClientsData()
        {
        }
        
        /// <summary>
        /// Map key that pairs the integer platform with a product type; both fields are readonly,
        /// so the hash of a stored key cannot change while it sits in the map.
        /// </summary>
        private class ClientDataKey
        {
            
            private readonly int clientInfoPlatform;
            
            private readonly com.obrotro.wi.types.ProductType productType;
            
            public ClientDataKey(int clientInfoPlatform, com.obrotro.wi.types.ProductType productType)
            {
                // Only productType needs a check because the platform is an int; a null product
                // type would make GetHashCode and Equals throw later.
                if ((productType == null))
                {
                    throw new java.lang.IllegalArgumentException("ClientDataKey requires non-null arguments");
                }
                this.clientInfoPlatform = clientInfoPlatform;
                this.productType = productType;
            }
            
            public virtual com.obrotro.wi.types.ProductType getProductType()
            {
                return this.productType;
            }
            
            public virtual int getClientInfoPlatform()
            {
                return this.clientInfoPlatform;
            }
            
            public override int GetHashCode()
            {
                // Example: platform 3 gives 111, which is then XORed with the product type's hash;
                // two keys with the same platform differ only through that hash.
                int result = 37 * this.clientInfoPlatform;
                result = (result ^ this.productType.GetHashCode());
                return result;
            }
            
            public override bool Equals(object @object)
            {
                // Compares exact runtime types, so only ClientDataKey instances can match.
                if ((@object.GetType() != typeof(com.obrotro.wi.config.client.ClientsData.ClientDataKey)))
                {
                    return false;
                }
                com.obrotro.wi.config.client.ClientsData.ClientDataKey toCompare = ((com.obrotro.wi.config.client.ClientsData.ClientDataKey)(@object));
                return (this.clientInfoPlatform == toCompare.clientInfoPlatform) 
                            && this.productType.Equals(toCompare.productType);
            }
        }
        
        public static com.obrotro.wi.types.PlatformClientData getPlatformClientData(int clientInfoPlatform, com.obrotro.wi.types.ProductType productType)
        {
            com.obrotro.wi.config.client.ClientsData.ClientDataKey key = new com.obrotro.wi.config.client.ClientsData.ClientDataKey(clientInfoPlatform, productType);
            // For a pair that was never registered, the map's get returns null. A null product
            // type throws IllegalArgumentException from the key constructor before any lookup.
            return ((com.obrotro.wi.types.PlatformClientData)(platformClientData.get(key)));
        }
        
        private static void  registerClient(int clientInfoPlatform, com.obrotro.wi.types.ClientPlatform clientPlatform, string key, string dir, string file, com.obrotro.wi.types.ProductType productType)
        {
            com.obrotro.wi.types.MPSClientSetupInfo clientSetupInfo = new com.obrotro.wi.types.MPSClientSetupInfo(key, dir, file);
            // put replaces any entry already stored under an equal key, so a later registration of
            // the same pair wins.
            platformClientData.put(new com.obrotro.wi.config.client.ClientsData.ClientDataKey(clientInfoPlatform, productType), new com.obrotro.wi.types.PlatformClientData(clientPlatform, clientSetupInfo));
        }
        
        private static void  registerClient(int clientInfoPlatform, com.obrotro.wi.types.ClientPlatform clientPlatform, string key, string dir, string file)
        {
            // Stores identical setup details under both product types for platforms whose download
            // does not differ between them.
            registerClient(clientInfoPlatform, clientPlatform, key, dir, file, com.obrotro.wi.types.ProductType.XEN_APP);
            registerClient(clientInfoPlatform, clientPlatform, key, dir, file, com.obrotro.wi.types.ProductType.XEN_DESKTOP);
        }
    }
}

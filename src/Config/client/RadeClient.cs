/*
 * Web client for the streaming download with a default version, class ID and file name. Its
 * no-argument constructor passes these defaults to WebClient, writing the file name and class ID
 * as literals equal to the constants.
 */
namespace com.obrotro.wi.config.client
{
    using com.obrotro.wi.util;
    
    
    public class RadeClient : com.obrotro.wi.config.client.WebClient
    {

        public static readonly com.obrotro.wi.util.VersionNumber DEFAULT_VERSION;
        
        public const string DEFAULT_CLASS_ID = "4384F3C5-4A9E-4E81-9AAE-4251C2813861";
        
        public const string DEFAULT_FILENAME = "XenAppStreaming.exe";
        
        public RadeClient() : 
                base("XenAppStreaming.exe", com.obrotro.wi.config.client.RadeClient.DEFAULT_VERSION, "4384F3C5-4A9E-4E81-9AAE-4251C2813861")
        {
        }
    }
}

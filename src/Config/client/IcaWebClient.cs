/*
 * ICA web client description that adds no behaviour to WebClient; it only forwards both
 * constructors, one taking a parsed VersionNumber and one taking a comma-separated version string.
 */
namespace com.obrotro.wi.config.client
{
    using System;
    using com.obrotro.wi.util;
    
    
    public class IcaWebClient : com.obrotro.wi.config.client.WebClient
    {

        [System.Obsolete()]
        public static readonly com.obrotro.wi.config.client.IcaWebClient ICA_DEFAULT;
        
        public IcaWebClient(string f, com.obrotro.wi.util.VersionNumber v, string c) : 
                base(f, v, c)
        {
        }
        
        public IcaWebClient(string f, string v, string c) : 
                base(f, v, c)
        {
        }
    }
}

/*
 * Describes a downloadable web client by file name, version and class ID, with value equality over
 * all three. The version is stored as a VersionNumber but set and read as a string through
 * setVersion and getVersion. setVersion parses comma-delimited text and demands at least three
 * components.
 */
namespace com.obrotro.wi.config.client
{
    using com.obrotro.wi.util;
    using com.obrotro.wing.util;
    
    
    public class WebClient
    {

        public const char VERSION_DELIMITER = ',';

        public static readonly com.obrotro.wi.config.client.WebClient RDP_DEFAULT;

        protected internal string filename;
        
        protected internal com.obrotro.wi.util.VersionNumber version;
        
        protected internal string classId;

        public WebClient(string f, com.obrotro.wi.util.VersionNumber v, string c)
        {
            this.filename = f;
            this.version = v;
            this.classId = c;
        }
        
        public WebClient(string f, string v, string c)
        {
            this.filename = f;
            // This constructor goes through setVersion, so the same parsing and three-component
            // rule apply and it can throw NumberFormatException. Because setVersion is virtual, a
            // subclass override runs here before the subclass constructor body.
            this.setVersion(v);
            this.classId = c;
        }
        
        public virtual string getFilename()
        {
            return this.filename;
        }
        
        public virtual void setFilename(string f)
        {
            this.filename = f;
        }
        
        public virtual string getVersion()
        {
            if ((this.version == null))
            {
                return null;
            }
            return this.version.ToString();
        }
        
        public virtual void setVersion(string v)
        {
            // Null clears the version, after which getVersion returns null.
            if ((v == null))
            {
                this.version = null;
            }
            else
            {
                com.obrotro.wi.util.VersionNumber tempVersion = new VersionNumber(v, VERSION_DELIMITER);
                // Text giving fewer than three components, such as "1,2", is rejected while
                // "10,0,1" passes; on rejection the previous version is left unchanged.
                if ((tempVersion.getComponentCount() < 3))
                {
                    throw new java.lang.NumberFormatException();
                }
                this.version = tempVersion;
            }
        }
        
        public virtual string getClassId()
        {
            return this.classId;
        }
        
        public virtual void setClassId(string c)
        {
            this.classId = c;
        }
        
        public override int GetHashCode()
        {
            int filenameHash = (this.filename != null) ? this.filename.GetHashCode() : 0;
            int versionHash = (this.version != null) ? this.version.GetHashCode() : 0;
            int classIdHash = (this.classId != null) ? this.classId.GetHashCode() : 0;
            // Each null field contributes 0 to the XOR.
            return filenameHash ^ versionHash ^ classIdHash;
        }
        
        public override bool Equals(object o)
        {
            // The is test accepts subclasses, so an IcaWebClient and a RadeClient with the same
            // three fields compare equal.
            if ((o is WebClient) == false)
            {
                return false;
            }
            WebClient wc = ((WebClient)(o));
            if ((Objects.equals(this.filename, wc.filename) == false))
            {
                return false;
            }
            if ((Objects.equals(this.version, wc.version) == false))
            {
                return false;
            }
            return Objects.equals(this.classId, wc.classId);
        }
    }
}

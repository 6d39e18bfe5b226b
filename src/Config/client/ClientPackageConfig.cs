/*
 * Describes one client download package and converts it to and from a one-line text form. ToString
 * writes the set fields as Key:"value" pairs joined by commas. updateFromString splits such text
 * into a map with parseKeyValuePairs and hands each pair to addKeyAndValue. That method matches
 * the key without regard to case and sets the field, parsing yes/no flags and version text on the
 * way. Equals and GetHashCode cover all eight fields.
 */
using System;
using com.obrotro.wi.util;
using com.obrotro.wing.util;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config.client {
    
    /// <summary>
    /// Represents the configuration for an ICA client package
    /// </summary>
    public class ClientPackageConfig {
        /// <summary>
        /// A client download package. It can be written with ToString and read back with
        /// updateFromString as text like Filename:"a.msi",Mui:"Yes",Version:"1.2".
        /// </summary>
        private const char VERSION_DELIMITER = '.';
        private string directory;
        private bool mui;
        private string filename;
        private string url;
        private string description;
        private bool showEULA;
        /// <summary>
        /// Null means no set version; ToString then omits the Version key, and setVersion(string)
        /// maps "Detect" to this null.
        /// </summary>
        private com.obrotro.wi.util.VersionNumber version;
        private string classId;
        private const string KEY_DIRECTORY = "Directory";
        private const string KEY_MUI = "Mui";
        private const string KEY_FILENAME = "Filename";
        private const string KEY_URL = "Url";
        private const string KEY_VERSION = "Version";
        private const string KEY_SHOWEULA = "ShowEULA";
        private const string KEY_CLASSID = "ClassID";
        private const string KEY_DESCRIPTION = "Description";
        private const string KEY_SEPARATOR = ":";
        private const string VALUE_SEPARATOR = ",";
        private const string VALUE_YES = "Yes";
        private const string VALUE_NO = "No";
        private const string VALUE_DETECT = "Detect";
        
        public ClientPackageConfig() {
            this.directory = null;
            this.mui = false;
            this.filename = null;
            this.url = null;
            this.description = null;
            this.showEULA = false;
            this.version = null;
            this.classId = null;            
        }
        
        /// <summary>
        /// All fields are first reset to their defaults and then overwritten with the arguments.
        /// The version argument is stored directly, without the component-count check that
        /// setVersion makes.
        /// </summary>
        public ClientPackageConfig(string filename, string directory, bool mui, string url, string description, 
           bool showEULA, com.obrotro.wi.util.VersionNumber version, string classId) {
            this.directory = null;
            this.mui = false;
            this.filename = null;
            this.url = null;
            this.description = null;
            this.showEULA = false;
            this.version = null;
            this.classId = null;
            this.directory = directory;
            this.mui = mui;
            this.filename = filename;
            this.url = url;
            this.description = description;
            this.showEULA = showEULA;
            this.version = version;
            this.classId = classId;            
        }
        
        public virtual string getDirectory() {
            return this.directory;
        }
        public virtual void setDirectory(string directory) {
            this.directory = directory;
        }
        public virtual bool isMui() {
            return this.mui;
        }
        public virtual void setMui(bool mui) {
            this.mui = mui;
        }
        public virtual string getFilename() {
            return this.filename;
        }
        public virtual void setFilename(string filename) {
            this.filename = filename;
        }
        public virtual string getUrl() {
            return this.url;
        }
        public virtual void setUrl(string url) {
            this.url = url;
        }
        public virtual string getDescription() {
            return this.description;
        }
        public virtual void setDescription(string description) {
            this.description = description;
        }
        public virtual bool isShowEULA() {
            return this.showEULA;
        }
        public virtual void setShowEULA(bool showEULA) {
            this.showEULA = showEULA;
        }
        public virtual VersionNumber getVersion() {
            return this.version;
        }
        public virtual void setVersion(com.obrotro.wi.util.VersionNumber version) {
            // Null is allowed and clears the version. A non-null version with zero components is
            // rejected with NumberFormatException, and the old value is kept.
            if (version != null && version.getComponentCount() < 1) {
                throw new java.lang.NumberFormatException("Invalid version number, two few parts");
            }
            this.version = version;
        }
        public virtual string getClassId() {
            return this.classId;
        }
        public virtual void setClassId(string classId) {
            this.classId = classId;
        }        
        public virtual void setVersion(string v) {
            // A null string, or "Detect" in any case such as "detect", clears the version. Any
            // other text is parsed with '.' as the separator and then goes through the
            // VersionNumber overload, so its component check applies too.
            if (v == null || StringImpl.equalsIgnoreCase(com.obrotro.wi.config.client.ClientPackageConfig.VALUE_DETECT, 
                v)) {
                this.version = null;
            } else {
                com.obrotro.wi.util.VersionNumber parsed = new com.obrotro.wi.util.VersionNumber(v, 
                    com.obrotro.wi.config.client.ClientPackageConfig.VERSION_DELIMITER);
                setVersion(parsed);
            }
        }
        /// <summary>
        /// A 31-based mix over the fields in alphabetical order, with null strings giving 0 and
        /// booleans 1231 or 1237. For a default instance the steps run 31, 961, 29791, 923521,
        /// 28630388, 887543265. In an unchecked context the url step then exceeds int range and
        /// wraps to 1744037439, and the version step wraps to -1769414239.
        /// </summary>
        public override int GetHashCode() {
            int prime = 31;
            int result = 1;
            result = prime * result + ((this.classId != null) ? StringImpl.hashCode(this.classId) : 0);
            result = prime * result + ((this.description != null) ? StringImpl.hashCode(this.description) : 0);
            result = prime * result + ((this.directory != null) ? StringImpl.hashCode(this.directory) : 0);
            result = prime * result + ((this.filename != null) ? StringImpl.hashCode(this.filename) : 0);
            result = prime * result + (!this.mui ? 1237 : 1231);
            result = prime * result + (!this.showEULA ? 1237 : 1231);
            result = prime * result + ((this.url != null) ? StringImpl.hashCode(this.url) : 0);
            result = prime * result + ((this.version != null) ? this.version.GetHashCode() : 0);
            return result;
        }
        public override bool Equals(object obj) {
            if (this == obj) {
                return true;
            }
            if (obj == null) {
                return false;
            }
            // Compares exact runtime classes instead of using is, so a subclass instance never
            // equals a plain ClientPackageConfig, even with the same fields.
            if (ObjectImpl.getClass(this) != ObjectImpl.getClass(obj)) {
                return false;
            }
            ClientPackageConfig other = (ClientPackageConfig)obj;
            if (!com.obrotro.wing.util.Objects.equals(this.classId, other.classId)) {
                return false;
            }
            if (!com.obrotro.wing.util.Objects.equals(this.description, other.description)) {
                return false;
            }
            if (!com.obrotro.wing.util.Objects.equals(this.directory, other.directory)) {
                return false;
            }
            if (!com.obrotro.wing.util.Objects.equals(this.filename, other.filename)) {
                return false;
            }
            if (this.mui != other.mui) {
                return false;
            }
            if (this.showEULA != other.showEULA) {
                return false;
            }
            if (!com.obrotro.wing.util.Objects.equals(this.url, other.url)) {
                return false;
            }
            if (!com.obrotro.wing.util.Objects.equals(this.version, other.version)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Only fields that are set are written: non-null strings, and booleans that are true. A
        /// default object therefore gives an empty string, and false flags are left out. Values are
        /// written in double quotes, so a colon or comma in them survives updateFromString.
        /// </summary>
        public override string ToString() {
            // The first flag is cleared after the first pair, so every later pair gets a leading
            // comma. Fields are written in a set order; for example, filename "a.msi" and mui true
            // give Filename:"a.msi",Mui:"Yes".
            java.io.StringWriter writer = new java.io.StringWriter();
            bool first = true;
            if (this.filename != null) {
                this.addKeyValuePair(writer, com.obrotro.wi.config.client.ClientPackageConfig.KEY_FILENAME, this.filename, 
                    first);
                first = false;
            }
            if (this.directory != null) {
                this.addKeyValuePair(writer, com.obrotro.wi.config.client.ClientPackageConfig.KEY_DIRECTORY, this.directory, 
                    first);
                first = false;
            }
            if (this.mui) {
                this.addKeyValuePair(writer, com.obrotro.wi.config.client.ClientPackageConfig.KEY_MUI, com.obrotro.wi.config.client.ClientPackageConfig.VALUE_YES, 
                    first);
                first = false;
            }
            if (this.url != null) {
                this.addKeyValuePair(writer, com.obrotro.wi.config.client.ClientPackageConfig.KEY_URL, this.url, 
                    first);
                first = false;
            }
            if (this.description != null) {
                this.addKeyValuePair(writer, com.obrotro.wi.config.client.ClientPackageConfig.KEY_DESCRIPTION, this.description, 
                    first);
                first = false;
            }
            if (this.showEULA) {
                this.addKeyValuePair(writer, com.obrotro.wi.config.client.ClientPackageConfig.KEY_SHOWEULA, com.obrotro.wi.config.client.ClientPackageConfig.VALUE_YES, 
                    first);
                first = false;
            }
            if (this.version != null) {
                this.addKeyValuePair(writer, com.obrotro.wi.config.client.ClientPackageConfig.KEY_VERSION, 
                    this.version.ToString(), first);
                first = false;
            }
            if (this.classId != null) {
                this.addKeyValuePair(writer, com.obrotro.wi.config.client.ClientPackageConfig.KEY_CLASSID, 
                    this.classId, first);
                first = false;
            }
            return writer.ToString();
        }
        private void addKeyValuePair(java.io.StringWriter writer, string key, string value, bool first
            ) {
            if (!first) {
                writer.write(com.obrotro.wi.config.client.ClientPackageConfig.VALUE_SEPARATOR);
            }
            writer.write(key);
            writer.write(com.obrotro.wi.config.client.ClientPackageConfig.KEY_SEPARATOR);
            writer.write("\u0022" + value + "\u0022");
        }
        /// <summary>
        /// Fields whose keys are absent keep their current values. To rebuild an object from its
        /// ToString text, start from a new default instance, because false flags are not written
        /// and would otherwise stay as they were.
        /// </summary>
        public virtual void updateFromString(string str) {
            if (str == null) {
                throw new java.lang.IllegalArgumentException("Cannot have a null string to update the object with"
                    );
            }
            // All text is parsed before any field changes, so a syntax error leaves the object
            // untouched. An unknown key, a bad Yes/No value or a rejected version fails part-way,
            // leaving the pairs already applied in the map's iteration order.
            java.util.Map pairs = com.obrotro.wi.config.client.ClientPackageConfig.parseKeyValuePairs(str);
            java.util.Iterator entries = pairs.entrySet().iterator();
            while (entries.hasNext()) {
                java.util.Map.Entry entry = (java.util.Map.Entry)entries.next();
                this.addKeyAndValue((string)entry.getKey(), 
                    (string)entry.getValue());
            }
        }
        private static java.util.Map parseKeyValuePairs(string str) {
            string keySeparator = com.obrotro.wi.config.client.ClientPackageConfig.KEY_SEPARATOR;
            string valueSeparator = com.obrotro.wi.config.client.ClientPackageConfig.VALUE_SEPARATOR;
            string[] tokens = com.obrotro.wing.util.Strings.tokenizeWithQuotedSections(str, 
                new java.lang.StringBuffer().append(keySeparator).append(valueSeparator).ToString(), 
                '\u0022');
            java.util.Map pairs = new java.util.HashMap();
            // Tokens are read in groups of four: key, a separator ending in a colon, value, then a
            // comma unless the group is the last. With seven tokens the groups start at 0 and 4,
            // and the second needs no comma since index 7 is past the end. With six tokens the
            // group at 4 lacks its value, since 4 + 2 >= 6, and parsing fails.
            for (int i = 0; i < tokens.Length; i += 4) {
                if (i + 2 >= tokens.Length) {
                    throw new java.lang.IllegalArgumentException("Could not parse key-value pair"
                        );
                }
                if (!StringImpl.endsWith(keySeparator, tokens[i + 1])) {
                    throw new java.lang.IllegalArgumentException("Missing colon between key and value"
                        );
                }
                // Only checked when a fourth token exists, so tokens ending with a comma after the
                // last value pass, and the loop then ends.
                if (i + 3 < tokens.Length && !StringImpl.equals(valueSeparator, tokens[
                    i + 3])) {
                    throw new java.lang.IllegalArgumentException("Missing comma between key-value pairs"
                        );
                }
                string key = tokens[i];
                string value = tokens[i + 2];
                // A repeated key with identical spelling replaces the earlier entry, so the last
                // occurrence wins. Keys that differ only in case stay separate entries and are
                // both applied.
                pairs.put(key, value);
            }
            return pairs;
        }
        private void addKeyAndValue(string key, string valueIn) {
            // The emptiness check runs on the raw value, before the surrounding quotes are trimmed
            // off.
            if (com.obrotro.wing.util.Strings.isEmptyOrWhiteSpace(key) || com.obrotro.wing.util.Strings.isEmptyOrWhiteSpace(
                valueIn)) {
                throw new java.lang.IllegalArgumentException("Empty key or value supplied"
                    );
            }
            string value = com.obrotro.wing.util.Strings.trim(valueIn, new char[] { '\u0022' });
            // Keys match in any case, so "mui" and "MUI" both set the Mui flag. A key matching
            // none of the eight names throws.
            if (StringImpl.equalsIgnoreCase(key, com.obrotro.wi.config.client.ClientPackageConfig.KEY_DIRECTORY)) {
                this.directory = value;
            } else if (StringImpl.equalsIgnoreCase(key, com.obrotro.wi.config.client.ClientPackageConfig.KEY_MUI
                )) {
                this.mui = this.parseYesNo(value);
            } else if (StringImpl.equalsIgnoreCase(key, com.obrotro.wi.config.client.ClientPackageConfig.KEY_FILENAME
                )) {
                this.filename = value;
            } else if (StringImpl.equalsIgnoreCase(key, com.obrotro.wi.config.client.ClientPackageConfig.KEY_URL)
                ) {
                this.url = value;
            } else if (StringImpl.equalsIgnoreCase(key, com.obrotro.wi.config.client.ClientPackageConfig.KEY_VERSION
                )) {
                // Goes through setVersion(string), so "Detect" clears the version here as well.
                setVersion(value);
            } else if (StringImpl.equalsIgnoreCase(key, com.obrotro.wi.config.client.ClientPackageConfig.KEY_SHOWEULA
                )) {
                this.showEULA = this.parseYesNo(value);
            } else if (StringImpl.equalsIgnoreCase(key, com.obrotro.wi.config.client.ClientPackageConfig.KEY_CLASSID
                )) {
                this.classId = value;
            } else if (StringImpl.equalsIgnoreCase(key, com.obrotro.wi.config.client.ClientPackageConfig.KEY_DESCRIPTION
                )) {
                this.description = value;
            } else {
                throw new java.lang.IllegalArgumentException("Unrecognised Key when parsing the client package config string"
                    );
            }
        }
        /// <summary>
        /// Only "Yes" or "No", in any case, are accepted; values such as "true" or "1" throw.
        /// </summary>
        private bool parseYesNo(string str) {
            if (StringImpl.equalsIgnoreCase(com.obrotro.wi.config.client.ClientPackageConfig.VALUE_YES, 
                str)) {
                return true;
            } else if (StringImpl.equalsIgnoreCase(com.obrotro.wi.config.client.ClientPackageConfig.VALUE_NO, 
                str)) {
                return false;
            } else {
                throw new java.lang.IllegalArgumentException("invalid yes/no value");
            }
        }
        /// <summary>
        /// Shallow copy: the clone shares the same VersionNumber instance.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}

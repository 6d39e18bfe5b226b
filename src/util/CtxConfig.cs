namespace com.obrotro.wi.util
{
    using System;
    using System.Collections;

    /// <summary>
    /// This class is used for parsing configuration files. It is quite similar to
    /// a HashMap but ensures that surrounding whitespace is removed and that the key
    /// values are stored in upper case.
    /// <para>
    /// Generally, this class is used for reading configuration files and environment
    /// settings. This creates a map in memory without any of the functionality of a
    /// HashMap. If specifying a configuration file,
    /// the parser is fairly rudimentary. Any lines in the file that don't conform to
    /// Key = Value will be ignored.</para>
    /// </summary> 
    public class CtxConfig
    {
        /// <summary>
        /// A fixed locale keeps key upper-casing the same on every machine, so reading and lookup
        /// fold case identically.
        /// </summary>
        private static readonly InteropLocale LOCALE = InteropLocale.NONE;

        private java.util.HashMap table;
        private String[] keys;

        /// <summary>
        /// Constructs an instance that loads its state from a stream.
        /// </summary> 
        public CtxConfig(java.io.InputStream inputStream) :
            this(StreamRWFactory.getInputStreamReader(inputStream, "UTF8"))
        {}

        /// <summary>
        /// Constructs an instance that loads its state from a Reader.
        /// </summary> 
        public CtxConfig(java.io.Reader reader)
        {
            java.io.BufferedReader bReader = null;
            try{
                bReader = new java.io.BufferedReader(reader);

                ArrayList keyList = new ArrayList();
                table = new java.util.HashMap();

                String readLine = null;
                int end;
                int equals;
                String key;
           
                while((readLine = bReader.readLine()) != null) {
                    // Trimming first lets indented comments and blank lines be recognised by the
                    // checks below.
                    readLine = readLine.Trim();
                    end = readLine.Length;
                    // Blank lines and lines starting with '#' or '!' are skipped as comments.
                    if((end > 0) && (readLine[0] != '#') && (readLine[0] != '!')) {
                        equals = readLine.IndexOf('=');
                        // A line with no '=' (-1) or with '=' first (0, empty key) is ignored.
                        if (equals > 0) {
                            // Keys are stored upper-cased, so getString and containsKey must
                            // upper-case the same way to find them.
                            key = readLine.Substring(0, equals).Trim().ToUpper(LOCALE.getCultureInfo());
                            // A repeated key is added to the list again, so getKeys can hold
                            // duplicates while the table keeps only the last value.
                            keyList.Add(key);
                            // equals is always less than end here, so this branch always runs;
                            // "KEY=" gives Substring(4) of a 4-character line, an empty string.
                            if (equals < end) {
                                table.put(key, readLine.Substring(equals+1).Trim());
                            } else {
                                table.put(key, "");
                            }
                        }
                    }
                }
            
                // The key array is fixed once parsing finishes, in file order.
                keys = new String[keyList.Count];
                keyList.CopyTo(keys);
            }
            finally{
                // The buffered reader is closed even if reading throws, which also closes the
                // wrapped reader.
                IOUtilities.close(bReader);
            }
        }
    
        /// <summary>
        /// Returns the value associated with the key in this CtxConfig. Will return
        /// null if there is no value associated with the specified key.
        /// </summary>
        public virtual String getString(String key) {
            if (key != null) {
                // A null key gives null rather than an exception, and the lookup ignores the
                // caller's casing.
                return (String)table.get(key.ToUpper(LOCALE.getCultureInfo()));
            } else {
                return null;
            }
        }

        /// <summary>
        /// Returns boolean indicating whether the specified key has a value associated
        /// with it.
        /// </summary>
        public virtual bool containsKey(String key) {
            if (key != null) {
                // Parsed values are never null (missing values become ""), so this is true for
                // every key read from the file.
                return (table.get(key.ToUpper(LOCALE.getCultureInfo()))) != null;
            } else {
                return false;
            }
        } 

        /// <summary>
        /// Returns an array of the Keys used in this CtxConfig.
        /// </summary>
        public virtual String[] getKeys() {
            // The same array is returned each time, so changes by a caller show up in later calls.
            return keys;
        } 

        /// <summary>
        /// Returns a pointer to the underlying map. This is generally not recommended
        /// for use, and may slow down GC for very large maps.
        /// </summary> 
        public virtual java.util.Map getSettingsMap() {
            // This is the live table, not a copy; entries put here are not reflected in getKeys.
            return table;
        }
    }
}

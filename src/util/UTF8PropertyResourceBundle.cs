using System;
using System.IO;

namespace com.obrotro.wi.util
{
    /// <summary>
    /// Settings read from UTF-8 key=value text by the rules of CtxConfig: lines are trimmed, blank
    /// lines and lines starting with '#' or '!' are comments, lines with no key before an '=' are
    /// skipped, keys are trimmed and upper-cased (invariant culture) and values trimmed. A key
    /// given again keeps its last value and is reported by getDuplicateKeys.
    /// </summary>
    public class UTF8PropertyResourceBundle
    {
        private static readonly InteropLocale LOCALE = InteropLocale.NONE;

        private readonly java.util.HashMap table = new java.util.HashMap();
        private readonly java.util.HashSet duplicateKeys = new java.util.HashSet();

        /// <summary>
        /// The first argument and the three flags are not used. The stream is read to its end and
        /// closed.
        /// </summary>
        public UTF8PropertyResourceBundle(object parent, java.io.InputStream stream, bool b1, bool b2, bool b3)
        {
            StringReader lines = new StringReader(IOUtilities.readUTF8InputStreamToString(stream));
            string line;
            while ((line = lines.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line[0] == '#' || line[0] == '!')
                {
                    continue;
                }
                int equals = line.IndexOf('=');
                if (equals <= 0)
                {
                    continue;
                }
                string key = line.Substring(0, equals).Trim().ToUpper(LOCALE.getCultureInfo());
                if (table.containsKey(key))
                {
                    duplicateKeys.add(key);
                }
                table.put(key, line.Substring(equals + 1).Trim());
            }
        }

        /// <summary>
        /// The value of the key, upper-cased as the keys are; null when absent.
        /// </summary>
        public virtual string getString(string key)
        {
            return (string)table.get(key.ToUpper(LOCALE.getCultureInfo()));
        }

        public virtual java.util.Set getDuplicateKeys()
        {
            return duplicateKeys;
        }

        /// <summary>
        /// The settings by upper-cased key.
        /// </summary>
        public virtual java.util.Map getAsMap()
        {
            return table;
        }
    }
}

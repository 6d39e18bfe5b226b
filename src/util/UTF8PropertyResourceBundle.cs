using System;

namespace com.obrotro.wi.util
{
    /// <summary>
    /// Settings read from UTF-8 key=value text by CtxConfig, whose rules they follow: keys trimmed
    /// and upper-cased, values trimmed, comment lines and lines with no key skipped. A key given
    /// again keeps its last value and is reported by getDuplicateKeys.
    /// </summary>
    public class UTF8PropertyResourceBundle
    {
        private static readonly InteropLocale LOCALE = InteropLocale.NONE;

        private readonly java.util.Map table;
        private readonly java.util.HashSet duplicateKeys = new java.util.HashSet();

        /// <summary>
        /// The first argument and the three flags are not used. The stream is read to its end and
        /// closed; a missing stream throws java.io.IOException.
        /// </summary>
        public UTF8PropertyResourceBundle(object parent, java.io.InputStream stream, bool b1, bool b2, bool b3)
        {
            if (stream == null)
            {
                throw new java.io.IOException("no stream to read");
            }
            CtxConfig settings = new CtxConfig(stream);
            table = settings.getSettingsMap();
            java.util.HashSet seen = new java.util.HashSet();
            foreach (string key in settings.getKeys())
            {
                if (!seen.add(key))
                {
                    duplicateKeys.add(key);
                }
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

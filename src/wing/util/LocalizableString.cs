using System;
using System.Text;

namespace com.obrotro.wing.util
{
    /// <summary>
    /// A message key with its arguments, turned into text for a locale when it is read. The text
    /// of the key comes from the factory, and "{0}", "{1}"... in it are replaced by the arguments;
    /// an argument that is itself a LocalizableString is read for the same locale.
    /// </summary>
    public class LocalizableString
    {
        private readonly ResourceBundleFactory factory;
        private readonly string key;
        private readonly object[] args;

        public LocalizableString(ResourceBundleFactory factory, string key) : this(factory, key, new object[0])
        {
        }

        public LocalizableString(ResourceBundleFactory factory, string key, params object[] args)
        {
            this.factory = factory;
            this.key = key;
            this.args = (args == null) ? new object[0] : args;
        }

        /// <summary>
        /// A null locale means the factory's default. A key that no bundle holds reads as the key
        /// and its arguments, for example "ConfLoadError(a, b)".
        /// </summary>
        public virtual string getString(java.util.Locale locale)
        {
            string[] argTexts = new string[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                object arg = args[i];
                argTexts[i] = (arg is LocalizableString) ? ((LocalizableString)arg).getString(locale)
                    : (arg == null) ? "null" : arg.ToString();
            }
            string pattern = factory.getString(key, locale);
            if (pattern == null)
            {
                return (argTexts.Length == 0) ? key : key + "(" + string.Join(", ", argTexts) + ")";
            }
            return format(pattern, argTexts);
        }

        /// <summary>
        /// Replaces each "{n}" whose n names an argument; all other text, other braces included,
        /// stays as written.
        /// </summary>
        private static string format(string pattern, string[] argTexts)
        {
            StringBuilder sb = new StringBuilder(pattern.Length);
            int i = 0;
            while (i < pattern.Length)
            {
                int close = (pattern[i] == '{') ? pattern.IndexOf('}', i + 1) : -1;
                int index;
                if (close > i + 1 && int.TryParse(pattern.AsSpan(i + 1, close - i - 1),
                        System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out index)
                    && index < argTexts.Length)
                {
                    sb.Append(argTexts[index]);
                    i = close + 1;
                }
                else
                {
                    sb.Append(pattern[i]);
                    i++;
                }
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            return getString(null);
        }
    }
}

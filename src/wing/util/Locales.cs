using System;

namespace com.obrotro.wing.util
{
    /// <summary>
    /// Locale text in the form language[_country[_variant]], for example "en_US", or with another
    /// separator.
    /// </summary>
    public static class Locales
    {
        private const char DEFAULT_SEPARATOR = '_';

        public static java.util.Locale fromString(string s)
        {
            return fromString(s, DEFAULT_SEPARATOR);
        }

        /// <summary>
        /// Null or empty text gives null. "en" gives new Locale("en", ""), "en_US" new
        /// Locale("en", "US"), and a third part is the variant.
        /// </summary>
        public static java.util.Locale fromString(string s, char separator)
        {
            if (s == null || s.Length == 0)
            {
                return null;
            }
            string[] parts = s.Split(separator, 3);
            if (parts.Length == 1)
            {
                return new java.util.Locale(parts[0], "");
            }
            if (parts.Length == 2)
            {
                return new java.util.Locale(parts[0], parts[1]);
            }
            return new java.util.Locale(parts[0], parts[1], parts[2]);
        }

        public static string toString(java.util.Locale locale)
        {
            return toString(locale, DEFAULT_SEPARATOR);
        }

        /// <summary>
        /// The inverse of fromString: empty trailing parts are left out, so new Locale("en", "") gives
        /// "en". A null locale gives null.
        /// </summary>
        public static string toString(java.util.Locale locale, char separator)
        {
            if (locale == null)
            {
                return null;
            }
            string result = locale.getLanguage();
            string country = locale.getCountry();
            string variant = locale.getVariant();
            if (country.Length > 0 || variant.Length > 0)
            {
                result = result + separator + country;
            }
            if (variant.Length > 0)
            {
                result = result + separator + variant;
            }
            return result;
        }
    }
}

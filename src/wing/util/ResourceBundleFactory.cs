using System;

namespace com.obrotro.wing.util
{
    /// <summary>
    /// A source of localized message text, implemented by the web layer over its message bundles.
    /// </summary>
    public interface ResourceBundleFactory
    {
        /// <summary>
        /// The text of the key for the locale, or null when no bundle holds the key. A null locale
        /// means the factory's default locale.
        /// </summary>
        string getString(string key, java.util.Locale locale);
    }
}

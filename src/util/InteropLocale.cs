using System;
using System.Globalization;

namespace com.obrotro.wi.util
{
    /// <summary>
    /// The culture used to fold case in text that must read the same on every machine.
    /// </summary>
    public sealed class InteropLocale
    {
        /// <summary>No particular language: the invariant culture.</summary>
        public static readonly InteropLocale NONE = new InteropLocale(CultureInfo.InvariantCulture);

        private readonly CultureInfo cultureInfo;

        private InteropLocale(CultureInfo cultureInfo)
        {
            this.cultureInfo = cultureInfo;
        }

        public CultureInfo getCultureInfo()
        {
            return cultureInfo;
        }
    }
}

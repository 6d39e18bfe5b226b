using System;
using System.Text.RegularExpressions;

namespace com.obrotro.wing.util
{
    /// <summary>
    /// Checks the URLs of the site configuration.
    /// </summary>
    public static class HttpURLChecker
    {
        private static readonly Regex SCHEME = new Regex("^[A-Za-z][A-Za-z0-9+.-]*:");

        /// <summary>
        /// An absolute http or https URL with a host, correctly escaped.
        /// </summary>
        public static bool isWellFormedAbsolute(string url)
        {
            Uri uri;
            return Uri.IsWellFormedUriString(url, UriKind.Absolute)
                && Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && uri.Host.Length > 0;
        }

        /// <summary>
        /// A well-formed absolute http or https URL, or a well-formed relative URL such as
        /// "/images/logo.gif". Text with any other scheme ("ftp:", "javascript:") is refused.
        /// </summary>
        public static bool isWellFormed(string url)
        {
            if (isWellFormedAbsolute(url))
            {
                return true;
            }
            return !SCHEME.IsMatch(url) && Uri.IsWellFormedUriString(url, UriKind.Relative);
        }
    }
}

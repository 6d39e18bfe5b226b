using System;
using System.Net;
using System.Text;

namespace com.obrotro.wing.util
{
    /// <summary>
    /// Escaping for the text that the web layer writes into pages, scripts and URLs. Null text
    /// gives null.
    /// </summary>
    public static class WebUtilities
    {
        public static string escapeHTML(string s)
        {
            return escapeHTML(s, new string[0]);
        }

        /// <summary>
        /// Escapes &amp;, &lt;, &gt;, " and ' except inside the allowed tags, which are kept as
        /// written wherever they appear, in any case: with "&lt;br&gt;" allowed, "a&lt;BR&gt;&lt;b&gt;"
        /// gives "a&lt;BR&gt;&amp;lt;b&amp;gt;".
        /// </summary>
        public static string escapeHTML(string s, string[] allowedTags)
        {
            if (s == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder(s.Length);
            int i = 0;
            while (i < s.Length)
            {
                string tag = (s[i] == '<') ? allowedTagAt(s, i, allowedTags) : null;
                if (tag != null)
                {
                    sb.Append(s, i, tag.Length);
                    i += tag.Length;
                    continue;
                }
                char c = s[i];
                switch (c)
                {
                    case '&': sb.Append("&amp;"); break;
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '"': sb.Append("&quot;"); break;
                    case '\'': sb.Append("&#39;"); break;
                    default: sb.Append(c); break;
                }
                i++;
            }
            return sb.ToString();
        }

        private static string allowedTagAt(string s, int index, string[] allowedTags)
        {
            foreach (string tag in allowedTags)
            {
                if (index + tag.Length <= s.Length
                    && string.Compare(s, index, tag, 0, tag.Length, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return tag;
                }
            }
            return null;
        }

        /// <summary>
        /// Escapes text for a JavaScript string literal in either quote: backslash, quotes and
        /// line breaks get backslash escapes, and control characters, &lt;, &gt; and &amp; become
        /// \uXXXX so the text cannot close a script element.
        /// </summary>
        public static string escapeJavascript(string s)
        {
            if (s == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                        {
                            sb.Append("\\u").Append(((int)c).ToString("X4"));
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Form encoding of UTF-8 text: letters, digits and "-_.!*()" stay, a space becomes '+',
        /// everything else %XX.
        /// </summary>
        public static string escapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }

        /// <summary>
        /// Escapes each part of a path, keeping the '/' between the parts: letters, digits and
        /// "-_.~" stay, everything else, a space and '+' too, becomes %XX of its UTF-8 bytes.
        /// </summary>
        public static string escapeURLPath(string s)
        {
            if (s == null)
            {
                return null;
            }
            string[] parts = s.Split('/');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = Uri.EscapeDataString(parts[i]);
            }
            return string.Join("/", parts);
        }

        /// <summary>
        /// Decodes %XX sequences as UTF-8 and '+' as a space, so it reads both escapeURL's and
        /// escapeURLPath's text. A '%' that starts no valid sequence is kept.
        /// </summary>
        public static string unescapeURL(string s)
        {
            return WebUtility.UrlDecode(s);
        }
    }
}

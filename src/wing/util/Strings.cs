using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace com.obrotro.wing.util
{
    /// <summary>
    /// String helpers for the configuration parsers and the utility wrappers.
    /// </summary>
    public static class Strings
    {
        public static bool isEmpty(string s)
        {
            return s == null || s.Length == 0;
        }

        public static bool isEmptyOrWhiteSpace(string s)
        {
            return s == null || s.Trim().Length == 0;
        }

        /// <summary>
        /// True when the text reads as a long in the given radix, as Long.parseLong would accept
        /// it: an optional sign and at least one digit of that radix, within the range of a long.
        /// </summary>
        public static bool isLong(string s, int radix)
        {
            if (isEmpty(s))
            {
                return false;
            }
            bool negative = s[0] == '-';
            int start = (negative || s[0] == '+') ? 1 : 0;
            if (start == s.Length)
            {
                return false;
            }
            // Accumulated as a negative number, which reaches long.MinValue without overflow.
            long limit = negative ? long.MinValue : -long.MaxValue;
            long result = 0;
            for (int i = start; i < s.Length; i++)
            {
                int digit = digitValue(s[i]);
                if (digit < 0 || digit >= radix)
                {
                    return false;
                }
                if (result < limit / radix)
                {
                    return false;
                }
                result *= radix;
                if (result < limit + digit)
                {
                    return false;
                }
                result -= digit;
            }
            return true;
        }

        private static int digitValue(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'a' && c <= 'z') return c - 'a' + 10;
            if (c >= 'A' && c <= 'Z') return c - 'A' + 10;
            return -1;
        }

        /// <summary>
        /// The SHA-256 hash of the UTF-8 text, as lower-case hex.
        /// </summary>
        public static string getCryptoHash(string s)
        {
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(s));
            return Convert.ToHexString(hash).ToLowerInvariant();
        }

        /// <summary>
        /// Replaces every occurrence of oldStr.
        /// </summary>
        public static string replace(string s, string oldStr, string newStr)
        {
            return s.Replace(oldStr, newStr, StringComparison.Ordinal);
        }

        public static string replaceFirst(string s, string oldStr, string newStr)
        {
            int idx = s.IndexOf(oldStr, StringComparison.Ordinal);
            if (idx < 0)
            {
                return s;
            }
            return s.Substring(0, idx) + newStr + s.Substring(idx + oldStr.Length);
        }

        /// <summary>
        /// Removes the given characters from both ends.
        /// </summary>
        public static string trim(string s, char[] chars)
        {
            return s.Trim(chars);
        }

        /// <summary>
        /// Splits at every separator, keeping empty parts and without trimming: "a,,b" gives
        /// ["a", "", "b"].
        /// </summary>
        public static string[] split(string s, char separator)
        {
            return s.Split(separator);
        }

        /// <summary>
        /// Splits at any of the delimiter characters outside quoted sections, returning the text
        /// tokens and the delimiters as tokens of their own, in turn: text at even positions,
        /// delimiters at odd ones. "a:\"b,c\",d" gives [a, :, "b,c", ",", d]. Quotes stay in the
        /// tokens; text may be empty, as before a leading delimiter.
        /// </summary>
        public static string[] tokenizeWithQuotedSections(string s, string delimiters, char quote)
        {
            List<string> tokens = new List<string>();
            StringBuilder current = new StringBuilder();
            bool quoted = false;
            foreach (char c in s)
            {
                if (c == quote)
                {
                    quoted = !quoted;
                    current.Append(c);
                }
                else if (!quoted && delimiters.IndexOf(c) >= 0)
                {
                    tokens.Add(current.ToString());
                    current.Clear();
                    tokens.Add(c.ToString());
                }
                else
                {
                    current.Append(c);
                }
            }
            tokens.Add(current.ToString());
            return tokens.ToArray();
        }
    }
}

/*
 * Pins the static string helpers in Utilities to exact outputs: URL encoding in two styles with
 * its inverses, HTML and JavaScript escaping, Base64 over signed bytes, extension and numeric
 * checks, literal replacement, locale text and stack trace rendering.
 */
using System;
using com.obrotro.wi.util;
using Xunit;

namespace BackEnd.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void UrlEncodingsRoundTrip()
        {
            // urlEncode is the form encoding, writing a space as + and escaping & and /;
            // trueUrlEncode writes a space as %20, escapes +, leaves / alone, and encodes é as its
            // two UTF-8 bytes.
            Assert.Equal("a+b%26c%2Fd", Utilities.urlEncode("a b&c/d"));
            Assert.Equal("a%20b%2Bc/%C3%A9", Utilities.trueUrlEncode("a b+c/\u00e9"));
            Assert.Equal("a b&c/d", Utilities.unUrlEncode("a+b%26c%2Fd"));
            Assert.Equal("a b+c/\u00e9", Utilities.trueUrlUnEncode("a%20b%2Bc/%C3%A9"));
        }

        [Fact]
        public void HtmlAndJavascriptEscaping()
        {
            Assert.Equal("&lt;br&gt;&amp;&quot;&#39;", Utilities.htmlEncode("<br>&\"'"));
            // Only the allowed tag survives, in any case; other markup is escaped.
            Assert.Equal("a<br>&lt;b&gt;<BR>&lt;br", Utilities.htmlPartialEncode("a<br><b><BR><br"));
            Assert.Equal("\\'x\\\"\\\\\\n\\u003C/script\\u003E", Utilities.JavascriptEncode("'x\"\\\n</script>"));
        }

        [Fact]
        public void Base64KeepsSignedBytes()
        {
            sbyte[] bytes = { -1, 0, 127, -128 };
            char[] text = Utilities.binaryToBase64(bytes);
            // Negative sbyte values are encoded by their bit patterns, and decoding gives back the
            // same negative values.
            Assert.Equal("/wB/gA==", new string(text));
            Assert.Equal(bytes, Utilities.base64ToBinary(text));
        }

        [Theory]
        [InlineData("Setup.MSI", "msi", true)]
        [InlineData("setup.msi", ".msi", true)]
        [InlineData("setupmsi", "msi", false)]
        public void FilenameHasExtension(string name, string ext, bool expected)
        {
            // Case is ignored and the leading dot of the extension is optional, but a dot must
            // come before it in the name: setupmsi fails.
            Assert.Equal(expected, Utilities.filenameHasExtension(name, ext));
        }

        [Fact]
        public void ReplaceFirstAndAll()
        {
            Assert.Equal("x-a-a", Utilities.replaceFirst("a-a-a", "a", "x"));
            Assert.Equal("x-x-x", Utilities.replaceAll("a-a-a", "a", "x"));
            // When nothing matches, the input comes back unchanged.
            Assert.Equal("abc", Utilities.replaceFirst("abc", "z", "x"));
        }

        [Theory]
        [InlineData("123", 10, true)]
        [InlineData("+7", 10, true)]
        [InlineData("-9223372036854775808", 10, true)]
        [InlineData("9223372036854775808", 10, false)]
        [InlineData("Ff", 16, true)]
        [InlineData("ff", 10, false)]
        [InlineData("-", 10, false)]
        [InlineData("", 10, false)]
        [InlineData("1 ", 10, false)]
        public void IsStringNumeric(string s, int radix, bool expected)
        {
            // An optional sign and the full signed 64-bit range are accepted, so
            // -9223372036854775808 passes while 9223372036854775808, one past the maximum, fails;
            // hex digits count only in radix 16, in either case, and a lone sign, an empty string
            // or a trailing space fail.
            Assert.Equal(expected, Utilities.isStringNumeric(s, radix));
        }

        [Fact]
        public void LocalesToAndFromText()
        {
            java.util.Locale enUS = new java.util.Locale("en", "US");
            Assert.Equal(enUS, Utilities.stringToLocale("en_US"));
            Assert.Equal("en_US", Utilities.localeToString(enUS));
            Assert.Equal(enUS, Utilities.stringToLocale("en-US", '-'));
            Assert.Equal("en-US", Utilities.localeToString(enUS, '-'));
            // The language is lower-cased, so DE reads as de; a third part such as the second JP
            // is kept, and null passes through both ways.
            Assert.Equal("de", Utilities.localeToString(Utilities.stringToLocale("DE")));
            Assert.Equal("ja_JP_JP", Utilities.localeToString(Utilities.stringToLocale("ja_JP_JP")));
            Assert.Null(Utilities.stringToLocale(null));
            Assert.Null(Utilities.localeToString(null));
        }

        [Fact]
        public void StackTraceNamesTheThrowableAndWhereItWasThrown()
        {
            try
            {
                throw new java.lang.IllegalStateException("boom");
            }
            catch (java.lang.Throwable t)
            {
                // The trace starts with the class name and message and includes the method that
                // threw, found here by name.
                string trace = Utilities.getStackTraceString(t);
                Assert.StartsWith("java.lang.IllegalStateException: boom", trace);
                Assert.Contains(nameof(StackTraceNamesTheThrowableAndWhereItWasThrown), trace);
            }
        }
    }
}

/*
 * Checks that CtxConfig reads key=value text from a stream or a reader. Lines starting with # or
 * !, even after spaces, are skipped, and so are blank lines and lines with no key or no '='. Keys
 * and values are trimmed, keys are upper-cased, and lookups ignore case.
 */
using System;
using System.IO;
using System.Text;
using com.obrotro.wi.util;
using Xunit;

namespace BackEnd.Tests
{
    public class CtxConfigTests
    {
        /// <summary>
        /// Hands the text to CtxConfig as UTF-8 bytes, so the é in the site name must survive
        /// decoding.
        /// </summary>
        private sealed class TextStream : java.io.InputStream
        {
            public TextStream(string text) : base(new MemoryStream(Encoding.UTF8.GetBytes(text))) { }
        }

        private const string TEXT =
            "# comment = ignored\n" +
            "  ! also = ignored\n" +
            "\n" +
            "  Site Name = Caf\u00e9 \r\n" +
            "=no key\n" +
            "no equals sign\n" +
            "Empty=\n" +
            "repeat=1\n" +
            "REPEAT = 2\n";

        [Fact]
        public void ReadsKeyValueTextFromAStream()
        {
            CtxConfig config = new CtxConfig(new TextStream(TEXT));
            java.util.Map map = config.getSettingsMap();
            Assert.Equal(3, map.size());
            Assert.Equal("Caf\u00e9", map.get("SITE NAME"));
            Assert.Equal("", map.get("EMPTY"));
            // A repeated key keeps its last value but is listed each time it was read.
            Assert.Equal("2", map.get("REPEAT"));
            Assert.Equal(new[] { "SITE NAME", "EMPTY", "REPEAT", "REPEAT" }, config.getKeys());
        }

        [Fact]
        public void LooksKeysUpInAnyCase()
        {
            CtxConfig config = new CtxConfig(new java.io.StringReader("Key=v"));
            Assert.Equal("v", config.getString("kEY"));
            Assert.True(config.containsKey("key"));
            Assert.False(config.containsKey("other"));
            Assert.Null(config.getString("other"));
            // A null key gives null or false rather than an exception.
            Assert.Null(config.getString(null));
            Assert.False(config.containsKey(null));
        }
    }
}

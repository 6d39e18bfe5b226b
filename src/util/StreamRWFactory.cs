/*
 * Wraps a byte stream in a reader that decodes the named character encoding.
 */
using System;

namespace com.obrotro.wi.util
{
    public static class StreamRWFactory
    {
        public static java.io.Reader getInputStreamReader(java.io.InputStream stream, string encoding)
        {
            return new java.io.InputStreamReader(stream, encoding);
        }
    }
}

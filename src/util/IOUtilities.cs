using System;
using System.IO;
using System.Text;

namespace com.obrotro.wi.util
{
    public static class IOUtilities
    {
        /// <summary>
        /// Reads the rest of the stream as UTF-8 text (a byte order mark is dropped) and closes
        /// it. A null stream or a read failure throws java.io.IOException.
        /// </summary>
        public static string readUTF8InputStreamToString(java.io.InputStream s)
        {
            if (s == null)
            {
                throw new java.io.IOException("No stream to read");
            }
            try
            {
                using (StreamReader reader = new StreamReader(s, new UTF8Encoding(false), true))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (System.IO.IOException e)
            {
                throw new java.io.IOException(e.Message);
            }
        }

        /// <summary>
        /// Closes the reader if there is one; a failure to close is ignored.
        /// </summary>
        public static void close(java.io.Reader r)
        {
            if (r == null)
            {
                return;
            }
            try
            {
                r.close();
            }
            catch (java.io.IOException)
            {
            }
        }
    }
}

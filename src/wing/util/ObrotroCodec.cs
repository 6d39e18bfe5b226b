using System;

namespace com.obrotro.wing.util
{
    /// <summary>
    /// Base64 over Java's signed bytes.
    /// </summary>
    public static class ObrotroCodec
    {
        public static char[] b64Encode(sbyte[] src)
        {
            byte[] bytes = new byte[src.Length];
            Buffer.BlockCopy(src, 0, bytes, 0, src.Length);
            return Convert.ToBase64String(bytes).ToCharArray();
        }

        /// <summary>
        /// Text that is not base64 throws FormatException.
        /// </summary>
        public static sbyte[] b64Decode(char[] src)
        {
            byte[] bytes = Convert.FromBase64CharArray(src, 0, src.Length);
            sbyte[] result = new sbyte[bytes.Length];
            Buffer.BlockCopy(bytes, 0, result, 0, bytes.Length);
            return result;
        }
    }
}

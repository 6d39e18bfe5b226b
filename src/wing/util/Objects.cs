using System;

namespace com.obrotro.wing.util
{
    public static class Objects
    {
        /// <summary>
        /// Null-safe equality: two nulls are equal, otherwise a.Equals(b) decides.
        /// </summary>
        public static bool equals(object a, object b)
        {
            if (a == null)
            {
                return b == null;
            }
            return a.Equals(b);
        }
    }
}

// Stand-in for the Visual J# class library (vjslib): com.ms.vjsharp.lang, the helpers through which converted
// code calls Java's String and Object methods on .NET objects, with Java's rules.
namespace com.ms.vjsharp.lang
{
    public static class StringImpl
    {
        public static bool equals(string s, object o) { return o is string && string.Equals(s, (string) o, System.StringComparison.Ordinal); }

        public static bool equalsIgnoreCase(string s, object o)
        {
            return o is string && string.Equals(s, (string) o, System.StringComparison.OrdinalIgnoreCase);
        }

        public static bool endsWith(string s, string suffix) { return s.EndsWith(suffix, System.StringComparison.Ordinal); }

        public static char charAt(string s, int index) { return s[index]; }

        // Java's String.hashCode: s[0]*31^(n-1) + ... + s[n-1], in int arithmetic.
        public static int hashCode(string s)
        {
            int hash = 0;
            foreach (char c in s) hash = unchecked(31 * hash + c);
            return hash;
        }

        public static int indexOf(string s, char ch) { return s.IndexOf(ch); }

        public static int indexOf(string s, string str) { return s.IndexOf(str, System.StringComparison.Ordinal); }

        public static int lastIndexOf(string s, string str) { return s.LastIndexOf(str, System.StringComparison.Ordinal); }

        public static int length(string s) { return s.Length; }

        public static string substring(string s, int begin) { return s.Substring(begin); }

        // Java's substring: from begin up to, not including, end.
        public static string substring(string s, int begin, int end) { return s.Substring(begin, end - begin); }

        // Java's trim: drops every char up to ' ' at both ends.
        public static string trim(string s)
        {
            int start = 0, end = s.Length;
            while (start < end && s[start] <= ' ') start++;
            while (end > start && s[end - 1] <= ' ') end--;
            return s.Substring(start, end - start);
        }
    }

    public static class ObjectImpl
    {
        // The J# clone check; every class that calls it may be copied, so it only hands the object back.
        public static object clone(object o) { return o; }

        public static object getClass(object o) { return o.GetType(); }

        // Java's Object.toString: the class name, '@' and the hash code in hex.
        public static string jloToString(object o) { return o.GetType().FullName + "@" + o.GetHashCode().ToString("x"); }
    }

    public static class ThrowableWrapper
    {
        // A .NET exception as a java.lang.Throwable; one that already is stays as it is.
        public static java.lang.Throwable wrapThrowable(System.Exception e)
        {
            java.lang.Throwable t = e as java.lang.Throwable;
            return t ?? new java.lang.Throwable(e.GetType().FullName + ": " + e.Message, e);
        }
    }
}

// Stand-in for the Visual J# class library (vjslib): java.lang.Integer, a boxed int with Java's parsing.
using System.Globalization;

namespace java.lang
{
    public sealed class Integer
    {
        private readonly int value;

        public Integer(int value) { this.value = value; }

        // Java's rules: an optional sign and decimal digits, nothing else (no spaces).
        public static int parseInt(string s)
        {
            int result;
            if (s == null || s.Length == 0 || char.IsWhiteSpace(s[0]) || char.IsWhiteSpace(s[s.Length - 1])
                || !int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result))
            {
                throw new NumberFormatException("For input string: \"" + s + "\"");
            }
            return result;
        }

        public static string toHexString(int i) { return i.ToString("x", CultureInfo.InvariantCulture); }

        public override bool Equals(object o) { return o is Integer && ((Integer) o).value == value; }

        public override int GetHashCode() { return value; }

        public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }
    }
}

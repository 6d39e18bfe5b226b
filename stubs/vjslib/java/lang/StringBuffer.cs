// Stand-in for the Visual J# class library (vjslib): java.lang.StringBuffer over System.Text.StringBuilder.
namespace java.lang
{
    public sealed class StringBuffer
    {
        private readonly global::System.Text.StringBuilder text = new global::System.Text.StringBuilder();

        public StringBuffer append(string s) { text.Append(s ?? "null"); return this; }

        /// <summary>
        /// A bool appends .NET's "True", where Java appends "true".
        /// </summary>
        public StringBuffer append(object o) { return append(o == null ? null : o.ToString()); }

        public StringBuffer append(char[] str, int offset, int len) { text.Append(str, offset, len); return this; }

        public override string ToString() { return text.ToString(); }
    }
}

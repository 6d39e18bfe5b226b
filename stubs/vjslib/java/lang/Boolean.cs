// Stand-in for the Visual J# class library (vjslib): java.lang.Boolean, a boxed boolean equal by value.
namespace java.lang
{
    public sealed class Boolean
    {
        public static readonly Boolean TRUE = new Boolean(true);
        public static readonly Boolean FALSE = new Boolean(false);

        private readonly bool value;

        public Boolean(bool value) { this.value = value; }

        public bool booleanValue() { return value; }

        public override bool Equals(object o) { return o is Boolean && ((Boolean) o).value == value; }

        public override int GetHashCode() { return value ? 1231 : 1237; }

        public override string ToString() { return value ? "true" : "false"; }
    }
}

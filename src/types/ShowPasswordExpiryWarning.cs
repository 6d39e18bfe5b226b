/*
 * Defines a closed set of three named values for when a password-expiry warning is shown, each a
 * single shared instance held in a static field. fromString turns text into a value by trimming it
 * and matching names regardless of case, and ToString turns a value back into its name. Equality
 * and hashing go by the stored name, so a copy made through MemberwiseClone still equals the
 * instance it came from.
 */
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.types
{
    public sealed class ShowPasswordExpiryWarning
    {
        private string name;
        public static readonly ShowPasswordExpiryWarning NEVER = new ShowPasswordExpiryWarning("Never");
        public static readonly ShowPasswordExpiryWarning WINDOWS_POLICY = new ShowPasswordExpiryWarning("WindowsPolicy");
        public static readonly ShowPasswordExpiryWarning CUSTOM = new ShowPasswordExpiryWarning("Custom");

        private ShowPasswordExpiryWarning(string name)
        {
            this.name = null;
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }

        public static ShowPasswordExpiryWarning fromString(string str)
        {
            // Null or empty input returns null at once. A string of only spaces passes this check
            // but trims to empty, matches no name and also returns null. For example " custom "
            // trims to "custom" and returns CUSTOM.
            if (str != null && StringImpl.length(str) > 0)
            {
                str = StringImpl.trim(str);
                if (StringImpl.equalsIgnoreCase(NEVER.ToString(), str))
                {
                    return NEVER;
                }
                else if (StringImpl.equalsIgnoreCase(WINDOWS_POLICY.ToString(), str))
                {
                    return WINDOWS_POLICY;
                }
                else if (StringImpl.equalsIgnoreCase(CUSTOM.ToString(), str))
                {
                    return CUSTOM;
                }
            }
            return null;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ShowPasswordExpiryWarning))
            {
                return false;
            }
            ShowPasswordExpiryWarning showPasswordExpiryWarning = (ShowPasswordExpiryWarning)obj;
            return global::com.obrotro.wing.util.Objects.equals(name, showPasswordExpiryWarning.name);
        }

        public override int GetHashCode()
        {
            int num = 899616276;
            if (name != null)
            {
                num ^= StringImpl.hashCode(name);
            }
            return num;
        }

        public new object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

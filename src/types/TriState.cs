/*
 * Defines three named switch settings as shared instances, converting from text with fromString
 * and back to text with ToString.
 */
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.types
{
    public sealed class TriState
    {
        private string name;
        public static readonly TriState ON = new TriState("On");
        public static readonly TriState OFF = new TriState("Off");
        public static readonly TriState AUTO = new TriState("Auto");

        private TriState(string name)
        {
            this.name = null;
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Matching ignores case but does not trim, so "auto" returns AUTO while " Auto" returns
        /// null, as does any unknown text.
        /// </summary>
        public static TriState fromString(string str)
        {
            if (StringImpl.equalsIgnoreCase(ON.ToString(), str))
            {
                return ON;
            }
            else if (StringImpl.equalsIgnoreCase(OFF.ToString(), str))
            {
                return OFF;
            }
            else if (StringImpl.equalsIgnoreCase(AUTO.ToString(), str))
            {
                return AUTO;
            }
            return null;
        }

        /// <summary>
        /// With no Equals override, comparison is by reference, so the shallow copy returned here
        /// is not equal to ON, OFF or AUTO.
        /// </summary>
        public new object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

/*
 * Defines the authentication types as shared instances that register themselves in a static list
 * as they are built, so fromString can find any of them by name without a separate chain of
 * checks. Equals and GetHashCode both go by the name, so equal values always get equal hashes.
 */
using com.ms.vjsharp.lang;
using java.util;

namespace com.obrotro.wi.types
{
    public sealed class WIAuthType
    {
        /// <summary>
        /// Declared before the instances because static fields initialize in textual order; each
        /// constructor adds to this list, which would still be null if the field came later.
        /// </summary>
        public static readonly ArrayList ALL_INSTANCES = new ArrayList();
        public static readonly WIAuthType EXPLICIT = new WIAuthType("Explicit");
        public static readonly WIAuthType ANONYMOUS = new WIAuthType("Anonymous");
        public static readonly WIAuthType SINGLE_SIGN_ON = new WIAuthType("SingleSignOn");
        public static readonly WIAuthType CERTIFICATE = new WIAuthType("Certificate");
        public static readonly WIAuthType CERTIFICATE_SINGLE_SIGN_ON = new WIAuthType("CertificateSingleSignOn");
        private readonly string name;

        private WIAuthType(string name)
        {
            this.name = name;
            ALL_INSTANCES.add(this);
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Walks the list in declaration order and returns the first instance whose name matches
        /// regardless of case, so "singlesignon" gives SINGLE_SIGN_ON; text that matches no name
        /// returns null.
        /// </summary>
        public static WIAuthType fromString(string stringValue)
        {
            for (global::java.util.Iterator iterator = ALL_INSTANCES.iterator(); iterator.hasNext(); )
            {
                WIAuthType wiAuthType = (WIAuthType)iterator.next();
                if (StringImpl.equalsIgnoreCase(wiAuthType.name, stringValue))
                {
                    return wiAuthType;
                }
            }
            return null;
        }

        public override int GetHashCode()
        {
            int prime = 31;
            int result = 1;
            // A null name yields 31 * 1 + 0 = 31; otherwise the result is 31 plus the name's hash.
            result = prime * result + ((name == null) ? 0 : StringImpl.hashCode(name));
            return result;
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            if (!(obj is WIAuthType))
            {
                return false;
            }
            WIAuthType wiAuthType = (WIAuthType)obj;
            if (name == null)
            {
                if (wiAuthType.name != null)
                {
                    return false;
                }
            }
            else if (!StringImpl.equals(name, wiAuthType.name))
            {
                return false;
            }
            return true;
        }

        public new object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

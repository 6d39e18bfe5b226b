/*
 * SafeWord as a two-factor method with no settings of its own: any two SafeWordAuth instances are
 * equal and share one constant hash built from NAME.
 */
using com.obrotro.wi.util;
using com.obrotro.wing.util;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config.auth {
    public sealed class SafeWordAuth : TwoFactorAuthMethod {
        public const string NAME = "SafeWord";

        public SafeWordAuth() : base(com.obrotro.wi.config.auth.SafeWordAuth.NAME) {
        }

        public override bool Equals(object obj) {
            return obj is SafeWordAuth;
        }

        public override int GetHashCode() {
            return 2055323492 ^ StringImpl.hashCode(NAME);
        }
    }
}

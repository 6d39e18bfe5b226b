/*
 * SecurID as a two-factor method with two options that start off: password integration and fully
 * qualified usernames. Equality and hashing depend only on these two flags, since every instance
 * carries the same name.
 */
using com.obrotro.wi.util;
using com.obrotro.wing.util;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config.auth {
    public sealed class SecurIDAuth : TwoFactorAuthMethod {
        public const string NAME = "SecurID";
        private bool usePasswordIntegration;
        
        private bool useFullyQualifiedUsernames;

        public SecurIDAuth() : base(com.obrotro.wi.config.auth.SecurIDAuth.NAME) {
            this.usePasswordIntegration = false;
            this.useFullyQualifiedUsernames = false;
        }
        public void setUsePasswordIntegration(bool usePasswordIntegration) {
            this.usePasswordIntegration = usePasswordIntegration;
        }
        public bool getUsePasswordIntegration() {
            return this.usePasswordIntegration;
        }
        public void setUseFullyQualifiedUsernames(bool useFullyQualifiedUsernames) {
            this.useFullyQualifiedUsernames = useFullyQualifiedUsernames;
        }
        public bool getUseFullyQualifiedUsernames() {
            return this.useFullyQualifiedUsernames;
        }
        public override bool Equals(object obj) {
            if (!(obj is SecurIDAuth)) {
                return false;
            } else {
                com.obrotro.wi.config.auth.SecurIDAuth other = (com.obrotro.wi.config.auth.SecurIDAuth)obj;            
                int result;
                // Equal only when both flags match. The int result is 0 for a mismatch and 1
                // otherwise, and the comparison with zero turns it back into a bool.
                if (this.usePasswordIntegration != other.usePasswordIntegration || this.useFullyQualifiedUsernames != other.useFullyQualifiedUsernames) {
                    result = 0;
                } else {
                    result = 1;
                }
                return result != 0;
            }
        }
        public override int GetHashCode() {
            // The two flag constants differ and are non-zero. XORing in neither, either or both of
            // them therefore gives four different hashes for the four flag combinations.
            int hash = 468361021 ^ StringImpl.hashCode(NAME);
            if (this.usePasswordIntegration) {
                hash ^= -1841843074;
            }
            if (this.useFullyQualifiedUsernames) {
                hash ^= -1472610798;
            }
            return hash;
        }
    }
}

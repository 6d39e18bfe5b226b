/*
 * An AuthMethod preset to the pass-through ICA type and the single sign-on WI type. Equals adds a
 * class check to the base comparison, and the hash XORs in a constant.
 */
using System;
using com.obrotro.wi.types;

namespace com.obrotro.wi.config.auth {
    public sealed class IntegratedAuth : AuthMethod {
        public IntegratedAuth() : base(IcaAuthType.PASSTHROUGH, null, WIAuthType.SINGLE_SIGN_ON
            ) {
        }
        public override bool Equals(object obj) {
            return ((obj is com.obrotro.wi.config.auth.IntegratedAuth) && base.Equals(obj)) ? true : false;
        }
        public override int GetHashCode() {
            return 464955858 ^ base.GetHashCode();
        }
    }
}

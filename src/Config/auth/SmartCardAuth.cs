/*
 * An AuthMethod preset to the smart card ICA type and the certificate WI type. Equals adds a class
 * check to the base comparison, and the hash XORs in a constant.
 */
using System;
using com.obrotro.wi.types;

namespace com.obrotro.wi.config.auth {
    public sealed class SmartCardAuth : AuthMethod {
        public SmartCardAuth() : base(IcaAuthType.SMARTCARD, null, WIAuthType.CERTIFICATE
            ) {
        }
        public override bool Equals(object obj) {
            return ((obj is com.obrotro.wi.config.auth.SmartCardAuth) && base.Equals(obj)) ? true : false;
        }
        public override int GetHashCode() {
            return -1851635055 ^ base.GetHashCode();
        }
    }
}

/*
 * Base for two-factor methods that identifies a method only by its name. Equality and hashing here
 * use that name alone.
 */
using System;
using com.obrotro.wing.util;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config.auth {
    public class TwoFactorAuthMethod {
        private string name;
        public TwoFactorAuthMethod(string name) {
            this.name = "";
            // A null name is stored as an empty string, so getName, Equals and GetHashCode never
            // see null.
            if (name == null) {
                name = "";
            }
            this.name = name;
        }
        public virtual string getName() {
            return name;
        }
        public override bool Equals(object obj) {
            bool equal = false;
            if (obj is com.obrotro.wi.config.auth.TwoFactorAuthMethod) {
                com.obrotro.wi.config.auth.TwoFactorAuthMethod other = (com.obrotro.wi.config.auth.TwoFactorAuthMethod)obj;
                // Uses other.getName(), so a subclass override of that virtual getter decides what
                // is compared.
                if (StringImpl.equals(this.name, other.getName())) {
                    equal = true;
                }
            }
            return equal;
        }
        public override int GetHashCode() {
            return StringImpl.hashCode(this.name);
        }
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}

        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}

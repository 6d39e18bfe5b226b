/*
 * Holds the login settings: two auto-login flags, a flag for hiding locked or disabled account
 * errors, and an AuthPoint. Equals and GetHashCode cover the same four fields, so instances can be
 * compared or used as hash keys. Changing a field while an instance sits in a hash set or map
 * changes its hash.
 */
using System;
using com.obrotro.wi.config.auth;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config {
    public sealed class AuthenticationConfiguration {
        private bool autoLoginDefault;
        private bool allowCustomizeAutoLogin;
        /// <summary>
        /// Null until setAuthPoint is called, since the constructor leaves it unset. Equals and
        /// GetHashCode treat null as a value of its own.
        /// </summary>
        private com.obrotro.wi.config.auth.AuthPoint authPoint;

        private bool hideAccountLockedDisabledErrors;
        // Constructor
        public AuthenticationConfiguration() {
            this.autoLoginDefault = true;
            this.allowCustomizeAutoLogin = true;
            this.hideAccountLockedDisabledErrors = false;
        }
        // Hashcode
        public override int GetHashCode() {
            // Mixes the fields in a set order with multiplier 31, mapping booleans to 1231 for
            // true and 1237 for false. For a new instance (true, null, true, false) the steps give
            // 1262, 39122, 1214013 and finally 37635640.
            int prime = 31;
            int result = 1;
            result = prime * result + (!this.allowCustomizeAutoLogin ? 1237 : 1231);
            result = prime * result + ((this.authPoint == null) ? 0 : this.authPoint.GetHashCode());
            result = prime * result + (!this.autoLoginDefault ? 1237 : 1231);
            result = prime * result + (!this.hideAccountLockedDisabledErrors ? 1237 : 1231);
            return result;
        }
        // Equals
        public override bool Equals(object obj) {
            // Reference equality is a shortcut. The remaining checks compare exactly the fields
            // GetHashCode uses, so equal instances hash alike.
            if (this == obj) {
                return true;
            }
            if (obj == null) {
                return false;
            }
            if (!(obj is AuthenticationConfiguration)) {
                return false;
            }
            AuthenticationConfiguration other = (AuthenticationConfiguration)obj;
            if (this.allowCustomizeAutoLogin != other.allowCustomizeAutoLogin) {
                return false;
            }
            // A null authPoint equals only another null one; otherwise the comparison is left to
            // AuthPoint.Equals.
            if (this.authPoint == null) {
                if (other.authPoint != null) {
                    return false;
                }
            } else if (!this.authPoint.Equals(other.authPoint)) {
                return false;
            }
            if (this.autoLoginDefault != other.autoLoginDefault) {
                return false;
            }
            if (this.hideAccountLockedDisabledErrors != other.hideAccountLockedDisabledErrors) {
                return false;
            }
            return true;
        }
        public bool getAutoLoginDefault() {
            return this.autoLoginDefault;
        }
        public void setAutoLoginDefault(bool autoLoginDefault) {
            this.autoLoginDefault = autoLoginDefault;
        }
        public bool getAllowCustomizeAutoLogin() {
            return this.allowCustomizeAutoLogin;
        }
        public void setAllowCustomizeAutoLogin(bool allowCustomizeAutoLogin) {
            this.allowCustomizeAutoLogin = allowCustomizeAutoLogin;
        }
        public void setAuthPoint(com.obrotro.wi.config.auth.AuthPoint value) {
            this.authPoint = value;
        }
        public com.obrotro.wi.config.auth.AuthPoint getAuthPoint() {
            return this.authPoint;
        }
        public bool getHideAccountLockedDisabledErrors() {
            return this.hideAccountLockedDisabledErrors;
        }
        public void setHideAccountLockedDisabledErrors(bool value) {
            this.hideAccountLockedDisabledErrors = value;
        }
        public object MemberwiseClone() {
            ObjectImpl.clone(this);
            // The returned copy is shallow, so the clone shares the same AuthPoint instance as the
            // object it was copied from.
            return base.MemberwiseClone();
        }
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}

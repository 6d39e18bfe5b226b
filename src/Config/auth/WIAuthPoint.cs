/*
 * An AuthPoint that stores the enabled authentication methods keyed by their WIAuthType, so at
 * most one method per type is kept. It reports no identity and no federation. Equality compares
 * the base AuthPoint state first and then the map.
 */
using System;
using com.obrotro.wi.types;

namespace com.obrotro.wi.config.auth {
    public class WIAuthPoint : AuthPoint {
        private java.util.Map enabledMethods;
        public WIAuthPoint(java.util.Set enabledAuthMethods) {
            this.enabledMethods = new java.util.HashMap();
            // A null set fails here at the iterator call. When two methods share a WIAuthType, the
            // one met later in iteration replaces the earlier one; for example, two SmartCardAuth
            // instances leave a single CERTIFICATE entry.
            java.util.Iterator methods = enabledAuthMethods.iterator();
            while (methods.hasNext()) {
                this.enableAuthMethod((com.obrotro.wi.config.auth.AuthMethod)methods.next());
            }
        }
        public virtual java.util.Set getAllEnabledAuthMethods() {
            // Returns the WIAuthType keys, not AuthMethod objects, as a view backed by the map.
            return this.enabledMethods.keySet();
        }
        public virtual com.obrotro.wi.config.auth.AuthMethod getAuthMethod(WIAuthType method) {
            // Yields null for a type that was not enabled.
            return (com.obrotro.wi.config.auth.AuthMethod)this.enabledMethods.get(method);
        }
        public virtual bool isAuthMethodEnabled(WIAuthType method) {
            return this.enabledMethods.containsKey(method);
        }
        private void enableAuthMethod(com.obrotro.wi.config.auth.AuthMethod method) {
            WIAuthType type = method.getWIAuthType();
            this.enabledMethods.put(type, method);
        }
        public override bool hasIdentity() {
            return false;
        }
        public override bool isFederated() {
            return false;
        }
        public override bool Equals(object obj) {
            if (this == obj) {
                return true;
            }
            if (!base.Equals(obj)) {
                return false;
            }
            if (!(obj is WIAuthPoint)) {
                return false;
            }
            WIAuthPoint other = (WIAuthPoint)obj;
            if (this.enabledMethods == null) {
                if (other.enabledMethods != null) {
                    return false;
                }
            } else if (!this.enabledMethods.Equals(other.enabledMethods)) {
                return false;
            }
            return true;
        }
        public override int GetHashCode() {
            int prime = 31;
            int result = base.GetHashCode();
            result = prime * result + ((this.enabledMethods != null) ? this.enabledMethods.GetHashCode() : 0);
            return result;
        }
    }
}

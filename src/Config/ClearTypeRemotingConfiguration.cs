/*
 * Holds one flag, allowClearTypeRemoting, which stays on unless setAllowClearTypeRemoting(false)
 * is called. Equality is not overridden, so instances compare by reference.
 */
using System;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config {
    public class ClearTypeRemotingConfiguration {
        private bool allowClearTypeRemoting;
        public ClearTypeRemotingConfiguration() {
            this.allowClearTypeRemoting = true;
        }
        public virtual bool getAllowClearTypeRemoting() {
            return this.allowClearTypeRemoting;
        }
        public virtual void setAllowClearTypeRemoting(bool value) {
            this.allowClearTypeRemoting = value;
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

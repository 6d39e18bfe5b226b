/*
 * Tracks which Java client packages are selected, starting from seven default packages. Each
 * instance gets its own ArrayList copy of the shared static defaults, so adding packages to one
 * instance leaves the defaults and other instances unchanged. Additions through addSelectedPackage
 * ignore duplicates.
 */
using com.obrotro.wi.types;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config.client {
    public class JavaClient {
        private java.util.List selectedPackages;
        private static readonly JavaPackage[] DEFAULT_PACKAGES = { JavaPackage.PRINTER_MAPPING, JavaPackage.SSL, JavaPackage.AUDIO, JavaPackage.CLIENT_DRIVE_MAPPING, JavaPackage.CLIPBOARD, JavaPackage.SECURE_ICA, JavaPackage.ZERO_LATENCY };
        public JavaClient() {
            this.selectedPackages = new java.util.ArrayList();            
            // Arrays.asList gives a fixed-size list view, so the elements are copied into the
            // ArrayList to keep it growable.
            this.selectedPackages.addAll(java.util.Arrays.asList(com.obrotro.wi.config.client.JavaClient.DEFAULT_PACKAGES));
        }        
        public virtual java.util.List getSelectedPackages() {
            // Returns the stored list itself, so changes made through it skip the null and
            // duplicate checks.
            return this.selectedPackages;
        }
        public virtual bool isSelectedPackage(JavaPackage p) {
            if (p == null) {
                throw new java.lang.IllegalArgumentException("Cannot check for null package"
                    );
            }
            return this.selectedPackages.contains(p);
        }
        public virtual void addSelectedPackage(JavaPackage p) {
            if (p == null) {
                throw new java.lang.IllegalArgumentException("Cannot add a null package"
                    );
            }
            if (!this.isSelectedPackage(p)) {
                this.selectedPackages.add(p);
            }
        }
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}

/*
 * Extends ExplicitAuth with two login-page settings: whether the user domain field is hidden, and
 * a list of domain names offered for selection. The list starts empty and can be replaced as a
 * whole or grown one name at a time. getDomainSelection hands out the stored list itself, so
 * changes made through it show up in later Equals and GetHashCode results.
 */
using System;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config.auth {
    public sealed class ExplicitUDPAuth : ExplicitAuth {
        private bool domainFieldHidden;
        private java.util.List domainSelection;

        public ExplicitUDPAuth() {
            this.domainFieldHidden = false;
            this.domainSelection = new java.util.ArrayList();
        }

        /// <summary>
        /// return the current setting for whether the User Domain field is displayed in the login page
        /// </summary>
        public bool getDomainFieldHidden() {
            return this.domainFieldHidden;
        }
        public void setDomainFieldHidden(bool h) {
            this.domainFieldHidden = h;
        }
        public java.util.List getDomainSelection() {
            return this.domainSelection;
        }
        /// <summary>
        /// The given list is stored by reference, not copied, so later changes the caller makes to
        /// it are seen here.
        /// </summary>
        public void setDomainSelection(java.util.List l) {
            if (l == null) {
                throw new java.lang.IllegalArgumentException("Cannot set null list of domains."
                    );
            }
            this.domainSelection = l;
        }
        public string[] getDomainSelectionArray() {
            return (string[])this.domainSelection.toArray(new string[0]);
        }
        /// <summary>
        /// No duplicate check is made here, so the same name can be added more than once.
        /// </summary>
        public void addDomainSelection(string d) {
            if (d == null) {
                throw new java.lang.IllegalArgumentException("Cannot add null domain."
                    );
            }
            this.domainSelection.add(d);
        }
        /// <summary>
        /// The hidden flag and the domain list are compared here; everything else is left to
        /// ExplicitAuth.Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (!(obj is com.obrotro.wi.config.auth.ExplicitUDPAuth)) {
                return false;
            }
            else {
                com.obrotro.wi.config.auth.ExplicitUDPAuth other = (com.obrotro.wi.config.auth.ExplicitUDPAuth)obj;            
                if (this.domainFieldHidden != other.domainFieldHidden) {
                    return false;
                }
                if (!com.obrotro.wing.util.Objects.equals(this.domainSelection, other.domainSelection)) {
                    return false;
                }
                return base.Equals(obj);
            }
        }
        public override int GetHashCode() {
            // The base hash, the list hash and, when the domain field is hidden, a constant are
            // combined with XOR. This is the same state Equals compares, so equal instances hash
            // alike.
            int hash = base.GetHashCode() ^ this.domainSelection.GetHashCode();
            if (this.domainFieldHidden) {
                hash ^= -1967845134;
            }
            return hash;
        }
    }
}

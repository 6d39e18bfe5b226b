namespace com.obrotro.wi.config.auth
{
    using System;
    using com.obrotro.wi.types;

    /// <summary>
    /// ------------
    /// FederatedAuth
    /// ------------
    ///
    /// Class of authentication type FEDERATED.
    ///
    /// </summary>
    public sealed class FederatedAuth : AuthMethod
    {
        // Value used by eSSO clients alone - commanding clients to logout on closure
        // and/or slient exit
        // Valid Values : true or false
        // TRUE : PNAgent commands clients to logout globally on closure during
        //        silent exit or clients internal idle expiry
        private bool globalLogout;

        /// <summary>
        /// Create a FederatedAuth object based on explicit authentication, with
        /// global logout enabled.
        /// </summary>
        public FederatedAuth() : 
                base(IcaAuthType.EXPLICIT, null, null)
        {
            // Global logout is on by default, so a new instance already tells clients to log out
            // globally until setGlobalLogout(false) is called.
            globalLogout = true;
        }

        /// <summary>
        /// Set GlobalLogout Setting
        /// </summary>
	public void setGlobalLogout(bool value)
        {
            this.globalLogout = value;
        }

        /// <summary>
        /// Gets GlobalLogout Setting
        /// </summary>
	public bool getGlobalLogout()
        {
            return globalLogout;
        }

        /// <summary>
        /// Returns true if the given object is equal to this object, else false.
        /// </summary>
		/// <param name="obj">The reference object with which to compare.</param>
		public override bool Equals(Object obj) {
			// The type check comes first so a null or foreign object returns false before the
			// cast, and base.Equals then compares the inherited settings; two instances differing
			// only in globalLogout are unequal.
			return obj is FederatedAuth &&
                ((FederatedAuth) obj).globalLogout == globalLogout &&
                base.Equals(obj);
		}

		/// <summary>
		/// Returns a hash code for this object.
		/// </summary>
		public override int GetHashCode() {
			// The fixed seed is XORed with the flag's hash and the base hash, so objects that are
			// equal under Equals (same flag, equal base) always produce the same value.
			int hash = 0x78B90BC1;
            hash ^= globalLogout ? java.lang.Boolean.TRUE.GetHashCode():
                java.lang.Boolean.FALSE.GetHashCode();

			// Folding in the base hash keeps GetHashCode consistent with Equals, which also defers
			// to base.Equals.
			hash ^= base.GetHashCode();
			return hash;
		}

        /// <summary>
        /// Throws an exception, because domain restriction is not supported with Federated
        /// authentication.
        /// </summary>
        public override bool getDomainsRestricted() {
            // Every domain, UPN suffix and credential format accessor below throws instead of
            // returning an empty value, so callers must check for FederatedAuth before touching
            // these settings.
            throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with federated authentication");
        }

        /// <summary>
        /// throws an exception, because domain restriction is not supported by Federated
        /// authentication.
        /// </summary>
        /// <param name="r">Indicates whether or not say to restrict domains.</param>
        public override void setDomainsRestricted(bool r) {
            throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with federated authentication");
        }

        /// <summary>
        /// Throws an exception because domain restriction is not supported with Federated
        /// authentication.
        /// </summary>
        public override java.util.List getDomains() {
            throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with federated authentication");
        }

        /// <summary>
        /// Throws an Exception, because domains restrictions is not supported
        /// with Federated authentication.
        /// </summary>
        /// <param name="l">A list of domains to restrict to.</param>
        public override void setDomains(java.util.List l) {
            // This message names NDS rather than federated authentication, though the exception
            // type matches the other domain methods.
            throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
        }

        /// <summary>
        /// Throws an exception, because domains can't be restricted with Federated
        /// authentication.
        /// </summary>
        public override String[] getDomainsArray() {
            throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with federated authentication");
        }

        /// <summary>
        /// Throws an exception because domains can't be restricted with Federated
        /// authentication.
        /// </summary>
        /// <param name="d">The domain to be checked.</param>
        public override bool isValidDomain(String d) {
            throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with federated authentication");
        }

        /// <summary>
        /// Throws an exception, because domains can't be restricted with Federated
        /// authentication.
        /// </summary>
        /// <param name="d">Add here a valid domainname.</param>
        public override void addDomain(String d) {
            throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with federated authentication");
        }

        /// <summary>
        /// Throws an exception, because UPN suffixs can't be restricted with
        /// Federated authentication.
        /// </summary>
        public override java.util.List getUPNSuffixes() {
            throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with federated authentication");
        }

        /// <summary>
        /// throws an exception, because UPN suffixs can't be restricted with
        /// Federated authentication.
        /// </summary>
        /// <param name="l">list of UPN Suffixes to be used </param>
        public override void setUPNSuffixes(java.util.List l) {
            // Callers catching by type are unaffected, but this text names domains and NDS, not
            // UPN suffixes.
            throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
        }

        /// <summary>
        /// Throws an exception, because UPN suffixs can't be restricted with
        /// Federated authentication.
        /// </summary>
        public override String[] getUPNSuffixesArray() {
            throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with federated authentication");
        }

        /// <summary>
        /// Throws an exception, because UPN suffixs can't be restricted with
        /// Federated authentication.
        /// </summary>
        /// <param name="s">The UPN suffix to be checked.</param>
        public override bool isValidUPNSuffix(String s) {
            throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with federated authentication");
        }

        /// <summary>
        /// Throws an exception, because UPN suffixs can't be restricted with
        /// Federated authentication.
        /// </summary>
        /// <param name="s">String UPN suffix to be used</param>
        public override void addUPNSuffix(String s) {
            throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with federated authentication");
        }

        /// <summary>
        /// Throws an exception, because credential format can't be restricted with
        /// Federated authentication.
        /// </summary>
        public override CredentialFormat getCredentialFormat() {
            // Credential format is refused for both reading and writing, so any code that
            // generically copies an AuthMethod's format will throw on this class.
            throw new java.lang.UnsupportedOperationException("Credential format restriction is not supported with federated authentication");
        }

        /// <summary>
        /// Throws an exception, because credential format can't be restricted with
        /// Federated authentication.
        /// </summary>
        /// <param name="format">An enum of CredentialFormat, which should be of valid type</param>
        public override void setCredentialFormat(CredentialFormat format) {
            throw new java.lang.UnsupportedOperationException("Credential format restriction is not supported with federated authentication");
        }
    }
}

/*
 * Three password change methods, DirectOnly, DirectWithFallback and Proxy, matched from text
 * ignoring case and compared by exact name.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>Define the methods that can be used to change a password. Proxy to the
	/// WI or directly to the PNA backend Server.</summary>
	public sealed class PNAChangePasswordMethod {
		/// <summary>
		/// Fixed at construction; drives ToString, fromString, Equals and GetHashCode.
		/// </summary>
		private string name;
		public static readonly PNAChangePasswordMethod DIRECT_ONLY = new PNAChangePasswordMethod("DirectOnly");
		public static readonly PNAChangePasswordMethod DIRECT_WITH_FALLBACK = new PNAChangePasswordMethod("DirectWithFallback");
		public static readonly PNAChangePasswordMethod PROXY = new PNAChangePasswordMethod("Proxy");

		private PNAChangePasswordMethod(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static PNAChangePasswordMethod fromString(string str) {
			// Names must match in full, so "Direct" returns null rather than either direct method;
			// checks run DirectOnly, DirectWithFallback, then Proxy.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DIRECT_ONLY.ToString(), str)) {
				return DIRECT_ONLY;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DIRECT_WITH_FALLBACK.ToString(), str)) {
				return DIRECT_WITH_FALLBACK;
			} else {
				return com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(PROXY.ToString(), str) ? PROXY : null;
			}
		}

		public override bool Equals(object obj) {
			if (!(obj is PNAChangePasswordMethod)) {
				return false;
			} else {
				PNAChangePasswordMethod other = (PNAChangePasswordMethod) obj;
				// Case-sensitive name comparison; a MemberwiseClone copy equals its source
				// constant.
				return Objects.equals(this.name, other.name);
			}
		}

		public override int GetHashCode() {
			// Fixed seed XORed with the name's hash, skipped for a null name, so equal names hash
			// alike as Equals requires.
			int hash = 1791606274;
			if (this.name != null) {
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name);
			}
			
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy sharing the name string.
			return base.MemberwiseClone();
		}
    }
}

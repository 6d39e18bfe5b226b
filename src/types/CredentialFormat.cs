/*
 * A closed set of three credential format names, with case-insensitive lookup from text and
 * equality by exact name.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>Defines the format of credentials submitted to a Web
	/// server for authentication.</summary>
	public sealed class CredentialFormat {
		private string name;
		public static readonly CredentialFormat ALL = new CredentialFormat("All");
		public static readonly CredentialFormat UPN = new CredentialFormat("UPN");
		public static readonly CredentialFormat DOMAIN_USERNAME = new CredentialFormat("DomainUsername");

		private CredentialFormat(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static CredentialFormat fromString(string str) {
			// Checks All, UPN, then DomainUsername, ignoring case; text matching none gives null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(ALL.ToString(), str)) {
				return ALL;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(UPN.ToString(), str)) {
				return UPN;
			} else {
				return com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DOMAIN_USERNAME.ToString(), str) ? DOMAIN_USERNAME : null;
			}
		}

		public override bool Equals(object obj) {
			if (!(obj is CredentialFormat)) {
				return false;
			} else {
				CredentialFormat other = (CredentialFormat) obj;
				// Exact, case-sensitive name comparison, so a copy made by MemberwiseClone equals
				// its source constant.
				return Objects.equals(this.name, other.name);
			}
		}

		public override int GetHashCode() {
			// A fixed seed XORed with the name's hash; a null name leaves the seed unchanged.
			// Equal names thus give equal hashes, as Equals needs.
			int hash = 1653996203;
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

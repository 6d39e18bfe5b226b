/*
 * A closed set of six authentication type names, matched from text ignoring case and compared by
 * exact name. Instances are built in field order at class initialisation, and fromString tests
 * them in that same order.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>
	/// Authentication methods read from configuration text, compared by name.
	/// </summary>
	public sealed class IcaAuthType {
		private string name;
		public static readonly IcaAuthType ANONYMOUS = new IcaAuthType("Anonymous");
		public static readonly IcaAuthType EXPLICIT = new IcaAuthType("Explicit");
		public static readonly IcaAuthType SMARTCARD = new IcaAuthType("SmartCard");
		public static readonly IcaAuthType PASSTHROUGH = new IcaAuthType("Passthrough");
		public static readonly IcaAuthType SMARTCARD_PASSTHROUGH = new IcaAuthType("SmartCardPassthrough");
		public static readonly IcaAuthType KERBEROS_PASSTHROUGH = new IcaAuthType("KerberosPassthrough");

		private IcaAuthType(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static IcaAuthType fromString(string str) {
			// The first case-insensitive match wins; for example "smartcard" returns SMARTCARD and
			// never SMARTCARD_PASSTHROUGH, since a name must match in full. Text matching none
			// gives null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(ANONYMOUS.ToString(), str)) {
				return ANONYMOUS;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(EXPLICIT.ToString(), str)) {
				return EXPLICIT;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(SMARTCARD.ToString(), str)) {
				return SMARTCARD;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(PASSTHROUGH.ToString(), str)) {
				return PASSTHROUGH;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(SMARTCARD_PASSTHROUGH.ToString(), str)) {
				return SMARTCARD_PASSTHROUGH;
			} else {
				return com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(KERBEROS_PASSTHROUGH.ToString(), str) ? KERBEROS_PASSTHROUGH : null;
			}
		}

		public override bool Equals(object obj) {
			if (!(obj is IcaAuthType)) {
				return false;
			} else {
				IcaAuthType other = (IcaAuthType) obj;
				// Case-sensitive, so equality follows the exact name and a MemberwiseClone copy
				// equals its source.
				return Objects.equals(this.name, other.name);
			}
		}

		public override int GetHashCode() {
			// Fixed seed XORed with the name's hash, skipped for a null name; equal names give
			// equal hashes to match Equals.
			int hash = 1637218987;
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

/*
 * Models anonymous authentication as an AuthMethod whose ICA and web auth types are both anonymous
 * and which has no two-factor method. Equality and hashing extend the base comparison. Every
 * domain, UPN suffix and credential format accessor throws UnsupportedOperationException, so code
 * that handles an AuthMethod generically must check its type before touching these settings.
 */
using System;
using IcaAuthType = com.obrotro.wi.types.IcaAuthType;
using WIAuthType = com.obrotro.wi.types.WIAuthType;

namespace com.obrotro.wi.config.auth
{
	/// <summary>
	/// This class defines the AnonymousAuth method.
	/// Any user without explicit credential will be authenticated by this auth method
	/// and grant access to the anonymous list.
	/// </summary>
	public sealed class AnonymousAuth : AuthMethod 
	{
		/// <summary>
		/// The base object still keeps its default credential format, empty lists and false
		/// restriction flag, and these still feed the base Equals and GetHashCode.
		/// </summary>
		public AnonymousAuth():base(IcaAuthType.ANONYMOUS, null, WIAuthType.ANONYMOUS)
		{
		}

		public override bool Equals(object obj)
		{    
			bool isEqual;
			// The other object must be an AnonymousAuth and also pass the base field-by-field
			// check; only the base setters for ICA type, web auth type or two-factor method can
			// make two instances differ.
			if (!(obj is AnonymousAuth) || !base.Equals(obj))
				isEqual = false;
			else
				isEqual = true;
			return isEqual;
		} // end Equals()

		public override int GetHashCode()
		{
			// XORs a fixed constant into the base hash so this type hashes apart from other
			// subclasses that have matching base fields, while equal instances still hash alike.
			return 2024016833 ^ base.GetHashCode();
		} // end hashCode()
		
		// Exception should be thrown if these methods are called.

		/// <summary>
		/// Unsupported Methods
		/// </summary>
		public override bool getDomainsRestricted()
		{
			// From here on every override throws instead of using the base field, getters as well
			// as setters.
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with anonymous authentication");
		}

		public override void setDomainsRestricted(bool r)
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with anonymous authentication");
		}

		public override java.util.List getDomains()
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with anonymous authentication");
		}

		public override void setDomains(java.util.List l)
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
		}

		public override String[] getDomainsArray()
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with anonymous authentication");
		}

		public override bool isValidDomain(string d)
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with anonymous authentication");
		}

		public override void addDomain(string d)
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with anonymous authentication");
		}

		public override java.util.List getUPNSuffixes()
		{
			throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with anonymous authentication");
		}

		public override void setUPNSuffixes(java.util.List l)
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
		}

		public override String[] getUPNSuffixesArray()
		{
			throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with anonymous authentication");
		}

		public override bool isValidUPNSuffix(string s)
		{
			throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with anonymous authentication");
		}

		public override void addUPNSuffix(string s)
		{
			throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with anonymous authentication");
		}

		/// <summary>
		/// The credential format cannot be read or set here, but its default value still takes part
		/// in the base comparison.
		/// </summary>
		public override com.obrotro.wi.types.CredentialFormat getCredentialFormat()
		{
			throw new java.lang.UnsupportedOperationException("Credential format restriction is not supported with anonymous authentication");
		}

		public override void setCredentialFormat(com.obrotro.wi.types.CredentialFormat format)
		{
			throw new java.lang.UnsupportedOperationException("Credential format restriction is not supported with anonymous authentication");
		}
	} // end class AnonymousAuth
} // end namespace com.obrotro.wi.config.auth

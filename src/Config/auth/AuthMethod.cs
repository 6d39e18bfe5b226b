using System;
using java.util;
using IcaAuthType = com.obrotro.wi.types.IcaAuthType;
using WIAuthType = com.obrotro.wi.types.WIAuthType;
using CredentialFormat = com.obrotro.wi.types.CredentialFormat;

namespace com.obrotro.wi.config.auth
{
	/// <summary>
	/// A class that represents the attributes shared by different auth methods.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2218:OverrideGetHashCodeOnOverridingEquals")]
	public abstract class AuthMethod 
	{
		private IcaAuthType authToICAServer;

		private WIAuthType wiAuthType;

		private TwoFactorAuthMethod twoFactor;

		/// <summary>
		/// Credential format: username password and justification.
		/// </summary>
		private CredentialFormat credentialFormat = CredentialFormat.ALL;

		private bool domainsRestricted = false;

		/// <summary>
		/// Both lists start empty and never become null through the setters, which reject null.
		/// </summary>
		private java.util.List domainList = new ArrayList(); 

		private java.util.List upnSuffixList = new ArrayList(); 

		public AuthMethod(IcaAuthType authToICAServer, TwoFactorAuthMethod twoFactorAuth, WIAuthType wiAuthType)
		{
			this.authToICAServer = authToICAServer;
			this.wiAuthType = wiAuthType;
			twoFactor = twoFactorAuth;
		} // end constructor AuthMethod()
		
		/// <returns> When the user is authenticated, how do we authenticate to ICA
		/// servers on his behalf.
		/// </returns>
		public virtual IcaAuthType getAuthToICAServer()
		{
			return authToICAServer;
		}
		
		/// <summary>
		/// Sets how will the web interface authenticate to ICA servers
		/// on the user's behalf.
		/// </summary>
		/// <param name="authToICAServer"> how will the web interface authenticate to ICA servers </param>
		public virtual void setAuthToICAServer(IcaAuthType authToICAServer)
		{
			this.authToICAServer = authToICAServer;
		} // end setAuthToICAServer()
		
		/// <returns> the method that the wi uses to authenticate a user.
		/// Will be one of EXPLICIT, NDS, ANONYMOUS, PKI, KERBERO 
		/// </returns>
		public virtual WIAuthType getWIAuthType()
		{
			return wiAuthType;
		} // end getWIAuthType()

		/// <summary>
		/// Sets the method that the wi uses to authenticate a user.
		/// </summary>
		/// <param name="wiAuthType"> the method </param>
		public virtual void setWIAuthType(WIAuthType wiAuthType)
		{
			this.wiAuthType = wiAuthType;
		} // end setWIAuthType()
	
		/// <returns> Whether secure (SSL) 2-factor authentication should be
		/// used for this auth method. This option is only applicable to
		/// EXPLICIT, PKI, and NDS auth.
		/// </returns>
		public virtual TwoFactorAuthMethod getTwoFactorAuth()
		{
			return twoFactor;
		} // end getTwoFactorAuth()

		/// <summary>
		/// Sets whether secure (SSL) 2-factor authentication should be
		/// used for this auth method.
		/// </summary>
		/// <param name="twoFactorAuth"> whether 2-factor auth should be used </param>
		public virtual void setTwoFactorAuth(TwoFactorAuthMethod twoFactorAuth)
		{
			twoFactor = twoFactorAuth;
		} // end setTwoFactorAuth()

		/// <returns> an enumeration of applicable credential formats for this authentication. </returns>
		public virtual CredentialFormat getCredentialFormat()
		{
			return credentialFormat;
		} // end getCredentialFormat()

		public virtual void setCredentialFormat(CredentialFormat format)
		{
			credentialFormat = format;
		} // end 
	
		/// <returns> whether user's with this authentication type
		/// should be restricted to login with domains within a certain list.
		/// </returns>
		public virtual bool getDomainsRestricted()
		{
			return domainsRestricted;
		} // end getDomainsRestricted()

		/// <summary>
		/// Sets whether domain restrictions should be applied for this
		/// authentication type.
		/// </summary>
		/// <param name="domainsRestricted"> whether domains should be restricted </param>
		public virtual void setDomainsRestricted(bool domainsRestricted)
		{
			this.domainsRestricted = domainsRestricted;
		} // end setDomainRestricted()

		/// <returns> a list of allowed domains when a user authenticates with
		/// the current authentication method. Each item in the
		/// list is a String representing the domain.
		/// The domains are not case-sensitive.
		/// </returns>
		public virtual java.util.List getDomains()
		{
			// The live list is returned; changes made by callers, including null entries added
			// directly, show up in Equals and in the checks below.
			return domainList;
		} // end getDomains()

		/// <summary>
		/// Sets the list of allowed domains when a user authenticates with
		/// the current method. Each item in the
		/// list is a String representing the domain.
		/// The domains are not case-sensitive.
		/// </summary>
		/// <param name="domainsList"> the list of allowed domains. </param>
		public virtual void setDomains(java.util.List domainsList)
		{
			if (domainsList == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot set null list of domains.");
			}
			// The caller's list is stored by reference rather than copied, so later changes the
			// caller makes to it apply here as well.
			domainList = domainsList;
		} // end setDomains()

		/// <returns> an array of allowed domains </returns>
		public virtual System.String[] getDomainsArray()
		{
			// Throws ArrayStoreException if something other than a string was put into the list
			// directly.
			return (string[]) domainList.toArray(new string[0]);
		} // end getDomainsArray()

		/// <summary>
		/// @param domain the domain
		/// </summary>
		public virtual bool isValidDomain(string domain)
		{
			if (domain == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot check null domain.");
			}
			
			for (int i = 0; i < domainList.size(); i++)
			{
				// Ordinal, case-insensitive match, so "CORP" matches "corp". An empty list rejects
				// every domain, whether or not domainsRestricted is set.
				if (string.Equals(domain, (string) domainList.get(i), StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		} // end isValidDomain()

		/// <summary>
		/// Adds a domain to the list of allowed domains when a user authenticates with
		/// the current method. The domain must be a nonempty string.
		/// </summary>
		/// <param name="domain"> the domain to be added. </param>
		public virtual void addDomain(string domain)
		{
			if (domain == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot add null domain.");
			}
			// Duplicates are not filtered out, and the empty string is not rejected, whatever the
			// summary above says.
			domainList.add(domain);
		} 

		// Methods for UPN Suffixes
		public virtual java.util.List getUPNSuffixes()
		{
			return upnSuffixList;
		} // end getUPNSuffixes()

		public virtual void setUPNSuffixes(java.util.List upnSuffixes)
		{
			if (upnSuffixes == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot set null list of UPN suffixes.");
			}
			this.upnSuffixList = upnSuffixes;
		}

		/// <returns> Array containing upnSuffies </returns>
		public virtual String[] getUPNSuffixesArray()
		{
			return (string[]) upnSuffixList.toArray(new string[0]);
		} // end getUPNSuffixesArray()

		/// <returns> true if upnSuffix is a valid login format, false otherwise </returns>
		public virtual bool isValidUPNSuffix(string upnSuffix)
		{
			if (upnSuffix == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot check null suffix.");
			}
			
			for (int i = 0; i < upnSuffixList.size(); i++)
			{
				// Same rule as domains: ordinal and case-insensitive, with an empty list matching
				// nothing.
				if (string.Equals(upnSuffix, (string) upnSuffixList.get(i), StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		} // end isValidUPNSuffix()

		/// <param name="upnSuffix"> UPN Suffix to be added to the list of allowed upnSuffixes. </param>
		public virtual void addUPNSuffix(string upnSuffix)
		{
			if (upnSuffix == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot add null suffix.");
			}
			upnSuffixList.add(upnSuffix);
		} // end addUPNSuffix()

		/// <returns> <code>true</code> if both AuthMethod objects are equal. </returns>
		public override bool Equals(System.Object obj)
		{
			if (this == obj)
				return true;
			
			if (obj == null)
				return false;
			
			if (!(obj is AuthMethod))
				return false;
			
			AuthMethod other = (AuthMethod) obj;
			
			if (authToICAServer == null)
			{
				if (other.authToICAServer != null)
					return false;
			}
			else if (!(authToICAServer.Equals(other.authToICAServer)))
				return false;
			
			if (credentialFormat == null)
			{
				if (other.credentialFormat != null)
					return false;
			}
			else if (!(credentialFormat.Equals(other.credentialFormat)))
				return false;
			
			if (domainList == null)
			{
				if (other.domainList != null)
					return false;
			}
			else if (!(domainList.Equals(other.domainList)))
				return false;
			
			if (domainsRestricted != other.domainsRestricted)
				return false;
			
			if (twoFactor == null)
			{
				if (other.twoFactor != null)
					return false;
			}
			else if (!(twoFactor.Equals(other.twoFactor)))
				return false;
			
			if (upnSuffixList == null)
			{
				if (other.upnSuffixList != null)
					return false;
			}
			else if (!(upnSuffixList.Equals(other.upnSuffixList)))
				return false;

			if (wiAuthType == null)
			{
				if (other.wiAuthType != null)
					return false;
			}
			else if (!(wiAuthType.Equals(other.wiAuthType)))
				return false;
			
			return true;
		} // end equals()

		/// <summary>
		/// Hashes exactly the fields Equals compares, so the two stay consistent; any field added
		/// to one must be added to the other.
		/// </summary>
		public override int GetHashCode()
		{
			int prime = 31;
			int result = 1;
			result = prime * result + ((authToICAServer != null) ? authToICAServer.GetHashCode() : 0);
			result = prime * result + ((credentialFormat != null) ? credentialFormat.GetHashCode() : 0);
			result = prime * result + ((domainList != null) ? domainList.GetHashCode() : 0);
			result = prime * result + (domainsRestricted?1231:1237);
			result = prime * result + ((twoFactor != null) ? twoFactor.GetHashCode() : 0);
			result = prime * result + ((upnSuffixList != null) ? upnSuffixList.GetHashCode() : 0);
			result = prime * result + ((wiAuthType != null) ? wiAuthType.GetHashCode() : 0);
			return result;
		} // end hashCode()

		public override System.String ToString()
		{
			return this.GetType().FullName + "@" + java.lang.Integer.toHexString(GetHashCode());
		}
	} // end class AuthMethod
} // end namespace com.obrotro.wi.config.auth

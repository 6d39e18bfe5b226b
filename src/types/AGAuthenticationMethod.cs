using System;
using System.Collections;

namespace com.obrotro.wi.types
{

	/// <summary>
	/// <code>AGAuthenticationMethod</code> is a strongly typed enumeration of Access Gateway authentication methods.
	/// <para>
	/// 
	/// Defines the Access Gateway authentication method that Web Interface uses 
	/// when authenticating a user. Specifies the way in which Web
	/// Interface authenticates a user to Access Gateway. Explicit requires
	/// the user to provide a set of credentials. Smart-card requires the
	/// addition of a smart-card. Kerberos is used when single sign-on is set
	/// up between Access Gateway and Web Interface.
	/// </para>
	/// </summary>
	public sealed class AGAuthenticationMethod
	{
		/// <summary>
		/// This is the set of all instances of AGAuthenticationMethod. </summary>
		public static readonly java.util.ArrayList ALL_INSTANCES = new java.util.ArrayList();

		/// <summary>
		/// Explicit authentication. </summary>
		public static readonly AGAuthenticationMethod EXPLICIT = new AGAuthenticationMethod("EXPLICIT");

		/// <summary>
		/// Smart card auth. </summary>
		public static readonly AGAuthenticationMethod SMART_CARD = new AGAuthenticationMethod("SMARTCARD");

		/// <summary>
		/// Kerberos authentication. </summary>
		public static readonly AGAuthenticationMethod SMART_CARD_KERBEROS = new AGAuthenticationMethod("SMARTCARD_KERBEROS");

		/// <summary>
		/// This is a human friendly name for the integration mode
		/// which Access Gateway uses for deciding this type.
		/// </summary>
		private readonly string authMethodName;

		/// <summary>
		/// Constructor to create an AGAuthenticationMethod. 
		/// 
		/// </summary>
		/// <param name="integrationMode"> Human friendly name of the integration mode which Access Gateway uses </param>
		private AGAuthenticationMethod(string integrationMode)
		{
			// Each constant registers itself while the static fields are initialized, so
			// ALL_INSTANCES lists them in the order they are declared.
			this.authMethodName = integrationMode;
			// ALL_INSTANCES must be declared before the constants; otherwise it would still be
			// null when they are built.
			ALL_INSTANCES.add(this);
		}

		/// <summary>
		/// Return an AGAuthenticationMethod which has the specified string
		/// representation. Uses case insensitive comparison.
		/// 
		/// </summary>
		/// <param name="stringValue"> a String containing an AGAuthenticationMethod
		/// displayName.
		/// </param>
		/// <returns> an AGAuthenticationMethod that has the specified
		/// string representation </returns>
		public static AGAuthenticationMethod fromString(string stringValue)
		{
			for (java.util.Iterator it = ALL_INSTANCES.iterator(); it.hasNext();)
			{
				AGAuthenticationMethod authenticationMethod = (AGAuthenticationMethod) it.next();
				// The match is case-insensitive, so "smartcard" maps to SMART_CARD; an unknown or
				// null string returns null.
				if (string.Equals(authenticationMethod.authMethodName, stringValue, StringComparison.OrdinalIgnoreCase))
				{
					return authenticationMethod;
				}
			}
			return null;
		}

		public override string ToString()
		{
			return authMethodName;
		}

		public override int GetHashCode()
		{
			const int prime = 31;
			int result = 1;
			// Hashes only the name, in line with Equals, which compares names case-sensitively;
			// since instances are unique, equality works out to identity in practice.
			result = prime * result + ((authMethodName == null) ? 0 : authMethodName.GetHashCode());
			return result;
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (!(obj is AGAuthenticationMethod))
			{
				return false;
			}
			AGAuthenticationMethod other = (AGAuthenticationMethod) obj;
			if (authMethodName == null)
			{
				if (other.authMethodName != null)
				{
					return false;
				}
			}
			else if (!authMethodName.Equals(other.authMethodName))
			{
				return false;
			}
			return true;
		}
	}

}

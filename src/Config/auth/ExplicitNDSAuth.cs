using System;
using java.util;
using IcaAuthType = com.obrotro.wi.types.IcaAuthType;
using WIAuthType = com.obrotro.wi.types.WIAuthType;
using Objects = com.obrotro.wing.util.Objects;

namespace com.obrotro.wi.config.auth
{
	/// <summary>
	/// This class defines the Explicit Novell Directory Services Authentication Method
	/// </summary>
	public sealed class ExplicitNDSAuth : ExplicitAuth 
	{
		
		private string treeName;

		private java.util.List contextList;

		private java.util.List serverList;

		private bool useLoadBalancing;

		/// <summary>
		/// The empty-args constructor sets all Strings to null and
		/// both Lists to empty.
		/// </summary>
		public ExplicitNDSAuth():base()
		{
			treeName = null;
			contextList = new ArrayList();
			serverList = new ArrayList();
			useLoadBalancing = false;
		}

		/// <returns> the tree name for NDS authentication. </returns>
		public string getTreeName()
		{
			return treeName;
		}

		/// <summary>
		/// Sets the tree name for NDS authentication. The tree name may not be null.
		/// </summary>
		/// <param name="t"> the new tree name. </param>
		/// <exception cref="IllegalArgumentException"> if the tree name is null. </exception>
		public void setTreeName(string t)
		{
			if (t == null)
			{
				throw new java.lang.IllegalArgumentException("Tree name cannot be null");
			}
			treeName = t;
		}

		/// <summary>
		/// This method returns a reference to the list of context
		/// names that this authentication method uses.
		/// </summary>
		/// <returns> the list of contexts.
		/// 
		/// </returns>
		public java.util.List getContextList()
		{
			// The live list is returned; callers can add entries, including null, which addContext
			// would have refused.
			return contextList;
		}

		/// <returns> an array of the contexts involved in this authentication method. </returns>
		public System.String[] getContextArray()
		{
			return (string[]) contextList.toArray(new string[0]);
		}

		/// <returns> true if the given context is part of the context list, false
		/// if not. A leading "." is stripped off before the check.
		/// </returns>
		public bool isValidContext(string c)
		{
			if (c == null)
				throw new java.lang.IllegalArgumentException("Cannot check for null context");
			
			// Only one leading dot is dropped, so ".ou.org" checks as "ou.org". The match is exact
			// and case-sensitive, unlike the domain checks.
			if (c.StartsWith("."))
				c = c.Substring(1);
			return contextList.contains(c);
		}

		/// <summary>
		/// Adds the given context to the context list.
		/// </summary>
		/// <param name="c"> the context to add. Cannot be null. </param>
		/// <exception cref="IllegalArgumentException"> if c is null. </exception>
		public void addContext(string c)
		{
			if (c == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot add null context");
			}
			// Stored as given; a context added with a leading dot never matches isValidContext,
			// because the dot is only stripped from the input being checked.
			contextList.add(c);
		}

		/// <returns> the list of servers that this NDS authentication type
		/// will connect to. Could be empty but never null.
		/// 
		/// </returns>
		public java.util.List getServerList()
		{
			return serverList;
		}

		/// <summary>
		/// Adds a server to the list of servers that this auth type will contact.
		/// </summary>
		/// <param name="server"> the server address to add to the list. Cannot be null. </param>
		/// <exception cref="IllegalArgumentException"> if the server address is null. </exception>
		public void addServer(string server)
		{
			if (server == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot add null server");
			}
			serverList.add(server);
		}

		public bool getUseLoadBalancing()
		{
			return useLoadBalancing;
		}

		public void setUseLoadBalancing(bool useLoadBalancing)
		{
			this.useLoadBalancing = useLoadBalancing;
		}

		public override bool Equals(System.Object obj)
		{
			if (!(obj is ExplicitNDSAuth))
				return false;
			
			ExplicitNDSAuth other = (ExplicitNDSAuth) obj;
			
			if (!Objects.equals(treeName, other.treeName))
				return false;
			// List comparison depends on order, so identical contexts or servers in a different
			// order make two methods unequal.
			if (!Objects.equals(contextList, other.contextList))
				return false;
			if (!Objects.equals(serverList, other.serverList))
				return false;
			
			if (useLoadBalancing != other.useLoadBalancing)
				return false;
			
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			int hashCode = base.GetHashCode();
			
			if (treeName != null)
				hashCode ^= treeName.GetHashCode();
			if (contextList != null)
				hashCode ^= contextList.GetHashCode();
			if (serverList != null)
				hashCode ^= serverList.GetHashCode();
			
			// Load balancing adds a fixed constant only when it is on; when it is off it adds
			// nothing to the hash.
			hashCode ^= (useLoadBalancing == true?2090868472:0);
			
			return hashCode;
		}

		/// <summary>
		/// Unsupported Methods
		/// </summary>
		public override bool getDomainsRestricted()
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
		}

		public override void setDomainsRestricted(bool r)
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
		}

		public override java.util.List getDomains()
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
		}

		public override void setDomains(java.util.List l)
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
		}

		public override System.String[] getDomainsArray()
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
		}

		public override bool isValidDomain(string d)
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
		}

		public override void addDomain(string d)
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
		}

		public override java.util.List getUPNSuffixes()
		{
			throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with NDS authentication");
		}

		public override void setUPNSuffixes(java.util.List l)
		{
			throw new java.lang.UnsupportedOperationException("Domain restriction is not supported with NDS authentication");
		}

		public override System.String[] getUPNSuffixesArray()
		{
			throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with NDS authentication");
		}

		public override bool isValidUPNSuffix(string s)
		{
			throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with NDS authentication");
		}

		public override void addUPNSuffix(string s)
		{
			throw new java.lang.UnsupportedOperationException("UPN suffix restriction is not supported with NDS authentication");
		}

		public override com.obrotro.wi.types.CredentialFormat getCredentialFormat()
		{
			throw new java.lang.UnsupportedOperationException("Credential format restriction is not supported with NDS authentication");
		}

		public override void setCredentialFormat(com.obrotro.wi.types.CredentialFormat format)
		{
			throw new java.lang.UnsupportedOperationException("Credential format restriction is not supported with NDS authentication");
		}
	} // end ExplicitNDSAuth 
}

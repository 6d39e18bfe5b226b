using System;
using java.util;

namespace com.obrotro.wi.config.auth
{
	/// <summary>
	/// This class represents a Vendor specified Auth Point </summary>
	public sealed class AuthPointType
	{
		/// <summary>
		/// Auth Point Types
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2211:NonConstantFieldsShouldNotBeVisible")]
		public static readonly ArrayList ALL_INSTANCES = new ArrayList();

		/// <summary>
		/// These fields are not readonly, but reassigning one leaves the old instance in
		/// ALL_INSTANCES, where fromString will still find it.
		/// </summary>
		public static AuthPointType WEB_INTERFACE = new AuthPointType("web-interface");
		public static AuthPointType ADFS = new AuthPointType("adfs");
		public static AuthPointType ACCESS_GATEWAY = new AuthPointType("access-gateway");
		public static AuthPointType THIRD_PARTY = new AuthPointType("third-party");
		public static AuthPointType WEB_SERVER = new AuthPointType("web-server");
        
        private readonly string name;
        
		private AuthPointType(string name)
		{
			this.name = name;
			ALL_INSTANCES.add(this);
		}

		/// <summary>
		/// Get the string representation of an instance of this class
		/// </summary>
		public override String ToString()
		{
			return name;
		}
		
		/// <summary>
		/// Method to determine an active AuthPointType </summary>
		/// <param name="type"> of AuthPoint </param>
		/// <returns> an AuthPointType object if it is active, null otherwise </returns>
		public static AuthPointType fromString(string type)
		{
			for (Iterator iter = ALL_INSTANCES.iterator(); iter.hasNext();)
			{
                AuthPointType current = (AuthPointType)iter.next();
				if ((string.Compare(current.name, type, StringComparison.OrdinalIgnoreCase) == 0))
				{
					return current;
				}
			}
			return null;
		}
	} // end AuthPointType 
	
	// end namespace 
}

using System;

namespace com.obrotro.wi.config.auth
{
	/// <summary>
	/// This class represents a Vendor specified Auth Point
	/// An AuthPoint(subclasses) instance is not modifiable
	/// However an AuthPoint must overwrite hashCode()/equals() 
	/// methods since they are used by collection
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2218:OverrideGetHashCodeOnOverridingEquals")]
	public abstract class AuthPoint
	{
		public abstract bool isFederated();

		public abstract bool hasIdentity();
		
		public override bool Equals(System.Object obj)
		{
			// Equality relies only on runtime type and the two flags; subclasses add their own
			// fields and must call this.
			if (obj is AuthPoint)
			{
				AuthPoint other = (AuthPoint) obj;
				return isFederated() == other.isFederated() && hasIdentity() == other.hasIdentity() && GetType() == other.GetType();
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Mixes the same three values Equals uses, which keeps equal points hashing alike.
			int result = (isFederated().GetHashCode() ^ hasIdentity().GetHashCode()) ^ (GetType().GetHashCode());
			return result;
		} // end hashCode()
		public AuthPoint()
		{
		}
		public override System.String ToString()
		{
			return this.GetType().FullName + "@" + java.lang.Integer.toHexString(GetHashCode());
		}
	} // end AuthPoint 
	
	// end namespace 
}

using System;
namespace com.obrotro.wi.config.auth
{	
	/// <summary>
	/// This class represents an ADFS Auth Point
	/// An AuthPoint(subclasses) instance is not modifiable
	/// However an AuthPoint must overwrite hashCode()/equals() 
	/// methods since they are used by collection
	/// </summary>
	public class ADFSAuthPoint:AuthPoint
	{		
		private bool globalLogout;
		
		public ADFSAuthPoint(bool globalLogout):base()
		{
			// This first assignment is overwritten on the next line; only the argument value is
			// kept.
			this.globalLogout = false;
			this.globalLogout = globalLogout;
		} // end constructor 
		
		public virtual bool isGlobalLogoutEnabled()
		{
			return globalLogout;
		}
		
		/// <summary>
		/// An ADFS point always reports both an identity and federation, so base equality reduces
		/// to type plus globalLogout.
		/// </summary>
		public override bool hasIdentity()
		{
			return true;
		}
		
		public override bool isFederated()
		{
			return true;
		}
		
		public override bool Equals(System.Object obj)
		{
			if (this == obj)
			{
				return true;
			}
			
			if (!(base.Equals(obj)))
			{
				return false;
			}
			
			if (!(obj is ADFSAuthPoint))
			{
				return false;
			}
			
			ADFSAuthPoint other = (ADFSAuthPoint) obj;
			
			if (this.globalLogout != other.globalLogout)
			{
				return false;
			}

			return true;
		}
		
		public override int GetHashCode()
		{
			// 1231 and 1237 are the values conventionally used to hash true and false, as Java's
			// Boolean does.
			return 31 * base.GetHashCode() + (this.globalLogout?1231:1237);
		}
	} // end ADFSAuthPoint 
	
	// end namespace 
}

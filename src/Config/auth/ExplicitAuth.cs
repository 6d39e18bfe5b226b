using System;
using Objects = com.obrotro.wing.util.Objects;
using IcaAuthType = com.obrotro.wi.types.IcaAuthType;
using WIAuthType = com.obrotro.wi.types.WIAuthType;
using AllowChangePassword = com.obrotro.wi.types.AllowChangePassword;

namespace com.obrotro.wi.config.auth
{
	/// <summary>
	/// This class defines the Explicit Authentication Method
	/// Used for Windows NT4/2000/2003/ADS Authentication
	/// </summary>
	public abstract class ExplicitAuth : AuthMethod 
	{
		/// <summary>
		/// Who may change password?
		/// </summary>
		private AllowChangePassword passwordChangePolicy = AllowChangePassword.NEVER;

		private PasswordExpiryWarningPolicy passwordExpiryWarnPolicy = new PasswordExpiryWarningPolicy();
		
		/// <summary>
		/// This constructor sets explicit authentication both for the user
		/// and for authenticating to ICA servers.</summary>
		
		public ExplicitAuth():base(IcaAuthType.EXPLICIT, null, WIAuthType.EXPLICIT)
		{
		}
		
		/// <summary>
		/// Returns the policy of who may change password.
		/// </summary>
		public virtual AllowChangePassword getPasswordChangePolicy()
		{
			return passwordChangePolicy;
		} // end getPasswordChangePolicy()

		/// <summary>
		/// Sets the policy of who may change password.
		/// </summary>
		public virtual void setPasswordChangePolicy(AllowChangePassword pcp)
		{
			passwordChangePolicy = pcp;
		} // end setPasswordChangePolicy()
		
		public virtual PasswordExpiryWarningPolicy getPasswordExpiryWarnPolicy()
		{
			return passwordExpiryWarnPolicy;
		}
		
		public virtual void setPasswordExpiryWarnPolicy(PasswordExpiryWarningPolicy wpe)
		{
			passwordExpiryWarnPolicy = wpe;
		} // end setPasswordExpiryWarnPolicy()
		
		public override bool Equals(System.Object obj)
		{
			// Subclass fields are checked first, then the AuthMethod fields through base.Equals.
			if (!(obj is ExplicitAuth))
				return false;
			
			ExplicitAuth other = (ExplicitAuth) obj;
			
			if (!Objects.equals(passwordChangePolicy, other.passwordChangePolicy))
				return false;
            if (!Objects.equals(passwordExpiryWarnPolicy, other.passwordExpiryWarnPolicy))
                return false;
			return base.Equals(obj);
		} // end equals()

		/// <summary>
		/// XOR-combining means two fields with the same hash cancel each other out. That does not
		/// break equality, but it weakens the spread of hash values.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode = base.GetHashCode();
			
			if (passwordChangePolicy != null)
				hashCode ^= passwordChangePolicy.GetHashCode();
                    
            if (passwordExpiryWarnPolicy != null)
                hashCode ^= passwordExpiryWarnPolicy.GetHashCode();
			return hashCode;
		} // end hashCode()
	} // end class ExplicitAuth

} // end namespace com.obrotro.wi.config.auth

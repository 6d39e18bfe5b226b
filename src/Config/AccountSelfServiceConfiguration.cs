/*
 * Holds self-service account settings in a mutable object: a service base URL and two flags, one
 * for account unlock and one for password reset. Each value has a getter and a setter, and none of
 * them validates its input.
 */
using System;
using com.obrotro.wing;
namespace com.obrotro.wi.config
{		
	public class AccountSelfServiceConfiguration
	{
		private System.String serviceBaseURL;
		
		private bool allowAccountUnlock;
		
		private bool allowPasswordReset;
		
		/// <summary>
		/// A new instance has no URL and both features turned off, so each feature must be enabled
		/// explicitly.
		/// </summary>
		public AccountSelfServiceConfiguration()
		{
			serviceBaseURL = null;
			allowAccountUnlock = false;
			allowPasswordReset = false;
		} // end constructor 
		
		public virtual System.String getServiceBaseURL()
		{
			return serviceBaseURL;
		}
		public virtual void setServiceBaseURL(System.String u)
		{
			serviceBaseURL = u;
		}
		public virtual bool getAllowAccountUnlock()
		{
			return allowAccountUnlock;
		}
		public virtual void setAllowAccountUnlock(bool b)
		{
			allowAccountUnlock = b;
		}
		public virtual bool getAllowPasswordReset()
		{
			return allowPasswordReset;
		}
		public virtual void setAllowPasswordReset(bool b)
		{
			allowPasswordReset = b;
		}
		public override System.String ToString()
		{
			return this.GetType().FullName + "@" + java.lang.Integer.toHexString(GetHashCode());
		}
	}
}

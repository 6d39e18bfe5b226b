using System;
using com.obrotro.wing.types;
using java.util;

namespace com.obrotro.wi.config
{
	/// <summary>
	/// A class to store the configuration of how applications will be launched
	/// to a user. Will typically store an enumeration of supported methods.
	/// </summary>
	public class AppAccessMethodConfiguration
	{
		/// <summary>
		/// Kept in insertion order without duplicates; addAppAccessMethod is the only path here
		/// that enforces the no-duplicate rule.
		/// </summary>
		private java.util.List appAccessMethods;
		private string sessionUrl;

		/// <summary>
		/// Creates an empty configuration. The configuration should be filled with
		/// various supported access methods.
		/// </summary>
		public AppAccessMethodConfiguration()
		{
			appAccessMethods = new ArrayList();
			// Starts empty rather than null so Equals can call sessionUrl.Equals without a null
			// check.
			sessionUrl = "";
		}
	
		/// <summary>
		/// Gets the collection of supported application access methods.
		/// </summary>
		/// <returns>the collection of supported application access methods.</returns>
		public virtual java.util.List getAppAccessMethods()
		{
			// The live list is returned, so callers can add to it directly and so bypass the
			// duplicate and null checks.
			return appAccessMethods;
		}
	
		/// <summary>
		/// Determines whether a particular method of application access is enabled.
		/// </summary>
		/// <param name="method"> the application access method to test. </param>
		/// <returns>true if the method is enabled for this configuration, false otherwise.</returns>
		public virtual bool isEnabledAppAccessMethod(AppAccessMethod method)
		{
			if (method == null)
				throw new java.lang.IllegalArgumentException("Cannot have null method");
			return appAccessMethods.contains(method);
		}
	
		/// <summary>
		/// Enables a particular application access method.
		/// </summary>
		/// <param name="method"> the method to enable. </param>
		public virtual void addAppAccessMethod(AppAccessMethod method)
		{
			if (method == null)
				throw new java.lang.IllegalArgumentException("Cannot have null method");
			// Adding an already enabled method does nothing, so repeated calls leave the list
			// unchanged.
			if (!isEnabledAppAccessMethod(method))
			{
				appAccessMethods.add(method);
			}
		}

		/// <summary>
		/// Sets the RADE session URL.
		/// </summary>
		/// <param name="val"> the session URL; cannot be null. </param>
		public virtual void setRADESessionUrl(string val)
		{
			// The null check keeps the invariant Equals relies on: sessionUrl is never null.
			if (val == null)
				throw new java.lang.IllegalArgumentException("sessionUrl cannot be null");
			this.sessionUrl = val;
		}

		/// <summary>
		/// Gets the RADE session URL.
		/// </summary>
		/// <returns> the session URL </returns>
		public virtual string getRADESessionUrl()
		{
			return this.sessionUrl;
		}

		/// <summary>
		/// Lists compare by order, so the same methods added in a different order make two
		/// configurations unequal. GetHashCode is not overridden, so instances that are equal may
		/// still hash differently.
		/// </summary>
		public override bool Equals(Object o)
		{
			if (!(o is AppAccessMethodConfiguration))
				return false;
			AppAccessMethodConfiguration that = (AppAccessMethodConfiguration) o;
			if (!this.sessionUrl.Equals(that.sessionUrl))
				return false;
			return appAccessMethods.Equals(that.appAccessMethods);
		}

		/// <returns> a string representation of this configuration object </returns>
		public override String ToString()
		{
			return this.GetType().FullName + "@" + java.lang.Integer.toHexString(GetHashCode());
		}
	} // end class AppAccessMethodConfiguration 
	
} // end namespace com.obrotro.wi.config

/*
 * Locks an MCM site's app access settings. The constructor enables REMOTE, makes it the default
 * and turns off user customization through the base class. Every setter override then throws
 * UnsupportedOperationException, so these values can't change after construction. The getters pass
 * through to the base, except that the RADE session URL can be neither set nor read.
 */
using System;

namespace com.obrotro.wi.config
{
	
	public class MCMAppAccessMethodConfiguration:com.obrotro.wi.config.AppAccessMethodConfiguration
	{
		public MCMAppAccessMethodConfiguration():base()
		{
			
			// These calls go to base directly because this class's own addAppAccessMethod and
			// setDefaultAppAccessMethod overrides throw, so routing through them would make
			// construction fail.
			base.addAppAccessMethod(com.obrotro.wing.types.AppAccessMethod.REMOTE);
			base.setDefaultAppAccessMethod(com.obrotro.wing.types.AppAccessMethod.REMOTE);
			
			// This must also go through base, since the override below rejects every call.
			base.setAllowCustomizeAppAccessMethod(false);
		}
		
		public override com.obrotro.wing.types.AppAccessMethod getDefaultAppAccessMethod()
		{
			return base.getDefaultAppAccessMethod();
		}
		
		public override void  setDefaultAppAccessMethod(com.obrotro.wing.types.AppAccessMethod method)
		{
			throw new java.lang.UnsupportedOperationException("The default app access method for an MCM site cannot be changed");
		}
		
		public override bool getAllowCustomizeAppAccessMethod()
		{
			return base.getAllowCustomizeAppAccessMethod();
		}
		
		public override void  setAllowCustomizeAppAccessMethod(bool p)
		{
			throw new java.lang.UnsupportedOperationException("The app access method user customization for an MCM site cannot be changed");
		}
		
		public override bool isEnabledAppAccessMethod(com.obrotro.wing.types.AppAccessMethod method)
		{
			return base.isEnabledAppAccessMethod(method);
		}
		
		public override java.util.List getAppAccessMethods()
		{
			// Returns a new ArrayList copied from the base list, so a caller that adds or removes
			// entries changes only its copy and cannot enable another method past the throwing
			// addAppAccessMethod.
			return (java.util.List) new java.util.ArrayList(base.getAppAccessMethods());
		}
		
		public override void  addAppAccessMethod(com.obrotro.wing.types.AppAccessMethod method)
		{
			throw new java.lang.UnsupportedOperationException("The enabled app access methods for an MCM site cannot be changed");
		}
		
		public override void  setRADESessionUrl(System.String val)
		{
			throw new java.lang.UnsupportedOperationException("The RADE session URL for an MCM site cannot be set");
		}
		
		public override System.String getRADESessionUrl()
		{
			throw new java.lang.UnsupportedOperationException("The RADE session URL for an MCM site cannot be retrieved");
		}
	}
}

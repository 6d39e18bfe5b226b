/*
 * Holds the list of enabled app access methods and a session URL, and compares two configurations
 * by both. Methods enter through addAppAccessMethod, which rejects null and skips a method already
 * present. The list therefore keeps insertion order without duplicates. isEnabledAppAccessMethod
 * tests membership by element equality.
 */
namespace com.obrotro.wi.config
{
    using System;
    
    
    public class BasicAppAccessMethodConfiguration
    {
        
        private java.util.List appAccessMethods;
        
        private string sessionUrl;
        
        public BasicAppAccessMethodConfiguration()
        {
            this.appAccessMethods = new java.util.ArrayList();
            // The field starts as an empty string rather than null, and the setter rejects null,
            // so sessionUrl is never null; Equals depends on this when it calls sessionUrl.Equals.
            this.sessionUrl = "";
        }
        
        /// <summary>
        /// Returns the list field itself, so anything added through the returned list bypasses the
        /// null and duplicate checks in addAppAccessMethod.
        /// </summary>
        public virtual java.util.List getAppAccessMethods()
        {
            return this.appAccessMethods;
        }
        
        public virtual bool isEnabledAppAccessMethod(com.obrotro.wing.types.AppAccessMethod method)
        {
            if ((method == null))
            {
                throw new java.lang.IllegalArgumentException("Cannot have null method");
            }
            return this.appAccessMethods.contains(method);
        }
        
        public virtual void addAppAccessMethod(com.obrotro.wing.types.AppAccessMethod method)
        {
            if ((method == null))
            {
                throw new java.lang.IllegalArgumentException("Cannot have null method");
            }
            if ((this.isEnabledAppAccessMethod(method) == false))
            {
                this.appAccessMethods.add(method);
            }
        }
        
        public virtual void setRADESessionUrl(string val)
        {
            if ((val == null))
            {
                throw new java.lang.IllegalArgumentException("sessionUrl cannot be null");
            }
            this.sessionUrl = val;
        }
        
        public virtual string getRADESessionUrl()
        {
            return this.sessionUrl;
        }
        
        public override bool Equals(object o)
        {
            if ((o is BasicAppAccessMethodConfiguration) == false)
            {
                return false;
            }
            BasicAppAccessMethodConfiguration basicAppAccessMethodConfiguration = ((BasicAppAccessMethodConfiguration)(o));
            if ((this.sessionUrl.Equals(basicAppAccessMethodConfiguration.sessionUrl) == false))
            {
                return false;
            }
            // java.util.List equality depends on order, so the same methods added in a different
            // order make two configurations unequal.
            return this.appAccessMethods.Equals(basicAppAccessMethodConfiguration.appAccessMethods);
        }
    }
}

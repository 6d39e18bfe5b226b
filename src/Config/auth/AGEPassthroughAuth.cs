/*
 * Deprecated authentication method that adds a web service URL and a password-prompt flag to the
 * fields of AuthMethod. Its constructor fixes the base to the explicit ICA auth type. Equals and
 * GetHashCode fold both extra fields into the base class's own comparison and hash.
 */
namespace com.obrotro.wi.config.auth
{
    using System;
    
    
    [System.Obsolete()]
    public sealed class AGEPassthroughAuth : com.obrotro.wi.config.auth.AuthMethod
    {
        
        private string webServiceURL;
        
        private bool promptPassword;
        
        [System.Obsolete()]
        public AGEPassthroughAuth() : 
                base(com.obrotro.wi.types.IcaAuthType.EXPLICIT, null, null)
        {
            // The URL may stay null until a setter assigns it, and the setter accepts null too;
            // GetHashCode guards against that case.
            this.webServiceURL = null;
            this.promptPassword = false;
        }
        
        [System.Obsolete()]
        public string getWebServiceURL()
        {
            return this.webServiceURL;
        }
        
        [System.Obsolete()]
        public void setWebServiceURL(string u)
        {
            this.webServiceURL = u;
        }
        
        [System.Obsolete()]
        public bool getPromptPassword()
        {
            return this.promptPassword;
        }
        
        [System.Obsolete()]
        public void setPromptPassword(bool b)
        {
            this.promptPassword = b;
        }
        
        public override bool Equals(object obj)
        {
            if ((obj is AGEPassthroughAuth) == false)
            {
                return false;
            }
            AGEPassthroughAuth agePassthroughAuth = ((AGEPassthroughAuth)(obj));
            if ((com.obrotro.wing.util.Objects.equals(this.webServiceURL, agePassthroughAuth.webServiceURL) == false))
            {
                return false;
            }
            if ((this.promptPassword != agePassthroughAuth.promptPassword))
            {
                return false;
            }
            // The base class compares the inherited state only after both local fields have
            // matched.
            return base.Equals(obj);
        }
        
        public override int GetHashCode()
        {
            int result = base.GetHashCode();
            // A null URL adds nothing to the hash, so such objects hash on the base value and the
            // flag alone.
            if ((this.webServiceURL != null))
            {
                result = (result ^ this.webServiceURL.GetHashCode());
            }
            result = (result ^ this.promptPassword.GetHashCode());
            return result;
        }
    }
}

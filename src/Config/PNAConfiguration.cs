/*
 * Holds server-side PNA settings, the object that ConfigurationParser.buildPNAConfiguration
 * returns. The constructor creates the app access method and ClearType remoting sub-configurations
 * and sets the change-password method to DIRECT_ONLY. The change-password method is the only field
 * here with a setter.
 */
namespace com.obrotro.wi.config
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using javaUtil = java.util;
    using com.obrotro.wi.types;
    
    
    public class PNAConfiguration : Configuration
    {
        
        private AppAccessMethodConfiguration appAccessMethodConfig;
        
        private PNAChangePasswordMethod changePasswordMethod;
        
        private ClearTypeRemotingConfiguration ctrConfig;
        
        /// <summary>
        /// The getters return these instances themselves, so changes are made on the returned
        /// objects rather than by replacing them.
        /// </summary>
        public PNAConfiguration()
        {
            this.appAccessMethodConfig = new AppAccessMethodConfiguration();
            this.changePasswordMethod = PNAChangePasswordMethod.DIRECT_ONLY;
            this.ctrConfig = new ClearTypeRemotingConfiguration();
        }
        
        public virtual AppAccessMethodConfiguration getAppAccessMethodConfiguration()
        {
            return this.appAccessMethodConfig;
        }
        
        public virtual PNAChangePasswordMethod getChangePasswordMethod()
        {
            return this.changePasswordMethod;
        }
        
        public virtual ClearTypeRemotingConfiguration getClearTypeRemotingConfiguration()
        {
            return this.ctrConfig;
        }
        
        public virtual void setChangePasswordMethod(PNAChangePasswordMethod changePasswordMethod)
        {
            this.changePasswordMethod = changePasswordMethod;
        }
    }
}

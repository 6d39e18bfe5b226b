/*
 * Holds user interface settings as plain mutable properties: an error callback URL that starts
 * null, a site layout that starts as AUTO, and whether users may customize the layout, which
 * starts false. The setters store values without checks.
 */
namespace com.obrotro.wi.config
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using javaIO = java.io;
    using javaLang = java.lang;
    using javaUtil = java.util;
    using com.obrotro.wi.types;
    
    
    public class UIConfiguration
    {
        
        private string errorCallbackURL;
        
        private LayoutType siteLayout;
        
        private bool allowCustomizeLayout;
        
        public UIConfiguration()
        {
            this.errorCallbackURL = null;
            this.siteLayout = LayoutType.AUTO;
            this.allowCustomizeLayout = false;
        }
        
        public virtual bool getAllowCustomizeLayout()
        {
            return this.allowCustomizeLayout;
        }
        
        public virtual void setAllowCustomizeLayout(bool c)
        {
            this.allowCustomizeLayout = c;
        }
        
        public virtual string getErrorCallbackURL()
        {
            return this.errorCallbackURL;
        }
        
        /// <summary>
        /// The URL is stored exactly as given; nothing here checks its format or rejects null.
        /// </summary>
        public virtual void setErrorCallbackURL(string u)
        {
            this.errorCallbackURL = u;
        }
        
        public virtual LayoutType getSiteLayout()
        {
            return this.siteLayout;
        }
        
        /// <summary>
        /// Any LayoutType is accepted, so a caller can replace the AUTO default with null.
        /// </summary>
        public virtual void setSiteLayout(LayoutType l)
        {
            this.siteLayout = l;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}

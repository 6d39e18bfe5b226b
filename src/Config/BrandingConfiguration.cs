/*
 * Stores branding settings: heading home page and heading image URLs, a compact header image URL,
 * a branding colour, a header font colour, and a branding image with a flag for showing it. All
 * string settings start as null and the display flag starts as true. Setters store values as
 * given, with no format or URL checks. Equals and GetHashCode are not overridden, so two instances
 * compare by reference.
 */
using System;
using com.ms.vjsharp.lang;

namespace com.obrotro.wi.config {
    public class BrandingConfiguration {
        private string headingHomePageURL;
        private string headingImageURL;
        private string compactHeaderImageURL;
        private string brandingColor;
        private bool displayBrandingImage;
        private string brandingImageURL;
        private string headerFontColor;
        public BrandingConfiguration() {
            this.headingHomePageURL = null;
            this.headingImageURL = null;
            this.compactHeaderImageURL = null;
            this.brandingColor = null;
            // Showing the branding image is on by default while brandingImageURL starts null, so
            // the flag alone does not mean an image URL is available.
            this.displayBrandingImage = true;
            this.brandingImageURL = null;
            this.headerFontColor = null;
        }
        public virtual string getBrandingColor() {
            return this.brandingColor;
        }
        public virtual void setBrandingColor(string c) {
            this.brandingColor = c;
        }
        public virtual string getHeadingHomePageURL() {
            return this.headingHomePageURL;
        }
        public virtual void setHeadingHomePageURL(string u) {
            this.headingHomePageURL = u;
        }
        public virtual string getHeadingImageURL() {
            return this.headingImageURL;
        }
        public virtual void setHeadingImageURL(string u) {
            this.headingImageURL = u;
        }
        public virtual string getCompactHeaderImageURL() {
            return this.compactHeaderImageURL;
        }
        public virtual void setCompactHeaderImageURL(string u) {
            this.compactHeaderImageURL = u;
        }
        public virtual bool getDisplayBrandingImage() {
            return this.displayBrandingImage;
        }
        public virtual void setDisplayBrandingImage(bool d) {
            this.displayBrandingImage = d;
        }
        public virtual string getBrandingImageURL() {
            return this.brandingImageURL;
        }
        public virtual void setBrandingImageURL(string u) {
            this.brandingImageURL = u;
        }
        public virtual string getHeaderFontColor() {
            return this.headerFontColor;
        }
        public virtual void setHeaderFontColor(string headerFontColor) {
            this.headerFontColor = headerFontColor;
        }
        /// <summary>
        /// The clone is a shallow field copy; its strings are the same immutable instances as in
        /// the source object.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}

/*
 * Pairs the high and true ColorDepth values with their text forms, plus a NoPreference entry
 * holding no value, and maps such text back to the shared instances.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>
	/// Maps colour depth options in configuration text to ColorDepth values.
	/// </summary>
	public class ColorDepthPreference {
	    /// <summary>
	    /// Null only for NO_PREFERENCE.
	    /// </summary>
	    private com.obrotro.wing.types.ColorDepth colorDepth;
	    private string colorDepthString;
	    
	    public static ColorDepthPreference COLOR_HIGH = new ColorDepthPreference(ColorDepth.COLOR_HIGH, ColorDepth.COLOR_HIGH.ToString());
	    public static ColorDepthPreference COLOR_TRUE = new ColorDepthPreference(ColorDepth.COLOR_TRUE, ColorDepth.COLOR_TRUE.ToString());
		/// <summary>
		/// toColorDepth returns null for this entry.
		/// </summary>
		public static ColorDepthPreference NO_PREFERENCE = new ColorDepthPreference(null, "NoPreference");

		private ColorDepthPreference(com.obrotro.wing.types.ColorDepth colorDepth, string colorDepthString) {
			this.colorDepth = null;
			this.colorDepthString = null;
			this.colorDepth = colorDepth;
			this.colorDepthString = colorDepthString;
		}
		
		public virtual com.obrotro.wing.types.ColorDepth toColorDepth() {
			return colorDepth;
		}

        public override string ToString() {
			return colorDepthString;
		}

		public static ColorDepthPreference fromString(string colorDepth) {
			ColorDepthPreference preference = null;
			// Returns at the first case-insensitive match, checked in the order NoPreference,
			// true, high.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(NO_PREFERENCE.ToString(), colorDepth)) {
				return NO_PREFERENCE;
			}
			
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(COLOR_TRUE.ToString(), colorDepth)) {
				return COLOR_TRUE;
			}
			
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(COLOR_HIGH.ToString(), colorDepth)) {
				return COLOR_HIGH;
			}

			// preference is never assigned, so unmatched text returns null.
			return preference;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy from base.MemberwiseClone; with no Equals override it is not equal to
			// the constant it copies.
			return base.MemberwiseClone();
		}
    }
}

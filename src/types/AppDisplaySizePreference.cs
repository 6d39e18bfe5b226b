/*
 * Wraps an AppDisplaySize as a window size preference and adds three choices that carry no size:
 * no preference, custom and percent. The static constructor builds fixed instances, and every
 * instance built from an AppDisplaySize is stored in the shared allSizes map under that size.
 * fromAppDisplaySize and fromString return the stored instance when one exists and register a new
 * one otherwise. The getters fall back to fixed defaults when no size is held, and equality and
 * hashing go only by the type string that getType returns.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


    public class AppDisplaySizePreference {
        private const string CUSTOM_STR = "custom";
		private const string PERCENTAGE_STR = "percent";
		private const string NO_PREFERENCE_STR = "NoPreference";

		/** This is a percent. If a screen resolution isn't specified and a 
		size is percent, we will use this rather than the screen width & height
		below. */
		private const int SCREEN_PERCENT_DEFAULT = 80;
		/// <summary>
		/// Used by getWindowHRes and getWindowVRes as fallbacks when no size is held or a
		/// dimension is zero.
		/// </summary>
		private const int SCREEN_WIDTH_DEFAULT = 1024;
		private const int SCREEN_HEIGHT_DEFAULT = 768;

		/// <summary>
		/// Type string: a constructor literal, the size's ToString for presets, or
		/// "percent"/"custom" for sizes first seen through fromAppDisplaySize.
		/// </summary>
		private string windowSizeString;
		private com.obrotro.wing.types.AppDisplaySize windowSize;
		/// <summary>
		/// Shared registry from AppDisplaySize to preference, filled by the size-taking
		/// constructor; entries are never removed.
		/// </summary>
		private static java.util.Map allSizes;

		public static readonly AppDisplaySizePreference NO_PREFERENCE;
		public static readonly AppDisplaySizePreference CUSTOM;
		public static readonly AppDisplaySizePreference PERCENT;
		public static readonly AppDisplaySizePreference PIXELS_640X480;
		public static readonly AppDisplaySizePreference PIXELS_800X600;
		public static readonly AppDisplaySizePreference PIXELS_1024X768;
		public static readonly AppDisplaySizePreference PIXELS_1280X1024;
		public static readonly AppDisplaySizePreference PIXELS_1600X1200;
		public static readonly AppDisplaySizePreference SEAMLESS;
		public static readonly AppDisplaySizePreference FULLSCREEN;

		static AppDisplaySizePreference() {
			// Must run before any instance is built, because the size-taking constructor puts
			// itself into this map.
			allSizes = new java.util.HashMap();
			// The three string-only instances hold no size and are not put in allSizes, so
			// fromAppDisplaySize never returns them for a size.
			NO_PREFERENCE = new AppDisplaySizePreference(NO_PREFERENCE_STR);
			CUSTOM = new AppDisplaySizePreference(CUSTOM_STR);
			PERCENT = new AppDisplaySizePreference(PERCENTAGE_STR);
			PIXELS_640X480 = new AppDisplaySizePreference(com.obrotro.wing.types.AppDisplaySize.createPixelSize(640L, 480L));
			PIXELS_800X600 = new AppDisplaySizePreference(com.obrotro.wing.types.AppDisplaySize.createPixelSize(800L, 600L));
			PIXELS_1024X768 = new AppDisplaySizePreference(com.obrotro.wing.types.AppDisplaySize.createPixelSize(1024L, 768L));
			PIXELS_1280X1024 = new AppDisplaySizePreference(com.obrotro.wing.types.AppDisplaySize.createPixelSize(1280L, 1024L));
			PIXELS_1600X1200 = new AppDisplaySizePreference(com.obrotro.wing.types.AppDisplaySize.createPixelSize(1600L, 1200L));
			SEAMLESS = new AppDisplaySizePreference(com.obrotro.wing.types.AppDisplaySize.SEAMLESS);
			FULLSCREEN = new AppDisplaySizePreference(com.obrotro.wing.types.AppDisplaySize.FULLSCREEN);
		}
		
		private AppDisplaySizePreference(com.obrotro.wing.types.AppDisplaySize windowSize) {
			this.windowSizeString = null;
			this.windowSize = null;
			this.windowSize = windowSize;
			this.windowSizeString = windowSize.ToString();
			// Registers this instance; a later instance for an equal key replaces it in the map.
			allSizes.put(windowSize, this);
		}
		
		private AppDisplaySizePreference(string windowSizeString) {
			this.windowSizeString = null;
			this.windowSize = null;
			this.windowSizeString = windowSizeString;
		}

		public virtual long getWindowHRes() {
			// Example: PIXELS_1280X1024 gives 1280, while NO_PREFERENCE, CUSTOM and PERCENT hold
			// no size and give 1024.
			return this.windowSize == null || this.windowSize.getWidth() == 0L ? SCREEN_WIDTH_DEFAULT : this.windowSize.getWidth();
		}

		public virtual bool isSeamless() {
			return this.windowSize != null && this.windowSize.isSeamless();
		}
		
		/// <summary>
		/// Null for NO_PREFERENCE, CUSTOM and PERCENT.
		/// </summary>
		public virtual com.obrotro.wing.types.AppDisplaySize toAppDisplaySize() {
			return windowSize;
		}

		public virtual long getWindowVRes() {
			return this.windowSize == null || this.windowSize.getHeight() == 0L ? SCREEN_HEIGHT_DEFAULT : this.windowSize.getHeight();
		}

		public virtual int getScreenPercent() {
			// Returns the held size's percentage only for a percentage size; NO_PREFERENCE and
			// pixel sizes give 80.
			return this.windowSize == null || !this.windowSize.isPercentage() ? SCREEN_PERCENT_DEFAULT : this.windowSize.getPercentage();
		}
		
		public static AppDisplaySizePreference fromAppDisplaySize(com.obrotro.wing.types.AppDisplaySize displaySize) {
			// A null size maps to NO_PREFERENCE rather than null.
			if (displaySize == null) {
				return NO_PREFERENCE;
			} else {
			    AppDisplaySizePreference adsp = (AppDisplaySizePreference) allSizes.get(displaySize);
				if (adsp == null) {
					// Unregistered sizes are registered here with a generic type string:
					// percentage sizes get "percent" and pixel sizes "custom". Any other
					// unregistered size leaves adsp null, and null is returned.
					if (displaySize.isPercentage()) {
						adsp = new AppDisplaySizePreference(displaySize);
						// Overwrites the ToString value the constructor set; the map holds this
						// same instance, so later lookups for an equal size also report "percent".
						adsp.windowSizeString = PERCENTAGE_STR;
					} else if (displaySize.isPixels()) {
						adsp = new AppDisplaySizePreference(displaySize);
						adsp.windowSizeString = CUSTOM_STR;
					}
				}

				return adsp;
			}
		}

		public static AppDisplaySizePreference fromString(string windowSizeUnparsedStr) {
		    AppDisplaySizePreference preference = null;
			com.obrotro.wing.types.AppDisplaySize displaySize;

			// Text that AppDisplaySize parses goes through fromAppDisplaySize; only unparsed text
			// is compared with "NoPreference", ignoring case, and anything else yields null.
			displaySize = com.obrotro.wing.types.AppDisplaySize.fromString(windowSizeUnparsedStr);
		
		    if (displaySize != null) {
			    preference = fromAppDisplaySize(displaySize);
		    } else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(NO_PREFERENCE_STR, windowSizeUnparsedStr)) {
			    preference = NO_PREFERENCE;
		    }
		
		    return preference;
	    }

		public virtual string getType() {
			return windowSizeString;
		}

		public override string ToString() {
			if (windowSize != null) {
				// Instances with no size, CUSTOM and PERCENT included, print as "NoPreference";
				// getType still tells them apart.
				return windowSize.ToString();
			} else {
				return NO_PREFERENCE_STR;
			}
		}

		public override int GetHashCode() {
			return com.ms.vjsharp.lang.StringImpl.hashCode(windowSizeString);
		}

		public override bool Equals(object obj) {
			if (!(obj is AppDisplaySizePreference)) {
				return false;
			} else {
				AppDisplaySizePreference other = (AppDisplaySizePreference) obj;
				// Compares type strings ignoring case, so two different percentage sizes
				// registered through fromAppDisplaySize, both typed "percent", are equal.
				return com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(windowSizeString, other.windowSizeString);
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The returned copy is the shallow one from base.MemberwiseClone, so it shares
			// windowSize with the original and is equal to it.
			return base.MemberwiseClone();
		}
    }
}

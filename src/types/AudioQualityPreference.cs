/*
 * Pairs each AudioQuality value with the text used for it, plus a NoPreference entry that holds no
 * value, and turns such text back into a shared instance. The instances are built in field order
 * when the class initialises, and fromString compares the input against their ToString results.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>
	/// Maps each audio quality option in configuration text to the matching AudioQuality value.
	/// </summary>
	public class AudioQualityPreference {

	    private com.obrotro.wing.types.AudioQuality audioQuality;
	    private string audioQualityString;
	
		/// <summary>
		/// Holds no AudioQuality, so toAudioQuality returns null for this entry.
		/// </summary>
		public static AudioQualityPreference NO_PREFERENCE = new AudioQualityPreference(null, "NoPreference");
		public static AudioQualityPreference HIGH = new AudioQualityPreference(AudioQuality.HIGH, AudioQuality.HIGH.ToString());
		public static AudioQualityPreference MEDIUM = new AudioQualityPreference(AudioQuality.MEDIUM, AudioQuality.MEDIUM.ToString());
		public static AudioQualityPreference LOW = new AudioQualityPreference(AudioQuality.LOW, AudioQuality.LOW.ToString());
		public static AudioQualityPreference OFF = new AudioQualityPreference(AudioQuality.OFF, AudioQuality.OFF.ToString());

		private AudioQualityPreference(com.obrotro.wing.types.AudioQuality audioQuality, string audioQualityString) {
			this.audioQuality = null;
			this.audioQualityString = null;
			this.audioQuality = audioQuality;
			this.audioQualityString = audioQualityString;
		}
		
		public virtual com.obrotro.wing.types.AudioQuality toAudioQuality() {
			return audioQuality;
		}

        public override string ToString() { 
			return audioQualityString;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static AudioQualityPreference fromString(string audioQuality) {
			AudioQualityPreference preference = null;
			// Every comparison runs with no early return, so a later match would overwrite an
			// earlier one; text matching none of the five names, ignoring case, leaves the result
			// null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(NO_PREFERENCE.ToString(), audioQuality)) {
				preference = NO_PREFERENCE;
			}
			
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(HIGH.ToString(), audioQuality)) {
				preference = HIGH;
			}
			
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(MEDIUM.ToString(), audioQuality)) {
				preference = MEDIUM;
			}
			
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(LOW.ToString(), audioQuality)) {
				preference = LOW;
			}
			
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(OFF.ToString(), audioQuality)) {
				preference = OFF;
			}

			return preference;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Returns the shallow copy from base.MemberwiseClone; it shares the audioQuality
			// reference, and since Equals is not overridden it is not equal to the constant it
			// came from.
			return base.MemberwiseClone();
		}
    }
}

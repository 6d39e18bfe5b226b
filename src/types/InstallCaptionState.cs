/*
 * Three install caption states, Auto, Quiet and Off, with case-insensitive lookup from text.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>
	/// Install caption setting read from configuration text.
	/// </summary>
	public sealed class InstallCaptionState {
		/// <summary>
		/// Matched case-insensitively by fromString and returned by ToString.
		/// </summary>
		private string name;
		public static readonly InstallCaptionState AUTO = new InstallCaptionState("Auto");
		public static readonly InstallCaptionState QUIET = new InstallCaptionState("Quiet");
		public static readonly InstallCaptionState OFF = new InstallCaptionState("Off");

		private InstallCaptionState(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return this.name;
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static InstallCaptionState fromString(string str) {
			// Tries Auto, Quiet, then Off, ignoring case; for example "QUIET" returns QUIET, and
			// unmatched text returns null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(AUTO.ToString(), str)) {
				return AUTO;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(QUIET.ToString(), str)) {
				return QUIET;
			} else {
				return com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(OFF.ToString(), str) ? OFF : null;
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy from base.MemberwiseClone; Equals is not overridden here, so the copy
			// compares equal only to itself, not to the constant.
			return base.MemberwiseClone();
		}
    }
}

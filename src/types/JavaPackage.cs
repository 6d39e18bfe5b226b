/*
 * A closed set of eight client package names, matched from text ignoring case. Each constant's
 * ToString gives its name, and fromString walks the constants in field order, returning the first
 * match or null.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>
	/// Optional client packages named in configuration text.
	/// </summary>
	public sealed class JavaPackage {
		/// <summary>
		/// Fixed at construction and never changed; it is both the lookup key and the ToString
		/// result.
		/// </summary>
		private string name;
		public static readonly JavaPackage AUDIO = new JavaPackage("Audio");
		public static readonly JavaPackage CLIENT_DRIVE_MAPPING = new JavaPackage("ClientDriveMapping");
		public static readonly JavaPackage CLIPBOARD = new JavaPackage("Clipboard");
		public static readonly JavaPackage CONFIG_UI = new JavaPackage("ConfigUI");
		public static readonly JavaPackage PRINTER_MAPPING = new JavaPackage("PrinterMapping");
		public static readonly JavaPackage SECURE_ICA = new JavaPackage("SecureICA");
		public static readonly JavaPackage SSL = new JavaPackage("SSL");
		public static readonly JavaPackage ZERO_LATENCY = new JavaPackage("ZeroLatency");

		private JavaPackage(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static JavaPackage fromString(string str) {
			// Names must match in full, so "SSL" returns SSL while "SecureICA" is needed for
			// SECURE_ICA; case is ignored, so "clipboard" returns CLIPBOARD.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(AUDIO.ToString(), str)) {
				return AUDIO;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(CLIENT_DRIVE_MAPPING.ToString(), str)) {
				return CLIENT_DRIVE_MAPPING;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(CLIPBOARD.ToString(), str)) {
				return CLIPBOARD;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(CONFIG_UI.ToString(), str)) {
				return CONFIG_UI;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(PRINTER_MAPPING.ToString(), str)) {
				return PRINTER_MAPPING;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(SECURE_ICA.ToString(), str)) {
				return SECURE_ICA;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(SSL.ToString(), str)) {
				return SSL;
			} else {
				// ZeroLatency is tested last; text that matches no name reaches here and returns
				// null.
				return com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(ZERO_LATENCY.ToString(), str) ? ZERO_LATENCY : null;
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy; with no Equals override it is equal only to itself, not to the
			// constant it copies.
			return base.MemberwiseClone();
		}
    }
}

/*
 * Two layout modes, Simple and Advanced, looked up from text ignoring case.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>
	/// Simple or advanced layout, read from configuration text.
	/// </summary>
	public sealed class LayoutMode {
		/// <summary>
		/// Compared case-insensitively by fromString and returned unchanged by ToString.
		/// </summary>
		private string name;
		public static readonly LayoutMode SIMPLE = new LayoutMode("Simple");
		public static readonly LayoutMode ADVANCED = new LayoutMode("Advanced");

		private LayoutMode(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static LayoutMode fromString(string str) {
			LayoutMode mode = null;
			// For example "advanced" gives ADVANCED; any other text leaves mode null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(SIMPLE.ToString(), str)) {
				mode = SIMPLE;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(ADVANCED.ToString(), str)) {
				mode = ADVANCED;
			}
			
			return mode;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy; Equals is not overridden, so it is not equal to the constant it
			// copies.
			return base.MemberwiseClone();
		}
    }
}

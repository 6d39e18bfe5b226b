namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.dc;
     using com.obrotro.wing.support;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     using Native = com.ms.lang.Native;
     
     using System.Security;

    using viewer = com.obrotro.wing.ui;
    using weblayer = com.obrotro.wing.ui.weblayer;

	/// <summary>
	/// Simple or advanced layout, read from configuration text. The static fields are not assigned
	/// in the shown code and must be set before fromString is used.
	/// </summary>
	public sealed class LayoutMode {
		private string name;
		public static readonly LayoutMode SIMPLE;
		public static readonly LayoutMode ADVANCED;

		private LayoutMode(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static LayoutMode fromString(string str) {
			// Matching ignores case; unknown or null text leaves the result null.
			LayoutMode mode = null;
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(SIMPLE.ToString(), (object) str)) {
				mode = SIMPLE;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(ADVANCED.ToString(), (object) str)) {
				mode = ADVANCED;
			}
			
			return mode;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object copy = base.MemberwiseClone();
			return copy;
		}
    }
}

namespace com.obrotro.wi.types {
     using System.Reflection;
     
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
	/// Where resources are kept, central or private, read from configuration text. The static
	/// fields are not assigned in the shown code and must be set before fromString is used.
	/// </summary>
	public sealed class ResourceLocation {
		private string name;
		public static readonly ResourceLocation CENTRAL;
		public static readonly ResourceLocation PRIVATE;

		private ResourceLocation(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static ResourceLocation fromString(string str) {
			// Matching ignores case; text other than the two names gives null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(CENTRAL.ToString(), (object) str)) {
				return CENTRAL;
			} else {
				return com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(PRIVATE.ToString(), (object) str) ? PRIVATE : null;
			}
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

/*
 * Two resource locations, Central and Private, matched from text ignoring case.
 */
namespace com.obrotro.wi.types {
     using System.Reflection;
     
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>
	/// Where resources are kept, central or private, read from configuration text.
	/// </summary>
	public sealed class ResourceLocation {
		/// <summary>
		/// Set once by the private constructor and used as both the lookup key and the ToString
		/// result.
		/// </summary>
		private string name;
		public static readonly ResourceLocation CENTRAL = new ResourceLocation("Central");
		public static readonly ResourceLocation PRIVATE = new ResourceLocation("Private");

		private ResourceLocation(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static ResourceLocation fromString(string str) {
			// "central" and "CENTRAL" both return CENTRAL; text naming neither location returns
			// null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(CENTRAL.ToString(), str)) {
				return CENTRAL;
			} else {
				return com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(PRIVATE.ToString(), str) ? PRIVATE : null;
			}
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

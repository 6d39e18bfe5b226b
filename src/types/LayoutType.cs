/*
 * Three layout types, Auto, Normal and Compact, looked up from text ignoring case.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>
	/// Layout type read from configuration text.
	/// </summary>
	public sealed class LayoutType {

		/// <summary>
		/// Set once in the private constructor; there are no setters.
		/// </summary>
		private string name;
		public static readonly LayoutType AUTO = new LayoutType("Auto");
		public static readonly LayoutType NORMAL = new LayoutType("Normal");
		public static readonly LayoutType COMPACT = new LayoutType("Compact");
		private LayoutType(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static LayoutType fromString(string str) {
			LayoutType layoutType = null;
			// Tested in the order Auto, Normal, Compact; for example "COMPACT" gives COMPACT, and
			// text matching none leaves layoutType null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(AUTO.ToString(), str)) {
				layoutType = AUTO;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(NORMAL.ToString(), str)) {
				layoutType = NORMAL;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(COMPACT.ToString(), str)) {
				layoutType = COMPACT;
			}

			return layoutType;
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

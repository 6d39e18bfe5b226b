/*
 * Two product codes, XA and XD, looked up from text by a case-insensitive scan of ALL_INSTANCES.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	public sealed class ProductType {
		public static readonly ProductType XEN_APP = new ProductType("XA");
		public static readonly ProductType XEN_DESKTOP = new ProductType("XD");
		/// <summary>
		/// Must follow the two constants: fields initialise in order, so placing it earlier would
		/// fill it with nulls.
		/// </summary>
		private static readonly ProductType[] ALL_INSTANCES = { XEN_APP, XEN_DESKTOP };

		private string name;

		private ProductType(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}

		public static ProductType fromString(string str) {
			ProductType productType = null;

			for(int i = 0; i < ALL_INSTANCES.Length; ++i) {
				// Stops at the first match; for example "xd" gives XEN_DESKTOP, and no match
				// leaves productType null.
				if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(ALL_INSTANCES[i].ToString(), str)) {
					productType = ALL_INSTANCES[i];
					break;
				}
			}

			return productType;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}

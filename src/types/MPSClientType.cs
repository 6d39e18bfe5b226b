/*
 * Three client types, ICA-Local, ICA-Java and RDP-Embedded, found from text by a case-insensitive
 * scan of ALL_INSTANCES.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	public sealed class MPSClientType {
		public static readonly MPSClientType LOCAL_ICA = new MPSClientType("ICA-Local");
		public static readonly MPSClientType JAVA = new MPSClientType("ICA-Java");
		public static readonly MPSClientType EMBEDDED_RDP = new MPSClientType("RDP-Embedded");
		/// <summary>
		/// Declared after the three constants, so static initialisation in field order fills it
		/// with built instances rather than nulls; its order is the search order.
		/// </summary>
		public static readonly MPSClientType[] ALL_INSTANCES = { LOCAL_ICA, JAVA, EMBEDDED_RDP };
		private string name;

		private MPSClientType(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static MPSClientType fromString(string str) {
			// The first case-insensitive match wins; for example "ica-java" returns JAVA, and no
			// match returns null.
			for (int i = 0; i < ALL_INSTANCES.Length; ++i) {
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(ALL_INSTANCES[i].ToString(), str)) {
					return ALL_INSTANCES[i];
				}
			}
			
			return null;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}

/*
 * Three fallback modes, none, auto and manual, each registered in a shared list as it is built;
 * fromString searches that list for an exact match.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	public sealed class JavaFallbackMode {
		
		// Private static to keep track of all instances of this
		private static java.util.List ALL_INSTANCES;
		
		public static readonly JavaFallbackMode NONE;
		public static readonly JavaFallbackMode AUTO;
		public static readonly JavaFallbackMode MANUAL;
		private string configString;

		static JavaFallbackMode() {
			// The list must exist before the constants, because each constructor adds itself to
			// it; the list order none, auto, manual is the search order.
			ALL_INSTANCES = new java.util.ArrayList();
			NONE = new JavaFallbackMode("none");
			AUTO = new JavaFallbackMode("auto");
			MANUAL = new JavaFallbackMode("manual");
		}

		private JavaFallbackMode(string configString) {
			this.configString = null;
			this.configString = configString;
			ALL_INSTANCES.add(this);
		}

        public override string ToString() { 
			return configString;
		}

        public override int GetHashCode() {
			return com.ms.vjsharp.lang.StringImpl.hashCode(configString);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static JavaFallbackMode fromString(string str) {
			JavaFallbackMode result = null;
			
			java.util.Iterator iterator = ALL_INSTANCES.iterator();
			while (iterator.hasNext()) {
				JavaFallbackMode mode = (JavaFallbackMode) iterator.next();
				// Exact, case-sensitive match, unlike the other fromString methods here: "auto"
				// matches AUTO but "Auto" returns null.
				if (com.ms.vjsharp.lang.StringImpl.equals(mode.configString, str)) {
					result = mode;
					break;
				}
			}
			
			return result;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy; it is not added to ALL_INSTANCES, so fromString never returns it.
			return base.MemberwiseClone();
		}
			
    }
}

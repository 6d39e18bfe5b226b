/*
 * Three reconnect options, DisconnectedAndActive, Disconnected and None, matched from text
 * ignoring case.
 */
namespace com.obrotro.wi.types {
    using com.obrotro.wing;
    using com.obrotro.wing.types;
    using com.obrotro.wing.util;
    
    
    using System.Security;


    /// <summary>
    /// Which sessions a reconnect applies to, read from configuration text.
    /// </summary>
    public sealed class ReconnectOption {
        /// <summary>
        /// Set once by the private constructor and returned by ToString.
        /// </summary>
        private string name;
        public static readonly ReconnectOption DISCONNECTED_AND_ACTIVE = new ReconnectOption("DisconnectedAndActive");
        public static readonly ReconnectOption DISCONNECTED = new ReconnectOption("Disconnected");
        public static readonly ReconnectOption NONE = new ReconnectOption("None");

        private ReconnectOption(string name) {
            this.name = null;
            this.name = name;
        }
        
		public override string ToString() { 
			return name;
		}
		
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static ReconnectOption fromString(string str) {
			// Full-name, case-insensitive matches in the order DisconnectedAndActive,
			// Disconnected, None; "disconnected" returns DISCONNECTED, not the longer name.
			// Unmatched text gives null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DISCONNECTED_AND_ACTIVE.ToString(), str)) {
				return DISCONNECTED_AND_ACTIVE;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DISCONNECTED.ToString(), str)) {
				return DISCONNECTED;
			} else {
				return com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(NONE.ToString(), str) ? NONE : null;
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy; Equals is not overridden, so it is not equal to the constant it
			// copies.
			return base.MemberwiseClone();
		}
    }
}

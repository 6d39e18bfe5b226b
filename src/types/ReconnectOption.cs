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
    /// Which sessions a reconnect applies to, read from configuration text. The static fields are
    /// not assigned in the shown code and must be set before fromString is used.
    /// </summary>
    public sealed class ReconnectOption {
        private string name;
        public static readonly ReconnectOption DISCONNECTED_AND_ACTIVE;
        public static readonly ReconnectOption DISCONNECTED;
        public static readonly ReconnectOption NONE;

        private ReconnectOption(string name) {
            this.name = null;
            this.name = name;
        }
        
		public override string ToString() { 
			return name;
		}
		
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static ReconnectOption fromString(string str) {
			// DISCONNECTED_AND_ACTIVE is checked before DISCONNECTED, ignoring case; any other
			// text, including null, gives null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DISCONNECTED_AND_ACTIVE.ToString(), (object) str)) {
				return DISCONNECTED_AND_ACTIVE;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DISCONNECTED.ToString(), (object) str)) {
				return DISCONNECTED;
			} else {
				return com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(NONE.ToString(), (object) str) ? NONE : null;
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object copy = base.MemberwiseClone();
			return copy;
		}
    }
}

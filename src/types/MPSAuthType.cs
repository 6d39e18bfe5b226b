namespace com.obrotro.wi.types
{
    using System;
    using com.obrotro.wing.util;

    /// <summary>
    /// ----------
    /// MPSAuthType
    /// ----------
    /// 
    ///  This class represents the setting for what type of authentication is used
    ///  for a MetaFrame Presentation Server (MPS) Farm: anonymous, explicit
    ///  credentials, smart card or pass-through.
    /// </summary>
    public sealed class MPSAuthType
    {
        /// <summary>
        /// Logon type of "Anonymous" means that no credentials will be required by the
        /// user to log on to the MPS farm.
        /// </summary>
        public static readonly MPSAuthType ANONYMOUS = new MPSAuthType("Anonymous");
        /// <summary>
        /// Logon type of "Explicit" means that the user enters his/her credentials in order
        /// to log onto the farm.
        /// </summary>
        public static readonly MPSAuthType EXPLICIT = new MPSAuthType("Explicit");
        /// <summary>
        /// Logon type of "Smart card" means that the user will log in through a smart card in order to
        /// log onto the farm.
        /// </summary>
        public static readonly MPSAuthType SMARTCARD = new MPSAuthType("Smart Card");
        /// <summary>
        /// Logon type of "Pass through" means that the user will attempt to log in with the windows
        /// credentials.  If the windows credentials aren't sufficient to log on to the appserver,
        /// then the user will be prompted for an explicit username and password.
        /// </summary>
        public static readonly MPSAuthType PASSTHROUGH = new MPSAuthType("Pass through");

        /// <summary>
        /// Logon type for "Smart Card Pass Through".
        /// </summary>
        public static readonly MPSAuthType SMARTCARD_PASSTHROUGH = new MPSAuthType("Smart Card Pass Through");

	    /// <summary>
		/// Logon type for "Domain Pass Through (KERBEROS)".
		/// </summary>
		public static readonly MPSAuthType KERBEROS_PASSTHROUGH = new MPSAuthType("Domain Pass Through");

        /// <summary>
        /// The name is both the display text and the key that fromString matches, so renaming a
        /// constant changes which configuration strings it accepts.
        /// </summary>
        private String name = null;

        /* PRIVATE CONSTRUCTOR */
        private MPSAuthType(String name) {
			// Only the static fields above ever call this, so the six constants are the only
			// instances and all carry a non-null name.
			this.name = name;
		}

        /// <summary>
        /// Returns a nice looking string describing this MPSAuthType.
        /// </summary>
        public override String ToString() {
            return this.name;
        }

        /// <summary>
		/// Determines an MPSAuthType given the string returned by the
		/// toString() method.  This allows programmers to use toString,
		/// and then switch types later on.
		/// </summary>
		/// <param name="str">
		/// <code>String</code> representing the requested
		/// <code>MPSAuthType</code></param>
		/// <returns>
		/// <code>MPSAuthType</code> corresponding to the value in the
		/// argument string. null if str returns
		/// something other than one of the values defined in this class.
		/// </returns>
		public static MPSAuthType fromString(String str) {
			// Matching ignores case, so "explicit" and "EXPLICIT" both give EXPLICIT; a null or
			// unknown string matches nothing and falls through to null.
			if (ANONYMOUS.ToString().Equals(str, StringComparison.OrdinalIgnoreCase)) {
				return ANONYMOUS;
            }
			else if (EXPLICIT.ToString().Equals(str, StringComparison.OrdinalIgnoreCase)) {
            	return EXPLICIT;
			} else if (SMARTCARD.ToString().Equals(str, StringComparison.OrdinalIgnoreCase)) {
            	return SMARTCARD;
			}
			else if (PASSTHROUGH.ToString().Equals(str, StringComparison.OrdinalIgnoreCase)) {
				return PASSTHROUGH;
			} else if (SMARTCARD_PASSTHROUGH.ToString().Equals(str, StringComparison.OrdinalIgnoreCase)) {
				return SMARTCARD_PASSTHROUGH;
			} else if (KERBEROS_PASSTHROUGH.ToString().Equals(str, StringComparison.OrdinalIgnoreCase)) {
				return KERBEROS_PASSTHROUGH;
			}

			// Callers receive null rather than an exception for unrecognised text and must check
			// for it.
			return null;
        }

        /// <summary>
        /// Overrides <code>Object.equals(Object arg0)</code>
        /// </summary>
        public override bool Equals(Object obj) {
            // if the arg is an MPSAuthType, then return the result of
            // the comparison between the names
            if (obj is MPSAuthType) {
                MPSAuthType mat = (MPSAuthType)obj;
                // Equality rests on the name alone, so two instances with the same name compare
                // equal even if they are not the same object.
                return Objects.equals(this.name, mat.name);
            }
            // otherwise, it's not equal to this object
            else {
                return false;
            }
        }

        /// <summary>
        /// Overrides Object.hashCode()
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                // The seed is used alone when name is null, and XORed with the name's hash
                // otherwise, so equal names always give equal hashes.
                int hash = 0x6195FAAB;
                if (this.name != null) {
                    hash = (hash ^ this.name.GetHashCode());
                }
                return hash;
            }
        }
    }
}

/*
 * Two branding choices, Applications and Desktops, looked up from text ignoring case.
 */
namespace com.obrotro.wi.types {
     using com.obrotro.wing;
     using com.obrotro.wing.types;
     using com.obrotro.wing.util;
     
     
     using System.Security;


	/// <summary>
	/// Branding choice for the user interface, read from configuration text.
	/// </summary>
	public sealed class UserInterfaceBranding {
		/// <summary>
		/// Set once by the private constructor; fromString compares against it ignoring case.
		/// </summary>
		private string name;
		public static readonly UserInterfaceBranding APPLICATIONS = new UserInterfaceBranding("Applications");
		public static readonly UserInterfaceBranding DESKTOPS = new UserInterfaceBranding("Desktops");

		private UserInterfaceBranding(string name) {
			this.name = null;
			this.name = name;
		}

        public override string ToString() { 
			return name;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static UserInterfaceBranding fromString(string str) {
			UserInterfaceBranding branding = null;
			// For example "desktops" gives DESKTOPS; any other text leaves branding null.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(APPLICATIONS.ToString(), str)) {
				branding = APPLICATIONS;
			} else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DESKTOPS.ToString(), str)) {
				branding = DESKTOPS;
			}
			
			return branding;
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

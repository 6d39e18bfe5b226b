namespace com.obrotro.wi.config {
	
	using WIException = com.obrotro.wi.WIException;
	
	/// <summary> Thrown when there is a problem while processing the
	/// configuration data.
	/// 
	/// </summary>
	public class ConfigurationException:WIException {
		
		/// <summary>
		/// The argument is a message key, not the displayed text; WIException receives it as given.
		/// </summary>
		public ConfigurationException(System.String messageKey):base(messageKey) {
		}
		
		public ConfigurationException(System.String messageKey, params System.Object[] args):base(messageKey, args) {
		}
	}
}

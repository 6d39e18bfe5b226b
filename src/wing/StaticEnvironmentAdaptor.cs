namespace com.obrotro.wing
{
	using ResourceBundleFactory = com.obrotro.wing.util.ResourceBundleFactory;

	/// <summary>
	/// What the web layer hands the back end: its logger, message bundles, resource files and
	/// settings.
	/// </summary>
	public interface StaticEnvironmentAdaptor
	{
		DiagnosticLogger getDiagnosticLogger();

		ResourceBundleFactory getResourceBundleFactory(string bundleName);

		/// <summary>
		/// Returns null when there is no such resource.
		/// </summary>
		java.io.InputStream getResourceStream(string category, string path);

		string getConfigurationValue(string key);
	}
}

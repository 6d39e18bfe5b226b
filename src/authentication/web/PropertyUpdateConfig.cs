namespace com.obrotro.authentication.web
{
	/// <summary>
	/// A set of settings that can tell whether a newer set differs from it in a way that counts as
	/// critical.
	/// </summary>
	public interface PropertyUpdateConfig
	{
		bool hasCriticalUpdates(PropertyUpdateConfig other);
	}
}

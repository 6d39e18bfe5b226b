namespace com.obrotro.wing.config
{
	/// <summary>
	/// How a client's connection reaches a server: the result of a connection routing rule.
	/// </summary>
	public abstract class ConnectionRoute
	{
	}
}

namespace com.obrotro.wing
{
	using LocalizableString = com.obrotro.wing.util.LocalizableString;

	/// <summary>
	/// Where the back end writes its diagnostic entries; the web layer implements it.
	/// </summary>
	public interface DiagnosticLogger
	{
		void log(MessageType type, LocalizableString message, java.lang.Throwable t);

		void log(MessageType type, LocalizableString message);
	}
}

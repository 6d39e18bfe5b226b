/*
 * Fixed kinds of diagnostic entry; ToString gives each one's display name.
 */
namespace com.obrotro.wing
{
	/// <summary>
	/// The kind of a diagnostic log entry.
	/// </summary>
	public sealed class MessageType
	{
		public static readonly MessageType ERROR = new MessageType("Error");
		public static readonly MessageType WARNING = new MessageType("Warning");
		public static readonly MessageType INFORMATION = new MessageType("Information");

		private readonly string name;

		/// <summary>
		/// Private, so the three fields above are the only instances; compare them by reference.
		/// </summary>
		private MessageType(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}

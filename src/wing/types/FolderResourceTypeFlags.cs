/*
 * Holds four fixed resource-kind values as shared instances, ALL among them; ToString gives the
 * name each was built with.
 */
namespace com.obrotro.wing.types
{
	/// <summary>
	/// Which kinds of published resource a folder view shows.
	/// </summary>
	public sealed class FolderResourceTypeFlags
	{
		public static readonly FolderResourceTypeFlags ALL = new FolderResourceTypeFlags("All");
		public static readonly FolderResourceTypeFlags APPLICATIONS = new FolderResourceTypeFlags("Applications");
		public static readonly FolderResourceTypeFlags DESKTOPS = new FolderResourceTypeFlags("Desktops");
		public static readonly FolderResourceTypeFlags CONTENT = new FolderResourceTypeFlags("Content");

		private readonly string name;

		/// <summary>
		/// Private, so these four fields are the only instances; with Equals not overridden, they
		/// compare by reference.
		/// </summary>
		private FolderResourceTypeFlags(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}

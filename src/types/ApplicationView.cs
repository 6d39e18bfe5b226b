using System.Collections;

namespace com.obrotro.wi.types
{
	/// <summary>
	/// Type safe enumeration to control the the how applications should be
	/// shown within the explorer view.
	/// </summary>

	public sealed class ApplicationView
	{
		/// <summary>
		/// This must stay declared above the constants, because their constructors add to it during
		/// static initialization.
		/// </summary>
		private static readonly java.util.ArrayList ALL_INSTANCES = new java.util.ArrayList();
		private string name = null;

		/// <summary>
		/// Show applications as icons.
		/// </summary>
		public static readonly ApplicationView ICONS = new com.obrotro.wi.types.ApplicationView("Icons");

		/// <summary>
		/// Show applications in a compact list.
		/// </summary>
		public static readonly ApplicationView LIST = new com.obrotro.wi.types.ApplicationView("List");

		/// <summary>
		/// Show applications in a detailed list, with columns for each detail
		/// </summary>
		public static readonly ApplicationView DETAILS = new com.obrotro.wi.types.ApplicationView("Details");

		/// <summary>
		/// Show applications in a tree view.
		/// </summary>
		public static readonly ApplicationView TREE = new com.obrotro.wi.types.ApplicationView("Tree");

		/// <summary>
		/// Show applications in a list which groups the applications.
		/// </summary>
		public static readonly ApplicationView GROUPS = new com.obrotro.wi.types.ApplicationView("Groups");

		/// <summary>
		/// Show applications in the same display as the desktops.
		/// </summary>
		public static readonly ApplicationView DESKTOPS = new com.obrotro.wi.types.ApplicationView("Desktops");

		private ApplicationView(string name)
		{
			this.name = name;
			ALL_INSTANCES.add(this);
		}

		public override string ToString()
		{
			return this.name;
		}

		/// <summary>
		/// Unlike most of the other types, the match is case-sensitive: "icons" returns null and
		/// only "Icons" matches ICONS.
		/// </summary>
		public static ApplicationView fromString(string str)
		{
			ApplicationView apView = null;
			java.util.Iterator iter = ALL_INSTANCES.iterator();
			while (iter.hasNext())
			{
				ApplicationView view = (ApplicationView) iter.next();
				if (view.ToString().Equals(str))
				{
					apView = view;
					break;
				}
			}
			return apView;
		}
	}

}

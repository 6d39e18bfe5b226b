using System.Collections;

namespace com.obrotro.wi.types
{
	/// <summary>
	/// Type safe enumeration to control the the how applications should be
	/// shown within the compact view.
	/// </summary>

	public sealed class CompactApplicationView
	{
		/// <summary>
		/// This must stay declared above the constants so it exists when their constructors add to
		/// it.
		/// </summary>
		private static readonly java.util.ArrayList ALL_INSTANCES = new java.util.ArrayList();
		private string name = null;

		/// <summary>
		/// Show applications as icons.
		/// </summary>
		public static readonly CompactApplicationView ICONS = new com.obrotro.wi.types.CompactApplicationView("Icons");

		/// <summary>
		/// Show applications in a compact list.
		/// </summary>
		public static readonly CompactApplicationView LIST = new com.obrotro.wi.types.CompactApplicationView("List");

		/// <summary>
		/// Show applications in the same display but put desktops in their own section.
		/// </summary>
		public static readonly CompactApplicationView DESKTOPS = new com.obrotro.wi.types.CompactApplicationView("Desktops");

		private CompactApplicationView(string name)
		{
			this.name = name;
			ALL_INSTANCES.add(this);
		}

		public override string ToString()
		{
			return this.name;
		}

		/// <summary>
		/// The match is case-sensitive, unlike the lookups for access mode or hash algorithm.
		/// </summary>
		public static CompactApplicationView fromString(string str)
		{
			CompactApplicationView cApView = null;
			java.util.Iterator iter = ALL_INSTANCES.iterator();
			while (iter.hasNext())
			{
				CompactApplicationView view = (CompactApplicationView) iter.next();
				if (view.ToString().Equals(str))
				{
					cApView = view;
					break;
				}
			}
			return cApView;
		}
	}

}

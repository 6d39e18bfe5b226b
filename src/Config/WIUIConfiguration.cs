/*
 * Holds display settings for the application list. These are flags for search, hints, folder
 * location and refresh, with matching allow-customize flags; default view styles and the sets of
 * enabled styles; an ordered list of access point tabs; and the layout mode and branding. Each
 * value is set and read on its own, and no setter checks another field. The enabled style sets
 * start empty and grow only through the add methods, and the tab list grows only through
 * addAccessPointTab.
 */
using System.Collections;

namespace com.obrotro.wi.config
{
	using ApplicationView = com.obrotro.wi.types.ApplicationView;
	using CompactApplicationView = com.obrotro.wi.types.CompactApplicationView;
	using LayoutMode = com.obrotro.wi.types.LayoutMode;
	using UserInterfaceBranding = com.obrotro.wi.types.UserInterfaceBranding;

	public class WIUIConfiguration : UIConfiguration
	{
		/// <summary>
		/// Defaults: search and hints on, hints customizable, search and folder location not
		/// customizable, refresh off.
		/// </summary>
		private bool showSearch = true;
		private bool allowCustomizeShowSearch = false;
		private bool showHints = true;
		private bool allowCustomizeShowHints = true;
		private bool persistFolderLocation = false;
		private bool allowCustomizePersistFolderLocation = false;
		private bool showRefresh = false;
		/// <summary>
		/// The default styles are not put into the enabled sets, so isEnabledViewStyle(ICONS) stays
		/// false until addViewStyle(ICONS) is called.
		/// </summary>
		private ApplicationView defaultViewStyle = ApplicationView.ICONS;
		private CompactApplicationView defaultCompactViewStyle = CompactApplicationView.LIST;
		private java.util.Set viewStyles = new java.util.HashSet();
		private java.util.Set compactViewStyles = new java.util.HashSet();
		private java.util.ArrayList accessPointTabs = new java.util.ArrayList();
		private LayoutMode siteLayoutMode = LayoutMode.SIMPLE;
		private UserInterfaceBranding uiBranding = UserInterfaceBranding.APPLICATIONS;

		public virtual bool getShowSearch()
		{
			return showSearch;
		}

		public virtual void setShowSearch(bool showSearch)
		{
			this.showSearch = showSearch;
		}

		public virtual bool getAllowCustomizeShowSearch()
		{
			return allowCustomizeShowSearch;
		}

		public virtual void setAllowCustomizeShowSearch(bool allowCustomizeShowSearch)
		{
			this.allowCustomizeShowSearch = allowCustomizeShowSearch;
		}

		public virtual bool getShowHints()
		{
			return showHints;
		}

		public virtual void setShowHints(bool showHints)
		{
			this.showHints = showHints;
		}

		public virtual bool getAllowCustomizeShowHints()
		{
			return allowCustomizeShowHints;
		}

		public virtual void setAllowCustomizeShowHints(bool allowCustomizeShowHints)
		{
			this.allowCustomizeShowHints = allowCustomizeShowHints;
		}

		public virtual bool getPersistFolderLocation()
		{
			return persistFolderLocation;
		}

		public virtual void setPersistFolderLocation(bool persistFolderLocation)
		{
			this.persistFolderLocation = persistFolderLocation;
		}

		public virtual bool getAllowCustomizePersistFolderLocation()
		{
			return allowCustomizePersistFolderLocation;
		}

		public virtual void setAllowCustomizePersistFolderLocation(bool allowCustomizePersistFolderLocation)
		{
			this.allowCustomizePersistFolderLocation = allowCustomizePersistFolderLocation;
		}

		public virtual bool getShowRefresh()
		{
			return showRefresh;
		}

		public virtual void setShowRefresh(bool showRefresh)
		{
			this.showRefresh = showRefresh;
		}

		public virtual ApplicationView getDefaultViewStyle()
		{
			return defaultViewStyle;
		}

		public virtual void setDefaultViewStyle(ApplicationView defaultViewStyle)
		{
			this.defaultViewStyle = defaultViewStyle;
		}

		public virtual CompactApplicationView getDefaultCompactViewStyle()
		{
			return defaultCompactViewStyle;
		}

		public virtual void setDefaultCompactViewStyle(CompactApplicationView defaultCompactViewStyle)
		{
			this.defaultCompactViewStyle = defaultCompactViewStyle;
		}

		/// <summary>
		/// Returns the field itself, so a caller's add or remove changes the enabled styles
		/// directly and bypasses the null check in addViewStyle.
		/// </summary>
		public virtual java.util.Set getViewStyles()
		{
			return viewStyles;
		}

		public virtual java.util.Set getCompactViewStyles()
		{
			return compactViewStyles;
		}

		public virtual bool isEnabledViewStyle(ApplicationView style)
		{
			if (style == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot have null style");
			}
			// Membership uses ApplicationView equality; that type does not override Equals, so
			// only the shared static instances match.
			return viewStyles.contains(style);
		}

		public virtual bool isEnabledCompactViewStyle(CompactApplicationView style)
		{
			if (style == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot have null style");
			}
			return compactViewStyles.contains(style);
		}

		public virtual void addViewStyle(ApplicationView style)
		{
			if (style == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot have null style");
			}
			// The contains check leaves an existing style in place, so each style is held at most
			// once.
			if (!isEnabledViewStyle(style))
			{
				viewStyles.add(style);
			}
		}

		public virtual void addCompactViewStyle(CompactApplicationView style)
		{
			if (style == null)
			{
				throw new java.lang.IllegalArgumentException("Cannot have null style");
			}
			if (!isEnabledCompactViewStyle(style))
			{
				compactViewStyles.add(style);
			}
		}

		/// <summary>
		/// A null tab is ignored rather than rejected; duplicates are kept, and tabs come back in
		/// the order they were added.
		/// </summary>
		public virtual void addAccessPointTab(ApplistTabConfig tab)
		{
			if (tab == null)
			{
				return;
			}
			accessPointTabs.add(tab);
		}

		public virtual ApplistTabConfig[] getAccessPointTabs()
		{
			java.util.ArrayList tabs = accessPointTabs;
			// Copies into a new array on each call, so changing the result leaves the stored tabs
			// unchanged; with no tabs it returns an empty array.
			return (ApplistTabConfig[])tabs.toArray(new ApplistTabConfig[0]);
		}

		public virtual LayoutMode getSiteLayoutMode()
		{
			return siteLayoutMode;
		}

		/// <summary>
		/// Has no null check, unlike the style methods, so null is stored as given.
		/// </summary>
		public virtual void setSiteLayoutMode(LayoutMode l)
		{
			siteLayoutMode = l;
		}

		public virtual UserInterfaceBranding getUIBranding()
		{
			return uiBranding;
		}

		public virtual void setUIBranding(UserInterfaceBranding b)
		{
			uiBranding = b;
		}
	}
}

/*
 * Describes one tab of the application list by a unique name, a home folder path, and the
 * resource-type flags it allows or excludes. Four built-in tabs are created once as static
 * instances through the private constructor with custom set to false. Tabs built through the
 * public constructor are marked custom. The class exposes only getters, so a tab's values cannot
 * change after it is constructed.
 */
using System;
namespace com.obrotro.wi.config
{
	using FolderResourceTypeFlags = com.obrotro.wing.types.FolderResourceTypeFlags;
	
	public class ApplistTabConfig
	{
		/// <summary>
		/// Each built-in name ends with a fresh Guid, so these unique names change from one run of
		/// the process to the next; the built-ins also leave the disallowed flags null.
		/// </summary>
		public static readonly ApplistTabConfig ALL_RESOURCES = new ApplistTabConfig("org.obrotro.it.wi.applistTab.all." + System.Guid.NewGuid(), "/Obrotro/PNAgent/Data/Configration/Subfolder/RESOURCES", com.obrotro.wing.types.FolderResourceTypeFlags.ALL, null, false);
		public static readonly ApplistTabConfig APPS = new ApplistTabConfig("org.obrotro.it.wi.applistTab.apps." + System.Guid.NewGuid(), "/Obrotro/PNAgent/Data/Configration/Subfolder/Apps", com.obrotro.wing.types.FolderResourceTypeFlags.APPLICATIONS, null, false);
		public static readonly ApplistTabConfig DESKTOPS = new ApplistTabConfig("org.obrotro.it.wi.applistTab.desktops." + System.Guid.NewGuid(), "/Obrotro/PNAgent/Data/Configration/Subfolder/Desktops", com.obrotro.wing.types.FolderResourceTypeFlags.DESKTOPS, null, false);
		public static readonly ApplistTabConfig CONTENT = new ApplistTabConfig("org.obrotro.it.wi.applistTab.documents." + System.Guid.NewGuid(), "/Obrotro/PNAgent/Data/Configration/Subfolder/Content", com.obrotro.wing.types.FolderResourceTypeFlags.CONTENT, null, false);
		
		private System.String uniqueName;
		private System.String homeFolder;
		private FolderResourceTypeFlags allowedResources;
		private FolderResourceTypeFlags disallowedResources;
		private bool custom;
		
		public virtual System.String getUniqueName()
		{
			return uniqueName;
		}
		public virtual System.String getHomeFolder()
		{
			return homeFolder;
		}
		public virtual FolderResourceTypeFlags getAllowedResources()
		{
			return allowedResources;
		}
		public virtual FolderResourceTypeFlags getDisallowedResources()
		{
			return disallowedResources;
		}
		public virtual bool isCustom()
		{
			return custom;
		}
		/// <summary>
		/// Only the static built-ins call this directly, and the isCustom argument is what sets
		/// them apart from tabs that callers create.
		/// </summary>
		private ApplistTabConfig(System.String uniqueName, System.String homeFolder, FolderResourceTypeFlags allowedResources, FolderResourceTypeFlags disallowedResources, bool isCustom)
		{
			this.uniqueName = uniqueName;
			this.allowedResources = allowedResources;
			this.disallowedResources = disallowedResources;
			this.homeFolder = homeFolder;
			custom = isCustom;
		}
		
		/// <summary>
		/// Tabs made here always get custom set to true; null names, folders or flags are stored as
		/// given without any check.
		/// </summary>
		public ApplistTabConfig(System.String uniqueName, System.String homeFolder, FolderResourceTypeFlags allowedResources, FolderResourceTypeFlags disallowedResources) : this(uniqueName, homeFolder, allowedResources, disallowedResources, true)
		{
		}
		
		/// <summary>
		/// Returns the full type name, an at sign and the hash code in hex; because GetHashCode is
		/// not overridden, the result identifies the instance rather than its settings.
		/// </summary>
		public override System.String ToString()
		{
			return this.GetType().FullName + "@" + java.lang.Integer.toHexString(GetHashCode());
		}
	}
}

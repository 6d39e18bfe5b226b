namespace com.obrotro.wi.types
{
	/// <summary>
	/// A client platform with the setup file of its client, as ClientsData registers them.
	/// </summary>
	public sealed class PlatformClientData
	{
		private readonly ClientPlatform platform;
		private readonly MPSClientSetupInfo setupInfo;

		public PlatformClientData(ClientPlatform platform, MPSClientSetupInfo setupInfo)
		{
			this.platform = platform;
			this.setupInfo = setupInfo;
		}

		public ClientPlatform getPlatform()
		{
			return platform;
		}

		public MPSClientSetupInfo getSetupInfo()
		{
			return setupInfo;
		}
	}
}

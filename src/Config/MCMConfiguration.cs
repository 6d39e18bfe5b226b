/*
 * Groups the settings for an MCM site. The constructor creates one each of the connection,
 * deployment, branding, UI and app access method configurations. The getters hand back those same
 * instances rather than copies, so changes made through a returned object persist here. Kiosk mode
 * starts off and is the only value with its own setter.
 */
namespace com.obrotro.wi.config
{
	public class MCMConfiguration:com.obrotro.wi.config.Configuration
	{
		/// <summary>
		/// This field is public, so it can be written directly as well as through setKioskMode.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public bool kioskMode;
		
		private ClientConnectionConfiguration connConfig;
		private ClientDeploymentConfiguration clientConfig;
		private BrandingConfiguration brandingConfig;
		private MCMUIConfiguration uiConfig;
		/// <summary>
		/// It is typed as the base class but holds an MCMAppAccessMethodConfiguration, so callers
		/// receive an object whose setters throw.
		/// </summary>
		private com.obrotro.wi.config.AppAccessMethodConfiguration appAccessMethodConfig;
		
		public MCMConfiguration():base()
		{
			kioskMode = false;
			connConfig = new ClientConnectionConfiguration();
			clientConfig = new ClientDeploymentConfiguration();
			brandingConfig = new BrandingConfiguration();
			uiConfig = new MCMUIConfiguration();
			appAccessMethodConfig = new MCMAppAccessMethodConfiguration();
		}
		
		public virtual ClientConnectionConfiguration getClientConnectionConfiguration()
		{
			return connConfig;
		}
		
		public virtual ClientDeploymentConfiguration getClientDeploymentConfiguration()
		{
			return clientConfig;
		}
		
		public virtual BrandingConfiguration getBrandingConfiguration()
		{
			return brandingConfig;
		}
		
		public virtual MCMUIConfiguration getUIConfiguration()
		{
			return uiConfig;
		}
		
		public virtual bool getKioskMode()
		{
			return kioskMode;
		}
		
		public virtual void  setKioskMode(bool m)
		{
			kioskMode = m;
		}
		
		public virtual com.obrotro.wi.config.AppAccessMethodConfiguration getAppAccessMethodConfiguration()
		{
			return appAccessMethodConfig;
		}
	}
}

/*
 * Declares one callback, reloadConfiguration, which is handed a ConfigurationProvider.
 */
namespace com.obrotro.wi.config
{
	
	
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ReloadHandler
	{
		void  reloadConfiguration(ConfigurationProvider configProvider);
	}
}

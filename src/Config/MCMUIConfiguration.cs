/*
 * Adds nothing to UIConfiguration; MCMConfiguration creates it as its UI settings.
 */
namespace com.obrotro.wi.config
{
	public class MCMUIConfiguration:com.obrotro.wi.config.UIConfiguration
	{
		public MCMUIConfiguration():base()
		{
		}
	}
}

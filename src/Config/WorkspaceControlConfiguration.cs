/*
 * Holds the workspace control settings. These cover whether the feature and logging off
 * applications are on, whether users may customize log-off and the two reconnect behaviours, and
 * which ReconnectOption applies at login and from the reconnect button. Every field is a plain
 * value whose setter stores its argument unchecked.
 */
namespace com.obrotro.wi.config
{
	using ReconnectOption = com.obrotro.wi.types.ReconnectOption;

	public class WorkspaceControlConfiguration
	{
		private bool enabled = true;
		private bool logOffAppsEnabled = true;
		private bool allowCustomizeLogOff = true;
		private bool allowCustomizeReconnectAtLogin = true;
		private bool allowCustomizeReconnectButton = true;
		/// <summary>
		/// Both reconnect settings start as DISCONNECTED_AND_ACTIVE and every flag starts true, so
		/// a new instance has everything switched on.
		/// </summary>
		private ReconnectOption reconnectAtLogin = ReconnectOption.DISCONNECTED_AND_ACTIVE;
		private ReconnectOption reconnectButton = ReconnectOption.DISCONNECTED_AND_ACTIVE;

		public virtual bool getEnabled()
		{
			return enabled;
		}

		public virtual void setEnabled(bool e)
		{
			enabled = e;
		}

		public virtual bool getLogOffAppsEnabled()
		{
			return logOffAppsEnabled;
		}

		public virtual void setLogOffAppsEnabled(bool e)
		{
			logOffAppsEnabled = e;
		}

		public virtual bool getAllowCustomizeLogOff()
		{
			return allowCustomizeLogOff;
		}

		public virtual void setAllowCustomizeLogOff(bool c)
		{
			allowCustomizeLogOff = c;
		}

		public virtual bool getAllowCustomizeReconnectAtLogin()
		{
			return allowCustomizeReconnectAtLogin;
		}

		public virtual void setAllowCustomizeReconnectAtLogin(bool c)
		{
			allowCustomizeReconnectAtLogin = c;
		}

		public virtual bool getAllowCustomizeReconnectButton()
		{
			return allowCustomizeReconnectButton;
		}

		public virtual void setAllowCustomizeReconnectButton(bool c)
		{
			allowCustomizeReconnectButton = c;
		}

		public virtual ReconnectOption getReconnectAtLogin()
		{
			return reconnectAtLogin;
		}

		public virtual void setReconnectAtLogin(ReconnectOption r)
		{
			reconnectAtLogin = r;
		}

		public virtual ReconnectOption getReconnectButton()
		{
			return reconnectButton;
		}

		public virtual void setReconnectButton(ReconnectOption r)
		{
			reconnectButton = r;
		}
	}
}

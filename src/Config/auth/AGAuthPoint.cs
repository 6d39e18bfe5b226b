using System;
using Objects = com.obrotro.wing.util.Objects;
using com.obrotro.wi.types;

namespace com.obrotro.wi.config.auth
{
	/// <summary>
	/// This class represents the web interface's configuration of a Access Gateway
	/// auth point.
	/// <p>
	/// An AuthPoint(subclasses) instance is not modifiable.
	/// However an AuthPoint must override hashCode()/equals() methods since
	/// they are used by collection.
	/// </p> </summary>
	public class AGAuthPoint : AuthPoint 
	{
	  private bool promptPassword;
	  private string agAuthenticationServiceUrl;
	  private AGAuthenticationMethod authenticationMethod;
	  /// <summary>
	  /// Defaults apply when the constructor gets null, so the getters for these two never return
	  /// null.
	  /// </summary>
	  private AllowChangePassword passwordChangePolicy = AllowChangePassword.NEVER;
	  private PasswordExpiryWarningPolicy passwordExpiryWarnPolicy = new PasswordExpiryWarningPolicy();

	  /// <param name="promptPassword"> 		  Should the user be prompted to login to 
	  ///                        		  Access Gateway again when launching an app?
	  /// </param>
	  /// <param name="agAuthenticationServiceUrl">  URL where the CAS is serving
	  /// 
	  ///   </param>
	  /// <seealso cref= AuthPoint
	  /// @since 4.1 </seealso>
	  public AGAuthPoint(bool promptPassword, string agAuthenticationServiceUrl, AGAuthenticationMethod authMethod) : this(promptPassword, agAuthenticationServiceUrl, authMethod, null, null)
	  {
	  }

	  /// <param name="promptPassword"> 		  Should the user be prompted to login to 
	  ///                        		  Access Gateway again when launching an app?
	  /// </param>
	  /// <param name="agAuthenticationServiceUrl">  URL where the CAS is serving
	  ///   </param>
	  /// <seealso cref= AuthPoint
	  /// @since 4.1 </seealso>
	  public AGAuthPoint(bool promptPassword, string agAuthenticationServiceUrl, AGAuthenticationMethod authMethod, AllowChangePassword passwordChangePolicy, PasswordExpiryWarningPolicy passwordExpiryWarnPolicy)
	  {
		 
		this.promptPassword = promptPassword;
		this.agAuthenticationServiceUrl = agAuthenticationServiceUrl;
		this.authenticationMethod = authMethod;
		
		if (passwordChangePolicy != null)
		{
			this.passwordChangePolicy = passwordChangePolicy;
		}
		if (passwordExpiryWarnPolicy != null)
		{
			this.passwordExpiryWarnPolicy = passwordExpiryWarnPolicy;
		}
	  }

	  /// <returns> Whether the user should be prompted to login again after launching
	  ///         an application on a site using this Access Gateway auth point.
	  /// </returns>
	  public virtual bool isPromptPasswordEnabled()
	  {
		return promptPassword;
	  }

	  /// <returns> The URL where the CAS is serving </returns>
	  public virtual string getAGAuthenticationServiceUrl()
	  {
		return agAuthenticationServiceUrl;
	  }

	  public virtual AGAuthenticationMethod getAuthenticationMethod()
	  {
		return authenticationMethod;
	  }

	  public virtual AllowChangePassword getPasswordChangePolicy()
	  {
		return passwordChangePolicy;
	  }

	  public virtual PasswordExpiryWarningPolicy getPasswordExpiryWarnPolicy()
	  {
		return passwordExpiryWarnPolicy;
	  }
	  
	  public override bool hasIdentity()
	  {
		return false;
	  }
	  
	  /// <summary>
	  /// Federated only for smart card with Kerberos. Because the base Equals compares isFederated,
	  /// points differing only in method are unequal in two places.
	  /// </summary>
	  public override bool isFederated()
	  {
		if (authenticationMethod == AGAuthenticationMethod.SMART_CARD_KERBEROS) 
		{
			return true;
		}
		return false;
	  }
	  
	  public override bool Equals(object obj)
	  {
		if (this == obj)
		{
		  return true;
		}
		if (!(obj is AGAuthPoint))
		{
		  return false;
		}
		if (!base.Equals(obj))
		{
		  return false;
		}
		AGAuthPoint that = (AGAuthPoint) obj;
		// Every field takes part, so all of them must also be fed into GetHashCode below to keep
		// equal objects hashing alike.
		if (!Objects.equals(agAuthenticationServiceUrl, that.agAuthenticationServiceUrl) || !Objects.equals(authenticationMethod, that.authenticationMethod) || !Objects.equals(passwordChangePolicy, that.passwordChangePolicy) || !Objects.equals(passwordExpiryWarnPolicy, that.passwordExpiryWarnPolicy) || promptPassword != that.promptPassword)
		{
		  return false;
		}
		return true;
	  }

	  /// <summary>
	  /// Seeded with the base hash of type, federation and identity, then folded with 31 per field;
	  /// null fields count as 0.
	  /// </summary>
	  public override int GetHashCode()
	  {
		int result = base.GetHashCode();
		result = 31 * result + ((agAuthenticationServiceUrl != null) ? agAuthenticationServiceUrl.GetHashCode() : 0);
		result = 31 * result + ((authenticationMethod != null) ? authenticationMethod.GetHashCode() : 0);
		result = 31 * result + ((passwordChangePolicy != null) ? passwordChangePolicy.GetHashCode() : 0);
		result = 31 * result + ((passwordExpiryWarnPolicy != null) ? passwordExpiryWarnPolicy.GetHashCode() : 0);
		result = 31 * result + (promptPassword ? 1231 : 1237);
		return result;
	  }
	}
} // end namespace com.obrotro.wi.config.auth

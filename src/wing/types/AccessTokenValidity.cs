namespace com.obrotro.wing.types
{
	/// <summary>
	/// The outcome of validating a user's credentials, with what it tells of the password's expiry.
	/// </summary>
	public class AccessTokenValidity
	{
		private readonly AccessTokenValidationResult validationResult;
		private readonly bool passwordWarningRequired;
		private readonly int daysUntilPasswordExpiry;

		public AccessTokenValidity(AccessTokenValidationResult validationResult, bool passwordWarningRequired, int daysUntilPasswordExpiry)
		{
			this.validationResult = validationResult;
			this.passwordWarningRequired = passwordWarningRequired;
			this.daysUntilPasswordExpiry = daysUntilPasswordExpiry;
		}

		public virtual AccessTokenValidationResult getValidationResult()
		{
			return validationResult;
		}

		/// <summary>
		/// Whether the authority that validated the credentials asks for an expiry warning.
		/// </summary>
		public virtual bool isPasswordWarningRequired()
		{
			return passwordWarningRequired;
		}

		public virtual int getDaysUntilPasswordExpiry()
		{
			return daysUntilPasswordExpiry;
		}
	}
}

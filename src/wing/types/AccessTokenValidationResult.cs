namespace com.obrotro.wing.types
{
	/// <summary>
	/// The outcome of validating a user's credentials; SUCCESS_IN_EXPIRY_PERIOD is a success whose
	/// password expires soon. Compared by reference.
	/// </summary>
	public sealed class AccessTokenValidationResult
	{
		public static readonly AccessTokenValidationResult SUCCESS = new AccessTokenValidationResult("Success");
		public static readonly AccessTokenValidationResult SUCCESS_IN_EXPIRY_PERIOD = new AccessTokenValidationResult("SuccessInExpiryPeriod");
		public static readonly AccessTokenValidationResult FAILURE = new AccessTokenValidationResult("Failure");

		private readonly string name;

		private AccessTokenValidationResult(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}

using System;

namespace com.obrotro.wi.types
{
	using Objects = com.obrotro.wing.util.Objects;

	/// <summary>
	/// Type safe enumeration to control whether Web Interface allows users 
	/// to change their passwords.
	/// </summary>
	public sealed class AllowChangePassword
	{
		private string name = null;

		/// <summary>
		/// Always allow users to change their passwords.
		/// </summary>
		public static readonly AllowChangePassword ALWAYS = new com.obrotro.wi.types.AllowChangePassword("Always");

		/// <summary>
		/// Never allow users to change their passwords.
		/// </summary>
		public static readonly AllowChangePassword NEVER = new com.obrotro.wi.types.AllowChangePassword("Never");

		/// <summary>
		/// Allow users to change their passwords only when their passwords 
		/// are expired.
		/// </summary>
		public static readonly AllowChangePassword EXPIRED_ONLY = new com.obrotro.wi.types.AllowChangePassword("Expired Only");

		private AllowChangePassword(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return this.name;
		}

		/// <summary>
		/// The match is case-insensitive and includes the space, so "expired only" matches but
		/// "ExpiredOnly" does not; anything else returns null.
		/// </summary>
		public static AllowChangePassword fromString(string str)
		{
			if (string.Equals(ALWAYS.ToString(), str, StringComparison.OrdinalIgnoreCase))
			{
				return ALWAYS;
			}
			else if (string.Equals(NEVER.ToString(), str, StringComparison.OrdinalIgnoreCase))
			{
				return NEVER;
			}
			else if (string.Equals(EXPIRED_ONLY.ToString(), str, StringComparison.OrdinalIgnoreCase))
			{
				return EXPIRED_ONLY;
			}
			else
			{
				return null;
			}
		}

		public override bool Equals(object obj)
		{
			// This type test also returns false for null, so no separate null check is needed.
			if (!(obj is AllowChangePassword))
			{
				return false;
			}
			AllowChangePassword otherInfo = (AllowChangePassword)obj;
			return Objects.equals(this.name, otherInfo.name);
		}

		public override int GetHashCode()
		{
			// The fixed seed is XOR-ed with the name's hash; a null name leaves the seed alone, so
			// GetHashCode stays in line with Equals.
			int hashcode = 1791606274;
			if (name != null)
			{
				hashcode ^= this.name.GetHashCode();
			}
			return hashcode;
		}
	}

}

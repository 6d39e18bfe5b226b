using System;

namespace com.obrotro.wi.types
{
	/// <summary>
	/// Type of hash algorithm for the ICA files signing.
	/// </summary>
	public sealed class IcaFileSigningHashAlgorithm
	{
		private string name = null;

		/// <summary>
		/// SHA-1 Hash.
		/// </summary>
		public static readonly IcaFileSigningHashAlgorithm SHA1 = new com.obrotro.wi.types.IcaFileSigningHashAlgorithm("SHA1");

		/// <summary>
		/// SHA-256 Hash.
		/// </summary>
		public static readonly IcaFileSigningHashAlgorithm SHA256 = new com.obrotro.wi.types.IcaFileSigningHashAlgorithm("SHA256");

		private IcaFileSigningHashAlgorithm(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// The match is case-insensitive, so "sha256" gives SHA256; any other value, including
		/// null, gives null.
		/// </summary>
		public static IcaFileSigningHashAlgorithm fromString(string str)
		{
			if (string.Equals(SHA1.ToString(), str, StringComparison.OrdinalIgnoreCase))
			{
				return SHA1;
			}else if (string.Equals(SHA256.ToString(), str, StringComparison.OrdinalIgnoreCase))
			{
				return SHA256;
			}
			else
			{
				return null;
			}
		}
	}

}

using System;

namespace com.obrotro.wi.types
{
	/// <summary>
	/// The access mode that should be used when connecting 
	/// to the AFService through the Access Gateway Portal. 
	/// If DIRECT_ACCESS is used will connect to the AFService 
	/// directly. INDIRECT_ACCESS will connect to the AFClient 
	/// and ask it to connect to the AFService. EMBEDDED_ACCESS 
	/// will use the embedded AFClient to connect to the AFService.  
	/// If not specified INDIRECT access is default.
	/// </summary>

	public sealed class AGEAccessMode
	{
		private string name = null;

		public static readonly AGEAccessMode DIRECT = new com.obrotro.wi.types.AGEAccessMode("direct");

		public static readonly AGEAccessMode INDIRECT = new com.obrotro.wi.types.AGEAccessMode("indirect");

		public static readonly AGEAccessMode EMBEDDED = new com.obrotro.wi.types.AGEAccessMode("embedded");

		private AGEAccessMode(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
		
		/// <summary>
		/// The match is case-insensitive and compares against the fixed names in turn; anything
		/// else, including null, returns null rather than defaulting to INDIRECT.
		/// </summary>
		public static AGEAccessMode fromString(string str)
		{
			if (string.Equals(DIRECT.ToString(), str, StringComparison.OrdinalIgnoreCase))
			{
				return DIRECT;
			}
			else if (string.Equals(INDIRECT.ToString(), str, StringComparison.OrdinalIgnoreCase))
			{
				return INDIRECT;
			}
			else if (string.Equals(EMBEDDED.ToString(), str, StringComparison.OrdinalIgnoreCase))
			{
				return EMBEDDED;
			}
			else
			{
				return null;
			}
		}
	}

}

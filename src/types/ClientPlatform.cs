/*
 * Defines a fixed set of client platform values, each carrying a name string, and maps a name back
 * to its value. Each constructor call appends the new instance to a shared list. fromString scans
 * that list in declaration order and returns the first value whose name equals the input exactly.
 */
using System;

namespace com.obrotro.wi.types
{
	using java.util;

	/// <summary>
	/// Represents a client platform.
	/// </summary>
	public sealed class ClientPlatform
	{

		/// <summary>
		/// Must stay declared above the instances: static initializers run in textual order, so the
		/// list has to exist before the first constructor adds to it.
		/// </summary>
		private static readonly ArrayList ALL_INSTANCES = new ArrayList();
		private string name = null;

		public static readonly ClientPlatform HP_UX = new com.obrotro.wi.types.ClientPlatform("HPUX");

		public static readonly ClientPlatform IBM_AIX = new com.obrotro.wi.types.ClientPlatform("AIX");

		public static readonly ClientPlatform JAVA = new com.obrotro.wi.types.ClientPlatform("Java");

		public static readonly ClientPlatform LINUX = new com.obrotro.wi.types.ClientPlatform("Linux");

		public static readonly ClientPlatform MAC = new com.obrotro.wi.types.ClientPlatform("Mac");

		public static readonly ClientPlatform OTHER = new com.obrotro.wi.types.ClientPlatform("Other");

		public static readonly ClientPlatform SCO_UNIX = new com.obrotro.wi.types.ClientPlatform("SCO_Unix");

		public static readonly ClientPlatform SGI_UNIX = new com.obrotro.wi.types.ClientPlatform("SGI_Unix");

		public static readonly ClientPlatform SOLARIS_SPARC = new com.obrotro.wi.types.ClientPlatform("Solaris_SPARC");

		public static readonly ClientPlatform SOLARIS_X86 = new com.obrotro.wi.types.ClientPlatform("Solaris_x86");

		public static readonly ClientPlatform TRU64 = new com.obrotro.wi.types.ClientPlatform("Tru64");

		public static readonly ClientPlatform WIN32 = new com.obrotro.wi.types.ClientPlatform("Win32");

		public static readonly ClientPlatform WINCE = new com.obrotro.wi.types.ClientPlatform("WinCE");

		public static readonly ClientPlatform SYMBIAN = new com.obrotro.wi.types.ClientPlatform("Symbian");

		public static readonly ClientPlatform STREAMING_WIN32 = new com.obrotro.wi.types.ClientPlatform("StreamingWin32");

		private ClientPlatform(string name)
		{
			this.name = name;
			ALL_INSTANCES.add(this);
		}

		public override string ToString()
		{
			return this.name;
		}

		public static ClientPlatform fromString(string str)
		{
			ClientPlatform cPlatform = null;
			Iterator iter = ALL_INSTANCES.iterator();
			while (iter.hasNext())
			{
				ClientPlatform platform = (ClientPlatform) iter.next();
				// The match is case-sensitive and exact, so "Win32" finds WIN32, while "win32", an
				// unknown name or null leaves the result null.
				if (platform.name.Equals(str))
				{
					cPlatform = platform;
					break;
				}
			}
			return cPlatform;
		}
	}

}

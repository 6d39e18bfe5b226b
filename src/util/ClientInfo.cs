using System;
using com.obrotro.wing.util;
using java.lang;

namespace com.obrotro.wi.util
{
	using com.ms.vjsharp.lang;

	using com.obrotro.wi;
	using com.obrotro.wi.types;
	
	/// <summary>
	/// Holds the browser and operating system facts for one visitor, read from the browser's user
	/// agent text. Every flag starts false and every version starts at zero until the user agent
	/// sets them.
	/// </summary>
	public class ClientInfo
	{
		public const int ICA_CLIENT_TYPE_WIN32 = 1;
		public const int ICA_CLIENT_TYPE_MAC_UNIVERSAL = 2;
		public const int ICA_CLIENT_TYPE_SOLARIS_SPARC = 3;
		public const int ICA_CLIENT_TYPE_SOLARIS_X86 = 4;
		public const int ICA_CLIENT_TYPE_SGI = 6;
		public const int ICA_CLIENT_TYPE_HPUX = 7;
		public const int ICA_CLIENT_TYPE_AIX = 8;
		public const int ICA_CLIENT_TYPE_SCO = 9;
		public const int ICA_CLIENT_TYPE_TRUE64 = 10;
		public const int ICA_CLIENT_TYPE_LINUX = 11;
		public const int ICA_CLIENT_TYPE_JAVA = 12;
		public const int ICA_CLIENT_TYPE_WINCE = 13;
		public const int ICA_CLIENT_TYPE_SYMBIAN = 15;
		public const int ICA_CLIENT_TYPE_UNSUPPORTED = - 1;
		
		public const int BROWSER_TYPE_UNKNOWN = 0;
		public const int BROWSER_TYPE_IE = 1;
		public const int BROWSER_TYPE_NETSCAPE = 2;
		public const int BROWSER_TYPE_SAFARI = 3;
		public const System.String BROWSER_IE = "IE";
		public const System.String BROWSER_FIREFOX = "Firefox";
		public const System.String BROWSER_SAFARI = "Safari";
		public const System.String BROWSER_MOZILLA = "Mozilla";
		public const System.String BROWSER_NETSCAPE = "Netscape";
		public const System.String BROWSER_OPERA = "Opera";
		public const System.String BROWSER_CHROME = "Chrome";
		
		public const System.String OS_UNKNOWN = "Unknown";
		public const System.String OS_XP = "WinXP";
		public const System.String OS_XP_SV1 = "WinXP_SV1";
		public const System.String OS_VISTA = "WinVista";
		public const System.String OS_WINDOWS7 = "Win7";
		public const System.String OS_WIN_SERVER_2003 = "WinServer2003";
		public const System.String OS_WIN_SERVER_2003_SV1 = "WinServer2003_SV1";
		public const System.String OS_MAC = "Mac";
		public const System.String OS_MAC_OSX = "MacOSX";
		public const System.String OS_SYMBIAN = "Symbian";
		public const System.String OS_SUN = "Sun";
		public const System.String OS_SGI = "Sgi";
		public const System.String OS_SCO = "Sco";
		public const System.String OS_POCKETPC = "PocketPC";
		public const System.String OS_LINUX = "Linux";
		public const System.String OS_HPUX = "Hpux";
		public const System.String OS_AIX = "Aix";
		public const System.String OS_WINDOWS = "Windows";
		public const System.String OS_UNIX = "Unix";
		public const System.String OS_WINCE = "WinCE";
		public const System.String OS_IOS = "iOS";
		
		private const int MAX_WINDOW_SIZE = 32768;
		private const int MIN_SAFARI_2_BUILD = 412;
		
		private bool ieBrowser;
		private bool isMozilla;
		private bool netscapeBrowser;
		private bool safariBrowser;
		private bool safariMobileBrowser;
		private bool safariOneBrowser;
		private bool firefoxBrowser;
		private bool iceweaselBrowser;
		private bool operaBrowser;
		private bool chromeBrowser;
		private bool webKitBrowser;
		private bool x64Browser;
		private bool winCEOs;
		private bool pocketPCOs;
		private bool win64Os;
		private bool win32Os;
		private bool macOs;
		private bool iosOs;
		private bool macOSXOs;
		private bool sunOs;
		private bool sgiOs;
		private bool hpuxOs;
		private bool aixOs;
		private bool linuxOs;
		private bool scoOs;
		private bool tru64Os;
		private bool unixOs;
		private bool symbianOs;
		private const System.String USER_AGENT_WINDOWS_NT = "windows nt";
		private int osVerMajor;
		private int osVerMinor;
		private int browserVersionMajor;
		private int browserVersionMinor;
		private int webKitVersionMajor;
		private int webKitVersionMinor;
		private bool isSV1;
		private ClientPlatform clientPlatform;
		private int screenWidth;
		private int screenHeight;
		private int icaFileSequenceNumber;
		/// <summary> Reads the specified major minor data from the user agent.<br>
		/// Looks for indexOf(prefix) on the user agent and then parses the maj/min version fields.
		/// </summary>
		/// <param name="userAgent">user agent passed from the browser.
		/// </param>
		/// <param name="prefix">searches for this prefix in the user agent.
		/// </param>
		/// <param name="majorMinor">the major/minor data (output from here).
		/// </param>
		private void  parseMajorMinor(System.String userAgent, System.String prefix, int[] majorMinor)
		{
			// No match leaves both output slots untouched, so the caller's prior values stand as
			// the default.
			int idx = StringImpl.indexOf(userAgent, prefix);
			if (idx != - 1)
			{
				// Parsing starts just after the prefix, so the prefix must end where the version
				// text begins, for example "MSIE " before "6.0".
				idx += StringImpl.length(prefix);
				System.String version = StringImpl.trim(StringImpl.substring(userAgent, idx));
				// Stops at the first character that is neither a digit nor a dot; "6.0b; Windows"
				// keeps "6.0".
				for (idx = 0; idx < StringImpl.length(version); idx++)
				{
					if (StringImpl.indexOf("0123456789.", StringImpl.charAt(version, idx)) == - 1)
					{
						break;
					}
				}
				
				// Zero means no digit followed the prefix, so nothing is parsed and the outputs
				// keep their prior values.
				if (idx > 0)
				{
					version = StringImpl.substring(version, 0, idx);
					// Only the first two parts are used; "10.5.8" yields major 10 and minor 5, and
					// the 8 is ignored.
					System.String[] versionParts = Strings.split(version, '.');
					if (versionParts.Length > 0)
					{
						// A part that is empty, as in ".5" or "7..1", reaches parseInt and throws
						// instead of being skipped.
						majorMinor[0] = Integer.parseInt(versionParts[0]);
					}
					if (versionParts.Length > 1)
					{
						majorMinor[1] = Integer.parseInt(versionParts[1]);
					}
				}
			}
		}
		
		public virtual ClientPlatform getClientPlatform()
		{
			return clientPlatform;
		}
		
		public virtual bool isIE()
		{
			return ieBrowser;
		}
		
		public virtual bool isFirefox()
		{
			return firefoxBrowser;
		}
		
		public virtual bool isIceweasel()
		{
			return iceweaselBrowser;
		}
		
		public virtual bool isMozillaBased()
		{
			return isMozilla;
		}
		
		public virtual bool isNetscape()
		{
			// Counts any Mozilla-based agent as Netscape unless it is Safari or IE, so Firefox
			// also reports true here.
			return netscapeBrowser || (isMozilla && !safariBrowser && !ieBrowser);
		}
		
		public virtual bool isSafariMobile()
		{
			return safariMobileBrowser;
		}
		
		public virtual bool isSafari()
		{
			return safariBrowser;
		}
		
		public virtual bool isSafariOne()
		{
			return safariOneBrowser;
		}
		
		public virtual bool isOpera()
		{
			return operaBrowser;
		}
		
		public virtual bool isChrome()
		{
			return chromeBrowser;
		}
		
		public virtual bool isWebKit()
		{
			return webKitBrowser;
		}
		
		public virtual bool isX64Browser()
		{
			return x64Browser;
		}
		
		/// <summary> Returns a filename that is unique for each request. This unique filename is for the
		/// ICA Client. This unique name is computed by concatenating the string "launch"
		/// and a sequence number that is incremented on every call.
		/// 
		/// Ex: launch0.ica
		/// 
		/// </summary>
		/// <returns> A String that is unique filename to use for ICA files
		/// </returns>
		public virtual System.String getUniqueICAFileName()
		{
			// The number rises per call on this instance only, so names repeat across instances:
			// each new one starts again at launch0.ica. The increment is not synchronized.
			int fileSeqNo = icaFileSequenceNumber++;
			System.String uniqueFileName = "launch" + fileSeqNo + ".ica";
			return uniqueFileName;
		}
		
		public virtual bool osSymbian()
		{
			return symbianOs;
		}
		
		public virtual bool osWinCE()
		{
			return winCEOs;
		}
		
		public virtual bool osPocketPC()
		{
			return pocketPCOs;
		}
		
		public virtual bool osWin64()
		{
			return win64Os;
		}
		
		public virtual bool osWin32()
		{
			return win32Os;
		}
		
		public virtual bool osMac()
		{
			return macOs;
		}
		
		public virtual bool osMacOSX()
		{
			return macOSXOs;
		}
		
		public virtual bool osIOS()
		{
			return iosOs;
		}
		
		public virtual bool osSun()
		{
			return sunOs;
		}
		
		public virtual bool osSgi()
		{
			return sgiOs;
		}
		
		public virtual bool osHpux()
		{
			return hpuxOs;
		}
		
		public virtual bool osAix()
		{
			return aixOs;
		}
		
		public virtual bool osLinux()
		{
			return linuxOs;
		}
		
		public virtual bool osSco()
		{
			return scoOs;
		}
		
		public virtual bool osTru64()
		{
			return tru64Os;
		}
		
		public virtual bool osUnix()
		{
			return unixOs;
		}
		
		/// <summary> Calculates whether the User is running Windows 7 and if it has any service packs.
		/// 
		/// 
		/// </summary>
		/// <returns> <code>true</code> if the OS is Windows 7 and any service packs it has.
		/// </returns>
		public virtual bool osWindows7()
		{
			// Windows NT 6.1 is Windows 7 on either 32 or 64 bit; the check depends on the version
			// being parsed already.
			return (osWin32() || osWin64()) && osVersionMajor() == 6 && osVersionMinor() == 1;
		}
		
		/// <summary> Calculates whether the User is running Windows Vista and if it has any
		/// service packs.
		/// 
		/// 
		/// </summary>
		/// <returns> <code>true</code> if the OS is Windows Vista and any service packs it has.
		/// </returns>
		public virtual bool osVista()
		{
			// NT 6.0 is Vista. This and osWindows7 are tested before the 32-bit branch in
			// getPlatform, so 6.0 and 6.1 never land there.
			return (osWin32() || osWin64()) && osVersionMajor() == 6 && osVersionMinor() == 0;
		}
		
		public virtual int getScreenWidth()
		{
			return screenWidth;
		}
		
		public virtual int getScreenHeight()
		{
			return screenHeight;
		}
		
		public virtual int osVersionMajor()
		{
			return osVerMajor;
		}
		
		public virtual int osVersionMinor()
		{
			return osVerMinor;
		}
		
		/// <summary>
		/// Order decides which name wins when several flags are set; IE and Firefox come before the
		/// Mozilla catch-all. An unmatched browser yields OS_UNKNOWN, not a browser constant.
		/// </summary>
		public virtual System.String getBrowser()
		{
			System.String s = "";
			if (ieBrowser)
			{
				s = BROWSER_IE;
			}
			else if (firefoxBrowser)
			{
				s = BROWSER_FIREFOX;
			}
			else if (safariBrowser || safariOneBrowser)
			{
				s = BROWSER_SAFARI;
			}
			else if (isMozilla)
			{
				s = BROWSER_MOZILLA;
			}
			else if (operaBrowser)
			{
				s = BROWSER_OPERA;
			}
			else if (chromeBrowser)
			{
				s = BROWSER_CHROME;
			}
			else
			{
				s = OS_UNKNOWN;  //if we got here we really didn't get a matching agent so using OS_UNKNOWN
			}
			
			return s;
		}
		
		public virtual int getBrowserVersionMajor()
		{
			return browserVersionMajor;
		}
		
		public virtual int getIEBrowserVersionMinor()
		{
			// Returns the minor version for whatever browser was detected, not only for IE.
			return browserVersionMinor;
		}
		
		public virtual int getWebKitVersionMajor()
		{
			return webKitVersionMajor;
		}
		
		public virtual int getWebKitVersionMinor()
		{
			return webKitVersionMinor;
		}
		
		/// <summary> Gets the operating system this device is running.
		/// 
		/// <p>
		/// This string allows for OSes that destroy backwards compatibility (such as
		/// Windows) to be distinguished.
		/// </p>
		/// 
		/// </summary>
		/// <returns> the operating system
		/// </returns>
		public virtual System.String getPlatform()
		{
			System.String s = "";
			if (osWindows7())
			{
				s = OS_WINDOWS7;
			}
			else if (osVista())
			{
				s = OS_VISTA;
			}
			else if (win32Os)
			{
				// Windows 32-bit
				
				if (osVerMajor == 5)
				{
					// pre-Vista
					if (osVerMinor == 2)
					{
						// Windows 2003 Server
						s = !isSV1?OS_WIN_SERVER_2003:OS_WIN_SERVER_2003_SV1;
					}
					else if (osVerMinor == 1)
					{
						// Windows XP (32 and 64 bit)
						s = !isSV1?OS_XP:OS_XP_SV1;
					}
					else if (osVerMinor == 0)
					{
						// Windows 2000
						s = OS_WINDOWS;
					}
				}
				else
				{
					// I dunno, but I bet it's an OS that destroys backwards
					// compatibility.
					
					s = OS_WINDOWS;
				}
			}
			else if (win64Os)
			{
				// Windows 64-bit
				
				if (osVerMajor == 5 && osVerMinor == 2)
				{
					// Windows XP
					s = !isSV1?OS_XP:OS_XP_SV1;
				}
				else
				{
					s = OS_WINDOWS;
				}
			}
			else if (iosOs)
			{
				s = OS_IOS;
			}
			else if (macOSXOs)
			{
				s = OS_MAC_OSX;
			}
			else if (macOs)
			{
				s = OS_MAC;
			}
			else if (aixOs)
			{
				s = OS_AIX;
			}
			else if (hpuxOs)
			{
				s = OS_HPUX;
			}
			else if (linuxOs)
			{
				s = OS_LINUX;
			}
			else if (pocketPCOs)
			{
				s = OS_POCKETPC;
			}
			else if (scoOs)
			{
				s = OS_SCO;
			}
			else if (sgiOs)
			{
				s = OS_SGI;
			}
			else if (sunOs)
			{
				s = OS_SUN;
			}
			else if (symbianOs)
			{
				s = OS_SYMBIAN;
			}
			else if (unixOs)
			{
				s = OS_UNIX;
			}
			else if (winCEOs)
			{
				s = OS_WINCE;
			}
			else
			{
				s = OS_UNKNOWN;
				//if we got here we really didn't get a matching agent so using OS_UNKNOWN
			}
			
			return s;
		}
		
		/// <summary>
		/// Starts with every flag false and sequence zero, so a fresh instance reports an unknown
		/// browser and platform.
		/// </summary>
		public ClientInfo():base()
		{
			isSV1 = false;
			clientPlatform = ClientPlatform.OTHER;
			screenWidth = 0;
			screenHeight = 0;
			icaFileSequenceNumber = 0;
		}
		
		/// <summary>
		/// Reads the browser, its version and the operating system from the user agent text, and keeps
		/// the screen size that the browser reported, each side within 0 and MAX_WINDOW_SIZE.
		/// Tokens are matched without regard to case; a null user agent counts as empty.
		/// </summary>
		public ClientInfo(System.String userAgent, int screenWidth, int screenHeight):this()
		{
			System.String ua = userAgent == null ? "" : userAgent.ToLowerInvariant();
			
			// Rendering engines: Gecko names its build date ("Gecko/20100101"), while WebKit and
			// IE 11 only say "like Gecko".
			webKitBrowser = StringImpl.indexOf(ua, "applewebkit/") != - 1;
			isMozilla = StringImpl.indexOf(ua, "gecko/") != - 1;
			int[] webKitVersion = new int[2];
			parseMajorMinor(ua, "applewebkit/", webKitVersion);
			webKitVersionMajor = webKitVersion[0];
			webKitVersionMinor = webKitVersion[1];
			
			// Opera also sends "MSIE" when it poses as IE; the Chromium-based Opera sends "OPR/".
			operaBrowser = StringImpl.indexOf(ua, "opera") != - 1 || StringImpl.indexOf(ua, "opr/") != - 1;
			ieBrowser = !operaBrowser && (StringImpl.indexOf(ua, "msie ") != - 1 || StringImpl.indexOf(ua, "trident/") != - 1);
			chromeBrowser = !operaBrowser && (StringImpl.indexOf(ua, "chrome/") != - 1 || StringImpl.indexOf(ua, "crios/") != - 1);
			iceweaselBrowser = StringImpl.indexOf(ua, "iceweasel/") != - 1;
			firefoxBrowser = StringImpl.indexOf(ua, "firefox/") != - 1 || iceweaselBrowser;
			// Chrome and Opera name Safari too; a Safari older than 2.0 sends no "Version/".
			bool safari = webKitBrowser && !chromeBrowser && !operaBrowser && StringImpl.indexOf(ua, "safari/") != - 1;
			safariOneBrowser = safari && webKitVersionMajor < MIN_SAFARI_2_BUILD;
			safariBrowser = safari && !safariOneBrowser;
			safariMobileBrowser = safariBrowser && StringImpl.indexOf(ua, "mobile/") != - 1;
			// Netscape 6 and later name themselves; Navigator 4 and older send a bare "Mozilla/"
			// with no "compatible" and no engine.
			netscapeBrowser = StringImpl.indexOf(ua, "netscape") != - 1 || (StringImpl.indexOf(ua, "mozilla/") == 0 && StringImpl.indexOf(ua, "compatible") == - 1 && !isMozilla && !webKitBrowser && !ieBrowser && !operaBrowser);
			x64Browser = StringImpl.indexOf(ua, "; x64") != - 1;
			
			// Where several prefixes are read, the last one present wins.
			int[] browserVersion = new int[2];
			if (operaBrowser)
			{
				parseMajorMinor(ua, "opera ", browserVersion);
				parseMajorMinor(ua, "opera/", browserVersion);
				parseMajorMinor(ua, "version/", browserVersion);
				parseMajorMinor(ua, "opr/", browserVersion);
			}
			else if (ieBrowser)
			{
				parseMajorMinor(ua, "rv:", browserVersion);
				parseMajorMinor(ua, "msie ", browserVersion);
			}
			else if (chromeBrowser)
			{
				parseMajorMinor(ua, "crios/", browserVersion);
				parseMajorMinor(ua, "chrome/", browserVersion);
			}
			else if (firefoxBrowser)
			{
				parseMajorMinor(ua, "iceweasel/", browserVersion);
				parseMajorMinor(ua, "firefox/", browserVersion);
			}
			else if (safari)
			{
				parseMajorMinor(ua, "version/", browserVersion);
			}
			else if (netscapeBrowser)
			{
				parseMajorMinor(ua, "mozilla/", browserVersion);
				parseMajorMinor(ua, "netscape6/", browserVersion);
				parseMajorMinor(ua, "netscape/", browserVersion);
			}
			else if (isMozilla)
			{
				parseMajorMinor(ua, "rv:", browserVersion);
			}
			browserVersionMajor = browserVersion[0];
			browserVersionMinor = browserVersion[1];
			
			// iOS devices also say "like Mac OS X", and Android says "Linux", so the order matters.
			// Every Unix but Linux also counts as Unix, which getPlatform names when it has no
			// name of its own (Tru64).
			if (StringImpl.indexOf(ua, "iphone") != - 1 || StringImpl.indexOf(ua, "ipad") != - 1 || StringImpl.indexOf(ua, "ipod") != - 1)
			{
				iosOs = true;
			}
			else if (StringImpl.indexOf(ua, "windows ce") != - 1)
			{
				winCEOs = true;
				pocketPCOs = StringImpl.indexOf(ua, "ppc") != - 1 || StringImpl.indexOf(ua, "pocket pc") != - 1;
				clientPlatform = ClientPlatform.WINCE;
			}
			else if (StringImpl.indexOf(ua, "windows") != - 1 || StringImpl.indexOf(ua, "win32") != - 1 || StringImpl.indexOf(ua, "win64") != - 1 || StringImpl.indexOf(ua, "win9") != - 1 || StringImpl.indexOf(ua, "winnt") != - 1)
			{
				// A 32-bit browser on 64-bit Windows sends "WOW64", a 64-bit one "Win64".
				win64Os = StringImpl.indexOf(ua, "win64") != - 1 || StringImpl.indexOf(ua, "wow64") != - 1;
				win32Os = !win64Os;
				isSV1 = StringImpl.indexOf(ua, "sv1") != - 1;
				int[] osVersion = new int[2];
				parseMajorMinor(ua, USER_AGENT_WINDOWS_NT, osVersion);
				osVerMajor = osVersion[0];
				osVerMinor = osVersion[1];
				clientPlatform = ClientPlatform.WIN32;
			}
			else if (StringImpl.indexOf(ua, "macintosh") != - 1 || StringImpl.indexOf(ua, "mac_") != - 1 || StringImpl.indexOf(ua, "mac os") != - 1)
			{
				macOs = true;
				macOSXOs = StringImpl.indexOf(ua, "mac os x") != - 1;
				if (macOSXOs)
				{
					clientPlatform = ClientPlatform.MAC;
				}
			}
			else if (StringImpl.indexOf(ua, "symbian") != - 1 || StringImpl.indexOf(ua, "series60") != - 1)
			{
				symbianOs = true;
				clientPlatform = ClientPlatform.SYMBIAN;
			}
			else if (StringImpl.indexOf(ua, "linux") != - 1)
			{
				linuxOs = true;
				clientPlatform = ClientPlatform.LINUX;
			}
			else if (StringImpl.indexOf(ua, "sunos") != - 1 || StringImpl.indexOf(ua, "solaris") != - 1)
			{
				// Solaris on PC hardware reports "i86pc"; SPARC machines report "sun4u" and the like.
				sunOs = true;
				unixOs = true;
				clientPlatform = StringImpl.indexOf(ua, "i86pc") != - 1 || StringImpl.indexOf(ua, "x86") != - 1 ? ClientPlatform.SOLARIS_X86 : ClientPlatform.SOLARIS_SPARC;
			}
			else if (StringImpl.indexOf(ua, "irix") != - 1)
			{
				sgiOs = true;
				unixOs = true;
				clientPlatform = ClientPlatform.SGI_UNIX;
			}
			else if (StringImpl.indexOf(ua, "hp-ux") != - 1)
			{
				hpuxOs = true;
				unixOs = true;
				clientPlatform = ClientPlatform.HP_UX;
			}
			else if (StringImpl.indexOf(ua, "aix") != - 1)
			{
				aixOs = true;
				unixOs = true;
				clientPlatform = ClientPlatform.IBM_AIX;
			}
			else if (StringImpl.indexOf(ua, "sco_sv") != - 1 || StringImpl.indexOf(ua, "unixware") != - 1 || StringImpl.indexOf(ua, "openserver") != - 1)
			{
				scoOs = true;
				unixOs = true;
				clientPlatform = ClientPlatform.SCO_UNIX;
			}
			else if (StringImpl.indexOf(ua, "osf1") != - 1)
			{
				tru64Os = true;
				unixOs = true;
				clientPlatform = ClientPlatform.TRU64;
			}
			else if (StringImpl.indexOf(ua, "x11") != - 1 || StringImpl.indexOf(ua, "unix") != - 1 || StringImpl.indexOf(ua, "bsd") != - 1)
			{
				unixOs = true;
			}
			
			this.screenWidth = System.Math.Min(System.Math.Max(screenWidth, 0), MAX_WINDOW_SIZE);
			this.screenHeight = System.Math.Min(System.Math.Max(screenHeight, 0), MAX_WINDOW_SIZE);
		}
	}
}

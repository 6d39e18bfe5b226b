/*
 * Converts UserPreferences to and from a flat map of string values under fixed "CTX_" keys.
 * serialize writes each preference with one of three writers. writeObject stores the value's
 * ToString form, writeOn stores "On" or "Off", and writeObjectCollection stores a comma-joined
 * list. Each writer removes the key when the value is null. deserialize reads each key through
 * getStringValue and turns the text back into a typed value. It does this with the matching type's
 * fromString, with isOn, or with the list and map readers here. Each value type must therefore
 * parse what its own ToString produces.
 */
using System;
namespace com.obrotro.wi
{
	
	using AppDisplaySizePreference = com.obrotro.wi.types.AppDisplaySizePreference;
	using ApplicationView = com.obrotro.wi.types.ApplicationView;
	using AudioQualityPreference = com.obrotro.wi.types.AudioQualityPreference;
	using BandwidthProfilePreference = com.obrotro.wi.types.BandwidthProfilePreference;
	using ColorDepthPreference = com.obrotro.wi.types.ColorDepthPreference;
	using CompactApplicationView = com.obrotro.wi.types.CompactApplicationView;
	using JavaPackage = com.obrotro.wi.types.JavaPackage;
	using LayoutType = com.obrotro.wi.types.LayoutType;
	using MPSClientType = com.obrotro.wi.types.MPSClientType;
	using ReconnectOption = com.obrotro.wi.types.ReconnectOption;
	using WIAuthType = com.obrotro.wi.types.WIAuthType;
	using KeyPassthroughOption = com.obrotro.wing.types.KeyPassthroughOption;
	using Locales = com.obrotro.wing.util.Locales;
	using Strings = com.obrotro.wing.util.Strings;
	using HashMap = java.util.HashMap;
	using HashSet = java.util.HashSet;
	using Iterator = java.util.Iterator;
	using Locale = java.util.Locale;
	using Map = java.util.Map;
	
	/// <summary>
	/// Has no state; every member is static.
	/// </summary>
	public class UserPreferencesStore : System.Object
	{
		
		// parameter names for user preference map
		private const System.String KEY_AUTHMETHOD = "CTX_AuthMethod";
		private const System.String KEY_APPDISPLAYSIZE = "CTX_AppDisplaySize";
		private const System.String KEY_VIRTUALCOMPORT = "CTX_VirtualCOMPortEmulation";
		private const System.String KEY_PRINTER = "CTX_Printer";
		private const System.String KEY_SPECIALFOLDERREDIRECTION = "CTX_SpecialFolderRedirection";
		private const System.String KEY_KEYPASSTHROUGH = "CTX_TransparentKeyPassthrough";
		private const System.String KEY_WINDOWCOLORS = "CTX_WindowColors";
		private const System.String KEY_ICAAUDIOTYPE = "CTX_IcaAudioType";
		private const System.String KEY_REMEMBERFOLDER = "CTX_RememberFolder";
		private const System.String KEY_UILAYOUT = "CTX_UILayout";
		/// <summary>
		/// The stored key strings do not always match the constant names. The client type is stored
		/// under CTX_LaunchMethod, and the audio quality preference under CTX_IcaAudioType.
		/// Changing any string means maps written under the old key are no longer read.
		/// </summary>
		private const System.String KEY_CLIENTTYPE = "CTX_LaunchMethod";
		private const System.String KEY_BANDWIDTH = "CTX_Bandwidth";
		private const System.String KEY_RECONNECTLOGIN = "CTX_ReconnectAtLogin";
		private const System.String KEY_RECONNECTBUTTON = "CTX_ReconnectButton";
		private const System.String KEY_LOGOFFAPPS = "CTX_LogoffApps";
		private const System.String KEY_CURRENTFOLDER = "CTX_CurrentFolder";
		private const System.String KEY_JAVACLIENTPACKAGES = "CTX_JavaClientPackages";
		private const System.String KEY_LOCALE = "CTX_Locale";
		private const System.String KEY_SILENTAUTH = "CTX_SilentAuthentication";
		private const System.String KEY_LOGIN_DOMAIN_PREFERENCE = "CTX_LoginDomainPreference";
		private const System.String KEY_FORCED_CLIENT = "CTX_ForcedClient";
		private const System.String KEY_VIEWSTYLE = "CTX_ViewStyle";
		private const System.String KEY_COMPACTVIEWSTYLE = "CTX_CompactViewStyle";
		private const System.String KEY_SHOWSEARCH = "CTX_ShowSearch";
		private const System.String KEY_SHOWHINTS = "CTX_ShowHints";
		private const System.String KEY_CURRENTTAB = "CTX_CurrentTab";
		
		/// <summary> Reads the AppDisplaySizePreference from the given map.</summary>
		private static AppDisplaySizePreference readAppDisplaySizePreference(Map src)
		{
			// The default is "", not null, so fromString gets an empty string when the key is
			// missing. Most other reads pass null in that case.
			System.String val = getStringValue(src, UserPreferencesStore.KEY_APPDISPLAYSIZE, "");
			AppDisplaySizePreference result = AppDisplaySizePreference.fromString(val);
			return result;
		}
		
		/// <summary> Returns the color depth preference from the given map.</summary>
		private static ColorDepthPreference readColorDepth(Map src)
		{
			System.String val = getStringValue(src, UserPreferencesStore.KEY_WINDOWCOLORS, "");
			ColorDepthPreference result = ColorDepthPreference.fromString(val);
			return result;
		}
		
		private static Locale readLocale(Map src)
		{
			// No default here, so Locales.fromString receives null when the key is absent.
			System.String val = getStringValue(src, UserPreferencesStore.KEY_LOCALE);
			return Locales.fromString(val);
		}
		
		/// <summary>
		/// Names that do not parse are left out. Returns null, not an empty set, when no name is
		/// left, so "no packages chosen", "no value stored" and "nothing parses" all read back as
		/// null.
		/// </summary>
		private static java.util.Set readJavaClientPackages(System.String val)
		{
			// Empty or whitespace-only input returns null before any splitting.
			if (Strings.isEmptyOrWhiteSpace(val))
			{
				return null;
			}
			java.util.Set result = new java.util.HashSet();
			System.String[] vals = Strings.split(val, ',');
			for (int i = 0; i < vals.Length; i++)
			{
				// Each piece is trimmed, so "A, B" parses the same as "A,B".
				JavaPackage package = JavaPackage.fromString(vals[i].Trim());
				if (package != null)
				{
					result.add(package);
				}
			}
			return result.isEmpty() ? null : result;
		}
		
		/// <summary>
		/// Parses comma-separated key=value entries, trimming spaces and braces from each entry's
		/// ends. Example: "{a=1, b=2}" splits into "{a=1" and " b=2}", trims to "a=1" and "b=2",
		/// and yields a→"1" and b→"2". Empty or whitespace-only input gives null; input with no
		/// usable entry gives an empty map.
		/// </summary>
		private static java.util.HashMap readStringMap(System.String mapString)
		{
			java.util.HashMap result = null;
			if (!Strings.isEmptyOrWhiteSpace(mapString))
			{
				result = new java.util.HashMap();
				System.String[] entries = Strings.split(mapString, ',');
				System.String trimmed;
				for (int i = 0; i < entries.Length; i++)
				{
					trimmed = entries[i];
					// Skips empty pieces, as produced by ",," or a trailing comma.
					if (Strings.isEmpty(trimmed))
					{
						continue;
					}
					trimmed = Strings.trim(trimmed, new char[]{' ', '{', '}'});
					int pos = trimmed.IndexOf('=');
					// A pos below 1 covers both a missing '=' (-1) and an empty key ("=x"); such
					// entries are dropped. "a=" is kept with an empty value.
					if (pos < 1 || pos >= trimmed.Length)
					{
						continue;
					}
					// The split happens at the first '=', so "a=b=c" gives key "a" and value
					// "b=c".
					System.String key = trimmed.Substring(0, pos).Trim();
					System.String val = trimmed.Substring(pos + 1).Trim();
					result.put(key, val);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Unlike readJavaClientPackages, this returns an empty map, not null, when entries exist
		/// but none parses. Null comes back only when readStringMap itself returns null.
		/// </summary>
		private static java.util.HashMap readApplicationViewMap(System.String mapString)
		{
			java.util.HashMap stringMap = readStringMap(mapString);
			if (stringMap == null)
			{
				return null;
			}
			java.util.HashMap appViews = new java.util.HashMap();
			java.util.Iterator it = stringMap.keySet().iterator();
			while (it.hasNext())
			{
				System.String appId = (System.String) it.next();
				// Entries whose value ApplicationView.fromString rejects with null are dropped one
				// by one; the other entries are kept.
				ApplicationView appView = ApplicationView.fromString((System.String) stringMap.get(appId));
				if (appView != null)
				{
					appViews.put(appId, appView);
				}
			}
			return appViews;
		}
		
		/// <summary>
		/// Null removes the key, so an unset preference leaves no entry and reads back through isOn
		/// as null. True is written as "On" and false as "Off".
		/// </summary>
		private static void  writeOn(Map dest, System.String key, java.lang.Boolean val)
		{
			if (val == null)
			{
				dest.remove(key);
			}
			else
			{
				dest.put(key, !(val.booleanValue()) ? "Off" : "On");
			}
		}
		
		/// <summary>
		/// Stores ToString, so the read side must parse that exact form with the matching
		/// fromString or reader.
		/// </summary>
		private static void  writeObject(Map dest, System.String key, System.Object val)
		{
			if (val == null)
			{
				dest.remove(key);
			}
			else
			{
				dest.put(key, val.ToString());
			}
		}
		
		/// <summary>
		/// Joins the non-null elements with commas and no spaces. Example: [A, null, B] gives
		/// "A,B". An empty collection, or one holding only nulls, writes "", which
		/// readJavaClientPackages reads back as null.
		/// </summary>
		private static void  writeObjectCollection(Map dest, System.String key, java.util.Collection val)
		{
			if (val == null)
			{
				dest.remove(key);
			}
			else
			{
				System.String str = "";
				java.util.Iterator it = val.iterator();
				while (it.hasNext())
				{
					System.Object o = it.next();
					if (o != null)
					{
						if (str.Length > 0)
						{
							str = str + ",";
						}
						else
						{
							str = "";
						}
						str = str + o.ToString();
					}
				}
				dest.put(key, str);
			}
		}
		
		private static System.String getStringValue(Map map, System.Object key)
		{
			return getStringValue(map, key, null);
		}
		
		/// <summary>
		/// A String value is returned as is, and a String[] gives its first element. A missing key,
		/// an empty array or a value of any other type gives def.
		/// </summary>
		private static System.String getStringValue(Map map, System.Object key, System.String def)
		{
			System.Object value = map.get(key);
			System.String result = def;
			if (value is System.String)
			{
				result = (System.String) value;
			}
			else if (value is System.String[])
			{
				System.String[] vals = (System.String[]) value;
				if (vals.Length > 0)
				{
					result = vals[0];
				}
			}
			return result;
		}
		
		/// <summary> Convert the given string value to a java.lang.Boolean.
		/// 
		/// </summary>
		/// <returns> a Boolean for the given string, or null if the string is empty. The
		/// returned Boolean is true if the string equals "on" (ignoring case),
		/// or false otherwise.
		/// </returns>
		private static java.lang.Boolean isOn(System.String str)
		{
			java.lang.Boolean result = null;
			if (!Strings.isEmpty(str))
			{
				// Only a case-insensitive "On" gives true. Any other non-empty text, such as "yes"
				// or "1", gives false rather than null.
				result = new java.lang.Boolean(String.Compare(str, "On", true) == 0);
			}
			return result;
		}
		
		/// <summary> Serializes the given set of user preferences
		/// </summary>
		public static Map serialize(UserPreferences userPrefs)
		{
			// A fresh map is built on each call, so the keys present are exactly those whose
			// values are non-null.
			Map result = new java.util.HashMap();
			writeObject(result, KEY_AUTHMETHOD, userPrefs.getAuthMethod());
			writeObject(result, KEY_APPDISPLAYSIZE, userPrefs.getAppDisplaySizePreference());
			writeObject(result, KEY_WINDOWCOLORS, userPrefs.getColorDepthPreference());
			writeObject(result, KEY_KEYPASSTHROUGH, userPrefs.getKeyPassthrough());
			writeObject(result, KEY_ICAAUDIOTYPE, userPrefs.getAudioQualityPreference());
			writeOn(result, KEY_PRINTER, userPrefs.getPrinterEnabled());
			writeOn(result, KEY_SPECIALFOLDERREDIRECTION, userPrefs.getSpecialFolderRedirectionEnabled());
			writeOn(result, KEY_VIRTUALCOMPORT, userPrefs.getVirtualCOMPortEnabled());
			writeOn(result, KEY_REMEMBERFOLDER, userPrefs.getRememberFolder());
			writeOn(result, KEY_SILENTAUTH, userPrefs.getUseSilentAuth());
			writeObject(result, KEY_UILAYOUT, userPrefs.getLayoutType());
			writeObject(result, KEY_CLIENTTYPE, userPrefs.getClientType());
			// Written comma-joined and read back by readJavaClientPackages, which splits on the
			// same comma.
			writeObjectCollection(result, KEY_JAVACLIENTPACKAGES, userPrefs.getJavaClientPackages());
			writeObject(result, KEY_BANDWIDTH, userPrefs.getBandwidthProfilePreference());
			writeObject(result, KEY_RECONNECTLOGIN, userPrefs.getReconnectAtLoginAction());
			writeObject(result, KEY_RECONNECTBUTTON, userPrefs.getReconnectButtonAction());
			writeOn(result, KEY_LOGOFFAPPS, userPrefs.getLogoffApps());
			// Read back by readStringMap, so the ToString form of this value must be
			// comma-separated key=value entries. Keys or values that contain ',' or '=' would not
			// survive the round trip.
			writeObject(result, KEY_CURRENTFOLDER, userPrefs.getCurrentFolders());
			// Uses Locales.toString rather than ToString, so that readLocale can parse the value
			// with Locales.fromString.
			writeObject(result, KEY_LOCALE, Locales.toString(userPrefs.getLocale()));
			writeObject(result, KEY_LOGIN_DOMAIN_PREFERENCE, userPrefs.getLoginDomainPreference());
			writeOn(result, KEY_FORCED_CLIENT, userPrefs.getForcedClient());
			// Read back by readApplicationViewMap, which needs the same key=value, comma-separated
			// form as the current folders.
			writeObject(result, KEY_VIEWSTYLE, userPrefs.getViewStyles());
			writeObject(result, KEY_COMPACTVIEWSTYLE, userPrefs.getCompactViewStyle());
			writeOn(result, KEY_SHOWSEARCH, userPrefs.getShowSearch());
			writeOn(result, KEY_SHOWHINTS, userPrefs.getShowHints());
			writeObject(result, KEY_CURRENTTAB, userPrefs.getCurrentTab());
			return result;
		}
		
		/// <summary> Deserializes user preferences from the given map and returns a new
		/// UserPreferences object. The given map must contain appropriate key-value
		/// pairs.
		/// </summary>
		public static UserPreferences deserialize(Map map)
		{
			// Every setter is called, even for keys missing from the map. In that case it receives
			// whatever the parser returns for null or empty input, so no field keeps an earlier
			// value.
			UserPreferences userPrefs = new UserPreferences();
			// Without a default, a missing key passes null to fromString.
			userPrefs.setAuthMethod(WIAuthType.fromString(getStringValue(map, UserPreferencesStore.KEY_AUTHMETHOD)));
			userPrefs.setAppDisplaySizePreference(readAppDisplaySizePreference(map));
			userPrefs.setKeyPassthrough(KeyPassthroughOption.fromString(getStringValue(map, UserPreferencesStore.KEY_KEYPASSTHROUGH)));
			userPrefs.setColorDepthPreference(readColorDepth(map));
			userPrefs.setAudioQualityPreference(AudioQualityPreference.fromString(getStringValue(map, UserPreferencesStore.KEY_ICAAUDIOTYPE)));
			userPrefs.setPrinterEnabled(isOn(getStringValue(map, UserPreferencesStore.KEY_PRINTER)));
			userPrefs.setSpecialFolderRedirectionEnabled(isOn(getStringValue(map, UserPreferencesStore.KEY_SPECIALFOLDERREDIRECTION)));
			userPrefs.setVirtualCOMPortEnabled(isOn(getStringValue(map, UserPreferencesStore.KEY_VIRTUALCOMPORT)));
			userPrefs.setRememberFolder(isOn(getStringValue(map, UserPreferencesStore.KEY_REMEMBERFOLDER)));
			userPrefs.setUseSilentAuth(isOn(getStringValue(map, UserPreferencesStore.KEY_SILENTAUTH)));
			userPrefs.setLayoutType(LayoutType.fromString(getStringValue(map, UserPreferencesStore.KEY_UILAYOUT)));
			userPrefs.setClientType(MPSClientType.fromString(getStringValue(map, UserPreferencesStore.KEY_CLIENTTYPE)));
			userPrefs.setJavaClientPackages(readJavaClientPackages(getStringValue(map, UserPreferencesStore.KEY_JAVACLIENTPACKAGES)));
			userPrefs.setBandwidthBandwidthProfilePreference(BandwidthProfilePreference.fromString(getStringValue(map, UserPreferencesStore.KEY_BANDWIDTH)));
			userPrefs.setReconnectAtLoginAction(ReconnectOption.fromString(getStringValue(map, UserPreferencesStore.KEY_RECONNECTLOGIN)));
			userPrefs.setReconnectButtonAction(ReconnectOption.fromString(getStringValue(map, UserPreferencesStore.KEY_RECONNECTBUTTON)));
			userPrefs.setLogoffApps(isOn(getStringValue(map, UserPreferencesStore.KEY_LOGOFFAPPS)));
			userPrefs.setLocale(readLocale(map));
			// The login domain preference and the current tab are stored and restored as raw
			// strings with no parsing.
			userPrefs.setLoginDomainPreference(getStringValue(map, UserPreferencesStore.KEY_LOGIN_DOMAIN_PREFERENCE));
			userPrefs.setForcedClient(isOn(getStringValue(map, UserPreferencesStore.KEY_FORCED_CLIENT)));
			// Gets null when the key is missing or blank, and an empty map when the text holds no
			// usable key=value entry.
			userPrefs.setCurrentFolders(readStringMap(getStringValue(map, UserPreferencesStore.KEY_CURRENTFOLDER)));
			userPrefs.setViewStyles(readApplicationViewMap(getStringValue(map, UserPreferencesStore.KEY_VIEWSTYLE)));
			userPrefs.setCompactViewStyle(CompactApplicationView.fromString(getStringValue(map, UserPreferencesStore.KEY_COMPACTVIEWSTYLE)));
			userPrefs.setShowSearch(isOn(getStringValue(map, UserPreferencesStore.KEY_SHOWSEARCH)));
			userPrefs.setShowHints(isOn(getStringValue(map, UserPreferencesStore.KEY_SHOWHINTS)));
			userPrefs.setCurrentTab(getStringValue(map, UserPreferencesStore.KEY_CURRENTTAB));
			return userPrefs;
		}
	}
}

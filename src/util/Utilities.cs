/*
 * Gathers static helpers for URL, JavaScript and HTML escaping, Base64 conversion, string
 * replacement, numeric checks, locale conversion and stack trace text. Each helper forwards its
 * arguments unchanged to one call in the com.obrotro.wing.util classes and returns that result. No
 * state is kept, so any method can be called in any order.
 */
using System;

namespace com.obrotro.wi.util
{   
    public class Utilities
	{
		public static System.String unUrlEncode(System.String s)
		{
			return com.obrotro.wing.util.WebUtilities.unescapeURL(s);
		}
		
		//this is use to protect against javascript injection attacks
		public static System.String JavascriptEncode(System.String str)
		{
			return com.obrotro.wing.util.WebUtilities.escapeJavascript(str);
		}
		
		public static System.String urlEncode(System.String s)
		{
			return com.obrotro.wing.util.WebUtilities.escapeURL(s);
		}
		
		/// <summary>
		/// Uses escapeURLPath, unlike urlEncode, which uses escapeURL, so the two can give
		/// different output for the same input.
		/// </summary>
		public static System.String trueUrlEncode(System.String s)
		{
			return com.obrotro.wing.util.WebUtilities.escapeURLPath(s);
		}

		public static System.String trueUrlUnEncode(System.String s)
		{
			// Decodes with the same unescapeURL call as unUrlEncode, so the two methods give
			// identical results.
			return com.obrotro.wing.util.WebUtilities.unescapeURL(s);
		}
		
		public static System.String htmlEncode(System.String s)
		{
			return com.obrotro.wing.util.WebUtilities.escapeHTML(s);
		}
		
		public static System.String htmlPartialEncode(System.String s)
		{
			//allow <BR>
			System.String[] allowed = new System.String[1];
			// This is the only entry passed as allowed, and escapeHTML treats the rest of s as
			// text to escape.
			allowed[0] = "<br>";
			return com.obrotro.wing.util.WebUtilities.escapeHTML(s, allowed);
		}
		
		/// <summary>
		/// Takes signed bytes and returns Base64 as a char array; base64ToBinary takes that char
		/// array form back to bytes.
		/// </summary>
		public static char[] binaryToBase64(sbyte[] src)
		{
			return com.obrotro.wing.util.ObrotroCodec.b64Encode(src);
		}
		
		public static sbyte[] base64ToBinary(char[] src)
		{
			return com.obrotro.wing.util.ObrotroCodec.b64Decode(src);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static bool filenameHasExtension(System.String filename, System.String extension)
		{
			return com.obrotro.wing.util.FileNames.hasExtension(filename, extension);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String replaceFirst(System.String s, System.String oldStr, System.String newStr)
		{
			return com.obrotro.wing.util.Strings.replaceFirst(s, oldStr, newStr);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String replaceAll(System.String s, System.String oldStr, System.String newStr)
		{
			// Delegates to Strings.replace, while replaceFirst above uses Strings.replaceFirst.
			return com.obrotro.wing.util.Strings.replace(s, oldStr, newStr);
		}

		public static bool isStringNumeric(System.String s, int radix)
		{
			// Checks s with Strings.isLong in the given radix, for example 16 for hexadecimal
			// digits.
			return com.obrotro.wing.util.Strings.isLong(s, radix);
		}

		public static java.util.Locale stringToLocale(System.String str)
		{
			return com.obrotro.wing.util.Locales.fromString(str);
		}
		
		public static java.util.Locale stringToLocale(System.String str, char separator)
		{
			// This overload lets the caller choose the character between locale parts, while the
			// one-argument form leaves that choice to Locales.fromString.
			return com.obrotro.wing.util.Locales.fromString(str, separator);
		}
		
		public static System.String localeToString(java.util.Locale locale)
		{
			return com.obrotro.wing.util.Locales.toString(locale);
		}
		
		public static System.String localeToString(java.util.Locale locale, char separator)
		{
			return com.obrotro.wing.util.Locales.toString(locale, separator);
		}
		
		public static System.String getStackTraceString(java.lang.Throwable t)
		{
			return com.obrotro.wing.util.Throwables.getStackTrace(t);
		}
	}
}

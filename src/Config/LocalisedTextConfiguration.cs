/*
 * Stores custom UI text per locale for several named messages and for per-tab titles, and resolves
 * a requested locale through a fallback chain. Setters go through addToHashMap. Getters go through
 * getLocalizedText, which tries the requested locale first and then defaultCustomTextLocale;
 * getTextForLocale narrows each of these from variant to country to language. Tab titles add one
 * level, a map from tab name to a per-locale map. The one default locale serves as the fallback
 * for every getter.
 */
using System;
using java.util;

namespace com.obrotro.wi.config 
{
	public class LocalisedTextConfiguration
        {
                /// <summary>
                /// Lookup locale for the getDefault* methods and fallback for every getLocalized*
                /// getter; while it is null, a lookup that misses the requested locale returns
                /// null.
                /// </summary>
                private Locale defaultCustomTextLocale = null;
                private Map welcomeMessage = new HashMap();
		private Map footerMessage = new HashMap();
		private Map loginTitle = new HashMap();
		private Map loginSysMessage = new HashMap();
		private Map appSysMessage = new HashMap();
		private Map appWelcomeMessage = new HashMap();
		private Map preLoginMessageTitle = new HashMap();
		private Map preLoginMessageText = new HashMap();
		private Map preLoginMessageButton = new HashMap();
		private Map tabTitles = new HashMap();

                public virtual Locale getDefaultCustomTextLocale()
                {
                        return defaultCustomTextLocale;
                }

                public virtual void setDefaultCustomTextLocale(Locale l)
                {
                        defaultCustomTextLocale = l;
                }

                /// <summary>
                /// Passes the default as the requested locale and null as the fallback, so only the
                /// default's own chain is tried; each getDefault* method below works this way.
                /// </summary>
                public virtual String getDefaultWelcomeMessage()
                {
                        return getLocalizedText(welcomeMessage, defaultCustomTextLocale, null);
                }

                /// <summary>
                /// Throws IllegalArgumentException on a null locale, unlike the getDefault* form;
                /// every getLocalized* getter below does the same.
                /// </summary>
                public virtual String getLocalizedWelcomeMessage(Locale l)
                {
                        return getLocalizedText(welcomeMessage, l);
                }

		public virtual void setLocalizedWelcomeMessage(Locale l, String w)
		{
			addToHashMap(l, w, welcomeMessage);
		}

		public virtual String getDefaultFooterMessage()
		{
			return getLocalizedText(footerMessage, defaultCustomTextLocale, null);
		}

		public virtual String getLocalizedFooterMessage(Locale l)
		{
			return getLocalizedText(footerMessage, l);
		}

		public virtual void setLocalizedFooterMessage(Locale l, String w)
		{
			addToHashMap(l, w, footerMessage);
		}

		public virtual String getDefaultLoginTitle()
		{
			return getLocalizedText(loginTitle, defaultCustomTextLocale, null);
		}

		public virtual void setLocalizedLoginTitle(Locale l, String w)
		{
			addToHashMap(l, w, loginTitle);
		}

		public virtual String getLocalizedLoginTitle(Locale l)
		{
			return getLocalizedText(loginTitle, l);
		}

		public virtual String getDefaultLoginSysMessage()
		{
			return getLocalizedText(loginSysMessage, defaultCustomTextLocale, null);
		}

		public virtual String getLocalizedLoginSysMessage(Locale l)
		{
			return getLocalizedText(loginSysMessage, l);
		}

		public virtual void setLocalizedLoginSysMessage(Locale l, String w)
		{
			addToHashMap(l, w, loginSysMessage);
		}

		public virtual String getDefaultAppSysMessage()
		{
			return getLocalizedText(appSysMessage, defaultCustomTextLocale, null);
		}

		public virtual String getLocalizedAppSysMessage(Locale l)
		{
			return getLocalizedText(appSysMessage, l);
		}

		public virtual void setLocalizedAppSysMessage(Locale l, String w)
		{
			addToHashMap(l, w, appSysMessage);
		}

		public virtual String getDefaultAppWelcomeMessage()
		{
			return getLocalizedText(appWelcomeMessage, defaultCustomTextLocale, null);
		}

		public virtual String getLocalizedAppWelcomeMessage(Locale l)
		{
			return getLocalizedText(appWelcomeMessage, l);
		}

		public virtual void setLocalizedAppWelcomeMessage(Locale l, String w)
		{
			addToHashMap(l, w, appWelcomeMessage);
		}

		public virtual String getDefaultPreLoginMessageTitle()
		{
			return getLocalizedText(preLoginMessageTitle, defaultCustomTextLocale, null);
		}

		public virtual String getLocalizedPreLoginMessageTitle(Locale l)
		{
			return getLocalizedText(preLoginMessageTitle, l);
		}

		public virtual void setLocalizedPreLoginMessageTitle(Locale l, String w)
		{
			addToHashMap(l, w, preLoginMessageTitle);
		}

		public virtual String getDefaultPreLoginMessageText()
		{
			return getLocalizedText(preLoginMessageText, defaultCustomTextLocale, null);
		}

		public virtual String getLocalizedPreLoginMessageText(Locale l)
		{
			return getLocalizedText(preLoginMessageText, l);
		}

		public virtual void setLocalizedPreLoginMessageText(Locale l, String w)
		{
			addToHashMap(l, w, preLoginMessageText);
		}
		
		public virtual String getDefaultPreLoginMessageButton()
		{
			return getLocalizedText(preLoginMessageButton, defaultCustomTextLocale, null);
		}

		public virtual String getLocalizedPreLoginMessageButton(Locale l)
		{
			return getLocalizedText(preLoginMessageButton, l);
		}

		public virtual void setLocalizedPreLoginMessageButton(Locale l, String w)
		{
			addToHashMap(l, w, preLoginMessageButton);
		}

		/// <summary>
		/// The tab's inner map is created on first use, so all locales of one tab share it; setting
		/// the same tab and locale again replaces the title.
		/// </summary>
		public virtual void setLocalizedTabTitle(Locale l, String tabName, String tabTitle)
		{
			HashMap tabMap = (HashMap)tabTitles.get(tabName);
			if (tabMap == null)
			{
				tabMap = new HashMap();
				tabTitles.put(tabName, tabMap);
			}
			addToHashMap(l, tabTitle, tabMap);
		}

		public virtual String getLocalizedTabTitle(String tabName, Locale l)
		{
			// An unknown tab name returns null before the locale is checked, so a null locale
			// throws only for tabs that already have titles.
			HashMap tabMap = (HashMap)tabTitles.get(tabName);
			if (tabMap == null)
			{
				return null;
			}
			return getLocalizedText(tabMap, l);
		}

		/// <summary>
		/// Rejects a null locale and a null text with the same exception, so no per-locale map
		/// holds a null, and a null from get always means "not set".
		/// </summary>
		private static void addToHashMap(Locale l, String w, Map map)
		{
			if (l == null || w == null)
			{
				throw new java.lang.IllegalArgumentException("Locale cannot be null");
			}
			map.put(l, w);
		}

		private String getLocalizedText(Map localeMap, Locale locale)
		{
			if (locale == null)
			{
				throw new java.lang.IllegalArgumentException("Locale cannot be null");
			}
			return getLocalizedText(localeMap, locale, defaultCustomTextLocale);
		}

		private String getLocalizedText(Map localeMap, Locale locale, Locale defaultLocale)
		{
			if (localeMap == null)
			{
				throw new java.lang.IllegalArgumentException("localeMap cannot be null");
			}

			// Example with default en_US: a request for fr_CA tries fr_CA, then fr, then en_US,
			// then en, and the first text found wins.
			String locText = getTextForLocale(localeMap, locale);
			if (locText == null)
			{
				locText = getTextForLocale(localeMap, defaultLocale);
			}
			return locText;
		}

		private String getTextForLocale(Map localeMap, Locale locale)
		{
			Object locText = null;

			if (localeMap != null && locale != null)
			{
				locText = localeMap.get(locale);
				bool variantNotEmpty = ((locale.getVariant() != null) && !("".Equals(locale.getVariant()))) ? true : false;
				bool countryNotEmpty = ((locale.getCountry() != null) && !("".Equals(locale.getCountry()))) ? true : false;

				if (locText == null)
				{
					// With a variant, drop it and try language plus country; if the country is
					// empty too, this becomes a language-only key.
					if (variantNotEmpty)
					{
						locText = localeMap.get(new Locale(locale.getLanguage(), locale.getCountry(), ""));
					}
				}
				if (locText == null)
				{
					// Only a non-empty country triggers the language-only try, so a plain language
					// locale such as fr is looked up once.
					if (countryNotEmpty)
					{
						locText = localeMap.get(new Locale(locale.getLanguage(), ""));
					}
				}
			}

			// The cast holds because addToHashMap is the only writer and it stores strings.
			return (String)locText;
		}
	}
}

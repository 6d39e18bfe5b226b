using System;
using System.Collections.Generic;

namespace com.obrotro.wing.util
{
    /// <summary>
    /// Asks each factory in turn and takes the first text found, keeping it for later requests
    /// of the same key and locale. Keys that no factory holds are asked again each time.
    /// </summary>
    public class CachedChainedResourceBundleFactory : ResourceBundleFactory
    {
        private readonly ResourceBundleFactory[] factories;
        private readonly Dictionary<(string, string), string> cache = new Dictionary<(string, string), string>();

        public CachedChainedResourceBundleFactory(ResourceBundleFactory[] factories)
        {
            this.factories = factories;
        }

        public virtual string getString(string key, java.util.Locale locale)
        {
            (string, string) cacheKey = (key, locale == null ? null : locale.ToString());
            lock (cache)
            {
                string cached;
                if (cache.TryGetValue(cacheKey, out cached))
                {
                    return cached;
                }
            }
            foreach (ResourceBundleFactory factory in factories)
            {
                string text = factory.getString(key, locale);
                if (text != null)
                {
                    lock (cache)
                    {
                        cache[cacheKey] = text;
                    }
                    return text;
                }
            }
            return null;
        }
    }
}

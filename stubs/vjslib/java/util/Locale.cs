// Stand-in for the Visual J# class library (vjslib): java.util.Locale, a language, country and variant equal by value.
namespace java.util
{
    public sealed class Locale
    {
        public static readonly Locale ENGLISH = new Locale("en", "");

        private readonly string language;
        private readonly string country;
        private readonly string variant;

        public Locale(string language, string country) : this(language, country, "") { }

        public Locale(string language, string country, string variant)
        {
            this.language = language.ToLowerInvariant();
            this.country = country.ToUpperInvariant();
            this.variant = variant;
        }

        public string getLanguage() { return language; }

        public string getCountry() { return country; }

        public string getVariant() { return variant; }

        public override bool Equals(object o)
        {
            Locale other = o as Locale;
            return other != null && other.language == language && other.country == country && other.variant == variant;
        }

        public override int GetHashCode() { return ToString().GetHashCode(); }

        // Java's form: "en", "en_US", "en_US_WIN", "en__WIN".
        public override string ToString()
        {
            if (country.Length == 0 && variant.Length == 0) return language;
            return language + "_" + country + (variant.Length == 0 ? "" : "_" + variant);
        }
    }
}

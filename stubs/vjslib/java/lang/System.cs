// Stand-in for the Visual J# class library (vjslib): the two java.lang.System calls that src/ makes.
namespace java.lang
{
    public static class System
    {
        public static long currentTimeMillis() { return global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }

        // Only "os.name" is known here; every other key gives the default.
        public static string getProperty(string key, string def)
        {
            if (key == "os.name")
            {
                return global::System.Runtime.InteropServices.RuntimeInformation.OSDescription;
            }
            return def;
        }
    }
}

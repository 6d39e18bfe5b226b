using System;

namespace com.obrotro.wing.util
{
    public static class FileNames
    {
        /// <summary>
        /// True when the file name ends with the extension after a dot, ignoring case: "a.MSI" has
        /// the extension "msi" (also given as ".msi").
        /// </summary>
        public static bool hasExtension(string filename, string extension)
        {
            string suffix = extension.StartsWith(".", StringComparison.Ordinal) ? extension : "." + extension;
            return filename.EndsWith(suffix, StringComparison.OrdinalIgnoreCase);
        }
    }
}

using System;

namespace com.obrotro.wi.util
{
    /// <summary>
    /// A version of dotted (or otherwise delimited) non-negative numbers, such as "11.100" or
    /// "10,0,52". Two versions are equal when their numbers are; the text is written back with
    /// the delimiter it was read with.
    /// </summary>
    public class VersionNumber
    {
        private const char DEFAULT_DELIMITER = '.';

        private readonly int[] components;
        private readonly char delimiter;

        public VersionNumber(string version) : this(version, DEFAULT_DELIMITER)
        {
        }

        /// <summary>
        /// Throws java.lang.NumberFormatException for null text, an empty part ("1..2") or a part
        /// that is not a decimal number ("1.x").
        /// </summary>
        public VersionNumber(string version, char delimiter)
        {
            if (version == null)
            {
                throw new java.lang.NumberFormatException("null");
            }
            string[] parts = version.Split(delimiter);
            components = new int[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!int.TryParse(parts[i], System.Globalization.NumberStyles.None,
                        System.Globalization.CultureInfo.InvariantCulture, out components[i]))
                {
                    throw new java.lang.NumberFormatException(version);
                }
            }
            this.delimiter = delimiter;
        }

        public virtual int getComponentCount()
        {
            return components.Length;
        }

        public override bool Equals(object obj)
        {
            VersionNumber other = obj as VersionNumber;
            if (other == null || other.components.Length != components.Length)
            {
                return false;
            }
            for (int i = 0; i < components.Length; i++)
            {
                if (other.components[i] != components[i])
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            int result = 1;
            foreach (int c in components)
            {
                result = 31 * result + c;
            }
            return result;
        }

        public override string ToString()
        {
            return string.Join(delimiter.ToString(), components);
        }
    }
}

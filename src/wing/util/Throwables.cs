using System;

namespace com.obrotro.wing.util
{
    public static class Throwables
    {
        /// <summary>
        /// Like Java's printStackTrace: the throwable's text (class name and message), its stack
        /// trace, then "Caused by: " and the same for each cause.
        /// </summary>
        public static string getStackTrace(java.lang.Throwable t)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (Exception e = t; e != null; e = e.InnerException)
            {
                if (e != t)
                {
                    sb.Append("Caused by: ");
                }
                // A .NET exception's own ToString would repeat its stack trace.
                sb.Append(e is java.lang.Throwable ? e.ToString() : e.GetType().FullName + ": " + e.Message);
                sb.Append(Environment.NewLine);
                if (e.StackTrace != null)
                {
                    sb.Append(e.StackTrace).Append(Environment.NewLine);
                }
            }
            return sb.ToString();
        }
    }
}

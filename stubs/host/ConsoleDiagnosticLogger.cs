// Stand-in for the web host's diagnostic log (the DiagnosticLogger that the web layer hands the
// back end): writes each entry to the console.
using System;
using System.Collections.Generic;
using com.obrotro.wing;
using com.obrotro.wing.util;

namespace host
{
    /// <summary>
    /// Each entry is one line, "Type: text", followed by " [exception type: message]" when there
    /// is an exception. The lines are also kept, in order, in getEntries().
    /// </summary>
    public class ConsoleDiagnosticLogger : DiagnosticLogger
    {
        private readonly List<string> entries = new List<string>();

        public void log(MessageType type, LocalizableString message, java.lang.Throwable t)
        {
            string line = type + ": " + message;
            if (t != null)
            {
                line = line + " [" + t.GetType().FullName + ": " + t.Message + "]";
            }
            lock (entries)
            {
                entries.Add(line);
            }
            Console.WriteLine(line);
        }

        public void log(MessageType type, LocalizableString message)
        {
            log(type, message, null);
        }

        public List<string> getEntries()
        {
            lock (entries)
            {
                return new List<string>(entries);
            }
        }
    }
}

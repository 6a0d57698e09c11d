/*
 * Appends local time, message and exception text as one line to ZENTEVEL.log in the base
 * directory.
 */
using System;
using System.IO;

namespace ZENTEVEL.Utilities
{
    public static class SystemMessaging
    {
        public static void WriteToLog(string message, Exception error)
        {
            File.AppendAllText(Path.Combine(AppContext.BaseDirectory, "ZENTEVEL.log"), $"{DateTime.Now} {message} {error.Message}\n");
        }
    }
}

/*
 * Both overloads end in one append of the line "time Class.method: message"; the exception
 * overload adds only ex.Message, after " - ", not the stack trace.
 */
using System;
using System.IO;

namespace ChannelLibrary
{
    /// <summary>
    /// Appends dated error lines to error.log beside the program.
    /// </summary>
    public static class WriteToLog
    {
        public static void WriteError(string className, string method, string message)
        {
            // AppendAllText creates error.log when it is missing; a failed write throws to the
            // caller.
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log"),
                String.Format("{0:yyyy-MM-dd HH:mm:ss} {1}.{2}: {3}{4}", DateTime.Now, className, method, message, Environment.NewLine));
        }

        public static void WriteError(string className, string method, string message, Exception ex)
        {
            WriteError(className, method, message + " - " + ex.Message);
        }
    }
}

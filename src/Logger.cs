using System;
using System.Diagnostics;
using System.IO;

namespace PriveTra
{
    public static class Logger
    {
        private static String DateFormat = "M/d/yy HH:mm:ss";

        public static void CreateListener(string path)
        {
            TextWriterTraceListener myListener = new TextWriterTraceListener(File.Create(path));
            // Debug writes to the same listeners as Trace, so adding it to both would log each line twice.
            Trace.Listeners.Add(myListener); Trace.AutoFlush = true;
        }

        private static String Timestamp()
        {
            return DateTime.Now.ToString(DateFormat) + " - ";
        }

        /// <summary>
        /// Write an informational message to the log file.
        /// </summary>
        /// <param name="message">The message to write.</param>
        /// <param name="level">The level of the message (defaults to INFO, use WARNING or CRITICAL when appropriate).</param>
        public static void WriteTrace(String message, TraceLevel level = TraceLevel.Info)
        {
            Trace.WriteLine(Timestamp() + message);
        }

        /// <summary>
        /// Write an exception message to the log file.
        /// </summary>
        /// <param name="e">The exception that occurred.</param>
        /// <param name="msgPrefix">A message describing the context of the exception.</param>
        public static void WriteError(Exception e, string msgPrefix = "ERROR: ")
        {
            Trace.WriteLine(Timestamp() + msgPrefix + e.Message);
        }


        /// <summary>
        /// Write a message to the debugger log.
        /// </summary>
        /// <param name="message">The message to write</param>
        public static void WriteDebug(String message)
        {
#if DEBUG
            Debug.WriteLine(Timestamp() + " " + message);
#endif
        }
    }
}

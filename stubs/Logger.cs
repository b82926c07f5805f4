// Stand-in for com.talvitra.logger, the maker's logging library, which no package registry serves.
// Only the members GarroRix calls: Logger.Instance, LogMessage and the STATE values. Each call
// appends one line to GarroRix.log beside the program.
using System;
using System.IO;

namespace com.talvitra.logger
{
    public sealed class Logger
    {
        public enum STATE { INFO, DEBUG, WARNING, WARNUNG, ERROR, Error, FATAL, Fatal, EXCEPTION, FREE }

        private static readonly Logger instance = new Logger();
        private readonly object lockThis = new object();

        public static Logger Instance
        {
            get { return instance; }
        }

        private readonly string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GarroRix.log");

        private Logger()
        {
        }

        public void LogMessage(object sender, STATE state, string title, string message)
        {
            string source = sender == null ? "-" : sender.GetType().Name;
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}: {3}: {4}", DateTime.Now, state, source, title, message);
            lock (lockThis)
            {
                File.AppendAllText(logFile, line + Environment.NewLine);
            }
        }
    }
}

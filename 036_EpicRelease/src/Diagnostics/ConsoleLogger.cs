using System;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Writes log lines to the console: errors and warnings to standard error, messages to standard output.
    /// </summary>
    public class ConsoleLogger : IKnowledgebaseLogger
    {
        public void WriteError(string error) => WriteError(error, 0);

        public void WriteWarning(string warning) => WriteWarning(warning, 0);

        public void WriteMessage(string message) => WriteMessage(message, 0);

        public void WriteError(string error, int id) => Console.Error.WriteLine(Format("ERROR", error, id));

        public void WriteWarning(string warning, int id) => Console.Error.WriteLine(Format("WARNING", warning, id));

        public void WriteMessage(string message, int id) => Console.Out.WriteLine(Format("INFO", message, id));

        private static string Format(string level, string text, int id) =>
            id == 0 ? $"{DateTime.Now:u} {level}: {text}" : $"{DateTime.Now:u} {level} {id}: {text}";
    }
}

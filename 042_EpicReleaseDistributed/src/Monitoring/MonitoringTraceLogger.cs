/*
 * A trace listener that adds itself to the global Trace listeners and writes each message to the
 * file whose path FileRotator currently reports. Before every write it compares that path with the
 * last one used. On a change it cleans old files, opens a new writer, and writes a header row if
 * the file is new. Every write is flushed at once, and Dispose removes the listener from Trace.
 */
using System;
using System.Diagnostics;
using System.IO;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Monitoring
{
    internal class MonitoringTraceLogger : TraceListener
    {
        public MonitoringTraceLogger(string programDataPath)
        {
            if (string.IsNullOrWhiteSpace(programDataPath)) throw new ArgumentNullException(nameof(programDataPath));

            LogDirectory = Path.Combine(programDataPath, "Log", "MonitoringTrace");
            _rotator = new FileRotator(LogDirectory, "MonitoringTrace", "yyyy-MM-dd_HH", "log");
            // This works before registration because _lastFilePath is still null, so
            // EnsureCurrentLogFile opens the first file. It must come after _rotator is assigned.
            WriteLine(string.Format("Log Start Time: {0:F}", DateTime.Now));

            // This setting is process-wide, so it affects every listener, not just this one.
            Trace.UseGlobalLock = false;
            Trace.Listeners.Add(this);
        }

        private void EnsureCurrentLogFile()
        {
            var currentFilePath = _rotator.FilePath;
            // On the first call _lastFilePath is null, so the file is always opened then.
            if (currentFilePath != _lastFilePath)
            {
                RotateLogFiles();
                InitializeLogFile(currentFilePath);
            }
        }

        private void RotateLogFiles()
        {
            var age = TimeSpan.FromDays(7);
            // 100 * 1024 * 1024 is 104,857,600 bytes; it is passed to Clean with a seven-day age.
            long size = 100 * 1024 * 1024; // 100 mb
            _rotator.Clean(age, size);
        }

        private void InitializeLogFile(string filePath)
        {
            // Checked before the writer is created, because creating it may create the file and
            // hide that it was new.
            var fileExists = File.Exists(filePath);

            _textWriter?.Dispose();
            _textWriter = new TextWriterTraceListener(filePath);
            // This must be set before the header is written: the header goes through WriteLine,
            // whose EnsureCurrentLogFile then sees a matching path and does not reopen the file.
            _lastFilePath = filePath;

            if (!fileExists)
            {
                WriteLine("Source Type: Id : \t" +
                "Ticks\t" +
                "Logged Time\t" +
                "Event\t" +
                "Closure\t" +
                "Threads\t" +
                "Start Time\t" +
                "Elapsed Time\t" +
                "Host Name\t" +
                "Metric Type\t" +
                "Attribute\t" +
                "Instance\t" +
                "Error");
            }
        }

        public override void Write(string message)
        {
            EnsureCurrentLogFile();

            _textWriter.Write(message);
            _textWriter.Flush();
        }

        public override void WriteLine(string message)
        {
            EnsureCurrentLogFile();

            _textWriter.WriteLine(message);
            _textWriter.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            // Makes a second Dispose call do nothing, so the listener is not removed twice.
            if (_disposed)
            {
                return;
            }

            Trace.Listeners.Remove(this);

            if (disposing && _textWriter != null)
            {
                _textWriter.Dispose();
                _textWriter = null;
            }

            base.Dispose(disposing);

            _disposed = true;
        }

        public string LogDirectory { get; }
        private FileRotator _rotator;
        private string _lastFilePath;
        private TextWriterTraceListener _textWriter;
        private bool _disposed;
    }
}

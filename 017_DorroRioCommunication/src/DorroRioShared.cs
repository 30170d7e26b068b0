// Types in DorroRio.* namespaces that only the DorroRio.Communication files use and no part defines, written from
// their callers. By namespace they would sit with part 013 (DorroRio); they stand here while 013 does not hold them.
using System;
using System.Diagnostics;

namespace DorroRio.Performance
{
    /// <summary>Measures one request from start to stop (EcfConnection's end-to-end timer).</summary>
    public sealed class PerformanceTimer
    {
        private readonly Stopwatch _stopwatch = new Stopwatch();

        private PerformanceTimer()
        {
        }

        public static PerformanceTimer StartNewTimer()
        {
            var timer = new PerformanceTimer();
            timer._stopwatch.Start();
            return timer;
        }

        public void Stop()
        {
            _stopwatch.Stop();
        }

        public double GetElapsedDurationMs()
        {
            return _stopwatch.Elapsed.TotalMilliseconds;
        }
    }
}

namespace DorroRio.Interfaces
{
    /// <summary>The host's reverification handshake passed through with token validation requests.</summary>
    public interface IHostReverificationRequest
    {
    }
}

namespace DorroRio.Attributes.TypingsGeneration
{
    /// <summary>Names the script file generated typings of a data class go to.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class OutputFileAttribute : Attribute
    {
        public OutputFileAttribute(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }
}

namespace DorroRio.DataTable
{
    using System.Collections;

    /// <summary>A table filled from a DataTable value the server sends: its parameters, column definitions and rows.</summary>
    public interface IDataTable
    {
        Type ColumnDefinitionListType { get; }

        Type ColumnDefinitionType { get; }

        Type RowType { get; }

        IList GetColumnDefinitions();

        void AddColumnDefinition(IDataColumn column);

        void SetParameter(string parameter, string value);

        void AddRow(IDataRow row);
    }

    /// <summary>One column definition; SetParameter answers true when the value does not fit the parameter.</summary>
    public interface IDataColumn
    {
        bool SetParameter(string parameter, string value);
    }

    public interface IDataRow
    {
        void SetColumnDefinitions(IList columns);

        void SetData(string[] values);
    }
}

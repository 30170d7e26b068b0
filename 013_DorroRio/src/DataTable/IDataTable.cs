using System;
using System.Collections;

namespace DorroRio.DataTable
{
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

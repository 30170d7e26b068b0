namespace DorroRio.Communication.Serialization
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using DorroRio.Communication.Properties;
    using DorroRio.DataTable;

    /// <summary>
    /// Serializer for IDataTable.
    /// </summary>
    internal sealed class DataTableSerializer : IValueSerializer
    {
        /// <summary>
        /// Serialize a data table.
        /// </summary>
        /// <param name="valueToSerialize">Object to serialize.</param>
        /// <param name="contextValues">Optional extra information about the serialization request.</param>
        /// <returns>Serialized data table, as a string.</returns>
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            // Serializing always yields an empty string, which the deserializer reads back as a
            // null table.
            return string.Empty;
        }

        /// <summary>
        /// Deserializes the provided serialized value.
        /// </summary>
        /// <param name="serializedValue">String representation of the value. </param>
        /// <param name="valueType">The type of the value being deserialized.</param>
        /// <param name="contextValues">Optional extra information about the deserialization request.</param>
        /// <param name="value">Output parameter, the deserialized data table.</param>
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            // Empty input clears the target to null, even if an existing table instance was passed
            // in.
            if (string.IsNullOrEmpty(serializedValue))
            {
                value = null;
                return;
            }

            // Create an instance of the table.
            ConstructorInfo valueTypeConstructor = valueType.GetConstructor(Type.EmptyTypes);
            // The parameterless constructor is checked up front even when an existing table with
            // columns will be reused and the constructor is never called.
            if (valueTypeConstructor == null)
            {
                throw new EcfSerializerException(string.Format(Resources.DataTableSerializer_TableDoesntHaveParameterlessConstructor, valueType));
            }

            IDataTable table = null;
            bool isUsingPropertyValueForTable = false;
            IList columns = null;
            ConstructorInfo columnConstructor = null;
            // A table passed in with at least one column definition is filled in place; its
            // columns are then checked against the stream instead of being created.
            if (value != null)
            {
                table = (IDataTable)value;
                columns = table.GetColumnDefinitions();
                if (columns.Count > 0)
                {
                    isUsingPropertyValueForTable = true;
                }
            }

            // Otherwise a fresh table replaces value, so any table passed in without columns is
            // discarded.
            if (!isUsingPropertyValueForTable)
            {
                table = (IDataTable)valueTypeConstructor.Invoke(Array.Empty<object>());
                value = table;

                // Create the columns, based either on the column list given to us on the table or a new one.
                if (columns == null)
                {
                    Type columnListType = table.ColumnDefinitionListType;

                    // Create an instance of the column list.
                    ConstructorInfo columnListConstructor = columnListType.GetConstructor(Type.EmptyTypes);
                    if (columnListConstructor == null)
                    {
                        throw new EcfSerializerException(string.Format(Resources.DataTableSerializer_ColumnListDoesntHaveParameterlessConstructor, valueType, columnListType));
                    }

                    columns = (IList)columnListConstructor.Invoke(Array.Empty<object>());
                }

                // Create an instance of a column.
                Type columnType = table.ColumnDefinitionType;
                columnConstructor = columnType.GetConstructor(Type.EmptyTypes);
                if (columnConstructor == null)
                {
                    throw new EcfSerializerException(string.Format(Resources.DataTableSerializer_ColumnDoesntHaveParameterlessConstructor, valueType, columnType));
                }
            }

            // Create an instance of a row.
            Type rowType = table.RowType;
            ConstructorInfo rowConstructor = rowType.GetConstructor(Type.EmptyTypes);
            if (rowConstructor == null)
            {
                throw new EcfSerializerException(string.Format(Resources.DataTableSerialzier_RowDoesntHaveParameterlessConstructor, valueType, rowType));
            }

            // One five-byte buffer is reused for every read: three flag bytes, a two-byte length,
            // single-byte lengths, or a five-byte row header.
            int serializedValuePosition = 0;
            byte[] byteArray = new byte[5];
            string[] rowValues = null;
            int columnCount = 0;
            // Column headers come first; the first record whose flag byte lacks bits 0x50 ends the
            // column section without consuming that record.
            while (serializedValuePosition < serializedValue.Length)
            {
                // Check flag byte for next column, makes sure it is an "is column name/value pair" flag.
                Connection.Windows1252Encoding.GetBytes(serializedValue, serializedValuePosition, 3, byteArray, 0);
                // The check peeks at the flags without advancing, so the record that fails it is
                // read again as a row header below.
                if ((byteArray[1] & 0x50) != 0x50)
                {
                    // Make sure the rowValues array is set up and ready to receive the row data.
                    if (isUsingPropertyValueForTable)
                    {
                        columnCount = columns.Count;
                    }

                    // The buffer has one slot per column; when the existing table is reused, its
                    // own column count is used.
                    rowValues = new string[columnCount];
                    break;
                }

                // Skip past the flags we just read and get back to the actual data.
                serializedValuePosition += 3;

                // Get the length of the column header values.
                Connection.Windows1252Encoding.GetBytes(serializedValue, serializedValuePosition, 2, byteArray, 0);
                serializedValuePosition += 2;
                // Lengths are little-endian; for example bytes 0x0A and 0x01 give 10 + 256 = 266
                // characters of column parameters.
                int columnHeaderLength = byteArray[0] + (byteArray[1] << 8);
                int columnHeaderBoundary = serializedValuePosition + columnHeaderLength;

                IDataColumn column;
                if (isUsingPropertyValueForTable)
                {
                    // The stream may not describe more columns than the reused table defines;
                    // fewer is not detected here.
                    if (columnCount >= columns.Count)
                    {
                        // There are more columns defined than we currently have (based on the passed in table column definitions).
                        throw new EcfSerializerException(string.Format(Resources.DataTableSerializer_ColumnNumberMismatch, columns.Count));
                    }

                    column = (IDataColumn)columns[columnCount];
                }
                else
                {
                    column = (IDataColumn)columnConstructor.Invoke(Array.Empty<object>());
                }

                // Loop for each parameter of this column.
                while (serializedValuePosition < columnHeaderBoundary)
                {
                    // Get the next parameter key.
                    Connection.Windows1252Encoding.GetBytes(serializedValue, serializedValuePosition++, 1, byteArray, 0);
                    // Parameter names and values each carry a one-byte length, so neither can
                    // exceed 255 characters.
                    int length = byteArray[0];
                    string columnParameter = serializedValue.Substring(serializedValuePosition, length);
                    if (string.IsNullOrEmpty(columnParameter))
                    {
                        throw new EcfSerializerException(Resources.DataTableSerializer_EmptyColumnParameterName);
                    }

                    serializedValuePosition += length;

                    // Get the next parameter value.
                    Connection.Windows1252Encoding.GetBytes(serializedValue, serializedValuePosition++, 1, byteArray, 0);
                    length = byteArray[0];
                    string parameterValue = serializedValue.Substring(serializedValuePosition, length);
                    serializedValuePosition += length;

                    try
                    {
                        // With a reused table, a column must already hold the same parameter
                        // value; a reported mismatch is raised and then wrapped by the catch
                        // below.
                        bool parameterMismatch = column.SetParameter(columnParameter, parameterValue);
                        if (isUsingPropertyValueForTable && parameterMismatch)
                        {
                            throw new EcfSerializerException(string.Format(Resources.DataTableSerializer_ColumnParameterMismatch, columnParameter, columnCount, parameterValue));
                        }
                    }
                    catch (Exception e)
                    {
                        throw new EcfSerializerException(string.Format(Resources.DataTableSerializer_SettingColumnParameterThrewException, columnParameter, parameterValue), e);
                    }
                }

                // A new column is added both to the table and to the local list that is later
                // handed to every row.
                if (!isUsingPropertyValueForTable)
                {
                    table.AddColumnDefinition(column);

                    // Also add the column to the table's column definition list we have.
                    columns.Add(column);
                }

                columnCount++;
            }

            // Now deal with the rows (either a row parameter or column value).
            int previousRowNumber = 0;
            // Starting one below previousRowNumber means the first non-append header moves the
            // count to 0 and matches, so no empty row is flushed before any data has been read.
            int binnedRowNumber = -1;

            bool hadRowValues = false;
            while (serializedValuePosition < serializedValue.Length)
            {
                // Get the 5-byte row header.
                Connection.Windows1252Encoding.GetBytes(serializedValue, serializedValuePosition, 5, byteArray, 0);
                serializedValuePosition += 5;

                // Check flag byte for whether this header introduces table parameters.
                if ((byteArray[1] & 0x60) == 0x60)
                {
                    // Row header is an indicator of a table parameter.
                    int tableParameterHeader = byteArray[3] | (byteArray[4] << 8);
                    int parameterHeaderEndPosition = serializedValuePosition + tableParameterHeader;
                    while (serializedValuePosition < parameterHeaderEndPosition)
                    {
                        // Get the next parameter key.
                        Connection.Windows1252Encoding.GetBytes(serializedValue, serializedValuePosition++, 1, byteArray, 0);
                        int length = byteArray[0];
                        string tableParameter = serializedValue.Substring(serializedValuePosition, length);
                        if (string.IsNullOrEmpty(tableParameter))
                        {
                            throw new EcfSerializerException(Resources.DataTableSerializer_EmptyTableParameterName);
                        }

                        serializedValuePosition += length;

                        // Get the next parameter value.
                        Connection.Windows1252Encoding.GetBytes(serializedValue, serializedValuePosition++, 1, byteArray, 0);
                        length = byteArray[0];
                        string parameterValue = serializedValue.Substring(serializedValuePosition, length);
                        serializedValuePosition += length;

                        try
                        {
                            table.SetParameter(tableParameter, parameterValue);
                        }
                        catch (Exception e)
                        {
                            throw new EcfSerializerException(string.Format(Resources.DataTableSerializer_SettingTableParameterThrewException, tableParameter, parameterValue), e);
                        }
                    }
                }
                else
                {
                    // Row header is an indicator of a non-empty row.
                    hadRowValues = true;
                    // Bit 0x40 of the third byte marks an append: its values continue the current
                    // row instead of starting a new one.
                    bool isAppend = (byteArray[2] & 0x40) == 0x40;
                    if (!isAppend)
                    {
                        // Not an append, so these values start a new row.
                        binnedRowNumber++;
                    }

                    // Indexes are written one-based so that zero can end a row; for example 3
                    // selects column slot 2, and 0 gives -1 and stops the loop.
                    int index = (byteArray[3] | (byteArray[4] << 8)) - 1;

                    // Is this the first index of a new row?
                    if (binnedRowNumber != previousRowNumber)
                    {
                        // Create a new row with the previous results, starting a new row.
                        IDataRow row = (IDataRow)rowConstructor.Invoke(Array.Empty<object>());
                        row.SetColumnDefinitions(columns);
                        row.SetData(rowValues);
                        table.AddRow(row);

                        // Clear out the previous results list and start a new row.
                        rowValues = new string[columnCount];
                        previousRowNumber = binnedRowNumber;
                    }

                    // Loop while we have more values in this row (i.e. while index != -1).
                    while (index != -1)
                    {
                        // Retrieve the value.
                        Connection.Windows1252Encoding.GetBytes(serializedValue, serializedValuePosition, 2, byteArray, 3);
                        serializedValuePosition += 2;
                        int length = byteArray[3] | (byteArray[4] << 8);
                        // Text is appended rather than assigned, so a value split across an append
                        // record is joined back together.
                        rowValues[index] += serializedValue.Substring(serializedValuePosition, length);
                        serializedValuePosition += length;
                        Connection.Windows1252Encoding.GetBytes(serializedValue, serializedValuePosition, 2, byteArray, 3);
                        serializedValuePosition += 2;
                        index = (byteArray[3] | (byteArray[4] << 8)) - 1;
                    }
                }
            }

            // The last row has no following header to flush it, so it is added here; a stream with
            // only table parameters adds no rows.
            if (hadRowValues && rowValues != null)
            {
                // Add in the last row of data.
                IDataRow row = (IDataRow)rowConstructor.Invoke(Array.Empty<object>());
                row.SetColumnDefinitions(columns);
                row.SetData(rowValues);
                table.AddRow(row);
            }
        }

        /// <summary>
        /// Gets whether or not this serializer supports serializing assignable types
        /// (e.g., a request containing typeof(int?) and the value 5 would be able to use
        ///  Int32Serializer if SupportsAssignableTypes is true for it).
        /// </summary>
        public bool SupportsAssignableTypes
        {
            // Types assignable to the requested table type may also be handled by this serializer.
            get
            {
                return true;
            }
        }
    }
}

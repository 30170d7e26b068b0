/*
 * Decides whether a flowsheet property column is shown. The bound value must expose an IList named
 * FlowsheetCols. The property named by the converter parameter is read by reflection from the
 * observation that Converter picks, which defaults to CollectionToLastObservableObject. A blank
 * property value collapses the column, while missing inputs or a null read keep it visible. When a
 * substitute Converter finds no observation, every row in FlowsheetCols is scanned instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

using Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    [ValueConversion(typeof(IList), typeof(Visibility))]
    public class FlowsheetPropertyPresentToVisibleConverter : IValueConverter
    {
        /// <summary>
        /// Filled lazily with CollectionToLastObservableObject on the first Convert if left null,
        /// and kept for later calls.
        /// </summary>
        public IValueConverter Converter { get; set; }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            String PropertyName = param as String;
            if (String.IsNullOrEmpty(PropertyName))
                return Visibility.Visible;

            IList Cols = ReflectionsHelpers.GetReflectionsIList(value, "FlowsheetCols");

            // The column also stays visible when the target type is not Visibility.
            if (Cols == null || targetType != typeof(Visibility))
                return Visibility.Visible;

            if (Converter == null)
                Converter = new CollectionToLastObservableObject();

            object firstObservation = Converter.Convert(value, typeof(Object), "DefaultFlowsheet", cul);
            // The row scan runs only for a substitute converter; if the default converter finds
            // nothing, the column is hidden outright.
            if (firstObservation == null && Converter.GetType() != typeof(CollectionToLastObservableObject))
            {
                if (CollectionHasProperty(Cols, PropertyName))
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
            else if (firstObservation == null)
            {
                return Visibility.Collapsed;
            }

            object readValue = ReflectionsHelpers.GetReflectionsObject(firstObservation, PropertyName);
            // A null read, as for a property the observation lacks, counts as present rather than
            // empty.
            if (readValue == null)
                return Visibility.Visible;

            // Whitespace-only text, e.g. "  ", trims to empty and collapses the column.
            if (String.IsNullOrEmpty(readValue.ToString().Trim()))
                return Visibility.Collapsed;

            return Visibility.Visible;
        }


        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Returns true at the first row whose property text is non-blank; an empty list gives
        /// false.
        /// </summary>
        private bool CollectionHasProperty(IList Cols, string PropertyName)
        {
            if (Cols == null)
                return false;

            foreach (object observation in Cols)
            {
                object readValue = ReflectionsHelpers.GetReflectionsObject(observation, PropertyName);
                if (readValue != null && !String.IsNullOrEmpty(readValue.ToString().Trim()))
                {
                    //We found a property in this row.
                    return true;
                }
            }

            return false;
        }
    }
}

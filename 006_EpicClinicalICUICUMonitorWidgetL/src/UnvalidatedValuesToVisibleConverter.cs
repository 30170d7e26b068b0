/*
 * Shows or hides content depending on whether the observation that Converter picks has an
 * isUnvalidated flag equal to the boolean parameter. Converter defaults to
 * CollectionToLastObservableObject over the bound value. Missing inputs, a missing property or a
 * non-bool property value leave the content visible, and no observation hides it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Data;

using Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    [ValueConversion(typeof(IList), typeof(Visibility))]
    public class UnvalidatedValuesToVisibleConverter : IValueConverter
    {
        /// <summary>
        /// Created lazily on the first Convert if unset, and then reused.
        /// </summary>
        public IValueConverter Converter { get; set; }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            bool paramIsUnvalidated;

            // The parameter must parse as "True" or "False"; anything else keeps the element
            // visible.
            if (ReflectionsHelpers.GetReflectionsIList(value, "FlowsheetCols") == null ||
                targetType != typeof(Visibility) ||
                param == null ||
                !Boolean.TryParse(param.ToString(), out paramIsUnvalidated))
            {
                return Visibility.Visible;
            }

            if (Converter == null)
                Converter = new CollectionToLastObservableObject();

            //get last observation
            object firstObservation = Converter.Convert(value, typeof(Object), "DefaultFlowsheet", cul);

            if (firstObservation == null)
                return Visibility.Collapsed;

            PropertyInfo propInfo = firstObservation.GetType().GetProperty("isUnvalidated");
            if (propInfo == null)
                return Visibility.Visible; //The property doesn't exist

            object readValue = propInfo.GetValue(firstObservation, null);
            if ((readValue is bool) == false)
                return Visibility.Visible; //The property wasn't set properly.

            // XOR is true when the flag and the parameter differ. A flag of true with parameter
            // "False" collapses, while true with "True" shows.
            if ((bool)readValue ^ paramIsUnvalidated)
                return Visibility.Collapsed;
            else
                return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }

        #endregion

    }
}

/*
 * Chooses a row style by passing an IsAbnormal flag and a pair of style keys to
 * BoolToStyleConverter. The flags come from the observation that Converter picks out of the bound
 * value, by default through CollectionToLastObservableObject. The parameter supplies the font-size
 * prefix of the resource keys, and "Large" is used when it is missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

using Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    [ValueConversion(typeof(IList), typeof(Style))]
    public class FlowsheetRowToStyle : IValueConverter
    {
        public IValueConverter Converter { get; set; }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        { 
            // Without a FlowsheetCols list, no style is produced.
            if (ReflectionsHelpers.GetReflectionsIList(value, "FlowsheetCols") == null)
                return null;

            string styleFontSize = param as String;
            if (String.IsNullOrEmpty(styleFontSize))
                styleFontSize = "Large";

            bool isAbnormal = false;

            // With the default prefix this gives "LargeValueAbnormal^LargeValue", and the
            // '^'-joined pair becomes the BoolToStyleConverter parameter.
            String validations = String.Format("{0}ValueAbnormal^{0}Value", styleFontSize);
            BoolToStyleConverter boolToStyleConverter = new BoolToStyleConverter();

            if (Converter == null)
                Converter = new CollectionToLastObservableObject();

            //get last observation
            object firstObservation = Converter.Convert(value, typeof(Object), "DefaultFlowsheet", cul);
            // With no observation, isAbnormal stays false and the non-significant keys are kept.
            if(firstObservation != null)
            {
                isAbnormal = ReflectionsHelpers.GetReflectionsBool(firstObservation, "IsAbnormal");
                // The significant pair replaces the keys whatever isAbnormal is, e.g.
                // "MediumValueAbnormalSignificant^MediumValueSignificant" for parameter "Medium".
                if (ReflectionsHelpers.GetReflectionsBool(firstObservation, "isSignificant"))
                    validations = String.Format("{0}ValueAbnormalSignificant^{0}ValueSignificant", styleFontSize);
            }

            return boolToStyleConverter.Convert(isAbnormal, targetType, validations, cul);
        }

        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }

        #endregion

    }
}

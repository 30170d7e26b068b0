using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System.Windows.Controls.Primitives;
using System.Data;
using System.Globalization;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    #region IntConverters
    /// <summary>
    /// The BoolToControlTemplate takes a bool value and looks up the ControlTemplate
    /// resources. If the value is true the first template value is given back, if
    /// the value is false then the last is given back.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(ControlTemplate))]
    public class BoolToControlTemplate : IValueConverter
    {
        /// <summary>
        /// Converts bool values into the correct control template for a toggle button. The value is
        /// derived from the parameter value and expressed as two names with a '^' seperator e.g. "TemplateB^TemplateA"
        /// </summary>
        /// <returns>
        /// The control template matching the value
        /// </returns>
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            // Check value and param
            var inverseParam = param as string;
            // Returns null for a parameter that is not a string or a value that is not a bool, so
            // the target gets no template.
            if (inverseParam == null || !(value is Boolean))
            {
                return null;
            }

            // Cast the value
            var condition = (Boolean)value;

            // We expect a string like "TemplateB^TemplateA" to be passed in
            var template = inverseParam.Split('^');
            // The parameter needs at least two '^'-separated names. Any beyond the second are
            // ignored.
            if (template.Length < 2)
            {
                return null;
            }

            // Return the correct Template
            if (condition)
            {
                // The lookup only searches application-level resources. A missing key or a
                // resource of another type gives null.
                return Application.Current.Resources[template[0]] as ControlTemplate;
            }
            else
            {
                return Application.Current.Resources[template[1]] as ControlTemplate;
            }
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            // The exception is returned, not thrown, so a two-way binding would receive the
            // exception object as its value.
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// The BoolToStyleConverter takes a bool value and looks up the Style
    /// resources. If the value is true the first style value is given back, if
    /// the value is false then the last is given back.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Style))]
    public class BoolToStyleConverter : IValueConverter
    {
        /// <summary>
        /// Converts bool values into the correct style. The value is
        /// derived from the parameter value and expressed as two names with a '^' seperator e.g. "StyleB^StyleA"
        /// </summary>
        /// <returns>
        /// The style matching the value
        /// </returns>
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            // Check value and param
            var inverseParam = param as string;
            // Returns null for a parameter that is not a string or a value that is not a bool.
            if (inverseParam == null || !(value is Boolean))
            {
                return null;
            }

            // Cast the value
            var condition = (Boolean)value;

            // We expect a string like "StyleB^StyleA" to be passed in
            var styles = inverseParam.Split('^');
            if (styles.Length < 2)
            {
                return null;
            }

            // Return the correct style
            if (condition)
            {
                // The true value picks the first name and false picks the second. A missing key
                // gives null.
                return Application.Current.Resources[styles[0]] as Style;
            }
            else
            {
                return Application.Current.Resources[styles[1]] as Style;
            }
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// The BoolToBrushConverter takes a bool value and looks up the Brush
    /// resources. If the value is true the first style value is given back, if
    /// the value is false then the last is given back.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Brush))]
    public class BoolToBrushConverter : IValueConverter
    {
        /// <summary>
        /// Converts bool values into the correct Brush. The value is
        /// derived from the parameter value and expressed as two names with a '^' seperator e.g. "BrushB^BrushA"
        /// </summary>
        /// <returns>
        /// The brush matching the value
        /// </returns>
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            // Check value and param
            var inverseParam = param as string;
            // Returns null for a parameter that is not a string or a value that is not a bool.
            if (inverseParam == null || !(value is Boolean))
            {
                return null;
            }

            // Cast the value
            var condition = (Boolean)value;

            // We expect a string like "BrushB^BrushA" to be passed in
            var styles = inverseParam.Split('^');
            if (styles.Length < 2)
            {
                return null;
            }

            // Return the correct Brush
            if (condition)
            {
                // A key that exists but holds something other than a Brush also gives null.
                return Application.Current.Resources[styles[0]] as Brush;
            }
            else
            {
                return Application.Current.Resources[styles[1]] as Brush;
            }
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// This converter converts boolean values to either visible, collapsed.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Style))]
    public class BoolToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converts bool values into either visible or collapsed.
        /// </summary>
        /// <returns>
        /// Visible or Collapsed
        /// </returns>
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            // Check value 
            if (!(value is Boolean))
            {
                // A non-bool value, including null, is always Collapsed, even when inversion is
                // requested.
                return Visibility.Collapsed;
            }

            var condition = (Boolean)value;

            // The parameter text "true", in any case, inverts the value. Any other parameter is
            // ignored.
            if (param != null && param.ToString().ToLower() == "true")
            {
                condition = !condition;
            }

            if (condition)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// This converter converts boolean values to either visible, hidden.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolToHiddenVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converts bool values into visibilities of visible or hidden
        /// </summary>
        /// <returns>
        /// Visible or Hidden, Collapsed if the value is not a bool
        /// </returns>
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            // Check value 
            if (!(value is Boolean))
            {
                // A non-bool value gives Collapsed, not Hidden, so it still removes the element
                // from layout.
                return Visibility.Collapsed;
            }

            var condition = (Boolean)value;

            // The parameter text "true", in any case, inverts the value before mapping false to
            // Hidden.
            if (param != null && param.ToString().ToLower() == "true")
            {
                condition = !condition;
            }

            if (condition)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Hidden;
            }
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// Converts multiple booleans into visibilities bound against
    /// </summary>
    public class BoolsToVisibilityConverter : IMultiValueConverter
    {
        /// <summary>
        /// ANDs the values passed in (ORs them if the parameter is "true") and returns the corresponding visibility
        /// </summary>
        /// <returns>
        /// Visible or Collapsed
        /// </returns>
        public object Convert(object[] values, Type targetType, object param, CultureInfo cul)
        {
            // The AND starts at true and the OR starts at false, so an empty array gives Visible
            // in AND mode and Collapsed in OR mode.
            var condition = true;
            var or = false;

            if (param != null && param.ToString().ToLower() == "true")
            {
                or = true;
                condition = false;
            }

            // A null values array throws here, because there is no null check.
            foreach (var value in values)
            {
                // Check value 
                if (!(value is Boolean))
                {
                    // Any value that is not a bool, such as DependencyProperty.UnsetValue before a
                    // binding resolves, gives Collapsed regardless of the other values.
                    return Visibility.Collapsed;
                }

                if (or)
                {
                    condition = condition || (Boolean)value;
                }
                else
                {
                    condition = condition && (Boolean)value;
                }
            }

            if (condition)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetType, object param, CultureInfo cul)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Converts multiple booleans to visibilities hidden and visible
    /// </summary>
    public class BoolsToVisibilityHiddenConverter : IMultiValueConverter
    {
        /// <summary>
        /// ANDs the values passed in (ORs them if the parameter is "true") and returns the corresponding visibility
        /// </summary>
        /// <returns>
        /// Visible or Hidden
        /// </returns>
        public object Convert(object[] values, Type targetType, object param, CultureInfo cul)
        {
            var condition = true;
            var or = false;

            if (param != null && param.ToString().ToLower() == "true")
            {
                or = true;
                condition = false;
            }

            // A null array gives Hidden. An empty array follows the starting value: Visible in AND
            // mode and Hidden in OR mode.
            if (values == null)
            {
                return Visibility.Hidden;
            }

            foreach (var value in values)
            {
                // Check value 
                if (!(value is Boolean))
                {
                    // Any value that is not a bool gives Hidden regardless of the other values.
                    return Visibility.Hidden;
                }

                if (or)
                {
                    condition = condition || (Boolean)value;
                }
                else
                {
                    condition = condition && (Boolean)value;
                }
            }

            if (condition)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Hidden;
            }
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetType, object param, CultureInfo cul)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Converter for expressions based on n parameters
    /// </summary>
    [ValueConversion(typeof(object), typeof(object))]
    public class BooleanExpressionVisibilityConverter : IMultiValueConverter
    {
        /// <summary>
        /// A static data table to help evaluate expressions
        /// </summary>
        private static DataTable _dt = new DataTable();
        
        /// <summary>
        /// Fills the values into the expression given by the parameter, evaluates it and returns the corresponding visibility
        /// </summary>
        /// <returns>
        /// Visible if the expression evaluates to true, otherwise Collapsed
        /// </returns>
        public object Convert(object[] value, Type targetType, object param, CultureInfo cul)
        {
            string expression;
            bool status = false;
            
            var numberExpression = param as NumberToExpressionConverterParameter;
            if (numberExpression != null)
            {
                expression = numberExpression.Expression;
            }
            else
            {
                expression = param as string;
            }

            // A null or empty expression leaves the status false, so the result is Collapsed.
            if (!string.IsNullOrEmpty(expression))
            {
                // Fill in the parameters
                for (int i = 0; i < value.Length; i++)
                {
                    // The placeholders are "{{0}}", "{{1}}" and so on, replaced with each value's
                    // ToString. For example "{{0}} > 5" with 7 becomes "7 > 5". Strings are
                    // inserted without quotes, and a null value becomes an empty string.
                    expression = expression.Replace("{{" + i.ToString() + "}}", System.Convert.ToString(value[i]));
                }

                try
                {
                    // A syntax error, a failed evaluation or a result that is not a bool all land
                    // in the catch and give Collapsed.
                    status = (bool)_dt.Compute(expression, string.Empty); 
                }
                catch
                {
                    // Catch all exceptions and swallow
                    status = false;
                }
            }

            if (status)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetType, object param, CultureInfo cul)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Converts a string to a string but surrounds it with parenthesis
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class StringToStringInParentheses : IValueConverter
    {
        /// <summary>
        /// Takes in a string and returns said string with parenthesis surrounding it
        /// </summary>
        /// <returns>
        /// The passed in string with '(' in front and ')' after
        /// </returns>
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            var valueString = value as string;
            
            // Null and empty strings pass through unchanged, so an empty value never shows as
            // "()".
            if (string.IsNullOrEmpty(valueString))
            {
                return valueString;
            }

            // Insert the parenthesis
            valueString = "(" + valueString.Trim() + ")";
            
            return valueString;
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// Converts bools to doubles based on param. Expects a '^' seperated value for true and false.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(int))]
    public class BoolToNumber : IValueConverter
    {
        /// <summary>
        /// Converts the boolean to a number.
        /// </summary>
        /// <returns>
        /// The number given for true or for false, 0 if the input cannot be parsed
        /// </returns>
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            if (value == null || param == null)
            {
                return 0.0;
            }

            bool val;
            // The value's text is parsed, so the string "True" works as well as a bool.
            if (!Boolean.TryParse(value.ToString(), out val))
            {
                return 0.0;
            }

            // The parameter is "trueNumber^falseNumber", for example "1^0.5". Each part is parsed
            // with the current culture.
            var valueString = param.ToString().Split('^');
            if (valueString.Length < 2)
            {
                return 0.0;
            }

            double trueNumber;
            double falseNumber;
            // If either number fails to parse, both branches give 0.0.
            if (!Double.TryParse(valueString[0], out trueNumber) || !Double.TryParse(valueString[1], out falseNumber))
            {
                return 0.0;
            }

            if (val)
            {
                return trueNumber;
            }

            return falseNumber;
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// Converts two strings to a single style
    /// </summary>
    [ValueConversion(typeof(string), typeof(Style))]
    public class StringsToStyleConverter : IValueConverter
    {
        /// <summary>
        /// Takes in a style name, prefixes it with the parameter and looks up the style resource
        /// </summary>
        /// <returns>
        /// The style resource with the combined name
        /// </returns>
        public object Convert(object value, Type targetType, object param, CultureInfo cul)
        {
            // Input that is not a string gives an empty Style rather than null.
            if (value == null || !(value is string))
            {
                return new Style();
            }

            var strStyle = (string)value;
            var preStyle = param as string;

            if (!string.IsNullOrEmpty(preStyle))
            {
                // The parameter is a prefix. For example the parameter "Cell" with the value "Red"
                // looks up the key "CellRed".
                strStyle = preStyle + strStyle;
            }
            
            // A missing key gives null.
            return Application.Current.Resources[strStyle] as Style;
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }
    #endregion

    #region Scrollviewer Event Converters
    /// <summary>
    /// The BooleanANDConverter takes a collection of boolean arguments
    /// and returns true if all of them are true
    /// </summary>
    [ValueConversion(typeof(bool), typeof(int))]
    public class BooleanANDConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts the collection of objects into a singular boolean result.
        /// The values are ANDed together to produce the result.
        /// </summary>
        /// <returns>
        /// The AND of all the objects
        /// </returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var condition = true;
            // A null array throws. A non-bool or null element gives false. An empty array gives
            // true.
            foreach (var boolObj in values)
            {
                if (!(boolObj is bool) || !((bool)boolObj))
                {
                    condition = false;
                }
            }
            return condition;
        }

        /// <summary>
        /// The method is not going to be implemented.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    #endregion

    #region New Nurse Station Converters
    /// <summary>
    /// Converts multiple scrollviewer parameter values into a single Visibility value for the scroll bars.
    /// </summary>
    public class ScrollViewerPropertiesToVisibility : IMultiValueConverter
    {
        /// <summary>
        /// Converts multiple scrollviewer parameter values into a single visibility value for the scroll bars.
        /// </summary>
        /// <param name="values">Array of values: Visibility, ExtentWidth/Height, and ViewportWidth/Height in that order (to properly determine horizontal/vertical scrolling)</param>
        /// <param name="targetType">Target Type</param>
        /// <param name="param">"L" to check that the second value is not zero, or "R" to check that the second value differs from the third</param>
        /// <param name="cul">Culture to use</param>
        /// <returns>A visibility value based on the overall visibility setting of the scroll bars and the extent vs viewport.</returns>
        public object Convert(object[] values, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            // The GetType checks throw on a null element, because only the array itself is checked
            // for null.
            if (values == null || values.Length < 3 
                || values[0].GetType() != typeof(Visibility) || values[1].GetType() != typeof(double) || values[2].GetType() != typeof(double)
                || param == null)
            {
                return Visibility.Collapsed;
            }

            string horizontalOrVerticalParam = param.ToString();
            Visibility scrollVisibility = (Visibility)values[0];
            
            // Any scroll visibility other than Visible collapses the bar, whatever the extent.
            if (scrollVisibility != Visibility.Visible)
            {
                return Visibility.Collapsed;
            }

            double dynamicVisibilityValue = (double)values[1];
            switch (horizontalOrVerticalParam)
            {
                // "L" shows the bar whenever the second value is non-zero.
                case "L":
                    if (dynamicVisibilityValue != 0)
                    {
                        return Visibility.Visible;
                    }
                    break;
                // "R" shows the bar whenever the second and third values differ exactly, with no
                // tolerance.
                case "R":
                    //Using == for double is not helpful, so we will differ the double
                    double viewportValue = (double)values[2];
                    if (dynamicVisibilityValue != viewportValue)
                    {
                        return Visibility.Visible;
                    }
                    break;
            }

            //If the dynamic Visibility Value is equal to the viewport value, then there is no reason to show a scroll bar.
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Not implemented convert back.
        /// </summary>
        /// <param name="value">Not used</param>
        /// <param name="targetTypes">Not used</param>
        /// <param name="param">Not used</param>
        /// <param name="cul">Not used</param>
        /// <returns>Not implemented</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object param, System.Globalization.CultureInfo cul)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Converts multiple scrollviewer parameter values into a single boolean value for the scroll bars can scroll.
    /// </summary>
    public class ScrollViewerPropertiesToBool : IMultiValueConverter
    {
        /// <summary>
        /// Converts multiple scrollviewer parameter values into a single bool value for the scroll bars.
        /// </summary>
        /// <param name="values">Array of values: ExtentWidth/Height, and ViewportWidth/Height in that order (to properly determine horizontal/vertical scrolling)</param>
        /// <param name="targetType">Target Type</param>
        /// <param name="param">"L" to check that the first value is not zero, or "R" to check that the first value differs from the second</param>
        /// <param name="cul">Culture to use</param>
        /// <returns>A bool value based on the scroll bars can scroll value of the scroll bars and the extent vs viewport.</returns>
        public object Convert(object[] values, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            // A null element makes GetType throw.
            if (values == null || values.Length < 2
                || values[0].GetType() != typeof(double) || values[1].GetType() != typeof(double) 
                || param == null)
            {
                return false;
            }

            string horizontalOrVerticalParam = param.ToString();
            double dynamicVisibilityValue;
            // Both values are already checked to be doubles, so this parse round-trips the value
            // through text in the current culture.
            if (!double.TryParse(values[0].ToString(), out dynamicVisibilityValue))
            {
                return false;
            }

            // Same rules as the visibility version. "L" means non-zero, "R" means the two values
            // differ exactly, and any other parameter gives false.
            switch (horizontalOrVerticalParam)
            {
                case "L":
                    if (dynamicVisibilityValue != 0)
                    {
                        return true;
                    }
                    break;
                case "R":
                    //Using == for double is not helpful, so we will differ the double
                    double viewportValue;
                    if (!double.TryParse(values[1].ToString(), out viewportValue))
                    {
                        return false;
                    }
                    if (dynamicVisibilityValue != viewportValue)
                    {
                        return true;
                    }
                    break;
            }

            //If the dynamic Visibility Value is equal to the viewport value, then there is no reason to show a scroll bar.
            return false;
        }

        /// <summary>
        /// Not implemented convert back.
        /// </summary>
        /// <param name="value">Not used</param>
        /// <param name="targetTypes">Not used</param>
        /// <param name="param">Not used</param>
        /// <param name="cul">Not used</param>
        /// <returns>Not implemented</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object param, System.Globalization.CultureInfo cul)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Converter that takes in a bool and returns a ScrollBarVisibility in return
    /// </summary>
    [ValueConversion(typeof(bool), typeof(ScrollBarVisibility))]
    public class BoolToScrollBarVisibility : IValueConverter
    {
        /// <summary>
        /// Returns a ScrollBarVisibility for binding based on a boolean value
        /// </summary>
        /// <param name="value">The value to convert, expected to be a bool.  If not, we return ScrollBarVisibility.Hidden for compatibility</param>
        /// <param name="targetType">The target type</param>
        /// <param name="param">Not used</param>
        /// <param name="cul">Not used</param>
        /// <returns>ScrollBarVisibility.Auto if the value passed in is true, otherwise hidden.</returns>
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            if (value == null)
            {
                return ScrollBarVisibility.Hidden;
            }

            Boolean val;
            // A failed parse leaves the value false, so text that is not a bool gives Hidden.
            Boolean.TryParse(value.ToString(), out val);

            if (val)
            {
                return ScrollBarVisibility.Auto;
            }

            return ScrollBarVisibility.Hidden;
        }

        /// <summary>
        /// Not implemented convert back.
        /// </summary>
        /// <param name="value">Not used</param>
        /// <param name="targetType">Not used</param>
        /// <param name="param">Not used</param>
        /// <param name="cul">Not used</param>
        /// <returns>Not implemented</returns>
        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// Updates the scrollbar visibility such that it is set to collapsed normally.  However if the collapsible prop is set...
    /// Then we set the visibility to hidden - this is to avoid reflowing when it is collapsed/hidden
    /// </summary>
    public class UpdateScrollbarVisibility : IMultiValueConverter
    {
        /// <summary>
        /// Takes in the visibility (Visible/Collapsed) and a boolean as to whether it collapses or not and sets the visibility on the grid
        /// to be visible, collapsed or hidden as appropriate.
        /// </summary>
        /// <param name="values">Values: Visiblity, and Bool (for whether or not it should collapse)</param>
        /// <param name="targetType">Target Type (not used)</param>
        /// <param name="param">Visibility Comparison (not used)</param>
        /// <param name="cul">Culture Info (not used)</param>
        /// <returns>Proper Visibility for Scrolling such that it does not reflow or collapse, depending on the needs</returns>
        public object Convert(object[] values, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            if (values == null || values.Length < 2 
                || values[0].GetType() != typeof(Visibility) || values[1].GetType() != typeof(bool)
            )
            {
                return Visibility.Collapsed;
            }

            Visibility visibility = (Visibility)values[0];
            // When the flag is true, Collapsed becomes Hidden, so the bar still takes up its space
            // and the layout does not reflow. Visible and Hidden pass through unchanged.
            if ((bool)values[1])
            {
                if (visibility == Visibility.Collapsed)
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return visibility;
                }
            }

            return visibility;
        }

        /// <summary>
        /// Not implemented convert back.
        /// </summary>
        /// <param name="value">Not used</param>
        /// <param name="targetTypes">Not used</param>
        /// <param name="param">Not used</param>
        /// <param name="cul">Not used</param>
        /// <returns>Not implemented</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object param, System.Globalization.CultureInfo cul)
        {
            throw new NotSupportedException();
        }
        
    }

    /// <summary>
    /// Converter to determine the amount of time that has passed since the given time.
    /// </summary>
    public class DateTimeToLastReviewedString : IValueConverter
    {
        /// <summary>
        /// Converts the given time to a number of days, hours, minutes passed since the given time.
        /// </summary>
        /// <param name="value">Value to convert, expecting a datetime</param>
        /// <param name="targetType">Target type of the conversion, expecting a string</param>
        /// <param name="param">Not used</param>
        /// <param name="cul">Culture to use for converison</param>
        /// <returns>A string with the last reviewed time.</returns>
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            // A null value gives null. The target type must be exactly string.
            if (targetType != typeof(string) || value == null || value.GetType() != typeof(DateTime))
            {
                return null;
            }
            
            var lastModifiedTime = (DateTime)value;

            // DateTime.MinValue is the never-reviewed marker.
            if (lastModifiedTime == DateTime.MinValue)
            {
                return Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters.Properties.Resources.ScoreNeverReviewed;
            }

            // The difference is taken from TimeUtilities.Now. A future time gives negative parts,
            // which fall through to the minutes-only text.
            TimeSpan time = TimeUtilities.Now.Subtract(lastModifiedTime);

            // Only the two largest non-zero units are shown after days. For example 1 day 2 hours
            // 5 minutes gives (1, 2, 5), and 45 minutes gives just 45.
            if (time.Days > 0)
            {
                return string.Format(Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters.Properties.Resources.ScoreLastReviewedDHM, time.Days, time.Hours, time.Minutes);
            }
            else if (time.Hours > 0)
            {
                return string.Format(Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters.Properties.Resources.ScoreLastReviewedHM, time.Hours, time.Minutes);
            }
            else
            {
                return string.Format(Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters.Properties.Resources.ScoreLastReviewedM, time.Minutes);
            }
        }

        /// <summary>
        /// ConvertBack is not implemented since we do not expect to convert back to a string
        /// </summary>
        /// <param name="value">Value to convert back</param>
        /// <param name="targetType">Type to convert back</param>
        /// <param name="param">Parameter to use when converting back</param>
        /// <param name="cul">Culture to use for convert back</param>
        /// <returns>Throws NotImplementedException</returns>
        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Converter to translate a datetime to monitor time
    /// </summary>
    public class DateTimetoMonitorDateTime : IValueConverter
    {
        /// <summary>
        /// Gets or sets a value indicating whether to hide the default time
        /// </summary>
        public bool HideDefaultTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a string to prefix the date time with
        /// </summary>
        public string Prefix
        {
            get;
            set;
        }

        /// <summary>
        /// Conversion method to convert a Date Time into monitor time.
        /// </summary>
        /// <param name="value">Value to convert, expection a datetime</param>
        /// <param name="targetType">Target type of the conversion</param>
        /// <param name="param">Not used; the HideDefaultTime property decides whether or not to hide the default time.</param>
        /// <param name="cul">Culture to use for conversion</param>
        /// <returns>Formatted date time for monitor display</returns>
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            // Null gives an empty string, so no prefix is added to it.
            if (value == null)
            {
                return string.Empty;
            }

            string convertedDateTime = string.Empty;
            if (value.GetType() == typeof(DateTime))
            {
                // DateTime values are formatted by GetMonitorDate. Any other type is shown through
                // its ToString.
                convertedDateTime = TimeUtilities.GetMonitorDate((DateTime)value, HideDefaultTime, false);
            }
            else
            {
                convertedDateTime = value.ToString();
                if (HideDefaultTime)
                {
                    // For text values, hiding the default time removes every "0000" anywhere in
                    // the string.
                    convertedDateTime = convertedDateTime.Replace("0000", string.Empty);
                }
            }

            // Prefix as desired
            if (string.IsNullOrEmpty(Prefix) || string.IsNullOrEmpty(convertedDateTime))
            {
                return convertedDateTime;
            }

            return Prefix + " " + convertedDateTime;
        }

        /// <summary>
        /// ConvertBack is not implemented since we do not expect to convert back to a string
        /// </summary>
        /// <param name="value">Value to convert back</param>
        /// <param name="targetType">Type to convert back</param>
        /// <param name="param">Parameter to use when converting back</param>
        /// <param name="cul">Culture to use for convert back</param>
        /// <returns>A NotImplementedException</returns>
        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }

    /// <summary>
    /// Converter to translate a datetime to monitor time
    /// </summary>
    public class DateTimeToTime : IValueConverter
    {
        /// <summary>
        /// Conversion method to convert a Date Time into monitor time.
        /// </summary>
        /// <param name="value">Value to convert, expection a datetime</param>
        /// <param name="targetType">Target type of the conversion, expecting a string</param>
        /// <param name="param">Not used</param>
        /// <param name="cul">Culture to use for conversion</param>
        /// <returns>Formatted time for monitor display</returns>
        public object Convert(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            // A null value gives null, and the target type must be exactly string.
            if (targetType != typeof(string) || value == null || value.GetType() != typeof(DateTime))
            {
                return null;
            }

            return TimeUtilities.GetMonitorTime((DateTime)value, false);
        }

        /// <summary>
        /// ConvertBack is not implemented since we do not expect to convert back to a string
        /// </summary>
        /// <param name="value">Value to convert back</param>
        /// <param name="targetType">Type to convert back</param>
        /// <param name="param">Parameter to use when converting back</param>
        /// <param name="cul">Culture to use for convert back</param>
        /// <returns>Throws NotImplementedException</returns>
        public object ConvertBack(object value, Type targetType, object param, System.Globalization.CultureInfo cul)
        {
            throw new NotImplementedException();
        }
    }
    #endregion
}

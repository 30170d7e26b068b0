/*
 * Evaluates arithmetic expressions built from bound numbers. Placeholders in an expression string
 * are replaced with invariant-culture text of the values, and the text is evaluated with
 * DataTable.Compute. When the target type is double, the result is clamped between a minimum and a
 * maximum. The expression and limits come either from a NumberToExpressionConverterParameter or
 * from a plain string parameter, which leaves the limits unbounded. The multi-value and
 * single-value converters follow the same path, and a failure returns the target type's default
 * value.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using System.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    [ValueConversion(typeof(object), typeof(object))]
    public class NumbersToExpressionConverter : IMultiValueConverter
    {
        /// <summary>
        /// One DataTable is shared by all calls of this converter type and is used only for its
        /// Compute evaluator.
        /// </summary>
        private static DataTable _dt = new DataTable();

        #region IMultiValueConverter Members

        public object Convert(object[] value, Type targetType, Object param, System.Globalization.CultureInfo cul)
        {
            String expr;
            double MinValue, MaxValue;

            // A parameter of any other type, or null, gives a null expression and therefore the
            // default result.
            NumberToExpressionConverterParameter newParam = param as NumberToExpressionConverterParameter;

            if (newParam != null)
            {
                expr     = newParam.Expression;
                MinValue = newParam.MinValue;
                MaxValue = newParam.MaxValue;
            }
            else
            {
                expr     = param as String;
                MinValue = Double.MinValue;
                MaxValue = Double.MaxValue;
            }

            if (!String.IsNullOrEmpty(expr))
            {
                String replPattern;
                String replContent;

                // Placeholders whose index is past the last value are left unreplaced in the text.
                for (int i = 0; i < value.Length; i++)
                {
                    // Apply invariant cultured strings, because otherwise we might have trouble replacing
                    // because some languages use a comma as their decimal separator:
                    // "{0}/{1}" => "23,1/0,7" <= Wrong!!
                    if (value[i] is double)
                        replContent = ((double)value[i]).ToString(CultureInfo.InvariantCulture);
                    else if (value[i] is int)
                        replContent = ((int)value[i]).ToString(CultureInfo.InvariantCulture);
                    else
                        replContent = System.Convert.ToString(value[i], CultureInfo.InvariantCulture);

                    // The pattern is built by concatenation, not String.Format, so the braces stay
                    // doubled: the expression must contain the literal text "{{0}}", not "{0}".
                    replPattern = "{{" + i.ToString() + "}}";

                    expr = expr.Replace(replPattern, replContent);
                }

                // Only a divisor of 0 at the very end is short-circuited. "10/0" returns 0.0 even
                // when the limits exclude 0, while "10/0+1" goes on to Compute.
                try
                {
                    // Division by Zero would result in an DivideByZeroException, so we must
                    // treat it apart:
                    if (expr.EndsWith("/0"))
                        return 0.0;

                    object returnValue = _dt.Compute(expr, String.Empty);

                    double test;

                    // Clamping applies only to a double target whose result text parses. With
                    // limits 0 to 100, "{{0}}*2" and a value of 60 gives 120, which is returned as
                    // 100. Other targets get Compute's raw result object.
                    if (targetType.Equals(typeof(double)) &&
                        Double.TryParse(returnValue.ToString(), out test))
                    {
                        if (test < MinValue)
                            return MinValue;
                        else if (test > MaxValue)
                            return MaxValue;
                        else
                            return test;
                    }
                    else
                        return returnValue;

                }
                catch { }
            }

            // In case of an error, return the default value of the target type:
            if (targetType.IsValueType)
                return Activator.CreateInstance(targetType);

            // Reference-type targets get null, both after a failure and for an empty expression.
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetType, Object param, System.Globalization.CultureInfo cul)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Carries the expression and clamp limits for both converters.
    /// </summary>
    public class NumberToExpressionConverterParameter : DependencyObject
    {
        public String Expression { get; set; }
        public Double MinValue { get; set; }
        public Double MaxValue { get; set; }

        public NumberToExpressionConverterParameter(String expression, Double minValue, Double maxValue)
        {
            this.Expression = expression;
            this.MinValue   = minValue;
            this.MaxValue   = maxValue;
        }

        /// <summary>
        /// The limits are left at Double.MinValue and Double.MaxValue, so no clamping takes effect.
        /// </summary>
        public NumberToExpressionConverterParameter(String expression)
            : this(expression, Double.MinValue, Double.MaxValue)
        { }

        /// <summary>
        /// The expression is empty, so the converters return the default value until Expression is
        /// set.
        /// </summary>
        public NumberToExpressionConverterParameter()
            : this(String.Empty, Double.MinValue, Double.MaxValue)
        { }
    }


    /// <summary>
    /// Single-value counterpart that substitutes only the {{0}} placeholder.
    /// </summary>
    [ValueConversion(typeof(object), typeof(object))]
    public class NumberToExpressionConverter : IValueConverter
    {
        /// <summary>
        /// This DataTable is separate from the one used by the multi-value converter.
        /// </summary>
        private static DataTable _dt = new DataTable();

        public object Convert(object value, Type targetType, Object param, CultureInfo cul)
        {
            String expr;
            double MinValue, MaxValue;

            NumberToExpressionConverterParameter newParam = param as NumberToExpressionConverterParameter;

            if (newParam != null)
            {
                expr     = newParam.Expression;
                MinValue = newParam.MinValue;
                MaxValue = newParam.MaxValue;
            }
            else
            {
                expr     = param as String;
                MinValue = Double.MinValue;
                MaxValue = Double.MaxValue;
            }

            if (!String.IsNullOrEmpty(expr))
            {
                // Apply invariant cultured strings, because otherwise we might have trouble replacing
                // because some languages use a comma as their decimal separator:
                // "{0}/{1}" => "23,1/0,7" <= Wrong!!
                String replacement;
                // Only a double is written with the invariant culture. Other types use the current
                // culture; null becomes an empty string, whose evaluation failure the catch below
                // turns into the default value.
                if (value is double)
                    replacement = ((double)value).ToString(CultureInfo.InvariantCulture);
                else
                    replacement = System.Convert.ToString(value);
                  
                // This form has no "/0" shortcut, so such an expression is left to Compute.
                expr = expr.Replace("{{0}}", replacement);

                try
                {
                    object returnValue = _dt.Compute(expr, String.Empty);

                    double test;

                    if (targetType.Equals(typeof(double)) &&
                        Double.TryParse(returnValue.ToString(), out test))
                    {
                        if (test < MinValue)
                            return MinValue;
                        else if (test > MaxValue)
                            return MaxValue;
                        else
                            return test;
                    }
                    else
                        return returnValue;

                }
                catch { }
            }

            // In case of an error, return the default value of the target type:
            if (targetType.IsValueType)
                return Activator.CreateInstance(targetType);

            return null;
        }

        public object ConvertBack(object value, Type targetType, Object param, CultureInfo cul)
        {
            return new NotImplementedException();
        }
    }
}

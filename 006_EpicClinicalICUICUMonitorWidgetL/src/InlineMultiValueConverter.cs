/*
 * A MultiBinding that can be built in one expression from a converter and two to four child
 * bindings. The bindings are added in argument order, so they reach the converter's values array
 * by position. A converter object that is not an IMultiValueConverter leaves Converter null.
 */
using System.Windows.Data;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class InlineMultiValueConverter : MultiBinding
    {
        public InlineMultiValueConverter(object converter, BindingBase b1, BindingBase b2)
        {
            Converter = converter as IMultiValueConverter;
            Bindings.Add(b1); Bindings.Add(b2);
        }
        public InlineMultiValueConverter(object converter, BindingBase b1, BindingBase b2, BindingBase b3)
            : this(converter, b1, b2)
        { Bindings.Add(b3); }
        public InlineMultiValueConverter(object converter, BindingBase b1, BindingBase b2, BindingBase b3, BindingBase b4)
            : this(converter, b1, b2, b3)
        { Bindings.Add(b4); }
    }
}

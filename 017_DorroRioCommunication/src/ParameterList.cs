/*
 * Collects Parameter items and joins their values into one string, so a whole list can be passed
 * wherever a single Parameter is expected. The separator is either one of two fixed
 * control-character separators picked through Type, or any custom string, and Type reads back
 * which one is in use by comparing strings. Value is rebuilt from the inner list on every read and
 * cannot be set. Apart from Add and Count, the IList members are explicit and forward to the inner
 * List.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    public class ParameterList: Parameter, IList<Parameter>
    {
        private readonly List<Parameter> _list = new List<Parameter>();
        /// <summary>
        /// ResultList defines the same two separators and splits strings on them.
        /// </summary>
        private static readonly string FieldDelimiter = Convert.ToChar(0x5).ToString();
        private static readonly string SubfieldDelimiter = Convert.ToChar(0x6).ToString();
        
        /// <summary>
        /// Create a ParameterList object with the supplied type.
        /// </summary>
        /// <param name="parameterType">ParameterType to split the ParameterList by.</param>
        public ParameterList(ParameterType parameterType)
        {
            // Goes through the Type setter; Custom assigns no delimiter, so Delimiter stays null,
            // and appending null to a StringBuilder adds nothing, which joins the values with no
            // separator.
            Type = parameterType;
        }

        /// <summary>
        /// Create a ParameterList object with a custom delimiter.
        /// </summary>
        /// <param name="delimiter">Delimiter to split the ParameterList by.</param>
        public ParameterList(string delimiter)
        {
            Delimiter = delimiter;
        }

        /// <summary>
        /// Delimiter to split the parameters by.
        /// </summary>
        public string Delimiter { get; set; }

        /// <summary>
        /// Type to set the delimiter to.
        /// </summary>
        public ParameterType Type
        {
            get
            {
                // Type is worked out from Delimiter on each read, so a list built with a custom
                // delimiter equal to a fixed separator reports Field or Subfield.
                if(Delimiter == FieldDelimiter)
                {
                    return ParameterType.Field;
                }
                return Delimiter == SubfieldDelimiter ? ParameterType.Subfield : ParameterType.Custom;
            }
            set
            {
                // Custom keeps the current Delimiter, and any value outside the three named cases,
                // such as a cast integer, throws.
                switch(value)
                {
                    case ParameterType.Field:
                        Delimiter = FieldDelimiter;
                        break;
                    case ParameterType.Subfield:
                        Delimiter = SubfieldDelimiter;
                        break;
                    case ParameterType.Custom:
                        break;
                    default:
                        throw new ArgumentException(DorroRio.Communication.Properties.Resources.ParameterList_InvalidParameterType, "value");
                }
            }
        }

        /// <summary>
        /// Joins items in order with Delimiter between each pair and none at either end. A null
        /// item or null Value adds an empty string but still gets its separator: with delimiter ","
        /// and items "a", null, "b" the result is "a,,b". An empty list gives an empty string.
        /// </summary>
        public override string Value
        {
            get
            {
                var value = new StringBuilder();
                var isFirstParameter = true;

                foreach(var parameter in _list)
                {
                    if(!isFirstParameter)
                    {
                        value.Append(Delimiter);
                    }
                    if(parameter != null)
                    {
                        value.Append(parameter.Value ?? "");
                    }
                    isFirstParameter = false;
                }
                return value.ToString();
            }
            set
            {
                // Writes throw even through a Parameter reference, because the property is
                // overridden.
                throw new InvalidOperationException(DorroRio.Communication.Properties.Resources.ParameterList_UnableToSetValueProperty);
            }
        }

        /// <summary>
        /// Null and duplicate items are stored as given; a nested ParameterList adds its own joined
        /// Value.
        /// </summary>
        public void Add(Parameter item)
        {
            _list.Add(item);
        }

        
        // IList implementation
        public int Count => _list.Count;

        /// <summary>
        /// Reachable only through an IList or ICollection reference; each of these members hands
        /// the call to the inner list unchanged.
        /// </summary>
        int IList<Parameter>.IndexOf(Parameter item)
        {
            return ((IList<Parameter>)_list).IndexOf(item);
        }

        void IList<Parameter>.Insert(int index, Parameter item)
        {
            ((IList<Parameter>)_list).Insert(index, item);
        }

        void IList<Parameter>.RemoveAt(int index)
        {
            ((IList<Parameter>)_list).RemoveAt(index);
        }

        Parameter IList<Parameter>.this[int index]
        {
            get
            {
                return ((IList<Parameter>)_list)[index];
            }
            set
            {
                ((IList<Parameter>)_list)[index] = value;
            }
        }

        void ICollection<Parameter>.Clear()
        {
            ((ICollection<Parameter>)_list).Clear();
        }

        bool ICollection<Parameter>.Contains(Parameter item)
        {
            return ((ICollection<Parameter>)_list).Contains(item);
        }

        void ICollection<Parameter>.CopyTo(Parameter[] array, int arrayIndex)
        {
            ((ICollection<Parameter>)_list).CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Reports the inner List's flag, which is false, so callers may edit the list through the
        /// interface.
        /// </summary>
        bool ICollection<Parameter>.IsReadOnly => ((ICollection<Parameter>)_list).IsReadOnly;

        bool ICollection<Parameter>.Remove(Parameter item)
        {
            return ((ICollection<Parameter>)_list).Remove(item);
        }

        IEnumerator<Parameter> IEnumerable<Parameter>.GetEnumerator()
        {
            return ((IEnumerable<Parameter>)_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)_list).GetEnumerator();
        }
    }
}

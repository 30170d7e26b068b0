using DorroRio.Communication.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents a list of parameters joined into a string by a delimiter.
    /// </summary>
    public class ParameterList : Parameter, IList<Parameter>
    {
        /// <summary>
        /// Backing store; null entries are allowed and are written as empty pieces between
        /// delimiters.
        /// </summary>
        private List<Parameter> _list = new List<Parameter>();
        /// <summary>
        /// Control character 5 separates fields; it must match the delimiter ResultList uses for
        /// Field so replies and requests agree.
        /// </summary>
        private static readonly String FieldDelimiter = ((char)5).ToString();
        /// <summary>
        /// Control character 6 separates subfields; it must match ResultList's Subfield delimiter.
        /// </summary>
        private static readonly String SubfieldDelimiter = ((char)6).ToString();

        /// <summary>
        /// Initializes a new ParameterList instance with a specified parameter type.
        /// <seealso cref="ParameterType"/>
        /// </summary>
        /// <param name="parameterType">A parameter type for the ParameterList instance.</param>
        public ParameterList(ParameterType parameterType)
        {
            // Setting Type assigns the matching delimiter; a Custom type leaves Delimiter null
            // until set explicitly.
            Type = parameterType;
        }

        /// <summary>
        /// Initializes a new ParameterList instance with a specified string delimiter.
        /// </summary>
        /// <param name="delimiter">A string delimiter for the ParameterList instance.</param>
        public ParameterList(String delimiter)
        {
            // Type is then derived from this string, so passing the field or subfield character
            // makes Type report Field or Subfield.
            Delimiter = delimiter;
        }

        /// <summary>
        /// Gets or sets a string used to delimit the ParameterList.
        /// </summary>
        public String Delimiter
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of parameter list.
        /// If set to a valid ParameterType value, will set the string delimiter property to the appropriate value.
        /// </summary>
        public ParameterType Type
        {
            get
            {
                // Type is not stored; it is recomputed from Delimiter on every read, so changing
                // Delimiter changes Type.
                if (Delimiter == FieldDelimiter)
                {
                    return ParameterType.Field;
                }
                else if (Delimiter == SubfieldDelimiter)
                {
                    return ParameterType.Subfield;
                }
                else
                {
                    // Any other delimiter, including null or empty, reports Custom.
                    return ParameterType.Custom;
                }
            }
            set
            {
                switch (value)
                {
                    case ParameterType.Field:
                        Delimiter = FieldDelimiter;
                        break;

                    case ParameterType.Subfield:
                        Delimiter = SubfieldDelimiter;
                        break;

                    case ParameterType.Custom:
                        // Custom keeps whatever delimiter is already set.
                        break;

                    default:
                        // Rejects values cast from integers outside the defined enum members.
                        throw new ArgumentException(Resources.ParameterList_InvalidParameterType, "value");
                }
            }
        }

        /// <summary>
        /// Returns the values of all parameters joined by the delimiter.
        /// </summary>
        public override string Value
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The delimiter goes before every item except the first, so n items give n-1
                // delimiters.
                bool isFirstPassThrough = true;

                foreach (Parameter param in _list)
                {
                    if (!isFirstPassThrough)
                    {
                        sb.Append(Delimiter);
                    }

                    // A null item still counts as a position: list ["a", null, "b"] with delimiter
                    // "^" gives "a^^b".
                    if (param != null)
                    {
                        // An item whose own Value is null also becomes an empty piece.
                        sb.Append(param.Value ?? "");
                    }

                    isFirstPassThrough = false;
                }

                // An empty list gives an empty string. Nested ParameterLists contribute their own
                // joined Value.
                return sb.ToString();
            }
            set
            {
                // Value is always computed from the items, so assigning it, including through the
                // string conversion path, throws.
                throw new InvalidOperationException(Resources.ParameterList_UnableToSetValueProperty);
            }
        }

        /// <summary>
        /// Adds a parameter object to the end of the ParameterList.
        /// </summary>        
        /// <param name="item">The parameter to add to the ParameterList.</param>
        public void Add(Parameter item)
        {
            // Duplicates and null are accepted; order of Add is the order of pieces in Value.
            _list.Add(item);
        }

        /// <summary>
        /// Gets the number of parameters contained in the ParameterList instance.
        /// </summary>
        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// The IList members below are explicit, so they are reachable only through an
        /// IList&lt;Parameter&gt; or ICollection&lt;Parameter&gt; reference.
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

        bool ICollection<Parameter>.IsReadOnly
        {
            get { return ((ICollection<Parameter>)_list).IsReadOnly; }
        }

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

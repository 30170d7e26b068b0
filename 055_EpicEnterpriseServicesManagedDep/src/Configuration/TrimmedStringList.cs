using System;
using System.Collections;
using System.Collections.Generic;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// A list of strings that is trimmed. If the delimiter is set, than the strings are also trimmed around
    /// each instance of the delimiter within the string itself.
    /// </summary>
    [Serializable]
    public class TrimmedStringList : IList<string>
    {
        /// <summary>
        /// Left as '\0' by the default constructor, which turns off splitting on a delimiter.
        /// </summary>
        private readonly char _delimiter;

        // Use a List<string> because List is Serializable and Fully Implemented already.
        private List<string> _list = new List<string>();

        /// <summary>
        /// Default constructor
        /// </summary>
        public TrimmedStringList() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public TrimmedStringList(char delimiter)
        {
            _delimiter = delimiter;
        }

        /// <summary>
        /// Trims each piece of a delimiter separated string.
        /// </summary>
        /// <param name="str">The string</param>
        /// <param name="delimiter">The delimiter. Use '\0' or null terminator in place to not break on delimiters</param>
        /// <returns>The trimmed string</returns>
        public static String TrimEachPiece(string str, char delimiter)
        {
            // A null string comes back as null instead of throwing.
            if (str != null)
            {
                str = str.Trim();

                // For example, with ',' the string " a , b " becomes "a,b"; with '\0' only the
                // outer spaces are trimmed.
                if (delimiter != 0)
                {
                    var split = str.Split(delimiter);
                    str = split[0].Trim();
                    for (int i = 1; i < split.Length; ++i)
                    {
                        str += delimiter + split[i].Trim();
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Trims each piece of a delimiter separated string.
        /// </summary>
        /// <param name="str">The string</param>
        /// <returns>The trimmed string</returns>
        private string TrimEachPiece(string str)
        {
            return TrimEachPiece(str, _delimiter);
        }

        // Custom functions that need to trim strings are updated.
            
        #region IList<string> Functions

        /// <inheritdoc />
        public int IndexOf(string item)
        {
            // Trims the search item the same way stored items are, so an untrimmed query still
            // finds its match.
            return _list.IndexOf(TrimEachPiece(item));
        }

        /// <inheritdoc />
        public void Insert(int index, string item)
        {
            // Every path that stores a value trims it, so the list only ever holds trimmed
            // strings.
            _list.Insert(index, TrimEachPiece(item));
        }

        /// <inheritdoc />
        public void RemoveAt(int index)
        {
            _list.RemoveAt(index);
        }

        /// <inheritdoc />
        string IList<string>.this[int index]
        {
            get
            {
                // Returns the value as stored, which was trimmed when it was set.
                return _list[index];
            }
            set
            {
                _list[index] = TrimEachPiece(value);
            }
        }

        /// <inheritdoc />
        public void Add(string item)
        {
            _list.Add(TrimEachPiece(item));
        }

        /// <inheritdoc />
        public void Clear()
        {
            _list.Clear();
        }

        /// <inheritdoc />
        public bool Contains(string item)
        {
            // Trims the item first, for the same reason as IndexOf.
            return _list.Contains(TrimEachPiece(item));
        }

        /// <inheritdoc />
        public void CopyTo(string[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        /// <inheritdoc />
        public int Count
        {
            get { return _list.Count; }
        }

        /// <inheritdoc />
        bool ICollection<string>.IsReadOnly
        {
            get { return false; }
        }

        /// <inheritdoc />
        public bool Remove(string item)
        {
            // Trims the item first, so an untrimmed value still removes its stored match.
            return _list.Remove(TrimEachPiece(item));
        }

        /// <inheritdoc />
        public IEnumerator<string> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion
    }
}

using System;

namespace DorroRio.Serialization
{
    /// <summary>
    ///     Class to generate unique identifiers using the minimum necessary characters from 0-9 and a-z.
    /// </summary>
    [Serializable]
    public class CompactIdGenerator : IUniqueIdGenerator
    {
        /// <summary>
        /// The single element starts as '\0', which is below '0', so the first id from the default
        /// constructor is "0".
        /// </summary>
        private char[] _backingChars = new char[1];

        public CompactIdGenerator()
        {
        }

        public CompactIdGenerator(string startingValue)
        {
            if (string.IsNullOrEmpty(startingValue))
            {
                throw new ArgumentException(
                    "Starting value must be a string of some length",
                    "startingValue");
            }

            _backingChars = startingValue.ToCharArray();
        }

        /// <summary>
        /// The value is incremented before it is returned, so the starting value itself is never
        /// handed out: a start of "a" gives "b" first.
        /// </summary>
        public string GetNextId()
        {
            Increment(_backingChars.Length - 1);
            return new string(_backingChars);
        }

        /// <summary>
        /// Base-36 increment of the character at this place, carrying to the left. "az" becomes
        /// "b0", and "zz" becomes "000" because the added leading place starts below '0'.
        /// </summary>
        private void Increment(int place)
        {
            if (place < 0)
            {
                GrowBackingChars();
                place = 0;
            }

            char currentChar = _backingChars[place];

            if (currentChar < '0')
            {
                // We have a value below '0' in backing array so just set it to a '0' and exit
                _backingChars[place] = '0';
                return;
            }

            if (currentChar >= '9' && currentChar < 'a')
            {
                // We have a '9' or a character between '9' and 'a' so just set it to a 'a' and exit
                _backingChars[place] = 'a';
                return;
            }

            if (currentChar >= 'z')
            {
                // We have a character that needs to be wrapped to '0'
                _backingChars[place] = '0';

                // increment the character to the left
                Increment(place - 1);
                return;
            }

            _backingChars[place]++;
        }

        /// <summary>
        /// Shifts every character one place to the right, leaving '\0' at index 0, which Increment
        /// then raises to '0'.
        /// </summary>
        private void GrowBackingChars()
        {
            char[] oldArray = _backingChars;
            _backingChars = new char[_backingChars.Length + 1];

            for (int i = 0; i < oldArray.Length; i++)
            {
                // offset the values into backingChars
                _backingChars[i + 1] = oldArray[i];
            }
        }
    }
}

using System;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Generates ids for objects when serializing them in the format required for MAGIC
    /// </summary>
    [Serializable]
    public class CompactIdGenerator : IUniqueIdGenerator
    {
        /// <summary>
        /// The default holds one '\0' character, which sorts below '0', so the first id returned is
        /// "0".
        /// </summary>
        private char[] _backingChars = new char[1];

        /// <summary>
        /// Constructs an instance of this class. Ids will be numerical starting
        /// with "0", unless explicitly started with a value.
        /// </summary>
        public CompactIdGenerator()
        {
        }

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        /// <param name="startingValue">The value that will be used as a seed. Note that this value 
        /// will be incremented before the first value is returned from <see cref="GetNextId"/>. So passing "aa" means that "ab"
        /// will be the first value returned, and the second value returned will be "ac".</param>
        public CompactIdGenerator(string startingValue)
        {
            if (string.IsNullOrEmpty(startingValue))
            {
                // An empty seed is rejected because GetNextId would index an empty array.
                throw new ArgumentException("Starting value must be a string of some length", "startingValue");
            }

            _backingChars = startingValue.ToCharArray();
        }

        /// <summary>
        /// Gets the next ID. The generate is as follows:  "0","1", ... , "8", "9", "a", "b" ... "z", "00", "01", ..."zx", "zy", "zz", "000", "001", ...
        /// </summary>
        /// <returns>The next unique ID</returns>
        public string GetNextId()
        {
            Increment(_backingChars.Length - 1);
            return new string(_backingChars);
        }

        /// <summary>
        /// Increments by one the character at the specified location, and rolls the digits as needed to continue.
        /// </summary>
        /// <param name="place">The place.</param>
        private void Increment(int place)
        {
            // All digits rolled over, so a new leading place is added; for example "zz" becomes
            // "000".
            if (place < 0)
            {
                GrowBackingChars();
                // Set place to 0 to set all characters back to '0'.
                place = 0;
            }

            char current = _backingChars[place];

            // Backing chars start below '0', so if any character is less than '0' set it
            // to '0'. This will happen when the backing chars have had its length expanded
            if (current < '0')
            {
                _backingChars[place] = '0';
                return;
            }

            // Any character from '9' up to '`' moves to 'a', so ids skip the punctuation between
            // the digits and the letters.
            if (current >= '9' && current < 'a')
            {
                _backingChars[place] = 'a';
                return;
            }

            // Characters above 'z' also wrap to '0' and carry into the next place.
            if (current >= 'z')
            {
                _backingChars[place] = '0';
                Increment(place - 1);
                return;
            }

            _backingChars[place]++;
        }

        /// <summary>
        /// Increases the size of the internal character array by one. 
        /// Keeps the same order for the existing digits, and leaves the new leading digit unset.
        /// i.e. {'0','0'} grows to {'\0','0','0'}
        /// </summary>
        private void GrowBackingChars()
        {
            char[] oldBackingChars = _backingChars;
            // The new slot at index 0 holds '\0', which Increment then sets to '0'.
            _backingChars = new char[_backingChars.Length + 1];
            for (int i = 0; i < oldBackingChars.Length; i++)
            {
                _backingChars[i + 1] = oldBackingChars[i];
            }
        }
    }
}

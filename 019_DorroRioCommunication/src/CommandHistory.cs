/*
 * Keeps a bounded first-in-first-out log of command strings: Log drops the oldest entries once the
 * queue reaches its capacity, Clear empties it, and Equals compares two histories entry by entry
 * in queue order.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.Communication
{
    /// <summary>Track Commands executed</summary>
    public class CommandHistory : IEquatable<CommandHistory>
    {
        #region Public Properties

        public Queue<string> Entries { get; private set; }

        public int Count { get; internal set; }
        #endregion Public Properties

        #region Private Members

        private int _size;

        #endregion Private Members

        #region Constructors

        internal CommandHistory(int size)
        {
            _size = size;
            Entries = new Queue<string>(size);
            this.Count = 1;
        }
        #endregion Constructors

        #region Internal Methods

        internal void Log(string command)
        {
            // Evicts the oldest entries first until there is room. With size 3 and entries a, b,
            // c, logging d removes a and leaves b, c, d. A size of 0 drains the queue, so it then
            // holds only the latest command.
            while (Entries.Count > 0 && Entries.Count >= _size)
            {
                Entries.Dequeue();
            }
            Entries.Enqueue(command);
        }

        internal void Clear()
        {
            Entries.Clear();
        }
        #endregion Internal Methods
        public bool Equals(CommandHistory other)
        {
            if (Entries.Count != other.Entries.Count)
            {
                return false;
            }

            var e1 = Entries.GetEnumerator();
            var e2 = other.Entries.GetEnumerator();

            while (e1.MoveNext() && e2.MoveNext())
            {
                if (e1.Current != e2.Current)
                {
                    return false;
                }
            }
            return true;
        }
    }
}

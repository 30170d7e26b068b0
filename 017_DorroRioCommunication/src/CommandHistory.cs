using System;
using System.Collections.Generic;
using System.Linq;

namespace DorroRio.Communication
{
    /// <summary>
    /// Command history for a subspace connection.
    /// </summary>
    public class CommandHistory : IEquatable<CommandHistory>
    {
        /// <summary>
        /// Maximum number of entries kept in Entries.
        /// </summary>
        private int _size;

        /// <summary>
        /// Queue of most recent command entries.
        /// </summary>
        public Queue<string> Entries { get; private set; }

        /// <summary>
        /// Running count of command invocations for this connection.
        /// </summary>
        public int Count { get; internal set; }

        internal CommandHistory(int size)
        {
            _size = size;
            this.Entries = new Queue<string>(size);
            // Count starts at 1 and is set only from inside the assembly. Log and Clear leave it
            // unchanged.
            Count = 1;
        }

        internal void Log(string command)
        {
            // Evicts the oldest entries until there is room, so the queue holds at most _size
            // items. A size of 0 or less would drain the queue and then still add the new entry.
            while (Entries.Count > 0 && Entries.Count >= _size)
            {
                this.Entries.Dequeue();
            }
            Entries.Enqueue(command);
        }
        /// <summary>
        /// Removes only the entries. Count is left as it is.
        /// </summary>
        internal void Clear()
        {
            this.Entries.Clear();
        }

        /// <summary>
        /// Compares the Entries queue for another CommandHistory object to see if they are equal.
        /// </summary>
        /// <param name="other"></param>
        /// <returns>False if the Entries are different</returns>
        public bool Equals(CommandHistory other)
        {
            // Compares the entries in order only. Count and size are ignored, and a null other
            // throws.
            if (Entries.Count != other.Entries.Count)
            {
                return false;
            }
            var mycmds = Entries.GetEnumerator();
            var yourcmds = other.Entries.GetEnumerator();
            while (mycmds.MoveNext() && yourcmds.MoveNext())
            {
                // String comparison is ordinal and case-sensitive.
                if (mycmds.Current != yourcmds.Current)
                {
                    return false;
                }
            }
            return true;
        }
    }
}

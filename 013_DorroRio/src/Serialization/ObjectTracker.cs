/*
 * Gives each object met during a depth-first walk of an object graph a path and a sequential id
 * the first time it is seen, and keeps a stack of the objects now being visited. TryPush and Pop
 * must pair in last-in, first-out order; an object already seen is never pushed, so it must not be
 * popped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorroRio.Serialization
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal sealed class ObjectTracker
    {
        /// <summary>
        /// Next id to hand out: the first new object gets 0, the next 1, and so on.
        /// </summary>
        private int _nextReferenceId;
        private List<object> _stack = new List<object>();
        /// <summary>
        /// Kept in step with _stack, so index i holds the fragment pushed with the item at index i.
        /// </summary>
        private List<string> _stackPaths = new List<string>();
        /// <summary>
        /// Uses reference equality, so objects are tracked by identity.
        /// </summary>
        private Dictionary<object, Tuple<string, int>> _references = new Dictionary<object, Tuple<string, int>>(ReferenceComparer.Instance);

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            bool IEqualityComparer<object>.Equals(object x, object y) => ReferenceEquals(x, y);
            int IEqualityComparer<object>.GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }

        public ObjectTracker()
        {}

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool TryPush(object item, string itemPathFragment, out string referencePath, out int referenceId, out bool isCircularReference)
        {
            Tuple<string, int> existingReference;
            if (_references.TryGetValue(item, out existingReference))
            {
                referencePath = existingReference.Item1;
                referenceId = existingReference.Item2;
                // True only when the item is an ancestor still on the stack; an object already
                // visited and popped is a shared reference, not a cycle.
                isCircularReference = _stack.Exists(s => ReferenceEquals(s, item));
                return false;
            }

            _stack.Add(item);
            _stackPaths.Add(itemPathFragment);
            // The path joins every fragment on the stack, so "root", ".a" and "[0]" give
            // "root.a[0]".
            referencePath = string.Join(string.Empty, _stackPaths);
            referenceId = _nextReferenceId++;
            _references.Add(item, new Tuple<string, int>(referencePath, referenceId));
            isCircularReference = false;
            return true;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void Pop(object item)
        {
            var indexOfItemToPop = _stack.Count - 1;
            // Both operands are typed object, so this compares references.
            if (_stack[indexOfItemToPop] != item)
            {
                throw new InvalidOperationException(string.Format("Attempted to pop item at index {0} that was expected to be at top {1}.", _stack.IndexOf(item), indexOfItemToPop));
            }

            _stack.RemoveAt(indexOfItemToPop);
            _stackPaths.RemoveAt(indexOfItemToPop);
        }
    }
}

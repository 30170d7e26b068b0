using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Collections.Generic;
using System.IO.Compression;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using DorroRio.Extensions;
using static System.Reflection.BindingFlags;

namespace DorroRio.Serialization
{
    /// <summary>
    /// Event data class for a value of a lazy collection that has been created.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class ValueCreatedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs the event data.
        /// </summary>
        /// <param name="createdValue">The value that was constructed.</param>
        /// <param name="parentCollection">The collection of which the value is a member.</param>
        /// <param name="index">The index at which the value was placed.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ValueCreatedEventArgs(object createdValue, ILazyCollection parentCollection, int index)
        {
            CreatedValue = createdValue;
            ParentCollection = parentCollection;
            Index = index;
        }

        /// <summary>
        /// Gets the value that was constructed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object CreatedValue { get; private set; }
        /// <summary>
        /// Gets the collection of which the CreatedValue is a member.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ILazyCollection ParentCollection { get; private set; }
        /// <summary>
        /// Gets the index at which the value was placed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int Index { get; private set; }
    }

    /// <summary>
    /// Marks a type as supporting multiple deserialized object references being swapped to a single
    /// serialized object on serialization, so that ID references are maintained.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public sealed class ConfirmSupportsMultipleReferenceIdSerializationAttribute : Attribute
    {
        /// <summary>
        /// Constructs the attribute.
        /// </summary>
        public ConfirmSupportsMultipleReferenceIdSerializationAttribute() { }
    }

    /// <summary>
    /// Tracks objects during one serialization walk. The stack holds the current path from the
    /// root, and the references map remembers every object seen, with its first path and id.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal sealed class ObjectTracker
    {
        private int _nextReferenceId;
        private readonly List<object> _stack = new List<object>();
        private readonly List<string> _stackPaths = new List<string>();
        /// <summary>
        /// This uses reference equality, so only the same object instance is treated as one
        /// reference.
        /// </summary>
        private readonly Dictionary<object, Tuple<string, int>> _references = new Dictionary<object, Tuple<string, int>>(ReferenceComparer.Instance);

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            bool IEqualityComparer<object>.Equals(object x, object y) => ReferenceEquals(x, y);
            int IEqualityComparer<object>.GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool TryPush(object item, string itemPathFragment,
            out string referencePath, out int referenceId, out bool isCircularReference)
        {
            Tuple<string, int> previousReferenceDetails;
            // On a repeat, the first path and id are returned and nothing is pushed, so the caller
            // must not Pop. The reference is circular only while that object is still on the
            // stack, meaning it is an ancestor of the current item.
            if (_references.TryGetValue(item, out previousReferenceDetails))
            {
                referencePath = previousReferenceDetails.Item1;
                referenceId = previousReferenceDetails.Item2;
                isCircularReference = _stack.Exists(s => ReferenceEquals(s, item));
                return false;
            }

            _stack.Add(item);
            _stackPaths.Add(itemPathFragment);
            // The path joins the fragments from the root down. For example, "root", ".a" and "[2]"
            // give "root.a[2]".
            referencePath = string.Join(string.Empty, _stackPaths);
            // Ids start at 0 and are assigned in order of first visit.
            referenceId = _nextReferenceId++;
            _references.Add(item, new Tuple<string, int>(referencePath, referenceId));
            isCircularReference = false;
            return true;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void Pop(object item)
        {
            // Pops must mirror successful pushes in reverse order. The comparison is by reference,
            // and an empty stack makes the index -1, so the indexer throws.
            int lastIndex = _stack.Count - 1;
            if (_stack[lastIndex] != item)
            {
                throw new InvalidOperationException(string.Format(
                    "Attempted to pop item at index {0} that was expected to be at top {1}.",
                    _stack.IndexOf(item), lastIndex));
            }

            // The entry in _references is kept, so later visits to this object report a repeat
            // that is not circular.
            _stack.RemoveAt(lastIndex);
            _stackPaths.RemoveAt(lastIndex);
        }
    }
}

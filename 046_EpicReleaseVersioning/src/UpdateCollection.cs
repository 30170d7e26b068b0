/*
 * Holds a set of updates that callers can read but only this assembly can add to or remove from.
 * It is backed by a keyed collection whose key is an update's name, product name and locale, each
 * compared ordinally without case. Construction copies a sequence through Add, and name-based
 * removal strips entries by name, or by name and locale, parsed from one string. Equality and
 * hashing are handed to a content comparer, while ordering sorts copies of both collections and
 * compares them item by item.
 */
using Epic.Release.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
namespace Epic.Release.Versioning
{
    [Serializable]
    public sealed class UpdateCollection : ReadOnlyCollection<Update>, IEquatable<UpdateCollection>, IComparable<UpdateCollection>
    {
        /// <summary>
        /// Recovers the keyed collection handed to the base constructor, which the base exposes
        /// only as an IList; every constructor chains to the parameterless one, which always
        /// supplies it.
        /// </summary>
        private UpdateKeyedCollection _items
        {
            get
            {
                return Items as UpdateKeyedCollection;
            }
        }
        /// <summary>
        /// A null sequence yields an empty collection. Each item goes through the keyed Add, so two
        /// updates sharing name, product and locale (ignoring case) make KeyedCollection throw an
        /// ArgumentException.
        /// </summary>
        public UpdateCollection(IEnumerable<Update> updates) : this()
        {
            if (updates == null)
            {
                return;
            }
            foreach (Update update in updates)
            {
                Add(update);
            }
        }
        public UpdateCollection() : base(new UpdateKeyedCollection())
        {
        }
        /// <summary>
        /// Matches on name alone, ignoring product, locale and case.
        /// </summary>
        public bool ContainsUpdateWithName(string name)
        {
            return _items.Any((Update update) => string.Equals(update.Name, name, StringComparison.OrdinalIgnoreCase));
        }
        internal void Add(Update item)
        {
            _items.Add(item);
        }
        /// <summary>
        /// Accepts text such as "Foo (en)". The last "(" sits at index 4, giving the name "Foo" by
        /// also dropping the one character before it. The last ")" sits at 7, so the locale length
        /// is 7-4-1 = 2, giving "en". With "(" but no ")" only the name is matched; with no "(" the
        /// whole text is the name. Returns whether anything was removed.
        /// </summary>
        internal bool RemoveAllWithNameLocale(string nameAndLocale)
        {
            int openParenIndex = nameAndLocale.LastIndexOf("(");
            int closeParenIndex = nameAndLocale.LastIndexOf(")");
            if (openParenIndex != -1)
            {
                string name = nameAndLocale.Substring(0, openParenIndex - 1);
                if (closeParenIndex != -1)
                {
                    int localeLength = closeParenIndex - openParenIndex - 1;
                    string locale = nameAndLocale.Substring(openParenIndex + 1, localeLength);
                    return RemoveAllWithNameLocale(name, locale) > 0;
                }
                return RemoveAllWithName(name) > 0;
            }
            return RemoveAllWithName(nameAndLocale) > 0;
        }
        private int RemoveAllWithNameLocale(string name, string locale)
        {
            int removedCount = 0;
            // Walks backward so each RemoveAt only shifts items already visited.
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                if (StringComparer.OrdinalIgnoreCase.Equals(base[i].Name, name) && StringComparer.OrdinalIgnoreCase.Equals(base[i].Locale, locale))
                {
                    _items.RemoveAt(i);
                    removedCount++;
                }
            }
            return removedCount;
        }
        private int RemoveAllWithName(string name)
        {
            int removedCount = 0;
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                if (StringComparer.OrdinalIgnoreCase.Equals(base[i].Name, name))
                {
                    _items.RemoveAt(i);
                    removedCount++;
                }
            }
            return removedCount;
        }
        /// <summary>
        /// Sorts copies so insertion order does not matter, then the first differing pair decides.
        /// If one list is a prefix of the other, the shorter ranks lower, e.g. {A} before {A, B}.
        /// </summary>
        public int CompareTo(UpdateCollection other)
        {
            if (EqualityHelper.AreReferenceEqualOrNull(this, other, out bool success))
            {
                return (success ? 0 : 1);
            }
            List<Update> thisSorted = new List<Update>(this);
            thisSorted.Sort();
            List<Update> otherSorted = new List<Update>(other);
            otherSorted.Sort();
            for (int i = 0; i < Math.Min(thisSorted.Count, otherSorted.Count); i++)
            {
                int comparison = thisSorted[i].CompareTo(otherSorted[i]);
                if (comparison > 0)
                {
                    return 1;
                }
                if (comparison < 0)
                {
                    return -1;
                }
            }
            return thisSorted.Count.CompareTo(otherSorted.Count);
        }
        public string[] ToStringArray()
        {
            return (from update in this
                    select update.ToString()).ToArray();
        }
        public static bool operator !=(UpdateCollection left, UpdateCollection right)
        {
            return !(left == right);
        }
        public static bool operator ==(UpdateCollection left, UpdateCollection right)
        {
            // The helper settles the same-reference and null cases; otherwise content Equals
            // decides.
            if (EqualityHelper.AreReferenceEqualOrNull(left, right, out bool success))
            {
                return success;
            }
            return left.Equals(right);
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as UpdateCollection);
        }
        public bool Equals(UpdateCollection other)
        {
            return CollectionContentEqualityComparer<UpdateCollection, Update>.Default.Equals(this, other);
        }
        public override int GetHashCode()
        {
            return CollectionContentEqualityComparer<UpdateCollection, Update>.Default.GetHashCode(this);
        }
        [Serializable]
        private class UpdateKeyedCollection : KeyedCollection<Tuple<string, string, string>, Update>
        {
            [Serializable]
            private class UpdateTupleComparer : EqualityComparer<Tuple<string, string, string>>
            {
                public override bool Equals(Tuple<string, string, string> x, Tuple<string, string, string> y)
                {
                    return StringComparer.OrdinalIgnoreCase.Equals(x.Item1, y.Item1) && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, x.Item2, y.Item2, true) && StringComparer.OrdinalIgnoreCase.Equals(x.Item3, y.Item3);
                }
                /// <summary>
                /// Hashes each part with the same case-insensitive comparer, so keys that differ
                /// only in case hash alike, as Equals requires.
                /// </summary>
                public override int GetHashCode(Tuple<string, string, string> obj)
                {
                    return EqualityHelper.CompositeHashCode(StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Item1), EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, obj.Item2), EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, obj.Item3));
                }
            }
            public UpdateKeyedCollection() : base(new UpdateTupleComparer())
            {
            }
            protected override Tuple<string, string, string> GetKeyForItem(Update item)
            {
                return Tuple.Create(item.Name, item.ProductName, item.Locale);
            }
        }
    }
}

namespace Epic.Clinical.ICU
{
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// ECF class that supports collection merging
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ECFObject : INotifyPropertyChanged
    {
        /// <summary>Event handler for property changed notification.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify subscribers that the specified property has changed.
        /// </summary>
        /// <param name="prop">Name of the property that changed</param>
        protected void NotifyPropertyChanged(string prop)
        {
            // The event field is checked so that raising with no subscribers does not throw a
            // NullReferenceException.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(
                    this, new PropertyChangedEventArgs(prop));
            }
        }

        #region Merge Collection

        /// <summary>
        /// Append or Replace the source collection with the merge collection
        /// </summary>
        /// <typeparam name="T">Mergeable collection datatype</typeparam>
        /// <param name="append">Append merge collection to source</param>
        /// <param name="current">Source collection</param>
        /// <param name="merge">Merge collection</param>
        /// <returns>True if maintaining time order by shifting elements</returns>
        protected bool MergeCollection<T>(
            bool append, IList<T> current, IList<T> merge)
            where T : IMerge
        {
            // DateTime.MinValue turns off clearing, because the full overload clears only when the
            // date is later than MinValue.
            return this.MergeCollection<T>(
                append, System.DateTime.MinValue, false, current, merge);
        }

        /// <summary>
        /// Append or Replace the source collection with the merge collection
        /// </summary>
        /// <typeparam name="T">Mergeable collection datatype</typeparam>
        /// <param name="append">Append merge collection to source</param>
        /// <param name="maintain">Maintain order by inserting at the correct position.
        /// False will just add to end (Faster for preordered collections)</param>
        /// <param name="current">Source collection</param>
        /// <param name="merge">Merge collection</param>
        /// <returns>True if maintaining time order by shifting elements</returns>
        protected bool MergeCollection<T>(
            bool append, bool maintain,
            IList<T> current, IList<T> merge)
            where T : IMerge
        {
            return this.MergeCollection<T>(
                append, System.DateTime.MinValue, maintain, current, merge);
        }

        /// <summary>
        /// Merge the merge collection with/in the source collection
        /// </summary>
        /// <typeparam name="T">Mergeable collection datatype</typeparam>
        /// <param name="append">Append merge collection to source</param>
        /// <param name="clear">DateTime before which to clear cached data</param>
        /// <param name="maintain">Maintain order by inserting at the correct position.
        /// False will just add to end (Faster for preordered collections)</param>
        /// <param name="current">Source collection</param>
        /// <param name="merge">Merge collection</param>
        /// <returns>True if maintaining time order by shifting elements</returns>
        protected bool MergeCollection<T>(
            bool append, System.DateTime clear, bool maintain,
            IList<T> current, IList<T> merge)
            where T : IMerge
        {
            // By default, entries that compare equal are collapsed when a reorder sort runs.
            return this.MergeCollection<T>(
                append, clear, maintain, current, merge, false);
        }

        /// <summary>
        /// Merge the merge collection with/in the source collection
        /// </summary>
        /// <typeparam name="T">Mergeable collection datatype</typeparam>
        /// <param name="append">Append merge collection to source</param>
        /// <param name="clear">DateTime before which to clear cached data</param>
        /// <param name="maintain">Maintain order by inserting at the correct position.
        /// False will just add to end (Faster for preordered collections)</param>
        /// <param name="current">Source collection</param>
        /// <param name="merge">Merge collection</param>
        /// <param name="duplicates">Will allow duplicate ordererd items</param>
        /// <returns>True if maintaining time order by shifting elements</returns>
        protected bool MergeCollection<T>(
            bool append, System.DateTime clear, bool maintain,
            IList<T> current, IList<T> merge, bool duplicates)
            where T : IMerge
        {
            // A response without the collection carries no items: a replace empties current, an
            // append adds nothing, and with no current collection there is nothing to change.
            if (merge == null)
            {
                if (!append && current != null)
                {
                    current.Clear();
                }

                return !append && maintain;
            }

            if (append)
            {
                bool reorder = false;
                // iterate over merge elements
                foreach (T i in merge)
                {
                    // if this instance already exists in the cached collection
                    // merge the properties of the i into the instance
                    if (current.IndexOf(i) >= 0)
                    {
                        T instance = current[current.IndexOf(i)];
                        // The non-short-circuit | calls Merge on every matched instance, even
                        // after reorder is already true.
                        reorder = reorder | instance.Merge(i);
                    }
                    // assumes proper ordering as iterating forward
                    else if (maintain) // if maintain order shift elements
                    {
                        bool foundPosition = false;
                        // This scans backward and inserts after the last element that is not later
                        // than i, so equal times keep their arrival order. For example, inserting
                        // 3 into 1,3,5 places it at index 2, after the existing 3.
                        for (int x = current.Count - 1; x >= 0; x--)
                        {
                            if (i.CompareTo(current[x]) >= 0)
                            {
                                current.Insert(x + 1, i);
                                i.Sort();
                                foundPosition = true;
                                break;
                            }
                        }

                        // This covers i being earlier than every element, and an empty current
                        // list.
                        if (!foundPosition)
                        {
                            current.Insert(0, i);
                            i.Sort();
                        }
                    }
                    // quick insert for ordered collections
                    else
                    {
                        // The position is not checked, so merge items must not be earlier than the
                        // current tail or the list loses its order.
                        current.Add(i);
                        i.Sort();
                    }
                }

                // Clearing applies only when T implements an interface named IClearable, looked up
                // by name, and only after all merge items are placed.
                if (clear > System.DateTime.MinValue && typeof(T).GetInterface("IClearable") != null)
                {
                    this.CollectionClear<T>(current, clear);
                }

                // A full sort runs only when an existing instance's Merge reported a change. Newly
                // added items were placed by position or appended, so they do not trigger it.
                if (reorder)
                {
                    this.QuickSort<T>(current, duplicates);
                }

                // The append path always returns false, whatever maintain is.
                return false;
            }
            else
            {
                // if replace then remove everything and add all
                current.Clear();
                // Replace empties current even when merge is empty, and keeps merge's order as
                // given.
                foreach (T i in merge)
                {
                    current.Add(i);
                    i.Sort();
                }

                // Replace returns the caller's maintain flag unchanged, without shifting anything.
                return maintain;
            }
        }

        /// <summary>
        /// Remove all data before the clear instance
        /// </summary>
        /// <typeparam name="T">Mergeable collection datatype</typeparam>
        /// <param name="coll">Source collection</param>
        /// <param name="clear">DateTime before which to clear cached data</param>
        protected void CollectionClear<T>(
            IList<T> coll, System.DateTime clear)
        {
            // This walks from the front and stops at the first entry whose ClearInstant is later
            // than clear, so it relies on ascending order. Items that do not implement IClearable
            // are skipped without stopping the walk.
            for (int i = 0; i < coll.Count; i++)
            {
                IClearable inst = coll[i] as IClearable;
                if (inst != null)
                {
                    if (clear < inst.ClearInstant())
                    {
                        break;
                    }

                    if (inst.ClearData())
                    {
                        // Stepping back re-reads the element that shifted into index i after
                        // removal.
                        coll.RemoveAt(i--);
                    }
                }
            }
        }

        /// <summary>
        /// Sort mergeable collection by the merge datetime
        /// </summary>
        /// <typeparam name="T">Mergeable collection datatype</typeparam>
        /// <param name="list">Merge collection</param>
        protected void QuickSort<T>(IList<T> list)
            where T : IMerge
        {
            this.QuickSort<T>(list, false);
        }

        /// <summary>
        /// Sort mergeable collection by the merge datetime
        /// </summary>
        /// <typeparam name="T">Mergeable collection datatype</typeparam>
        /// <param name="list">Merge collection</param>
        /// <param name="duplicates">Allow duplicate ordererd items</param>
        protected void QuickSort<T>(IList<T> list, bool duplicates)
            where T : IMerge
        {
            // With no items or one item, there is nothing to sort or de-duplicate.
            if (list == null || list.Count <= 1)
            {
                return;
            }

            bool ordered = true;
            // This notes the first adjacent pair out of order and keeps walking, removing nulls it
            // meets on the way.
            for (int i = 0; i < list.Count - 1; i++)
            {
                if (list[i] == null)
                {
                    list.RemoveAt(i);
                    i--;
                    continue;
                }

                if (ordered && list[i].CompareTo(list[i + 1]) > 0)
                {
                    ordered = false;
                }
            }

            // The loop stops one short of the end, so the last element's null check is done here.
            if (list[list.Count - 1] == null)
            {
                list.RemoveAt(list.Count - 1);
            }

            if (!ordered)
            {
                this.QuickSort<T>(list, 0, list.Count - 1);
            }

            if (!duplicates)
            {
                // Of each run of equal neighbours only the last survives. For example, times
                // 1,2a,2b,3 become 1,2b,3.
                for (int i = 0; i < list.Count - 1; i++)
                {
                    if (list[i].CompareTo(list[i + 1]) == 0)
                    {
                        list.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Actually perform the quick sort
        /// </summary>
        /// <typeparam name="T">Mergeable collection datatype</typeparam>
        /// <param name="list">Data to sort</param>
        /// <param name="left">Start index of left side of sort</param>
        /// <param name="right">End index of the right side of sort</param>
        protected void QuickSort<T>(IList<T> list, int left, int right)
            where T : IMerge
        {
            T pivot;
            int indexleft = left, indexright = right;
            // Both bounds are non-negative, so this is the midpoint rounded down. For example,
            // left 0 and right 5 give 2.
            int pivotIndex = (int)System.Math.Floor((double)(left + right) / 2);
            pivot = list[pivotIndex];

            // Switch the pivot to the beginning of the list
            list[pivotIndex] = list[left];

            // The pivot's value is held aside and a hole moves between the ends: each out-of-place
            // element is copied into the hole, and the hole ends where left meets right.
            while (left < right)
            {
                // Using >= leaves elements equal to the pivot on the right side for this pass.
                while (list[right].CompareTo(pivot) >= 0 && left < right)
                {
                    right--;
                }

                if (left < right)
                {
                    list[left++] = list[right];
                }
                while (list[left].CompareTo(pivot) <= 0 && left < right)
                {
                    left++;
                }

                if (left < right)
                {
                    list[right--] = list[left];
                }
            }

            // The pivot's final slot has every element to its left not greater and every element
            // to its right not smaller.
            list[left] = pivot;
            pivotIndex = left;
            left = indexleft;
            right = indexright;

            // Recursively quick sort the left and right sides based on the
            // new pivot point
            if (left < pivotIndex)
            {
                // The bounds are restored from the saved indices, because left and right were
                // consumed by the partition.
                this.QuickSort<T>(list, left, pivotIndex - 1);
            }

            if (right > pivotIndex)
            {
                this.QuickSort<T>(list, pivotIndex + 1, right);
            }
        }

        #endregion
    }
}

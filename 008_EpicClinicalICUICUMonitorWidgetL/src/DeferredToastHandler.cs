/*
 * Holds toasts taken off screen until they are shown again, ordered by the time they were received
 * and then by Id, so the oldest returns first. Every read and write of the sorted list happens
 * under one lock, and the change events are raised after the lock is released. Callers defer a
 * toast, pop the next one or clear the whole set, and each of these raises an Add, Remove or Reset
 * notification.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Internal helper class to handle the deferral & activation of toasts.
    /// </summary>
    internal class DeferredToastHandler : INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public int NumberDeferred { 
            get 
            {
                lock (_deferralLock)
                {
                    return _deferredToasts.Count;
                }
            }
        }

        public bool HasDeferred
        {
            get { return NumberDeferred > 0; }
        }

        /// <summary>
        /// Sort key for the deferred list: two toasts with the same TimeReceived are ordered by Id,
        /// so Ids 7 and 3 at 10:00:00 put Id 3 first.
        /// </summary>
        private class SortableIdentifier : IComparable<SortableIdentifier>
        {
            public DateTime Time;
            public long Identifier;

            public SortableIdentifier(long id, DateTime time)
            {
                Identifier = id;
                Time = time;
            }

            public int CompareTo(SortableIdentifier other)
            {
                //Sort by time first, then id
                if (Time == other.Time)
                {
                    return Identifier.CompareTo(other.Identifier);
                }
                return Time.CompareTo(other.Time);
            }
        }

        private readonly SortedList<SortableIdentifier, ToastViewModel> _deferredToasts;
        private readonly object _deferralLock = new Object();

        public DeferredToastHandler()
        {
            _deferredToasts = new SortedList<SortableIdentifier, ToastViewModel>();
        }

        public bool IsDeferred(ToastViewModel viewModel)
        {
            lock (_deferralLock)
            {
                // A new key is built for the lookup; it still matches because SortedList compares
                // keys through CompareTo, not by reference.
                return _deferredToasts.ContainsKey(new SortableIdentifier(viewModel.Id, viewModel.TimeReceived));
            }
        }

        public void DeferToast(ToastViewModel viewModelToDefer)
        {
            lock (_deferralLock)
            {
                // SortedList.Add throws ArgumentException if a toast with the same time and Id is
                // already deferred.
                _deferredToasts.Add(new SortableIdentifier(viewModelToDefer.Id, viewModelToDefer.TimeReceived), viewModelToDefer);
            }

            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, viewModelToDefer));
            }
        }
        
        public ToastViewModel PopNextDeferred()
        {
            ToastViewModel vm = null;
            lock (_deferralLock)
            {
                // HasDeferred takes the same lock again, which does not block because Monitor
                // locks are re-entrant; index 0 holds the smallest key, the oldest toast.
                if (HasDeferred)
                {
                    vm = _deferredToasts.Values[0];
                    _deferredToasts.RemoveAt(0);
                }
            }

            // On an empty list no event fires and null is returned.
            if (vm != null && CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, vm));
            }

            return vm;
        }

        public void DismissAll()
        {
            lock (_deferralLock)
            {
                _deferredToasts.Clear();
            }

            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
    }
}

/*
 * Decides which routed events become toasts on screen and manages the visible list and the
 * deferred list together. A router event first passes the blocklist, then becomes a view model, is
 * stamped with the current UTC time and is inserted at the front of ActiveToasts. A toast can be
 * moved to the deferred handler and brought back later. When a shown toast reports Closed, it is
 * cleaned up and the oldest deferred toast takes its place. Changes to either list refresh
 * TotalNumberToasts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// A wrapper for a Toast View Model to handle extra logic.
    /// specificially:
    /// - Adding & Removing toasts from the ToastLauncher's ActiveToasts collection
    /// - Persisting a minimum amount of time between toasts of the same type
    /// - Keeping track of deferred/waiting toasts
    /// - Whether we're allowed to show animations based on work station performance mode
    /// </summary>
    public class ToastLauncherViewModel : ViewModelBase
    {
        /// <summary>
        /// Newest first: ShowToast always inserts at index 0.
        /// </summary>
        public ObservableCollection<ToastViewModel> ActiveToasts { get; private set; }

        /// <summary>
        /// Applied to RTLS events in the constructor, so a matching RTLS event within five minutes
        /// of the last accepted one is dropped.
        /// </summary>
        private static readonly TimeSpan RTLSBlocklistDuration = new TimeSpan(0, 0, 5, 0); //5 minutes

        private readonly ToastBlocklistHandler _blocklistHandler;
        private readonly DeferredToastHandler _deferredHandler;

#region bindings
        public bool IsAnimatingAllowed
        {
            get { return AllowAnimations; }
        }
        public int TotalNumberToasts 
        {
            // Visible toasts plus deferred ones; a toast is in only one of the two at a time.
            get { return ActiveToasts.Count + _deferredHandler.NumberDeferred; }
        }
        private bool AllowAnimations
        {
            // Animations run only when the workstation performance mode is Normal.
            get { return AppShell.App.PerformanceMode == Utilities.WorkStationPerformanceMode.Normal; }
        }
#endregion
        public ToastLauncherViewModel()
        {
            ActiveToasts = new ObservableCollection<ToastViewModel>();

            // Both collections share one handler, so a change in either refreshes the total.
            ActiveToasts.CollectionChanged += OnCollectionChanged;
            _deferredHandler = new DeferredToastHandler();
            _deferredHandler.CollectionChanged += OnCollectionChanged;

            _blocklistHandler = new ToastBlocklistHandler();
            _blocklistHandler.SetBlocklistDuration(ToastRouterEventType.RTLS, RTLSBlocklistDuration);

            ToastRouter.Instance.OnNewRouterEvent += ToastRouter_NewRouterEvent;
        }

        /// <summary>
        /// Move and Replace leave the count unchanged, so only Add, Remove and Reset raise the
        /// notification.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Specifically notice whenever the total number changes to make sure
            // that the bindings to the visibility of the 'notification of more toasts' button is accurate.
            if (args.Action == NotifyCollectionChangedAction.Add ||
                args.Action == NotifyCollectionChangedAction.Remove ||
                args.Action == NotifyCollectionChangedAction.Reset)
            {
                Notify("TotalNumberToasts");
            }
        }

        private void ToastRouter_NewRouterEvent(object sender, ToastRouterEvent ev)
        {
            // ClearScreen removes every visible and deferred toast. Any other event is shown only
            // if the application property ToastBlocklistDisabled is true or the blocklist lets it
            // through; that property must hold a bool, because it is unboxed directly.
            if (ev.Type == ToastRouterEventType.ClearScreen)
            {
                DismissActiveToasts();
                DismissDeferredToasts();
            }
            else if ((bool)Application.Current.Properties["ToastBlocklistDisabled"] ||
                _blocklistHandler.TryPassBlocklist(ev))
            {
                // The blocklist has already recorded the event at this point, even when no view
                // model results.
                var vm = ViewModelFactory(ev);
                if (vm != null)
                {
                    FireToast(vm);
                }
            }
        }

        #region ViewModelFactory
        private ToastViewModel ViewModelFactory(ToastRouterEvent args)
        {
            if (args == null)
            {
                return null;
            }

            ToastViewModel vm = null;
            // Only RTLS events of type RTLSToastEvent produce a view model; anything else returns
            // null and is not shown.
            switch (args.Type)
            {
                case ToastRouterEventType.RTLS:
                    RTLSToastEvent rtlsEvent = args as RTLSToastEvent;
                    if (rtlsEvent != null)
                    {
                        vm = new ToastRTLSViewModel(rtlsEvent.ProviderType, 
                                                    rtlsEvent.ProviderName, 
                                                    rtlsEvent.ProviderRoles,
                                                    rtlsEvent.ProviderSpecialty,
                                                    rtlsEvent.ProviderPhotoUrl,
                                                    rtlsEvent.AutoCloseInterval,
                                                    rtlsEvent.ProviderPhotoUser,
                                                    rtlsEvent.ProviderPhotoPassword);
                    }
                    break;
                default:
                    break;
            }
            return vm;
        }
        #endregion

        #region Active Collection of Toasts
        // makes sure the same toast isn't added twice to the active list
        public void FireToast(ToastViewModel viewModel)
        {
            // IsDeferred uses the incoming TimeReceived and Id, before the new stamp below is
            // applied.
            if (ActiveToasts.Contains(viewModel) || _deferredHandler.IsDeferred(viewModel))
            {
                return;
            }

            // This time becomes part of the deferral key and is not reset when the toast is later
            // reactivated.
            viewModel.TimeReceived = TimeUtilities.UtcNow;
            ShowToast(viewModel);
        }

        public void DismissActiveToasts()
        {
            // Iterates over a copy, because CleanUpToast removes items from ActiveToasts.
            foreach (var viewModel in ActiveToasts.ToList())
            {
                CleanUpToast(viewModel);
            }
        }
        #endregion

        #region Deferral Handling
        public void DismissDeferredToasts()
        {
            _deferredHandler.DismissAll();
        }
        
        internal void DeferMostRecentlyAddedToast()
        {
            // Index 0 is the most recently shown toast.
            var viewModel = ActiveToasts.FirstOrDefault();
            if (viewModel != null)
            {
                // Hiding unsubscribes from status changes, and CleanUp is not called because the
                // toast will be shown again.
                HideToast(viewModel, false);
                _deferredHandler.DeferToast(viewModel);
            }
        }

        internal bool HasDeferredToasts()
        {
            return _deferredHandler.HasDeferred;
        }

        internal void ActivateNextDeferredToast()
        {
            // A manual activation shows the toast without animation; activation after a close
            // animates.
            ActivateNextDeferred(false);
        }

        private void ActivateNextDeferred(bool animate = true)
        {
            var viewModel = _deferredHandler.PopNextDeferred();
            if (viewModel != null)
            {
                ShowToast(viewModel, animate);
            }
        }
        #endregion

        #region ViewModel Handling
        private void ShowToast(ToastViewModel viewModelToShow, bool animate = true)
        {
            // Subscribed only while the toast is visible, so a deferred toast's status changes are
            // not handled.
            viewModelToShow.NotifyOnStatusChange += Toast_StatusChanged;
            viewModelToShow.AllowAnimations = animate && AllowAnimations;

            ActiveToasts.Insert(0, viewModelToShow);
        }

        private void HideToast(ToastViewModel viewModelToHide, bool animate = true)
        {
            viewModelToHide.NotifyOnStatusChange -= Toast_StatusChanged;
            viewModelToHide.AllowAnimations = animate && AllowAnimations;

            ActiveToasts.Remove(viewModelToHide);
        }

        private void CleanUpToast(ToastViewModel viewModelToClose, bool animate = true)
        {
            HideToast(viewModelToClose, animate);
            // HideToast runs first so the status handler is detached before the view model cleans
            // itself up.
            viewModelToClose.CleanUp();
        }
        
        private void Toast_StatusChanged(object sender, EventArgs args)
        {
            ToastViewModel viewModel = sender as ToastViewModel;
            if (viewModel != null && viewModel.Status == ToastStatus.Closed)
            {
                // Each closed toast frees one slot, and one deferred toast, if any, is shown in
                // its place.
                CleanUpToast(viewModel);
                ActivateNextDeferred();
            }
        }
        #endregion

        public override void CleanUp()
        {
            // Detaching from the router singleton stops new toasts from arriving; the singleton's
            // event would otherwise keep this view model reachable.
            ToastRouter.Instance.OnNewRouterEvent -= ToastRouter_NewRouterEvent;
        }
    }
}

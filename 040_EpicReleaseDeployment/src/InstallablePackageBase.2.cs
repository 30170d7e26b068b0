/*
 * Base class for installable packages that install, uninstall and report status through a shared
 * session. The first public call on a package opens an InstallationSession, and calls made while
 * that session is open reuse it. The session caches each package's status and records whether the
 * work is a status, install or uninstall operation. Nested packages subscribed through SubscribeTo
 * adopt the parent's session, so they share its cache and context. Errors and warnings raised
 * outside the session's context are downgraded to verbose messages. Install and Uninstall check
 * data and the cached status before calling the subclass's InstallInternal or UninstallInternal.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// An abstract implementation of the <see cref="IInstallable" /> interface.  This is intentionally geared toward
    /// an object hierarchy that has "pointers" that reference "sub-" installable components.  Each component is
    /// expected to know how to install itself, and the "master" installer drives the entire process, but
    /// relies on its sub-components that actually no how to do the work.
    /// </summary>
    public abstract class InstallablePackageBase : AutomationObservableBase, IInstallable
    {
        /// <summary>
        /// The session in effect, or null between top-level calls. It may be a session owned by a
        /// parent package.
        /// </summary>
        private InstallationSession _currentSession;

        /// <summary>
        /// Flags matched by IsInContext. All is -1, which sets every bit, so it matches any session
        /// context.
        /// </summary>
        [Flags]
        protected enum EventContexts
        {
            None = 0,
            Status = 1,
            Install = 2,
            Uninstall = 4,
            All = -1
        }

        /// <summary>
        /// Creates a message arbiter that filters messages based on context
        /// </summary>
        protected class LimitToEventContextArbiter : MessageArbiter
        {
            private EventContexts _context;
            private InstallablePackageBase _package;

            public LimitToEventContextArbiter(EventContexts context, InstallablePackageBase package)
            {
                _context = context;
                _package = package;
            }

            protected override bool ProcessError(object sender, MessageEventArgs<ErrorData> e)
            {
                return this.GetInContextOrForwardToVerboseIfOutOfContext(e);
            }

            protected override bool ProcessWarning(object sender, MessageEventArgs<ErrorData> e)
            {
                return this.GetInContextOrForwardToVerboseIfOutOfContext(e);
            }

            /// <summary>
            /// Lets the message through only when the package's session context is among this
            /// arbiter's flags. Otherwise the exception text goes out as verbose and false is
            /// returned.
            /// </summary>
            private bool GetInContextOrForwardToVerboseIfOutOfContext(MessageEventArgs<ErrorData> e)
            {
                if (_package.IsInContext(_context))
                {
                    return true;
                }

                _package.OnVerbose(e.Message.Exception.Message);
                return false;
            }
        }

        public abstract bool HasInstallData { get; }
        public abstract bool HasUninstallData { get; }
        /// <summary>
        /// Status cached by the current session. It is Unknown when there is no session or this
        /// package has no cache entry yet.
        /// </summary>
        protected InstallationStatus LastStatus
        {
            get
            {
                if (_currentSession == null)
                {
                    return InstallationStatus.Unknown;
                }

                return _currentSession.GetCachedStatus(this);
            }
        }

        /// <summary>
        /// None is returned without a session. HasFlag with a zero flag is always true, so every
        /// context counts as in context then.
        /// </summary>
        private EventContexts CurrentContext
        {
            get
            {
                if (_currentSession == null)
                {
                    return EventContexts.None;
                }

                return _currentSession.Context;
            }
        }

        /// <summary>
        /// Example: during a Status session, OnError(e, EventContexts.Install) tests
        /// Install.HasFlag(Status). 2 &amp; 1 is 0, so the error is logged only as verbose.
        /// </summary>
        protected void OnError(MessageEventArgs<ErrorData> e, EventContexts context)
        {
            if (this.IsInContext(context))
            {
                OnError(e);
            }
            else
            {
                this.OnVerbose(e.Message.Exception.Message);
            }
        }

        protected void OnWarning(MessageEventArgs<ErrorData> e, EventContexts context)
        {
            if (this.IsInContext(context))
            {
                OnWarning(e);
            }
            else
            {
                this.OnVerbose(e.Message.Exception.Message);
            }
        }

        protected void OnWarning(MessageEventArgs<string> e, EventContexts context)
        {
            if (this.IsInContext(context))
            {
                base.OnWarning(e);
            }
            else
            {
                this.OnVerbose(e);
            }
        }

        protected void OnWarning(string warning, EventContexts context)
        {
            this.OnWarning(new MessageEventArgs<string>(warning), context);
        }

        private bool IsInContext(EventContexts context)
        {
            return context.HasFlag(this.CurrentContext);
        }

        /// <summary>
        /// Within one session, GetStatus runs at most once for this package; later calls read the
        /// cache.
        /// </summary>
        InstallationStatus IInstallable.GetStatus()
        {
            using (this.StartOrContinueSession(EventContexts.Status))
            {
                return _currentSession.GetStatusOrCache(this);
            }
        }

        InstallationStatus IInstallable.Install(bool whatIf, bool isRepair)
        {
            using (this.StartOrContinueSession(EventContexts.Install))
            {
                // The status is cached before the data check, so GetStatus runs even when install
                // data is missing.
                var initialStatus = _currentSession.GetStatusOrCache(this);
                if (!this.HasInstallData)
                {
                    OnError(Knowledgebase.GetInstallDataMissing(this));
                    return LastStatus;
                }

                // Installed or Broken proceed only for a repair, and Absent or
                // InstalledInDifferentConfiguration always proceed. Unknown, Incompatible and
                // IncompatibleButInstalled return the cached status without installing.
                switch (initialStatus)
                {
                    case InstallationStatus.Installed:
                    case InstallationStatus.Broken:
                        if (!isRepair)
                        {
                            return LastStatus;
                        }
                        break;
                    case InstallationStatus.Absent:
                    case InstallationStatus.InstalledInDifferentConfiguration:
                        break;
                    default:
                        return LastStatus;
                }

                // For a what-if run, any error seen during InstallInternal returns the cached
                // pre-install status; otherwise Installed is reported without re-querying or
                // updating the cache.
                using (var errors = new ErrorObserver(this))
                {
                    InstallInternal(whatIf, isRepair);
                    if (whatIf)
                    {
                        if (errors.HasError)
                        {
                            return LastStatus;
                        }
                        return InstallationStatus.Installed;
                    }
                }
                // A real install re-queries GetStatus and overwrites the cached entry, so later
                // reads in this session see the new state.
                return _currentSession.ForceUpdateStatus(this);
            }
        }

        InstallationStatus IInstallable.Uninstall(bool whatIf)
        {
            using (this.StartOrContinueSession(EventContexts.Uninstall))
            {
                var initialStatus = _currentSession.GetStatusOrCache(this);
                if (!this.HasUninstallData)
                {
                    OnError(Knowledgebase.GetUninstallDataMissing(this));
                    return LastStatus;
                }

                // Only installed-like states are uninstalled. Absent, Incompatible and Unknown
                // return the cached status untouched.
                switch (initialStatus)
                {
                    case InstallationStatus.Installed:
                    case InstallationStatus.InstalledInDifferentConfiguration:
                    case InstallationStatus.Broken:
                    case InstallationStatus.IncompatibleButInstalled:
                        using (var errors = new ErrorObserver(this))
                        {
                            UninstallInternal(whatIf);
                            if (whatIf)
                            {
                                if (errors.HasError)
                                {
                                    return LastStatus;
                                }
                                return InstallationStatus.Absent;
                            }
                        }
                        return _currentSession.ForceUpdateStatus(this);
                    default:
                        return LastStatus;
                }
            }
        }

        protected abstract InstallationStatus GetStatus();
        protected abstract void InstallInternal(bool whatIf, bool isRepair);
        protected abstract void UninstallInternal(bool whatIf);

        /// <summary>
        /// Hook called once, with the session's context, when the session that this package owns is
        /// disposed.
        /// </summary>
        protected virtual void EndSession(EventContexts context)
        {
        }

        /// <summary>
        /// Returns null while a session is still open. A using block on null does nothing, so only
        /// the outermost call disposes the session and ends it.
        /// </summary>
        private IDisposable StartOrContinueSession(EventContexts context)
        {
            if (this._currentSession != null &&
                !this._currentSession.IsComplete)
            {
                return null;
            }

            this._currentSession = new InstallationSession(this, context);
            return this._currentSession;
        }

        protected IDisposable SubscribeTo(IInstallable nestedPackage)
        {
            NestInstallerSession(nestedPackage);
            return base.SubscribeTo((IAutomationObservable)nestedPackage);
        }

        protected IDisposable SubscribeTo(IInstallable nestedPackage, int parentActivityId)
        {
            NestInstallerSession(nestedPackage);
            return base.SubscribeTo((IAutomationObservable)nestedPackage, parentActivityId);
        }

        /// <summary>
        /// Shares this package's session with a nested InstallablePackageBase that has none or only
        /// a completed one. Packages of other types are skipped.
        /// </summary>
        private void NestInstallerSession(IInstallable nestedPackage)
        {
            var installableBase = nestedPackage as InstallablePackageBase;
            if (installableBase is null)
            {
                return;
            }

            if (installableBase._currentSession == null ||
                installableBase._currentSession.IsComplete)
            {
                // then we are the top-level that has not been used... so pass through our session
                // to the nested objects of the same type
                installableBase._currentSession = _currentSession;
            }
        }

        /// <summary>
        /// A session's status cache and context. A nested package can hold a reference to a session
        /// it did not create, and later sees IsComplete and starts its own.
        /// </summary>
        private class InstallationSession : IDisposable
        {
            private InstallablePackageBase _owner;
            private ConcurrentDictionary<InstallablePackageBase, InstallationStatus> _statusCache
                = new ConcurrentDictionary<InstallablePackageBase, InstallationStatus>();

            internal InstallationSession(InstallablePackageBase owner, EventContexts context)
            {
                _owner = owner;
                this.Context = context;
            }

            public EventContexts Context { get; private set; }

            public bool IsComplete { get; private set; }

            public InstallationStatus GetCachedStatus(InstallablePackageBase package)
            {
                InstallationStatus status;
                if (_statusCache.TryGetValue(package, out status))
                {
                    return status;
                }

                return InstallationStatus.Unknown;
            }

            /// <summary>
            /// Adds the status on first request for a package and returns the cached value
            /// afterwards.
            /// </summary>
            public InstallationStatus GetStatusOrCache(InstallablePackageBase package)
            {
                return _statusCache.GetOrAdd(package, GetPackageStatus);
            }

            public InstallationStatus ForceUpdateStatus(InstallablePackageBase package)
            {
                return _statusCache.AddOrUpdate(package, GetPackageStatus, GetPackageStatus);
            }

            [Conditional("DEBUG")]
            private void ThrowIfComplete()
            {
                if (this.IsComplete)
                {
                    throw new ObjectDisposedException($"{nameof(InstallationSession)}", $"The installation session is complete.");
                }
            }

            /// <summary>
            /// Only the first dispose counts. It marks the session complete, runs the owner's
            /// EndSession hook, and clears only the owner's reference.
            /// </summary>
            public void Dispose()
            {
                if (!this.IsComplete)
                {
                    this.IsComplete = true;
                    _owner.EndSession(this.Context);
                    _owner._currentSession = null;
                }
            }

            private static InstallationStatus GetPackageStatus(InstallablePackageBase package)
            {
                return package.GetStatus();
            }

            /// <summary>
            /// The update factory ignores the previous status and always queries the package again.
            /// </summary>
            private static InstallationStatus GetPackageStatus(InstallablePackageBase package, InstallationStatus previousStatus)
            {
                return package.GetStatus();
            }
        }

        /// <summary>
        /// The interface members are explicit implementations, so this gives callers typed access
        /// to them.
        /// </summary>
        public IInstallable AsInstallable()
        {
            return this;
        }

        /// <summary>
        /// Example: an empty representation gives "Unknown MyPackage"; otherwise the result is
        /// "Type: MyPackage, " followed by the inner text.
        /// </summary>
        public override string ToString()
        {
            var innerStatement = GetStringRepresentation();
            if (string.IsNullOrEmpty(innerStatement))
            {
                return $"Unknown {GetType().Name}";
            }

            return string.Format(
                CultureInfo.CurrentCulture,
                "Type: {0}, {1}",
                GetType().Name,
                innerStatement);
        }

        /// <summary>
        /// Creates a string representation of the instance.  Concrete instances of can choose to simply omit this
        /// detail from the {T} line of the logging.
        /// </summary>
        protected abstract string GetStringRepresentation();
    }
}

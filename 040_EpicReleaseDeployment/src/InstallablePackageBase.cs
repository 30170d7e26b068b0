using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;

using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Base class for an installable assembly.
	/// </summary>
	public abstract class InstallablePackageBase : AutomationObservableBase, IInstallable
	{
		/// <summary>
		/// Current status of the operation, used for reporting purposes.
		/// </summary>
		private InstallationSession _currentSession;

		/// <summary>
		/// Contexts of events that are observed by InstallablePackageBase.
		/// </summary>
		[Flags]
		protected enum EventContexts
		{
			/// <summary>
			/// The status phase of an installation (does not change the state of the installation).
			/// </summary>
			Status = 1,

			/// <summary>
			/// The installation phase of an installation (modifies the package data on the destination).
			/// </summary>
			Install = 1 << 1,

			/// <summary>
			/// The uninstall phase of an installation (reverts system to its pre-instllation state).
			/// </summary>
			Uninstall = 1 << 2,

			/// <summary>
			/// All contexts.
			/// </summary>
			All = -1,

			/// <summary>
			/// No context.
			/// </summary>
			None = 0,

			// The installers also tag messages by their source; such messages belong to every context.
			Machine = All,
			Package = All,
			Custom = All,
			Document = All,
			CurrentActivity = All,
			PackageMethod = All
		}

		/// <summary>
		/// Gets the status of this assembly as installed to the specified destination.
		/// </summary>
		/// <returns>The current <see cref="InstallationStatus"/> of this package.</returns>
		InstallationStatus IInstallable.GetStatus()
		{
			// When a session is already live, StartOrContinueSession returns null and this using
			// does nothing. Only the session creator ends the session. Within one session, the
			// package's GetStatus runs once and later calls read the cache.
			using (StartOrContinueSession(EventContexts.Status))
			{
				return _currentSession.GetStatusOrCache(this);
			}
		}

		/// <summary>
		/// Gets a value that indicates whether this assembly has the necessary data for installation.
		/// </summary>
		public abstract bool HasInstallData { get; }


		/// <summary>
		/// Gets a value that indicates whether this assembly has the necessary data for uninstallation.
		/// </summary>
		public abstract bool HasUninstallData { get; }

		/// <summary>
		/// Installs this assembly to the current destination.
		/// </summary>
		/// <param name="whatIf">If true, the actual files to be updated and their respective hash values 
		/// will be returned back as messages (no deployments will occur).</param>
		/// <param name="isRepair">Whether to repair the destination if there are any errors.</param>
		/// <returns>The result of the operation.</returns>
		InstallationStatus IInstallable.Install(bool whatIf, bool isRepair)
		{
			using (StartOrContinueSession(EventContexts.Install))
			{
				// Set up version check for whatif and permission check for !whatif.
				_currentSession.GetStatusOrCache(this);

				// check for installer assembly data
				if (!HasInstallData)
				{
					OnError(Knowledgebase.GetInstallDataMissing(this));

					// Return the last known status for which the error was cached.
					return LastStatus;
				}

				// Installed and Broken return unchanged unless isRepair is set.
				// InstalledInDifferentConfiguration and Absent go on to install. Unknown,
				// Incompatible and IncompatibleButInstalled return without installing.
				switch (LastStatus)
				{
					case InstallationStatus.Installed:
					case InstallationStatus.Broken:
						if (isRepair == false)
						{
							return LastStatus;
						}

						break;
					case InstallationStatus.InstalledInDifferentConfiguration:
					case InstallationStatus.Absent:
						break;

					default:
						return LastStatus;
				}

				// The observer records whether any error is raised while InstallInternal runs.
				using (var errorObserver = new ErrorObserver(this))
				{
					InstallInternal(whatIf, isRepair);
					// A what-if run never rereads the destination or touches the cache. It reports
					// Installed if no error was raised, else the earlier cached status.
					if (whatIf)
					{
						return errorObserver.HasError ?
							LastStatus :
							InstallationStatus.Installed;
					}
				}

				// After a real install, the status is read again and overwrites the cache, so
				// later LastStatus reads in this session see the new state.
				return _currentSession.ForceUpdateStatus(this);
			}
		}

		/// <summary>
		/// Gets the current <see cref="InstallationStatus"/> that represents the target packages
		/// configured state.
		/// </summary>
		protected abstract InstallationStatus GetStatus();

		/// <summary>
		/// Install package to destination.
		/// </summary>
		/// <param name="whatIf">If true, the actual files to be updated and their respective hash values 
		/// will be returned back as messages (no deployments will occur).</param>
		/// <param name="isRepair">Whether to repair the destination if there are any errors.</param>
		protected abstract void InstallInternal(bool whatIf, bool isRepair);

		/// <summary>
		/// Uninstalls this assembly from the current destination.
		/// </summary>
		/// <param name="whatIf">if set to <c>true</c> [what if].</param>
		/// <returns>The <see cref="InstallationStatus"/> after the operation.</returns>
		InstallationStatus IInstallable.Uninstall(bool whatIf)
		{
			using (StartOrContinueSession(EventContexts.Uninstall))
			{
				// Set up version check for whatif and permission check for !whatif.
				_currentSession.GetStatusOrCache(this);

				// check for "uninstaller" assembly data
				if (!HasUninstallData)
				{
					OnError(Knowledgebase.GetUninstallDataMissing(this));

					// Return the last known status for which the error was cached.
					return LastStatus;
				}

				// Only states with something on the destination are uninstalled. Absent,
				// Incompatible and Unknown return as they are.
				switch (LastStatus)
				{
					case InstallationStatus.Installed:
					case InstallationStatus.InstalledInDifferentConfiguration:
					case InstallationStatus.Broken:
					case InstallationStatus.IncompatibleButInstalled:

						using (var errorObserver = new ErrorObserver(this))
						{
							UninstallInternal(whatIf);

							if (whatIf)
							{
								return errorObserver.HasError
									? LastStatus
									: InstallationStatus.Absent;
							}
						}

						// Rereads the status after a real uninstall and replaces the cached value.
						return _currentSession.ForceUpdateStatus(this);

					default:
						return LastStatus;
				}
			}
		}

		/// <summary>
		/// Uninstall package from destination.
		/// </summary>
		/// <param name="whatIf">If set true, file deletions will return as messages (no deletions will occur).</param>
		protected abstract void UninstallInternal(bool whatIf);

		/// <summary>
		/// Contains the state of an installer process.
		/// </summary>
		private class InstallationSession : IDisposable
		{
			/// <summary>
			/// The package used to create this session (owns the session).
			/// </summary>
			private InstallablePackageBase _owner;

			/// <summary>
			/// Statuses of the packages observed during the session.
			/// </summary>
			private ConcurrentDictionary<InstallablePackageBase, InstallationStatus> _statusCache =
				new ConcurrentDictionary<InstallablePackageBase, InstallationStatus>();

			/// <summary>
			/// Initializes a new instance of the <see cref="InstallationSession"/> class.
			/// </summary>
			/// <param name="owner">The package initiating the session.</param>
			/// <param name="context">The operation type for the session.</param>
			internal InstallationSession(
				InstallablePackageBase owner,
				EventContexts context)
			{
				// The owner is the package whose StartOrContinueSession created this session.
				// Nested packages may share it, but Dispose clears only the owner's reference.
				_owner = owner;
				Context = context;
			}

			/// <summary>
			/// Gets the installation context for the current session.
			/// </summary>
			public EventContexts Context { get; private set; }

			/// <summary>
			/// Gets a value indicating whether or not the session has completed its reporting duties.
			/// </summary>
			public bool IsComplete { get; private set; }

			/// <summary>
			/// Gets the cached status of a package if it has been observed during the session.
			/// </summary>
			/// <param name="package">Package to get status for.</param>
			/// <returns>Cached status of the package or <see cref="InstallationStatus.Unknown"/>.</returns>
			public InstallationStatus GetCachedStatus(InstallablePackageBase package)
			{
				InstallationStatus status;
				// Unknown here also means "not observed in this session", not only a real Unknown
				// status.
				if (this._statusCache.TryGetValue(package, out status))
				{
					return status;
				}
				else
				{
					return InstallationStatus.Unknown;
				}
			}

			/// <summary>
			/// Gets the cached status if it exists, or gets and caches status
			/// if the value doesn't exist.
			/// </summary>
			/// <param name="package">The installable package that's status is retrieved.</param>
			/// <returns>Status of the package during the session</returns>
			public InstallationStatus GetStatusOrCache(InstallablePackageBase package)
			{
				// Under concurrent calls for one package, GetOrAdd may run GetPackageStatus more
				// than once, but only one result is stored.
				return this._statusCache.GetOrAdd(package, GetPackageStatus);
			}

			/// <summary>
			/// Forces an update to the cached status. If the status doesn't exist
			/// it will add it.
			/// </summary>
			/// <param name="package">Package for which to add/update the status.</param>
			/// <returns>The updated status of the package.</returns>
			public InstallationStatus ForceUpdateStatus(InstallablePackageBase package)
			{
				// Both the add and update paths ignore any earlier value and query the package
				// afresh.
				return this._statusCache.AddOrUpdate(package, GetPackageStatus, GetPackageStatus);
			}

			/// <summary>
			/// Throws an exception if the session has completed its closing operations.
			/// </summary>
			[Conditional("DEBUG")]
			private void ThrowIfComplete()
			{
				if (this.IsComplete)
				{
					throw new ObjectDisposedException(
						"InstallationSession",
						"The installation session is complete.");
				}
			}

			/// <summary>
			/// Finishes up the sessions and gets ready for disposal.
			/// </summary>
			public void Dispose()
			{
				// Dispose runs its work once; a second call does nothing, so EndSession is not
				// repeated.
				if (IsComplete == false)
				{
					IsComplete = true;
					// EndSession runs while the owner still holds this session, so overrides can
					// still read LastStatus and the context.
					_owner.EndSession(Context);
					// Nested packages that shared the session keep a reference to it. Because
					// IsComplete is now true, StartOrContinueSession and NestInstallerSession
					// treat it as ended.
					_owner._currentSession = null;
				}
			}

			/// <summary>
			/// Gets the status from the provided package.
			/// </summary>
			/// <param name="package">Package to get status for.</param>
			/// <returns>The package's status.</returns>
			private static InstallationStatus GetPackageStatus(InstallablePackageBase package)
			{
				return package.GetStatus();
			}


			/// <summary>
			/// Gets the status from the provided package.
			/// </summary>
			/// <param name="package">Package to get status for.</param>
			/// <param name="previousStatus">Previous status of the package.</param>
			/// <returns>The package's status.</returns>
			private static InstallationStatus GetPackageStatus(
				InstallablePackageBase package,
				InstallationStatus previousStatus)
			{
				return package.GetStatus();
			}
		}

		/// <summary>
		/// Arbiter that limits messages to a specific event context.
		/// </summary>
		protected class LimitToEventContextArbiter : MessageArbiter
		{
			/// <summary>
			/// Event context to limit to.
			/// </summary>
			private EventContexts _context;

			/// <summary>
			/// Package action being arbitrated.
			/// </summary>
			private InstallablePackageBase _package;

			/// <summary>
			/// Initializes a new instance of the <see cref="LimitToEventContextArbiter"/> class.
			/// </summary>
			/// <param name="context">Context to limit to.</param>
			/// <param name="package">Package instance to listen for actions on.</param>
			public LimitToEventContextArbiter(EventContexts context, InstallablePackageBase package)
			{
				_context = context;
				_package = package;
			}

			/// <summary>
			/// Processes the error.
			/// </summary>
			/// <param name="sender">The sender of the event.</param>
			/// <param name="e">The error event arguments.</param>
			/// <returns>
			/// True if the error is in the context, false if it is not.
			/// </returns>
			protected override bool ProcessError(
				object sender, 
				MessageEventArgs<ErrorData> e)
			{
				return GetInContextOrForwardToVerboseIfOutOfContext(e);
			}

			/// <summary>
			/// Processes the warning.
			/// </summary>
			/// <param name="sender">The sender of the event.</param>
			/// <param name="e">The warning event arguments.</param>
			/// <returns>
			/// True if the error is in the context, false if it is not.
			/// </returns>
			protected override bool ProcessWarning(
				object sender,
				MessageEventArgs<ErrorData> e)
			{
				return GetInContextOrForwardToVerboseIfOutOfContext(e);
			}

			/// <summary>
			/// Gets whether the message event args are in context.
			/// If they are not in context it forwards them to a verbose
			/// event.
			/// </summary>
			/// <param name="e">Message event arguments.</param>
			/// <returns>Whether the event is in context.</returns>
			private bool GetInContextOrForwardToVerboseIfOutOfContext(MessageEventArgs<ErrorData> e)
			{
				// With no session the current context is None. HasFlag of zero is always true, so
				// every message counts as in context.
				if (_package.IsInContext(_context))
				{
					return true;
				}

				// An out-of-context error or warning is not raised. Only its text goes out as a
				// verbose message.
				_package.OnVerbose(e.Message.Exception.Message);
				return false;
			}
		}

		/// <summary>
		/// The string representation of this installable package.
		/// </summary>
		/// <returns>A string representation of this instance.</returns>
		public override string ToString()
		{
			string packageStringRepresentation = GetStringRepresentation();

			if (string.IsNullOrEmpty(packageStringRepresentation))
			{
				return string.Format(
					CultureInfo.CurrentCulture,
					"Unknown {0}",
					GetType().Name);
			}

			return string.Format(
				CultureInfo.CurrentCulture,
				"Type: {0}, {1}",
				GetType().Name,
				packageStringRepresentation);
		}

		/// <summary>
		/// Gets the strings that describe this object's values.
		/// </summary>
		/// <returns>The string representation of this installable package.</returns>
		protected abstract string GetStringRepresentation();

		/// <summary>
		/// Gets the current status of the package installer.
		/// </summary>
		protected InstallationStatus LastStatus
		{
			get
			{
				// Outside a session there is no cache, so the status is always Unknown.
				if(_currentSession == null)
				{
					return InstallationStatus.Unknown;
				}

				return _currentSession.GetCachedStatus(this);
			}
		}

		/// <summary>
		/// Gets the current session context executing this package's actions.
		/// </summary>
		private EventContexts CurrentContext
		{
			get
			{
				if (this._currentSession == null)
				{
					return EventContexts.None;
				}

				return this._currentSession.Context;
			}
		}

		/// <summary>
		/// Raises the error when the current context is within the given context.
		/// Otherwise the error message is forwarded as a verbose event.
		/// </summary>
		/// <param name="e">Message event arguments containing the error.</param>
		/// <param name="context">Event context to limit to.</param>
		protected void OnError(
			MessageEventArgs<ErrorData> e,
			EventContexts context)
		{
			// For example, an error limited to Install that arises during a Status session is
			// logged only as verbose text.
			if (IsInContext(context))
			{
				OnError(e);
			}
			else
			{
				OnVerbose(e.Message.Exception.Message);
			}
		}

		/// <summary>
		/// Raises the warning when the current context is within the given context.
		/// Otherwise the warning message is forwarded as a verbose event.
		/// </summary>
		/// <param name="e">Message event arguments containing the error.</param>
		/// <param name="context">Event context to limit to.</param>
		protected void OnWarning(
			MessageEventArgs<ErrorData> e,
			EventContexts context)
		{
			if (IsInContext(context))
			{
				OnWarning(e);
			}
			else
			{
				OnVerbose(e.Message.Exception.Message);
			}
		}

		/// <summary>
		/// Raises the warning when the current context is within the given context.
		/// Otherwise the warning is forwarded as a verbose event.
		/// </summary>
		/// <param name="e">Message event arguments containing the warning.</param>
		/// <param name="context">Event context to limit to.</param>
		protected void OnWarning(
			MessageEventArgs<string> e,
			EventContexts context)
		{
			if (IsInContext(context))
			{
				base.OnWarning(e);
			}
			else
			{
				OnVerbose(e);
			}
		}

		/// <summary>
		/// Raises the warning when the current context is within the given context.
		/// Otherwise the warning is forwarded as a verbose event.
		/// </summary>
		/// <param name="warning">Warning that occured.</param>
		/// <param name="context">Event context to limit to.</param>
		protected void OnWarning(
			string warning,
			EventContexts context)
		{
			OnWarning(new MessageEventArgs<string>(warning), context);
		}

		/// <summary>
		/// Gets whether the provided event context is equal to the current
		/// event context.
		/// </summary>
		/// <param name="context">Event context to evaluate.</param>
		/// <returns>True if the event context is in the current context, otherwise false.</returns>
		private bool IsInContext(EventContexts context)
		{
			// True when the given flags include the current context. For example, Install or
			// Uninstall against a current Status context gives false. All matches every context,
			// and None matches only when no session is running.
			return context.HasFlag(CurrentContext);
		}

		/// <summary>
		/// Starts a new observation session, or returns null if there is already an existing
		/// session.
		/// </summary>
		/// <param name="context">Context to observe within.</param>
		/// <returns>Observation session of null when not observing.</returns>
		private IDisposable StartOrContinueSession(
			EventContexts context)
		{
			// A live session is reused. Returning null makes the caller's using skip disposal, so
			// only the outermost call ends the session. A completed session is replaced.
			if (_currentSession != null && !_currentSession.IsComplete)
			{
				return null;
			}

			// Nested calls keep this context. For example, Install calling GetStatus on itself
			// stays in the Install context.
			_currentSession = new InstallationSession(this, context);
			return _currentSession;
		}

		/// <summary>
		/// Subscribe to observations on a nested installable package.
		/// </summary>
		/// <param name="nestedPackage">Package to observe.</param>
		/// <returns>Subscriber listeners that become null when disposed.</returns>
		protected IDisposable SubscribeTo(IInstallable nestedPackage)
		{
			// The session is shared before subscribing, so the nested package's status reads and
			// context checks follow this package's session.
			NestInstallerSession(nestedPackage);
			return base.SubscribeTo((IAutomationObservable)nestedPackage);
		}

		/// <summary>
		/// Subscribe to observations on a nested installable package with
		/// a custom activity Id.
		/// </summary>
		/// <param name="nestedPackage">Package to observe.</param>
		/// <param name="parentActivityId">Id to group events with.</param>
		/// <returns>Subscriber listeners that become null when disposed.</returns>
		protected IDisposable SubscribeTo(IInstallable nestedPackage, int parentActivityId)
		{
			NestInstallerSession(nestedPackage);
			return base.SubscribeTo((IAutomationObservable)nestedPackage, parentActivityId);
		}

		/// <summary>
		/// Shares the installer session information with the nested package
		/// </summary>
		/// <param name="nestedPackage">Package nested in this one</param>
		private void NestInstallerSession(IInstallable nestedPackage)
		{
			// Other IInstallable types are still subscribed to, but they do not share the session.
			if (!(nestedPackage is InstallablePackageBase package))
			{
				return;
			}

			// A nested package in its own live session keeps it. Otherwise it joins this package's
			// session, or is left with none if this package has none.
			if (package._currentSession == null || package._currentSession.IsComplete)
			{
				package._currentSession = _currentSession;
			}
		}

		/// <summary>
		/// Optional end of session operations.
		/// </summary>
		/// <param name="context">Context of the session that ended.</param>
		protected virtual void EndSession(EventContexts context)
		{
		}

		/// <summary>
		/// Gets the installable package this class represents.
		/// </summary>
		/// <returns>The installable package this class represents.</returns>
		public IInstallable AsInstallable()
		{
			// Returns the same instance. GetStatus, Install and Uninstall on IInstallable are
			// explicit implementations, reachable only through the interface.
			return this;
		}
	}
}

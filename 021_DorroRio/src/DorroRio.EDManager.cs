using DorroRio.EDManager.Exceptions;
using System;
using System.Collections.Concurrent;

namespace DorroRio.EDManager
{
    #region Delegates

    /// <summary>
    /// Event fired when the mnemonic run succeeds
    /// </summary>
    /// <param name="_sender"></param>
    public delegate void RunSucceeededDelegate(EDManager _sender);

    /// <summary>
    /// Event fired immediately before the user is logging in
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="UserID">ID of the user to log in</param>
    /// <param name="CurrentUserID">ID of the currently logged in user, or Null ("") if no user is logged in</param>
    /// <param name="Cancel">Whether the login process should be cancelled</param>
    /// <param name="CancelMessage">Message to return to the login process to explain why the login was cancelled</param>
    public delegate void LoggingInDelegate(EDManager _sender, string UserID, string CurrentUserID, out bool Cancel, out string CancelMessage);

    /// <summary>
    /// Event fired when the login process has completed successfully
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="UserID">ID of the user who logged in</param>
    public delegate void LoggedInDelegate(EDManager _sender, string UserID);

    /// <summary>
    /// Event fired when the logout process is beginning
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="Cancel">Whether to abort the logout</param>
    /// <param name="CancelMessage">Message to return to the logout process to explain why it was aborted</param>
    public delegate void LoggingOutDelegate(EDManager _sender, out bool Cancel, out string CancelMessage);

    /// <summary>
    /// Event fired when the logout process has completed
    /// </summary>
    /// <param name="_sender"></param>
    public delegate void LoggedOutDelegate(EDManager _sender);

    /// <summary>
    /// Event fired when Desktop lockdown is about to begin
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="lockdownType">New mode the Desktop lockdown will transition to</param>
    /// <param name="Cancel">Whether to abort the lockdown</param>
    /// <param name="CancelMessage">Message to return to lockdown process to explain why it was aborted</param>
    public delegate void LockingDelegate(EDManager _sender, LockdownType lockdownType, out bool Cancel, out string CancelMessage);

    /// <summary>
    /// Event fired when Desktop lockdown has completed
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="LockdownType">New mode of the Desktop lockdown</param>
    public delegate void LockedDelegate(EDManager _sender, LockdownType LockdownType);

    /// <summary>
    /// Event fired when Desktop lockdown has ended
    /// </summary>
    /// <param name="_sender"></param>
    public delegate void UnlockedDelegate(EDManager _sender);

    /// <summary>
    /// Event fired before the Desktop object exits
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="Cancel">Whether to abort the unload</param>
    /// <param name="UnloadMode">UNUSED</param>
    public delegate void UnloadingDelegate(EDManager _sender, out bool Cancel, int UnloadMode);

    /// <summary>
    /// Event fired after the Desktop object has exited
    /// </summary>
    /// <param name="_sender"></param>
    public delegate void UnloadedDelegate(EDManager _sender);

    /// <summary>
    /// Event fired when the Desktop object receives certain window messages
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="Message">Message received</param>
    /// <param name="Cancel">Whether to cancel a session change caused by the message</param>
    /// <param name="CancelMessage">The message to return to abort the session change and suppress the default reaction</param>
    public delegate void MenuMessageReceivedDelegate(EDManager _sender, int Message, out bool Cancel, out string CancelMessage);

    /// <summary>
    /// Event fired when the Hyperspace UI visibility changes
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="visible">Whether the Desktop is visible</param>
    public delegate void VisibilityChangedDelegate(EDManager _sender, bool visible);

    /// <summary>
    /// Event fired when the Desktop object is about to timeout
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="TimeoutAction">Action That is about to occur due to the inactivity timeout</param>
    /// <param name="Cancel">Whether to cancel the timeout action</param>
    public delegate void TimingOutDelegate(EDManager _sender, TimeoutAction TimeoutAction, out bool Cancel);

    /// <summary>
    /// Event fired when Windows users are switched causing a workstation ID change 
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="OldWSID">Prior workstation ID</param>
    /// <param name="NewWSID">New workstation ID</param>
    public delegate void WorkstationChangedDelegate(EDManager _sender, string OldWSID, string NewWSID);

    /// <summary>
    /// Event fired when the current Hyperspace environment has experienced an error, gone offline, or been locked for maintenance
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="LockdownType">Indicates the severity and scope of the problem</param>
    public delegate void AsyncLockedDelegate(EDManager _sender, LockdownType LockdownType);

    /// <summary>
    /// Event fired when Desktop loses its connection to the Hyperspace database server
    /// </summary>
    /// <param name="_sender"></param>
    public delegate void ConnectionLostDelegate(EDManager _sender);

    /// <summary>
    /// Event fired just before Hyperspace shows certain messages regarding lost connections with the server
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="SuppressRelaunchChoices">Whether choosing to connect to the production environment should be hidden as a system to the user</param>
    public delegate void BeforeConnectionLostPromptDelegate(EDManager _sender, out bool SuppressRelaunchChoices);

    /// <summary>
    /// Event fired just before Hyperspace is about to show a login screen.
    /// </summary>
    /// <remarks>Can be used to configure login screens</remarks>
    /// <param name="_sender"></param>
    /// <param name="screenType">Login screen type enum value</param>
    /// <param name="screenInformation">If the screen visible is User Login, this parameter is User Login. If the screen visible is a login context screen, this parameter is the mnemonic of the context screen. If the screen visible is a User Job screen, this parameter is User Job.</param>
    public delegate void LoginScreenDisplayedDelegate(EDManager _sender, LoginScreenType screenType, string screenInformation);

    /// <summary>
    /// Event fired after a cancel action from a login context screen or user job screen has occurred, on the parent screen
    /// </summary>
    /// <remarks>This cancellation is not the result of a User Login screen presenting, for example due to logging out.</remarks>
    /// <param name="_sender"></param>
    /// <param name="screenType">Login screen type enum value (base login screen, secondary login context screen, or user job).</param>
    public delegate void SecondaryLoginScreenCancelledDelegate(EDManager _sender, LoginScreenType screenType);

    /// <summary>
    /// Event fired any time during login if an exception occurs that could not be properly handled.
    /// </summary>
    /// <param name="_sender"></param>
    public delegate void UnexpectedLoginFailureDelegate(EDManager _sender);

    /// <summary>
    /// Event fired when a logout or lock action is completed and the login screen is focused
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="BlockRestart">This hook is mainly for forcing the value to true. If you set the value to True from another value, an error occurs, and login is cancelled.</param>
    /// <param name="ExternalHandlesRelaunch">Not relevant to Wisconsin EDManager integrations. UNUSED.</param>
    public delegate void AboutToShutdownAndRestartDelegate(EDManager _sender, out bool BlockRestart, out bool ExternalHandlesRelaunch);
    #endregion Delegates

    /// <summary>
    /// Provides Hyperspace login and desktop management functionality for an EDManager integration
    /// </summary>
    public partial class EDManager : EDManagerInterface.IEDManagerEvents
    {
        /// <summary>
        /// Values must equal the integer codes the API writes into errorCode.
        /// ThrowErrorFromEDManagerLoginErrorCode compares against them after an int cast, so
        /// changing a number silently remaps a client error. Success (0) has no case there and
        /// falls to the general exception.
        /// </summary>
        private enum LoginActionErrorCode
        {
            Success = 0,
            MissingValueUserJob = 1,
            MissingValueLoginContext = 2,
            InvalidValueUserJob = 3,
            InvalidValueRecord = 4,
            InvalidValueCategory = 5,
            InvalidValueMnemonic = 6,
            InvalidScreenBaseLogin = 7,
            InvalidScreenNotLoginContext = 8,
            InvalidScreenNotUserJob = 9,
            HyperspaceNotLocked = 10,
        }

        #region Event handlers

        /// <summary>
        /// Backing delegates for the custom event accessors. Each stays null until a handler is
        /// attached, and the sink methods check for null before invoking.
        /// </summary>
        private AboutToShutdownAndRestartDelegate _aboutToShutdownAndRestart;
        private AsyncLockedDelegate _asyncLocked;
        private BeforeConnectionLostPromptDelegate _beforeConnectionLostPrompt;
        private ConnectionLostDelegate _connectionLost;
        private LockedDelegate _locked;
        private LockingDelegate _locking;
        private LoginScreenDisplayedDelegate _loginScreenDisplayed;
        private LoggedInDelegate _loggedIn;
        private LoggedOutDelegate _loggedOut;
        private LoggingInDelegate _loggingIn;
        private LoggingOutDelegate _loggingOut;
        private MenuMessageReceivedDelegate _menuMessageReceived;
        private RunSucceeededDelegate _runSucceeded;
        private SecondaryLoginScreenCancelledDelegate _secondaryLoginScreenCancelled;
        private TimingOutDelegate _timingOut;
        private UnloadingDelegate _unloading;
        private UnlockedDelegate _unlocked;
        private UnloadedDelegate _unloaded;
        private UnexpectedLoginFailureDelegate _unexpectedLoginFailure;
        private VisibilityChangedDelegate _visibilityChanged;
        private WorkstationChangedDelegate _workstationChanged;
        #endregion Event handlers

        #region Events

        /// <summary>
        /// One lock per event, so adding or removing a handler for one event never waits on another
        /// event. The locks guard only add and remove. The sink methods read the fields without
        /// taking them.
        /// </summary>
        private readonly object _aboutToShutdownAndRestartLock = new object();
        private readonly object _asyncLockedLock = new object();
        private readonly object _beforeConnectionLostPromptLock = new object();
        private readonly object _connectionLostLock = new object();
        private readonly object _lockedLock = new object();
        private readonly object _lockingLock = new object();
        private readonly object _loginScreenDisplayedLock = new object();
        private readonly object _loggedInLock = new object();
        private readonly object _loggedOutLock = new object();
        private readonly object _loggingInLock = new object();
        private readonly object _loggingOutLock = new object();
        private readonly object _menuMessageReceivedLock = new object();
        private readonly object _runSucceededLock = new object();
        private readonly object _secondaryLoginScreenCancelledLock = new object();
        private readonly object _timingOutLock = new object();
        private readonly object _unloadingLock = new object();
        private readonly object _unlockedLock = new object();
        private readonly object _unloadedLock = new object();
        private readonly object _unexpectedLoginFailureLock = new object();
        private readonly object _visibilityChangedLock = new object();
        private readonly object _workstationChangedLock = new object();

        /// <summary>
        /// Event fired when the mnemonic run succeeds.
        /// </summary>
        public event RunSucceeededDelegate RunSucceededEvent
        {
            // Every add records one feature use per handler attached, and remove never lowers the
            // count. The handler is combined before logging. If LogFeatureUse throws, for example
            // because Loaded() finds no EDManager, the handler stays attached while the exception
            // reaches the subscriber.
            add
            {
                lock (_runSucceededLock)
                {
                    _runSucceeded += value;
                    LogFeatureUse(FeatureTrackingMetric.RunSucceeded);
                }
            }

            remove
            {
                lock (_runSucceededLock)
                {
                    // Removing a handler that was never added leaves the delegate unchanged, so
                    // unbalanced removes do no harm.
                    _runSucceeded -= value;
                }
            }
        }

        /// <summary>
        /// Event fired immediately before the user is logging in.
        /// </summary>
        public event LoggingInDelegate LoggingInEvent
        {
            // Same pattern as RunSucceededEvent: combine first, then log the LoggingIn metric
            // under the same lock.
            add
            {
                lock (_loggingInLock)
                {
                    _loggingIn += value;
                    LogFeatureUse(FeatureTrackingMetric.LoggingIn);
                }
            }

            remove
            {
                lock (_loggingInLock)
                {
                    _loggingIn -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the login process has completed successfully.
        /// </summary>
        public event LoggedInDelegate LoggedInEvent
        {
            add
            {
                lock (_loggedInLock)
                {
                    _loggedIn += value;
                    LogFeatureUse(FeatureTrackingMetric.LoggedIn);
                }
            }

            remove
            {
                lock (_loggedInLock)
                {
                    _loggedIn -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the logout process is beginning.
        /// </summary>
        public event LoggingOutDelegate LoggingOutEvent
        {
            // Same pattern as RunSucceededEvent. Logging calls into the client while this event's
            // lock is held, so a slow call delays other adds and removes for this event only.
            add
            {
                lock (_loggingOutLock)
                {
                    _loggingOut += value;
                    LogFeatureUse(FeatureTrackingMetric.LoggingOut);
                }
            }

            remove
            {
                lock (_loggingOutLock)
                {
                    _loggingOut -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the logout process has completed.
        /// </summary>
        public event LoggedOutDelegate LoggedOutEvent
        {
            add
            {
                lock (_loggedOutLock)
                {
                    _loggedOut += value;
                    LogFeatureUse(FeatureTrackingMetric.LoggedOut);
                }
            }

            remove
            {
                lock (_loggedOutLock)
                {
                    _loggedOut -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when Desktop lockdown is about to begin.
        /// </summary>
        public event LockingDelegate LockingEvent
        {
            add
            {
                lock (_lockingLock)
                {
                    _locking += value;
                    LogFeatureUse(FeatureTrackingMetric.Locking);
                }
            }

            remove
            {
                lock (_lockingLock)
                {
                    _locking -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when Desktop lockdown has completed.
        /// </summary>
        public event LockedDelegate LockedEvent
        {
            add
            {
                lock (_lockedLock)
                {
                    _locked += value;
                    LogFeatureUse(FeatureTrackingMetric.Locked);
                }
            }

            remove
            {
                lock (_lockedLock)
                {
                    _locked -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when Desktop lockdown has ended.
        /// </summary>
        public event UnlockedDelegate UnlockedEvent
        {
            add
            {
                lock (_unlockedLock)
                {
                    _unlocked += value;
                    LogFeatureUse(FeatureTrackingMetric.Unlocked);
                }
            }
            remove
            {
                lock (_unlockedLock)
                {
                    _unlocked -= value;
                }
            }
        }

        /// <summary>
        /// Event fired before the Desktop object exits.
        /// </summary>
        public event UnloadingDelegate UnloadingEvent
        {
            add
            {
                lock (_unloadingLock)
                {
                    _unloading += value;
                    LogFeatureUse(FeatureTrackingMetric.Unloading);
                }
            }
            remove
            {
                lock (_unloadingLock)
                {
                    _unloading -= value;
                }
            }
        }

        /// <summary>
        /// Event fired after the Desktop object has exited.
        /// </summary>
        public event UnloadedDelegate UnloadedEvent
        {
            add
            {
                lock (_unloadedLock)
                {
                    _unloaded += value;
                    LogFeatureUse(FeatureTrackingMetric.Unloaded);
                }
            }
            remove
            {
                lock (_unloadedLock)
                {
                    _unloaded -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the Desktop object receives certain window messages.
        /// </summary>
        public event MenuMessageReceivedDelegate MenuMessageReceivedEvent
        {
            add
            {
                lock (_menuMessageReceivedLock)
                {
                    _menuMessageReceived += value;
                    LogFeatureUse(FeatureTrackingMetric.MenuMessageReceived);
                }
            }
            remove
            {
                lock (_menuMessageReceivedLock)
                {
                    _menuMessageReceived -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the Hyperspace UI visibility changes.
        /// </summary>
        public event VisibilityChangedDelegate VisibilityChangedEvent
        {
            add
            {
                lock (_visibilityChangedLock)
                {
                    _visibilityChanged += value;
                    LogFeatureUse(FeatureTrackingMetric.VisibilityChanged);
                }
            }
            remove
            {
                lock (_visibilityChangedLock)
                {
                    _visibilityChanged -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the Desktop object is about to timeout.
        /// </summary>
        public event TimingOutDelegate TimingOutEvent
        {
            add
            {
                lock (_timingOutLock)
                {
                    _timingOut += value;
                    LogFeatureUse(FeatureTrackingMetric.TimingOut);
                }
            }
            remove
            {
                lock (_timingOutLock)
                {
                    _timingOut -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when Windows users are switched causing a workstation ID change.
        /// </summary>
        public event WorkstationChangedDelegate WorkstationChangedEvent
        {
            add
            {
                lock (_workstationChangedLock)
                {
                    _workstationChanged += value;
                    LogFeatureUse(FeatureTrackingMetric.WorkstationChanged);
                }
            }
            remove
            {
                lock (_workstationChangedLock)
                {
                    _workstationChanged -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when the current Hyperspace environment has experienced an error, gone offline, or been locked for maintenance
        /// </summary>
        public event AsyncLockedDelegate AsyncLockedEvent
        {
            add
            {
                lock (_asyncLockedLock)
                {
                    _asyncLocked += value;
                    LogFeatureUse(FeatureTrackingMetric.AsyncLocked);
                }
            }
            remove
            {
                lock (_asyncLockedLock)
                {
                    _asyncLocked -= value;
                }
            }
        }

        /// <summary>
        /// Event fired when Desktop loses its connection to the Hyperspace database server.
        /// </summary>
        public event ConnectionLostDelegate ConnectionLostEvent
        {
            add
            {
                lock (_connectionLostLock)
                {
                    _connectionLost += value;
                    LogFeatureUse(FeatureTrackingMetric.ConnectionLost);
                }
            }
            remove
            {
                lock (_connectionLostLock)
                {
                    _connectionLost -= value;
                }
            }
        }

        /// <summary>
        /// Event fired just before Hyperspace shows certain messages regarding lost connections with the server.
        /// </summary>
        public event BeforeConnectionLostPromptDelegate BeforeConnectionLostPromptEvent
        {
            add
            {
                lock (_beforeConnectionLostPromptLock)
                {
                    _beforeConnectionLostPrompt += value;
                    LogFeatureUse(FeatureTrackingMetric.BeforeConnectionLostPrompt);
                }
            }
            remove
            {
                lock (_beforeConnectionLostPromptLock)
                {
                    _beforeConnectionLostPrompt -= value;
                }
            }
        }

        /// <summary>
        /// Event fired just before Hyperspace is about to show a login screen.
        /// </summary>
        /// <remarks>Can be used to configure login screens</remarks>
        public event LoginScreenDisplayedDelegate LoginScreenDisplayedEvent
        {
            add
            {
                lock (_loginScreenDisplayedLock)
                {
                    _loginScreenDisplayed += value;
                    LogFeatureUse(FeatureTrackingMetric.LoginScreenDisplayed);
                }
            }
            remove
            {
                lock (_loginScreenDisplayedLock)
                {
                    _loginScreenDisplayed -= value;
                }
            }
        }

        /// <summary>
        /// Event fired after a cancel action from a login context screen or user job screen has occurred, on the parent screen
        /// </summary>
        /// <remarks>This cancellation is not the result of a User Login screen presenting, for example due to logging out.</remarks>
        public event SecondaryLoginScreenCancelledDelegate SecondaryLoginScreenCancelledEvent
        {
            add
            {
                lock (_secondaryLoginScreenCancelledLock)
                {
                    _secondaryLoginScreenCancelled += value;
                    LogFeatureUse(FeatureTrackingMetric.SecondaryLoginScreenCancelled);
                }
            }
            remove
            {
                lock (_secondaryLoginScreenCancelledLock)
                {
                    _secondaryLoginScreenCancelled -= value;
                }
            }
        }

        /// <summary>
        /// Event fired any time during login if an exception occurs that could not be properly handled.
        /// </summary>
        public event UnexpectedLoginFailureDelegate UnexpectedLoginFailureEvent
        {
            add
            {
                lock (_unexpectedLoginFailureLock)
                {
                    _unexpectedLoginFailure += value;
                    LogFeatureUse(FeatureTrackingMetric.UnexpectedLoginFailure);
                }
            }
            remove
            {
                lock (_unexpectedLoginFailureLock)
                {
                    _unexpectedLoginFailure -= value;
                }
            }
        }

        /// <summary>
        ///  Event fired when a logout or lock action is completed and the login screen is focused.
        /// </summary>
        public event AboutToShutdownAndRestartDelegate AboutToShutdownAndRestartEvent
        {
            add
            {
                lock (_aboutToShutdownAndRestartLock)
                {
                    _aboutToShutdownAndRestart += value;
                    LogFeatureUse(FeatureTrackingMetric.AboutToShutdownAndRestart);
                }
            }
            remove
            {
                lock (_aboutToShutdownAndRestartLock)
                {
                    _aboutToShutdownAndRestart -= value;
                }
            }
        }
        #endregion Events

        #region EDManager integration event sinks

        // required as part of the API. These are the events that come into the EDManager app from Hyperspace.

        /// <summary>
        /// Called by EDManager... Event fired when the mnemonic run succeeds.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerRunSucceeded()
        {
            // Reached through the event interface passed to Initialize. With no subscriber the
            // callback returns without doing anything.
            if (_runSucceeded != null)
            {
                _runSucceeded(_sender: this);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired immediately before the user is logging in.
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="CurrentUserID"></param>
        /// <param name="Cancel"></param>
        /// <param name="CancelMessage"></param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerLoggingIn(string UserID, string CurrentUserID, ref bool Cancel, ref string CancelMessage)
        {
            if (_loggingIn != null)
            {
                // Cancel and CancelMessage arrive by ref from the client but go out to handlers,
                // so every handler must assign both. With several handlers only the last one's
                // values reach the client. With none, the client's incoming values are left
                // untouched.
                _loggingIn(_sender: this, UserID: UserID, CurrentUserID: CurrentUserID, Cancel: out Cancel, CancelMessage: out CancelMessage);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when the login process has completed successfully.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerLoggedIn(string UserID)
        {
            if (_loggedIn != null)
            {
                _loggedIn(_sender: this, UserID: UserID);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when the logout process is beginning.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerLoggingOut(ref bool Cancel, ref string CancelMessage)
        {
            if (_loggingOut != null)
            {
                // Same out semantics as EDManagerLoggingIn: the last handler's Cancel and
                // CancelMessage are what the client sees.
                _loggingOut(_sender: this, Cancel: out Cancel, CancelMessage: out CancelMessage);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when the logout process has completed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerLoggedOut()
        {
            if (_loggedOut != null)
            {
                _loggedOut(_sender: this);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when Desktop lockdown is about to begin.
        /// </summary>
        /// <param name="LockdownType">Lockdown type</param>
        /// <param name="Cancel">Not Used.</param>
        /// <param name="CancelMessage">Not Used.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerLocking(int LockdownType, ref bool Cancel, ref string CancelMessage)
        {
            if (_locking != null)
            {
                // The global:: qualifier is needed because the parameter named LockdownType, and
                // the LockdownType() method on this class, both hide the enum name inside this
                // method.
                _locking(_sender: this, lockdownType: (global::DorroRio.EDManager.LockdownType)LockdownType, Cancel: out Cancel, CancelMessage: out CancelMessage);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when Desktop lockdown has completed.
        /// </summary>
        /// <param name="LockdownType">Lockdown type</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerLocked(int LockdownType)
        {
            if (_locked != null)
            {
                // Same global:: qualification as EDManagerLocking, for the same name clash.
                _locked(_sender: this, LockdownType: (global::DorroRio.EDManager.LockdownType)LockdownType);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when Desktop lockdown has ended.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerUnlocked()
        {
            if (_unlocked != null)
            {
                _unlocked(_sender: this);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired before the Desktop object exits.
        /// </summary>
        /// <param name="Cancel">Not used.</param>
        /// <param name="UnloadMode">Not used.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerUnloading(ref bool Cancel, int UnloadMode)
        {
            if (_unloading != null)
            {
                // Cancel goes back to the client through out, so the last handler's value wins.
                // UnloadMode is passed through unchanged.
                _unloading(_sender: this, Cancel: out Cancel, UnloadMode: UnloadMode);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired after the Desktop object has exited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerUnloaded()
        {
            if (_unloaded != null)
            {
                _unloaded(_sender: this);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when the Desktop object receives certain window messages.
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="Cancel"></param>
        /// <param name="CancelMessage"></param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerMenuMessageReceived(int Message, ref bool Cancel, ref string CancelMessage)
        {
            if (_menuMessageReceived != null)
            {
                // Message is the raw window message number. It is passed through without any
                // mapping, and the two cancel values follow the last-handler-wins rule.
                _menuMessageReceived(_sender: this, Message: Message, Cancel: out Cancel, CancelMessage: out CancelMessage);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when the Hyperpace UI visibility changes.
        /// </summary>
        /// <param name="Visible"></param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerVisibilityChanged(bool Visible)
        {
            if (_visibilityChanged != null)
            {
                _visibilityChanged(_sender: this, visible: Visible);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when the Desktop object is about to timeout.
        /// </summary>
        /// <param name="TimeoutAction">Action that is about to occur due to the inactivity timeout</param>
        /// <param name="Cancel"></param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerTimingOut(int TimeoutAction, ref bool Cancel)
        {
            if (_timingOut != null)
            {
                // The global:: qualifier is needed because the parameter named TimeoutAction hides
                // the enum type here. With several handlers only the last Cancel is returned.
                _timingOut(_sender: this, TimeoutAction: (global::DorroRio.EDManager.TimeoutAction)TimeoutAction, Cancel: out Cancel);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when Windows users are switched causing a workstation ID change .
        /// </summary>
        /// <param name="OldWSID">Previous workstation ID</param>
        /// <param name="NewWSID">New workstation ID</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerWorkstationChanged(string OldWSID, string NewWSID)
        {
            if (_workstationChanged != null)
            {
                _workstationChanged(_sender: this, OldWSID: OldWSID, NewWSID: NewWSID);
            }

        }

        /// <summary>
        /// Called by EDManager... Event fired when the current Hyperspace environment has experienced an error, gone offline, or been locked for maintenance
        /// </summary>
        /// <param name="LockdownType">Indicates the severity and scope of the problem</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerAsyncLocked(int LockdownType)
        {
            if (_asyncLocked != null)
            {
                // Qualified with global:: for the same reason as EDManagerLocked, since the
                // parameter shares the enum's name.
                _asyncLocked(_sender: this, LockdownType: (global::DorroRio.EDManager.LockdownType)LockdownType);
            }

        }

        /// <summary>
        /// Called by EDManager... Event fired when Desktop loses its connection to the Hyperspace database server.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerConnectionLost()
        {
            if (_connectionLost != null)
            {
                _connectionLost(_sender: this);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired just before Hyperspace shows certain messages regarding lost connections with the server.
        /// </summary>
        /// <param name="SuppressRelaunchChoices">Whether choosing to connect to the production environment should be hidden as a system to the user</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerBeforeConnectionLostPrompt(ref bool SuppressRelaunchChoices)
        {
            if (_beforeConnectionLostPrompt != null)
            {
                // A handler must assign SuppressRelaunchChoices. With none attached, the client's
                // incoming value stays as it was.
                _beforeConnectionLostPrompt(_sender: this, SuppressRelaunchChoices: out SuppressRelaunchChoices);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired just before Hyperspace is about to show a login screen.
        /// </summary>
        /// <param name="ScreenType">Login screen type enum value</param>
        /// <param name="ScreenInformation">If the screen visible is User Login, this parameter is User Login. If the screen visible is a login context screen, this parameter is the mnemonic of the context screen. If the screen visible is a User Job screen, this parameter is User Job.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerLoginScreenDisplayed(int ScreenType, string ScreenInformation)
        {
            if (_loginScreenDisplayed != null)
            {
                // The raw int is cast without a range check. No parameter or member here shares
                // the LoginScreenType name, so no global:: is needed.
                _loginScreenDisplayed(_sender: this, screenType: (LoginScreenType)ScreenType, screenInformation: ScreenInformation);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired after a cancel action from a login context screen or user job screen has occurred, on the parent screen.
        /// </summary>
        /// <param name="ScreenType">Login screen type enum value (base login screen, secondary login context screen, or user job).</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerSecondaryLoginScreenCancelled(int ScreenType)
        {
            if (_secondaryLoginScreenCancelled != null)
            {
                _secondaryLoginScreenCancelled(_sender: this, screenType: (LoginScreenType)ScreenType);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired any time during login if an exception occurs that could not be properly handled.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerUnexpectedLoginFailure()
        {
            if (_unexpectedLoginFailure != null)
            {
                _unexpectedLoginFailure(_sender: this);
            }
        }

        /// <summary>
        /// Called by EDManager... Event fired when a logout or lock action is completed and the login screen is focused.
        /// </summary>
        /// <param name="BlockRestart">This hook is mainly for forcing the value to true. If you set the value to True from another value, an error occurs, and login is cancelled.</param>
        /// <param name="ExternalHandlesRelaunch">UNUSED... Not relevant to Wisconsin EDManager integrations.</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void EDManagerAboutToShutdownAndRestart(ref bool BlockRestart, ref bool ExternalHandlesRelaunch)
        {
            if (_aboutToShutdownAndRestart != null)
            {
                // Both values go back through out. Each handler must set both, and only the last
                // handler's values reach the client.
                _aboutToShutdownAndRestart(_sender: this, BlockRestart: out BlockRestart, ExternalHandlesRelaunch: out ExternalHandlesRelaunch);
            }
        }
        #endregion EDManager integration event sinks

        #region Feature convenience logging

        /// <summary>
        /// The numbers are sent to the client as decimal text, so LoggedIn goes out as "14444".
        /// Member order is irrelevant, but changing a value changes what the client records for
        /// that event.
        /// </summary>
        private enum FeatureTrackingMetric
        {
            AboutToShutdownAndRestart   = 14437,
            AsyncLocked                 = 14438,
            BeforeConnectionLostPrompt  = 14439,
            ConnectionLost              = 14440,
            Locked                      = 14441,
            Locking                     = 14442,
            LoginScreenDisplayed        = 14443,
            LoggedIn                    = 14444,
            LoggedOut                   = 14445,
            LoggingIn                   = 14446,
            LoggingOut                  = 14447,
            MenuMessageReceived         = 14448,
            RunSucceeded                = 14449,
            SecondaryLoginScreenCancelled = 14450,
            TimingOut                   = 14451,
            Unloading                   = 14452,
            Unlocked                    = 14453,
            Unloaded                    = 14454,
            UnexpectedLoginFailure      = 14455,
            VisibilityChanged           = 14456,
            WorkstationChanged          = 14457
        }

        /// <summary>
        /// Counts uses seen while the client was not loaded, drained by LoadDesktop. Being
        /// concurrent lets AddOrUpdate here and TryRemove there run without an extra lock.
        /// </summary>
        private ConcurrentDictionary<FeatureTrackingMetric, int> unloggedFeatures = new ConcurrentDictionary<FeatureTrackingMetric, int>();

        /// <summary>
        /// Used to log a particular feature use with the EDM component.
        /// If the component is not loaded then we cache the use until it becomes loaded.
        /// </summary>
        /// <param name="metric">feature being used</param>
        private void LogFeatureUse(FeatureTrackingMetric metric)
        {
            // Loaded() throws when no EDManager exists. In that case nothing is queued and the
            // exception goes back to whoever subscribed.
            if (!Loaded())
            {
                // The first use stores 1 and each later use adds 1. Three subscriptions before
                // load leave a count of 3, which LoadDesktop replays as three separate sends.
                unloggedFeatures.AddOrUpdate(metric, 1, (FeatureTrackingMetric featureMetric, int count) => count + 1);
            }
            else
            {
                // Sent through the generic ExecuteFunction with the metric as its decimal string.
                // The two remaining parameters are passed empty.
                _EDManager.ExecuteFunction("LogFeatureUse", ((int)metric).ToString("D"), "", "");
            }
        }

        #endregion Feature convenience logging
    }
}

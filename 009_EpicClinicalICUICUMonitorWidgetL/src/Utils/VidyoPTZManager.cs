/*
 * Queues pan, tilt and zoom requests and turns them into camera control commands, which a
 * long-running worker task sends to the remote endpoint one at a time. The public request methods
 * only enqueue actions. The worker keeps just the newest queued action, fetches fresh position
 * readings when that action needs them, and snapshots the cached position. It then either sends
 * commands or raises RequestedCameraPositionInfoLoaded. Position replies arrive through
 * ReceivedPTZQueryResponse and are written into a shared cache guarded by a reader-writer lock;
 * dynamic pan/tilt and zoom run inner loops that consume further updates until an end request, and
 * a UI-thread timer interrupts the worker when an action runs past its timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    /// <summary>
    /// Dispose must be called to stop the worker task the constructor starts; until then the worker
    /// keeps polling the queue every 200 ms.
    /// </summary>
    class VidyoPTZManager
    {
        /// <summary>
        /// Passed into every dynamic zoom request as its speed; BeginDynamicZoom callers choose
        /// only the direction.
        /// </summary>
        private int _zoomSpeed;
        /// <summary>
        /// When null or whitespace, SendVISCACommand drops every command silently, position queries
        /// included.
        /// </summary>
        private string _remoteURI;
        /// <summary>
        /// Passed unchanged to the client's SendEvent with every command.
        /// </summary>
        private bool _useTilesVersion;

        /// <summary>
        /// Cache of the latest pan, tilt and zoom readings, written by ReceivedPTZQueryResponse and
        /// InvalidatePositionCache and read by the worker under _positionLock. Actions receive a
        /// DeepClone of it rather than this instance, so later replies cannot change a snapshot
        /// already in use.
        /// </summary>
        private CameraPosition _currentCameraPosition = new CameraPosition();
        /// <summary>
        /// Guards _currentCameraPosition and both pending-query fields. A default
        /// ReaderWriterLockSlim rejects recursive entry, so code already holding the write lock
        /// must not call anything that enters it again.
        /// </summary>
        ReaderWriterLockSlim _positionLock = new ReaderWriterLockSlim();
        /// <summary>
        /// Raised on the worker thread, not the UI thread, with the snapshot taken for a
        /// GetInfoToSavePreset action.
        /// </summary>
        internal event Action<CameraPosition> RequestedCameraPositionInfoLoaded;

        /// <summary>
        /// The worker task starts before the timer exists; the timer is created inside a UI-thread
        /// callback, and WaitForGlobalTimeoutInitialization holds the worker until it has been
        /// assigned.
        /// </summary>
        internal VidyoPTZManager(string remoteURI, bool useTilesVersion, int zoomSpeed)
        {
            _zoomSpeed = zoomSpeed;
            _remoteURI = remoteURI;
            _useTilesVersion = useTilesVersion;

            _actionQueue = new Queue<PTZAction>();
            _actionQueueProcessor = new CancellationTokenSource();
            // LongRunning asks for a dedicated thread rather than a pool thread; ProcessActions
            // sleeps and loops on it for the manager's whole lifetime.
            System.Threading.Tasks.Task.Factory.StartNew(ProcessActions, _actionQueueProcessor.Token, System.Threading.Tasks.TaskCreationOptions.LongRunning, System.Threading.Tasks.TaskScheduler.Default);

            // A DispatcherTimer ticks on the dispatcher of the thread that creates it, so it is
            // built inside the UI-thread callback; the worker starts it later.
            Utilities.MonitorUtilities.PushToUIThreadBI<object>(delegate (object notUsed) {
                _globalActionTimer = new System.Windows.Threading.DispatcherTimer();
                _globalActionTimer.Interval = TimeSpan.FromSeconds(GLOBAL_PTZ_ACTION_TIMEOUT_SECONDS);
                _globalActionTimer.Tick += _globalActionTimer_Tick;
            }, null);
        }

        /// <summary>
        /// Forwarded to BuildPanTiltByAbsoluteAmountCommand for PanTiltByAbsoluteAmount actions
        /// only; dynamic pan/tilt does not use it.
        /// </summary>
        internal bool InvertPanAxisForPanTiltByFixedAmount { get; set; } = false;

        /// <summary>
        /// Forwarded alongside the pan flag to the same builder, again only for
        /// PanTiltByAbsoluteAmount actions.
        /// </summary>
        internal bool InvertTiltAxisForPanTiltByFixedAmount { get; set; } = false;


        /// <summary>
        /// Called from outside the worker with a camera reply. Replies are told apart only by
        /// length: 21 characters is a zoom reply, 33 a pan/tilt reply, and null or any other length
        /// is ignored. Storing a reading clears the matching pending-query field, so
        /// EnsureZoomQuery or EnsurePanTiltQuery may send a new query later.
        /// </summary>
        internal void ReceivedPTZQueryResponse(string responseData)
        {
            if (responseData?.Length == 21) //then it is a zoom response
            {
                try
                {
                    this.LogMessage("Received zoom position query answer");

                    _positionLock.EnterWriteLock();
                    // The position is kept as the 11 characters starting at index 6; the fresh
                    // stamp makes it count as recent for the next ten seconds.
                    _currentCameraPosition.Zoom.Position = responseData.Substring(6, 11);
                    _currentCameraPosition.Zoom.Updated = DateTime.UtcNow;
                    _zoomQuery = null;
                }
                finally
                {
                    // The check covers the case where EnterWriteLock was never reached, since
                    // exiting a lock that is not held throws.
                    if (_positionLock.IsWriteLockHeld)
                    {
                        _positionLock.ExitWriteLock();
                    }
                }
            }
            else if (responseData?.Length == 33) //then it is a combined pan tilt response
            {
                try
                {
                    this.LogMessage("Received pan/tilt position query answer");

                    _positionLock.EnterWriteLock();
                    // Pan and tilt come from one reply, 11 characters each at indexes 6 and 18,
                    // and share one timestamp.
                    _currentCameraPosition.Pan.Position = responseData.Substring(6, 11);
                    _currentCameraPosition.Tilt.Position = responseData.Substring(18, 11);
                    _currentCameraPosition.Pan.Updated = _currentCameraPosition.Tilt.Updated = DateTime.UtcNow;
                    _panTiltQuery = null;
                }
                finally
                {
                    if (_positionLock.IsWriteLockHeld)
                    {
                        _positionLock.ExitWriteLock();
                    }
                }
            }
        }

        /// <summary>
        /// Starts a logged workflow and queues a request. The result comes back only through
        /// RequestedCameraPositionInfoLoaded, after fresh readings of all three axes.
        /// </summary>
        internal void LoadCameraPositionForPreset()
        {
            this.StartWorkflow();
            this.EnqueuePTZAction(new PTZAction { Type = PTZActionType.GetInfoToSavePreset });
        }

        /// <summary>
        /// While a dynamic movement runs, its loop consumes this request and stops the movement;
        /// otherwise ProcessActions handles it by sending both stop commands.
        /// </summary>
        internal void EndDynamicMovement()
        {
            this.StartWorkflow();
            this.EnqueuePTZAction(new PTZAction { Type = PTZActionType.EndDynamicMovement });
        }

        /// <summary>
        /// Starts no workflow. Repeated calls during a drag each queue an update, and the worker
        /// collapses these to the newest one.
        /// </summary>
        internal void BeginDynamicPanTilt(int xDelta, int yDelta, int displayWidth, int displayHeight)
        {
            CameraMovementArgs moveArgs = new CameraMovementArgs { XDelta = xDelta, YDelta = yDelta, DisplayWidth = displayWidth, DisplayHeight = displayHeight };
            this.EnqueuePTZAction(new PTZAction { Type = PTZActionType.BeginDynamicPanTilt, MoveArgs = moveArgs });
        }

        /// <summary>
        /// Only the sign of direction matters: positive zooms in, zero stops and negative zooms out
        /// (see CameraMovementArgs.ZoomDirection).
        /// </summary>
        internal void BeginDynamicZoom(int direction)
        {
            CameraMovementArgs moveArgs = new CameraMovementArgs { GrossNumberRepresentingZoomDirection = direction, ZoomSpeed = _zoomSpeed };
            this.EnqueuePTZAction(new PTZAction { Type = PTZActionType.BeginDynamicZoom, MoveArgs = moveArgs });
        }

        /// <summary>
        /// The point and display size are passed, together with a fresh zoom reading, to the
        /// fixed-amount command builder.
        /// </summary>
        internal void PanTiltFixedAmount(int xPos, int yPos, int displayWidth, int displayHeight)
        {
            StartWorkflow();
            CameraMovementArgs moveArgs = new CameraMovementArgs { XPos = xPos, YPos = yPos, DisplayWidth = displayWidth, DisplayHeight = displayHeight };
            this.EnqueuePTZAction(new PTZAction { Type = PTZActionType.PanTiltByAbsoluteAmount, MoveArgs = moveArgs });
        }

        /// <summary>
        /// Positions are passed through as strings and sent without any position query first.
        /// </summary>
        internal void NavigateToPresetPosition(string pan, string tilt, string zoom)
        {
            StartWorkflow();
            CameraMovementArgs moveArgs = new CameraMovementArgs { TargetPanPosition = pan, TargetTiltPosition = tilt, TargetZoomPosition = zoom };
            EnqueuePTZAction(new PTZAction { Type = PTZActionType.NavigateToPreset, MoveArgs = moveArgs });
        }

        /// <summary>
        /// Every producer and consumer locks the queue object itself. The worker may drop older
        /// entries, so only the most recent request is sure to run.
        /// </summary>
        private void EnqueuePTZAction(PTZAction action)
        {
            lock (_actionQueue)
            {
                _actionQueue.Enqueue(action);
            }
        }

        /// <summary>
        /// Throttles the waiting message by the count of 100 ms sleeps: it logs on every sleep
        /// below 30, then every tenth sleep up to 90, then every fiftieth. For example, counts 0 to
        /// 29, 30, 40 … 90, 100, 150 and 200 log, while 31 and 120 do not.
        /// </summary>
        private void LogQueryWait(int timesSlept)
        {
            if (timesSlept < GLOBAL_PTZ_ACTION_TIMEOUT_SECONDS || (timesSlept < 100 && timesSlept % 10 == 0) || (timesSlept % 50 == 0))
            {
                LogMessage("Still waiting for new position info from camera");
            }
        }

        /// <summary>
        /// Used both as the timer interval and as the age limit, so an action is interrupted
        /// somewhere between 30 and about 60 seconds after it started, depending on where in the
        /// tick cycle it began.
        /// </summary>
        private const int GLOBAL_PTZ_ACTION_TIMEOUT_SECONDS = 30;
        /// <summary>
        /// Runs on the UI thread. Thread.Interrupt makes the worker's current or next blocking call
        /// throw ThreadInterruptedException, which ProcessActions and the dynamic loops catch.
        /// Started is not reset, so an action that survives the interrupt, such as a long dynamic
        /// movement, is interrupted again on every later tick.
        /// </summary>
        private void _globalActionTimer_Tick(object sender, EventArgs e)
        {
            lock (_actionThreadLock)
            {
                if (_currentAction != null && _currentActionThread != null)
                {
                    if (DateTime.UtcNow - _currentAction.Started > TimeSpan.FromSeconds(GLOBAL_PTZ_ACTION_TIMEOUT_SECONDS))
                    {
                        LogMessage("Timeout processing current PTZ Action detected.  Attempting to recover...");
                        _currentActionThread.Interrupt();
                    }
                }
            }
        }

        /// <summary>
        /// Every worker sleep goes through here so the timer knows which thread to interrupt; the
        /// thread is recorded only after the sleep returns.
        /// </summary>
        private void ProcessActionsLoopSleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
            lock (_actionThreadLock)
            {
                _currentActionThread = Thread.CurrentThread;
            }
        }

        /// <summary>
        /// AllowContinueOfExistingWorkflow lets several requests in a row share one open
        /// "PTZAction" workflow; EndWorkflow closes it after an action finishes or fails.
        /// </summary>
        private void StartWorkflow()
        {
            Epic.Clinical.ICU.ICUMonitor.Logging.WorkflowLogging.SetActiveWorkflow(new Logging.SetActiveWorkflowRequest { ID = "PTZAction", Workflow = "PTZAction", AllowContinueOfExistingWorkflow = true });
        }

        private void EndWorkflow()
        {
            Epic.Clinical.ICU.ICUMonitor.Logging.WorkflowLogging.EndLog("PTZAction", "PTZAction", false);
        }

        /// <summary>
        /// Polls every 100 ms until the UI-thread callback has assigned the timer, logging on the
        /// first and every fiftieth poll (about every five seconds), then starts the timer.
        /// </summary>
        private void WaitForGlobalTimeoutInitialization()
        {
            int timesSlept = 0;
            while(_globalActionTimer == null)
            {
                if (timesSlept % 50 == 0)
                {
                    LogMessage("Waiting for global action timer to initialize to begin processing PTZ actions");
                }
                ProcessActionsLoopSleep(100);
                timesSlept++;
            }
            _globalActionTimer.Start();
        }

        /// <summary>
        /// Written under _actionThreadLock together with its Started stamp so the timer reads a
        /// consistent pair; null while the worker is idle.
        /// </summary>
        PTZAction _currentAction;
        private void ProcessActions()
        {
            WaitForGlobalTimeoutInitialization();

            LogMessage("Begin processing PTZ actions");
            while (!_actionQueueProcessor.IsCancellationRequested)
            {
                try
                {
                    PTZAction nextAction = null;
                    lock(_actionQueue)
                    {
                        // Collapses the queue to its newest entry; for example, three zoom updates
                        // queued during one sleep become one.
                        nextAction = GetMostRecentAction();
                    }
                    lock(_actionThreadLock)
                    {
                        // Started is stamped here, before any position wait, so time spent waiting
                        // for camera replies counts toward the timeout.
                        _currentAction = nextAction;
                        if(_currentAction != null)
                            _currentAction.Started = DateTime.UtcNow;
                    }

                    if (nextAction == null)
                    {
                        // Idle polling interval while nothing is queued.
                        ProcessActionsLoopSleep(200);
                        continue;
                    }

                    this.LogPerformance("Starting time processing a new PTZ Action: " + this._timeSpentNotSleeping.ElapsedMilliseconds + " ms");

                    try
                    {
                        // The write lock is held across the check and the snapshot, so a reply
                        // cannot land between deciding the cache is recent and copying it.
                        _positionLock.EnterWriteLock();
                        // For a preset request the initial check invalidates the whole cache, so
                        // cached readings are not reused and all three axes are read again.
                        if (ActionRequiresNewInfoFromCamera(nextAction, true))
                        {
                            int numberOfSleeps = 0;
                            // Each pass re-sends a query only when none is pending, then frees the
                            // lock for 100 ms so ReceivedPTZQueryResponse can store the reply. The
                            // loop has no count limit: it ends when the data is recent or when the
                            // timer's interrupt throws out of the sleep.
                            do {
                                LogQueryWait(numberOfSleeps);
                                EnsureRequestForCameraPosition(nextAction);
                                _positionLock.ExitWriteLock();
                                ProcessActionsLoopSleep(100);
                                numberOfSleeps++;
                                _positionLock.EnterWriteLock();
                            } while (ActionRequiresNewInfoFromCamera(nextAction, false));
                        }

                        if (ActionNeedsCameraPositionInfo(nextAction))
                        {
                            // The snapshot is a copy, so replies that arrive while the action runs
                            // leave it unchanged.
                            nextAction.CameraPosition = _currentCameraPosition.DeepClone();
                            this.LogMessage("Fetched camera position info for " + nextAction.Type + " action: " + Environment.NewLine + nextAction.CameraPosition);
                        }
                    }
                    finally
                    {
                        // The lock may already be free here if the interrupt struck during the
                        // sleep inside the loop, hence the check.
                        if (_positionLock.IsWriteLockHeld)
                        {
                            _positionLock.ExitWriteLock();
                        }
                    }

                    // Preset info needs no camera movement: listeners get the snapshot, and the
                    // loop moves on without the trailing sleep.
                    if (nextAction.Type == PTZActionType.GetInfoToSavePreset)
                    {
                        LogPerformance("End time processing to get preset info (inside PTZManager): " + this._timeSpentNotSleeping.ElapsedMilliseconds + " ms");
                        RequestedCameraPositionInfoLoaded?.Invoke(nextAction.CameraPosition);
                        LogPerformance("End time processing to get preset info (total): " + this._timeSpentNotSleeping.ElapsedMilliseconds + " ms");
                        this.EndWorkflow();
                        continue; //this doesn't require an actual camera action, so skip rest of loop processing
                    }
                    else if (nextAction.Type == PTZActionType.BeginDynamicPanTilt)
                    {
                        // The dynamic handlers return only once the movement has ended; this
                        // branch then sleeps 300 ms and goes on to the next action without calling
                        // EndWorkflow.
                        this.ProcessDynamicPanTiltAction(nextAction);
                        this.LogPerformance("End time processing for dynamic pan tilt: " + this._timeSpentNotSleeping.ElapsedMilliseconds + " ms");
                        ProcessActionsLoopSleep(300);
                        continue;
                    }
                    else if (nextAction.Type == PTZActionType.BeginDynamicZoom)
                    {
                        this.ProcessDynamicZoomAction(nextAction);
                        this.LogPerformance("End time processing for dynamic zoom: " + this._timeSpentNotSleeping.ElapsedMilliseconds + " ms");
                        ProcessActionsLoopSleep(300);
                        continue;
                    }

                    VISCACommand panTiltCommand = null;
                    VISCACommand zoomCommand = null;

                    // Only non-dynamic action types reach this switch.
                    switch (nextAction.Type)
                    {
                        case PTZActionType.NavigateToPreset:
                            // Pan/tilt and zoom are sent as two separate commands, pan/tilt first.
                            panTiltCommand = VISCACommandLibrary.BuildPanTiltToAbsolutePositionCommand(nextAction.MoveArgs);
                            zoomCommand = VISCACommandLibrary.BuildZoomToAbsolutePositionCommand(nextAction.MoveArgs);
                            SendVISCACommand(VISCACommandLibrary.BuildCommandString(panTiltCommand));
                            SendVISCACommand(VISCACommandLibrary.BuildCommandString(zoomCommand));
                            this.LogMessage("Sending VISCA commands to navigate to preset: (P,T,Z) positions = (" + panTiltCommand.CommandArgs.TargetPanPosition + "," + panTiltCommand.CommandArgs.TargetTiltPosition + "," + zoomCommand.CommandArgs.TargetZoomPosition + ")");
                            this.LogPerformance("End time processing for navigate to preset: " + this._timeSpentNotSleeping.ElapsedMilliseconds + " ms");
                            break;
                        case PTZActionType.PanTiltByAbsoluteAmount:
                            // Passes the zoom reading from the snapshot taken above, along with
                            // both axis-inversion flags.
                            panTiltCommand = VISCACommandLibrary.BuildPanTiltByAbsoluteAmountCommand(nextAction.MoveArgs, nextAction.CameraPosition.Zoom.Position, InvertPanAxisForPanTiltByFixedAmount, InvertTiltAxisForPanTiltByFixedAmount);
                            SendVISCACommand(VISCACommandLibrary.BuildCommandString(panTiltCommand));
                            this.LogMessage("Sending VISCA command to Pan & Tilt by a fixed amount: (P,T) amounts = (" + panTiltCommand.CommandArgs.AmountToPan + "," + panTiltCommand.CommandArgs.AmountToTilt + ")");
                            this.LogPerformance("End time processing for click-to-center: " + this._timeSpentNotSleeping.ElapsedMilliseconds + " ms");
                            break;
                        // Reached only when no dynamic movement is running, since each dynamic
                        // loop consumes its own end request; sending both stops covers either kind
                        // of movement.
                        case PTZActionType.EndDynamicMovement:
                            this.LogMessage("Probably shouldn't be getting a EndDynamicMovement action to run at this point in action queue processing, but it shouldn't hurt anything so we'll do it anyway.");
                            SendSimpleVISCACommand(ALL_STOP_ZOOM);
                            SendSimpleVISCACommand(ALL_STOP_PAN_TILT);
                            this.LogPerformance("End time processing for end dynamic movement: " + this._timeSpentNotSleeping.ElapsedMilliseconds + " ms");
                            break;
                        case PTZActionType.None:
                        default:
                            this.LogMessage("Shouldn't be trying to perform a " + nextAction.Type + " action at this point in action queue processing.  Probably bad.");
                            break;
                    }

                    this.EndWorkflow();
                    // Pause after each sent action before the next one is taken.
                    ProcessActionsLoopSleep(200);
                }
                catch (ThreadInterruptedException ex)
                {
                    // Reached when the timer interrupted the worker here, or in a position wait
                    // that escaped a dynamic handler; the action is abandoned, not retried.
                    LogMessage("Recovering from timeout of performing a PTZ Action " + Environment.NewLine + " " + ex.StackTrace);
                    // Pending queries whose answers never arrived are forgotten, so the next
                    // action sends fresh ones.
                    _positionLock.EnterWriteLock();
                    try
                    {
                        _zoomQuery = null;
                        _panTiltQuery = null;
                    }
                    finally
                    {
                        _positionLock.ExitWriteLock();
                    }
                    EndWorkflow();
                }
                catch(System.Exception ex)
                {
                    // Any other failure also abandons only the current action; the loop keeps
                    // running.
                    LogMessage("Unexpected error occurred: " + ex.Message + " " + Environment.NewLine + " " + ex.StackTrace);
                    EndWorkflow();
                }
            }
            // Reached once Dispose has cancelled the token and the current action has finished.
            LogMessage("End processing PTZ actions");
            // Unhooks the handler and drops the timer, so this instance receives no further ticks.
            _globalActionTimer.Stop();
            _globalActionTimer.Tick -= _globalActionTimer_Tick;
            _globalActionTimer = null;
        }

        /// <summary>
        /// Lists the types that get a copy of the cached position; dynamic pan/tilt needs the zoom
        /// reading for every update during the drag.
        /// </summary>
        private bool ActionNeedsCameraPositionInfo(PTZAction action)
        {
            switch (action.Type)
            {
                case PTZActionType.GetInfoToSavePreset:
                case PTZActionType.PanTiltByAbsoluteAmount:
                case PTZActionType.BeginDynamicPanTilt:
                    return true;
                case PTZActionType.None:
                case PTZActionType.NavigateToPreset:
                case PTZActionType.BeginDynamicZoom:
                case PTZActionType.EndDynamicMovement:
                default:
                    return false;
            }
        }

        /// <summary>
        /// Runs on the worker for the whole zoom gesture. A request that builds as a stop returns
        /// at once, with no stop command or resync. Otherwise the loop sends newer zoom updates
        /// only when speed or direction changed, and leaves on an end request or a stop-valued
        /// update. Any other request is requeued and treated as an end, so it runs next in
        /// ProcessActions. On exit the method stops the zoom and resyncs the absolute zoom.
        /// </summary>
        private void ProcessDynamicZoomAction(PTZAction action)
        {
            VISCACommand zoomCommand = VISCACommandLibrary.BuildDynamicZoomCommand(action.MoveArgs);

            if (zoomCommand.Type == PTZCommandType.DynamicZoomStop)
            {
                LogMessage("Unable to begin dynamic zoom movement: " + zoomCommand.BuildProblem);
                return;
            }

            SendVISCACommand(VISCACommandLibrary.BuildCommandString(zoomCommand));
            LogMessage("Sending command to begin dynamic zoom: (ZSpeed,ZDir) = (" + zoomCommand.CommandArgs.ZoomSpeed + "," + zoomCommand.CommandArgs.ZoomDirection + ")");

            bool dynamicZoomInProgress = true;
            VISCACommandArgs currentZoomArgs = zoomCommand.CommandArgs;
            while (!_actionQueueProcessor.IsCancellationRequested && dynamicZoomInProgress)
            {
                try
                {
                    action = null;
                    lock (_actionQueue)
                    {
                        // Passing false keeps per-update skip lists out of the log.
                        action = GetMostRecentAction(false);
                        if (action != null)
                        {
                            // Preset requests arriving during a movement are discarded and never
                            // answered.
                            if (action.Type == PTZActionType.GetInfoToSavePreset)
                            {
                                action = null;
                            }
                            else if (action.Type != PTZActionType.EndDynamicMovement && action.Type != PTZActionType.BeginDynamicZoom)
                            {
                                // The queue is empty after GetMostRecentAction, so the requeued
                                // request is the next one ProcessActions sees unless a newer
                                // request arrives first.
                                _actionQueue.Enqueue(action);
                                action = new PTZAction { Type = PTZActionType.EndDynamicMovement };
                            }
                        }
                    }

                    if (action == null)
                    {
                        ProcessActionsLoopSleep(200);
                        continue;
                    }
                    else if (action.Type == PTZActionType.BeginDynamicZoom)
                    {
                        zoomCommand = VISCACommandLibrary.BuildDynamicZoomCommand(action.MoveArgs);
                        if (zoomCommand.Type != PTZCommandType.DynamicZoomStop)
                        {
                            // Repeats with the same speed and direction send nothing.
                            if ((zoomCommand.CommandArgs.ZoomDirection != currentZoomArgs.ZoomDirection) ||
                                (zoomCommand.CommandArgs.ZoomSpeed != currentZoomArgs.ZoomSpeed))
                            {
                                currentZoomArgs = zoomCommand.CommandArgs;
                                SendVISCACommand(VISCACommandLibrary.BuildCommandString(zoomCommand));
                                LogMessage("Sending command to update dynamic zoom: (ZSpeed,ZDir) = (" + zoomCommand.CommandArgs.ZoomSpeed + "," + zoomCommand.CommandArgs.ZoomDirection + ")");
                                ProcessActionsLoopSleep(200);
                            }
                        }
                        else
                        {
                            dynamicZoomInProgress = false;
                            LogMessage("Update to dynamic zoom movement will stop zoom");
                        }
                    }
                    else if (action.Type == PTZActionType.EndDynamicMovement)
                    {
                        dynamicZoomInProgress = false;
                    }
                    else
                    {
                        LogMessage("Somehow we got caught trying to do a non-dynamic movement command during a dynamic movement.  This shouldn't happen....");
                    }
                }
                catch (ThreadInterruptedException ex)
                {
                    // A timer interrupt does not end the zoom; the loop keeps running, and with
                    // Started unchanged the timer interrupts it again on each later tick.
                    LogMessage("Timeout occurred while waiting for DynamicZoom to end, continuing DynamicZoom " + Environment.NewLine + " " + ex.StackTrace);
                }
                catch (System.Exception ex)
                {
                    LogMessage("Unexpected error occurred during DynamicZoom : " + ex.Message + " " + Environment.NewLine + " " + ex.StackTrace);
                }
            }

            LogMessage("Dynamic zoom movement is completed, sending stop command");
            // The stop is sent before the resync, so the zoom reading is taken after the movement
            // has been told to end.
            SendSimpleVISCACommand(ALL_STOP_ZOOM);
            ProcessActionsLoopSleep(300);
            SyncAbsoluteZoomToCameraPosition();
            LogMessage("Dynamic zoom is fully completed, resuming processing of other commands");
        }

        /// <summary>
        /// Forces a fresh zoom reading and sends it back as an absolute zoom target, so the
        /// camera's absolute zoom matches where the dynamic zoom stopped. The wait has no count
        /// limit; only an interrupt escapes it, and that exception propagates to ProcessActions.
        /// </summary>
        private void SyncAbsoluteZoomToCameraPosition()
        {
            string zoomPosition = string.Empty;
            try
            {
                _positionLock.EnterWriteLock();
                // Invalidating first means a reading cached before or during the zoom cannot
                // satisfy the loop.
                InvalidatePositionCache();

                this.LogMessage("Attempting to sync ZoomToAbsolutePosition command to current camera zoom position");
                EnsureZoomQuery();
                int numberOfSleeps = 0;
                do
                {
                    LogQueryWait(numberOfSleeps);
                    EnsureZoomQuery();
                    _positionLock.ExitWriteLock();

                    ProcessActionsLoopSleep(100);
                    numberOfSleeps++;
                    _positionLock.EnterWriteLock();
                } while (_currentCameraPosition.Zoom == null || !_currentCameraPosition.Zoom.IsRecent());

                zoomPosition = _currentCameraPosition.Zoom.Position;
            }
            finally
            {
                if (_positionLock.IsWriteLockHeld)
                {
                    _positionLock.ExitWriteLock();
                }
            }

            if (string.IsNullOrEmpty(zoomPosition))
            {
                LogMessage("Couldn't get camera zoom position to resync the ZoomToAbsolutePosition command");
                return;
            }

            VISCACommand zoomCommand = VISCACommandLibrary.BuildZoomToAbsolutePositionCommand(new CameraMovementArgs { TargetZoomPosition = zoomPosition });
            SendVISCACommand(VISCACommandLibrary.BuildCommandString(zoomCommand));

            LogMessage("Sending command to sync ZoomToAbsolutePosition to current zoom position: (ZPos) = " + zoomPosition);
        }

        /// <summary>
        /// Follows the same loop shape as ProcessDynamicZoomAction, for pan/tilt. Every command is
        /// built from the drag deltas, the display size and the zoom reading snapshotted when the
        /// movement began. An update is sent only when a speed or direction changed. On exit a
        /// single pan/tilt stop is sent, with no position resync.
        /// </summary>
        private void ProcessDynamicPanTiltAction(PTZAction action)
        {
            VISCACommand panTiltCommand = VISCACommandLibrary.BuildDynamicPanTiltCommand(action.MoveArgs, action.CameraPosition.Zoom.Position);

            // Any other type from the builder means no move could be built; the method returns
            // without sending a stop.
            if (panTiltCommand.Type != PTZCommandType.DynamicPanTilt)
            {
                LogMessage("Unable to begin dynamic pan/tilt movement: " + panTiltCommand.BuildProblem);
                return;
            }

            SendVISCACommand(VISCACommandLibrary.BuildCommandString(panTiltCommand));
            LogMessage("Sending VISCA command to begin dynamic pan & tilt: Params (PSpeed,TSpeed,PDir,TDir,ZPos) = " + panTiltCommand.CommandArgs.PanSpeed + "," + panTiltCommand.CommandArgs.TiltSpeed + "," + panTiltCommand.CommandArgs.PanDirection + "," + panTiltCommand.CommandArgs.TiltDirection+","+action.CameraPosition.Zoom.Position+")");
            LogMessage("(xDelta,yDelta,displayWidth,displayHeight) = (" + action.MoveArgs.XDelta + "," + action.MoveArgs.YDelta + "," + action.MoveArgs.DisplayWidth + "," + action.MoveArgs.DisplayHeight + ")");

            bool dynamicPanTiltInProgress = true;
            VISCACommandArgs currentPanTiltArgs = panTiltCommand.CommandArgs;
            // Holds the action whose snapshot later updates borrow.
            PTZAction originalAction = action;
            while (!_actionQueueProcessor.IsCancellationRequested && dynamicPanTiltInProgress)
            {
                try
                {
                    action = null;
                    lock (_actionQueue)
                    {
                        action = GetMostRecentAction(false);
                        if (action != null)
                        {
                            if (action.Type == PTZActionType.GetInfoToSavePreset)
                            { 
                                action = null;
                            }
                            else if (action.Type != PTZActionType.EndDynamicMovement && action.Type != PTZActionType.BeginDynamicPanTilt)
                            {
                                _actionQueue.Enqueue(action);
                                action = new PTZAction { Type = PTZActionType.EndDynamicMovement };
                            }
                        }
                    }

                    if (action == null)
                    {
                        // Pan/tilt polls every 300 ms here, where the zoom loop uses 200 ms.
                        ProcessActionsLoopSleep(300);
                        continue;
                    }
                    else if (action.Type == PTZActionType.BeginDynamicPanTilt)
                    {
                        // Updates come straight from the queue and skip the snapshot step in
                        // ProcessActions, so they reuse the snapshot of the action that began the
                        // movement.
                        action.CameraPosition = originalAction.CameraPosition;
                        panTiltCommand = VISCACommandLibrary.BuildDynamicPanTiltCommand(action.MoveArgs, action.CameraPosition.Zoom.Position);
                        if ((panTiltCommand.CommandArgs.PanDirection != currentPanTiltArgs.PanDirection) ||
                            (panTiltCommand.CommandArgs.TiltDirection != currentPanTiltArgs.TiltDirection)||
                            (panTiltCommand.CommandArgs.PanSpeed != currentPanTiltArgs.PanSpeed) ||
                            (panTiltCommand.CommandArgs.TiltSpeed != currentPanTiltArgs.TiltSpeed))
                        {
                            originalAction = action;
                            currentPanTiltArgs = panTiltCommand.CommandArgs;
                            SendVISCACommand(VISCACommandLibrary.BuildCommandString(panTiltCommand));
                            LogMessage("Sending VISCA command to begin dynamic pan & tilt: Params (PSpeed,TSpeed,PDir,TDir,ZPos) = " + panTiltCommand.CommandArgs.PanSpeed + "," + panTiltCommand.CommandArgs.TiltSpeed + "," + panTiltCommand.CommandArgs.PanDirection + "," + panTiltCommand.CommandArgs.TiltDirection + "," + action.CameraPosition.Zoom.Position + ")");
                            LogMessage("(xDelta,yDelta,displayWidth,displayHeight) = (" + action.MoveArgs.XDelta + "," + action.MoveArgs.YDelta + "," + action.MoveArgs.DisplayWidth + "," + action.MoveArgs.DisplayHeight + ")");
                            ProcessActionsLoopSleep(300);
                        }
                    }
                    else if (action.Type == PTZActionType.EndDynamicMovement)
                    {
                        dynamicPanTiltInProgress = false;
                    }
                    else
                    {
                        LogMessage("Somehow we got caught trying to do a non-dynamic movement command during a dynamic movement.  This shouldn't happen....");
                    }
                }
                catch (ThreadInterruptedException ex)
                {
                    LogMessage("Timeout occurred while waiting for DynamicPanTilt to end, continuing DynamicPanTilt " + Environment.NewLine + " " + ex.StackTrace);
                }
                catch (System.Exception ex)
                {
                    LogMessage("Unexpected error occurred during DynamicPanTilt : " + ex.Message + " " + Environment.NewLine + " " + ex.StackTrace);
                }
            }
            LogMessage("DynamicPanTilt action is completed, sending stop command and resuming processing of other commands");
            SendSimpleVISCACommand(ALL_STOP_PAN_TILT);
        }

        /// <summary>
        /// Used for fixed commands such as the stop constants and position queries, logging the
        /// command type before sending.
        /// </summary>
        private void SendSimpleVISCACommand(VISCACommand command)
        {
            LogMessage("Sending simple VISCA command: " + command.Type);
            SendVISCACommand(VISCACommandLibrary.BuildCommandString(command));
        }

        /// <summary>
        /// Wraps the built string in a control-camera event addressed to _remoteURI; with no URI
        /// the call does nothing.
        /// </summary>
        private void SendVISCACommand(string payload)
        {
            if (string.IsNullOrWhiteSpace(_remoteURI))
                return;

            VGUClientLogic.VidyoClient.InEventControlCamera controlCamera = new VGUClientLogic.VidyoClient.InEventControlCamera();
            controlCamera.cameraCommand = VGUClientLogic.VidyoClient.CameraControlCommand.VISCACOMMAND;
            controlCamera.uri = _remoteURI;
            controlCamera.commandData = payload;

            VGUClientLogic.VidyoClient.SendEvent(VGUClientLogic.VidyoClient.InEvent.CONTROL_CAMERA, controlCamera, _useTilesVersion);
        }

        /// <summary>
        /// Sends the queries an action type needs: all three axes for a preset, zoom only for
        /// pan/tilt moves. Other types only log, and ActionRequiresNewInfoFromCamera never routes
        /// them here.
        /// </summary>
        private void EnsureRequestForCameraPosition(PTZAction action)
        {
            switch(action.Type)
            {
                case PTZActionType.GetInfoToSavePreset:
                    this.EnsureZoomQuery();
                    this.EnsurePanTiltQuery();
                    break;
                case PTZActionType.PanTiltByAbsoluteAmount:
                case PTZActionType.BeginDynamicPanTilt:
                    this.EnsureZoomQuery();
                    break;
                case PTZActionType.None:
                case PTZActionType.NavigateToPreset:
                case PTZActionType.BeginDynamicZoom:
                case PTZActionType.EndDynamicMovement:
                default:
                    LogMessage("Invalid action type provided.  Type does not require camera position info.");
                    break;
            }
        }

        /// <summary>
        /// A non-null query field means a request is in flight; it is cleared when the matching
        /// response arrives or an action times out, so at most one query of each kind is outstanding.
        /// </summary>
        VISCACommand _panTiltQuery;
        /// <summary>
        /// Must run under the write lock. Sends a zoom query only when none is pending and the
        /// cached zoom is missing or older than ten seconds; a null Zoom counts as not recent.
        /// </summary>
        private void EnsureZoomQuery()
        {
            if (_zoomQuery == null && !(_currentCameraPosition.Zoom?.IsRecent()).GetValueOrDefault())
            {
                _zoomQuery = new VISCACommand { Type = PTZCommandType.QueryZoomPosition };
                SendSimpleVISCACommand(_zoomQuery);
            }
        }

        private void EnsurePanTiltQuery()
        {
            // One query refreshes both axes, so it is sent when either pan or tilt is not recent.
            if (_panTiltQuery == null && (!(_currentCameraPosition.Pan?.IsRecent()).GetValueOrDefault() || !(_currentCameraPosition.Tilt?.IsRecent()).GetValueOrDefault()))
            {
                _panTiltQuery = new VISCACommand { Type = PTZCommandType.QueryPanTiltPosition };
                SendSimpleVISCACommand(_panTiltQuery);
            }
        }

        /// <summary>
        /// Pending zoom query; it follows the same rule as _panTiltQuery.
        /// </summary>
        VISCACommand _zoomQuery;
        /// <summary>
        /// With initialCheck true, a preset request invalidates the cache and always reports true,
        /// forcing one full round of queries; later checks need all three axes recent. Pan/tilt
        /// moves need only a recent zoom, other known types need nothing, and a null action needs
        /// nothing.
        /// </summary>
        private bool ActionRequiresNewInfoFromCamera(PTZAction action, bool initialCheck = false)
        {
            if (action == null)
            {
                return false;
            }

            switch (action.Type)
            {
                case PTZActionType.GetInfoToSavePreset:
                    if (initialCheck)
                    {
                        this.InvalidatePositionCache();
                        return true;
                    }
                    return !this._currentCameraPosition.IsRecent();
                case PTZActionType.PanTiltByAbsoluteAmount:
                case PTZActionType.BeginDynamicPanTilt:
                    return (this._currentCameraPosition.Zoom == null || !this._currentCameraPosition.Zoom.IsRecent());
                case PTZActionType.NavigateToPreset:
                case PTZActionType.BeginDynamicZoom:
                case PTZActionType.EndDynamicMovement:
                    return false;
                case PTZActionType.None:
                default:
                    LogMessage("Invalid action type provided");
                    return false;
            }
        }

        /// <summary>
        /// Marks every axis stale by setting its stamp to DateTime.MinValue but keeps the
        /// positions, so IsRecent turns false while the last values stay readable.
        /// </summary>
        private void InvalidatePositionCache()
        {
            LogMessage("Invalidating entire PTZ camera position cache");
            if (_currentCameraPosition.Pan != null)
            {
                _currentCameraPosition.Pan.Updated = DateTime.MinValue;
            }
            if (_currentCameraPosition.Tilt != null)
            {
                _currentCameraPosition.Tilt.Updated = DateTime.MinValue;
            }
            if (_currentCameraPosition.Zoom != null)
            {
                _currentCameraPosition.Zoom.Updated = DateTime.MinValue;
            }
        }

        #region helper methods

        /// <summary>
        /// The caller must hold the _actionQueue lock. Dequeues and discards everything but the
        /// last entry, then returns that entry, or null for an empty queue. For example, a queue of
        /// BeginDynamicZoom, BeginDynamicZoom, PanTiltByAbsoluteAmount returns the pan/tilt request
        /// and logs the two zoom names as skipped.
        /// </summary>
        private PTZAction GetMostRecentAction(bool logSkippedActions = true)
        {
            string skippedActions = string.Empty;
            int numLogged = 0;
            while (_actionQueue.Count > 1)
            {
                skippedActions += _actionQueue.Dequeue().Type.ToString() + ",";
                // The check uses the count before incrementing, so a line break follows the 1st,
                // 9th, 17th … skipped name.
                if(numLogged++ % 8 == 0)
                {
                    skippedActions += Environment.NewLine;
                }
            }
            if (!string.IsNullOrEmpty(skippedActions) & logSkippedActions)
            {
                LogMessage("Skipping over queued actions: " + skippedActions);
            }

            if (_actionQueue.Count > 0)
            {
                PTZAction nextAction = _actionQueue.Dequeue();
                LogMessage("Processing next PTZ action: " + nextAction.Type);
                return nextAction;
            }
            return null;
        }

        /// <summary>
        /// Prefixes every message and passes no exception; when Log is unset, messages are dropped.
        /// </summary>
        private void LogMessage(string message)
        {
            this.Log?.Invoke("PTZManager: " + message, null);
        }
        private void LogPerformance(string message)
        {
        }
        internal Action<string, Exception> Log { private get; set; }
        #endregion


        #region cleanup objects

        /// <summary>
        /// Cancels the worker and empties the queue. Cancellation is checked only between actions
        /// and between passes of the dynamic loops, so a running action finishes first; the worker
        /// then stops the timer itself.
        /// </summary>
        internal void Dispose()
        {
            _actionQueueProcessor.Cancel();

            lock(_actionQueue)
            {
                // Requests still queued at disposal are never run.
                _actionQueue.Clear();
            }
        }
        #endregion

        #region Async Action Queue
        /// <summary>
        /// Pending requests, shared between caller threads and the worker and always accessed under
        /// a lock on the queue itself.
        /// </summary>
        private Queue<PTZAction> _actionQueue;
        CancellationTokenSource _actionQueueProcessor;
        /// <summary>
        /// Last worker thread recorded by ProcessActionsLoopSleep; this is the thread the timer
        /// interrupts.
        /// </summary>
        private Thread _currentActionThread;
        /// <summary>
        /// Guards _currentAction and _currentActionThread between the worker and the timer.
        /// </summary>
        private object _actionThreadLock = new object();

        System.Diagnostics.Stopwatch _timeSpentNotSleeping = new System.Diagnostics.Stopwatch();
        System.Windows.Threading.DispatcherTimer _globalActionTimer;
        #endregion

        /// <summary>
        /// Shared instances sent through SendSimpleVISCACommand when a movement ends.
        /// </summary>
        private static readonly VISCACommand ALL_STOP_ZOOM = new VISCACommand { Type = PTZCommandType.DynamicZoomStop };
        private static readonly VISCACommand ALL_STOP_PAN_TILT = new VISCACommand { Type = PTZCommandType.DynamicPanTiltStop };
    }

    /// <summary>
    /// Being a struct, each PTZAction holds its own copy of these values.
    /// </summary>
    internal struct CameraMovementArgs
    {
        public int XPos { get; set; }
        public int YPos { get; set; }
        public int XDelta { get; set; }
        public int YDelta { get; set; }

        //in pixels:
        public int DisplayWidth { get; set; }
        public int DisplayHeight { get; set; }

        /// <summary>
        /// Write-only from outside; it is read only through ZoomDirection.
        /// </summary>
        public int GrossNumberRepresentingZoomDirection { private get; set; }
        public int ZoomSpeed { get; set; }

        /// <summary>
        /// Maps the sign of the stored number: 120 gives In, 0 gives Stop and -3 gives Out.
        /// </summary>
        public ZoomDirection ZoomDirection
        {
            get
            {
                if (this.GrossNumberRepresentingZoomDirection > 0)
                    return ZoomDirection.In;
                else if (this.GrossNumberRepresentingZoomDirection == 0)
                    return ZoomDirection.Stop;
                else
                    return ZoomDirection.Out;
            }
        }

        /// <summary>
        /// Preset targets, passed through as strings to the absolute-position command builders.
        /// </summary>
        public string TargetPanPosition { get; set; }
        public string TargetTiltPosition { get; set; }
        public string TargetZoomPosition { get; set; }
    }

    /// <summary>
    /// One axis reading, held as a string plus the UTC time it was stored.
    /// </summary>
    internal class CameraDimensionPosition
    {
        public string Position { get; set; }
        /// <summary>
        /// The MinValue default keeps a new reading from counting as recent until a reply stamps
        /// it.
        /// </summary>
        public DateTime Updated { get; set; } = DateTime.MinValue;

        public static readonly TimeSpan MAX_STALENESS_THRESHOLD_FOR_POSITION = TimeSpan.FromSeconds(10);
        /// <summary>
        /// True only for a non-empty position stored within the last ten seconds: a reading stamped
        /// 9 s ago is recent, one stamped 11 s ago is not, and an empty position never is.
        /// </summary>
        public bool IsRecent()
        {
            if (string.IsNullOrEmpty(Position) || (DateTime.UtcNow - Updated > MAX_STALENESS_THRESHOLD_FOR_POSITION))
            {
                return false;
            }
            return true;
        }

        public CameraDimensionPosition DeepClone()
        {
            return new CameraDimensionPosition { Position = this.Position, Updated = this.Updated };
        }

        public override string ToString()
        {
            // Shows the UTC stamp converted to local 12-hour time with milliseconds, for log
            // output.
            return this.Position + "     Updated at " + this.Updated.ToLocalTime().ToString("hh:mm:ss.fff tt");
        }
    }
    /// <summary>
    /// Groups the three axes as one unit; the manager keeps one instance as its cache and hands
    /// copies to actions.
    /// </summary>
    internal class CameraPosition
    {
        public CameraDimensionPosition Pan { get; set; } = new CameraDimensionPosition();
        public CameraDimensionPosition Tilt { get; set; } = new CameraDimensionPosition();
        public CameraDimensionPosition Zoom { get; set; } = new CameraDimensionPosition();

        /// <summary>
        /// Recent only if every axis is present and recent; one stale axis makes the whole position
        /// stale, which drives the preset re-queries.
        /// </summary>
        public bool IsRecent()
        {
            if (this.Pan?.IsRecent() == true && this.Tilt?.IsRecent() == true && this.Zoom?.IsRecent() == true)
            {
                return true;
            }
            return false;
        }

        public CameraPosition DeepClone()
        {
            // Copies each axis and keeps nulls as nulls.
            return new CameraPosition { Pan = this.Pan?.DeepClone(), Tilt = this.Tilt?.DeepClone(), Zoom = this.Zoom?.DeepClone() };
        }

        public override string ToString()
        {
            return "Pan: " + this.Pan + Environment.NewLine + "Tilt: " + this.Tilt + Environment.NewLine + "Zoom: " + this.Zoom;
        }
    }
    /// <summary>
    /// Arguments of a built command; the dynamic loops compare its speed and direction values with
    /// the previous command's to decide whether to resend.
    /// </summary>
    internal class VISCACommandArgs
    {
        public string PanSpeed { get; set; }
        public string TiltSpeed { get; set; }
        public string ZoomSpeed { get; set; }

        public PanDirection PanDirection { get; set; }
        public TiltDirection TiltDirection { get; set; }
        public ZoomDirection ZoomDirection { get; set; }

        public string AmountToPan { get; set; }
        public string AmountToTilt { get; set; }
        public string TargetPanPosition { get; set; }
        public string TargetTiltPosition { get; set; }
        public string TargetZoomPosition { get; set; }
    }
}

/*
 * Keeps one screen's background patient data current. The constructor turns the widgets'
 * non-on-demand service commands into one parameter string per service key. Read(bool) then sends
 * each of those commands for the active patient, carrying each key's returned load instant and
 * extra parameters into its next request. Run starts a pass along with a clear timer and a 100 ms
 * command-queue timer, Stop ends a pass in progress, and Destroy tears the timers down. A
 * process-wide Dispatcher, set once through SetDispatcher, receives capture logging, load events
 * and callbacks when work runs off its thread, and one mutex keeps a refresh pass and a data clear
 * from overlapping.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Shell;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    public class PatientDataManager
    {
        /// <summary>
        /// The clear timer is created here, so its Tick runs on the dispatcher of the constructing
        /// thread; only Run starts it.
        /// </summary>
        public PatientDataManager(List<Widget> widgets, string screenIdentifier)
        {
            _screenIdentifier = screenIdentifier;
            _clearTimer = new DispatcherTimer();
            // The arguments are days, hours, minutes and seconds, giving one day and five minutes,
            // the same interval ClearData sets.
            _clearTimer.Interval = new TimeSpan(1, 0, 5, 0);
            
            _clearTimer.Tick += ClearTimer_Tick;

            CreateRequests(widgets);
        }

        /// <summary>
        /// Stops Run from starting twice, and Read checks it between commands, so Stop ends a pass
        /// after the current command finishes.
        /// </summary>
        bool _active = false;
        DispatcherTimer _clearTimer;
        public delegate void ClearFunction();
        /// <summary>
        /// Keyed by service key with the parameter string built in CreateRequests as the value;
        /// _loadInstants gets an entry for every key added here, and _extraParams uses the same
        /// keys.
        /// </summary>
        Dictionary<string, string> _commands = new Dictionary<string, string>();
        Dictionary<string, DateTime> _loadInstants = new Dictionary<string, DateTime>();
        Dictionary<string, List<KeyValuePair<string, string>>> _extraParams = new Dictionary<string, List<KeyValuePair<string, string>>>();
        delegate void RefreshRead(bool isAsync);
        /// <summary>
        /// Held for a whole refresh pass and for ClearData; _locked lets Read return at once,
        /// instead of waiting, while another pass or a clear holds it.
        /// </summary>
        Mutex _lockRefresh = new Mutex();
        bool _locked = false;
        /// <summary>
        /// Static, so one dispatcher serves every instance and the static on-demand reads.
        /// </summary>
        private static Dispatcher _dispatcher = null;
        private string _screenIdentifier;
        private Timer _synchronousCommandQueueTimer;
        private ConcurrentQueue<QueuedCommandArgs> _synchronousCommandQueue = new ConcurrentQueue<QueuedCommandArgs>();
        private readonly object _queueTickLock = new object();
        public event EventHandler BeginDataLoad;
        public event EventHandler AllDataLoaded;
        delegate void ReadAsyncBegun();
        delegate void ReadAsyncCompleted();
        /// <summary>
        /// May be called only once, with a non-null dispatcher; a second call or a null argument
        /// throws.
        /// </summary>
        public static void SetDispatcher(Dispatcher dispatcher)
        {
            if (_dispatcher != null)
            {
                throw new InvalidOperationException("Cannot change PatientDataManager's dispatcher once assigned");
            }

            if (dispatcher == null)
            {
                throw new ArgumentNullException("Must provide a Dispatcher when calling SetDispatcher");
            }

            _dispatcher = dispatcher;
        }
        /// <summary>
        /// Does nothing while already active. With isAsync the pass runs on a thread-pool thread
        /// through delegate BeginInvoke and EndAsyncRefresh collects it; otherwise it runs on the
        /// caller's thread before Run returns.
        /// </summary>
        public void Run(bool isAsync=false)
        {
            if (!_active)
            {
                _active = true;

                _clearTimer.Start();

                if (_synchronousCommandQueueTimer == null)
                {
                    // Created once and kept across Stop and Run; it first fires at once and then
                    // every 100 ms, on a thread-pool thread.
                    _synchronousCommandQueueTimer = new Timer(_synchronousCommandQueueTimer_Tick, null, 0,
                        Convert.ToInt32(TimeSpan.FromMilliseconds(100).TotalMilliseconds));
                }

                if (isAsync)
                {
                    new RefreshRead(Read).BeginInvoke(true, EndAsyncRefresh, null);
                }
                else
                {
                    Read(false);
                }
            }
        }
        /// <summary>
        /// Only clears _active; both timers keep running, so clears and queued commands still
        /// proceed until Destroy.
        /// </summary>
        public void Stop()
        {
            if (_active)
            {
                _active = false;
            }
        }
        /// <summary>
        /// Stops the clear timer, detaches its handler and disposes the queue timer, so no further
        /// queued commands are drained; any entries still in the queue stay there.
        /// </summary>
        public void Destroy()
        {
            Stop();

            _clearTimer.Stop();
            _clearTimer.Tick -= ClearTimer_Tick;

            if (_synchronousCommandQueueTimer != null)
            {
                _synchronousCommandQueueTimer.Dispose();
                _synchronousCommandQueueTimer = null;
            }
        }
        public delegate void OnDemandReadReturn(object result);
        delegate object OnDemandReader(string key, string parameters, string screenIdentifier, WorkflowType? type, string captureIdentifier, OnDemandReadReturn callback, object[] values);
        /// <summary>
        /// Runs the read on a thread-pool thread without waiting; the caller gets the result only
        /// through callback, which Read posts to the dispatcher.
        /// </summary>
        public static void OnDemandReadAsync(string key, string parameters, string screenIdentifier, WorkflowType? type = null, string captureIdentifier = "", OnDemandReadReturn callback = null, object[] values = null)
        {
            new OnDemandReader(Read).BeginInvoke(key, parameters, screenIdentifier, type, captureIdentifier, callback, values, EndAsyncOnDemand, null);
        }

        /// <summary>
        /// Runs the command on the calling thread and returns its result, or null when it throws.
        /// </summary>
        public static object OnDemandReadSync(string key, string parameters, string screenIdentifier, WorkflowType? type = null, string captureIdentifier = "", object[] values = null)
        {
            return Read(key, parameters, screenIdentifier, type, captureIdentifier, null, values);
        }

        private static object OnDemandReadSync(QueuedCommandArgs args)
        {
            return OnDemandReadSync(args.Key, args.Parameters, args.ScreenIdentifier, args.WorkflowType, args.CaptureIdentifier,
                args.Values);
        }

        /// <summary>
        /// Commands wait here until the queue timer's next tick, then run one at a time in enqueue
        /// order on the timer thread; nothing runs before Run has created that timer.
        /// </summary>
        public void EnqueueCommand(string key, string parameters, string screenIdentifier,
            WorkflowType? type = null, string captureIdentifier = "", OnDemandReadReturn callback = null,
            object[] values = null)
        {
            _synchronousCommandQueue.Enqueue(new QueuedCommandArgs
            {
                Key = key,
                Parameters = parameters,
                ScreenIdentifier = screenIdentifier,
                WorkflowType = type,
                CaptureIdentifier = captureIdentifier,
                Callback = callback,
                Values = values
            });
        }

        /// <summary>
        /// Returns null without running anything when a callback is given but no dispatcher is set,
        /// because the callback could not be delivered. Any exception from capture, the command or
        /// posting the callback is swallowed and also yields null.
        /// </summary>
        private static object Read(string key, string parameters, string screenIdentifier, WorkflowType? type, string captureIdentifier, OnDemandReadReturn callback, object[] values=null)
        {
            int workflowID;

            if (callback != null && _dispatcher == null)
            {
                return null;
            }

            try
            {
                // Stays -1, and is passed as the workflow ID, when no WorkflowType is given and no
                // capture is started.
                workflowID = -1;
                object retVal;
                // True when the calling thread owns the dispatcher, so capture calls run inline;
                // from other threads they are marshalled with Invoke and wait for the dispatcher.
                // If no dispatcher is set and the thread has none, both sides are null and this is
                // also true.
                bool isChromePanel = Dispatcher.FromThread(Thread.CurrentThread) == _dispatcher;

                if (type.HasValue)
                {
                    WorkflowType realType = type.Value;
                    if (!isChromePanel)
                    {
                        workflowID = _dispatcher.Invoke(() => CaptureUtilityLogging.StartCapture(realType, screenIdentifier, captureIdentifier));
                    }
                    else
                    {
                        workflowID = CaptureUtilityLogging.StartCapture(realType, screenIdentifier, captureIdentifier);
                    }
                }

                retVal = ServiceLayer.Instance.ExecuteCommand(key, parameters, screenIdentifier, false, _dispatcher, workflowID, false, values);
                
                if (type.HasValue)
                {
                    WorkflowType realType = type.Value;
                    if (!isChromePanel)
                    {
                        _dispatcher.Invoke(() => CaptureUtilityLogging.EndCapture(realType, screenIdentifier, workflowID, captureIdentifier));
                    }
                    else
                    {
                        CaptureUtilityLogging.EndCapture(realType, screenIdentifier, workflowID, captureIdentifier);
                    }
                }

                if (callback != null)
                {
                    // Posted asynchronously, so the callback runs later on the dispatcher thread
                    // and this method returns without waiting for it.
                    _dispatcher.BeginInvoke(new OnDemandReadReturn(callback), DispatcherPriority.Normal, retVal);
				}
				return retVal;
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Returns at once for an async pass with no dispatcher, or when _locked shows that another
        /// pass or a clear is running.
        /// </summary>
        private void Read(bool isAsync)
        {
            int workflowID;

            if (_dispatcher == null && isAsync)
            {
                return;
            }
            if (_locked) { return; }

            _lockRefresh.WaitOne();
            _locked = true;
            try
            {
            if (isAsync)
            {
                // In async mode this runs on a pool thread, so capture start is marshalled with
                // Invoke and BeginDataLoad is posted to the dispatcher rather than raised here.
                workflowID = _dispatcher.Invoke(() => CaptureUtilityLogging.StartCapture(WorkflowType.DataRefresh, _screenIdentifier));
                _dispatcher.BeginInvoke(new ReadAsyncBegun(BeginLoad));
            }
            else
            {
                workflowID = CaptureUtilityLogging.StartCapture(WorkflowType.DataRefresh, _screenIdentifier);
                BeginLoad();
            }
            // With no active patient no commands are sent, but capture still ends and
            // AllDataLoaded still fires.
            ActivePatientSnapshot patient = ActivePatientManager.Instance.GetSnapshot();
            if (patient.HasPatient)
            {
                lock (_commands)
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    // Every command in one pass shares this RefreshID, the current UTC tick count
                    // as text.
                    string refreshID = TimeUtilities.UtcNow.Ticks.ToString();
                    foreach (string commandkey in _commands.Keys)
                    {
                        // Each key must contain a caret, and the text before the first one names
                        // the service, e.g. "Labs^2" gives "Labs". A key without one makes
                        // Substring throw outside the per-command catch, which ends the pass once
                        // the finally releases the mutex and skips AllDataLoaded.
                        string key = commandkey.Substring(0, commandkey.IndexOf("^"));

                        // Obsolete designators
                        if (key.ToLower() == "watermark" || key.ToLower() == "widgetcolor")
                        {
                            continue;
                        }

                        if (ServiceLayer.Instance.CommandName(key) == "Epic.Clinical.ICU.None")
                        {
                            // This is an empty "control" service. Don't do anything with it.
                            continue;
                        }

                        // With no LastClear entry for this screen, the pass ends before any
                        // command is sent.
                        if (!ServiceLayer.Instance.LastClear.ContainsKey(_screenIdentifier))
                        {
                            break;
                        }

                        // Ends the pass once it has run longer than this screen's LastClear entry
                        // reports as elapsed, i.e. when that entry's timing began after this pass
                        // did; the remaining keys wait for the next pass.
                        if (watch.Elapsed > ServiceLayer.Instance.LastClear[_screenIdentifier].Elapsed)
                        {
                            break;
                        }

                        // A Stop between commands ends the pass here.
                        if (!_active)
                        {
                            break;
                        }

                        try
                        {
                            // The prefix always carries RefreshID. LoadInstant and the stored
                            // extra parameters follow only when a previous response left a usable
                            // load instant, so a first pass sends just "RefreshID=<ticks>^" ahead
                            // of the stored parameters.
                            string passParam = "";
                            passParam += "RefreshID=" + refreshID + "^";
                            if (_loadInstants[commandkey] > DateTime.MinValue)
                            {
                                DateTime loadInstant = _loadInstants[commandkey];
                                passParam += "LoadInstant=" + loadInstant.ToString() + "^";
                                if (_extraParams.ContainsKey(commandkey))
                                {
                                    foreach (KeyValuePair<string, string> kv in _extraParams[commandkey])
                                    {
                                        passParam += kv.Key + "=" + kv.Value + "^";
                                    }
                                }
                            }
                            ServiceExecutionArgs args = new ServiceExecutionArgs
                            {
                                Identifier = key,
                                ScreenIdentifier = _screenIdentifier,
                                ServiceObjectKey = commandkey,
                                MaintainServiceObject = true,
                                WorkflowID = workflowID,
                                SuppressErrorReporting = false,
                                Environment = string.Empty,
                                RequestObject = ServiceLayer.Instance.BuildCommandRequest(key, passParam + _commands[commandkey], null, patient)
                            };

                            // If the command throws or its result is not an ECFResponse, the empty
                            // catch below skips this key and leaves its load instant and extra
                            // parameters as they were.
                            ECFResponse response = ServiceLayer.Instance.ExecuteCommand(args) as ECFResponse;
                            // A null list drops the key's extra parameters so they are no longer
                            // sent; otherwise the new list replaces the old one.
                            List<KeyValuePair<string, string>> newExtraParams = response.BuildExtraParamsForNextRequest();
                            if (newExtraParams != null)
                            {
                                if (!_extraParams.ContainsKey(commandkey))
                                {
                                    _extraParams.Add(commandkey, newExtraParams);
                                }
                                else
                                {
                                    _extraParams[commandkey] = newExtraParams;
                                }
                            }
                            else
                            {
                                _extraParams.Remove(commandkey);
                            }
                            DateTime loadInst = response.LoadInstant;
                            // A load instant dated on or before
                            // ServiceLayer.InitialCacheDateTimeUTC is stored as MinValue, so the
                            // next request for this key omits LoadInstant and the extra
                            // parameters.
                            if (loadInst.Date <= ServiceLayer.InitialCacheDateTimeUTC)
                            {
                                loadInst = DateTime.MinValue;
                            }
                            _loadInstants[commandkey] = loadInst;
                        }
                        catch (Exception)
                        { }
                    }
                }
            }
            if (isAsync)
            {
                _dispatcher.Invoke(() => CaptureUtilityLogging.EndCapture(WorkflowType.DataRefresh, _screenIdentifier, workflowID));
            }
            else
            {
                CaptureUtilityLogging.EndCapture(WorkflowType.DataRefresh, _screenIdentifier, workflowID);
            }
            }
            finally
            {
                // Reset in finally, so an exception that escapes the pass still frees later
                // refreshes and ClearData.
                _locked = false;
                _lockRefresh.ReleaseMutex();
            }
            // AllDataLoaded is raised only after the mutex is released; in async mode it is posted
            // to the dispatcher.
            if (isAsync)
            {
                _dispatcher.BeginInvoke(new ReadAsyncCompleted(ReadCompleted));
            }
            else
            {
                ReadCompleted();
            }
        }
        private void ReadCompleted()
        {
            if (AllDataLoaded != null)
            {
                AllDataLoaded(this, null);
            }
        }
        private void BeginLoad()
        {
            if (BeginDataLoad != null)
            {
                BeginDataLoad(this, null);
            }
        }
        /// <summary>
        /// Reads each widget's Services alongside ServiceCommands at the same index, so
        /// ServiceCommands needs at least as many entries. For Parameters "A=1", DataFields "HR",
        /// Lookback 24 and HgmID 7 the stored string is
        /// "A=1^DataFields=HR^LookbackHours=24^SendingWidgetID=7". On-demand commands are skipped,
        /// and when two widgets share a key the first one's string is kept.
        /// </summary>
        private void CreateRequests(List<Widget> widgets)
        {
            if (widgets == null)
            {
                return;
            }

            lock (_commands)
            {
                foreach (Widget widget in widgets)
                {
                    if (widget.Services != null)
                    {
                        for (int i = 0; i < widget.Services.Count; i++)
                        {
                            StringBuilder passParam = new StringBuilder();
                            MonitorServiceCommand monitorCommand = widget.ServiceCommands[i];
                            passParam.Append(monitorCommand.Parameters);
                            passParam.Append("^DataFields=" + monitorCommand.DataFields);
                            passParam.Append("^LookbackHours=" + monitorCommand.Lookback.ToString());
                            passParam.Append("^SendingWidgetID=" + widget.HgmID);

                            if (!monitorCommand.OnDemand)
                            {
                                string key = widget.Services[i].Key;

                                if (!_commands.ContainsKey(key))
                                {
                                    _commands.Add(key, passParam.ToString());
                                    _loadInstants.Add(key, DateTime.MinValue);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the timer's dispatcher thread and hands ClearData to a pool thread, so the tick
        /// does not wait on the mutex.
        /// </summary>
        private void ClearTimer_Tick(object sender, EventArgs e)
        {
            new ClearFunction(ClearData).BeginInvoke(EndClearFunction, null);
        }

        /// <summary>
        /// A null dispatcher skips the tick and leaves commands queued. TryEnter makes an
        /// overlapping tick return instead of running commands in parallel, so one tick drains
        /// everything queued, including items added while it runs.
        /// </summary>
        private void _synchronousCommandQueueTimer_Tick(object state)
        {
            if (_dispatcher == null)
            {
                return;
            }

            if (!Monitor.TryEnter(_queueTickLock))
            {
                return;
            }
            try
            {
            while (_synchronousCommandQueue.Count > 0)
            {
                QueuedCommandArgs item;
                if (!_synchronousCommandQueue.TryDequeue(out item))
                {
                    break;
                }

                object result = OnDemandReadSync(item);

                if (item.Callback != null)
                {
                    // Invoke waits for the callback to finish on the dispatcher, so the next
                    // queued command starts only after it returns.
                    _dispatcher.Invoke(item.Callback, result);
                }
            }
            }
            finally
            {
                Monitor.Exit(_queueTickLock);
            }
        }
        
        /// <summary>
        /// Resetting every load instant makes the next refresh request each command without
        /// LoadInstant or extra parameters. Holding the mutex keeps this from interleaving with a
        /// refresh pass, and because _locked is set, a Read that starts meanwhile returns without
        /// waiting.
        /// </summary>
        private void ClearData()
        {
            _lockRefresh.WaitOne();
            _locked = true;
            try
            {
            _clearTimer.Interval = TimeSpan.FromDays(1).Add(TimeSpan.FromMinutes(5)); // This prevents a double clear from happening while still allowing the interval to trigger accurately on the day the patient is leaving

            foreach (string key in _commands.Keys)
            {
                _loadInstants[key] = DateTime.MinValue;
            }

            ServiceLayer.Instance.ClearData(false, false, _screenIdentifier);
            }
            finally
            {
                _locked = false;
                _lockRefresh.ReleaseMutex();
            }
        }
        /// <summary>
        /// EndInvoke completes the delegate call begun in OnDemandReadAsync; the static Read
        /// catches its own exceptions.
        /// </summary>
        private static void EndAsyncOnDemand(IAsyncResult ar)
        {
            System.Runtime.Remoting.Messaging.AsyncResult asyncResult = ar as System.Runtime.Remoting.Messaging.AsyncResult;
            if (asyncResult == null) return;
            OnDemandReader del = asyncResult.AsyncDelegate as OnDemandReader;
            if (del == null) return;
            del.EndInvoke(ar);
        }
        /// <summary>
        /// Completes the refresh begun in Run; any exception the pass raised is rethrown by
        /// EndInvoke and discarded here.
        /// </summary>
        private static void EndAsyncRefresh(IAsyncResult ar)
        {
            System.Runtime.Remoting.Messaging.AsyncResult asyncResult = ar as System.Runtime.Remoting.Messaging.AsyncResult;
            if (asyncResult == null) return;
            RefreshRead del = asyncResult.AsyncDelegate as RefreshRead;
            if (del == null) return;
            try
            {
                del.EndInvoke(ar);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Completes the pool-thread ClearData call; exceptions from the clear are rethrown by
        /// EndInvoke and discarded.
        /// </summary>
        private static void EndClearFunction(IAsyncResult ar)
        {
            System.Runtime.Remoting.Messaging.AsyncResult asyncResult = ar as System.Runtime.Remoting.Messaging.AsyncResult;
            if (asyncResult == null) return;
            ClearFunction del = asyncResult.AsyncDelegate as ClearFunction;
            if (del == null) return;
            try
            {
                del.EndInvoke(ar);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Holds the arguments given to EnqueueCommand until the queue timer runs them.
        /// </summary>
        class QueuedCommandArgs
        {
            public string Key { get; set; }
            public string Parameters { get; set; }
            public string ScreenIdentifier { get; set; }
            public WorkflowType? WorkflowType { get; set; }
            public string CaptureIdentifier { get; set; }
            public OnDemandReadReturn Callback { get; set; }
            public object[] Values { get; set; }
        }
    }

}

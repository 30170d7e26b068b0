/*
 * Queues index-card data requests and runs each one on its own background thread. AddRequest only
 * places a request in the pending list, and Start moves all pending requests to the active list
 * and runs any not yet started. RunRequest calls GetMultiPatientPAFData and stores any exception
 * in the response instead of throwing it. CompleteRequest then calls the request's own success or
 * error handler, removes the request, and raises AllActiveRequestsCompleted when the active list
 * becomes empty. Where both lists are locked, the pending list is locked before the active list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ServiceObjects;

using Epic.Clinical.ICU.ICUMonitor.Services.MPDM;

namespace Epic.Clinical.ICU.ICUMonitor.Services {
    /// <summary>
    /// Multi-System implementation of the index card load services module.
    /// </summary>
    public class IndexCardLoadManager {
        public IndexCardLoadManager() {
            _ActiveRequests = new List<IndexCardLoadRequestArgs>();
            _PendingRequests = new List<IndexCardLoadRequestArgs>();
        }

        public event Action AllActiveRequestsCompleted;

        /// <summary>
        /// Counts both queued and running requests, so the result is true between AddRequest and
        /// Start.
        /// </summary>
        public bool IsLoadingCards {
            get {
                lock(_PendingRequests) {
                    lock(_ActiveRequests) {
                        return (_ActiveRequests.Count + _PendingRequests.Count) > 0;
                    }
                }
            }
        }

        public bool HasActiveRequests {
            get {
                lock(_ActiveRequests) {
                    return _ActiveRequests.Count > 0;
                }
            }
        }

        private List<IndexCardLoadRequestArgs> _ActiveRequests { set; get; }
        private List<IndexCardLoadRequestArgs> _PendingRequests { set; get; }

        /// <summary>
        /// The thread's ThreadContext holds the request so that CompleteRequest can find its
        /// handlers; nothing runs until Start is called.
        /// </summary>
        public void AddRequest(IndexCardLoadRequestArgs request) {
            request.RequestThread = new BackgroundThread<RunLoadIndexCardsArgs, IndexCardLoadResponseArgs>(RunRequest);
            request.RequestThread.ThreadContext = request;
            request.RequestThread.ThreadCompleted += CompleteRequest;

            lock(_PendingRequests) {
                _PendingRequests.Add(request);
            }
        }

        public void Start() {
            lock(_PendingRequests) {
                lock(_ActiveRequests) {
                    foreach(IndexCardLoadRequestArgs request in _PendingRequests) {
                        _ActiveRequests.Add(request);
                    }

                    _PendingRequests.Clear();

                    // HasStarted stops a request that was made active by an earlier Start from
                    // being run again.
                    foreach(IndexCardLoadRequestArgs request in _ActiveRequests) {
                        if(!request.HasStarted) {
                            request.RequestThread.Run(request.RunArgs);
                            request.HasStarted = true;
                        }
                    }
                }
            }
        }

        private IndexCardLoadResponseArgs RunRequest(RunLoadIndexCardsArgs requestArguments) {
            IndexCardLoadResponseArgs response = new IndexCardLoadResponseArgs();

            try {
                response.ServiceData = new CompleteLoadIndexCardsArgs();
                response.ServiceData.CommandSetKey = requestArguments.CommandSetKey;

                // With notifications off, the string is "PAFList={{0}}^Patients={{1}}", and the
                // placeholder numbers match positions in the object array below.
                string args = "PAFList={{0}}^Patients={{1}}";
                if(requestArguments.LoadPatientListNotifications) {
                    args += "^LoadPatientListNotifications=true^StartEvents={{2}}^EndEvents={{3}}";
                }

                response.ServiceData.ServerResponse = ServiceLayer.Instance.ExecuteCommand(
                    "GetMultiPatientPAFData",
                    args,
                    requestArguments.ScreenIdentifier,
                    true, null, -1, true,
                    new object[] { requestArguments.PAFList, requestArguments.Patients, requestArguments.StartEvents, requestArguments.EndEvents },
                    requestArguments.Environment
                ) as GetMultiPatientPAFDataResponse;
            } catch(Exception e) {
                // The exception is stored rather than rethrown, so that CompleteRequest sends it
                // to the request's error handler.
                response.ServiceException = e;
            }

            return response;
        }

        private void CompleteRequest(ThreadResults<IndexCardLoadResponseArgs> response) {
            IndexCardLoadRequestArgs context = response.ThreadContext as IndexCardLoadRequestArgs;
            if(context == null) {
                throw new Exception("ThreadContext is null");
            }

            // A cancelled request skips both handlers but is still removed from the active list
            // below.
            if(!response.Cancelled) {
                IndexCardLoadResponseArgs dataResponse = response.Result;
                if(dataResponse == null) {
                    if(response.Error != null) {
                        // Throwing here leaves the request in _ActiveRequests, because the removal
                        // below is not reached.
                        throw response.Error;
                    } else {
                        throw new Exception("IndexCardLoadManager failed, somehow...");
                    }
                }

                // Success requires no exception and a non-null typed response; a response of
                // another type becomes null through "as" and reaches the error handler with a null
                // exception.
                if(dataResponse.ServiceException == null && dataResponse.ServiceData != null && dataResponse.ServiceData.ServerResponse != null) {                    
                    if(context.CardLoadSuccessHandler != null) {
                        context.CardLoadSuccessHandler(dataResponse.ServiceData);
                    }
                } else {
                    if(context.CardLoadErrorHandler != null) {
                        context.CardLoadErrorHandler(context.PatientsLoading, response.Result.ServiceException);
                    }
                }
            }

            lock(_ActiveRequests) {
                _ActiveRequests.Remove(context);

                // The event is raised while _ActiveRequests is still locked.
                if(_ActiveRequests.Count == 0 && AllActiveRequestsCompleted != null) {
                    AllActiveRequestsCompleted();
                }
            }
        }

        /// <summary>
        /// Pending requests are dropped without ever starting, and active threads are cancelled
        /// before the list is cleared.
        /// </summary>
        public void Dispose() {
            lock(_PendingRequests) {
                _PendingRequests.Clear();
            }

            lock(_ActiveRequests) {
                foreach(IndexCardLoadRequestArgs request in _ActiveRequests) {
                    request.RequestThread.Cancel();
                }
                _ActiveRequests.Clear();
            }
        }
    }

    public class IndexCardLoadRequestArgs {
        public IndexCardLoadRequestArgs() {
            HasStarted = false;
        }

        public List<PatientListEntry> PatientsLoading;
        public RunLoadIndexCardsArgs RunArgs;

        public Action<CompleteLoadIndexCardsArgs> CardLoadSuccessHandler;
        public Action<List<PatientListEntry>, Exception> CardLoadErrorHandler;

        public BackgroundThread<RunLoadIndexCardsArgs, IndexCardLoadResponseArgs> RequestThread;
        /// <summary>
        /// Set by Start after the request's thread is run.
        /// </summary>
        public bool HasStarted;
    }

    public class IndexCardLoadResponseArgs {
        public CompleteLoadIndexCardsArgs ServiceData;
        public Exception ServiceException;
    }
}

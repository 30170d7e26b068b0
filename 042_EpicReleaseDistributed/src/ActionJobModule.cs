using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed
{
    /// <summary>
    /// Runs the jobs the management server hands out, each through the worker its WorkerTypeName names, keeps their
    /// results in Results.json under ProgramData until the server has them, and posts them back.
    /// </summary>
    public class ActionJobModule : AutomationObservableBase
    {
        internal const string ResultsFileName = "Results.json";
        internal const string PostResultsActionName = "postResults";

        private readonly IClientContext _context;
        private readonly WorkerFactory _workerFactory;
        private readonly object _resultsLock = new object();
        private readonly DataAccessor<DistributedResultCollection> _resultsAccessor;
        private DistributedResultCollection _results = DistributedResultCollection.GetDefault();

        // Results of this run, posted or not, for the forced check-in's summary.
        private readonly DistributedResultCollection _resultsOfThisRun = DistributedResultCollection.GetDefault();

        internal ActionJobModule(IClientContext context) : this(context, new WorkerFactory())
        {
        }

        internal ActionJobModule(IClientContext context, WorkerFactory workerFactory)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _workerFactory = workerFactory ?? throw new ArgumentNullException(nameof(workerFactory));
            _resultsAccessor = new DataAccessor<DistributedResultCollection>(ResultsFileName, context.RegistryModule, DistributedResultCollection.GetDefault);
        }

        /// <summary>
        /// Reads the results a former run kept because it could not post them.
        /// </summary>
        public Task LoadResultsAsync()
        {
            lock (_resultsLock)
            {
                _results = _resultsAccessor.FileInfo.Exists ? _resultsAccessor.Load() : DistributedResultCollection.GetDefault();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Whether the job was already run to completion, as far as the results not yet posted tell.
        /// </summary>
        internal bool HasCompletedResult(long actionId)
        {
            lock (_resultsLock)
            {
                return _results.Results.Concat(_resultsOfThisRun.Results).Any(r => r.ActionId == actionId && r.HasCompletedStatus());
            }
        }

        public bool AllDependenciesCompleted(DistributedActionJob job)
        {
            return job.DependsOnActionIds.All(HasCompletedResult);
        }

        /// <summary>
        /// Runs one job through its worker and keeps its result. True when the job succeeded.
        /// </summary>
        public async Task<bool> ProcessJobAsync(DistributedActionJob job, CancellationToken token)
        {
            DistributedResult result;
            try
            {
                var worker = _workerFactory.GetWorker(job);
                OnVerbose($"Running action {job.Id} ({job.WorkerTypeName}).");
                using (SubscribeTo(worker))
                {
                    result = await worker.Run(token).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                result = new DistributedResult(job.Id, DistributedActionStatus.Error,
                    new ErrorData(ex, $"Action {job.Id} failed: {ex.Message}", ErrorDataType.Action));
            }

            AddResult(result);
            return result.HasCompletedStatus();
        }

        /// <summary>
        /// Runs the jobs of one application in order; a failed job stops the jobs after it.
        /// </summary>
        public async Task ProcessJobsAsync(JobGrouping jobs, CancellationToken token)
        {
            foreach (var job in jobs.Jobs)
            {
                token.ThrowIfCancellationRequested();
                if (!await ProcessJobAsync(job, token).ConfigureAwait(false))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Posts the kept results to the management server; those it took are no longer kept.
        /// </summary>
        public async Task PostResultsToServerAsync()
        {
            DistributedResultCollection toPost = DistributedResultCollection.GetDefault();
            lock (_resultsLock)
            {
                _results.CopyTo(toPost);
            }

            if (toPost.Results.Count == 0)
            {
                OnVerbose("No results to post to server.");
                return;
            }

            await _context.WebRequestRunner.ExecuteWebRequest(new PostResults(toPost)).ConfigureAwait(false);
            lock (_resultsLock)
            {
                foreach (var posted in toPost.Results)
                {
                    _results.Results.Remove(posted);
                }

                _resultsAccessor.Save(_results);
            }

            OnVerbose($"Posted {toPost.Results.Count} result(s) to server.");
        }

        public bool HasAgentBeenUpdated()
        {
            // A newer agent installed over the running one has written its version to the registry.
            _context.RegistryModule.ReadFromRegistry();
            var installed = _context.RegistryModule.ClientVersion;
            return installed != null && installed > GetType().Assembly.GetName().Version;
        }

        public bool GetIfAllResultsCompleted()
        {
            lock (_resultsLock)
            {
                return _resultsOfThisRun.Results.All(r => r.HasCompletedStatus());
            }
        }

        public bool GetIfAllResultsSucceeded()
        {
            lock (_resultsLock)
            {
                return _resultsOfThisRun.Results.All(r => r.Status == DistributedActionStatus.Success);
            }
        }

        private void AddResult(DistributedResult result)
        {
            lock (_resultsLock)
            {
                _results.Add(result);
                _resultsOfThisRun.Add(result);
                _resultsAccessor.Save(_results);
            }
        }

        private class PostResults : PostWebRequestBase<DistributedResultCollection>
        {
            public PostResults(DistributedResultCollection results) : base(PostResultsActionName, results)
            {
            }

            public override string ToString() => "Post action results.";
        }
    }
}

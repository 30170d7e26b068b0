/*
 * Bundles every collaborator and flag a run-context executer needs into one object whose values
 * are fixed at construction. The two public constructors chain downward, and each fills in
 * defaults. The first takes the client context from ClientContextFactory. The second builds a
 * fresh run semaphore, secure random source, current-time proxy, check-in stats accessor and
 * restart manager, the last two from the context's registry module. The internal constructor does
 * the actual assignment and lets a caller inject every dependency. After construction, all values
 * are read through get-only properties.
 */
using System;
using Epic.Release.Data;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.RuntimeExecution;
using Epic.Release.Distributed.Install;
using Epic.Release.Distributed.SystemInformation;
using Epic.Release.Threading.Global;
using Epic.Release.Distributed.RunContext.Settings;

namespace Epic.Release.Distributed.RunContext
{
    internal class RunContextExecuterInput
    {
        /// <summary>
        /// The shortest form resolves the client context itself, so callers pass only the
        /// controllers, the runtime executers, the executer context and the three flags.
        /// </summary>
        public RunContextExecuterInput(
            IRunContextControllers controllers,
            IRuntimeExecuters runtimeExecuters,
            IExecuterContext executerContext,
            bool shouldForceCheckIn,
            bool groupAssociationRequested,
            bool shouldPromoteMachine)
            : this(
                   controllers,
                   runtimeExecuters,
                   ClientContextFactory.GetClientContext(),
                   executerContext,
                   shouldForceCheckIn,
                   groupAssociationRequested,
                   shouldPromoteMachine) { }
        /// <summary>
        /// Each call creates its own semaphore, random source and restart manager objects. The
        /// check-in stats accessor and the restart manager are both bound to the given context's
        /// registry module.
        /// </summary>
        public RunContextExecuterInput(
            IRunContextControllers controllers,
            IRuntimeExecuters runtimeExecuters,
            IClientContext context,
            IExecuterContext executerContext,
            bool shouldForceCheckIn,
            bool groupAssociationRequested,
            bool shouldPromoteMachine) :
                    this(
                        controllers,
                        runtimeExecuters,
                        context,
                        executerContext,
                        new RunSemaphore(),
                        new SecureRandom(),
                        CurrentTimeProxy.Get(),
                        CheckInStats.GetDataAccessor(context.RegistryModule),
                        new DistributedRestartManager(context.RegistryModule),
                        shouldForceCheckIn,
                        groupAssociationRequested,
                        shouldPromoteMachine) { }

        internal RunContextExecuterInput(
            IRunContextControllers controllers,
            IRuntimeExecuters runtimeExecuters,
            IClientContext context,
            IExecuterContext executerContext,
            IGlobalSynchronizer runSemaphore,
            IRandom random,
            ICurrentTime currentTime,
            DataAccessor<CheckInStats> checkInStatsAccessor,
            IDistributedRestartManager restartManager,
            bool shouldForceCheckIn,
            bool groupAssociationRequested,
            bool shouldPromoteMachine)
        {
            // Every reference argument is checked here, and a null one throws
            // ArgumentNullException naming that parameter. The three flags are stored as given,
            // with no validation.
            RunContextControllers = controllers ?? throw new ArgumentNullException(nameof(controllers));
            RuntimeExecuters = runtimeExecuters ?? throw new ArgumentNullException(nameof(runtimeExecuters));
            ClientContext = context ?? throw new ArgumentNullException(nameof(context));
            ExecuterContext = executerContext ?? throw new ArgumentNullException(nameof(executerContext));
            RunSemaphore = runSemaphore ?? throw new ArgumentNullException(nameof(runSemaphore));
            Random = random ?? throw new ArgumentNullException(nameof(random));
            CurrentTime = currentTime ?? throw new ArgumentNullException(nameof(currentTime));
            CheckInStatsAccessor = checkInStatsAccessor ?? throw new ArgumentNullException(nameof(checkInStatsAccessor));
            RestartManager = restartManager ?? throw new ArgumentNullException(nameof(restartManager));
            ShouldForceCheckIn = shouldForceCheckIn;
            GroupAssociationRequested = groupAssociationRequested;
            ShouldPromoteMachine = shouldPromoteMachine;
        }

        /// <summary>
        /// All properties are get-only and set once in the constructor, so the references cannot be
        /// swapped after construction. The objects they point to may still change state.
        /// </summary>
        public IRunContextControllers RunContextControllers { get; }
        public IRuntimeExecuters RuntimeExecuters { get; }
        public IClientContext ClientContext { get; }
        public IExecuterContext ExecuterContext { get; }
        public IGlobalSynchronizer RunSemaphore { get; }
        public IRandom Random { get; }
        public bool ShouldForceCheckIn { get; }
        public ICurrentTime CurrentTime { get; }
        public DataAccessor<CheckInStats> CheckInStatsAccessor { get; }
        public IDistributedRestartManager RestartManager { get; }
        public bool GroupAssociationRequested { get; }
        public bool ShouldPromoteMachine { get; }
    }
}

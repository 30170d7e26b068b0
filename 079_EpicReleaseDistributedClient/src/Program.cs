/*
 * Runs a distributed agent client as a service or console process and keeps rerunning it until a
 * status code says to stop. It first sets up Windows event log sources, then rewrites and parses
 * the command-line flags, and builds a logger that can combine the event log, telemetry and the
 * console. Run opens a client context that gets the runner itself as its cancellation target. Each
 * loop pass then creates a fresh executer context and job queue collection, which the lazily built
 * executers share. RequestCancellation reaches that pass's context through a field, and
 * ShouldExitLoop combines the context status with retry counters that persist across passes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Epic.Release.ArgumentParsing;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed;
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.Feature;
using Epic.Release.Distributed.Install;
using Epic.Release.Distributed.IO;
using Epic.Release.Distributed.Lifecycle;
using Epic.Release.Distributed.ProcessorQueues;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.RunContext;
using Epic.Release.Distributed.RunContext.ScheduledTask;
using Epic.Release.Distributed.RunContext.Service;
using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.RuntimeExecution;
using Epic.Release.Distributed.RuntimeExecution.EpicKeyInfrastructure;
using Epic.Release.Distributed.RuntimeExecution.MachineNameSync;
using Epic.Release.Distributed.SecuritySetup;
using Epic.Release.Distributed.Settings;
using Epic.Release.Extensions;
using Epic.Release.IO;
using Epic.Release.Security;

namespace Epic.Release.DistributedClient
{
    public static class Program
    {
        /// <summary>
        /// Returns whatever Run returns. Any exception that escapes Run is printed to the console
        /// and mapped to -1, including one thrown before Run has a logger.
        /// </summary>
        private static int Main(string[] args)
        {
            try
            {
                SatelliteRunner runner = new SatelliteRunner();
                return runner.Run(args);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return -1;
            }
        }
    }

    internal class SatelliteRunner : ICancelable
    {
        /// <summary>
        /// The parser accepts both prefixes as flag markers. Only the first one is used when the
        /// service name argument is rewritten into a flag.
        /// </summary>
        private static readonly string[] FlagPrefixes = new [] {"/", "-"};
        /// <summary>
        /// Retry limits that apply only in non-persistent mode: NotAllActionsCompleted can repeat
        /// the loop up to five times in total.
        /// </summary>
        private static readonly int MaxLoopsWithoutFailures = 5;
        /// <summary>
        /// NotAllActionsSucceeded can repeat the loop up to two times in a row; the count restarts
        /// after each incomplete-run retry.
        /// </summary>
        private static readonly int MaxLoopsWithFailures = 2;
        /// <summary>
        /// Both counters live on the instance rather than per pass, so the limits span every pass
        /// of a single Run call.
        /// </summary>
        private int _loopCounter;
        private int _failCounter;
        /// <summary>
        /// Replaced at the start of each pass, so RequestCancellation always targets the context of
        /// the run in progress.
        /// </summary>
        private DisposableReference<ExecuterContext> _executerContextReference;

        public int Run(string[] args)
        {
            // Event log sources are created before the event logger is built. A failure here is
            // only written to the console and does not stop the run.
            EnsureEventLogExists();

            var standardLogger = EventLogger.EpicEventLogger("EpicSatellite");
            // Starts as the plain event logger so the catch block can still log if parsing or
            // telemetry setup throws.
            IKnowledgebaseLogger logger = standardLogger;

            try
            {
                // Must run before parsing, because the bare service name is not a flag until it is
                // rewritten into the RunServiceTask flag.
                ReplaceServiceNameArg(args);
                var parsedArgs = ParseArguments(args);

                List<IKnowledgebaseLogger> loggers = new List<IKnowledgebaseLogger> { standardLogger };
                // When the factory returns null, only the event logger and possibly the console
                // logger are used.
                var openTelemetryLogger = OpenTelemetryLoggerFactory.Create(LoadOpenTelemetryLoggingConfiguration(), standardLogger);
                if (openTelemetryLogger != null)
                {
                    loggers.Add(openTelemetryLogger);
                }

                if (parsedArgs.HasFlag(InstallFlags.Console) || parsedArgs.HasFlag(InstallFlags.RunNonPersistentServiceTask))
                {
                    loggers.Add(new ConsoleLogger()); // if this is console logging add regardless of openTelemetry flag presence
                }

                // A multiplexer is built only when there is more than one target; otherwise the
                // event logger is used directly.
                if (loggers.Count > 1)
                {
                    logger = new MultiplexLogger(loggers.ToArray());
                }
                using(IDistributedServiceController serviceController = new DistributedServiceController("EpicSatellite"))
                {
                    IRunContextControllers runContextControllers = new RunContextControllers
                    {
                        ScheduledTaskController = new DistributedScheduledTaskController(),
                        ServiceController = serviceController
                    };
                    // Only RunServiceTask selects service mode; every other flag set, including
                    // the non-persistent task, runs as console.
                    var runType = parsedArgs.HasFlag(InstallFlags.RunServiceTask) ? RunType.Service : RunType.Console;

                    using (new ClientContextFactory(runType, runContextControllers, this, parsedArgs.HasFlag(InstallFlags.RunNonPersistentServiceTask)))
                    {
                        // Thanks to short-circuit evaluation, the y/n prompt appears only when the
                        // non-persistent flag is set, the machine is detected as non-persistent
                        // and debug logging is off. Answering n returns 0 without running the
                        // client.
                        if (parsedArgs.HasFlag(InstallFlags.RunNonPersistentServiceTask) && 
                            MachineImageTypeHelper.GetMachineImageTypeHelper().IsMachineNonPersistent() && 
                            !parsedArgs.HasFlag(InstallFlags.DebugLogging) && 
                            !NonPersistentUserChallenge(logger))
                        {
                            return 0;
                        }
                        while(true)
                        {
                            // A new context per pass means a cancelled status from the previous
                            // pass does not carry over into the next client run.
                            _executerContextReference = new DisposableReference<ExecuterContext>(new ExecuterContext());
                            using(_executerContextReference)
                            using (IProcessorQueueCollection processorQueues = new DistributedJobQueueCollection())
                            {
                                IExecuter resultPoster = new ResultsPoster();
                                // The executers are built only if the agent factory actually asks
                                // for them. They capture this pass's queues, poster and context,
                                // all of which are disposed when the pass ends.
                                Lazy <IRuntimeExecuters> executersFactory = new Lazy<IRuntimeExecuters>(()=>GetExecuters(logger, processorQueues, resultPoster, _executerContextReference.Value, new RegistryModule(), parsedArgs.HasFlag(InstallFlags.RunNonPersistentServiceTask)));
                                IAgentExecuterFactoryInput factoryInput = new AgentExecuterFactoryInput(parsedArgs, runContextControllers, executersFactory, _executerContextReference.Value);
                                IAgentInput input = new AgentInput
                                {
                                    Logger = logger,
                                    ExecuterFactory = new AgentExecuterFactory(factoryInput),
                                };
                                var client = new Client(input);
                                int statusCode = client.Run();
                                
                                // When this returns false, the using blocks dispose the context
                                // and queues, and the loop starts again with new ones.
                                if (ShouldExitLoop(parsedArgs, statusCode))
                                {
                                    return statusCode;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Logs through whichever logger was built so far, so an early failure reaches only
                // the event log.
                logger.WriteError($"Error running Satellite. {ex}");
                return -1;
            }
            finally
            {
                // Runs on every exit path, including the early return of 0, a loop exit and an
                // exception.
                OpenTelemetryLoggerFactory.Shutdown();
            }
        }

        public void RequestCancellation()
        {
            // Null-conditional, so a request that arrives before the first pass creates a context
            // does nothing.
            _executerContextReference?.Value?.Cancel();
        }

        private static void EnsureEventLogExists()
        {
            try
            {
                // Both sources are registered because the agent API logs under its own source.
                EnsureEventSourceSetup("EpicSatellite");     //current sources
                EnsureEventSourceSetup("DistributedAgentApi");
            }
            catch (Exception ex)
            {
                StringBuilder consoleErrorMessage = new StringBuilder();
                consoleErrorMessage.Append(@"Error initializing event logs:");
                consoleErrorMessage.Append(Environment.NewLine);
                consoleErrorMessage.Append(Environment.NewLine);
                consoleErrorMessage.Append(ex.GetAllExceptionMessages(Environment.NewLine));
                Console.WriteLine(consoleErrorMessage.ToString());
            }
        }

        private static void EnsureEventSourceSetup(string eventLogSource)
        {

            //https://social.msdn.microsoft.com/Forums/en-US/4e793a00-42fb-401f-9f44-c38bac3d4ddf/limitation-of-eventlog-maximumkilobytes-in-c?forum=netfxbcl
            if (!EventLog.SourceExists(eventLogSource))
            {
                // The new source is registered under the same custom log that is opened below, so
                // both sources share one size and overflow policy.
                EventLog.CreateEventSource(eventLogSource, "Epic");
            }
            using (EventLog eventLog = new EventLog("Epic"))
            {
                eventLog.Source = eventLogSource;
                // Oldest entries are overwritten as needed. The retention argument of 0 goes with
                // that policy.
                eventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 0);
                // Raises the log limit to at least 51200 KB but never lowers a limit that is
                // already larger.
                eventLog.MaximumKilobytes = Math.Max(eventLog.MaximumKilobytes, 51200L);
            }
        }

        /// <summary>
        /// Rewrites the args array in place. Any argument equal to the service name, compared
        /// without regard to letter case, becomes the RunServiceTask flag with the first prefix.
        /// </summary>
        private static void ReplaceServiceNameArg(string[] args)
        {
            for (var i = 0; i < args.Length; i++)
            {
                if (String.Compare(args[i], "EpicSatellite", true) == 0)
                {
                    args[i] = FlagPrefixes[0] + InstallFlags.RunServiceTask.ToString();
                }
            }
        }

        private static IParsedArguments ParseArguments(string[] args)
        {
            // Client.ValidateArgs is handed to the parser as its validation callback, so the
            // parsed flags must pass the client's own checks.
            var parser = new ArgumentParser<InstallFlags>(FlagPrefixes, Client.ValidateArgs);
            return parser.Parse(args);
        }

        /// <summary>
        /// The forced-execute flag from the non-persistent task reaches both action retrievers and
        /// the key infrastructure executor. A separate ResultsPoster is created here alongside the
        /// one passed in for the retrievers.
        /// </summary>
        private static IRuntimeExecuters GetExecuters(IKnowledgebaseLogger logger, IProcessorQueueCollection processorQueues, IExecuter resultPoster, IExecuterContext executerContext, IRegistryModule registryModule, bool isForcedExecute)
        {
            return new RuntimeExecuters(
              new ActionRetriever(processorQueues, resultPoster, executerContext, isForcedExecute),
              new ActionRetrieverForced(processorQueues, resultPoster, executerContext, isForcedExecute),
              new ResultsPoster(),
              new SettingsUpdater(executerContext),
              new MonitoringDataExecuter(logger),
              GetLifecycleManagementExecuter(),
              new FeatureScanExecuter(new JsonFileFeatureScanConfigurationDataStore()),
              new SystemInformationReporter(),
              processorQueues,
              new ArchiveCleanupExecuter(),
              new CloudServiceTokenRetriever(),
              new MachineNameSyncExecuterFactory().CreateMachineNameSyncExecuter(),
              new EpicKeyInfrastructureExecutorFactory().CreateEpicKeyInfrastructureExecutor(new SecuritySetupDataStore(registryModule, new SystemFileSystemOperations().Json, new FileSystemJsonFactory()), isForcedExecute),
              new CollectorAuthenticationManager(),
              new CollectorSettingsUpdateExecutor()
              );
        }

        /// <summary>
        /// Lifecycle configuration comes from a web request provider, wrapped first by a
        /// short-circuit decorator and then by a JSON file cache. The configuration is hashed with
        /// MD5, and context is stored in its own JSON file.
        /// </summary>
        private static LifecycleManagementExecutor GetLifecycleManagementExecuter()
        {
            var hashAlgorithmFactory = new HashAlgorithmFactory();
            var lifecycleFileInfoFactory = new LifecycleFileInfoFactory();
            ILifecycleConfigurationProvider webRequestProvider = new WebRequestLifecycleConfigurationProvider();
            ILifecycleConfigurationProvider shortCircuitDecorator = new ShortCircuitedLifecycleConfigurationProviderDecorator(webRequestProvider);
            ILifecycleConfigurationProvider jsonFileCacheDecorator = new JsonFileCacheLifecycleConfigurationProviderDecorator(shortCircuitDecorator, lifecycleFileInfoFactory.GetConfigurationFile());
            var jsonConfigurationHashProvider = new JsonConfigurationHashProvider(hashAlgorithmFactory.Create(HashAlgorithmType.MD5));
            ILifecycleComponentFactory lifecycleComponentFactory = new ConfigurationBasedLifecycleComponentFactory(jsonFileCacheDecorator, jsonConfigurationHashProvider);
            ILifecycleManagementContextDataStore contextDataStore = new JsonFileLifecycleManagementContextDataStore(lifecycleFileInfoFactory.GetContextFile());
            ILifecycleResultsReporter resultsReporter = new WebRequestResultsReporter();
            return new LifecycleManagementExecutor(lifecycleComponentFactory, contextDataStore, resultsReporter, CurrentTimeProxy.Get());
        }


        /// <summary>
        /// Example in non-persistent mode: three NotAllActionsSucceeded results in a row give
        /// false, false, then fall through once _failCounter reaches 2. AgentUpdated always exits.
        /// In the fall-through case, a Cancelled context status repeats the loop, and any other
        /// status ends it.
        /// </summary>
        private bool ShouldExitLoop(IParsedArguments parsedArgs, int statusCode)
        {
            if (parsedArgs.HasFlag(InstallFlags.RunNonPersistentServiceTask) && statusCode != (int)DistributedStatusCode.Success)
            {
                if (statusCode == (int)DistributedStatusCode.AgentUpdated)
                {
                    return true;
                }
                if (statusCode == (int)DistributedStatusCode.NotAllActionsSucceeded && _failCounter < MaxLoopsWithFailures)
                {
                    ++_failCounter;
                    return false;
                }
                if (statusCode == (int)DistributedStatusCode.NotAllActionsCompleted && _loopCounter < MaxLoopsWithoutFailures)
                {
                    ++_loopCounter;
                    _failCounter = 0;
                    return false;
                }
            }
        
            if (_executerContextReference.Value.Status == ExecutionStatus.Cancelled)
            {
                return false;
            }
            return true;
        }

        private bool NonPersistentUserChallenge(IKnowledgebaseLogger logger)
        {
            ConsoleKey consoleKeyInput;
            do
            {
                Console.WriteLine("Non-persistent machines must be in read/write mode for Satellite to make changes. Is this machine in read/write mode and ready to receive updates? [y/n]");
                // ReadKey(false) echoes the pressed key. The loop keeps asking until Y or N is
                // pressed, and every other key repeats the question.
                consoleKeyInput = Console.ReadKey(false).Key;
                Console.WriteLine();
            } while (consoleKeyInput != ConsoleKey.Y && consoleKeyInput != ConsoleKey.N);
            if (consoleKeyInput == ConsoleKey.Y)
            {
                logger.WriteMessage("Satellite will now perform a check-in with Kuiper.");
                return true;
            }
            logger.WriteMessage("Ending Satellite execution without check-in.");
            return false;
        }

        private static OpenTelemetryLoggingConfiguration LoadOpenTelemetryLoggingConfiguration()
        {
            try
            {
                // When the configuration file is missing, a default configuration is saved and
                // returned. If anything throws, a default is returned without being saved.
                DataAccessor<OpenTelemetryLoggingConfiguration> accessor = OpenTelemetryLoggingConfiguration.GetDataAccessor(new RegistryModule());
                if (!accessor.FileInfo.Exists)
                {
                    OpenTelemetryLoggingConfiguration config = new OpenTelemetryLoggingConfiguration();
                    accessor.Save(config);
                    return config;
                }
                else
                {
                    return accessor.Load();
                }
            }
            catch
            {
                // Error decoding json file, return default config
                return new OpenTelemetryLoggingConfiguration();
            }
            
        }

        [Conditional("DEBUG")]
        private static void WaitForDebugger(IKnowledgebaseLogger logger, IParsedArguments parsedArgs)
        {
        }
    }
}

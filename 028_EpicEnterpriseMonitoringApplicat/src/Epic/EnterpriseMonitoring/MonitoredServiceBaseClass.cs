using System;
using System.Diagnostics;
using System.Threading;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Epic.Monitoring;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// This class should be derived from and run through a Run() method in Main() to create a service which can be hosted
    /// in the EpicSvcHost.exe host.  It provides thorough operationalization, including support for EnterpriseMonitor monitoring
    /// and alerting, signaling the host about the running status, and status logging.
    /// </summary>
    public abstract class MonitoredServiceBase
    {
        private bool _isAlive;

        protected virtual bool IsAlive
        {
            get { return _isAlive; }
            set { _isAlive = value; }
        }

        protected ILogger EventLogger { get; private set; }

        public string ServiceName { get; set; } = "MonitoredServiceBase";

        /// <summary>
        /// This constructor leaves EventLogger null; only the constructor taking a service name
        /// creates it.
        /// </summary>
        protected MonitoredServiceBase()
        {
        }

        protected MonitoredServiceBase(string serviceName)
        {
            ServiceName = serviceName;
            EventLogger = new ServiceEventLogger(ServiceName);
        }

        public void LogStatus(Exception ex)
        {
            LogStatus(ex, true);
        }

        public void LogStatus(Exception ex, bool sendEmail)
        {
            LogStatus(EventLogEntryType.Error, ex.GetMessageVerbose(true, true, true));
            CommonALC.LogError(ex, sendEmail);
        }

        public void LogStatus(EventLogEntryType entryType, string message)
        {
            CommonUtilities.WriteEventLogEntry(message, entryType, ServiceName);
        }

        /// <summary>
        /// The entry point of the service.   This method does not return until the service is stopped, you must call
        /// this method at the end of your Main() method.
        /// </summary>
        /// <param name="theService">An instance of your service</param>
        public static void Run(MonitoredServiceBase theService)
        {
            // A null service returns at once, so the host never receives a started signal.
            if (theService == null)
            {
                return;
            }

            // Outside the service host, the message is printed and the method waits for a console
            // line so the message stays visible, then exits without starting the service.
            if (!MonitoredApplication.LaunchedFromServiceHost)
            {
                Console.WriteLine("This application can not be run directly. It may only be run via EpicSvcHost.exe.");
                Console.WriteLine("Press any key to exit.");
                Console.ReadLine();
                return;
            }

            try
            {
                MonitoredApplication.Instance.SupportsActivityMonitoring = true;
                MonitoredApplication.Instance.SignalStarted();

                theService.OnStart();

                // Status is signaled only while IsAlive is true, so a service that clears IsAlive
                // stops reporting liveness but keeps running. Shutdown is polled every 10 seconds,
                // so OnStop can start up to about 10 seconds after the signal.
                while (!MonitoredApplication.Instance.ShutdownSignaled)
                {
                    if (theService.IsAlive)
                    {
                        MonitoredApplication.Instance.SignalStatus();
                    }

                    Thread.Sleep(10 * 1000);
                }

                // OnStop is reached only through a normal shutdown. It is skipped if OnStart or
                // the loop throws.
                theService.OnStop();
            }
            catch (Exception ex)
            {
                // After a failure, the process stays up and sends no further status until the host
                // signals shutdown, which is checked every 30 seconds.
                theService.LogStatus(new ServiceOperationException("EpicServiceMaster", "Monitor service", ex));
                while (!MonitoredApplication.Instance.ShutdownSignaled)
                {
                    Thread.Sleep(30 * 1000);
                }
            }
        }

        /// <summary>
        /// Overrides must call the base or set IsAlive themselves, or no status is ever signaled.
        /// </summary>
        protected virtual void OnStart()
        {
            IsAlive = true;
        }

        protected virtual void OnStop()
        {
            IsAlive = false;
        }
    }

    internal class ServiceEventLogger : ILogger
    {
        private readonly string _serviceName;

        public ServiceEventLogger(string serviceName)
        {
            _serviceName = serviceName;
        }

        public void LogStatus(EventLogEntryType entryType, string message)
        {
            CommonUtilities.WriteEventLogEntry(message, entryType, _serviceName);
        }
    }
}

/*
 * Brings the version 8 and version 10 PDFreactor Windows services in line with what the server's
 * EPS versions need. UpdateService reads the EPS version information once. When version 8 is in
 * use it keeps both services running; otherwise it stops and disables the version 8 service and
 * uses the lowest EPS version and the registry flag to decide whether the version 10 service is
 * stopped or kept running. MakeSureServiceIsRunning and StopService each wait up to one minute for
 * a status change and report failures through OnError instead of throwing.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Service;
using Epic.Release.Versioning;
using System;
using System.ServiceProcess;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    /// <summary>
    /// Makes sure the service exists and is running
    /// </summary>
    internal class PdfReactorServiceUpdater : AutomationObservableBase
    {
        /// <summary>
        /// This is the lowest EPS major version from which the registry flag may turn off the
        /// version 10 service.
        /// </summary>
        private const MajorVersion EarliestVersionThatPdfReactorIsDisabled = MajorVersion.EpicAugust2021;

        private readonly ExtendedServiceControllerFactory _extendedServiceControllerFactory;
        private readonly IPdfReactorRegistryKeyChecker _pdfReactorRegistryKeyChecker;
        private readonly IEpsVersionFinder _epsVersionFinder;

        public PdfReactorServiceUpdater(
            )
            : this(new ExtendedServiceControllerFactory(), new PdfReactorRegistryKeyChecker(), new EpsVersionFinder())
        { }
        /// <summary>
        /// Maximum wait of one minute for the Running or Stopped status. The timeout errors report
        /// it in seconds, as 60.
        /// </summary>
        private readonly TimeSpan _waitForStatusTimeout = TimeSpan.FromMinutes(1);

        internal PdfReactorServiceUpdater(
            ExtendedServiceControllerFactory extendedServiceControllerFactory,
            IPdfReactorRegistryKeyChecker registryKeyChecker,
            IEpsVersionFinder epsVersionFinder)
        {
            _extendedServiceControllerFactory = extendedServiceControllerFactory ?? throw new ArgumentNullException(nameof(extendedServiceControllerFactory));
            _pdfReactorRegistryKeyChecker = registryKeyChecker ?? throw new ArgumentNullException(nameof(registryKeyChecker));
            _epsVersionFinder = epsVersionFinder ?? throw new ArgumentNullException(nameof(epsVersionFinder));
        }

        // Always guaranteed to restart the old service to avoid any behavior change in older deployments.
        //      Only stops the new service if it's specified not to use it.
        public void UpdateService()
        {
            // Without EPS version information or a known lowest version nothing is touched, so
            // neither service is started or stopped.
            var epsVersionInformation = _epsVersionFinder.FindEpsVersions();
            if (epsVersionInformation == null ||
                epsVersionInformation.LowestMajorVersionForPdfReactor == MajorVersion.None)
            {
                OnDebug("Not changing PDFreactor service because EPS version of the server cannot be determined.");
                return;
            }

            // When version 8 is in use, the version 10 service is started only if version 10 is
            // also in use; otherwise it is left as it is.
            if (epsVersionInformation.UsesPdfReactorVersion8)
            {
                // Guarantee both will be running to avoid any end user issues. 
                MakeSureServiceIsRunning(true);
                if (epsVersionInformation.UsesPdfReactorVersion10)
                {
                    MakeSureServiceIsRunning(false);
                }
                return;
            }

            // This point is reached only when version 8 is not in use: the version 8 service is
            // stopped and disabled before the version 10 service is handled.
            StopService();

            // Handle the new version here only and return.
            var lowestVersionThatSupportsPdfReactor = epsVersionInformation.LowestMajorVersionForPdfReactor;
            // If the lowest version is at or after EarliestVersionThatPdfReactorIsDisabled and the
            // flag is not 1, the version 10 service is stopped and disabled. If the lowest version
            // is older, the flag is not read and the service is kept running.
            if (VersionHelper.IsGreaterThanOrEqualTo(lowestVersionThatSupportsPdfReactor, EarliestVersionThatPdfReactorIsDisabled)
                && ShouldEndPdfReactorService())
            {
                StopService(false);
                return;
            }

            MakeSureServiceIsRunning(false);
        }

        /// <summary>
        /// A missing service is only reported; otherwise the service is set to automatic start and
        /// started if it is not running. The method is virtual, so a subclass can replace it.
        /// </summary>
        protected internal virtual void MakeSureServiceIsRunning(bool startOldService = false)
        {
            var serviceName = startOldService ? GetOldPDFreactorServiceName() : GetNewerPDFreactorServiceName();
            using (var serviceController = _extendedServiceControllerFactory.GetServiceController(serviceName))
            {
                try
                {
                    OnVerbose($"Making sure service is running and has automatic start type: {serviceName}");
                    OnDebug("Making sure Service controller exists.");
                    if (!serviceController.Exists)
                    {
                        OnError(Knowledgebase.GetServiceMissing(serviceName, this));
                        return;
                    }
                    OnDebug($"Making sure service {serviceName} has correct start type.");
                    if (serviceController.StartType != ServiceStartMode.Automatic)
                    {
                        OnDebug("Changing service start type.");
                        serviceController.UpdateStartType(ServiceStartMode.Automatic);
                    }

                    if (serviceController.Status != ServiceControllerStatus.Running)
                    {
                        OnDebug("Starting service.");
                        serviceController.Start();
                        OnDebug("Waiting for service to start.");
                        // If the Running status is not reached within the timeout, the
                        // TimeoutException catch below reports the wait in seconds.
                        serviceController.WaitForStatus(ServiceControllerStatus.Running, _waitForStatusTimeout);
                        OnVerbose("Service started.");
                    }
                }
                catch (System.ServiceProcess.TimeoutException ex)
                {
                    var timeoutDuration = (int)_waitForStatusTimeout.TotalSeconds;
                    OnError(Knowledgebase.GetStartServiceTimedOut(serviceName, timeoutDuration, ex, this));
                }
                catch (Exception ex)
                {
                    OnError(Knowledgebase.GetUnexpectedServiceError(serviceName, ex, this));
                }
            }
        }

        /// <summary>
        /// The default of true targets the version 8 service. A missing service counts as nothing
        /// to do, while a service that is already stopped is still switched to disabled start.
        /// </summary>
        protected internal virtual void StopService(bool stopOlderService = true)
        {
            var serviceName = stopOlderService ? GetOldPDFreactorServiceName() : GetNewerPDFreactorServiceName();
            using (var controller = _extendedServiceControllerFactory.GetServiceController(serviceName))
            {
                try
                {
                    if (!controller.Exists)
                    {
                        OnDebug($"Not stopping service {serviceName} because it doesn't exist, so it doesn't need to be stopped.");
                        return;
                    }
                    OnVerbose($"Making sure service {serviceName} is stopped.");
                    if (controller.Status != ServiceControllerStatus.Stopped)
                    {
                        controller.Stop();
                        OnDebug($"Waiting for service {serviceName} to stop.");
                        controller.WaitForStatus(ServiceControllerStatus.Stopped, _waitForStatusTimeout);
                        OnVerbose($"Service {serviceName} stopped.");
                    }

                    OnDebug($"Changing service {serviceName} start mode to disabled");
                    // Disabling comes after the stop so that the service stays off and is not
                    // started again automatically.
                    controller.UpdateStartType(ServiceStartMode.Disabled);
                }
                catch (System.ServiceProcess.TimeoutException ex)
                {
                    var timeoutDuration = (int)_waitForStatusTimeout.TotalSeconds;
                    OnError(Knowledgebase.GetStopServiceTimedOut(serviceName, timeoutDuration, ex, this));
                }
                catch (Exception ex)
                {
                    OnError(Knowledgebase.GetUnexpectedServiceError(serviceName, ex, this));
                }
            }
        }

        /// <summary>
        /// Returns the inverse of HasRegistryKeyBeenSetProperly. It gives true, meaning the service
        /// should end, for any flag other than the string 1, including a missing value or a read
        /// error.
        /// </summary>
        internal bool ShouldEndPdfReactorService()
        {
            
            //Determined from registry key value already set
            var registryKeyHasBeenSetProperly = _pdfReactorRegistryKeyChecker.HasRegistryKeyBeenSetProperly();

            // If the value of the registry key is anything but "1", the service is disabled.
            if (!registryKeyHasBeenSetProperly)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Both name helpers go through PdfReactorHelper, so the old service is named PDFreactor
        /// WebService and the newer one PDFreactor Web Service 10.
        /// </summary>
        private static string GetOldPDFreactorServiceName()
        {
            return PdfReactorHelper.GetServiceNameForMajorVersion(8);
        }

        private static string GetNewerPDFreactorServiceName()
        {
            return PdfReactorHelper.GetServiceNameForMajorVersion(10);
        }

    }
}

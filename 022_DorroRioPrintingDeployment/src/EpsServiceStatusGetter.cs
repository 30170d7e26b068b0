/*
 * Reports a print service's effective status by combining the Windows service status with the
 * maintenance action in its token file. GetStatus gets a controller from the factory and locates
 * the token file through EpsServiceHelper, returning a Legacy status when the file is absent. When
 * the file exists, it is read under an exclusive lock and parsed. A service that is not running
 * reports its real status, while a running one reports the status implied by the file's action.
 * Errors are reported through OnError and produce a null result instead of an exception.
 */
using System;
using System.IO;
using System.ServiceProcess;
using Epic.Release.Diagnostics;
using Epic.Release.Service;
using Newtonsoft.Json;

namespace DorroRio.Printing.Deployment
{
    public class EpsServiceStatusGetter : AutomationObservableBase
    {
        public EpsServiceStatusGetter(string serviceName, ExtendedServiceControllerFactory serviceControllerFactory)
        {
            // An empty name is rejected with the same ArgumentNullException as a null one.
            if (string.IsNullOrEmpty(serviceName))
            {
                throw new ArgumentNullException(nameof(serviceName));
            }

            _serviceName = serviceName;
            _serviceControllerFactory = serviceControllerFactory ??
                                        throw new ArgumentNullException(nameof(serviceControllerFactory));
        }

        public virtual EpsServiceStatus GetStatus()
        {
            OnVerbose("Getting status of EPS service " + _serviceName + ".");

            // using accepts the null returned when lookup fails, and a real controller is disposed
            // on every path out of this block.
            using (var controller = GetServiceController(_serviceName))
            {
                if (controller == null)
                {
                    return null;
                }

                try
                {
                    OnVerbose(string.Format("Located service {0}, which is currently {1}.", _serviceName,
                        controller.Status));

                    var helper = new EpsServiceHelper();
                    using (SubscribeTo(helper))
                    {
                        var filePath = helper.GetMaintenanceFilePath(_serviceName);
                        if (filePath == null)
                        {
                            return null;
                        }

                        if (!File.Exists(filePath))
                        {
                            OnVerbose("Maintenance mode update is not installed for " + _serviceName +
                                      " - returning the Windows service status instead.");
                            // Without the token file no action is known, so MaintenanceModeStatus
                            // is null and Status is the plain Windows status.
                            return new EpsServiceStatus(controller.Status, null, EpsControllerVersion.Legacy);
                        }

                        OnVerbose("Opening maintenance mode file at " + filePath + ".");

                        string fileContent;
                        // Opens with the helper's retries; null means every attempt failed and the
                        // error has already been reported.
                        using (var fs = helper.WaitForFile(filePath, FileMode.Open, FileAccess.Read))
                        {
                            if (fs == null)
                            {
                                return null;
                            }

                            OnVerbose("Reading contents of maintenance mode file.");
                            using (var sw = new StreamReader(fs))
                            {
                                fileContent = sw.ReadToEnd();
                            }
                        }

                        var fileStatus = JsonConvert.DeserializeObject<MaintModeFile>(fileContent);

                        // Any status other than Running, such as Stopped or StartPending, is
                        // returned unchanged together with the file's action.
                        if (controller.Status != ServiceControllerStatus.Running)
                        {
                            return new EpsServiceStatus(controller.Status, fileStatus.Action,
                                EpsControllerVersion.MaintenanceFileVersion);
                        }

                        // Example: a Running service whose file says Stop is reported as
                        // StopPending.
                        var realtimeStatus = TranslateFileActionToStatus(fileStatus.Action);
                        return new EpsServiceStatus(realtimeStatus, fileStatus.Action,
                            EpsControllerVersion.MaintenanceFileVersion);
                    }
                }
                catch (Exception e)
                {
                    // Covers registry, file and JSON failures, including a file whose content does
                    // not parse into MaintModeFile.
                    OnError(Knowledgebase.GetUnexpectedGetEpsStatusError(e, this));
                    return null;
                }
            }
        }

        /// <summary>
        /// Start maps to StartPending, Restart and Stop map to StopPending, and any other action
        /// leaves the status as Running.
        /// </summary>
        private ServiceControllerStatus TranslateFileActionToStatus(MaintModeAction action)
        {
            switch (action)
            {
                case MaintModeAction.Start:
                    return ServiceControllerStatus.StartPending;
                case MaintModeAction.Restart:
                case MaintModeAction.Stop:
                    return ServiceControllerStatus.StopPending;
                default:
                    return ServiceControllerStatus.Running;
            }
        }

        /// <summary>
        /// Factory failures are wrapped in an InvalidOperationException, reported, and turned into
        /// null for GetStatus.
        /// </summary>
        private IExtendedServiceController GetServiceController(string serviceName)
        {
            try
            {
                return _serviceControllerFactory.GetServiceController(serviceName);
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetFailedToFindEpsServiceError(
                    new InvalidOperationException("Could not locate the given instance of Epic Print Service.", e),
                    this));
                return null;
            }
        }

        private readonly string _serviceName;
        private readonly ExtendedServiceControllerFactory _serviceControllerFactory;
    }
}

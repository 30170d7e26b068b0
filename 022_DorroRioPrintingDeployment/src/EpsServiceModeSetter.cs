/*
 * Writes a requested maintenance action into a service's token file and, for Start, also starts
 * the Windows service. Execute locates the file through EpsServiceHelper and requires it to exist
 * already. It then serializes a MaintModeFile to JSON with the action name, and only after a
 * successful write does it ask the controller factory for the service. Every failure is reported
 * through OnError and ends Execute early instead of throwing. The final verbose message is logged
 * only when all steps succeed.
 */
using System;
using System.IO;
using Epic.Release.Diagnostics;
using Epic.Release.Service;
using Newtonsoft.Json;

namespace DorroRio.Printing.Deployment
{
    public class EpsServiceModeSetter : ObservableOperationBase
    {
        /// <summary>
        /// serviceName is not checked here; only a null factory is rejected.
        /// </summary>
        public EpsServiceModeSetter(string serviceName, ExtendedServiceControllerFactory serviceControllerFactory)
        {
            _serviceName = serviceName;
            _serviceControllerFactory = serviceControllerFactory ??
                                        throw new ArgumentNullException(nameof(serviceControllerFactory));
        }

        /// <summary>
        /// Must be set before Execute, because it is both written to the file and decides whether
        /// the service is started.
        /// </summary>
        public MaintModeAction Action { get; set; }

        public override void Execute()
        {
            OnVerbose(string.Format("Changing action for service {0} to {1}.", _serviceName, Action));
            try
            {
                var helper = new EpsServiceHelper();
                using (SubscribeTo(helper))
                {
                    var filePath = helper.GetMaintenanceFilePath(_serviceName);
                    if (filePath == null)
                    {
                        return;
                    }

                    // A missing file is reported as an error, and neither the write nor the start
                    // takes place.
                    if (!File.Exists(filePath))
                    {
                        OnError(Knowledgebase.GetMaintModeFileNotFoundError(
                            new InvalidOperationException("Maintenance mode file could not be found."), this));
                        return;
                    }

                    OnVerbose("Found maintenance mode file at " + filePath + ".");

                    if (!WriteMaintModeContents(filePath, helper))
                    {
                        return;
                    }

                    // Only Start acts on the service itself; Stop, Restart or any other action is
                    // passed on only through the file contents.
                    if (Action == MaintModeAction.Start)
                    {
                        try
                        {
                            using (var controller = _serviceControllerFactory.GetServiceController(_serviceName))
                            {
                                controller.Start();
                            }
                        }
                        catch (Exception e)
                        {
                            OnError(Knowledgebase.GetFailedEpsServiceOperationError(e, this));
                            return;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Catches anything the inner steps do not handle, including exceptions from the
                // helper's registry lookup.
                OnError(Knowledgebase.GetUnexpectedSetEpsServiceModeError(e, this));
                return;
            }

            OnVerbose("Done changing action for service " + _serviceName + ".");
        }

        private bool WriteMaintModeContents(string maintModeFilePath, EpsServiceHelper helper)
        {
            try
            {
                // FileMode.Create below truncates the file, so the new JSON, such as
                // {"Action":"Start"}, replaces any previous action instead of being appended.
                var maintModeFile = new MaintModeFile
                {
                    Action = Action
                };

                OnVerbose("Attempting to open maintenance mode file.");
                using (var fs = helper.WaitForFile(maintModeFilePath, FileMode.Create, FileAccess.ReadWrite))
                {
                    // WaitForFile has already reported the error after its retries, so this only
                    // signals the failure to Execute.
                    if (fs == null)
                    {
                        return false;
                    }

                    using (var sw = new StreamWriter(fs))
                    {
                        var jsonString = JsonConvert.SerializeObject(maintModeFile);
                        OnVerbose("Writing contents to maintenance mode file: " + jsonString);
                        sw.Write(jsonString);
                    }
                }
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetFailedToWriteToMaintModeFileError(e, this));
                return false;
            }

            return true;
        }

        private readonly string _serviceName;
        private readonly ExtendedServiceControllerFactory _serviceControllerFactory;
    }
}

using System;
using Epic.Release.Extensions;
using System.Threading.Tasks;
using Epic.Release.Threading.Processes;
using System.IO;
using Epic.Release.Distributed.Properties;
using Epic.Release.IO;
using Epic.Release.Execution;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    /// <summary>
    /// Manages the single task named by DistributedTaskConstants.TaskName through the SCHTASKS
    /// command line. Every public operation except ExistsAsync wraps its failures in
    /// ScheduledTaskException.
    /// </summary>
    public class DistributedScheduledTaskController : IScheduledTaskController
    {
        /// <summary>
        /// Name of a temporary XML file created to create the scheduled task.
        /// </summary>
        private const string TemplateXMLFile = "TemplateTask.xml";

        /// <summary>
        /// The minimum time that Windows has to delay the starting of a scheduled task.
        /// </summary>
        private const int StartDelayMinutes = 6;

        /// <summary>
        /// Creates a scheduled task with the specified executable.
        /// </summary>
        /// <param name="executable">Executable to be used when the scheduled task is run.</param>
        /// <returns>Returns a Task for the action.</returns>
        public async Task CreateAsync(IFileInfo executable)
        {
            // The argument checks sit inside the try, so even a null executable surfaces as
            // ScheduledTaskException with ArgumentNullException as its inner exception.
            try
            {
                if (executable == null)
                {
                    throw new ArgumentNullException(nameof(executable));
                }
                if (!executable.Exists)
                {
                    throw new ScheduledTaskException("The executable does not exist at \"" + executable.FullName + "\".");
                }
                string templateXmlPath;
                try
                {
                    // The template file is written beside the agent assembly, so the process needs
                    // write access to that folder. Any existing file there is overwritten.
                    templateXmlPath = FileSystemOperations.CombinePath(new[] { Directory.GetParent(GetType().Assembly.Location).ToString(), TemplateXMLFile });
                    CreateTaskXML(executable.FullName, templateXmlPath);
                }
                catch(Exception ex)
                {
                    throw new Exception("Could not create the template XML file.", ex);
                }
                // Create always appends /F, so an existing task with the same name is replaced.
                var scheduleTaskInput = new ScheduledTaskCommandInput(DistributedTaskConstants.TaskName, ScheduledTaskFlags.Create);
                var createTask = new ScheduledTaskCommand(scheduleTaskInput);
                createTask.Add(ScheduledTaskFlags.Xml, templateXmlPath);
                await (new ProcessRunner().RunAsync(createTask));
            }
            catch (Exception ex)
            {
                throw new ScheduledTaskException("Could not create scheduled task.", ex);
            }
        }

        /// <summary>
        /// Gets if the scheduled task exists.
        /// </summary>
        /// <returns>Returns a Task for the action.</returns>
        public async Task<bool> ExistsAsync()
        {
            try
            {
                var scheduleTaskInput = new ScheduledTaskCommandInput(DistributedTaskConstants.TaskName, ScheduledTaskFlags.Query);
                var queryTask = new ScheduledTaskCommand(scheduleTaskInput);
                await (new ProcessRunner()).RunAsync(queryTask);
                return true;
            }
            catch (Exception ex)
            {
                // Any StatusCodeException anywhere in the exception chain is read as "task not
                // found", so every non-zero exit code from the query yields false.
                if (ex.Contains<StatusCodeException>())
                {
                    // this status code means that the scheduled task does not exist
                    return false;
                }
                else
                {
                    throw new ScheduledTaskException("Could not check that the scheduled task exists.", ex);
                }
            }
        }

        /// <summary>
        /// Deletes the scheduled task.
        /// </summary>
        /// <returns>Returns a Task for the action.</returns>
        public async Task DeleteAsync()
        {
            try
            {
                // Checking first makes deleting an absent task a no-op instead of an error.
                bool taskExists = await ExistsAsync();
                if (taskExists)
                {
                    var scheduleTaskInput = new ScheduledTaskCommandInput(DistributedTaskConstants.TaskName, ScheduledTaskFlags.Delete);
                    var deleteTask = new ScheduledTaskCommand(scheduleTaskInput);
                    await (new ProcessRunner()).RunAsync(deleteTask);
                }
            }
            catch (Exception ex)
            {
                throw new ScheduledTaskException("Could not delete the scheduled task.", ex);
            }
        }

        /// <summary>
        /// Disables the scheduled task.
        /// </summary>
        /// <returns>Returns a Task for the action.</returns>
        public async Task DisableAsync()
        {
            try
            {
                var scheduleTaskInput = new ScheduledTaskCommandInput(DistributedTaskConstants.TaskName, ScheduledTaskFlags.Change);
                var disableTask = new ScheduledTaskCommand(scheduleTaskInput);
                // Only the enabled state is changed; the trigger set when the task was created is
                // kept.
                disableTask.Add(ScheduledTaskFlags.Disable);
                await (new ProcessRunner()).RunAsync(disableTask);
            }
            catch (Exception ex)
            {
                throw new ScheduledTaskException("Could not disable the scheduled task.", ex);
            }
        }

        /// <summary>
        /// Enables the scheduled task.
        /// </summary>
        /// <returns>Returns a Task for the action.</returns>
        public async Task EnableAsync()
        {
            try
            {
                var scheduleTaskInput = new ScheduledTaskCommandInput(DistributedTaskConstants.TaskName, ScheduledTaskFlags.Change);
                var disableTask = new ScheduledTaskCommand(scheduleTaskInput);
                disableTask.Add(ScheduledTaskFlags.Enable);
                await (new ProcessRunner()).RunAsync(disableTask);
            }
            catch (Exception ex)
            {
                throw new ScheduledTaskException("Could not enable the scheduled task.", ex);
            }
        }

        /// <summary>
        /// The date uses the current culture's short date pattern. The time is 24-hour with minute
        /// precision, so any seconds in startTime are dropped.
        /// </summary>
        public async Task SetStartTimeAsync(DateTime startTime)
        {
            try
            {
                var scheduleTaskInput = new ScheduledTaskCommandInput(DistributedTaskConstants.TaskName, ScheduledTaskFlags.Change);
                var updateTask = new ScheduledTaskCommand(scheduleTaskInput);
                updateTask.Add(ScheduledTaskFlags.StartDate, startTime.ToString("d"));
                updateTask.Add(ScheduledTaskFlags.StartTime, startTime.ToString("HH:mm"));
                await (new ProcessRunner()).RunAsync(updateTask);
            }
            catch(Exception ex)
            {
                throw new ScheduledTaskException("Could not randomize the start time of the scheduled task.", ex);
            }
        }

        /// <summary>
        /// Modifies the XML file from Resources to be ready to be used as a template for a Windows Scheduled Task.
        /// </summary>
        /// <param name="exePath">Full path to the executable that the scheduled task runs.</param>
        /// <param name="tempXmlPath">Destination where the verison of the XML file that should be used for creating the Windows Scheduled Task.</param>
        private void CreateTaskXML(string exePath, string tempXmlPath)
        {
            // The start time is written in the sortable "s" form, for example 2030-01-01T10:08:00,
            // the format Task Scheduler XML uses for trigger boundaries.
            var fileContents = Resources.TemplateTask;
            var startTime = GetRandomStartTime();
            fileContents = fileContents.Replace("@UPDATECOMMAND@", exePath);
            fileContents = fileContents.Replace("@STARTTIME@", startTime.ToString("s"));
            File.WriteAllText(tempXmlPath, fileContents);
        }

        /// <summary>
        /// Local time, built as now plus a random delay from FromMinutes(5) plus the fixed 6
        /// minutes. If the generator returns 2 minutes at 10:00, the task starts at 10:08.
        /// </summary>
        private static DateTime GetRandomStartTime()
        {
            var randomDelayToStartTimers = Data.RandomTimeGenerator.Instance.FromMinutes(5);
            return DateTime.Now + randomDelayToStartTimers + TimeSpan.FromMinutes(StartDelayMinutes);
        }
    }
}

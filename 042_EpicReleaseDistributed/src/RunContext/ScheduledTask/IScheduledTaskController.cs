using Epic.Release.IO;
using System;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.RunContext.ScheduledTask
{
    /// <summary>
    /// Defines methods used to create and query status for a scheduled task.
    /// </summary>
    public interface IScheduledTaskController
    {
        /// <summary>
        /// Creates the scheduled task using the specified file.
        /// </summary>
        /// <param name="executablePath">
        /// The executable file.
        /// </param>
        /// <returns>
        /// A task to notify when this method has completed.
        /// </returns>
        Task CreateAsync(IFileInfo executablePath);

        /// <summary>
        /// Tests if the scheduled task exists.
        /// </summary>
        /// <returns>
        /// A task containing true if the scheduled task exists,
        /// otherwise false.
        /// </returns>
        Task<bool> ExistsAsync();

        /// <summary>
        /// Deletes this scheduled task.
        /// </summary>
        /// <returns>
        /// A task to notify when this method has completed.
        /// </returns>
        Task DeleteAsync();

        /// <summary>
        /// Disables this scheduled task.
        /// </summary>
        /// <returns>
        /// A task to notify when this method has completed.
        /// </returns>
        Task DisableAsync();

        /// <summary>
        /// Enables this scheduled task.
        /// </summary>
        /// <returns>
        /// A task to notify when this method has completed.
        /// </returns>
        Task EnableAsync();

        /// <summary>
        /// Sets the first scheduled start time for this scheduled task.
        /// </summary>
        /// <param name="startTime">
        /// The time at which to first start this scheduled task.
        /// </param>
        /// <returns>
        /// A task to notify when this method has completed.
        /// </returns>
        Task SetStartTimeAsync(DateTime startTime);
    }
}

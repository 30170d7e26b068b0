using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Epic.Release.Distributed.Executers;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Removes the day folders (yyyy-MM-dd) of the Archive folder under ProgramData that are older than the days the
    /// archive keeps.
    /// </summary>
    public class ArchiveCleanupExecuter : RepeatableExecuterBase
    {
        private readonly IClientContext _context;
        private readonly ICurrentTime _currentTime;

        public ArchiveCleanupExecuter() : this(ClientContextFactory.GetClientContext(), CurrentTimeProxy.Get())
        {
        }

        internal ArchiveCleanupExecuter(IClientContext context, ICurrentTime currentTime)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _currentTime = currentTime ?? throw new ArgumentNullException(nameof(currentTime));
        }

        public override string ActionDescription => "cleaning up archived messages";

        protected internal override Task RunInternalAsync()
        {
            var archive = new DirectoryInfo(Path.Combine(_context.RegistryModule.ProgramDataDirectory.FullName,
                ObservedMessagesTruncationHandler.GetArchiveDirectoryName()));
            if (!archive.Exists)
            {
                return Task.CompletedTask;
            }

            var oldestKept = _currentTime.UtcNow.Date.AddDays(-ArchiveCleanupConstants.ActiveArchiveDaysToKeep);
            foreach (var day in archive.GetDirectories())
            {
                if (DateTime.TryParseExact(day.Name, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                    && date < oldestKept)
                {
                    day.Delete(true);
                    OnVerbose($"Removed archive folder {day.Name}.");
                }
            }

            return Task.CompletedTask;
        }
    }
}

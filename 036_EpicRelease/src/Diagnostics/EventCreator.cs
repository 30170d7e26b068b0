using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Makes sure event log sources exist, creating the missing ones in the Application log.
    /// </summary>
    public class EventCreator : AutomationObservableBase
    {
        private const string LogName = "Application";

        /// <returns>True if every source exists (or, under whatIf, would be created).</returns>
        public bool Create(IEnumerable<string> eventSources, bool whatIf)
        {
            var allCreated = true;
            foreach (var source in eventSources ?? new string[0])
            {
                try
                {
                    if (EventLog.SourceExists(source))
                    {
                        OnDebug($"Event source {source} already exists");
                        continue;
                    }

                    OnVerbose($"Creating event source {source}");
                    if (!whatIf)
                    {
                        EventLog.CreateEventSource(source, LogName);
                    }
                }
                catch (Exception e)
                {
                    OnWarning($"Unable to create event source {source}: {e.Message}");
                    OnDebug(e);
                    allCreated = false;
                }
            }

            return allCreated;
        }
    }
}

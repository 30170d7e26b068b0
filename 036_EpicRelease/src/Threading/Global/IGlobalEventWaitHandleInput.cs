/*
 * Carries the settings for an event wait handle: a base name, a timeout in milliseconds, an
 * EventResetMode choosing automatic or manual reset, and access rules to add.
 */
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Threading;

namespace Epic.Release.Threading.Global {

    public interface IGlobalEventWaitHandleInput {
        string BaseName { get; }
        int TimeoutMilliseconds { get; }
        EventResetMode ResetMode { get; }
        IReadOnlyList<EventWaitHandleAccessRule> AccessRulesToAdd { get; }
    }

}

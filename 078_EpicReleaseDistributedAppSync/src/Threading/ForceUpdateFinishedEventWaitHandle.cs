/*
 * A per-application named auto-reset event that the proxy waits on after queuing an update. The
 * name ends in the app's number, so an app whose value is 3 maps to
 * "Epic.Distributed.Installed_3". The signalling process has to open the same name.
 */
using Epic.Release.Distributed.ClientApi;
using Epic.Release.Threading.Global;

namespace Epic.Release.Distributed.AppSync.Threading
{
    public class ForceUpdateFinishedEventWaitHandle : GlobalEventWaitHandleBase
    {
        public ForceUpdateFinishedEventWaitHandle(Application app) : base(ConstructInput(app, -1))
        {
        }

        public ForceUpdateFinishedEventWaitHandle(Application app, int timeoutMillisecs) : base(ConstructInput(app, timeoutMillisecs))
        {
        }

        private static IGlobalEventWaitHandleInput ConstructInput(Application app, int timeoutMillisecs)
        {
            string appName = GetEventHandleName(app);
            var input = new GlobalEventWaitHandleInput(baseName: appName)
            {
                ResetMode = System.Threading.EventResetMode.AutoReset,
                TimeoutMilliseconds = timeoutMillisecs
            };
            input.AddAccessRules(EveryoneAccessRule);
            return input;
        }

        private static string GetEventHandleName(Application app)
        {
            // The short cast matches the number that the update list and the result value name
            // use.
            return $"Epic.Distributed.Installed_{(short)app}";
        }
    }
}

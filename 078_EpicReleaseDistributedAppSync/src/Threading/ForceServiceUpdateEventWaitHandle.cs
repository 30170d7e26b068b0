/*
 * A machine-wide named auto-reset event that the proxy sets to ask the agent service to run
 * updates. One set releases one waiter and then resets. The parameterless constructor passes -1 as
 * the timeout, while the proxy passes its caller's timeout. The base class's EveryoneAccessRule is
 * added so that processes under other accounts can open the same name.
 */
using System.Security.AccessControl;
using Epic.Release.Threading.Global;

namespace Epic.Release.Distributed.AppSync.Threading
{
    public class ForceServiceUpdateEventWaitHandle : GlobalEventWaitHandleBase
    {
        private const string BaseName = "Epic.Distributed.ForceServiceUpdateEventWaitHandle";

        /// <overloads>
        ///     <summary>Initializes a new instance of the <see cref="ForceServiceUpdateEventWaitHandle" /> class.</summary>
        /// </overloads>
        public ForceServiceUpdateEventWaitHandle() : this(-1)
        {
        }
        
        /// <param name="timeoutMillisecs">Maximum time to wait for the sync mechanism.</param>
        public ForceServiceUpdateEventWaitHandle(int timeoutMillisecs) : base(ConstructInput(timeoutMillisecs))
        {
        }

        /// <summary>
        /// Static because the input must exist before the base constructor runs.
        /// </summary>
        private static IGlobalEventWaitHandleInput ConstructInput(int timeoutMillisecs)
        {
            GlobalEventWaitHandleInput input = new GlobalEventWaitHandleInput(baseName: BaseName)
            {
                ResetMode = System.Threading.EventResetMode.AutoReset,
                TimeoutMilliseconds = timeoutMillisecs
            };
            input.AddAccessRules(EveryoneAccessRule);

            return input;
        }
    }
}

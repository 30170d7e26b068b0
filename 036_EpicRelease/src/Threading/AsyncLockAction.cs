/*
 * Declares a callback that takes an AsyncAction and returns an awaitable Task.
 */
using System.Threading.Tasks;

namespace Epic.Release.Threading {

    public delegate Task AsyncLockAction(AsyncAction lockedAction);

}

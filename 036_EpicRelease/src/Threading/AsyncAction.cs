/*
 * Declares a parameterless callback that returns an awaitable Task.
 */
using System.Threading.Tasks;

namespace Epic.Release.Threading {

    public delegate Task AsyncAction();

}

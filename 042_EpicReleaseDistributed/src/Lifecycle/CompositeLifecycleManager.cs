using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.Lifecycle
{
    /// <summary>
    /// An <see cref="ILifecycleManager"/> consisting of multiple other component managers, used to create aggregate
    /// behavior.
    /// </summary>
    public class CompositeLifecycleManager : LifecycleManagerBase
    {
        private readonly IReadOnlyCollection<ILifecycleManager> _innerManagers;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeLifecycleManager"/> class.
        /// </summary>
        /// <param name="innerManagers">The inner managers.</param>
        /// <exception cref="ArgumentNullException">If the input is <c>null</c></exception>
        public CompositeLifecycleManager(IReadOnlyCollection<ILifecycleManager> innerManagers)
        {
            if (innerManagers == null)
            {
                throw new ArgumentNullException(nameof(innerManagers));
            }

            if (innerManagers.Count < 0)
            {
                throw new ArgumentException("The inner manager collection may not have a negative count.", nameof(innerManagers));
            }

            _innerManagers = innerManagers;
        }

        /// <inheritdoc />
        public override bool EnterService() => DoAllAny(m => m.EnterService());

        /// <inheritdoc />
        public override bool ExitService() => DoAllAny(m => m.ExitService());

        /// <inheritdoc />
        public override bool StopService() => DoAllAny(m => m.StopService());

        /// <summary>
        /// Runs the action on every inner manager in order, even after one has returned true, so
        /// each one gets the transition. The result is true if any manager returned true. An empty
        /// collection yields false.
        /// </summary>
        private bool DoAllAny(Func<ILifecycleManager, bool> func)
        {
            bool anyReturnedTrue = false;
            foreach (var manager in _innerManagers)
            {
                // The subscription lasts only for this manager's call and is disposed before the
                // next one runs. An exception from a manager propagates and skips the managers
                // after it.
                using (SubscribeTo(manager))
                {
                    if (func(manager))
                    {
                        anyReturnedTrue = true;
                    }
                }
            }

            return anyReturnedTrue;
        }
    }
}

using System;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    ///     Provides an adapter for <see cref="ApplicationPool" />
    /// </summary>
    public class ApplicationPoolAdapter : IApplicationPoolAdapter
    {
        private readonly ApplicationPool _applicationPool;
        
        /// <summary>
        /// A null pool throws here, so every member can delegate to it without checks.
        /// </summary>
        internal ApplicationPoolAdapter(ApplicationPool applicationPool)
        {
            _applicationPool = applicationPool ?? throw new ArgumentNullException(nameof(applicationPool));
        }

        /// <summary>
        ///     Gets or sets whether this application pool automatically starts when the site starts.
        /// </summary>
        public bool AutoStart
        {
            get { return _applicationPool.AutoStart; }
            // Only changes the in-memory configuration; it is persisted when the owning server
            // manager commits changes.
            set { _applicationPool.AutoStart = value; }
        }

        /// <summary>
        ///     Gets the name of this application pool.
        /// </summary>
        public string Name
        {
            get { return _applicationPool.Name; }
        }

        /// <summary>
        ///     Gets the current state of this application pool.
        /// </summary>
        public ObjectState State
        {
            // Read from the pool on every access, which is what lets the retry runner see state
            // transitions between attempts.
            get { return _applicationPool.State; }
        }

        /// <summary>
        ///     Starts this application pool.
        /// </summary>
        public ObjectState Start()
        {
            return _applicationPool.Start();
        }

        /// <summary>
        ///     Stops this application pool.
        /// </summary>
        public ObjectState Stop()
        {
            return _applicationPool.Stop();
        }

        /// <summary>
        ///     Asynchronously recycles the application pool.
        /// </summary>
        /// <returns>Returns the ObjectState of the application pool after the Recycle action is initiated</returns>
        public ObjectState Recycle()
        {
            // Returns as soon as the recycle is initiated; callers that need the settled state
            // must poll State.
            return _applicationPool.Recycle();
        }
    }
}

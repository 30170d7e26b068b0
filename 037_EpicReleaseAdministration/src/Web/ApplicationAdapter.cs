using System;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    ///     Provides an adapter for <see cref="Application" />
    /// </summary>
    public class ApplicationAdapter : IApplicationAdapter
    {
        private readonly Application _application;

        /// <summary>
        /// A null application throws here, so both properties below can read the field without
        /// further checks.
        /// </summary>
        internal ApplicationAdapter(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
        }

        /// <summary>
        /// Gets the underlying application object from within this adapter
        /// </summary>
        public Application Application
        {
            // Exposes the wrapped object itself, so callers can reach members the adapter does not
            // cover.
            get { return _application; }
        }

        /// <summary>
        ///     Gets the application pool name
        /// </summary>
        public string ApplicationPoolName
        {
            get { return _application.ApplicationPoolName; }
        }
    }
}

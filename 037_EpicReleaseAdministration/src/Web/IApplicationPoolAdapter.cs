using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Adapts the Microsoft.Web.Administration ApplicationPool object
    /// of the new administration model.
    /// </summary>
    public interface IApplicationPoolAdapter
    {
        /// <summary>
        /// Gets the name of the application pool
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets or sets whether or not to auto start this app pool.
        /// </summary>
        bool AutoStart { get; set; }

        /// <summary>
        /// Gets the state of the app pool
        /// </summary>
        ObjectState State { get; }

        /// <summary>
        /// Starts the app pool
        /// </summary>
        /// <returns>The state of the app pool afterwards</returns>
        ObjectState Start();

        /// <summary>
        /// Stops the app pool
        /// </summary>
        /// <returns>The state of the app pool afterwards</returns>
        ObjectState Stop();

        /// <summary>
        /// Recycles the app pool
        /// </summary>
        /// <returns>The state of the app pool afterwards</returns>
        ObjectState Recycle();
    }
}

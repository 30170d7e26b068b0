using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Interface to adapt the microsoft.Web.Administration Application object
    /// </summary>
    public interface IApplicationAdapter
    {
        /// <summary>
        /// Gets the name of the application pool that this application uses
        /// </summary>
        string ApplicationPoolName { get; }
    }
}

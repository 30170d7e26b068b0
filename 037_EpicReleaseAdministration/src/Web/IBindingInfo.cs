using System.Net;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Represents information for a particular binding
    /// Separate from Microsoft Server Manager's Bindings, as this is a computed value from multiple sources
    /// </summary>
    public interface IBindingInfo
    {
        /// <summary>
        /// Gets the protocol of the binding
        /// Likely values are http, https
        /// </summary>
        string Protocol { get; }

        /// <summary>
        /// Gets the hostname of the binding
        /// </summary>
        string Hostname { get; }

        /// <summary>
        /// Gets the endpoint of the binding
        /// </summary>
        IPEndPoint EndPoint { get; }
    }
}

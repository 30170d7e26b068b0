using System.Collections.Generic;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.Versioning
{
    /// <summary>
    /// A web request to tell Deployment to send a request to the Kuiper server to fetch the Kuiper server major version of each environment.
    /// </summary>
    public class GetEnvironmentVersionRequest : PostWebRequestBase<IReadOnlyCollection<int>>
    {
        /// <summary>
        /// Action name for this request.
        /// </summary>
        public const string RequestActionName = "odbEnvironmentVersion";

        /// <summary>
        /// Creates a new <see cref="GetEnvironmentVersionRequest"/>.
        /// </summary>
        /// <param name="environmentIds">The list of environmentIds that are included in this request.</param>
        public GetEnvironmentVersionRequest(IReadOnlyCollection<int> environmentIds) : base(RequestActionName, environmentIds)
        {
        }

        /// <inheritdoc />
        public override string Endpoint => "api/distributed/v1/versioning";
    }
}

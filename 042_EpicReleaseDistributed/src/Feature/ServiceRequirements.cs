using Epic.Release.Service;
using System.ServiceProcess;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Holds information about properties of a Windows service.
    /// </summary>
    public class ServiceRequirements : IServiceRequirements
    {
        /// <summary>
        /// Gets or sets the service name.
        /// <para>Use the service name and not the display name. It is case insensitive.</para>
        /// </summary>
        public string ServiceName { get; set; }


        /// <summary>
        /// Gets whether this feature check is interested in service activity information.
        /// </summary>
        public bool HasActivityRequirements => (ActivityRequirements != null);


        /// <summary>
        /// Gets or sets the object holding service activity requirements.
        /// </summary>
        IServiceActivityRequirements IServiceRequirements.ActivityRequirements => ActivityRequirements;
        /// <summary>
        /// Gets or sets the object holding service activity requirements.
        /// </summary>
        public ServiceActivityRequirements ActivityRequirements { get; set; }


        /// <summary>
        /// Gets whether this feature check is interested in service user information.
        /// </summary>
        public bool HasUserRequirements => (UserRequirements != null);


        /// <summary>
        /// Gets or sets the object holding service user requirements.
        /// </summary>
        IServiceUserRequirements IServiceRequirements.UserRequirements => UserRequirements;
        /// <summary>
        /// Gets or sets the object holding service user requirements.
        /// </summary>
        public ServiceUserRequirements UserRequirements { get; set; }


        /// <inheritdoc />
        public bool HasBinaryPathRequirement => !string.IsNullOrWhiteSpace(BinaryPathRequirement);

        /// <inheritdoc />
        public string BinaryPathRequirement { get; set; }
    }



    /// <summary>
    /// Serializer for feature requirement XML files.
    /// </summary>
    public class ServiceSpecificationSerializer : FeatureSpecificationSerializer<IServiceRequirements, ServicePropertiesFeatureCheckBuilder> { }
}

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Interface representing a collection of windows service features
    /// </summary>
    public interface IServiceRequirements
    {
        /// <summary>
        /// The windows service name that would be used to query the system for status
        /// </summary>
        string ServiceName { get; }

        /// <summary>
        /// Specifies whether the service has activity requirements
        /// </summary>
        bool HasActivityRequirements { get; }

        /// <summary>
        /// Gets the activity requirements for the service
        /// </summary>
        IServiceActivityRequirements ActivityRequirements { get; }

        /// <summary>
        /// Specifies whether the service has user requirements 
        /// </summary>
        bool HasUserRequirements { get; }

        /// <summary>
        /// Gets the user requirements for the service
        /// </summary>
        IServiceUserRequirements UserRequirements { get; }

        /// <summary>
        /// Specifies whether the service has binary path requirements
        /// </summary>
        bool HasBinaryPathRequirement { get; }

        /// <summary>
        /// string representing service path
        /// </summary>
        string BinaryPathRequirement { get; }
    }
}

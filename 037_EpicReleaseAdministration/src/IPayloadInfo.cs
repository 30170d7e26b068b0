namespace Epic.Release.Administration
{
    /// <summary>
    /// Models the Payload's Metadata.  Since <see cref="SchemaVersion.Payload" />
    /// </summary>
    public interface IPayloadInfo
    {
        /// <summary>
        /// Gets the identifier of the payload.
        /// </summary>
        string Identifier { get; }

        /// <summary>
        /// Directory represented as a payload, uniquely identified with <see cref="Identifier" />
        /// </summary>
        string Directory { get; }
    }
}

namespace Epic.Release.Data
{
    /// <summary>
    /// Names a builder (or operation factory) type, the type of its configuration and the configuration as JSON;
    /// <see cref="JsonSpecificationDeserializer{T}"/> turns it into the object the builder builds.
    /// </summary>
    public class SerializedBuilderSpecification
    {
        public string BuilderClassName { get; set; }

        public string ConfigurationClassName { get; set; }

        public string SerializedConfiguration { get; set; }
    }
}

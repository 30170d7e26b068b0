using Epic.Release.Windows;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// A feature whose installation may be determined through the examination of
    /// a Windows registry value.
    /// </summary>
    public class RegistryFeature : IRegistryFeature
    {
        //Because this class will be expanded in the XML element <RegistryFeature>, a class that can support polymorphism at run-time
        //is required. This means we cannot use an interface with a "get" entry here, or the XmlSerializer will get confused at run-time and
        //unpack the expanded XML into a class of type IRegistryEntryLocation rather than RegistryEntryLocation.



        /// <summary>
        /// Gets or sets the entry location of the feature.
        /// </summary>
        public RegistryEntryLocation EntryLocation { get; set; } = new RegistryEntryLocation();
        /// <summary>
        /// The explicit interface member exposes the concrete property. Serialization then sees
        /// only the concrete type, while IRegistryFeature callers still get the location.
        /// </summary>
        IRegistryEntryLocation IRegistryFeature.EntryLocation => EntryLocation;
    }
}

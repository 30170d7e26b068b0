namespace Epic.Release.Windows {

    /// <summary>
    /// Establishes a location from which a child entry value may be looked up within the Windows Registry.
    /// </summary>
    public interface IRegistryEntryLocation {
        /// <summary>
        /// KeyLocation picks the key; Name picks the value inside it.
        /// </summary>
        IRegistryKeyLocation KeyLocation { get; }
        string Name { get; }
    }

}

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Interface for classes that help translate an input value into a display name
    /// </summary>
    public interface IVersionDisplayNameProvider<in T>
    {
        /// <summary>
        /// Turns a value into a string that can be used as a display name. Example: 18.1.1.MU_Build_1
        /// </summary>
        string GetDisplayName(T version);
    }
}

namespace DorroRio.Serialization
{
    /// <summary>
    /// Interface through which a Lazy Container can integrate into the Serialization mechanism.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public interface ILazyContainer : ILazyBase, IDataTankCallback
    {
        /// <summary>
        /// Gets a value indicating whether the Lazy Item has been created.
        /// </summary>
        /// <param name="key">The key of the item in the Lazy Container.</param>
        /// <returns>True if the value has been created; false otherwise.</returns>
        bool IsValueCreated(string key);

        // Used for serialization.
        void AddLazyToken(string key, string token);

        // Used for deserialization.
        string GetLazyToken(string key);
    }
}

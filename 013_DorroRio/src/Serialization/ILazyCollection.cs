using System;
using System.Collections;
using System.Collections.Generic;


namespace DorroRio.Serialization
{
    /// <summary>
    /// Defines the interface through which a lazy collection 
    /// integrates into the Serialization System.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public interface ILazyCollection : ILazyBase, IList
    {
        /// <summary>
        /// True only once the item at this index has been materialized; tokens stand in for the
        /// rest.
        /// </summary>
        bool IsValueCreated(int index);

        /// <summary>
        /// The factory turns a lazy token string into the item's value.
        /// </summary>
        void SetCreateValue(Func<string, object> createValue);

        // Used for serialization.
        void AddLazyToken(int index, string token);

        // Used for deserialization.
        string GetLazyToken(int index);
    }
}

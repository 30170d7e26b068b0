using System;
using System.Collections.Generic;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// Tracks nesting while writing. The four stacks move together: each level pushes one entry
    /// onto every stack and pops one from every stack.
    /// </summary>
    internal sealed class SerializationState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SerializationState"/> class.
        /// </summary>
        internal SerializationState()
        {
            PropertyNumberStack = new Stack<int>();
            PropertyNameStack = new Stack<string>();
            KeyStack = new Stack<string>();
            DataStoreStack = new Stack<DataStore>();
            
            // Number 0 stands for the root, and levels are numbered from 1. Numbers are never
            // reused, so for example the first level gets 1 and the sibling opened after it gets
            // 2.
            CurrentPropertyNumber = 0;
            NextAvailablePropertyNumber = 1;
        }

       /// <summary>
        /// Gets the current property number.
        /// This is initially set to zero.
        /// </summary>
        /// <value>The current property number.</value>
        internal int CurrentPropertyNumber
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the prosperty number stack.
        /// </summary>
        /// <value>The prosperty number stack.</value>
        private Stack<int> PropertyNumberStack
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the property name stack.
        /// </summary>
        /// <value>The property name stack.</value>
        private Stack<string> PropertyNameStack
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the key stack.
        /// </summary>
        /// <value>The key stack.</value>
        private Stack<string> KeyStack
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the data type stack.
        /// </summary>
        /// <value>The data type stack.</value>
        private Stack<DataStore> DataStoreStack
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the next available property number.
        /// This is used as the base value for CurrentPropertyNumber.
        /// Every time a property number is required, the CurrentPropertyNumber
        /// takes the current value of this variable, then the value is incremented.
        /// </summary>
        /// <value>The next available property number.</value>
        private int NextAvailablePropertyNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the property number of the parent (most recently added property number to the stack).
        /// </summary>
        /// <returns>The property number of the parent.</returns>
        internal int GetParentPropertyNumber()
        {
            // Peek throws InvalidOperationException when no level is open. The same applies to the
            // other getters.
            return PropertyNumberStack.Peek();
        }

        /// <summary>
        /// Gets the most recently added property name to the stack.
        /// </summary>
        /// <returns>The most recently added property name.</returns>
        internal string GetPropertyName()
        {
            return PropertyNameStack.Peek();
        }

        /// <summary>
        /// Gets the most recently added key to the stack.
        /// </summary>
        /// <returns>The most recently added key.</returns>
        internal string GetKey()
        {
            return KeyStack.Peek();
        }

        /// <summary>
        /// Gets the most recently added data type to the stack.
        /// </summary>
        /// <returns>The most recently added data type.</returns>
        internal DataStore GetParentDatastore()
        {
            return DataStoreStack.Peek();
        }

        /// <summary>
        /// Adds a serialization level when the first property is serialized.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        internal void InitializePropertySerialization(string propertyName)
        {
            // Property levels carry no key.
            AddSerializationLevel(propertyName, null, DataStore.Single);
        }

        /// <summary>
        /// Removes serialization level at the end of the property being serialized.
        /// </summary>
        internal void EndPropertySerialization()
        {
            RemoveSerializationLevel();
        }

        /// <summary>
        /// Adds a serialization level.
        /// As of ECF4, this is done at two instances: array elements, and property serialization.
        /// </summary>
        /// <param name="dataStore">Data type being added to the serialization level.</param>
        /// <param name="key">Key being added to the serialization level.</param>
        internal void InitializeCollectionElementSerialization(DataStore dataStore, string key)
        {
            // Element levels carry no property name.
            AddSerializationLevel(null, key, dataStore);
        }

        /// <summary>
        /// Removes a serialization level at the end of each array element, and property serialization.
        /// As of ECF4, this is done at two instances: array elements and property serialization.
        /// </summary>
        internal void EndCollectionElementSerialization()
        {
            RemoveSerializationLevel();
        }

        /// <summary>
        /// Adds a serialization level.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        /// <param name="key">The key.</param>
        /// <param name="datastore">The data store.</param>
        private void AddSerializationLevel(string propertyName, string key, DataStore datastore)
        {
            // Add the current property number as a parent to the new property number.
            PropertyNumberStack.Push(CurrentPropertyNumber);
            // The level takes the next free number, and only then is the counter advanced.
            CurrentPropertyNumber = NextAvailablePropertyNumber++;

            // Add information from this stack entry
            PropertyNameStack.Push(propertyName);
            KeyStack.Push(key);
            DataStoreStack.Push(datastore);
        }

        /// <summary>
        /// Removes a serialization level.
        /// </summary>
        private void RemoveSerializationLevel()
        {
            PropertyNameStack.Pop();
            KeyStack.Pop();
            DataStoreStack.Pop();
            // The parent's number is restored, but the counter is not decremented, which keeps
            // numbers unique. Each End must match a Start, or the Pop calls throw.
            CurrentPropertyNumber = PropertyNumberStack.Pop();
        }
    }
}

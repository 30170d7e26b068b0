/*
 * Tracks nesting during serialization with four parallel stacks holding parent property number,
 * property name, collection key and data store. Each property or collection element opens a level,
 * which pushes those values and takes a fresh number from a counter that only grows, so numbers
 * are unique across one serialization. Ending a level pops all four stacks and restores the
 * parent's number. Initialize and End calls must pair in nested order, and the Get methods throw
 * from Stack.Peek when no level is open.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.Communication.Serialization
{
    internal sealed class SerializationState
    {
        internal SerializationState()
        {
            PropertyNumberStack = new Stack<int>();
            PropertyNameStack = new Stack<string>();
            KeyStack = new Stack<string>();
            DataStoreStack = new Stack<DataStore>();

            // The root is number 0 and the first level gets 1. Opening A gives 1, a child of A
            // gives 2, and after both end, a sibling B gets 3 with parent 0.
            CurrentPropertyNumber = 0;
            NextAvailablePropertyNumber = 1;
        }

        internal int CurrentPropertyNumber { get; private set; }

        private Stack<int> PropertyNumberStack { get; set; }

        private Stack<String> PropertyNameStack { get; set; }

        private Stack<String> KeyStack { get; set; }

        private Stack<DataStore> DataStoreStack { get; set; }

        private int NextAvailablePropertyNumber { get; set; }

        internal int GetParentPropertyNumber()
        {
            // Returns the number of the level enclosing the current one, which is 0 for a
            // top-level property.
            return PropertyNumberStack.Peek();
        }

        internal String GetPropertyName()
        {
            return PropertyNameStack.Peek();
        }

        internal String GetKey()
        {
            return KeyStack.Peek();
        }

        internal DataStore GetParentDatastore()
        {
            return DataStoreStack.Peek();
        }

        internal void InitializePropertySerialization(String propertyName)
        {
            // A property level carries a name but no key, and always uses the single data store.
            AddSerializationLevel(propertyName, null, DataStore.Single);
        }

        internal void EndPropertySerialization()
        {
            RemoveSerializationLevel();
        }

        internal void InitializeCollectionElementSerialization(DataStore dataStore, String key)
        {
            // A collection element carries a key and its data store but no property name.
            AddSerializationLevel(null, key, dataStore);
        }

        internal void EndCollectionElementSerialization()
        {
            RemoveSerializationLevel();
        }

        private void AddSerializationLevel(String propertyName, String key, DataStore datastore)
        {
            PropertyNumberStack.Push(CurrentPropertyNumber);
            // Post-increment hands out the current counter value and advances it, so no two levels
            // share a number.
            CurrentPropertyNumber = NextAvailablePropertyNumber++;
            PropertyNameStack.Push(propertyName);
            KeyStack.Push(key);
            DataStoreStack.Push(datastore);
        }

        private void RemoveSerializationLevel()
        {
            PropertyNameStack.Pop();
            KeyStack.Pop();
            DataStoreStack.Pop();
            // NextAvailablePropertyNumber is not rolled back, so a closed level's number is never
            // reused.
            CurrentPropertyNumber = PropertyNumberStack.Pop();
        }
    }
}

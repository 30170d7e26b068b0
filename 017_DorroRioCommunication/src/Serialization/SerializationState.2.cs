using System;
using System.Collections.Generic;

namespace DorroRio.Communication.Serialization
{
	/// <summary>
	/// Holds serialization state for any given serialization action; used in the EcfSerializer
	/// </summary>
	internal sealed class SerializationState
	{
		#region Public Methods

		internal SerializationState()
		{
			// Each nesting level pushes onto all four stacks together, and they must be popped
			// together to stay aligned.
			PropertyNumberStack = new Stack<Int32>();
			PropertyNameStack = new Stack<String>();
			KeyStack = new Stack<String>();
			DataStoreStack = new Stack<DataStore>();

			// Number 0 is the root; numbers from 1 up are handed out to nested levels.
			CurrentPropertyNumber = 0;
			NextAvailablePropertyNumber = 1;
		}

		internal Int32 CurrentPropertyNumber { get; private set; }

		private Stack<Int32> PropertyNumberStack { get; set; }
		private Stack<String> PropertyNameStack { get; set; }
		private Stack<String> KeyStack { get; set; }
		private Stack<DataStore> DataStoreStack { get; set; }
		private Int32 NextAvailablePropertyNumber { get; set; }

		/// <summary>
		/// Gets parent property number of a new object to serialize/deserialize based on current context
		/// This logic is critical to the EcfSerializer.  It defines the relationship with parent properties, collections, and objects
		/// as that object/collection/property is being created.
		/// </summary>
		internal Int32 GetParentPropertyNumber()
		{
			// Peek throws on an empty stack, so this and the other getters are valid only between
			// a start call and its matching end call.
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
			AddSerializationLevel(propertyName, null, DataStore.Single);
		}

		internal void EndPropertySerialization()
		{
			RemoveSerializationLevel();
		}


		internal void InitializeCollectionElementSerialization(DataStore dataStore, String key)
		{
			AddSerializationLevel(null, key, dataStore);
		}

		internal void EndCollectionElementSerialization()
		{
			RemoveSerializationLevel();
		}

		private void AddSerializationLevel(String propertyName, String key, DataStore datastore)
		{
			// The enclosing number is saved as this level's parent, and a fresh number is taken.
			// For example, from root 0 the first property gets 1 with parent 0, and a child of it
			// gets 2 with parent 1.
			PropertyNumberStack.Push(CurrentPropertyNumber);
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
			// Numbers are never reused after a pop; once back at the root, the next property gets
			// 3, not 2.
			CurrentPropertyNumber = PropertyNumberStack.Pop();
		}

		#endregion
	}
}

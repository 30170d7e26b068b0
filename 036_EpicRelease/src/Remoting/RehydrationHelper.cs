using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;
using System.Reflection;

namespace Epic.Release.Remoting
{
    /// <summary>
    /// Reads objects that may have been serialized by PowerShell remoting (where only properties
    /// survive), and shapes objects so that they survive it.
    /// </summary>
    public static class RehydrationHelper
    {
        /// <summary>
        /// The items of a collection, or the object itself when it is not one.
        /// </summary>
        public static IEnumerable<PSObject> EnumeratePSObject(PSObject collection)
        {
            if (collection == null)
            {
                yield break;
            }

            if ((collection.BaseObject is IEnumerable items) && !(collection.BaseObject is string) && !(collection.BaseObject is IDictionary))
            {
                foreach (object item in items)
                {
                    yield return item == null ? null : PSObject.AsPSObject(item);
                }
            }
            else
            {
                yield return collection;
            }
        }

        /// <summary>
        /// The property converted to T the way PowerShell converts arguments; the default when the
        /// object or the property is missing or the value is null.
        /// </summary>
        public static T GetPropertyOrDefault<T>(PSObject item, string propertyName, T defaultValue = default(T))
        {
            PSPropertyInfo property = item?.Properties[propertyName];
            if ((property == null) || (property.Value == null))
            {
                return defaultValue;
            }

            return LanguagePrimitives.ConvertTo<T>(property.Value);
        }

        /// <summary>
        /// A copy of the object made only of strings and property bags, down to the given depth
        /// (see MaxSerializationDepth); collections keep their items, each copied at that depth.
        /// </summary>
        public static object PreserializeObject(object value, int maxDepth)
        {
            if (value == null)
            {
                return null;
            }

            object baseObject = (value is PSObject psObject) ? psObject.BaseObject : value;
            if (baseObject is string)
            {
                return baseObject;
            }

            if ((baseObject is IEnumerable items) && !(baseObject is IDictionary))
            {
                List<object> list = new List<object>();
                foreach (object item in items)
                {
                    list.Add(PreserializeObject(item, maxDepth));
                }

                return list.ToArray();
            }

            if ((maxDepth <= MaxSerializationDepth.String) || baseObject.GetType().IsPrimitive || baseObject.GetType().IsEnum)
            {
                return baseObject.ToString();
            }

            PSObject bag = new PSObject();
            foreach (PropertyInfo property in baseObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length == 0)
                {
                    bag.Properties.Add(new PSNoteProperty(property.Name, PreserializeObject(property.GetValue(baseObject), maxDepth - 1)));
                }
            }

            return bag;
        }
    }
}

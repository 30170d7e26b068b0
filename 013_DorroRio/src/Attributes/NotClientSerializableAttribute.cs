using System;
using System.Diagnostics;
using System.Reflection;
using DorroRio.Serialization;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Indicates that a property should be omitted when a complex type is serialized for javascript.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class NotClientSerializableAttribute : Attribute
    {
        /// <summary>
        /// Test if the property should be serialized for the client.
        /// </summary>
        /// <param name="propertyInfo">The property to be tested.</param>
        /// <returns></returns>
        public static Boolean IsPropertyFlagged(PropertyInfo propertyInfo)
        {
            // The non-inherited attribute lookup overload is used, matching Inherited = false on
            // this attribute.
            return IsPropertyFlagged(
                propertyInfo, 
                propertyInfo.GetCustomAttribute<NotClientSerializableAttribute>(), 
                propertyInfo.GetCustomAttribute<DataSynchronizationMemberAttribute>());
        }

        /// <summary>
        /// Test if the property should be serialized for the client using the provided attributes as if they are set on the property.
        /// </summary>
        /// <param name="propertyInfo">The property that NotClientSerializable and DataSynchronizationMember attributes would be set on.</param>
        /// <param name="notClientSerializableAttribute">The NotClientSerializable attribute to use for this test.</param>
        /// <param name="dataSynchronizationMemberAttribute">The DataSynchronizationMember attribute to use for this test.</param>
        /// <returns></returns>
        public static Boolean IsPropertyFlagged(PropertyInfo propertyInfo, NotClientSerializableAttribute notClientSerializableAttribute, DataSynchronizationMemberAttribute dataSynchronizationMemberAttribute)
        {
            // Using both attributes on one property is rejected in every build, whatever is being
            // tested.
            if ((notClientSerializableAttribute != null)
             && (dataSynchronizationMemberAttribute != null))
            {
                throw new InvalidOperationException(String.Concat(
                    "NotClientSerializableAttribute on ", propertyInfo.ReflectedType.ToString(), " property ", propertyInfo.Name, 
                    " should not be used with DataSynchronizationMemberAttribute, just set the ClientSynchronizationMode."
                ));
            }

            // A property is also flagged when its property type carries the attribute.
            return notClientSerializableAttribute != null || IsObjectTypeFlagged(propertyInfo.PropertyType);
        }

        /// <summary>
        /// Test if the complex type should be serialized for the client.
        /// </summary>
        /// <param name="typeInfo">The complex type to be tested.</param>
        /// <returns></returns>
        public static Boolean IsObjectTypeFlagged(Type typeInfo)
        {
            var isFlagged = typeInfo.GetCustomAttribute<NotClientSerializableAttribute>() != null;

            // The setup checks run only while a debugger is attached, so a misconfigured type
            // passes silently otherwise.
            if (Debugger.IsAttached)
            {
                if (isFlagged && typeInfo.GetCustomAttribute<DataSynchronizationContractAttribute>() != null)
                {
                    throw new InvalidSetupException(String.Concat(
                        "NotClientSerializableAttribute on ", typeInfo.Name, 
                        " should not be used with DataSynchronizationContractAttribute, just set the ClientSynchronizationMode."
                    ));
                }

                // A trackable class must use the contract's ClientSynchronizationMode instead of
                // this attribute.
                if (isFlagged && typeof(ITrackableObject).IsAssignableFrom(typeInfo))
                {
                    throw new InvalidSetupException("A class cannot implement ITrackableObject and use the NotClientSerializableAttribute. " +
                        "Use DataSynchronizationContractAttribute with an appropriate ClientSynchronizationMode on the Trackable class.");
                }
            }

            return isFlagged;
        }
    }
}

namespace DorroRio.Serialization.DataTank
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    using DorroRio;
    using DorroRio.Data;
    using DorroRio.Diagnostics;
    using DorroRio.Serialization.DataTank;
    using DorroRio.UnitTestHelper;

    public static partial class ChangeTracking
    {
        /// <summary>
        /// A set of support methodology that callers can access in complement of the
        /// utility methodologies provided in DorroRio.Serialization.DataTank.DataTankValueComparer
        /// </summary>
#pragma warning disable SA1649 // File name should match first type name
        public static class Support
#pragma warning restore SA1649 // File name should match first type name
        {
            #region Support - Environment
            /// <summary>
            /// this is a secondary-check setting that enables checking the on-save behavior of the environment.
            /// </summary>
            internal static bool IsSkipSaveInternalSecondaryCheckEnabled { get; private set; }

            /// <summary>
            /// this property may also be checked in order to qualify the unit test situation for
            /// having internal change trackers to make ITracksChanges objects behave or log errors.
            /// </summary>
            public static bool IsPatternInternalSecondaryCheckEnabled { get; private set; }

            /// <summary>
            /// Holds the secondary check setting in memory; the pattern check is also enabled while unit testing.
            /// </summary>
            /// <param name="isSecondaryCheckEnabled">setting to hold in memory</param>
            public static void SetIsSkipSaveInternalSecondaryCheckEnabled(bool isSecondaryCheckEnabled)
            {
                IsSkipSaveInternalSecondaryCheckEnabled = isSecondaryCheckEnabled;

                // have to be true anytime we're cycling through the code path in a Unit testing situation
                IsPatternInternalSecondaryCheckEnabled = isSecondaryCheckEnabled || new UnitTestDetector().IsUnitTesting;
            }
            #endregion Support - Environment
            #region Support - Type identification
            /// <summary>finds types that implement the tracking interface</summary>
            /// <param name="fieldType">designated type to be ecamined for ITracksChanges, directly or indirectly</param>
            /// <returns>true if it implements the tank tracking interface</returns>
            public static bool IsTracksChangesInterfaceImplemented(Type fieldType)
            {
                return typeof(ITracksChanges).IsAssignableFrom(fieldType);
            }

            /// <summary>finds types that implement the trusted immutable interface</summary>
            /// <param name="fieldType">designated type to be ecamined for ITrustedImmutable, directly or indirectly</param>
            /// <returns>true if it implements the trusted immutable interface</returns>
            public static bool IsTrustedImmutableInterfaceImplemented(Type fieldType)
            {
                return typeof(ITrustedImmutable).IsAssignableFrom(fieldType);
            }

            /// <summary>utility to find if a specific type has the tracking confirm attribute applied to the class level so that we ensure we have pre-identified it as a safe class to self-track changes on.</summary>
            /// <param name="classType">the type that should have the confirm attribute - expected to be a Type, but wotks as well against object classes</param>
            /// <returns>true if there is an instance of the ConfirmTrackingAllChanges applied at the class level (class implements interface and relies on us to track changes) - false if the class may implement the interface, but doesn't follow full tracking behavior</returns>
            public static bool IsConfirmTrackingAttributeAppliedToClass(MemberInfo classType)
            {
                // A null argument gives false instead of throwing.
                return classType?.GetCustomAttribute<ConfirmTrackingAllChangesAttribute>() != null;
            }

            /// <summary>
            /// this is a public accessor to the minimal safety switch constructed to protect
            /// our scenario-based managed changes handling - it ensures that any property that
            /// is an unknown type, or a type that must follow some external rules (such as a much larger
            /// child ofbject that utilizes this pattern) provides a well-known code indication that the 
            /// internal handshake has taken place.  Returns true if the type is to be trusted.
            /// </summary>
            /// <param name="trackingTankable">object containing fields</param>
            /// <param name="trackingType">the object's type</param>
            /// <param name="untrackedFields">the cacheable list of untracked fields to be examined</param>
            /// <returns>true if the array of untracked fields is verified by type and issues - false if any untracked fields can't be explicitly-by-type identified as safe</returns>
            public static bool ConfirmExpectedTrackableFields(ITracksChanges trackingTankable, Type trackingType, HashSet<FieldInfo> untrackedFields)
            {
                SerializableTypeInfo serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(trackingType);

                // Stops at the first field that fails; an empty set confirms the type.
                foreach (var field in untrackedFields)
                {
                    if (!ConfirmExpectedTrackableField(trackingTankable, serializableTypeInfo, field))
                    {
                        return false;
                    }
                }

                return true;
            }

            private static bool ConfirmExpectedTrackableField(ITracksChanges trackingTankable, SerializableTypeInfo serializableTypeInfo, FieldInfo fieldInfo)
            {
                // always acceptable to be non-serialized
                if (fieldInfo.IsNotSerialized)
                {
                    return true;
                }

                var typeInfo = SerializableTypeInfo.GetTypeInfo(fieldInfo.FieldType);
                if (typeInfo.TankableChangeTracking_IsTrustedImmutableType)
                {
                    return true;
                }

                // use an if chain that validates tracking / trusted / compare immutable
                if (IsTracksChangesInterfaceImplemented(fieldInfo.FieldType))
                {
                    return ConfirmExpectedTrackableField_IsValueTrackingChanges(trackingTankable, fieldInfo);
                }

                // A field is accepted only if its managed property is a self-tracking child or has
                // a copy-and-compare bucket; the bucket may be Undefined and still pass.
                if (serializableTypeInfo.TankableChangeTracking_TryGetManagedPropertyForBackingField(fieldInfo, out var propertyInfo))
                {
                    if (serializableTypeInfo.TankableChangeTracking_IsChildTracksOwn(propertyInfo))
                    {
                        return ConfirmExpectedTrackableField_IsValueTrackingChanges(trackingTankable, fieldInfo);
                    }
                    
                    if (serializableTypeInfo.TankableChangeTracking_TryGetCopyAndComparedPropertyBucket(propertyInfo, out CopyAndCompareBucketTypes _))
                    {
                        return true;
                    }

                    return false;
                }

                // An untracked field is tolerated only while it is null, so its value is checked
                // on every clear.
                var value = fieldInfo.GetValue(trackingTankable);
                return (null == value);
            }

            private static bool ConfirmExpectedTrackableField_IsValueTrackingChanges(ITracksChanges trackingTankable, FieldInfo fieldInfo)
            {
                var value = fieldInfo.GetValue(trackingTankable);
                if (value != null)
                {
                    // The child must also carry the confirm attribute and pass the same field
                    // check itself, so this validation recurses through the whole child tree.
                    if (!(value is ITracksChanges childWithTracking))
                    {
                        // these children fail to comply
                        return false;
                    }

                    var childType = value.GetType();
                    if (!IsConfirmTrackingAttributeAppliedToClass(childType))
                    {
                        // validated - these childs say they do on their interface, but don't mark the children as
                        // appropriately self-tracking changes
                        return false;
                    }

                    // validated - but these can still fail.
                    var childTypeInfo = SerializableTypeInfo.GetTypeInfo(childType);
                    if (!ConfirmExpectedTrackableFields(childWithTracking, childType, childTypeInfo.TankableChangeTracking_UnTrackedFields))
                    {
                        // does not comply - these aren't owned
                        return false;
                    }
                }

                return true;
            }
            #endregion Support - Type identification
            #region Support - Validation of property set calls
            /// <summary>
            /// This method is designed to let us know at runtime, whether or not a given set value
            /// is something that can be trusted to be reported as a change without further tracking.
            /// 
            /// This method is meant to be called from the OnSetHasChanges method which is set up at runtime
            /// when the base object gets a call to the public set method.
            /// </summary>
            /// <param name="tankTracker">basic calling object - only true call from the product</param>
            /// <param name="propertyName">need this to self-check for our attribute inference</param>
            /// <param name="changedValue">value being set to a child</param>
            /// <returns>true if we can trust this is a type that is valid for reporting changes into the calling tank</returns>
            public static bool IsChangedUnmanagedPropertyValueTrusted(ITracksChanges tankTracker, string propertyName, object? changedValue)
            {
                // is it unknown/unhandled? - we won't handle changes to that
                if (changedValue == null || string.IsNullOrEmpty(propertyName))
                {
                    return false;
                }

                if (tankTracker == null)
                {
                    return false;
                }

                // is it a type that we know is safe - int / string / float / nullable<int> / bool - and we don't care
                // about the reference
                Type changedValueType = changedValue.GetType();
                var typeInfo = SerializableTypeInfo.GetTypeInfo(changedValueType);
                if (typeInfo.TankableChangeTracking_IsTrustedImmutableType)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// This method will tell us if a given value set to the named property can be tracked, either as
            /// a trusted immutable, a child that tracks its own changes or a copy-and-compare managed property.
            /// </summary>
            /// <param name="tankTracker">the calling object being examined</param>
            /// <param name="propertyName">utilized by callers to this object to request a raw result</param>
            /// <param name="changedValue">object that _would be_ set to see if it would work as a match (should also check for non-null at this point)</param>
            /// <returns>true if the changed value can be tracked</returns>
            public static bool CheckIfChangedPropertyValueIsTrackable(ITracksChanges tankTracker, string propertyName, object? changedValue)
            {
                if (changedValue == null || string.IsNullOrEmpty(propertyName))
                {
                    return false;
                }

                if (tankTracker == null)
                {
                    return false;
                }

                Type objectType = tankTracker.GetType();
                PropertyInfo propertyInfo = FindPropertyByName(objectType, propertyName)!;

                // The property must be found on the type; otherwise the answer is false.
                if (propertyInfo != null)
                {
                    Type changedPropertyValueType = changedValue.GetType();
                    var typeInfo = SerializableTypeInfo.GetTypeInfo(changedPropertyValueType);
                    if (typeInfo.TankableChangeTracking_IsTrustedImmutableType)
                    {
                        // will have no dependent relationships - literally immutable
                        return true;
                    }

                    var parentTypeInfo = SerializableTypeInfo.GetTypeInfo(propertyInfo.DeclaringType);
                    if (parentTypeInfo.TankableChangeTracking_IsChildTracksOwn(propertyInfo))
                    {
                        if (changedValue is ITracksChanges trackingChildProperty && IsConfirmTrackingAttributeAppliedToClass(changedPropertyValueType))
                        {
                            // sets of child types are allowed - internal environments log children that are not implemented properly
                            if (RuntimeInfo.Get().IsInternalEnvironment)
                            {
                                var tempTypeInfo = SerializableTypeInfo.GetTypeInfo(changedPropertyValueType);
                                if (!ConfirmExpectedTrackableFields(trackingChildProperty, changedPropertyValueType, tempTypeInfo.TankableChangeTracking_UnTrackedFields))
                                {
                                    TraceWriter.WriteError($"ChangeTracking failure: Invalid implementation of {nameof(ITracksChanges)} identified in type {changedPropertyValueType.Name}" +
                                            $" (changed property={objectType}.{propertyName})");
                                    // make sure it shows up for test
                                    TraceWriter.TriggerAlert(DorroRio.Diagnostics.AlertType.Warning);
                                }
                            }

                            return true;
                        }
                        else if (RuntimeInfo.Get().IsInternalEnvironment)
                        {
                            // alert on mistake in internal environments
                            TraceWriter.WriteError($"ChangeTracking failure: Property {objectType}.{propertyName} set to unexpected type {changedPropertyValueType.Name} which does not properly implement {nameof(ITracksChanges)}");
                            TraceWriter.TriggerAlert(DorroRio.Diagnostics.AlertType.Warning);
                            return false;
                        }
                    }
                    else
                    {
                        if (parentTypeInfo.TankableChangeTracking_TryGetCopyAndComparedPropertyBucket(propertyInfo, out CopyAndCompareBucketTypes bucketType)
                            && bucketType != CopyAndCompareBucketTypes.Undefined)
                        {
                            // found the property and the attribute is well-formed
                            return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// utility method to be used by methodology elsewhere to help avoid loops and such
            /// Note that objectType.GetProperty(propertyName); is -\_/- awesome, but not polymorphicCapable.
            /// </summary>
            /// <param name="objectType">target type we are looking for specific member types on</param>
            /// <param name="propertyName">something simple the caller vended to us (managedTypeCrawler - CopyAndCompareCrawler)</param>
            /// <returns>the managed types located or null</returns>
            public static PropertyInfo? FindPropertyByName(Type objectType, string propertyName)
            {
                // Important change, use the DeclaredOnly array to avoid property mixing in inheritance
                // children use a "new" type of operation to avoid improper overrides - shared memory
                // changes are appearing without this working.
                BindingFlags bindingFlags = BindingFlags.DeclaredOnly
                                            | BindingFlags.Instance
                                            | BindingFlags.Public
                                            | BindingFlags.NonPublic
                                            | BindingFlags.GetProperty
                                            | BindingFlags.SetProperty;

                Type targetType = objectType;
                do
                {
                    var tempProperty = targetType.GetProperty(propertyName, bindingFlags);
                    if (tempProperty != null)
                    {
                        return tempProperty;
                    }
                    targetType = targetType.BaseType;
                } while (targetType != null);

                return null;
            }

            /// <summary>Equivilant to FindPropertyByName above but allows for the use of an explicitly implemented interface set method.</summary>
            /// <remarks>Heavily relies on string parsing and is therefore slow.</remarks>
            /// <returns>The full set property name.  For example, if objectType inherited from ISomeInterface that defines an explicit
            ///  Setter, the returned string will look something like ISomeInterface.ExplicitlySetProperty</returns>
            internal static string? GetSetPropertyExplicitImplementationName(Type objectType, string propertyName)
            {
                foreach (Type interfaceType in objectType.GetInterfaces())
                {
                    PropertyInfo property = interfaceType.GetProperty(propertyName)!;
                    if (property != null)
                    {
                        MethodInfo propertyGetOrSetMethod = property.GetSetMethod()!;
                        if (propertyGetOrSetMethod != null)
                        {
                            InterfaceMapping interfaceMapping = objectType.GetInterfaceMap(interfaceType);
                            foreach (MethodInfo possibleMethod in interfaceMapping.TargetMethods)
                            {
                                // if we're dealing with an explicit get or set method name, the tail
                                // of the implementer's method name will match the name of the methodInfo.
                                if (possibleMethod.Name.Length > propertyGetOrSetMethod.Name.Length + 1
                                    && possibleMethod.Name.EndsWith(propertyGetOrSetMethod.Name, StringComparison.Ordinal)
                                    && possibleMethod.Name[possibleMethod.Name.Length - propertyGetOrSetMethod.Name.Length - 1] == '.')
                                {
                                    var parentTypeShortName = possibleMethod.Name.Substring(0, possibleMethod.Name.Length - propertyGetOrSetMethod.Name.Length - 1);
                                    return parentTypeShortName + "." + property.Name;
                                }
                            }
                        }
                    }
                }

                return null;
            }

            public static bool IsTypeValidForBucketType(Type propertyType, CopyAndCompareBucketTypes bucketType)
            {
                switch (bucketType)
                {
                    case CopyAndCompareBucketTypes.Undefined:
                        return false;

                    case CopyAndCompareBucketTypes.SafeToCopyByValue:
                        {
                            return ValueComparerUtils.IsTypeSafeToCopyByValue(propertyType);
                        }

                    case CopyAndCompareBucketTypes.ListOfSafeToCopyByValue:
                        {
                            // Only List<T> itself matches; subclasses and other IList types do
                            // not.
                            if (propertyType.IsClass && propertyType.IsGenericType)
                            {
                                var propertyGenericDefinition = propertyType.GetGenericTypeDefinition();
                                if (propertyGenericDefinition == typeof(List<>))
                                {
                                    Type[] types = propertyType.GetGenericArguments();
                                    Type type0 = types[0];

                                    if (ValueComparerUtils.IsTypeSafeToCopyByValue(type0))
                                    {
                                        return true;
                                    }
                                }
                            }

                            return false;
                        }

                    case CopyAndCompareBucketTypes.IEnumerableOfSafeToCopyByValue:
                        {
                            if (propertyType.IsArray)
                            {
                                var elementType = propertyType.GetElementType()!;
                                if (ValueComparerUtils.IsTypeSafeToCopyByValue(elementType))
                                {
                                    return true;
                                }
                            }
                            else if (propertyType.IsGenericType)
                            {
                                var isTypeMatch = false;
                                var typeOfGenericEnumerable = typeof(IEnumerable<>);
                                if (propertyType.IsInterface)
                                {
                                    var genericTypeDefinition = propertyType.GetGenericTypeDefinition();
                                    isTypeMatch = genericTypeDefinition == typeOfGenericEnumerable;
                                }
                                else if (propertyType.IsClass)
                                {
                                    // For classes the generic definition is checked for
                                    // IEnumerable<>, so a class like List<int> matches.
                                    var genericTypeDefinitionInterfaces = propertyType.GetGenericTypeDefinition()?.GetInterface(typeOfGenericEnumerable.Name)?.GetGenericTypeDefinition();
                                    isTypeMatch = genericTypeDefinitionInterfaces == typeOfGenericEnumerable.GetGenericTypeDefinition();
                                }

                                if (isTypeMatch)
                                {
                                    Type[] types = propertyType.GetGenericArguments();
                                    Type type0 = types[0];

                                    if (ValueComparerUtils.IsTypeSafeToCopyByValue(type0))
                                    {
                                        return true;
                                    }
                                }
                            }

                            return false;
                        }

                    case CopyAndCompareBucketTypes.DictionaryOfSafeToCopyByValue:
                        {
                            if (propertyType.IsClass && propertyType.IsGenericType)
                            {
                                var propertyGenericDefinition = propertyType.GetGenericTypeDefinition();
                                if (propertyGenericDefinition == typeof(Dictionary<,>))
                                {
                                    Type[] types = propertyType.GetGenericArguments();
                                    Type type0 = types[0];
                                    Type type1 = types[1];

                                    if (ValueComparerUtils.IsTypeSafeToCopyByValue(type0) && ValueComparerUtils.IsTypeSafeToCopyByValue(type1))
                                    {
                                        return true;
                                    }
                                }
                            }

                            return false;
                        }

                    case CopyAndCompareBucketTypes.ListMultiDictOfSafeToCopyByValue:
                        {
                            if (propertyType.IsClass && propertyType.IsGenericType)
                            {
                                var propertyGenericDefinition = propertyType.GetGenericTypeDefinition();
                                if (propertyGenericDefinition == typeof(ListMultiDictionary<,>))
                                {
                                    var genericArguments = propertyType.GetGenericArguments();
                                    // The argument count is checked in addition to the generic
                                    // definition, as a guard before both arguments are read.
                                    if (genericArguments.Length == 2)
                                    {
                                        Type type0 = genericArguments[0];
                                        Type type1 = genericArguments[1];

                                        // both the key type and the value type must be safe to copy by value
                                        if (ValueComparerUtils.IsTypeSafeToCopyByValue(type0) && ValueComparerUtils.IsTypeSafeToCopyByValue(type1))
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }

                            return false;
                        }

                    case CopyAndCompareBucketTypes.IEnumerableOfAny:
                        {
                            if (propertyType.IsArray)
                            {
                                return true;
                            }

                            if (propertyType.IsGenericType)
                            {
                                var isTypeMatch = false;
                                var typeOfGenericEnumerable = typeof(IEnumerable<>);
                                if (propertyType.IsInterface)
                                {
                                    var genericTypeDefinition = propertyType.GetGenericTypeDefinition();
                                    isTypeMatch = genericTypeDefinition == typeOfGenericEnumerable;
                                }
                                else if (propertyType.IsClass)
                                {
                                    var genericTypeDefinitionInterfaces = propertyType.GetGenericTypeDefinition()?.GetInterface(typeOfGenericEnumerable.Name)?.GetGenericTypeDefinition();
                                    isTypeMatch = genericTypeDefinitionInterfaces == typeOfGenericEnumerable.GetGenericTypeDefinition();
                                }

                                if (isTypeMatch)
                                {
                                    return true;
                                }
                            }

                            return false;
                        }

                    case CopyAndCompareBucketTypes.DictionaryOfAny:
                        {
                            if (propertyType.IsClass && propertyType.IsGenericType)
                            {
                                var propertyGenericDefinition = propertyType.GetGenericTypeDefinition();
                                if (propertyGenericDefinition == typeof(Dictionary<,>))
                                {
                                    return true;
                                }
                            }

                            return false;
                        }

                    default:
                        return false;
                }
            }

            public static bool IsPropertyManagedForTracksOwnChanges(PropertyInfo toCheckProperty)
            {
                var serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(toCheckProperty.DeclaringType!);
                if (serializableTypeInfo.TankableChangeTracking_IsChildTracksOwn(toCheckProperty))
                {
                    return true;
                }

                return false;
            }

            public static bool IsPropertyManagedForCopyAndCompare(PropertyInfo toCheckProperty, CopyAndCompareBucketTypes bucketType)
            {
                var serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(toCheckProperty.DeclaringType!);
                if (serializableTypeInfo.TankableChangeTracking_TryGetCopyAndComparedPropertyBucket(toCheckProperty, out CopyAndCompareBucketTypes tempBucketType))
                {
                    if (bucketType == CopyAndCompareBucketTypes.Undefined)
                    {
                        return tempBucketType != CopyAndCompareBucketTypes.Undefined;
                    }
                    else
                    {
                        return (bucketType == tempBucketType);
                    }
                }

                return false;
            }
            #endregion Support - Validation

            /// <summary>
            /// We utilize the getting of a property value via a backing field value depending on its availability
            /// in DataTank safeTracking cases to help prevent issues like side effect getters, etc.
            /// 
            /// Note that some classes declare the property without a getter (entity base), these will also not have
            /// a backing field, hence the null forgiving.
            /// </summary>
            /// <returns>the object from a property value or its backing field</returns>
            internal static object GetPropertyValueViaBackingField(PropertyInfo property, object parentInstance, SerializableTypeInfo? serializableTypeInfo)
            {
                if (serializableTypeInfo != null
                    && serializableTypeInfo.TankableChangeTracking_TryGetBackingFieldForManagedProperty(property, out FieldInfo? backingField))
                {
                    // The field is read directly, so getter side effects and getter overrides in
                    // derived classes are bypassed.
                    return backingField.GetValue(parentInstance);
                }

                // Without a known backing field the getter is used, and a null result is returned
                // as is despite the forgiving operator.
                return property.GetValue(parentInstance)!;
            }
        }
    }
}

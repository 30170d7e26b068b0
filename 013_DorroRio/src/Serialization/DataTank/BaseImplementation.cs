namespace DorroRio.Serialization.DataTank
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    public static partial class ChangeTracking
    {
        /// <summary>
        /// This class is a partial implementation of the ChangeTracking interface ITracksChanges.
        /// It will attempt to monitor the callers ability to track all changes to the object.
        /// 
        /// The calling object to this class MUST NOT ADD FIELD REFERENCES to anything that
        /// it cannot track for changes.  We attempt to verify these types at various runtimes,
        /// which allows us to self-monitor certain types of changes.
        /// </summary>
        [Serializable]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public abstract class BaseImplementation : ITracksChanges
        {
            /// <summary>
            /// the TankTracking will allow external calling code
            /// to verify states or reset the state to HasChanges back to false.
            /// </summary>
            [NonSerialized]
            private TrackingWrapper _wrapper;

            /// <summary>
            /// use this property to get at the TankTracking wrapper - this wrapper allows external code 
            /// to reset HasChanges back to false, as well as have access to private methodology built
            /// to allow the runtime to run.
            /// </summary>
            public ITrackingWrapper TankTracking
            {
                // The wrapper field is not serialized, so after deserialization it is null and is
                // rebuilt here with suppressInit false, which runs the initial clear just as the
                // constructor does.
                get
                {
                    if (null == _wrapper)
                    {
                        _wrapper = new TrackingWrapper(this, false);
                    }

                    return _wrapper;
                }
            }

            /// <summary>
            /// creates the tracking wrapper, which clears the initial change state
            /// </summary>
            protected BaseImplementation() 
            {
                // Created eagerly so a freshly built object starts with HasChanges cleared, or
                // permanently dirty if its type cannot be tracked.
                _wrapper = new TrackingWrapper(this);
            }

            /// <summary>
            /// This class provides all the underlying functionality that is normally an
            /// externally visible capability, but has been folded to this nested class.
            /// 
            /// Most of the contracts are non sealed - allowing derived wrappers
            /// to modify behavior in the future.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            public class TrackingWrapper : ITrackingWrapper
            {
                /// <summary>
                /// private cached reference to parent object that created this
                /// </summary>
                private readonly BaseImplementation _parent;

                /// <summary>
                /// we can at times disable the tracking capabilities
                /// </summary>
                [NonSerialized]
                private bool _isTrackingDisabled;

                /// <summary>
                /// This is the private value that is read via the public property for
                /// value hasChanges
                /// </summary>
                [NonSerialized]
                private bool _hasChanges;

                /// <summary>
                /// if populated, then it will contain a list of
                /// managed properties that were initially null
                /// </summary>
                [NonSerialized]
                private HashSet<PropertyInfo> _nullChildTracksOwnProperties;

                /// <summary>
                /// this is the normally null dictionary of all objects that need to verify values after
                /// the last save - this will be populated only when needed - optimized so it won't be 
                /// set and allocated against when nothing is checking for save-time behaviors.
                /// 
                /// The copied values are bucketed twice - once by the bucket type, and then by the property.
                /// </summary>
                [NonSerialized]
                private Dictionary<CopyAndCompareBucketTypes, Dictionary<PropertyInfo, object>> _bucketedCopiedValues;

                internal TrackingWrapper(BaseImplementation parent)
                    : this(parent, false)
                {
                }

                /// <summary>
                /// suppressInit true skips the initial clear, leaving HasChanges false and tracking
                /// enabled until something sets or clears them.
                /// </summary>
                internal TrackingWrapper(BaseImplementation parent, bool suppressInit)
                {
                    this._parent = parent;
                    _isTrackingDisabled = false;
                    if (!suppressInit)
                    {
                        // The initial clear also validates the parent's fields, so an untrackable
                        // type is disabled from construction onward.
                        TryToClearHasChanges();
                    }
                }

                #region ITrackingWrapper
                public bool HasChanges => _hasChanges;

                public void TryToClearHasChanges()
                {
                    TryToClearHasChanges(false);
                }

                public void TryToClearHasChanges(bool clearManagedChildProperties)
                {
                    // short circuited if we are in an invalid state - this wrapper must ASSUME that HasChanges is always dirty
                    if (_isTrackingDisabled)
                    {
                        _hasChanges = true;
                        return;
                    }

                    Type objectType = _parent.GetType();
                    var serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(objectType);
                    // if this type was previously disabled permanently, then we stay disabled
                    if (serializableTypeInfo.TankableChangeTracking_IsDisabled)
                    {
                        // not permanently, as the type has already been disabled at least once before
                        DisableTracking(false, serializableTypeInfo);
                        return;
                    }

                    if (serializableTypeInfo.TankableChangeTracking_IsTracksChangesPatternImplemented)
                    {
                        // this section makes sure we've either allowed 1) managed child types exist, 2) they have the attribute to
                        // let us know they intrinsically work, or 3) we allow certain basic types into the given "all good" list
                        if (!Support.ConfirmExpectedTrackableFields(_parent, objectType,
                                    serializableTypeInfo.TankableChangeTracking_UnTrackedFields))
                        {
                            DisableTracking(false, serializableTypeInfo);
                            return;
                        }

                        // HasChanges is cleared only when validation left tracking enabled; a
                        // failed validation returns above, keeping the true set by
                        // DisableTracking.
                        _hasChanges = false;

                        // are we also going to clear other managed properties?
                        if (!_isTrackingDisabled && clearManagedChildProperties && !ClearChildTracksOwnProperties(serializableTypeInfo.TankableChangeTracking_ChildTracksOwnProperties))
                        {
                            DisableTracking(false, serializableTypeInfo);
                            return;
                        }
                    }
                    else
                    {
                        // the tracking pattern is not implemented for this type, so it is disabled permanently
                        DisableTracking(true, serializableTypeInfo);
                    }
                }

                public void SetHasChangesForTrustedType([CallerMemberName] string? propertyName = null)
                {
                    OnSetHasChangesForTrustedType(propertyName);
                }

                #region setHasChanges
                /// <summary>
                /// this method is meant to be wired into the property set values from external classes that _know_ what
                /// they are doing - it will last call here, and must call this in order to get the tracking
                /// functionality to work properly.
                /// </summary>
                /// <param name="propertyName">name of the property that changed - not really needed, but good to have for debugging / infutire
                /// known capability - caller provides this value via an attribute (Caller Member Name)</param>
                protected virtual void OnSetHasChangesForTrustedType(string? propertyName)
                {
                    _hasChanges = true;
                }

                /// <summary>
                /// this method is meant to be wired into the property set values from external classes - it will last call here, and
                /// must call this in order to get the tracking functionality to work properly IF the non-trusted callstack is
                /// used.
                /// 
                /// It will use reflection to determine what type the nominated property is, as well as what type of object is trying to
                /// be set against the property.  If the types aren't in the "hot list" then it will Disable the entire object to force it
                /// to always believe it has changes.
                /// </summary>
                /// <param name="changedValue">we need to catch the value that's about to get passed down to the calling property setter</param>
                /// <param name="propertyName">name of the property that changed - not really needed, but good to have for debugging / infutire
                /// known capability - caller provides this value via an attribute (Caller Member Name)</param>
                public void SetHasChanges(object? changedValue, [CallerMemberName] string? propertyName = null)
                {
                    OnSetHasChanges(changedValue, propertyName);
                }

                /// <summary>
                /// this method is meant to be wired into the property set values from external classes - it will last call here, and
                /// must call this in order to get the tracking functionality to work properly IF the non-trusted callstack is
                /// used.
                /// 
                /// It will use reflection to determine what type the nominated property is, as well as what type of object is trying to
                /// be set against the property.  If the types aren't in the "hot list" then it will Disable the entire object to force it
                /// to always believe it has changes.
                /// </summary>
                /// <param name="changedValue">we need to catch the value that's about to get passed down to the calling property setter</param>
                /// <param name="propertyName">name of the property that changed - not really needed, but good to have for debugging / infutire
                /// known capability - caller provides this value via an attribute (Caller Member Name)</param>
                protected virtual void OnSetHasChanges(object? changedValue, string? propertyName)
                {
                    var pass = Support.IsChangedUnmanagedPropertyValueTrusted(_parent, propertyName, changedValue);
                    if (!pass)
                    {
                        DisableTracking();
                    }

                    // Set after the trust check, so HasChanges is true whether or not tracking
                    // survived.
                    _hasChanges = true;
                }
                #endregion

                public bool IsTrackingDisabled => _isTrackingDisabled;

                public void DisableTracking()
                {
                    DisableTracking(false, null);
                }

                public void DisableTracking(bool disablePermanently)
                {
                    DisableTracking(disablePermanently, null);
                }

                /// <summary>
                /// Disabling always forces HasChanges to true; a null type info is looked up only
                /// when the disable is permanent.
                /// </summary>
                public void DisableTracking(bool disablePermanently, SerializableTypeInfo? serializableTypeInfo)
                {
                    _isTrackingDisabled = true;
                    _hasChanges = true;

                    if (disablePermanently)
                    {
                        if (serializableTypeInfo == null)
                        {
                            serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(_parent.GetType());
                        }

                        serializableTypeInfo.TankableChangeTracking_IsDisabled = true;
                    }
                }

                /// <summary>
                /// Walks from the runtime type up to, but not including, BaseImplementation so that
                /// managed properties declared on every level are recorded.
                /// </summary>
                public void PopulateNullsForChildTracksOwnChanges()
                {
                    // Cleared rather than reallocated; a property that was null at the previous
                    // snapshot but is now set must not stay in the set.
                    _nullChildTracksOwnProperties?.Clear();

                    var objectType = _parent.GetType();
                    while (objectType != null && objectType != typeof(BaseImplementation))
                    {
                        var serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(objectType);

                        PopulateNullsForChildTracksOwnChangesProperties(serializableTypeInfo);

                        objectType = objectType.BaseType;
                    }
                }

                /// <summary>
                /// this will run the propertyInfo's created by the serializableTypeInfo for all child tracks own properties and add any that
                /// _are_ null to the null hashset
                /// </summary>
                private void PopulateNullsForChildTracksOwnChangesProperties(SerializableTypeInfo serializableTypeInfo)
                {
                    if (serializableTypeInfo.TankableChangeTracking_ChildTracksOwnProperties != null)
                    {
                        foreach (var info in serializableTypeInfo.TankableChangeTracking_ChildTracksOwnProperties)
                        {
                            var childTracksOwnPropertyInstance = Support.GetPropertyValueViaBackingField(info, _parent, serializableTypeInfo);
                            if (childTracksOwnPropertyInstance == null)
                            {
                                if (_nullChildTracksOwnProperties == null)
                                {
                                    _nullChildTracksOwnProperties = new HashSet<PropertyInfo>();
                                }
                                _nullChildTracksOwnProperties.Add(info);
                            }
                        }
                    }
                }
                #region checkHasChanges
                /// <summary>
                /// check the state of changes - basic level on HasChanges is almsot free to check,
                /// compareCopiedValues costs more to do all the checks.
                /// </summary>
                public bool CheckHasChanges(CheckHasChangesArgs checkArgs)
                {
                    if (checkArgs.CheckSelf && HasChanges)
                    {
                        return true;
                    }

                    if (checkArgs.CheckChildTracksOwnProperties && CheckTrackableChildProperties(checkArgs.CheckCopyAndCompareProperties))
                    {
                        return true;
                    }

                    if (checkArgs.CheckCopyAndCompareProperties && !IsCurrentEqualToCopiedValues())
                    {
                        return true;
                    }

                    return false;
                }

                /// <summary>
                /// this will inspect the current values of the child trackable types and ask each of 
                /// them if they have changes presently - if any report as changed, it will return true.
                /// </summary>
                /// <param name="compareCopiedProperties">determines if the children should also compare their copied values</param>
                /// <returns>true if any of the children report changes</returns>
                private bool CheckTrackableChildProperties(bool compareCopiedProperties)
                {
                    // Walks the type chain with the runtime type first; unlike the populate walk
                    // it always inspects the runtime type, even if that is BaseImplementation
                    // itself.
                    var objectType = _parent.GetType();
                    do
                    {
                        var serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(objectType);

                        if (serializableTypeInfo.TankableChangeTracking_ChildTracksOwnProperties != null)
                        {
                            foreach (var info in serializableTypeInfo.TankableChangeTracking_ChildTracksOwnProperties)
                            {
                                // first attempt to get the backing field instead of relying on the properties - sets would record something
                                // or some derived class logic may prevent normalized calling / inspection
                                var childTracksOwnPropertyInstance = Support.GetPropertyValueViaBackingField(info, _parent, serializableTypeInfo);

                                if (childTracksOwnPropertyInstance == null)
                                {
                                    // if we have a list of null properties, we can short circuit - they were null all along and never got changed
                                    if (_nullChildTracksOwnProperties != null && _nullChildTracksOwnProperties.Contains(info))
                                    {
                                        continue;
                                    }

                                    // managed properties can start out non-null and become null - that is a change
                                    return true;
                                }

                                // Type X = childTracksOwnPropertyInstance Type cast and assigned X if compatible and not null
                                if (!(childTracksOwnPropertyInstance is ITracksChanges trackingChildProperty))
                                {
                                    // we allow object declarations through without logging
                                    if (info.PropertyType != typeof(object))
                                    {
                                        if (RuntimeInfo.Get().IsInternalEnvironment && Support.IsPatternInternalSecondaryCheckEnabled)
                                        {
                                            DorroRio.Diagnostics.TraceWriter.WriteError("DataTankValueComparer ChangeTracking error" +
                                                                 $" - ({_parent.GetType().Name}) contains type {objectType.Name}" +
                                                                 " that is does not implement ITracksChanges");
                                            // make sure it shows up for test
                                            DorroRio.Diagnostics.TraceWriter.TriggerAlert(DorroRio.Diagnostics.AlertType.Warning);
                                        }
                                    }

                                    // there's no trackable means to identify viable changes, so it always counts as changed
                                    return true;
                                }

                                // if the child reports it has no intrinsic tracking based on ITracksChanges, return true
                                if (trackingChildProperty.TankTracking.IsTrackingDisabled ||
                                    // this will now normally return false (for an update case), but this will allow the second level checks
                                    // to run, this check is not really free anymore.
                                    trackingChildProperty.TankTracking.CheckHasChanges(CheckHasChangesArgs.Create(compareCopiedProperties)))
                                {
                                    return true;
                                }
                            }
                        }
                        objectType = objectType.BaseType;
                    } while (objectType != null && objectType != typeof(BaseImplementation));

                    return false;
                }
                #endregion checkHasChanges

                /// <summary>
                /// Returns false at the first child that cannot be cleared; children visited before
                /// that one stay cleared. Null children are skipped.
                /// </summary>
                private bool ClearChildTracksOwnProperties(IEnumerable<PropertyInfo> childTracksOwnProperties)
                {
                    if (childTracksOwnProperties != null)
                    {
                        // The type info comes from the runtime type, while the property list
                        // passed in may come from that same type only; properties of base types
                        // are not cleared here.
                        var serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(_parent.GetType());
                        foreach (var property in childTracksOwnProperties)
                        {
                            // first attempt to get the backing field instead of relying on the properties - sets would record something
                            // or some derived class logic may prevent normalized calling / inspection
                            var childTracksOwnPropertyInstance = Support.GetPropertyValueViaBackingField(property, _parent, serializableTypeInfo);

                            if (childTracksOwnPropertyInstance != null)
                            {
                                // Type X = childTracksOwnPropertyInstance Type cast and assigned X if compatible and not null
                                if (!(childTracksOwnPropertyInstance is ITracksChanges trackingChildProperty))
                                {
                                    // the child can't track its own changes, so clearing fails
                                    return false;
                                }

                                trackingChildProperty.TankTracking.TryToClearHasChanges(true);

                                if (trackingChildProperty.TankTracking.IsTrackingDisabled)
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    return true;
                }

                #region setHasChangesForManagedProperty
                /// <summary>
                /// this method is meant to be wired into the property set values from external classes that _know_ what
                /// they are doing - it will last call here, and must call this in order to get the tracking
                /// functionality to work properly.
                /// </summary>
                /// <param name="propertyName">name of the property that changed - not really needed, but good to have for debugging / infutire
                /// known capability - caller provides this value via an attribute (Caller Member Name)</param>
                public void SetHasChangesForTracksOwnChangesProperty([CallerMemberName] string? propertyName = null)
                {
                    OnSetHasChangesForTracksOwnChangesProperty(propertyName);
                }

                /// <summary>
                /// this method is meant to be wired into the property set values from external classes that _know_ what
                /// they are doing - it will last call here, and must call this in order to get the tracking
                /// functionality to work properly.
                /// </summary>
                /// <param name="propertyName">name of the property that changed - not really needed, but good to have for debugging / infutire
                /// known capability - caller provides this value via an attribute (Caller Member Name)</param>
                protected virtual void OnSetHasChangesForTracksOwnChangesProperty(string? propertyName)
                {
                    // Deliberately reports an empty name, so the trusted path marks the change
                    // without a type check on the child.
                    SetHasChangesForTrustedType(string.Empty);
                }
                #endregion setHasChangesForManagedProperty

                #region setHasChangesForManagedByCopyAndCompareProperty
                /// <summary>
                /// this method is meant to be wired into the property set values from external classes that _know_ what
                /// they are doing - it will last call here, and must call this in order to get the tracking
                /// functionality to work properly - be careful to not forget this in the implementation.
                /// </summary>
                /// <param name="propertyName">name of the property that changed - not really needed, but good to have for debugging / infutire
                /// known capability - caller provides this value via an attribute (Caller Member Name)</param>
                public void SetHasChangesForManagedByCopyAndCompareProperty([CallerMemberName] string? propertyName = null)
                {
                    OnSetHasChangesForManagedByCopyAndCompareProperty(propertyName);
                }

                /// <summary>
                /// this method is meant to be wired into the property set values from external classes that _know_ what
                /// they are doing - it will last call here, and must call this in order to get the tracking
                /// functionality to work properly. - be careful to not forget this in the implementation.
                /// </summary>
                /// <param name="propertyName">name of the property that changed - not really needed, but good to have for debugging / infutire
                /// known capability - caller provides this value via an attribute (Caller Member Name)</param>
                protected virtual void OnSetHasChangesForManagedByCopyAndCompareProperty(string? propertyName)
                {
                    // there are no real set-up tasks here as there are with the more raw need to override in the other cases
                }
                #endregion setHasChangesForManagedByCopyAndCompareProperty

                /// <summary>
                /// Yes, we are aware this method would normally be decorated as [return: NotNullWhen(true)] to appease the compiler given how we use
                /// the ICopiesValuesForComparer interface, however, this would require ICopiesValuesForComparer to reference something not currently
                /// included in some of our .net standard projects and I see no reason to add that just to appease some tooling to add cleaner 
                /// nullability support to our DataTank for now.
                /// </summary>
                /// <param name="valueCopier">object that copies the raw values</param>
                public bool DeepCopyValuesForComparer(ICopiesValuesForComparer valueCopier)
                {
                    // Both collections are cleared first so no entry from the previous snapshot
                    // survives into this one.
                    _nullChildTracksOwnProperties?.Clear();
                    _bucketedCopiedValues?.Clear();

                    Type objectType = _parent.GetType();
                    do
                    {
                        var serializableTypeInfo = SerializableTypeInfo.GetTypeInfo(objectType);

                        // Null children are recorded at the same time as the values are copied, so
                        // CheckTrackableChildProperties treats both as one baseline.
                        PopulateNullsForChildTracksOwnChangesProperties(serializableTypeInfo);

                        if (serializableTypeInfo.TankableChangeTracking_CopyAndComparedProperties != null)
                        {
                            foreach (var copyInfo in serializableTypeInfo.TankableChangeTracking_CopyAndComparedProperties)
                            {
                                PropertyInfo copyProperty = copyInfo.Key;
                                var bucketType = copyInfo.Value;

                                // we vend shortCircuit in here to identify failures that screw us out of this entire system
                                var shortCircuit = false;

                                // first attempt to get the backing field instead of relying on the properties - sets would record something
                                // or some derived class logic may prevent normalized calling / inspection
                                var propertyValue = Support.GetPropertyValueViaBackingField(copyProperty, _parent, serializableTypeInfo);

                                // The dictionary flag lets the copier return an
                                // ICopyOfDictionaryForCompare, which the dictionary comparers then
                                // use.
                                object copiedValue = valueCopier.CreateDeepCopyOf(propertyValue, IsDictionaryBucketType(bucketType), ref shortCircuit)!;

                                if (shortCircuit)
                                {
                                    return false;
                                }

                                AddCopiedPropertyValueToBucket(bucketType, copyProperty, copiedValue);
                            }
                        }

                        objectType = objectType.BaseType;
                    } while (objectType != null && objectType != typeof(BaseImplementation));

                    return true;
                }

                private void AddCopiedPropertyValueToBucket(CopyAndCompareBucketTypes bucketType, PropertyInfo property, object copiedValue)
                {
                    if (_bucketedCopiedValues == null)
                    {
                        _bucketedCopiedValues = new();
                    }

                    if (!_bucketedCopiedValues.TryGetValue(bucketType, out Dictionary<PropertyInfo, object> bucketedList))
                    {
                        bucketedList = new();
                        _bucketedCopiedValues.Add(bucketType, bucketedList);
                    }

                    // Dictionary.Add throws on a duplicate key, so each property may appear in
                    // only one bucket per snapshot.
                    bucketedList.Add(property, copiedValue);
                }

                public bool IsCurrentEqualToCopiedValues()
                {
                    // A null map means no snapshot was ever taken, so there is nothing to compare
                    // and the object counts as equal; a snapshot cleared to empty also passes.
                    if (_bucketedCopiedValues == null)
                    {
                        // no objects have been populated to compare to, and DeepCopyValuesForComparer explicitly clears the dictionary,
                        // which means this object has either just been set-up (no changes), or its changes have been confirmed as being
                        // saved.
                        return true;
                    }

                    // Buckets are checked in a fixed order from cheapest to costliest and stop at
                    // the first mismatch; a missing bucket is skipped.
                    if (_bucketedCopiedValues.TryGetValue(CopyAndCompareBucketTypes.SafeToCopyByValue, out Dictionary<PropertyInfo, object> bucketedList))
                    {
                        if (!IsCurrentEqualToCopiedValues_SimpleSafeValue(bucketedList))
                        {
                            return false;
                        }
                    }

                    if (_bucketedCopiedValues.TryGetValue(CopyAndCompareBucketTypes.ListOfSafeToCopyByValue, out bucketedList))
                    {
                        if (!IsCurrentEqualToCopiedValues_ListOfSafeValues(bucketedList))
                        {
                            return false;
                        }
                    }

                    if (_bucketedCopiedValues.TryGetValue(CopyAndCompareBucketTypes.IEnumerableOfSafeToCopyByValue, out bucketedList))
                    {
                        if (!IsCurrentEqualToCopiedValues_EnumerableOfSafeValues(bucketedList))
                        {
                            return false;
                        }
                    }

                    if (_bucketedCopiedValues.TryGetValue(CopyAndCompareBucketTypes.DictionaryOfSafeToCopyByValue, out bucketedList))
                    {
                        if (!IsCurrentEqualToCopiedValues_DictionaryOfSafeValues(bucketedList))
                        {
                            return false;
                        }
                    }

                    if (_bucketedCopiedValues.TryGetValue(CopyAndCompareBucketTypes.ListMultiDictOfSafeToCopyByValue, out bucketedList))
                    {
                        if (!IsCurrentEqualToCopiedValues_ListMultiDictOfSafeValues(bucketedList))
                        {
                            return false;
                        }
                    }

                    if (_bucketedCopiedValues.TryGetValue(CopyAndCompareBucketTypes.IEnumerableOfAny, out bucketedList))
                    {
                        if (!IsCurrentEqualToCopiedValues_IEnumerableOfAny(bucketedList))
                        {
                            return false;
                        }
                    }

                    if (_bucketedCopiedValues.TryGetValue(CopyAndCompareBucketTypes.DictionaryOfAny, out bucketedList))
                    {
                        if (!IsCurrentEqualToCopiedValues_DictionaryOfAny(bucketedList))
                        {
                            return false;
                        }
                    }

                    return true;
                }

                private bool IsCurrentEqualToCopiedValues_SimpleSafeValue(Dictionary<PropertyInfo, object> copiedValuesDictionary)
                {
                    foreach (PropertyInfo managedProperty in copiedValuesDictionary.Keys)
                    {
                        // Current values are read through the property getter, while the snapshot
                        // was taken through the backing field when one is known.
                        object? currentValueFromTheTank = managedProperty.GetValue(_parent);
                        object? previousCopiedValue = copiedValuesDictionary[managedProperty];

                        if (currentValueFromTheTank == null)
                        {
                            if (previousCopiedValue == null)
                            {
                                continue;
                            }

                            return false;
                        }

                        if (previousCopiedValue == null)
                        {
                            return false;
                        }

                        // Equality uses the value's own Equals, so boxed values compare by value;
                        // for example, boxed 3 equals boxed 3.
                        if (!currentValueFromTheTank.Equals(previousCopiedValue))
                        {
                            return false;
                        }
                    }

                    return true;
                }

                private bool IsCurrentEqualToCopiedValues_ListOfSafeValues(Dictionary<PropertyInfo, object> copiedValuesDictionary)
                {
                    foreach (PropertyInfo managedProperty in copiedValuesDictionary.Keys)
                    {
                        object? currentValueFromTheTank = managedProperty.GetValue(_parent);
                        object? previousCopiedValue = copiedValuesDictionary[managedProperty];

                        if (currentValueFromTheTank == null)
                        {
                            if (previousCopiedValue == null)
                            {
                                continue;
                            }

                            return false;
                        }

                        if (previousCopiedValue == null)
                        {
                            return false;
                        }

                        // The casts assume both values are lists; a non-list value gives null here
                        // and fails on Count.
                        var newList = (currentValueFromTheTank as IList)!;
                        var oldList = (previousCopiedValue as IList)!;

                        if (newList.Count != oldList.Count)
                        {
                            return false;
                        }

                        // note that later items in a list will usually serialize before earlier items...
                        for (int idx = oldList.Count - 1; idx >= 0; idx--)
                        {
                            var newValue = newList[idx];
                            var oldValue = oldList[idx];

                            if (newValue == null)
                            {
                                if (oldValue == null)
                                {
                                    continue;
                                }

                                return false;
                            }

                            if (oldValue == null)
                            {
                                return false;
                            }

                            if (!newValue.Equals(oldValue))
                            {
                                return false;
                            }
                        }
                    }

                    return true;
                }

                private bool IsCurrentEqualToCopiedValues_EnumerableOfSafeValues(Dictionary<PropertyInfo, object> copiedValuesDictionary)
                {
                    foreach (PropertyInfo managedProperty in copiedValuesDictionary.Keys)
                    {
                        object? currentValueFromTheTank = managedProperty.GetValue(_parent);
                        object? previousCopiedValue = copiedValuesDictionary[managedProperty];

                        if (currentValueFromTheTank == null)
                        {
                            if (previousCopiedValue == null)
                            {
                                continue;
                            }

                            return false;
                        }

                        if (previousCopiedValue == null)
                        {
                            return false;
                        }

                        var newEnumerable = currentValueFromTheTank as IEnumerable;
                        var oldEnumerable = (previousCopiedValue as IEnumerable)!;

                        // if these are two different types, fail - could this be a static type, like Collection<int> and newly assigned to List<int>?
                        // for now that's a fail since it's violating the expectation of the property declaration.
                        if (newEnumerable == null || newEnumerable.GetType() != oldEnumerable?.GetType())
                        {
                            return false;
                        }

                        // Both sequences are walked in step, so order matters: [1,2] and [2,1]
                        // compare as changed.
                        var oldEnumerator = oldEnumerable!.GetEnumerator();

                        // here we enumerate both enumerators at the same time - that means we don't have to store the enum as a list to use random access
                        foreach (var object1 in newEnumerable)
                        {
                            if (!oldEnumerator.MoveNext())
                            {
                                // the pointers didn't align - has more items than it did previously - definitely a change
                                return false;
                            }

                            var object2 = oldEnumerator.Current;

                            if (object1 == null)
                            {
                                if (object2 == null)
                                {
                                    continue;
                                }

                                return false;
                            }

                            if (object2 == null)
                            {
                                return false;
                            }

                            if (!object1.Equals(object2))
                            {
                                return false;
                            }
                        }

                        // one type of enumeration is done, but it's entirely possible the old object had more items
                        // than the newly assigned object.  Mark it changed if that's happened, or keep going.
                        if (oldEnumerator.MoveNext())
                        {
                            return false;
                        }
                    }

                    return true;
                }

                private bool IsCurrentEqualToCopiedValues_DictionaryOfSafeValues(Dictionary<PropertyInfo, object> copiedValuesDictionary)
                {
                    foreach (PropertyInfo managedProperty in copiedValuesDictionary.Keys)
                    {
                        object? currentValueFromTheTank = managedProperty.GetValue(_parent);
                        object? previousCopiedValue = copiedValuesDictionary[managedProperty];

                        if (currentValueFromTheTank == null)
                        {
                            if (previousCopiedValue == null)
                            {
                                continue;
                            }
                            
                            return false;
                        }

                        if (previousCopiedValue == null)
                        {
                            return false;
                        }

                        var newDictionary = (currentValueFromTheTank as IDictionary)!;
                        // A snapshot made as a dictionary copy does its own comparison, and the
                        // generic walk below is skipped.
                        if (previousCopiedValue is ICopyOfDictionaryForCompare dictionaryCopy)
                        {
                            if (dictionaryCopy.IsEqualTo(newDictionary, managedProperty.PropertyType, 0, false))
                            {
                                continue;
                            }

                            return false;
                        }

                        var oldDictionary = (previousCopiedValue as IDictionary)!;

                        if (newDictionary.Count != oldDictionary.Count)
                        {
                            return false;
                        }

                        // With equal counts, finding every new key in the old dictionary means the
                        // key sets match.
                        foreach (var keyObject in newDictionary.Keys)
                        {
                            if (oldDictionary.Contains(keyObject))
                            {
                                var object1 = newDictionary[keyObject];
                                var object2 = oldDictionary[keyObject];

                                if (object1 == null)
                                {
                                    if (object2 == null)
                                    {
                                        continue;
                                    }
                                    return false;
                                }

                                if (object2 == null)
                                {
                                    return false;
                                }

                                if (!object1.Equals(object2))
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                // new dictionary has an entry not in the old dictionary
                                return false;
                            }
                        }

                        // Equal contents still count as a change if the dictionary's key comparer
                        // no longer matches the one in the snapshot.
                        if (!ValueComparerUtils.IsDictionaryComparerMatch(managedProperty.PropertyType, newDictionary, oldDictionary))
                        {
                            return false;
                        }
                    }

                    return true;
                }

                private bool IsCurrentEqualToCopiedValues_ListMultiDictOfSafeValues(Dictionary<PropertyInfo, object> copiedValuesDictionary)
                {
                    foreach (PropertyInfo managedProperty in copiedValuesDictionary.Keys)
                    {
                        object? currentValueFromTheTank = managedProperty.GetValue(_parent);
                        object? previousCopiedValue = copiedValuesDictionary[managedProperty];

                        if (currentValueFromTheTank == null)
                        {
                            if (previousCopiedValue == null)
                            {
                                continue;
                            }

                            return false;
                        }

                        if (previousCopiedValue == null)
                        {
                            return false;
                        }

                        var newDictionaryEnum = (currentValueFromTheTank as IEnumerable)!;
                        if (previousCopiedValue is ICopyOfDictionaryForCompare dictionaryCopy)
                        {
                            // The dictionary-copy path is used only when the current value is also
                            // an IDictionary; otherwise the code falls through to walking entries.
                            if (currentValueFromTheTank is IDictionary newDictionary)
                            {
                                if (dictionaryCopy.IsEqualTo(newDictionary, managedProperty.PropertyType, 0, false))
                                {
                                    continue;
                                }

                                return false;
                            }
                        }

                        var oldList = (previousCopiedValue as IEnumerable)!;

                        var oldListEnum = oldList.GetEnumerator();
                        foreach (object newDictionaryData in newDictionaryEnum)
                        {
                            if (!oldListEnum.MoveNext())
                            {
                                return false;
                            }

                            object oldDictionaryData = oldListEnum.Current;

                            if (newDictionaryData == null)
                            {
                                if (oldDictionaryData == null)
                                {
                                    continue;
                                }

                                return false;
                            }

                            // Entries are compared by their public Key and Value fields, which are
                            // read through reflection on the runtime entry type.
                            Type newEntryType = newDictionaryData.GetType();
                            Type oldEntryType = oldDictionaryData.GetType();
                            if (!newEntryType.Equals(oldEntryType))
                            {
                                return false;
                            }

                            // have to pull fields, no real callable Properties as of yet...
                            FieldInfo newKeyField = newEntryType.GetField("Key")!;
                            if (newKeyField == null)
                            {
                                return false;
                            }

                            object newKey = newKeyField.GetValue(newDictionaryData)!;
                            object oldKey = newKeyField.GetValue(oldDictionaryData)!;
                            if (!newKey.Equals(oldKey))
                            {
                                return false;
                            }

                            FieldInfo newValueField = newEntryType.GetField("Value")!;
                            if (newValueField == null)
                            {
                                return false;
                            }

                            object? newValueData = newValueField.GetValue(newDictionaryData);
                            object? oldValueData = newValueField.GetValue(oldDictionaryData);
                            // A pair with exactly one null Value is a change; when both are null
                            // the entry counts as equal.
                            if (newValueData == null || oldValueData == null)
                            {
                                if (newValueData != oldValueData)
                                {
                                    return false;
                                }

                                continue;
                            }

                            var newList = (newValueData as IList)!;
                            var oldValueList = (oldValueData as IList)!;

                            if (newList.Count != oldValueList.Count)
                            {
                                return false;
                            }

                            // note that later items in a list will usually serialize before earlier items...
                            for (int idx = oldValueList.Count - 1; idx >= 0; idx--)
                            {
                                var newValue = newList[idx];
                                var oldValue = oldValueList[idx];

                                if (newValue == null)
                                {
                                    if (oldValue == null)
                                    {
                                        continue;
                                    }

                                    return false;
                                }

                                if (oldValue == null)
                                {
                                    return false;
                                }

                                if (!newValue.Equals(oldValue))
                                {
                                    return false;
                                }
                            }

                        }

                        // An old entry with no new counterpart remains in the enumerator, so the
                        // new value has fewer entries.
                        if (oldListEnum.MoveNext())
                        {
                            // old dictionary had an entry not present in the new dictionary
                            return false;
                        }
                    }

                    return true;
                }

                private bool IsCurrentEqualToCopiedValues_IEnumerableOfAny(Dictionary<PropertyInfo, object> copiedValuesDictionary)
                {
                    foreach (PropertyInfo managedProperty in copiedValuesDictionary.Keys)
                    {
                        object? currentValueFromTheTank = managedProperty.GetValue(_parent);
                        object? previousCopiedValue = copiedValuesDictionary[managedProperty];

                        if (currentValueFromTheTank == null)
                        {
                            if (previousCopiedValue == null)
                            {
                                continue;
                            }

                            return false;
                        }

                        if (previousCopiedValue == null)
                        {
                            return false;
                        }

                        var newEnumerable = (currentValueFromTheTank as IEnumerable)!;
                        var oldEnumerable = (previousCopiedValue as IEnumerable)!;
                        var oldEnumerator = oldEnumerable.GetEnumerator();

                        // here we enumerate both enumerators at the same time - that means we don't have to store the enum as a list to use random access
                        foreach (var object1 in newEnumerable)
                        {
                            if (!oldEnumerator.MoveNext())
                            {
                                // the pointers didn't align - has more items than it did previously - definitely a change
                                return false;
                            }

                            var object2 = oldEnumerator.Current;

                            // Items are compared before their types are checked, so an equal item
                            // whose type is not safe to copy by value still fails.
                            if (object1 == null)
                            {
                                if (object2 != null)
                                {
                                    return false;
                                }
                            }
                            else if (!object1.Equals(object2))
                            {
                                return false;
                            }

                            // the item types must also be safe to copy by value, otherwise the comparison can't be trusted
                            if (object1 != null)
                            {
                                var originalType = object1.GetType();
                                // This takes the type of the old item from the snapshot.
                                var previousCopiedValueType = object2!.GetType();
                                if (!ValueComparerUtils.IsTypeSafeToCopyByValue(originalType) ||
                                    !ValueComparerUtils.IsTypeSafeToCopyByValue(previousCopiedValueType))
                                {
                                    return false;
                                }
                            }
                        }

                        // one type of enumeration is done, but it's entirely possible the old object had more items
                        // than the newly assigned object.  Mark it changed if that's happened, or keep going.
                        if (oldEnumerator.MoveNext())
                        {
                            return false;
                        }
                    }

                    return true;
                }

                private bool IsCurrentEqualToCopiedValues_DictionaryOfAny(Dictionary<PropertyInfo, object> copiedValuesDictionary)
                {
                    foreach (PropertyInfo managedProperty in copiedValuesDictionary.Keys)
                    {
                        object? currentValueFromTheTank = managedProperty.GetValue(_parent);
                        object? previousCopiedValue = copiedValuesDictionary[managedProperty];

                        if (currentValueFromTheTank == null)
                        {
                            if (previousCopiedValue == null)
                            {
                                continue;
                            }

                            return false;
                        }

                        if (previousCopiedValue == null)
                        {
                            return false;
                        }

                        var newDictionary = (currentValueFromTheTank as IDictionary)!;
                        if (previousCopiedValue is ICopyOfDictionaryForCompare dictionaryCopy)
                        {
                            // Passes true, where the safe-values bucket passes false, so the
                            // dictionary copy applies the any-type rules.
                            if (dictionaryCopy.IsEqualTo(newDictionary, managedProperty.PropertyType, 0, true))
                            {
                                continue;
                            }

                            return false;
                        }

                        var oldDictionary = (previousCopiedValue as IDictionary)!;

                        if (newDictionary.Count != oldDictionary.Count)
                        {
                            return false;
                        }

                        foreach (var keyObject in newDictionary.Keys)
                        {
                            if (oldDictionary.Contains(keyObject))
                            {
                                var object1 = newDictionary[keyObject];
                                var object2 = oldDictionary[keyObject];

                                if (object1 == null)
                                {
                                    if (object2 != null)
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (object2 == null)
                                    {
                                        return false;
                                    }

                                    if (!object1.Equals(object2))
                                    {
                                        return false;
                                    }
                                }

                                // A key or value whose runtime type is not safe to copy by value
                                // makes the comparison fail, even when it is equal.
                                Type keyType = keyObject.GetType();
                                if (!ValueComparerUtils.IsTypeSafeToCopyByValue(keyType))
                                {
                                    return false;
                                }

                                if (object1 != null)
                                {
                                    var value1Type = object1.GetType();
                                    if (!ValueComparerUtils.IsTypeSafeToCopyByValue(value1Type))
                                    {
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // new dictionary has an entry not in the old dictionary
                                return false;
                            }
                        }

                        if (!ValueComparerUtils.IsDictionaryComparerMatch(managedProperty.PropertyType, newDictionary, oldDictionary))
                        {
                            return false;
                        }
                    }

                    return true;
                }
                #endregion ITrackingWrapper

                #region unitTestingResetTracking
                [EditorBrowsable(EditorBrowsableState.Advanced)]
                public void UnitTesting_ResetTrackingForNextTest()
                {
                    // The reset works only in a detected unit test run and throws anywhere else.
                    var unitTestDetector = new UnitTestHelper.UnitTestDetector();
                    if (unitTestDetector.IsUnitTesting)
                    {
                        _hasChanges = false;
                        _isTrackingDisabled = false;
                    }
                    else
                    {
                        throw new InvalidOperationException($"Invalid call to {nameof(UnitTesting_ResetTrackingForNextTest)} - this method should only be called by a unit test");
                    }
                }
                #endregion

                #region unitTestingRenableTracking
                [EditorBrowsable(EditorBrowsableState.Advanced)]
                public void UnitTesting_RenableTrackingForNextTest()
                {
                    var unitTestDetector = new UnitTestHelper.UnitTestDetector();
                    if (unitTestDetector.IsUnitTesting)
                    {
                        // Re-enables tracking but leaves HasChanges as it is; the type-level
                        // disabled flag is not cleared by either reset.
                        _isTrackingDisabled = false;
                    }
                    else
                    {
                        throw new InvalidOperationException($"Invalid call to {nameof(UnitTesting_RenableTrackingForNextTest)} - this method should only be called by a unit test");
                    }
                }
                #endregion
            }
        }
    }
}

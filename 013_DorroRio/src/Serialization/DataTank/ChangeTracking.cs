namespace DorroRio.Serialization.DataTank
{
    using System;
    using System.ComponentModel;

    public static partial class ChangeTracking
    {
        /// <summary>true for the bucket types whose values are copied as dictionaries</summary>
        private static bool IsDictionaryBucketType(CopyAndCompareBucketTypes bucketType)
        {
            // These three buckets are copied as dictionaries, so their copies may be
            // ICopyOfDictionaryForCompare.
            return bucketType == CopyAndCompareBucketTypes.DictionaryOfSafeToCopyByValue
                || bucketType == CopyAndCompareBucketTypes.ListMultiDictOfSafeToCopyByValue
                || bucketType == CopyAndCompareBucketTypes.DictionaryOfAny;
        }

        /// <summary>The buckets in which copy-and-compare managed properties are grouped.</summary>
        public enum CopyAndCompareBucketTypes
        {
            /// <summary>Bucket type was not defined on a property that needed it to be defined.</summary>
            Undefined,

            /// <summary>The type is directly safe to copy by reference - intptr / float / int / string / bool / enums and the nullable versions of each</summary>
            SafeToCopyByValue,

            /// <summary>The property is of type List&lt;T&gt; where T is a safeToCopyByValue type - 1 order deep</summary>
            ListOfSafeToCopyByValue,

            /// <summary>The property is of type IEnumerable&lt;T&gt; or T[] where T is a safeToCopyByValue type - 1 order deep</summary>
            IEnumerableOfSafeToCopyByValue,

            /// <summary>The property is of type Dictionary&lt;T, U&gt; where T, U are both safeToCopyByValue type - 1 order deep</summary>
            DictionaryOfSafeToCopyByValue,

            /// <summary>The property is of a ListMultiDictionary type whose key and value types are both safeToCopyByValue</summary>
            ListMultiDictOfSafeToCopyByValue,

            /// <summary>The property is an array or of type IEnumerable&lt;T&gt; of any item type</summary>
            IEnumerableOfAny,

            /// <summary>The property is of type Dictionary&lt;T, U&gt; where T, U are not of any restriced typings</summary>
            DictionaryOfAny,
        }

        /// <summary>
        /// This attribute marks a class as confirmed to track all of its own changes.
        /// 
        /// Note that this is not inherited across class boundaries.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public sealed class ConfirmTrackingAllChangesAttribute : Attribute
        {
            public ConfirmTrackingAllChangesAttribute()
            {
            }
        }

        /// <summary>
        /// This attribute marks a property whose changes are managed, naming its backing field.  It states
        /// whether the property holds a child that tracks its own changes (implementing ITracksChanges), or
        /// which copy-and-compare bucket its values are compared in.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public sealed class ManagedChangesPropertyAttribute : Attribute
        {
            #region Properties
            /// <summary>
            /// The name is looked up as a field, so it must match the backing field exactly.
            /// </summary>
            private readonly string _backingFieldName;

            public string BackingFieldName
            {
                get
                {
                    return _backingFieldName;
                }
            }
            /// <summary>
            /// true if the passed object (typically a property with string backingFieldName) is a child object
            /// that is also a ITracksChanges and has an EnsuredChildrenAreTracked attribute applied to it.
            /// </summary>
            public bool ChildThatTracksOwnChanges { get; set; }

            /// <summary>
            /// if not undefined, then this managed property will show up in the CopyAndCompareChangeTracking
            /// bucket requested.  If undefined, it's likely that HasChanges is implmenting its own checks
            /// or it's self-reported
            /// </summary>
            public CopyAndCompareBucketTypes CopyAndCompareBucketType { get; set; }

            /// <summary>
            /// Creates the attribute with the name of the property's backing field.
            /// </summary>
            public ManagedChangesPropertyAttribute(string backingFieldName)
            {
                _backingFieldName = backingFieldName;
            }
            #endregion
        }

        /// <summary>
        /// This provides the mechanism to request a checkHasChanges result that optimizes it for deep checking or
        /// quick and dirty checking.
        /// </summary>
        public struct CheckHasChangesArgs
        {
            /// <summary>
            /// determines if we should check against the object itself - basic half-check
            /// </summary>
            public bool CheckSelf;

            /// <summary>
            /// determines if we should check against object's we've confirmed as itself tracking changes
            /// </summary>
            public bool CheckChildTracksOwnProperties;

            /// <summary>
            /// determines if we should check against the copied values
            /// </summary>
            public bool CheckCopyAndCompareProperties;

            /// <summary>
            /// checks the object itself and its children, but not the copied values
            /// </summary>
            /// <returns>the structure is of default setup</returns>
            public static CheckHasChangesArgs CreateDefault()
            {
                // Leaves out the costlier copy-and-compare step.
                return new CheckHasChangesArgs
                {
                    CheckSelf = true,
                    CheckChildTracksOwnProperties = true,
                    CheckCopyAndCompareProperties = false,
                };
            }

            /// <summary>
            /// specifically check ALL - this is the code used in SaveStart to optimize the confirm-level saves
            /// </summary>
            /// <returns>the structure of all setup</returns>
            public static CheckHasChangesArgs CreateAll()
            {
                return new CheckHasChangesArgs
                {
                    CheckSelf = true,
                    CheckChildTracksOwnProperties = true,
                    CheckCopyAndCompareProperties = true,
                };
            }

            /// <summary>
            /// checks the object itself and its children, and the copied values if requested
            /// </summary>
            /// <param name="checkCopyAndCompareProperties">the only thing you can really vary in this setup</param>
            /// <returns>the structure of checked setup</returns>
            public static CheckHasChangesArgs Create(bool checkCopyAndCompareProperties)
            {
                return new CheckHasChangesArgs
                {
                    CheckSelf = true,
                    CheckChildTracksOwnProperties = true,
                    CheckCopyAndCompareProperties = checkCopyAndCompareProperties,
                };
            }

            /// <summary>
            /// checks the object itself, and its children and the copied values if requested
            /// </summary>
            /// <param name="checkChildTracksOwnProperties">the only thing you can really vary in this setup other than checkCopyAndCompareProperties</param>
            /// <param name="checkCopyAndCompareProperties">the only thing you can really vary in this setup other than checkChildTracksOwnProperties</param>
            /// <returns>the structure of checked setup</returns>
            public static CheckHasChangesArgs Create(bool checkChildTracksOwnProperties, bool checkCopyAndCompareProperties)
            {
                return new CheckHasChangesArgs
                {
                    CheckSelf = true,
                    CheckChildTracksOwnProperties = checkChildTracksOwnProperties,
                    CheckCopyAndCompareProperties = checkCopyAndCompareProperties,
                };
            }
        }
    }
}

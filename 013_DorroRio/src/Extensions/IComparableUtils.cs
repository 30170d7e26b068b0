namespace DorroRio.Extensions
{
    using System;

    /// <summary>
    /// Utilities for object implementing IComparable
    /// </summary>
    public static class IComparableUtils
    {
        /// <summary>
        /// Try to compare two <see cref="System.IComparable"/>.
        /// </summary>
        /// <param name="ThisSubObject">"This" object to compare.</param>
        /// <param name="OtherSubObject">"Other" object to compare.</param>
        /// <param name="comparison">Compare result of "This" object to "Other" object. This value is set only if the method returns true.</param>
        /// <returns>True if objects are same type and comparing success, otherwise false.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static bool TryCompareTo(IComparable ThisSubObject, IComparable OtherSubObject, out int comparison)
        {
            // The value 1 stays when Other is null (non-null is greater), and also on every false
            // return.
            comparison = 1;

            // Handle Null parameters.
            if (ThisSubObject == null)
            {
                if (OtherSubObject == null)
                {
                    // If they are both null this CompareTo is equal to the other...
                    comparison = 0;
                }
                else
                {
                    // Anything is greater than a null object.
                    comparison = -1;
                }

                // Null handling matches CompareTo: null equals null, and null sorts before any
                // non-null value.
                return true;
            }
            else if (OtherSubObject == null)
            {
                // Anything is greater than a null object.
                return true;
            }
            else
            {
                // They are not the same type.  Can't compare...
                if (!ThisSubObject.GetType().IsInstanceOfType(OtherSubObject))
                {
                    return false;
                }

                // Use IComparable.CompareTo to compare the two objects.
                try
                {
                    // An exception thrown by the implementation's CompareTo ends in false, with
                    // comparison left at 1.
                    comparison = IComparableUtils.CompareTo(ThisSubObject, OtherSubObject);
                }
                catch
                {
                    // If the first object to invoke the CompareTo was the 'other' object, then they can't 
                    // be compared.
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Compare two <see cref="System.IComparable"/>.
        /// </summary>
        /// <param name="ThisSubObject">"This" object to compare.</param>
        /// <param name="OtherSubObject">"Other" object to compare.</param>
        /// <returns>+1 if "Other" subobject is null OR calling subobject compared to parameter subobject returns a 
        /// value greater than zero (i.e. "this" object is greater than "other").
        /// 0 if "This" subobject and "Other" subobject are both null OR calling subobject compared to parameter
        /// subobject returns 0.
        /// -1 if "This" subobject is null OR calling subobject compared to parameter subobject returns a 
        /// value less than zero (i.e. "this" object is less than "other")
        /// </returns>
        public static int CompareTo(IComparable ThisSubObject, IComparable OtherSubObject)
        {
            // Handle Null parameters.
            if (ThisSubObject == null)
            {
                // Both null compare equal; a null This sorts before any non-null Other.
                if (OtherSubObject == null)
                {
                    // If they are both null this CompareTo is equal to the other...
                    return 0;
                }
                else
                {
                    // Anything is greater than a null object.
                    return -1;
                }
            }
            else if (OtherSubObject == null)
            {
                // Anything is greater than a null object.
                return 1;
            }
            else
            {
                // Use IComparable.CompareTo to compare the two objects.
                return ThisSubObject.CompareTo(OtherSubObject);
            }
        }
    }
}

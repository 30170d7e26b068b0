namespace DorroRio.Serialization.DataTank {
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using DorroRio;

    public static partial class ChangeTracking
    {
        #region ITrackingWrapper
        /// <summary>
        /// This interface is implemented by the nested TrackingWrapper class of BaseImplementation
        /// to shield the details of the class from the tracked object's own members.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public interface ITrackingWrapper
        {
            bool HasChanges
            {
                get;
            }

            bool IsTrackingDisabled
            {
                get;
            }

            void SetHasChangesForTrustedType([CallerMemberName] string? propertyName = null);

            void SetHasChanges(object changedValue, [CallerMemberName] string? propertyName = null);

            void SetHasChangesForTracksOwnChangesProperty([CallerMemberName] string? propertyName = null);

            void SetHasChangesForManagedByCopyAndCompareProperty([CallerMemberName] string? propertyName = null);

            void TryToClearHasChanges(bool clearManagedChildProperties);

            void TryToClearHasChanges();

            void DisableTracking();

            bool IsCurrentEqualToCopiedValues();

            [EditorBrowsable(EditorBrowsableState.Advanced)]
            void UnitTesting_ResetTrackingForNextTest();

            [EditorBrowsable(EditorBrowsableState.Advanced)]
            void UnitTesting_RenableTrackingForNextTest();

            /// <summary>
            /// With CreateDefault, self and children are checked but copied values are not;
            /// CreateAll checks all three.
            /// </summary>
            bool CheckHasChanges(CheckHasChangesArgs checkArgs);

            void PopulateNullsForChildTracksOwnChanges();

            /// <summary>
            /// Populates the values to be compared against future states, bucketed by the bucket type
            /// of each managed property.
            /// </summary>
            /// <param name="valueCopier">copies the raw values into a bucketable map of items</param>
            /// <returns>false if a value could not be copied</returns>
            bool DeepCopyValuesForComparer(ICopiesValuesForComparer valueCopier);
        }
        #endregion ITrackingWrapper
        /// <summary>
        /// Any class that implements ITracksChanges is expected to expose a tracking wrapper so that we can properly
        /// track what has been changed since their last save.  Properties owning a backing field can be decorated with the
        /// attribute ManagedChangesProperty(string) where the string is the private backing field name.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public interface ITracksChanges
        {
            /// <summary>Provides a common entry point to the tracking implmentation</summary>
            ITrackingWrapper TankTracking
            {
                // Implementations return the same wrapper each time, because HasChanges and the
                // snapshot are stored on it.
                get;
            }
        }
    }
}

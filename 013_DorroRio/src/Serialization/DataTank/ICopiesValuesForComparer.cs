namespace DorroRio.Serialization.DataTank
{
    /// <summary>
    /// Defines the behavior of a class used in the comparison process. The comparison of one
    /// DataTank to another requires that the DataTank be deep copies as they may be disposed 
    /// before the comparison process is complete. A deep copy is a copy of all of the items in the DataTank.
    /// </summary>
    public interface ICopiesValuesForComparer
    {
        /// <summary>
        /// Creates a deep copy of the specified source value by attempting to call Clone() 
        /// or instantiating a new object and setting its properties to that of the source value.
        /// </summary>
        /// <param name="sourceValue">The source value.</param>
        /// <returns>A deep copy of the source value.</returns>
        object CreateDeepCopyOf(object sourceValue, ref bool haveUnsupportedType);

        /// <summary>
        /// When allowTopLevelToBeCopyOfDictionary is true, a top-level dictionary may come back as
        /// a dictionary copy for comparison; haveUnsupportedType is set when some value cannot be
        /// copied.
        /// </summary>
        object CreateDeepCopyOf(object sourceValue, bool allowTopLevelToBeCopyOfDictionary, ref bool haveUnsupportedType);
    }
}

namespace Epic.Release.Remoting
{
    /// <summary>
    /// Depths for RehydrationHelper.PreserializeObject.
    /// </summary>
    public static class MaxSerializationDepth
    {
        /// <summary>
        /// The object becomes its string.
        /// </summary>
        public const int String = 0;

        /// <summary>
        /// The object becomes a bag of its properties, each as its string.
        /// </summary>
        public const int ObjectPropertyBag = 1;
    }
}

namespace Epic.Release.Data
{
    /// <summary>
    /// Tells a cache whether what it holds is still valid; the cache clears itself and calls Reset when it is not.
    /// </summary>
    public interface ICacheValidationAccessor
    {
        bool IsValid();

        void Reset();
    }
}

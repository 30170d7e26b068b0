namespace Epic.Release.Administration.Service
{
    /// <summary>The Win32 error codes the LSA calls are checked against.</summary>
    internal static class Win32ErrorCodes
    {
        public const uint ERROR_SUCCESS = 0;

        public const uint ERROR_FILE_NOT_FOUND = 2;
    }
}

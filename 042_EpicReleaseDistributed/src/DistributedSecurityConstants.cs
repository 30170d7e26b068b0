namespace Epic.Release.Distributed
{
    public static class DistributedSecurityConstants
    {
        public const int KeySize = 2048;
    }
}

namespace DorroRio.Serialization.DataTank
{
    public static partial class ChangeTracking
    {
        /// <summary>
        /// Marks a type whose instances never change once built, so change tracking can trust a
        /// value of it without tracking it.
        /// </summary>
        public interface ITrustedImmutable
        {
        }
    }
}

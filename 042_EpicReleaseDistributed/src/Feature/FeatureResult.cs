/*
 * Outcome of one feature check: IsInstalled is fixed at construction, while compatibility and
 * display name are set afterwards.
 */
namespace Epic.Release.Distributed.Feature
{
    public class FeatureResult : IFeatureResult
    {
        public FeatureResult(bool isInstalled)
        {
            IsInstalled = isInstalled;
        }

        public bool IsInstalled { get; }
        public bool IsCompatible { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// An unset DisplayName shows as nothing in the message.
        /// </summary>
        public override string ToString()
        {
            return $"Feature {DisplayName} status - {nameof(IsInstalled)}: {IsInstalled}, {nameof(IsCompatible)}: {IsCompatible}";
        }
    }
}

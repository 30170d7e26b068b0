namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Obtained only through TryGetAccessSettingsVersionEvaluator, which builds it from the
    /// calculated installer version. None exists when that version is null.
    /// </summary>
    public interface IAccessSettingsVersionEvaluator
    {
        /// <summary>
        /// Gets a value indicating whether the external only setting is supported.
        /// </summary>
        bool IsExternalOnlySettingSupported { get; }

        /// <summary>
        /// Gets a value indicating whether the OAuth standalone access setting is supported.
        /// </summary>
        bool AreLoginAccessSettingsSupported { get; }

        /// <summary>
        /// Gets a value indicating whether the OAuth login is available.
        /// </summary>
        bool IsOAuth2LoginAvailable { get; }

        /// <summary>
        /// Gets a value indicating whether the standalone access is supported.
        /// </summary>
        bool IsStandaloneAccessSupported { get; }

        /// <summary>
        /// Gets a value indicating whether the legacy setting should be force disabled.
        /// </summary>
        bool ForceDisableLegacySettings { get; }

        /// <summary>
        /// Gets a value indicating whether the perimeter server is available.
        /// </summary>
        bool IsPerimeterServerAvailable { get; }
    }
}

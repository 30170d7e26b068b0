using System;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// Helper methods for pointing apps (like Upgrade Wizard) that normally point to production at one of our two
    /// other environments for development purposes.
    /// </summary>
    public static class DevelopmentStageHelper
    {
        /// <summary>
        /// Each environment has a base address for EEDS and one for Sherlock; both switches below
        /// map the same three stages, so a new stage needs a case in each or it throws.
        /// </summary>
        private const string ProdEedsUrl = "https://eeds.example/";
        private const string Stage1EedsUrl = "https://eedsstage1.example/";
        private const string FinalEedsUrl = "https://eedsfinal.example/";
        private const string ProdSherlockUrl = "https://sherlock.example/";
        private const string Stage1SherlockUrl = "https://sherlock-qa.example/stage1/";
        private const string FinalSherlockUrl = "https://sherlock-qa.example/final/";

        /// <summary>
        /// Gets an EEDS base address overriding the default.
        /// </summary>
        /// <param name="stage">
        /// The stage of development or single environment representing the stage.
        /// </param>
        /// <exception cref="Exception">
        /// Thrown when the stage is not recognized.
        /// </exception>
        /// <returns>
        /// <para>
        /// The EEDS base address for the desired environment stage.
        /// </para>
        /// <list type="table">
        ///     <listheader>
        ///         <term>Parameter value</term>
        ///         <description>Result</description>
        ///     </listheader>
        ///     <item>
        ///         <term><see cref="DevelopmentStage.Stage1"/></term>
        ///         <description>EEDS target is server for stage 1 development.</description>
        ///     </item>
        ///     <item>
        ///         <term><see cref="DevelopmentStage.Final"/></term>
        ///         <description>EEDS target is server for final development.</description>
        ///     </item>
        ///     <item>
        ///         <term><see cref="DevelopmentStage.Production"/></term>
        ///         <description>EEDS target is default production server.</description>
        ///     </item>
        ///     <item>
        ///         <term>Any other value</term>
        ///         <description>No change to base EEDS url.  Exception is thrown.</description>
        ///     </item>
        /// </list>
        /// </returns>
        public static Uri GetEedsUrlOverride(this DevelopmentStage stage)
        {
            // Declared without a value so the compiler requires every case that doesn't throw to
            // assign it.
            string url;
            switch (stage)
            {
                case DevelopmentStage.Stage1:
                    url = Stage1EedsUrl;
                    break;
                case DevelopmentStage.Final:
                    url = FinalEedsUrl;
                    break;
                case DevelopmentStage.Production:
                    url = ProdEedsUrl;
                    break;
                default:
                    // A plain Exception, not ArgumentException, so callers catching argument
                    // errors won't catch this.
                    throw new Exception($"Unrecognized stage passed: {stage}.  Could not override EEDS URL.");
            }
            // The constants end in a slash, so relative paths combined with this Uri append to the
            // path instead of replacing the last segment.
            return new Uri(url);
        }

        /// <summary>
        /// Gets an Sherlock base address overriding the default.
        /// </summary>
        /// <param name="stage">
        /// The stage of development or single environment representing the stage.
        /// </param>
        /// <exception cref="Exception">
        /// Thrown when the stage is not recognized.
        /// </exception>
        /// <returns>
        /// <para>
        /// The Sherlock base address for the desired environment stage.
        /// </para>
        /// <list type="table">
        ///     <listheader>
        ///         <term>Parameter value</term>
        ///         <description>Result</description>
        ///     </listheader>
        ///     <item>
        ///         <term><see cref="DevelopmentStage.Stage1"/></term>
        ///         <description>Sherlock target is server for stage 1 development.</description>
        ///     </item>
        ///     <item>
        ///         <term><see cref="DevelopmentStage.Final"/></term>
        ///         <description>Sherlock target is server for final development.</description>
        ///     </item>
        ///     <item>
        ///         <term><see cref="DevelopmentStage.Production"/></term>
        ///         <description>Sherlock target is default production server.</description>
        ///     </item>
        ///     <item>
        ///         <term>Any other value</term>
        ///         <description>No change to base Sherlock url.  Exception is thrown.</description>
        ///     </item>
        /// </list>
        /// </returns>
        public static Uri GetSherlockUrlOverride(this DevelopmentStage stage)
        {
            // Same mapping as the EEDS override; the Sherlock test stages share one host and
            // differ only by path, so the trailing slash matters even more here.
            string url;
            switch (stage)
            {
                case DevelopmentStage.Stage1:
                    url = Stage1SherlockUrl;
                    break;
                case DevelopmentStage.Final:
                    url = FinalSherlockUrl;
                    break;
                case DevelopmentStage.Production:
                    url = ProdSherlockUrl;
                    break;
                default:
                    // Unknown values, including casts of undefined numbers to the enum, end up
                    // here.
                    throw new Exception($"Unrecognized stage passed: {stage}. Could not override Sherlock url.");
            }
            return new Uri(url);
        }
    }
}

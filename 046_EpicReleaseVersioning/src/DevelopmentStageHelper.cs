using System;
using Epic.Release.Data;

namespace Epic.Release.Versioning
{
    /// <summary>
    /// Contains static methods for interacting with XPG environments
    /// </summary>
    public static class DevelopmentStageHelper
    {
        #region EEDS URL Strings
        /// <summary>
        /// Base addresses end in a slash so that combining one with a relative path keeps the last
        /// segment; this matters most for the Sherlock stage paths.
        /// </summary>
        private const string ProdEedsUrl = "https://eeds.example/";
        private const string Stage1EedsUrl = "https://eedsstage1.example/";
        private const string FinalEedsUrl = "https://eedsfinal.example/";
        #endregion EEDS URL Strings

        #region Sherlock URL Strings
        private const string ProdSherlockUrl = "https://sherlock.example/";
        /// <summary>
        /// Stage1 and Final Sherlock share one host and differ only by path segment.
        /// </summary>
        private const string Stage1SherlockUrl = "https://sherlock-qa.example/stage1/";
        private const string FinalSherlockUrl = "https://sherlock-qa.example/final/";
        #endregion Sherlock URL Strings

        /// <summary>
        /// Returns the correct URI for the given <paramref name="stage"/> argument.
        /// </summary>
        /// <param name="stage">The current development stage</param>
        /// <returns>The URI override corresponding to the current development stage.</returns>
        /// <exception cref="System.Exception">Thrown if the <paramref name="stage"/> is not one of the valid options.</exception>
        public static Uri GetEedsUrlOverride(this DevelopmentStage stage)
        {
            string url;
            // Only these three stages map to an address. Any other value, including an undefined
            // integer cast to the enum, throws instead of falling back to production.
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
                    throw new Exception($"Unrecognized stage passed: {stage}.  Could not override EEDS URL.");
            }
            return new Uri(url);
        }

        /// <summary>
        /// Returns the correct URI for the given <paramref name="stage"/> argument.
        /// </summary>
        /// <param name="stage">The current development stage</param>
        /// <returns>The URI override corresponding to the current development stage.</returns>
        /// <exception cref="System.Exception">Thrown if the <paramref name="stage"/> is not one of the valid options.</exception>
        public static Uri GetSherlockUrlOverride(this DevelopmentStage stage)
        {
            string url;
            // This mirrors the EEDS switch, so a new stage needs a case in both methods or it
            // throws here.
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
                    throw new Exception($"Unrecognized stage passed: {stage}. Could not override Sherlock url.");
            }
            return new Uri(url);
        }
    }
}

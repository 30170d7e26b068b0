/*
 * Checks that a version-independent IIS web app points at the same folder as a given versioned web
 * app in the same website. Two IisApplicationEvaluator instances read each app's physical path. An
 * empty path means the app is missing and gives Error; equal paths, compared ignoring case, give
 * Valid; different paths give Error. Any exception becomes an Error carrying its message.
 * WebAppVersionValidationConfiguration supplies the website name and both app names.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Validation.Web
{
    public class WebAppVersionValidation : ValidationBase
    {
        internal readonly IWebAppVersionValidationConfiguration Configuration;
        private readonly IIisApplicationEvaluator _versionedWebAppEvaluator;
        private readonly IIisApplicationEvaluator _versionIndependentWebAppEvaluator;

        /// <summary>
        /// Both factory methods check config for null themselves. They run as
        /// constructor-initializer arguments, before the internal constructor's own check.
        /// </summary>
        public WebAppVersionValidation(IWebAppVersionValidationConfiguration config) : this(
            config, MakeVersionedAppEvaluator(config), MakeVersionIndependentAppEvaluator(config))
        {
        }

        private static IIisApplicationEvaluator MakeVersionedAppEvaluator(IWebAppVersionValidationConfiguration config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            // The app name becomes a path by prefixing "/", so "Shop_2" becomes "/Shop_2".
            // IisApplicationDefinition then keeps it as-is.
            return MakeAppEvaluator(config.WebsiteName, "/" + config.VersionedWebAppName);
        }

        private static IIisApplicationEvaluator MakeVersionIndependentAppEvaluator(IWebAppVersionValidationConfiguration config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            return MakeAppEvaluator(config.WebsiteName, "/" + config.VersionIndependentWebAppName);
        }

        private static IIisApplicationEvaluator MakeAppEvaluator(string webSiteName, string webAppName)
        {
            IIisApplicationDefinition appDefinition = new IisApplicationDefinition(webSiteName, webAppName);

            return new IisApplicationEvaluator(appDefinition);
        }

        /// <summary>
        /// The evaluators are passed in so other implementations can be supplied. All three
        /// arguments are required.
        /// </summary>
        internal WebAppVersionValidation(IWebAppVersionValidationConfiguration config, 
            IIisApplicationEvaluator versionedWebAppEvaluator, IIisApplicationEvaluator versionIndependentWebAppEvaluator)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            if (versionedWebAppEvaluator == null)
            {
                throw new ArgumentNullException("versionedWebAppEvaluator");
            }

            if (versionIndependentWebAppEvaluator == null)
            {
                throw new ArgumentNullException("versionIndependentWebAppEvaluator");
            }

            Configuration = config;
            _versionedWebAppEvaluator = versionedWebAppEvaluator;
            _versionIndependentWebAppEvaluator = versionIndependentWebAppEvaluator;
        }

        public override string CategoryName => "VersionIndependentWebApp";

        /// <summary>
        /// Items are named after the version-independent app, because that is the app whose state
        /// is being judged.
        /// </summary>
        public override string ItemName => Configuration.VersionIndependentWebAppName;

        public override ValidationResult Validate()
        {
            return CheckWebAppPhysicalPath();
        }

        private ValidationResult CheckWebAppPhysicalPath()
        {
            try
            {
                // Both paths are read before either is checked, so an exception from either lookup
                // reaches the catch below.
                var currentPhysicalPath = _versionedWebAppEvaluator.GetPhysicalPath();
                var versionIndependentPhysicalPath = _versionIndependentWebAppEvaluator.GetPhysicalPath();

                string status;
                // An empty path means the app is missing or has no virtual directory. The
                // versioned app is checked first, so when both are missing only the versioned one
                // is named.
                if (string.IsNullOrEmpty(currentPhysicalPath))
                {
                    status = "The version specific web app " + Configuration.VersionedWebAppName + " does not exist";
                    return new ValidationResult(ValidationStatus.Error, status);
                }

                if (string.IsNullOrEmpty(versionIndependentPhysicalPath))
                {
                    status = "Version independent web app " + Configuration.VersionIndependentWebAppName + " does not exist";
                    return new ValidationResult(ValidationStatus.Error, status);
                }

                // Comparison is ordinal ignoring case, so "C:\Sites\Shop_2" and "c:\sites\shop_2"
                // match. Paths that differ only by a trailing backslash do not match.
                if (string.Equals(currentPhysicalPath, versionIndependentPhysicalPath, StringComparison.OrdinalIgnoreCase))
                {
                    status = "Version independent web app is on correct version";
                    return new ValidationResult(ValidationStatus.Valid, status);
                }
                else
                {
                    status = "Version independent web app is not on correct version";
                    return new ValidationResult(ValidationStatus.Error, status);
                }
            }
            catch (Exception exc)
            {
                // Nothing is rethrown: exceptions from either evaluator, including those from
                // opening the IIS configuration, end up in the Error description.
                string status = "Error when checking version independent web app: " + exc.Message;
                return new ValidationResult(ValidationStatus.Error, status);
            }
        }
    }

    public class WebAppVersionValidationConfiguration : IWebAppVersionValidationConfiguration
    {
        /// <summary>
        /// All three values must be non-null and non-empty. Whitespace passes here, but a
        /// whitespace-only website name is later rejected by IisApplicationDefinition when the
        /// validation builds its evaluators.
        /// </summary>
        public WebAppVersionValidationConfiguration(string websiteName, string versionedWebAppName, string versionIndependentWebAppName)
        {
            if (string.IsNullOrEmpty(websiteName))
            {
                throw new ArgumentException("Parameter websiteName cannot be empty");
            }
            if (string.IsNullOrEmpty(versionedWebAppName))
            {
                throw new ArgumentException("Parameter versionedWebAppName cannot be empty");
            }
            if (string.IsNullOrEmpty(versionIndependentWebAppName))
            {
                throw new ArgumentException("Parameter versionIndependentWebAppName cannot be empty");
            }

            WebsiteName = websiteName;
            VersionedWebAppName = versionedWebAppName;
            VersionIndependentWebAppName = versionIndependentWebAppName;
        }

        public string WebsiteName { get; }

        public string VersionedWebAppName { get; }

        public string VersionIndependentWebAppName { get; }
    }
}

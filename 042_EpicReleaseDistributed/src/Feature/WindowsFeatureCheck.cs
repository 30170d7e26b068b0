/*
 * Checks that every named Windows feature is installed by asking a feature helper for them and
 * inspecting each returned entry. The identifier list must be non-empty. An empty or null reply,
 * or any entry marked not installed, gives not installed, and the missing entries are logged by
 * display name and name. Compatibility is never set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Distributed.Feature
{
    public class WindowsFeatureCheck : FeatureCheckBase
    {
        private readonly IReadOnlyCollection<string> _featureIdentifiers;
        private readonly IWindowsFeatureHelper _windowsFeatureHelper;

        /// <summary>
        /// The public constructor uses WindowsFeatureHelper; the internal constructor lets a
        /// different helper be supplied.
        /// </summary>
        public WindowsFeatureCheck(IReadOnlyCollection<string> featureIdentifiers)
            : this(featureIdentifiers, new WindowsFeatureHelper())
        {         
        }

        internal WindowsFeatureCheck(IReadOnlyCollection<string> featureIdentifiers, IWindowsFeatureHelper windowsFeatureHelper)
        {
            if (featureIdentifiers == null)
            {
                throw new ArgumentNullException(nameof(featureIdentifiers));
            }

            if (featureIdentifiers.Count == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(featureIdentifiers),
                    "The feature identifier collection may not be empty.");
            }

            _featureIdentifiers = featureIdentifiers;
            _windowsFeatureHelper = windowsFeatureHelper ?? throw new ArgumentNullException(nameof(windowsFeatureHelper));
        }

        public override IFeatureResult CheckFeature()
        {
            using (SubscribeTo(_windowsFeatureHelper))
            {
                var result = _windowsFeatureHelper.GetWindowsFeatures(_featureIdentifiers);
                // Count() enumerates the reply once here, and the loop below enumerates it again.
                if (result == null || result.Count() == 0)
                {
                    OnVerbose("No result returned from Get-WindowsFeature.");
                    return new FeatureResult(false);
                }

                var missingFeatures = new List<string>();
                foreach (var windowsFeature in result)
                {
                    if (!windowsFeature.Installed)
                    {
                        missingFeatures.Add($"{windowsFeature.DisplayName} ({windowsFeature.Name})");
                    }
                }

                // Only returned entries are inspected, so an identifier that the helper leaves out
                // of its reply does not count as missing.
                if (missingFeatures.Count > 0)
                {
                    OnVerbose($"The following features are not installed: {string.Join(", ", missingFeatures)}");
                    return new FeatureResult(false);
                }
                
                OnVerbose("All required features are installed.");
                return new FeatureResult(true);
            }
        }
    }
}

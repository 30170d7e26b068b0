using System;
using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Epic.Release.Versioning;

namespace Epic.Release.Deployment.Package
{
    /// <summary> Set of EDP's that together deploy a web application. </summary>
    internal class PackageFileSet : AutomationObservableBase
    {
        /// <summary> Main (first) web deployment package. </summary>
        public IPackageParser BaseParser { get; set; }

        /// <summary>
        /// Second web deployment package which contains common configuration.
        /// </summary>
        public IPackageParser PackParser { get; set; }

        /// <summary>
        /// Third and optional web deployment package which contains custom configuration.
        /// </summary>
        public IPackageParser CustomParser { get; set; }

        /// <summary> Aggregates the lists of event sources for all of the packages in the file set. </summary>
        /// <returns>Combined list of event sources for all the packages in the file set.</returns>
        /// <example>
        /// Duplicate entries will only be present once.
        /// E.g. A IU package (\\Bin\MyProduct.IU.12.7.0.0.edp)
        /// will list its directory (Bin), its .EDF (Bin\MyProduct.IU.12.7.0.0.edp),
        /// and its files, such as MyProduct.dll, MyProduct.xml, etc.
        /// Adding a hotfix for the IU package (\\Bin\MyProduct.IU.12.7.0.0_HF1.edp)
        /// would come with its own files (MyProduct.dll \ MyProduct.xml),
        /// but only add its (different) .EDF path (Bin\MyProduct.IU.12.7.0.0_HF1.edp).
        /// The IU package directory (Bin) would already be added, so the pair
        /// would return only Bin, Bin\MyProduct.IU.12.7.0.0, and Bin\MyProduct.IU.12.7.0.0_HF1
        /// as event sources, and would use the existing instance of Bin.
        /// </example>
        public IEnumerable<string> CombinedEventSources
        {
            get
            {
                // The set ignores case, so paths that differ only in case count as one event
                // source.
                var combinedEventSources = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                // Missing or invalid parsers add no event sources and raise no error here.
                if (BaseParser != null && BaseParser.IsValid)
                {
                    combinedEventSources.UnionWith(BaseParser.EventSources);
                }

                if (PackParser != null && PackParser.IsValid)
                {
                    combinedEventSources.UnionWith(PackParser.EventSources);
                }

                if (CustomParser != null && CustomParser.IsValid)
                {
                    combinedEventSources.UnionWith(CustomParser.EventSources);
                }

                return combinedEventSources;
            }
        }

        /// <summary>
        /// Picks the most inclusive package that is set: custom, then pack, then base. It returns
        /// false only when none is set. IsValid is not checked here.
        /// </summary>
        internal bool TryGetRepresentativeParser(out IPackageParser parser)
        {
            // The most-superinclusive package.
            if (CustomParser != null)
            {
                parser = CustomParser;
            }
            else if (PackParser != null)
            {
                parser = PackParser;
            }
            else if (BaseParser != null)
            {
                parser = BaseParser;
            }
            else
            {
                parser = null;
            }

            return parser != null;
        }

        /// <summary> Checks the validity of the package set. </summary>
        /// <returns> Validity. </returns>
        public bool Validate()
        {
            try
            {
                if (BaseParser == null)
                {
                    OnError(Knowledgebase.GetWebDepBasePackageNotSpecified(this));
                    return false;
                }

                // Each package is validated on its own before any pair is compared, so the
                // compatibility checks only see parsed packages of the expected type.
                if (!ValidateBase())
                {
                    return false;
                }

                if (PackParser != null)
                {
                    if (!ValidatePack() ||
                        !ValidateBasePackCompatible())
                    {
                        return false;
                    }

                    // When a pack is present, the custom package is compared with the pack, not
                    // the base. The base is already tied to the pack above.
                    if (CustomParser != null &&
                        (!ValidateCustom() ||
                         !ValidatePackCustomCompatible()))
                    {
                        return false;
                    }
                }
                else if (CustomParser != null)
                {
                    if (!ValidateCustom() ||
                        !ValidateBaseCustomCompatible())
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // An unexpected exception becomes an error plus debug detail, and the set is
                // reported invalid.
                OnError(Knowledgebase.GetUnexpectedWebDepValidatePackageSetError(e, this));
                OnDebug(e);
                return false;
            }
            return true;
        }

        private bool ValidateBase()
        {
            // The subscription covers only reading IsValid, so messages raised by that parse reach
            // this set's observers. The type check runs after the subscription ends.
            using (SubscribeTo(BaseParser))
            {
                if (!BaseParser.IsValid)
                {
                    OnVerbose("The parse of the base package failed.");
                    // Verbose info (like parse failure on base) between
                    // 'validating <path>' and 'validation of <path> failed'
                    // allows observer to find issues during file scan.

                    return false;
                }
            }

            // A base package that parses but has the wrong installer type is still rejected.
            if (BaseParser.PackageType != InstallerType.EpicBase)
            {
                OnError(Knowledgebase.GetWebDepNotBasePackage(BaseParser, this));
                return false;
            }
            return true;
        }

        private bool ValidatePack()
        {
            using (SubscribeTo(PackParser))
            {
                if (!PackParser.IsValid)
                {
                    OnVerbose("The parse of the pack package failed.");

                    return false;
                }
            }


            if (PackParser.PackageType != InstallerType.EpicPack)
            {
                OnError(Knowledgebase.GetWebDepNotPackPackage(PackParser, this));
                return false;
            }
            return true;
        }

        private bool ValidateCustom()
        {
            using (SubscribeTo(CustomParser))
            {
                if (!CustomParser.IsValid)
                {
                    OnVerbose("The parse of the custom pack package failed.");

                    return false;
                }
            }

            if (CustomParser.PackageType != InstallerType.CustomPack)
            {
                OnError(Knowledgebase.GetWebDepNotCustomPackage(CustomParser, this));
                return false;
            }
            return true;
        }

        /// <summary>
        /// The product and version checks both run, so a pair with both problems reports both
        /// errors before returning false.
        /// </summary>
        private bool ValidateBasePackCompatible()
        {
            var success = true;

            // Product ids are compared ignoring case.
            if (!StringComparer.OrdinalIgnoreCase.Equals(BaseParser.ProductId, PackParser.ProductId))
            {
                OnError(Knowledgebase.GetWebDepBasePackPairForDifferentProducts(this));
                success = false;
            }

            // Base and pack are compared only on their major IU package version. The pack-custom
            // and base-custom checks compare the full Version instead.
            var baseVersion = BaseParser.PackVersion.GetMajorIUPackageVersion();
            var packVersion = PackParser.PackVersion.GetMajorIUPackageVersion();
            if (baseVersion != packVersion)
            {
                OnError(Knowledgebase.GetWebDepBasePackPairHaveDifferentVersions(baseVersion, packVersion, this));
                success = false;
            }
            return success;
        }

        private bool ValidatePackCustomCompatible()
        {
            var success = true;

            if (!StringComparer.OrdinalIgnoreCase.Equals(PackParser.ProductId, CustomParser.ProductId))
            {
                OnError(Knowledgebase.GetWebDepPackCustomPairForDifferentProducts(this));
                success = false;
            }

            var packVersion = PackParser.PackVersion;
            var customVersion = CustomParser.PackVersion;
            if (!packVersion.Version.Equals(customVersion.Version))
            {
                OnError(Knowledgebase.GetWebDepPackCustomPairHaveDifferentVersions(packVersion, customVersion, this));
                success = false;
            }
            return success;
        }
        private bool ValidateBaseCustomCompatible()
        {
            var success = true;

            if (!StringComparer.OrdinalIgnoreCase.Equals(BaseParser.ProductId, CustomParser.ProductId))
            {
                OnError(Knowledgebase.GetWebDepBaseCustomPairForDifferentProducts(this));
                success = false;
            }

            var baseVersion = BaseParser.PackVersion;
            var customVersion = CustomParser.PackVersion;
            if (!baseVersion.Version.Equals(customVersion.Version))
            {
                OnError(Knowledgebase.GetWebDepBaseCustomPairHaveDifferentVersions(baseVersion, customVersion, this));
                success = false;
            }
            return success;
        }
    }
}

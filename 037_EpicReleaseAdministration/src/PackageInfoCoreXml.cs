using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Epic.Release.IO;
using Epic.Release.Versioning;
using Epic.Release.Xml;

namespace Epic.Release.Administration
{
    /// <summary>
    /// Encapsulates information contained in a PackageInfo.config file.
    /// </summary>
    public class PackageInfoCoreXml : IPackageInfoCore
    {
        /// <summary>
        /// Gets the PackageInfo.config file name.
        /// </summary>
        public const string FileName = "PackageInfo.config";

        /// <summary>
        /// Gets the relative path to the PackageInfo.config file.
        /// </summary>
        public const string RelativePath = "\\Config\\" + FileName;

        #region Xml Element and Attribute Literal Definitions

        private const string EpicPackageElementName = "EpicPackage";       // Parent XML element name.
        private const string ProductNameAttributeName = "Name";            // Product Name XML element attribute name.
        private const string ProductIdAttributeName = "Product";           // Product ID XML element attribute name.
        private const string LocaleAttributeName = "Locale";               // Locale XML element attribute name.
        private const string IsBasePackageAttributeName = "BasePackage";   // Base package XML element attribute name.
        private const string IsIccPackageAttributeName = "ICCPackage";     // ICC package XML element attribute name.
        private const string BuildVersionAttributeName = "Build";          // Build XML element attribute name.
        private const string BuildInstantAttributeName = "BuildInstant";   // Build instant XML element attribute name.
        private const string IsCustomAttributeName = "Custom";             // Custom package XML element attribute name.

        private const string IncludedWebSUsElementXPath = "EpicPackage/IncludedWebSUs"; // Web SUs included XML element name.
        private const string SUElementName = "SU";                                      // SU XML element name.
        private const string SUNameAttributeName = "Name";                              // SU Name XML element attribute name.
        private const string SUIUAttributeName = "IU";                                  // SU IU XML element attribute name.

        private const string RequiredServerSUsElementXPath = "EpicPackage/RequiredServerSUs"; // Required server SUs XML element name.

        private const string ReleaseAuthorizationsElementXPath = "EpicPackage/ReleaseAuthorizations"; // Release authorizations XML element name.
        private const string ReleaseAuthorizationElementName = "ReleaseAuthorization"; // Release authorization XML element name.
        private const string ReleaseAuthorizationNumberAttributeName = "Number"; // Release authorization Number XML element attribute name.
        private const string ReleaseAuthorizationXpgIdAttributeName = "XPGID"; // Release authorization Xpg ID XML element attribute name.

        private const string EventsElementXPath = "EpicPackage/Events"; // Events element XML root name.
        private const string EventElementName = "Event"; // Event XML element name.
        private const string EventNameAttributeName = "Name"; // Event Name XML element attribute name.

        private const string SchemaVersionAttributeName = "SchemaVersion";       // Version of the XML Schema Attribute name.
        private const string CompressionTypeAttributeName = "CompressionType";   // Type of compression used. Enum PackageCompressionType name. Optional and defaults to WebDeploy.

        private const string AllRequiredClientSUsElementXPath = "EpicPackage/AllRequiredClientSUs"; // All required client SUs XML element name.
        private const string RequiredClientSUsElementXPath = "EpicPackage/RequiredClientSUs"; // Required client SUs XML element name.
        private const string SUProductNameAttributeName = "ProductName"; // SU Product name XML element attribute name.

        #endregion

        private readonly XmlConfigurationDocument _document;

        private readonly Lazy<Dictionary<string, string>> _webSUs;
        private readonly Lazy<UpdateCollection> _requiredClientSUs;
        private readonly Lazy<string[]> _requiredServerSUs;
        private readonly Lazy<IReadOnlyList<IReleaseAuthorizationIdentifiers>> _releaseAuthorizationDisplayAndXpgIds;
        private readonly Lazy<string[]> _eventSources;
        private readonly Lazy<SchemaVersion> _schemaVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageInfoCoreXml"/> class.
        /// </summary>
        /// <param name="document">The PackageInfo.config file as an XML document.</param>
        public PackageInfoCoreXml(XmlConfigurationDocument document)
        {
            // Only the reference is kept. Properties without a Lazy field read the document again
            // on every access.
            _document = document;

            // Each Lazy value is computed on first access and cached. A parse failure, such as an
            // invalid schema version, surfaces on that first read rather than in this constructor,
            // and the default thread-safe mode rethrows the same exception on later reads.
            _schemaVersion = new Lazy<SchemaVersion>(GetSchema);
            _requiredClientSUs = new Lazy<UpdateCollection>(GetRequiredClientSUs);
            _webSUs = new Lazy<Dictionary<string, string>>(GetIncludedWebSUs);
            _requiredServerSUs = new Lazy<string[]>(GetRequiredServerSUs);
            _releaseAuthorizationDisplayAndXpgIds = new Lazy<IReadOnlyList<IReleaseAuthorizationIdentifiers>>(GetReleaseAuthorizations);
            _eventSources = new Lazy<string[]>(GetEventSources);
        }

        /// <summary>
        /// Gets the version of the xml schema
        /// </summary>
        public SchemaVersion Schema => _schemaVersion.Value;

        private SchemaVersion GetSchema()
        {
            var xmlSchemaVersion = _document.GetElementAttribute(EpicPackageElementName, SchemaVersionAttributeName);

            // Return default for legacy/Safety Net package
            if (string.IsNullOrEmpty(xmlSchemaVersion))
            {
                return SchemaVersion.Legacy;
            }

            // Enum.TryParse here is case-sensitive and also accepts a numeric string.
            if (!Enum.TryParse(xmlSchemaVersion, out SchemaVersion version))
            {
                throw new NotSupportedException($"Schema version {xmlSchemaVersion} is not valid");
            }

            return version;
        }

        /// <summary>
        /// Gets the common name for the release, combo or comp.
        /// </summary>
        public string ProductName
        {
            get { return _document.GetElementAttribute(EpicPackageElementName, ProductNameAttributeName); }
        }

        /// <summary>
        /// Gets the product short name for the release, combo or comp, for example, Aurora or Resolute, which is parsed from
        /// the release, combo or comp file name.
        /// </summary>
        public string ProductId
        {
            get { return _document.GetElementAttribute(EpicPackageElementName, ProductIdAttributeName); }
        }

        /// <summary>
        /// Gets the language-country-culture for which the release or comp was built, for example, en-US.
        /// </summary>
        public string Locale
        {
            get { return _document.GetElementAttribute(EpicPackageElementName, LocaleAttributeName); }
        }

        /// <summary>
        /// Returns true if this is a base release package.
        /// </summary>
        public bool IsBase
        {
            get
            {
                // A missing or unparsable attribute reads as false. bool.TryParse accepts "true"
                // and "false" in any letter case.
                return bool.TryParse(_document.GetElementAttribute(EpicPackageElementName, IsBasePackageAttributeName), out bool isBase) && isBase;
            }
        }

        /// <summary>
        /// Returns true if this is a custom package.
        /// </summary>
        public bool IsCustom
        {
            get
            {
                // Same rule as IsBase: missing or unparsable means false.
                return bool.TryParse(_document.GetElementAttribute(EpicPackageElementName, IsCustomAttributeName), out bool isCustom) && isCustom;
            }
        }

        /// <summary>
        /// Returns true if this is an installing customer cut (ICC) package.
        /// </summary>
        public bool IsInstallingCustomerCut
        {
            get
            {
                // Same rule as IsBase: missing or unparsable means false.
                return bool.TryParse(_document.GetElementAttribute(EpicPackageElementName, IsIccPackageAttributeName), out bool isIcc) && isIcc;
            }
        }

        /// <summary>
        /// Gets the build number for the release, which
        /// is generated by release and parsed from the release file name with CU elements lopped off.
        /// </summary>
        public string BuildVersion
        {
            get
            {
                var version = _document.GetElementAttribute(EpicPackageElementName, BuildVersionAttributeName);
                return string.IsNullOrEmpty(version) ? "0.0.0.0" : version;
            }
        }

        /// <summary>
        /// Gets the the date and time of the package's build.
        /// </summary>
        public DateTime BuildInstant
        {
            get
            {
                string buildInstantString = _document.GetElementAttribute(EpicPackageElementName, BuildInstantAttributeName);
                // DateTime.TryParse uses the current culture, so the same attribute can parse
                // differently under different regional settings. A failed parse gives MinValue.
                return DateTime.TryParse(buildInstantString, out DateTime buildInstant) ? buildInstant : DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gets the compression type for the release.
        /// </summary>
        public PackageCompressionType CompressionType
        {
            get
            {
                string compressionType = _document.GetElementAttribute(EpicPackageElementName, CompressionTypeAttributeName);

                // Return default for legacy/Safety Net package
                if (string.IsNullOrEmpty(compressionType))
                {
                    return PackageCompressionType.WebDeploy;
                }

                // An unknown name is not replaced by the default; it throws NotSupportedException.
                // The parse is case-sensitive.
                if (!Enum.TryParse(_document.GetElementAttribute(EpicPackageElementName, CompressionTypeAttributeName), out PackageCompressionType type))
                {
                    throw new NotSupportedException($"Compression type {compressionType} is not supported");
                }

                return type;
            }
        }

        /// <summary>
        /// Gets the included SUs.
        /// </summary>
        public IReadOnlyDictionary<string, string> IncludedWebSUs => _webSUs.Value;

        private Dictionary<string, string> GetIncludedWebSUs()
        {
            var retVal = new Dictionary<string, string>();

            XElement includedWebSUsElement = _document.GetElement(IncludedWebSUsElementXPath);
            if (includedWebSUsElement != null)
            {
                // Descendants matches SU elements at any depth below the parent element, not only
                // direct children. The same holds for the other lists in this class.
                foreach (var item in includedWebSUsElement.Descendants(SUElementName))
                {
                    // Name is required, and a missing one throws NullReferenceException. IU is
                    // optional and becomes an empty string, which GetSUParentVersion treats as
                    // having no IU. A repeated Name throws ArgumentException from Add.
                    string name = item.Attribute("Name").Value;
                    string iu = item.Attribute(SUIUAttributeName)?.Value ?? "";
                    retVal.Add(name, iu);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets the required client SUs.
        /// </summary>
        public UpdateCollection RequiredClientSUs => _requiredClientSUs.Value;

        private UpdateCollection GetRequiredClientSUs()
        {
            var updates = new List<Update>();
            // The canonical build version is computed once and shared by every SU's parent
            // version.
            var version = new Version(MinimalPackageVersion.ConvertToCanonicalPackageVersion(BuildVersion));

            XElement allRequiredClientSUsElement = _document.GetElement(AllRequiredClientSUsElementXPath);

            // When AllRequiredClientSUs is present, RequiredClientSUs is ignored entirely, even if
            // AllRequiredClientSUs contains no SU elements.
            if (allRequiredClientSUsElement != null)
            {
                // New AllRequiredClientSUs element exists, use this one.
                foreach (var item in allRequiredClientSUsElement.Descendants(SUElementName))
                {
                    string productName = item.Attribute("Name").Value;
                    string baseProductName = item.Attribute(SUProductNameAttributeName).Value;
                    // Name, ProductName and IU are all required here. Any missing one throws
                    // NullReferenceException when RequiredClientSUs is first read.
                    string iu = item.Attribute(SUIUAttributeName).Value;
                    updates.Add(new Update(productName, baseProductName, GetSUParentVersion(version, iu), Locale));
                }
            }
            else
            {
                // New AllRequiredClientSUs element doesn't exist, use old RequiredClientSUs element.
                XElement requiredClientSUsElement = _document.GetElement(RequiredClientSUsElementXPath);

                if (requiredClientSUsElement != null)
                {
                    foreach (var item in requiredClientSUsElement.Descendants(SUElementName))
                    {
                        string productName = item.Attribute("Name").Value;
                        // In this element IU is required, unlike in IncludedWebSUs where it may be
                        // absent.
                        string iu = item.Attribute(SUIUAttributeName).Value;
                        updates.Add(new Update(productName, GetSUParentVersion(version, iu), Locale));
                    }
                }
            }
            return new UpdateCollection(updates);
        }

        /// <summary>
        /// Gets the required additional server software upgrades names.
        /// </summary>
        public IReadOnlyList<string> RequiredServerSUs => _requiredServerSUs.Value;

        private string[] GetRequiredServerSUs()
        {
            var retVal = new List<string>();

            XElement requiredServerSUsElement = _document.GetElement(RequiredServerSUsElementXPath);
            if (requiredServerSUsElement != null)
            {
                foreach (var item in requiredServerSUsElement.Descendants(SUElementName))
                {
                    // Name is required, and a missing one throws NullReferenceException.
                    retVal.Add(item.Attribute("Name").Value);
                }
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// The Release Authorization numbers that must be displayed in UI.
        /// </summary>
        public IReadOnlyList<IReleaseAuthorizationIdentifiers> ReleaseAuthorizationDisplayAndXpgIds => _releaseAuthorizationDisplayAndXpgIds.Value;

        private IReadOnlyList<IReleaseAuthorizationIdentifiers> GetReleaseAuthorizations()
        {
            var releaseAuthorizations = new List<IReleaseAuthorizationIdentifiers>();

            XElement releaseAuthorizationDisplayAndXpgIdsElement = _document.GetElement(ReleaseAuthorizationsElementXPath);
            if (releaseAuthorizationDisplayAndXpgIdsElement != null)
            {
                foreach (var item in releaseAuthorizationDisplayAndXpgIdsElement.Descendants(ReleaseAuthorizationElementName))
                {
                    // Number is required, and a missing one throws NullReferenceException. A
                    // non-integer Number skips the element.
                    if (int.TryParse(item.Attribute(ReleaseAuthorizationNumberAttributeName).Value, out int displayId))
                    {
                        // int.TryParse returns false for null, so a missing XPGID and a
                        // non-integer XPGID both leave XpgId unset.
                        if (int.TryParse(item.Attribute(ReleaseAuthorizationXpgIdAttributeName)?.Value, out int xpgId))
                        {
                            releaseAuthorizations.Add(new ReleaseAuthorizationIdentifiers
                            {
                                DisplayId = displayId,
                                XpgId = xpgId
                            });
                        }
                        else
                        {
                            releaseAuthorizations.Add(new ReleaseAuthorizationIdentifiers
                            {
                                DisplayId = displayId
                            });
                        }
                    }
                }
            }

            return releaseAuthorizations;
        }

        /// <summary>
        /// Gets the names of the event sources registered with the system log.
        /// </summary>
        public IReadOnlyList<string> EventSources => _eventSources.Value;

        private string[] GetEventSources()
        {
            var sources = new List<string>();

            var eventSourcesElement = _document.GetElement(EventsElementXPath);
            if (eventSourcesElement != null)
            {
                foreach (var sourceElement in eventSourcesElement.Descendants(EventElementName))
                {
                    // Name is required, and a missing one throws NullReferenceException.
                    sources.Add(sourceElement.Attribute(EventNameAttributeName).Value);
                }
            }

            return sources.ToArray();
        }

        /// <summary>
        /// Gets the full release installer version. The mayor and minor IU version number of the package is parsed from the BuildVersion property.
        /// </summary>
        public PackageVersion InstallerVersion
        {
            get
            {
                // This getter reparses the build version and rebuilds both update lists on every
                // read. Only the collections it reads from are cached.
                var version = new Version(MinimalPackageVersion.ConvertToCanonicalPackageVersion(BuildVersion));

                var webSUUpdates = new List<Update>();
                var majorIUVersion = VersionHelper.GetMajorIUVersion(version);
                foreach (string specKey in IncludedWebSUs.Keys)
                {
                    string iu = IncludedWebSUs[specKey];
                    Version suParentVersion = GetSUParentVersion(version, iu);
                    webSUUpdates.Add(new Update(specKey, suParentVersion, Locale));
                }

                var requiredServerSUUpdates = new List<Update>();
                foreach (string spec in RequiredServerSUs)
                {
                    // Server SUs carry no IU, so every one gets the package's major IU version.
                    requiredServerSUUpdates.Add(new Update(spec, majorIUVersion));
                }

                return new PackageVersion(version, IsInstallingCustomerCut, webSUUpdates, null, RequiredClientSUs, new UpdateCollection(requiredServerSUUpdates), ReleaseAuthorizationDisplayAndXpgIds);
            }
        }

        /// <summary>
        /// Gets the matching IU version for the SU.
        /// </summary>
        /// <remarks>If the SU doesn't have an IU number, returns the package's major.minor IU to use instead.</remarks>
        /// <returns>Returns release's IU version for the specific SU.</returns>
        private Version GetSUParentVersion(Version canonicalVersion, string iu)
        {
            Version suParentVersion;
            // A null, empty or non-numeric IU falls back to VersionHelper.GetMajorIUVersion. A
            // numeric IU keeps the package's major number and replaces the minor; for example,
            // major 10 with IU "5" gives 10.5.
            if (iu != null && int.TryParse(iu, out int suIu))
            {
                // A negative IU parses, but the Version constructor then throws
                // ArgumentOutOfRangeException.
                suParentVersion = new Version(canonicalVersion.Major, suIu);
            }
            else
            {
                suParentVersion = VersionHelper.GetMajorIUVersion(canonicalVersion);
            }

            return suParentVersion;
        }
    }
}

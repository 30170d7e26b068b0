/*
 * Configuration section for the "epic.patientaccess.patienthealthsummary" root element, covering
 * content folder path, zip extension and two packaging switches. The load and save transform hooks
 * move the section between this element name and the older "epic.common.patienthealthsummary" one.
 * On load, an old-named section is rebuilt under the new name. On save, for major versions below
 * 81, the new-named section is rewritten under the old name. In both directions only
 * contentFolderPath carries over. Equals requires the exact runtime type.
 */
using System;
using System.Xml.Serialization;

using Epic.Release.Xml;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
	[XmlRoot( "epic.patientaccess.patienthealthsummary", IsNullable = false )]
	public class PatientHealthSummaryXmlConfig : InterconnectXmlConfigBase
	{
		[XmlElement( "contentFolderPath" )]
		public string ContentFolderPath;

		[XmlElement( "zipExtension" )]
		public string ZipExtension;

		[XmlElement( "useStrongEncryption" )]
		public bool UseStrongEncryption;

		[XmlElement( "packageFilesInOneZip" )]
		public bool PackageFilesInOneZip;

        /// <summary>
        /// Defaults apply to any element missing from the XML, including the ones the transforms
        /// drop.
        /// </summary>
        public PatientHealthSummaryXmlConfig()
		{
			this.ContentFolderPath = string.Empty;
			this.ZipExtension = string.Empty;
			this.UseStrongEncryption = false;
			this.PackageFilesInOneZip = false;
		}

		[XmlIgnore]
		public override string ConfigFile => "PatientHealthSummary.config";

        /// <summary>
        /// Finds the first configuration element anywhere in the document. If it holds an old-named
        /// section, that section is replaced by a new-named one carrying only contentFolderPath.
        /// For example,
        /// `&lt;epic.common.patienthealthsummary&gt;&lt;contentFolderPath&gt;X&lt;/contentFolderPath&gt;&lt;zipExtension&gt;.z&lt;/zipExtension&gt;&lt;/epic.common.patienthealthsummary&gt;`
        /// becomes
        /// `&lt;epic.patientaccess.patienthealthsummary&gt;&lt;contentFolderPath&gt;X&lt;/contentFolderPath&gt;&lt;/epic.patientaccess.patienthealthsummary&gt;`,
        /// so zipExtension falls back to its empty default.
        /// </summary>
        protected override System.Xml.XmlDocument BeforeLoadTransform( System.Xml.XmlDocument doc )
                                                           {
                                                               var root = doc.SelectSingleNode( "//configuration" );
                                                               var oldUpgradeParent = root.SelectSingleNode( "epic.common.patienthealthsummary" );
                                                               if( oldUpgradeParent != null )
                                                               {
                                                                   // The old node is detached first, but its children
                                                                   // remain readable for the copy below.
                                                                   root.RemoveChild( oldUpgradeParent );
                                                                   // The empty namespace keeps the new element
                                                                   // unqualified so the serializer's unqualified
                                                                   // element names match it.
                                                                   var newUpgradeParent = doc.CreateNode( System.Xml.XmlNodeType.Element, "epic.patientaccess.patienthealthsummary", "" );
                                                                   var contentFolderPathText = string.Empty;
                                                                   var contentFolderPathInOldConfig = oldUpgradeParent.SelectSingleNode( "contentFolderPath" );
                                                                   if( contentFolderPathInOldConfig != null )
                                                                   {
                                                                       // A missing contentFolderPath yields an empty
                                                                       // element rather than no element.
                                                                       contentFolderPathText = contentFolderPathInOldConfig.InnerText;
                                                                   }

                                                                   var newContentFolderPathNode = doc.CreateNode( System.Xml.XmlNodeType.Element, "contentFolderPath", "" );
                                                                   newContentFolderPathNode.InnerText = contentFolderPathText;
                                                                   newUpgradeParent.AppendChild( newContentFolderPathNode );
                                                                   // The rebuilt section goes at the end of the root,
                                                                   // not where the old one stood.
                                                                   root.AppendChild( newUpgradeParent );
                                                               }

                                                               // The same document instance is returned after being
                                                               // changed in place.
                                                               return doc;
                                                           }

        protected override System.Xml.XmlDocument BeforeSaveTransform( System.Xml.XmlDocument doc, int majorVersion )
		{
            // Only targets below major version 81 get the old layout. For example, 80 is converted
            // and 81 is written unchanged.
            if( majorVersion < 81 )
            {
                var root = doc.SelectSingleNode( "//configuration" );
                if( root != null )
                {
                    // Created before the lookup, so it is appended even when no new-named section
                    // exists, producing an empty old-named element.
                    var oldUpgradeParent = doc.CreateNode( System.Xml.XmlNodeType.Element, "epic.common.patienthealthsummary", "" );
                    var newUpgradeParent = root.SelectSingleNode( "epic.patientaccess.patienthealthsummary" );

                    if( newUpgradeParent != null )
                    {
                        // The new-named section is removed, so a down-level file carries only the
                        // old name and only contentFolderPath.
                        root.RemoveChild( newUpgradeParent );
                        var contentFolderPathText = string.Empty;
                        var contentFolderPathInNewConfig = newUpgradeParent.SelectSingleNode( "contentFolderPath" );
                        if( contentFolderPathInNewConfig != null )
                        {
                            contentFolderPathText = contentFolderPathInNewConfig.InnerText;
                        }
                        var oldContentFolderPathNode = doc.CreateNode( System.Xml.XmlNodeType.Element, "contentFolderPath", "" );
                        oldContentFolderPathNode.InnerText = contentFolderPathText;
                        oldUpgradeParent.AppendChild( oldContentFolderPathNode );
                    }
                    // Appended to the end of the root whether or not a path was copied.
                    root.AppendChild( oldUpgradeParent );
                }
            }
            return doc;
        }

        /// <summary>
        /// Checking the runtime type before the cast means the cast below cannot throw. String
        /// values match ignoring case, and both flags must match exactly.
        /// </summary>
        public override bool  Equals(object other)
		{
		    if(    other == null
				|| GetType() != other.GetType() )
			{
				 return false;
			}

			var that = (PatientHealthSummaryXmlConfig)other;
            if(      !StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.ContentFolderPath, that.ContentFolderPath, true )
				  || !StringComparer.OrdinalIgnoreCase.AreStringsEqual( this.ZipExtension, that.ZipExtension, true )
				  || this.UseStrongEncryption != that.UseStrongEncryption
				  || this.PackageFilesInOneZip != that.PackageFilesInOneZip )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Combines the same four values Equals checks, hashing the strings with the same
		/// case-insensitive comparer.
		/// </summary>
		public override int GetHashCode()
		{
			return EqualityHelper.CompositeHashCode( EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.ContentFolderPath )
				                                   , EqualityHelper.SafeGetHashCode( StringComparer.OrdinalIgnoreCase, this.ZipExtension )
			                                       , this.UseStrongEncryption.GetHashCode()
			                                       , this.PackageFilesInOneZip.GetHashCode() );
		}
	}
}

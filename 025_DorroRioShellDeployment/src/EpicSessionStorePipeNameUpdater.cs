/*
 * Checks and sets the EpicSessionStoreNamedPipe app setting in an XML file by delegating to
 * ConfigurationAppSettingUpdater. The public constructor builds a factory that opens the file at
 * xmlFilePath, while the internal one accepts any document factory. Each call creates a fresh
 * updater and document and subscribes to the updater only for the length of that call.
 */
using System;

using JetBrains.Annotations;

using Epic.Release.Administration;
using Epic.Release.Diagnostics;
using Epic.Release.Xml;

namespace DorroRio.Shell.Deployment
{
	internal class EpicSessionStorePipeNameUpdater : AutomationObservableBase
	{
		private const string PipeAppSettingName = "EpicSessionStoreNamedPipe";

		private readonly string _pipeName;
		private readonly Func<IXmlConfigurationDocument> _xmlDocumentFactory;

		/// <summary>
		/// The file is not opened here; the factory opens it anew on each check or set.
		/// </summary>
		public EpicSessionStorePipeNameUpdater([NotNull] string pipeName, [NotNull] string xmlFilePath)
		: this(pipeName, () => new XmlConfigurationDocument(xmlFilePath))
		{
		}

		internal EpicSessionStorePipeNameUpdater([NotNull] string pipeName, [NotNull] Func<IXmlConfigurationDocument> xmlDocumentFactory)
		{
			// A blank pipe name is rejected here so that no updater is ever built with one.
			if (string.IsNullOrWhiteSpace(pipeName))
				throw new ArgumentException("'pipeName' cannot be null or whitespace", nameof(pipeName));

			_pipeName = pipeName;
			_xmlDocumentFactory = xmlDocumentFactory ?? throw new ArgumentNullException(nameof(xmlDocumentFactory));
		}

		/// <summary>
		/// Used by the deployment module to check whether the pipe name exists in a given xml file.
		/// </summary>
		public bool IsPipeNameSet()
		{
			var updater = new ConfigurationAppSettingUpdater(PipeAppSettingName, _pipeName);
			using (SubscribeTo(updater))
			{
				// A new document per call means a check made after a set reads the file again
				// rather than reusing a document held in memory.
				var xmlDocument = _xmlDocumentFactory();
				return updater.CheckConfiguration(xmlDocument);
			}
		}

		public void SetPipeName(bool whatIf)
		{
			var updater = new ConfigurationAppSettingUpdater(PipeAppSettingName, _pipeName);
			using (SubscribeTo(updater))
			{
				var xmlDocument = _xmlDocumentFactory();
				updater.SetConfiguration(xmlDocument, whatIf);
			}
		}
	}
}
